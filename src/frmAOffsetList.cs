/*
 * The offset numbers an analysis line can carry, with what each one computes
 * (cOffsetNos.getOffsetNoList), shown beside the analysis editor for reference.
 */
using System;
using System.Windows.Forms;

namespace Esta12
{
    public partial class frmAOffsetList : Form
    {
        public frmAOffsetList()
        {
            InitializeComponent();
        }

        private void frmAOffsetList_Load(object sender, EventArgs e)
        {
            try
            {
                cOffsetNos on = new cOffsetNos();
                dataGridView1.DataSource = on.getOffsetNoList();
                dataGridView1.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "frmAOffsetList_Load");
            }
        }

        private void bClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
