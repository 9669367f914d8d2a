/*
 * Time extension letter: its four paragraphs (Forms.TEXText1 to 4).
 */
using System.Data.SqlServerCe;

namespace Esta12
{
    public class frmTimeExtension : frmLetter
    {
        /// <summary>
        /// The base receives the window title and four captions. Their order matches txt[0] to
        /// txt[3], which saveData passes in that same order to updateTimeExtData.
        /// </summary>
        public frmTimeExtension()
            : base("Time Extension", "Paragraph 1", "Paragraph 2", "Paragraph 3", "Paragraph 4")
        {
        }

        protected override SqlCeDataReader getData()
        {
            return new cTenderers().getTimeExtData();
        }

        protected override void saveData()
        {
            new cTenderers().updateTimeExtData(txt[0].Text, txt[1].Text, txt[2].Text, txt[3].Text);
        }
    }
}
