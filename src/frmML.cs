/*
 * Material and labour of the current estimate: Calculate works out the quantity of every
 * material from the analyses (cMatLab) and the material, labour, carriage and machinery parts of
 * each item (cMatLabItem); the grids show the materials with their quantities (cEstMat.getEstML)
 * and the category totals (getEstMLSumm). The buttons print reports 13, 14, 141 and 600.
 */
using System;
using System.Windows.Forms;

namespace Esta12
{
    public partial class frmML : Form
    {
        public frmML()
        {
            InitializeComponent();
        }

        private void frmML_Load(object sender, EventArgs e)
        {
            cDataGridV dgv = new cDataGridV();
            dgv.doDGWFormat(dgML);
            dgv.doDGWFormat(dgSumm);
            loadGrids();
        }

        private void loadGrids()
        {
            try
            {
                cEstMat mat = new cEstMat();
                dgML.DataSource = mat.getEstML();
                dgSumm.DataSource = mat.getEstMLSumm();
                new cDataGridV().hideCols(dgML);
                dgML.Columns["Special"].Visible = false;
                dgSumm.Columns["Cat1"].Visible = false;
                dgML.Columns["MatName"].Width = 250;
                dgSumm.Columns["MatName"].Width = 250;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "loadGrids");
            }
        }

        internal void btnCalc_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            cMatLab ml = new cMatLab();
            ml.doMat_Lab();
            cMatLabItem mli = new cMatLabItem();
            mli.doMat_Lab();
            loadGrids();
            Cursor.Current = Cursors.Default;
        }

        internal void btnML_Click(object sender, EventArgs e)
        {
            showRep(13);
        }

        internal void btnMLItem_Click(object sender, EventArgs e)
        {
            showRep(14);
        }

        internal void btnMLMat_Click(object sender, EventArgs e)
        {
            showRep(141);
        }

        internal void btnSumm_Click(object sender, EventArgs e)
        {
            showRep(600);
        }

        private void showRep(int reportNo)
        {
            GlobalClass.ReportNo = reportNo;
            frmShowReport f = new frmShowReport();
            f.MdiParent = MdiParent;
            f.Show();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
