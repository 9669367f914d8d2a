/*
 * Offset numbers: not yet done; holds only what its callers use.
 */
using System.Windows.Forms;

namespace Esta12
{
    public partial class frmAOffsetList : Form
    {

        public frmAOffsetList()
        {
            Text = "Offset numbers";
        }
    }
}
