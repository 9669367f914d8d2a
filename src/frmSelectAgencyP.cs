/*
 * Select agency (percentage): not yet done; holds only what its callers use.
 */
using System.Windows.Forms;

namespace Esta12
{
    public partial class frmSelectAgencyP : Form
    {

        public frmSelectAgencyP()
        {
            Text = "Select agency (percentage)";
        }
    }
}
