/*
 * Chooses the agency of a percentage tender as frmSelectAgency does; the agreed rates are the
 * estimate rates changed by the bidder's percentage, so the agreement discount starts at 0.
 */
using System;
using System.Windows.Forms;

namespace Esta12
{
    public class frmSelectAgencyP : frmSelectAgency
    {
        public frmSelectAgencyP()
        {
            Text = "Select agency (percentage)";
        }

        protected override string discOf(DataGridViewRow row)
        {
            return "0";
        }

        protected override void makeAgreedRates(DataGridViewRow row)
        {
            decimal perc = Convert.ToDecimal(row.Cells["Perc"].Value);
            new cLowestQuoted().doMakeAgreedRatebyPerc((100 + perc) / 100);
        }

        protected override Form agreedRatesForm()
        {
            return new frmAgreedRatesP();
        }
    }
}
