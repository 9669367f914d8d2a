/*
 * Quotation: not yet done; holds only what its callers use.
 */
using System.Windows.Forms;

namespace Esta12
{
    public partial class frmEstQuot : Form
    {

        public frmEstQuot()
        {
            Text = "Quotation";
        }
    }
}
