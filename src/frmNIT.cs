/*
 * Notice inviting tenders (NIT): its twenty texts (Forms.NITText2 and NITText4 to 22, fields 2 and
 * 3 being amounts).
 */
using System.Data.SqlServerCe;

namespace Esta12
{
    /// <summary>
    /// frmLetter receives the title and twenty field labels, and the two overrides read and write
    /// the texts through cTenderers.
    /// </summary>
    public class frmNIT : frmLetter
    {
        public frmNIT()
            : base("Tender Notice", "Field 1", "Field 2 (amount)", "Field 3 (amount)", "Field 4", "Field 5", "Field 6",
                   "Field 7", "Field 8", "Field 9", "Field 10", "Field 11", "Field 12", "Field 13", "Field 14",
                   "Field 15", "Field 16", "Field 17", "Field 18", "Field 19", "Field 20")
        {
        }

        protected override SqlCeDataReader getData()
        {
            return new cTenderers().getNITData();
        }

        protected override void saveData()
        {
            // txt[0] to txt[19] follow the label order and are all passed as text, the two amount
            // fields included, unlike the num() calls of frmPerfGuarantee.
            new cTenderers().updateNITData(txt[0].Text, txt[1].Text, txt[2].Text, txt[3].Text, txt[4].Text,
                txt[5].Text, txt[6].Text, txt[7].Text, txt[8].Text, txt[9].Text, txt[10].Text, txt[11].Text,
                txt[12].Text, txt[13].Text, txt[14].Text, txt[15].Text, txt[16].Text, txt[17].Text,
                txt[18].Text, txt[19].Text);
        }
    }
}
