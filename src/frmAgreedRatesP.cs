/*
 * The agreement of a percentage tender: the same screen as frmAgreedRates, whose agreed rates
 * here are the estimate rates changed by the agreed bidder's percentage.
 */
namespace Esta12
{
    public class frmAgreedRatesP : frmAgreedRates
    {
        public frmAgreedRatesP()
        {
            Text = "Agreed rates (percentage)";
        }
    }
}
