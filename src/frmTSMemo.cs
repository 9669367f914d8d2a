/*
 * T.S. Memo: not yet done; holds only what its callers use.
 */
using System.Windows.Forms;

namespace Esta12
{
    public partial class frmTSMemo : Form
    {

        public frmTSMemo()
        {
            Text = "T.S. Memo";
        }
    }
}
