/*
 * Rates from Excel: not yet done; holds only what its callers use.
 */
using System.Windows.Forms;

namespace Esta12
{
    public partial class frmFromExcel : Form
    {
        public bool nsItems;

        public frmFromExcel()
        {
            Text = "Rates from Excel";
        }
    }
}
