/*
 * Chooses the agency of an item-rate tender: the clicked bidder becomes the agreed one
 * (saveAgreement keeps its name, the agreement discount and its ID as TenderNo) and its rates
 * become the agreed rates, items it did not quote staying at the estimate rate. Then the agreed
 * rates form opens in its place.
 */
using System;
using System.Windows.Forms;

namespace Esta12
{
    public partial class frmSelectAgency : Form
    {
        public frmSelectAgency()
        {
            InitializeComponent();
        }

        private void frmSelectAgency_Load(object sender, EventArgs e)
        {
            try
            {
                new cTenderers().getEstParams();
                lblNameOfWork.Text = GlobalClass.NameOfWork;
                dgTenderers.DataSource = new cTenderers().getTenderers();
                dgTenderers_CellClick(null, null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "frmSelectAgency_Load");
            }
        }

        /// <summary>The agreement discount offered for the clicked bidder.</summary>
        internal void dgTenderers_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgTenderers.CurrentRow != null)
            {
                txtDisc.Text = discOf(dgTenderers.CurrentRow);
            }
        }

        /// <summary>An item-rate bid's enhancement (+) or rebate (-) on its rates.</summary>
        protected virtual string discOf(DataGridViewRow row)
        {
            return row.Cells["Enhance"].Value.ToString();
        }

        protected virtual void makeAgreedRates(DataGridViewRow row)
        {
            cLowestQuoted l = new cLowestQuoted();
            l.doMakeAgreedRate();
            l.copyContrRates(GlobalClass.ContractorID);
        }

        protected virtual Form agreedRatesForm()
        {
            return new frmAgreedRates();
        }

        internal void bSelect_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridViewRow row = dgTenderers.CurrentRow;
                if (row == null)
                {
                    return;
                }
                decimal disc = 0;
                decimal.TryParse(txtDisc.Text, out disc);
                GlobalClass.ContractorID = Convert.ToInt64(row.Cells["ID"].Value);
                cTenderers c = new cTenderers();
                c.saveAgreement(disc, row.Cells["Name"].Value.ToString());
                makeAgreedRates(row);
                cEstSubTotals t = new cEstSubTotals();
                t.EstSubTotals();
                t.EstTotals();
                c.getEstParams();
                Form f = agreedRatesForm();
                f.MdiParent = MdiParent;
                f.Show();
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "bSelect_Click");
            }
        }

        private void bBack_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
