/*
 * Asks for a new password (administrator or user); the main window stores it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Esta12
{
    /// <summary>
    /// Built in code: OK and Cancel carry dialog results, so ShowDialog returns OK or Cancel and
    /// the caller reads the internal txtPassword.
    /// </summary>
    public class frmPassword : Form
    {
        internal TextBox txtPassword = new TextBox();
        private Button bOK = new Button();
        private Button bCancel = new Button();

        public frmPassword()
        {
            ClientSize = new Size(260, 80);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            txtPassword.SetBounds(12, 12, 236, 20);
            // Typed characters are shown as the system mask.
            txtPassword.UseSystemPasswordChar = true;
            bOK.SetBounds(92, 45, 75, 23);
            bOK.Text = "OK";
            bOK.DialogResult = DialogResult.OK;
            bCancel.SetBounds(173, 45, 75, 23);
            bCancel.Text = "Cancel";
            bCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { txtPassword, bOK, bCancel });
            // Enter presses OK and Esc presses Cancel.
            AcceptButton = bOK;
            CancelButton = bCancel;
        }
    }
}
