/*
 * Bills: not yet done; holds only what its callers use.
 */
using System.Windows.Forms;

namespace Esta12
{
    public partial class frmBill : Form
    {

        public frmBill()
        {
            Text = "Bills";
        }
    }
}
