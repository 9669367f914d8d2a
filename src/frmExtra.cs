/*
 * Extra items: not yet done; holds only what its callers use.
 */
using System.Windows.Forms;

namespace Esta12
{
    public partial class frmExtra : Form
    {

        public frmExtra()
        {
            Text = "Extra items";
        }
    }
}
