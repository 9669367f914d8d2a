/*
 * Login at start: the password sets GlobalClass.userType through myDataAccess.checkPassword
 * ("S" administrator, "U" user). A forgotten administrator password is mailed to the registered
 * administrator's address through clsMail.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace Esta12
{
    /// <summary>
    /// Dialog built entirely in code: it returns OK only after a correct password, and Cancel from
    /// the button or the Esc key.
    /// </summary>
    public class frmLogin : Form
    {
        internal TextBox txtPassword = new TextBox();
        private Button bOK = new Button();
        private Button bCancel = new Button();
        private Button bForgot = new Button();

        public frmLogin()
        {
            Text = "Esta12 - Login";
            ClientSize = new Size(300, 80);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            txtPassword.SetBounds(12, 12, 276, 20);
            txtPassword.UseSystemPasswordChar = true;
            bForgot.SetBounds(12, 45, 110, 23);
            bForgot.Text = "Forgot password";
            bForgot.Click += new EventHandler(bForgot_Click);
            bOK.SetBounds(132, 45, 75, 23);
            bOK.Text = "OK";
            bOK.Click += new EventHandler(bOK_Click);
            bCancel.SetBounds(213, 45, 75, 23);
            bCancel.Text = "Cancel";
            // Giving the button a DialogResult closes the modal dialog with Cancel without any
            // handler; CancelButton maps Esc to the same button.
            bCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { txtPassword, bForgot, bOK, bCancel });
            // Enter in the password box runs bOK_Click.
            AcceptButton = bOK;
            CancelButton = bCancel;
        }

        internal void bOK_Click(object sender, EventArgs e)
        {
            try
            {
                myDataAccess md = new myDataAccess();
                if (md.checkPassword(txtPassword.Text))
                {
                    // Setting DialogResult closes the modal dialog with OK; after a wrong password
                    // the box is cleared and the dialog stays open for another try.
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    MessageBox.Show(this, "Wrong password", "Login", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtPassword.Text = "";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "bOK_Click");
            }
        }

        internal void bForgot_Click(object sender, EventArgs e)
        {
            try
            {
                string mail = "";
                cRegister reg = new cRegister();
                SqlCeDataReader rdr = reg.readCustomer();
                // Only the first row of readCustomer is used; without a row the address stays
                // empty and the send below still runs with it.
                if (rdr.Read())
                {
                    mail = rdr["admnmail"].ToString();
                }
                rdr.Close();
                myDataAccess md = new myDataAccess();
                clsMail cm = new clsMail();
                // An exception from getPassword or sendmail skips the confirmation and shows its
                // own message instead.
                cm.sendmail(mail, md.getPassword());
                MessageBox.Show(this, "The password has been mailed to " + mail, "Login");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "bForgot_Click");
            }
        }
    }
}
