/*
 * The main window: an MDI container that hosts every form (each opens with MdiParent =
 * ActiveForm). The schedule picker makes the chosen DBID the default and the running one; the
 * menus open the estimate manager (frmControlPanel), the master screens, and change passwords.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Windows.Forms;

namespace Esta12
{
    public partial class frmMain : Form
    {
        public frmMain()
        {
            InitializeComponent();
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            try
            {
                myDataAccess md = new myDataAccess();
                md.loadLvw(cbDBID, false);
                cbDBID.SelectedIndexChanged += new EventHandler(cbDBID_SelectedIndexChanged);
                showForm(new frmControlPanel());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "frmMain_Load");
            }
        }

        private void showForm(Form frm)
        {
            frm.MdiParent = this;
            frm.Show();
        }

        /// <summary>
        /// Another schedule closes the open windows and the open estimate, then shows the
        /// estimate manager on that schedule's folder.
        /// </summary>
        private void cbDBID_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                foreach (Form frm in MdiChildren)
                {
                    frm.Close();
                }
                new cdOpenConn().closCurrentEstConnection();
                myDataAccess md = new myDataAccess();
                md.ChangeDefaultDB(cbDBID.Text);
                Program.setDB(cbDBID.Text);
                showForm(new frmControlPanel());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "cbDBID_SelectedIndexChanged");
            }
        }

        private void mEstimates_Click(object sender, EventArgs e)
        {
            showForm(new frmControlPanel());
        }

        private void mItems_Click(object sender, EventArgs e)
        {
            showForm(new frmItemsNew());
        }

        private void mMaterials_Click(object sender, EventArgs e)
        {
            showForm(new frmMaterials());
        }

        private void mMktRates_Click(object sender, EventArgs e)
        {
            showForm(new frmMktRates());
        }

        /// <summary>
        /// Renews the sort keys of the N.S. items, then puts the material rates into their
        /// analyses and re-posts each one.
        /// </summary>
        private void mRefreshNS_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                cEditItem ei = new cEditItem();
                ei.doSortIDNSItems();
                int n = ei.MatRate2AnalNSItem(GlobalClass.DBID);
                Cursor.Current = Cursors.Default;
                MessageBox.Show(this, n.ToString() + " N.S. items refreshed", "Refresh N.S. items");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "mRefreshNS_Click");
            }
        }

        /// <summary>
        /// Puts every master material rate into the analysis lines that use it, then re-posts
        /// every analysis, the deepest level first, so that sub-analyses are priced before the
        /// analyses that use them.
        /// </summary>
        private void mRecalc_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                cEditItem ei = new cEditItem();
                ei.initMatRatesInAnal(GlobalClass.DBID);
                SqlCeDataReader dr = ei.getMaterialRates(GlobalClass.DBID);
                while (dr.Read())
                {
                    ei.updateRateInAnal(GlobalClass.DBID, dr["MatId"].ToString(), Convert.ToDecimal(dr["Price"]));
                }
                dr.Close();
                DataTable dt = new DataTable();
                dr = ei.getAnalysisList(GlobalClass.DBID);
                dt.Load(dr);
                dr.Close();
                cPostAnal pa = new cPostAnal();
                pa.blnEstAnalysis = false;
                pa.blnPutInMaster = true;
                pa.blnDoAsk4Master = false;
                pa.tabAnalysis = "Analysis" + GlobalClass.DBID;
                pa.tabItems = "Items" + GlobalClass.DBID;
                pa.tabMaterials = "Materials" + GlobalClass.DBID;
                int n = 0;
                foreach (DataRow r in dt.Rows)
                {
                    n = pa.UpdateAnal(GlobalClass.cnMaster, GlobalClass.cnEstimate, 0, r["ItemId"].ToString(), 0, false);
                }
                Cursor.Current = Cursors.Default;
                MessageBox.Show(this, n.ToString() + " Analysis re-calculated succesfully", "Recalculate analyses");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "mRecalc_Click");
            }
        }

        private void mNSToExcel_Click(object sender, EventArgs e)
        {
            clsToExcel xl = new clsToExcel();
            xl.xlNSItems(1, 0);
        }

        private void mNSFromExcel_Click(object sender, EventArgs e)
        {
            frmFromExcel frm = new frmFromExcel();
            frm.nsItems = true;
            showForm(frm);
        }

        /// <summary>
        /// The data update is offered when the check at start has found a newer one.
        /// </summary>
        private void mMaster_DropDownOpening(object sender, EventArgs e)
        {
            mDataUpdate.Text = GlobalClass.UpdtAvail ? "&Data update (a newer one is available)..." : "&Data update...";
        }

        private void mDataUpdate_Click(object sender, EventArgs e)
        {
            showForm(new frmUpgradeData());
        }

        private void mImpAccess_Click(object sender, EventArgs e)
        {
            showForm(new frmImpAccess());
        }

        private void mImpEst_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Access files (*.mdb)|*.mdb|All files (*.*)|*.*";
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                impEstimate(dlg.FileName);
            }
        }

        /// <summary>
        /// A whole estimate of the old version goes into a new estimate named after the file,
        /// copied from the template as the estimate manager's New does. The import clears the
        /// estimate's stamp, so opening it from the estimate manager brings it up to date.
        /// </summary>
        private void impEstimate(string file)
        {
            try
            {
                string name = Path.GetFileNameWithoutExtension(file);
                string path = GlobalClass.EstPath + "\\" + name;
                if (File.Exists(path))
                {
                    MessageBox.Show(this, "Estimate found with the same name, please use another name", "Estimate Found",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                foreach (Form frm in MdiChildren)
                {
                    frm.Close();
                }
                cdOpenConn cdconn = new cdOpenConn();
                cdconn.closCurrentEstConnection();
                File.Copy(GlobalClass.DBPath + "\\Estimate", path);
                GlobalClass.cnsEstCurrent = "Data Source=" + path + ";Persist Security Info=False; Password =" + GlobalClass.dbPassword;
                GlobalClass.estName = name;
                cdconn.openCurrentEstConnection();
                GlobalClass.tableEstItems = "EstItems";
                GlobalClass.subID = 1;
                GlobalClass.selectedFile = file;
                cEstFromAccess ea = new cEstFromAccess();
                ea.add2EstFromAccess();
                cdconn.closCurrentEstConnection();
                showForm(new frmControlPanel());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "impEstimate");
            }
        }

        private void mAdminPW_Click(object sender, EventArgs e)
        {
            changePassword(true);
        }

        private void mUserPW_Click(object sender, EventArgs e)
        {
            changePassword(false);
        }

        private void changePassword(bool admin)
        {
            try
            {
                frmPassword frm = new frmPassword();
                frm.Text = admin ? "Administrator password" : "User password";
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    myDataAccess md = new myDataAccess();
                    if (admin)
                    {
                        md.UpdateAdminPassword(frm.txtPassword.Text);
                    }
                    else
                    {
                        md.UpdateUserPassword(frm.txtPassword.Text);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "changePassword");
            }
        }

        private void mExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
