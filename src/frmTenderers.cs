/*
 * Tenderers of an item-rate tender: bidders picked from the company register or typed in, each
 * bidder's rate for every item, the bid total with its enhancement (+) or rebate (-) percentage,
 * the ranks by net amount, and from there the comparative statement (frmShowComp), the
 * lowest-quoted statement (report 140) and the tender notice.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Windows.Forms;

namespace Esta12
{
    public partial class frmTenderers : Form
    {
        public frmTenderers()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads the estimate parameters and fills the company register list. It then derives the
        /// estimate-rate multiplier from the cost index and lists the bidders. Any failure is
        /// reported in a message box instead of stopping the form.
        /// </summary>
        private void frmTenderers_Load(object sender, EventArgs e)
        {
            try
            {
                cTenderers c = new cTenderers();
                c.getEstParams();
                lblNameOfWork.Text = GlobalClass.NameOfWork;
                cbCompany.DisplayMember = "CompanyName";
                cbCompany.DataSource = new myDataAccessEst().getCompanies();
                // The lowest-quoted statement's other basis: estimate rate times the cost index.
                SqlCeDataReader dr = new cdFormat().getFormat(GlobalClass.EstID);
                while (dr.Read())
                {
                    // The cost index percentage becomes a multiplier, for example 12.5 gives (100
                    // + 12.5) / 100 = 1.125. If the reader returns several rows, the last one sets
                    // the text.
                    txtFactor.Text = ((100 + Convert.ToDecimal(dr["CostIndxPerc"])) / 100).ToString();
                }
                dr.Close();
                // Passing 0 matches no bidder unless a row has ID 0, so the selection stays where
                // binding put it.
                loadTenderers(0);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "frmTenderers_Load");
            }
        }

        /// <summary>Lists the bidders and selects bidder id (the first when not found).</summary>
        private void loadTenderers(long id)
        {
            dgTenderers.DataSource = new cTenderers().getTenderers();
            // Each matching row moves the current cell to its Name cell, so if IDs repeat, the
            // last match stays selected.
            foreach (DataGridViewRow row in dgTenderers.Rows)
            {
                if (Convert.ToInt64(row.Cells["ID"].Value) == id)
                {
                    dgTenderers.CurrentCell = row.Cells["Name"];
                }
            }
            // Runs after the selection is settled, so the text boxes and rates belong to the
            // bidder now current.
            showTenderer();
        }

        /// <summary>The selected bidder becomes GlobalClass.ContractorID; its rates fill dgRates.</summary>
        private void showTenderer()
        {
            // An empty bidder list clears the rates grid and leaves GlobalClass.ContractorID as it
            // was.
            if (dgTenderers.CurrentRow == null)
            {
                dgRates.DataSource = null;
                return;
            }
            DataGridViewCellCollection cells = dgTenderers.CurrentRow.Cells;
            // Set before getTendererRates below, which is given no bidder argument.
            GlobalClass.ContractorID = Convert.ToInt64(cells["ID"].Value);
            txtName.Text = cells["Name"].Value.ToString();
            txtAddress.Text = cells["Address"].Value.ToString();
            txtPhone.Text = cells["Phone"].Value.ToString();
            txtEnhance.Text = cells["Enhance"].Value.ToString();
            dgRates.DataSource = new cTenderers().getTendererRates();
            // Only the Rate column stays editable, which matches dgRates_CellEndEdit, the only
            // handler that saves rate edits.
            foreach (DataGridViewColumn col in dgRates.Columns)
            {
                col.ReadOnly = col.Name != "Rate";
            }
        }

        internal void dgTenderers_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            showTenderer();
        }

        /// <summary>
        /// Copies the register entry into the text boxes only. Nothing is stored until Add or
        /// Update is clicked.
        /// </summary>
        private void cbCompany_SelectionChangeCommitted(object sender, EventArgs e)
        {
            DataRowView row = (DataRowView)cbCompany.SelectedItem;
            txtName.Text = row["CompanyName"].ToString();
            txtAddress.Text = row["Address"].ToString();
            txtPhone.Text = row["Phone"].ToString();
        }

        /// <summary>
        /// Built from the text boxes rather than the combo box, so a bidder typed in by hand is
        /// handled the same as one picked from the register.
        /// </summary>
        private cCompany getCompany()
        {
            cCompany compny = new cCompany();
            compny.CompanyName = txtName.Text;
            compny.CompanyAddress = txtAddress.Text;
            compny.CompanyPhone = txtPhone.Text;
            return compny;
        }

        /// <summary>
        /// Adds the bidder (and to the company register when new there) with a rate row for each
        /// item; a bidder with the same name and phone is refused.
        /// </summary>
        internal void bAdd_Click(object sender, EventArgs e)
        {
            try
            {
                cTenderers c = new cTenderers();
                cCompany compny = getCompany();
                // The duplicate check comes before any write, so a refused bidder leaves the
                // register and the bidder list unchanged.
                if (c.TendererExists(compny))
                {
                    MessageBox.Show("This tenderer is already in the list", "Add");
                    return;
                }
                myDataAccessEst ad = new myDataAccessEst();
                if (!ad.CompanyExists(compny))
                {
                    ad.addCompany(compny);
                    // Rebinding shows the newly registered company in the combo box.
                    cbCompany.DataSource = ad.getCompanies();
                }
                // The bidder row is written before its rate rows. The reload then reselects the
                // bidder whose ID is in GlobalClass.ContractorID.
                c.addTenderer(compny);
                c.addTendererRates();
                loadTenderers(GlobalClass.ContractorID);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "bAdd_Click");
            }
        }

        internal void bUpdate_Click(object sender, EventArgs e)
        {
            // Writes the name, address and phone from the text boxes to the bidder held in
            // GlobalClass.ContractorID.
            new cTenderers().updateTenderer(getCompany(), GlobalClass.ContractorID);
            loadTenderers(GlobalClass.ContractorID);
        }

        internal void bDelete_Click(object sender, EventArgs e)
        {
            // The || stops evaluation when no row is selected, so no confirmation is asked for in
            // that case.
            if (dgTenderers.CurrentRow == null
                || MessageBox.Show("Delete " + txtName.Text + " and the rates quoted?", "Delete", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            cTenderers c = new cTenderers();
            c.deleteTenderer(GlobalClass.ContractorID);
            c.deleteTendererRates(GlobalClass.ContractorID);
            // Ranks are recomputed over the bidders that remain.
            c.updateTendererRank();
            // The deleted ID no longer exists, so 0 is passed and no particular bidder is sought.
            loadTenderers(0);
        }

        internal void dgRates_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DataGridViewRow row = dgRates.Rows[e.RowIndex];
                decimal rate = 0;
                // Text that does not parse saves as 0. For example "12.50" stores 12.50 and "abc"
                // stores 0.
                decimal.TryParse(row.Cells["Rate"].Value.ToString(), out rate);
                // The edited row's own ID identifies the rate record to change.
                new cTenderers().updateTendererRate(Convert.ToInt64(row.Cells["ID"].Value), rate);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "dgRates_CellEndEdit");
            }
        }

        /// <summary>Totals the selected bidder's rates with its enhancement, then ranks all bidders.</summary>
        internal void bTotal_Click(object sender, EventArgs e)
        {
            decimal enhance = 0;
            // A positive value enhances and a negative one rebates, so "-5" gives -5. Blank or
            // unparseable text gives 0.
            decimal.TryParse(txtEnhance.Text, out enhance);
            cTenderers c = new cTenderers();
            // Totals are updated before ranking because the ranks are set by net amount, which
            // includes the enhancement.
            c.updateTendererTotal(enhance);
            c.updateTendererRank();
            loadTenderers(GlobalClass.ContractorID);
        }

        internal void bComp_Click(object sender, EventArgs e)
        {
            frmShowComp f = new frmShowComp();
            // Sharing this form's MDI parent opens the statement inside the same main window.
            f.MdiParent = MdiParent;
            f.Show();
        }

        /// <summary>
        /// Lowest-quoted statement: the rank-1 bid against justified rates from the analysis
        /// (basedOn "A") or against the estimate rate times txtFactor.
        /// </summary>
        internal void bLowest_Click(object sender, EventArgs e)
        {
            try
            {
                double factor;
                // An unreadable factor falls back to 1, which compares against the plain estimate
                // rate. For example "1.125" is used as 1.125.
                if (!double.TryParse(txtFactor.Text, out factor))
                {
                    factor = 1;
                }
                // doUpdateLowest is called without arguments, so the basis and factor are placed
                // in these globals first.
                GlobalClass.basedOn = rbAnalysis.Checked ? "A" : "P";
                GlobalClass.perc = factor;
                // The lowest-quoted figures are updated, then subtotals and totals are
                // recalculated, all before report 140 opens.
                new cLowestQuoted().doUpdateLowest();
                cEstSubTotals t = new cEstSubTotals();
                t.EstSubTotals();
                t.EstTotals();
                GlobalClass.ReportNo = 140;
                frmShowReport f = new frmShowReport();
                f.MdiParent = MdiParent;
                f.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "bLowest_Click");
            }
        }

        private void bNIT_Click(object sender, EventArgs e)
        {
            // Opens the tender notice inside the same MDI parent.
            frmNIT f = new frmNIT();
            f.MdiParent = MdiParent;
            f.Show();
        }

        private void bBack_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
