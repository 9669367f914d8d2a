/*
 * Extra items: not yet done; holds only what its callers use.
 */
using System.Windows.Forms;

namespace Esta12
{
    public partial class frmExtraItems : Form
    {

        public frmExtraItems()
        {
            Text = "Extra items";
        }
    }
}
