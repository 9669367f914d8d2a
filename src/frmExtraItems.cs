/*
 * Extra items inside the justification module: an empty window. Only frmJust.showExtraItems,
 * which nothing calls, opens it, so no job of the program reaches it; it holds what that caller
 * uses (a form to show as an MDI child) and nothing more.
 */
using System.Windows.Forms;

namespace Esta12
{
    public partial class frmExtraItems : Form
    {

        public frmExtraItems()
        {
            Text = "Extra items";
        }
    }
}
