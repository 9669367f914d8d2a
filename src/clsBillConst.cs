/*
 * The bill constants (security deposit, taxes, other deductions, EMD) as frmBill edits them, held
 * as the text typed; myDataAccessEst.saveBillConst parses the numbers and writes them.
 */
namespace Esta12
{
    class clsBillConst
    {
        public string SDDeduc = "";
        public string TaxVAT = "";
        public string TaxIT = "";
        public string TaxSCIT = "";
        public string TaxCess = "";
        public string BillDedn1Des = "";
        public string BillDedn2Des = "";
        public string BillDedn3Des = "";
        public string BillDedn4Des = "";
        public string BillDedn5Des = "";
        public string BillDedn1Perc = "";
        public string BillDedn2Perc = "";
        public string BillDedn3Perc = "";
        public string BillDedn4Perc = "";
        public string BillDedn5Perc = "";
        public string EMD = "";
        public string Misc1Text1 = "";
    }
}
