/*
 * View analysis: not yet done; holds only what its callers use.
 */
using System.Windows.Forms;

namespace Esta12
{
    public partial class frmViewAnalysis : Form
    {

        public frmViewAnalysis()
        {
            Text = "View analysis";
        }
    }
}
