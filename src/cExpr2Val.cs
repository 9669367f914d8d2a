/*
 * Evaluates the arithmetic text cPostAnal builds from an analysis line's equation, such as
 * "150+50" for [T3]+[T4]; DataTable.Compute does the evaluation.
 */
using System.Data;

namespace Esta12
{
    class cExpr2Val
    {
        public object ProcessCommand(string strEqn)
        {
            DataTable dt = new DataTable();
            return dt.Compute(strEqn, "");
        }
    }
}
