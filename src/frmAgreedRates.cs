/*
 * Agreed rates (item rate): not yet done; holds only what its callers use.
 */
using System.Windows.Forms;

namespace Esta12
{
    public partial class frmAgreedRates : Form
    {

        public frmAgreedRates()
        {
            Text = "Agreed rates (item rate)";
        }
    }
}
