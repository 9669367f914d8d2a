/*
 * T.S. Memo: the technical sanction memorandum of the current estimate. It shows the format
 * record's T.S. number, name of work and final total (cdFormat.getFormat: TSNo, EstDesc,
 * TotAfterRound) and the heads of account from the history sheet (cdHistory.getHistory), which are
 * saved with cdHistory.saveHistory1. Word fills the template Word\TSMemo.doc beside the program
 * (placeholders #1# to #7#: T.S. number, name of work, amount, amount in words, major, minor and
 * detailed head) and shows the filled memo, as frmDorrotraAward does with its award letter.
 */
using System;
using System.Data.SqlServerCe;
using System.Reflection;
using System.Windows.Forms;

namespace Esta12
{
    public partial class frmTSMemo : Form
    {
        public frmTSMemo()
        {
            InitializeComponent();
        }

        private void frmTSMemo_Load(object sender, EventArgs e)
        {
            try
            {
                cdFormat f = new cdFormat();
                SqlCeDataReader dr = f.getFormat(GlobalClass.EstID);
                if (dr.Read())
                {
                    txtTSNo.Text = dr["TSNo"].ToString();
                    txtWork.Text = dr["EstDesc"].ToString();
                    decimal amt = dr["TotAfterRound"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["TotAfterRound"]);
                    txtAmount.Text = amt.ToString("0.00");
                    cNum2Words n2w = new cNum2Words();
                    txtInWords.Text = n2w.DoConvert(amt);
                }
                dr.Close();
                cdHistory h = new cdHistory();
                dr = h.getHistory(GlobalClass.EstID);
                if (dr.Read())
                {
                    txtMajor.Text = dr["Major"].ToString();
                    txtMinor.Text = dr["Minor"].ToString();
                    txtDetail.Text = dr["DetailHead"].ToString();
                }
                dr.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "frmTSMemo_Load");
            }
        }

        internal void bSave_Click(object sender, EventArgs e)
        {
            cHistory hist = new cHistory();
            hist.Major = txtMajor.Text;
            hist.Minor = txtMinor.Text;
            hist.DetailHead = txtDetail.Text;
            cdHistory h = new cdHistory();
            h.saveHistory1(GlobalClass.EstID, hist);
        }

        internal void bWord_Click(object sender, EventArgs e)
        {
            try
            {
                object oMissing = Missing.Value;
                object templateName = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Word\\TSMemo.doc");
                Microsoft.Office.Interop.Word.ApplicationClass oWord = new Microsoft.Office.Interop.Word.ApplicationClass();
                Microsoft.Office.Interop.Word.Document oWordDoc = oWord.Documents.Add(ref templateName, ref oMissing, ref oMissing, ref oMissing);
                string[] values = { txtTSNo.Text, txtWork.Text, txtAmount.Text, txtInWords.Text, txtMajor.Text, txtMinor.Text, txtDetail.Text };
                object oReplaceAll = Microsoft.Office.Interop.Word.WdReplace.wdReplaceAll;
                for (int i = 0; i < values.Length; i++)
                {
                    object oFind = "#" + (i + 1) + "#";
                    object oReplaceStr = values[i];
                    oWordDoc.Content.Find.Execute(ref oFind, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oReplaceStr, ref oReplaceAll,
                        ref oMissing, ref oMissing, ref oMissing, ref oMissing);
                }
                oWord.Visible = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "bWord_Click");
            }
        }

        private void bClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
