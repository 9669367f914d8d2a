/*
 * History: the estimate's history sheet (the History row: heads of account, who prepared it, its
 * history, design, specification, provisions, rate, method, time and cost), read with
 * cdHistory.getHistory and saved with cdHistory.saveHistory; copied from another estimate in the
 * estimate folder (cdCopyHist.copyHistory, the list from myDataAccess.loadLvwEst); printed as
 * report 9.
 */
using System;
using System.Data.SqlServerCe;
using System.Windows.Forms;

namespace Esta12
{
    public partial class frmHist : Form
    {
        /// <summary>History columns shown in dgHist, one row each, in this order.</summary>
        static readonly string[] fields = { "Major", "Minor", "DetailHead", "PreparedBy", "History", "Design", "Specification", "WCEst", "TandP", "Land", "Rate", "Method", "Time", "Cost" };
        static readonly string[] captions = { "Major head", "Minor head", "Detailed head", "Prepared by", "History", "Design", "Specification", "Work-charged establishment", "Tools and plant", "Land", "Rate", "Method", "Time", "Cost" };

        public frmHist()
        {
            InitializeComponent();
        }

        private void frmHist_Load(object sender, EventArgs e)
        {
            myDataAccess md = new myDataAccess();
            md.loadLvwEst(cbEst);
            loadHist();
        }

        private void loadHist()
        {
            try
            {
                dgHist.Rows.Clear();
                cdHistory h = new cdHistory();
                SqlCeDataReader dr = h.getHistory(GlobalClass.EstID);
                if (dr.Read())
                {
                    for (int i = 0; i < fields.Length; i++)
                    {
                        dgHist.Rows.Add(captions[i], dr[fields[i]].ToString());
                    }
                }
                dr.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "loadHist");
            }
        }

        private string value(int i)
        {
            return Convert.ToString(dgHist.Rows[i].Cells[1].Value);
        }

        internal void bSave_Click(object sender, EventArgs e)
        {
            cHistory hist = new cHistory();
            hist.Major = value(0);
            hist.Minor = value(1);
            hist.DetailHead = value(2);
            hist.PreparedBy = value(3);
            hist.History = value(4);
            hist.Design = value(5);
            hist.Specification = value(6);
            hist.WCEst = value(7);
            hist.TandP = value(8);
            hist.Land = value(9);
            hist.Rate = value(10);
            hist.Method = value(11);
            hist.Time = value(12);
            hist.Cost = value(13);
            cdHistory h = new cdHistory();
            h.saveHistory(GlobalClass.EstID, hist);
        }

        /// <summary>Overwrites this estimate's history with the chosen estimate's.</summary>
        internal void bCopy_Click(object sender, EventArgs e)
        {
            try
            {
                cdCopyHist c = new cdCopyHist();
                c.copyHistory(cbEst.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Copy History");
            }
            loadHist();
        }

        internal void bPrint_Click(object sender, EventArgs e)
        {
            GlobalClass.ReportNo = 9;
            frmShowReport f = new frmShowReport();
            f.MdiParent = ActiveForm;
            f.Show();
        }

        private void bClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
