/*
 * Select agency (item rate): not yet done; holds only what its callers use.
 */
using System.Windows.Forms;

namespace Esta12
{
    public partial class frmSelectAgency : Form
    {

        public frmSelectAgency()
        {
            Text = "Select agency (item rate)";
        }
    }
}
