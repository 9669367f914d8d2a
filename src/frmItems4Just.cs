/*
 * Items to justify: not yet done; holds only what its callers use.
 */
using System.Windows.Forms;

namespace Esta12
{
    public partial class frmItems4Just : Form
    {

        public frmItems4Just()
        {
            Text = "Items to justify";
        }
    }
}
