/*
 * The agreement of an item-rate tender: the agreed bidder, the agreed rates and amounts of the
 * items, the agreement discount (+ above, - below) with the agreed total and the net amount, the
 * schedule for agreement (report 803), and the letters to the agency.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Esta12
{
    public partial class frmAgreedRates : Form
    {
        /// <summary>
        /// Load reads the estimate's parameters and agreed rates through cTenderers, then
        /// showAgreement reads the stored agreement and the agreed total and works out the discount
        /// and net amount. The figures it leaves in the fields below are what bSchedule_Click hands
        /// to report 803, so the schedule shows the amounts last computed. Saving a discount writes
        /// it and then recomputes them. The letter buttons open their forms under the same MDI
        /// parent.
        /// </summary>
        public frmAgreedRates()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set only by showAgreement and read by bSchedule_Click.
        /// </summary>
        decimal total;
        decimal discAmt;
        decimal netAmt;
        string discText = "";

        private void frmAgreedRates_Load(object sender, EventArgs e)
        {
            try
            {
                cTenderers c = new cTenderers();
                c.getEstParams();
                lblNameOfWork.Text = GlobalClass.NameOfWork;
                dgRates.DataSource = c.getAgreedRates();
                showAgreement();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "frmAgreedRates_Load");
            }
        }

        /// <summary>
        /// The agreed total (the GorI 50 row) and the discount on it: for example 48600.00 at -5%
        /// gives "Less 5% below", 2430.00 and a net of 46170.00.
        /// </summary>
        private void showAgreement()
        {
            cTenderers c = new cTenderers();
            DataTable dt = c.getAgreement();
            // getAgreement must return at least one row, since row 0 is read without a check.
            decimal disc = Convert.ToDecimal(dt.Rows[0]["DiscPerc"]);
            lblTenderer.Text = dt.Rows[0]["Tenderer"].ToString();
            txtDisc.Text = disc.ToString();
            dt = c.getAgreedTotal();
            // With no agreed total row the total is 0, so the discount and the net are 0 too.
            total = dt.Rows.Count > 0 ? Convert.ToDecimal(dt.Rows[0]["AgreedAmount"]) : 0;
            // Math.Round without a mode rounds halves to even, unlike clsRoundAmt.
            discAmt = Math.Round(total * disc / 100, 2);
            // disc keeps its sign, so a discount below lowers the net: 48600.00 + (-2430.00) =
            // 46170.00.
            netAmt = total + discAmt;
            discText = disc < 0 ? "Less " + (-disc) + "% below" : "Add " + disc + "% above";
            lblAmounts.Text = "Agreed amount " + total.ToString("0.00") + ", " + discText + " " + Math.Abs(discAmt).ToString("0.00") + ", net " + netAmt.ToString("0.00");
        }

        internal void bDisc_Click(object sender, EventArgs e)
        {
            decimal disc = 0;
            // Text that does not parse leaves disc at 0, and that 0 is saved.
            decimal.TryParse(txtDisc.Text, out disc);
            new cTenderers().updateAgreementDisc(disc);
            // Recomputing keeps the fields in step with the saved discount before a schedule is
            // printed.
            showAgreement();
        }

        internal void bSchedule_Click(object sender, EventArgs e)
        {
            // The report number is set in GlobalClass, not passed to the form.
            GlobalClass.ReportNo = 803;
            frmShowReport f = new frmShowReport();
            f.discText = discText;
            // The amount goes without its sign; discText carries "Less" or "Add".
            f.discAmt = Math.Abs(discAmt).ToString("0.00");
            f.netAmt = netAmt.ToString("0.00");
            f.netInWords = new cNum2Words().DoConvert(netAmt);
            f.MdiParent = MdiParent;
            f.Show();
        }

        private void openLetter(Form f)
        {
            f.MdiParent = MdiParent;
            f.Show();
        }

        private void bAward_Click(object sender, EventArgs e)
        {
            openLetter(new frmDorrotraAward());
        }

        private void bPG_Click(object sender, EventArgs e)
        {
            openLetter(new frmPerfGuarantee());
        }

        private void bTimeExt_Click(object sender, EventArgs e)
        {
            openLetter(new frmTimeExtension());
        }

        private void bNotice_Click(object sender, EventArgs e)
        {
            openLetter(new frmNotice());
        }

        private void bFNotice_Click(object sender, EventArgs e)
        {
            openLetter(new frmFinalNotice());
        }

        private void bBack_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
