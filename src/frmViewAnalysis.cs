/*
 * Browses the analyses of the current estimate: the serial numbers of the analysed items on the
 * left (cViewAnalysis.GetAnalysisSlNo); choosing one shows its analysis lines and its item
 * hierarchy. Print shows report 1000 for the chosen item, Print All for every item; the check box
 * prints the carriage analyses instead (GlobalClass.PrintCarrAnal).
 */
using System;
using System.Windows.Forms;

namespace Esta12
{
    public partial class frmViewAnalysis : Form
    {
        public frmViewAnalysis()
        {
            InitializeComponent();
        }

        private void frmViewAnalysis_Load(object sender, EventArgs e)
        {
            try
            {
                cDataGridV dgv = new cDataGridV();
                // All three grids get the shared format first. The serial list then selects whole
                // rows, so CurrentRow follows the user's click.
                dgv.doDGWFormat(dgSLNo);
                dgv.doDGWFormat(dgAnal);
                dgv.doDGWFormat(dgHier);
                dgSLNo.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                cViewAnalysis va = new cViewAnalysis();
                dgSLNo.DataSource = va.GetAnalysisSlNo();
                // SLNo stays in the grid, hidden, because selectedSLNo reads it. The user sees
                // SLNoAbc under the heading "Sl. No.".
                dgSLNo.Columns["SLNo"].Visible = false;
                dgSLNo.Columns["SLNoAbc"].HeaderText = "Sl. No.";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "frmViewAnalysis_Load");
            }
        }

        private string selectedSLNo()
        {
            if (dgSLNo.CurrentRow == null)
            {
                // An empty string stands for no item chosen, and the selection handler then does
                // nothing.
                return "";
            }
            return dgSLNo.CurrentRow.Cells["SLNo"].Value.ToString();
        }

        internal void dgSLNo_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                string sl = selectedSLNo();
                if (sl.Equals(""))
                {
                    return;
                }
                cViewAnalysis va = new cViewAnalysis();
                dgAnal.DataSource = va.ShowAnalysis(sl, true, 0);
                dgHier.DataSource = va.ShowHier(sl);
                // The widths are set after binding, because the Description columns exist only
                // once a data source is set.
                dgAnal.Columns["Description"].Width = 300;
                dgHier.Columns["Description"].Width = 450;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "dgSLNo_SelectionChanged");
            }
        }

        internal void btnPrint_Click(object sender, EventArgs e)
        {
            showRep(selectedSLNo());
        }

        internal void btnPrintAll_Click(object sender, EventArgs e)
        {
            showRep("");
        }

        private void showRep(string itemID)
        {
            // frmShowReport takes no arguments, so the item, the carriage choice and the report
            // number travel through GlobalClass and must be set before it is created. Print All
            // passes an empty item ID here.
            GlobalClass.ItemID = itemID;
            GlobalClass.PrintCarrAnal = cbCarr.Checked;
            GlobalClass.ReportNo = 1000;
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
