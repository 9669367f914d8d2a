/*
 * Estimate items: not yet done; holds only what its callers use.
 */
using System.Windows.Forms;

namespace Esta12
{
    public partial class frmEstItems : Form
    {

        public frmEstItems()
        {
            Text = "Estimate items";
        }
    }
}
