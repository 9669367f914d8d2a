/*
 * Material and labour: not yet done; holds only what its callers use.
 */
using System.Windows.Forms;

namespace Esta12
{
    public partial class frmML : Form
    {

        public frmML()
        {
            Text = "Material and labour";
        }
    }
}
