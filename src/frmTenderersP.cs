/*
 * Tenderers of a percentage tender: bidders picked from the company register or typed in, each
 * quoting one percentage above (+) or below (-) the estimate, which gives the bid total; the ranks
 * by net amount, the comparative statement (report 101) and the tender notice.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Esta12
{
    public partial class frmTenderersP : Form
    {
        public frmTenderersP()
        {
            InitializeComponent();
        }

        private void frmTenderersP_Load(object sender, EventArgs e)
        {
            try
            {
                // getEstParams runs on a fresh cTenderers before GlobalClass.NameOfWork is read
                // and before the tenderer list is loaded. An error in any of these steps shows in
                // a message box, and the form stays open with whatever had been filled so far.
                new cTenderers().getEstParams();
                lblNameOfWork.Text = GlobalClass.NameOfWork;
                // DisplayMember is set before DataSource, so the list shows names from the start.
                // Each item still carries the whole company row for the selection handler.
                cbCompany.DisplayMember = "CompanyName";
                cbCompany.DataSource = new myDataAccessEst().getCompanies();
                loadTenderers();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "frmTenderersP_Load");
            }
        }

        private void loadTenderers()
        {
            // The grid's whole source is replaced, so after each add, update or delete it shows
            // the list with the ranks recomputed.
            dgTenderers.DataSource = new cTenderers().getTenderers();
        }

        /// <summary>The clicked bidder becomes GlobalClass.ContractorID and fills the boxes.</summary>
        internal void dgTenderers_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // When no row is current, as in an empty grid, the boxes and GlobalClass.ContractorID
            // keep their last values.
            if (dgTenderers.CurrentRow == null)
            {
                return;
            }
            DataGridViewCellCollection cells = dgTenderers.CurrentRow.Cells;
            // GlobalClass.ContractorID is the shared state that Update and Delete act on, so both
            // use the bidder clicked last.
            GlobalClass.ContractorID = Convert.ToInt64(cells["ID"].Value);
            txtName.Text = cells["Name"].Value.ToString();
            txtAddress.Text = cells["Address"].Value.ToString();
            txtPhone.Text = cells["Phone"].Value.ToString();
            txtPerc.Text = cells["Perc"].Value.ToString();
        }

        private void cbCompany_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The combo items are DataRowViews of the company list, so address and phone come
            // straight from the chosen row. The percentage box is left untouched.
            DataRowView row = (DataRowView)cbCompany.SelectedItem;
            txtName.Text = row["CompanyName"].ToString();
            txtAddress.Text = row["Address"].ToString();
            txtPhone.Text = row["Phone"].ToString();
        }

        private cCompany getCompany()
        {
            // The bidder is built from the three boxes alone, whether they were filled by a
            // register pick, a grid click or typing.
            cCompany compny = new cCompany();
            compny.CompanyName = txtName.Text;
            compny.CompanyAddress = txtAddress.Text;
            compny.CompanyPhone = txtPhone.Text;
            return compny;
        }

        private decimal getPerc()
        {
            decimal perc = 0;
            // Text that does not parse gives 0 instead of an error. For example, "-4.5" gives
            // -4.5, while "abc" or an empty box gives 0.
            decimal.TryParse(txtPerc.Text, out perc);
            return perc;
        }

        /// <summary>
        /// Adds the bidder with its percentage (and to the company register when new there), then
        /// ranks; a bidder with the same name and phone is refused.
        /// </summary>
        internal void bAdd_Click(object sender, EventArgs e)
        {
            try
            {
                cTenderers c = new cTenderers();
                cCompany compny = getCompany();
                if (c.TendererExists(compny))
                {
                    MessageBox.Show("This tenderer is already in the list", "Add");
                    return;
                }
                myDataAccessEst ad = new myDataAccessEst();
                // Only a company missing from the register is added there. The combo is then
                // rebound so the new company can be picked next time.
                if (!ad.CompanyExists(compny))
                {
                    ad.addCompany(compny);
                    cbCompany.DataSource = ad.getCompanies();
                }
                c.addTenderer(compny, getPerc());
                // Ranks are recomputed after every change, so they follow the new percentages.
                c.updateTendererRank();
                loadTenderers();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "bAdd_Click");
            }
        }

        internal void bUpdate_Click(object sender, EventArgs e)
        {
            cTenderers c = new cTenderers();
            // The edited boxes are written to the bidder last clicked in the grid, not to a row
            // picked here.
            c.updateTenderer(getCompany(), GlobalClass.ContractorID, getPerc());
            c.updateTendererRank();
            loadTenderers();
        }

        internal void bDelete_Click(object sender, EventArgs e)
        {
            // With no current row, no question is asked, and any answer but Yes cancels.
            if (dgTenderers.CurrentRow == null
                || MessageBox.Show("Delete " + txtName.Text + "?", "Delete", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            cTenderers c = new cTenderers();
            c.deleteTenderer(GlobalClass.ContractorID);
            c.updateTendererRank();
            loadTenderers();
        }

        internal void bComp_Click(object sender, EventArgs e)
        {
            // frmShowReport takes no arguments, so the report number must be put in GlobalClass
            // before it is created. It opens under this form's MDI parent.
            GlobalClass.ReportNo = 101;
            frmShowReport f = new frmShowReport();
            f.MdiParent = MdiParent;
            f.Show();
        }

        private void bNIT_Click(object sender, EventArgs e)
        {
            // The tender notice form opens as another child of the same MDI parent, while this
            // form stays open.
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
