/*
 * Analysis constants: not yet done; holds only what its callers use.
 */
using System.Windows.Forms;

namespace Esta12
{
    public partial class frmAnalConstEst : Form
    {

        public frmAnalConstEst()
        {
            Text = "Analysis constants";
        }
    }
}
