/*
 * Final notice to the agency: its three paragraphs (Forms.ScnText1, 3 and 4; the first is shared
 * with the notice).
 */
using System.Data.SqlServerCe;

namespace Esta12
{
    public class frmFinalNotice : frmLetter
    {
        public frmFinalNotice()
            : base("Final Notice", "Paragraph 1", "Paragraph 2", "Paragraph 3")
        {
        }

        protected override SqlCeDataReader getData()
        {
            return new cTenderers().getFNoticeData();
        }

        protected override void saveData()
        {
            new cTenderers().updateFNoticeData(txt[0].Text, txt[1].Text, txt[2].Text);
        }
    }
}
