/*
 * A company of the register (Companies) or a bidder (Tenderer), as the tenderer and company
 * methods of cTenderers and myDataAccessEst read it.
 */
namespace Esta12
{
    class cCompany
    {
        public string CompanyName = "";
        public string CompanyAddress = "";
        public string CompanyPhone = "";
    }
}
