/*
 * Notice to the agency: its two paragraphs (Forms.ScnText1 and 2; the first is shared with the
 * final notice).
 */
using System.Data.SqlServerCe;

namespace Esta12
{
    public class frmNotice : frmLetter
    {
        public frmNotice()
            : base("Notice", "Paragraph 1", "Paragraph 2")
        {
        }

        protected override SqlCeDataReader getData()
        {
            return new cTenderers().getNoticeData();
        }

        protected override void saveData()
        {
            new cTenderers().updateNoticeData(txt[0].Text, txt[1].Text);
        }
    }
}
