/*
 * Tenderers (item rate): not yet done; holds only what its callers use.
 */
using System.Windows.Forms;

namespace Esta12
{
    public partial class frmTenderers : Form
    {

        public frmTenderers()
        {
            Text = "Tenderers (item rate)";
        }
    }
}
