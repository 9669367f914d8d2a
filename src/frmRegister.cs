/*
 * Registration on first run: the customer's details go to the Customer table through
 * cRegister.addCustomer with this machine's key (cStart1.getMacAdd) and today's date.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Esta12
{
    /// <summary>
    /// Built in code; the dialog closes with OK only after a customer record has been stored, and
    /// Cancel closes it with Cancel.
    /// </summary>
    public class frmRegister : Form
    {
        internal TextBox txtName = new TextBox();
        internal TextBox txtAddress1 = new TextBox();
        internal TextBox txtCity = new TextBox();
        internal TextBox txtPhone = new TextBox();
        internal TextBox txtFax = new TextBox();
        internal TextBox txtAdmnMail = new TextBox();
        internal TextBox txtUserMail = new TextBox();
        private Button bRegister = new Button();
        private Button bCancel = new Button();

        public frmRegister()
        {
            Text = "Esta12 - Registration";
            ClientSize = new Size(360, 250);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            // Labels and boxes are paired by index, so both arrays must keep the same length and
            // order; rows are 28 pixels apart, and the seventh row (i = 6) puts the label at y 183
            // and the box at 180, above the buttons at 215.
            string[] labels = { "Name", "Address", "City", "Phone", "Fax", "Administrator mail", "User mail" };
            TextBox[] boxes = { txtName, txtAddress1, txtCity, txtPhone, txtFax, txtAdmnMail, txtUserMail };
            for (int i = 0; i < boxes.Length; i++)
            {
                Label lbl = new Label();
                lbl.Text = labels[i];
                lbl.SetBounds(12, 15 + i * 28, 120, 20);
                boxes[i].SetBounds(135, 12 + i * 28, 213, 20);
                Controls.Add(lbl);
                Controls.Add(boxes[i]);
            }
            bRegister.SetBounds(192, 215, 75, 23);
            bRegister.Text = "Register";
            // Register has no DialogResult of its own, so the dialog stays open unless the handler
            // sets one.
            bRegister.Click += new EventHandler(bRegister_Click);
            bCancel.SetBounds(273, 215, 75, 23);
            bCancel.Text = "Cancel";
            bCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { bRegister, bCancel });
            CancelButton = bCancel;
        }

        internal void bRegister_Click(object sender, EventArgs e)
        {
            try
            {
                DateTime today = DateTime.Today;
                cStart1 oC1 = new cStart1();
                cRegister reg = new cRegister();
                // The date goes as three unpadded strings, so day 5 is sent as "5"; the machine
                // key comes from cStart1.getMacAdd.
                reg.addCustomer(txtName.Text, txtAddress1.Text, txtCity.Text, txtPhone.Text, txtFax.Text, txtAdmnMail.Text,
                    txtUserMail.Text, oC1.getMacAdd(), today.Day.ToString(), today.Month.ToString(), today.Year.ToString());
                // OK is set, which closes the modal dialog, only when a customer record is found
                // after the insert; otherwise, or after an error message, the dialog stays open
                // for another try.
                if (reg.customerExists())
                {
                    DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "bRegister_Click");
            }
        }
    }
}
