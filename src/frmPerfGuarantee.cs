/*
 * Performance guarantee letter: the award amount, the guarantee percentage and amount, and the
 * time allowed to furnish it (Forms.AwardText5, 6, 7 and 9, shared with the award letter).
 */
using System.Data.SqlServerCe;

namespace Esta12
{
    public class frmPerfGuarantee : frmLetter
    {
        public frmPerfGuarantee()
            : base("Performance Guarantee", "Award amount", "Guarantee %", "Guarantee amount", "Time allowed")
        {
        }

        protected override SqlCeDataReader getData()
        {
            return new cTenderers().getPGData();
        }

        protected override void saveData()
        {
            new cTenderers().updatePGData(num(0), num(1), num(2), txt[3].Text);
        }
    }
}
