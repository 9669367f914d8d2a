/*
 * Estimate format: not yet done; holds only what its callers use.
 */
using System.Windows.Forms;

namespace Esta12
{
    public partial class frmEstFormat : Form
    {
        public bool blnShowEstItems;
        public TextBox txtTS = new TextBox();
        public TextBox txtAgree = new TextBox();

        public frmEstFormat()
        {
            Text = "Estimate format";
            txtTS.Name = "txtTS";
            Controls.Add(txtTS);
            txtAgree.Name = "txtAgree";
            Controls.Add(txtAgree);
        }
    }
}
