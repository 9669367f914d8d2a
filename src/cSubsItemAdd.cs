/*
 * Adds items to the substituted-item table: not yet done.
 */
using System.Data.SqlServerCe;

namespace Esta12
{
    class cSubsItemAdd
    {
        public void addThisItem(string sDBID, string srcTable, string sortID, string sOccurs, string maxSLNo, SqlCeConnection cn)
        {
        }

        public void doSlNo()
        {
        }
    }
}
