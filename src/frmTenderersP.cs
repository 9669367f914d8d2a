/*
 * Tenderers (percentage): not yet done; holds only what its callers use.
 */
using System.Windows.Forms;

namespace Esta12
{
    public partial class frmTenderersP : Form
    {

        public frmTenderersP()
        {
            Text = "Tenderers (percentage)";
        }
    }
}
