/*
 * Data update of the master: imports a data-update file (an SQL CE database holding DBNames and
 * the per-schedule tables) with cUpgradeData.doUpgrade and shows its summary. The date of the
 * file is kept as the schedule's "updated up to" (clDBNames.saveUpdtUpto), and the P2012
 * correction slip is applied again when that schedule is present. The form says when the
 * update check at start (cStart2, GlobalClass.UpdtAvail) has found a newer update.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Esta12
{
    public partial class frmUpgradeData : Form
    {
        public frmUpgradeData()
        {
            InitializeComponent();
        }

        private void frmUpgradeData_Load(object sender, EventArgs e)
        {
            lblAvail.Visible = GlobalClass.UpdtAvail;
            showUpto();
        }

        private void showUpto()
        {
            clDBNames cl = new clDBNames();
            lblUpto.Text = "Data of " + GlobalClass.DBID + " updated up to: " + cl.getUpdtUpto(GlobalClass.DBID);
        }

        private void bBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                txtFile.Text = dlg.FileName;
            }
        }

        /// <summary>
        /// doUpgrade returns an empty summary when it has failed (it shows why itself).
        /// </summary>
        internal void bImport_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                cUpgradeData ud = new cUpgradeData();
                string res = ud.doUpgrade(txtFile.Text);
                Cursor.Current = Cursors.Default;
                if (!res.Equals(string.Empty))
                {
                    clDBNames cl = new clDBNames();
                    cl.saveUpdtUpto(GlobalClass.DBID, File.GetLastWriteTime(txtFile.Text).ToString("dd/MM/yyyy"));
                    if (cl.tableCheck("ItemsP2012"))
                    {
                        cCorrSlips cs = new cCorrSlips();
                        cs.cPAR2012();
                    }
                    showUpto();
                    MessageBox.Show(this, res, "Data update", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "bImport_Click");
            }
        }

        private void bClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
