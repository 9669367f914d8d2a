/*
 * Agreed rates (percentage): not yet done; holds only what its callers use.
 */
using System.Windows.Forms;

namespace Esta12
{
    public partial class frmAgreedRatesP : Form
    {

        public frmAgreedRatesP()
        {
            Text = "Agreed rates (percentage)";
        }
    }
}
