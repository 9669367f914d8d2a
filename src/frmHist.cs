/*
 * History: not yet done; holds only what its callers use.
 */
using System.Windows.Forms;

namespace Esta12
{
    public partial class frmHist : Form
    {

        public frmHist()
        {
            Text = "History";
        }
    }
}
