/*
 * The main window: an MDI container that hosts every form (each opens with MdiParent =
 * ActiveForm). The schedule picker makes the chosen DBID the default and the running one; the
 * menus open the estimate manager (frmControlPanel), the master screens, and change passwords.
 */
using System;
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
