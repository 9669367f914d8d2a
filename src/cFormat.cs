/*
 * The format (settings) of an estimate as frmEstFormat edits it; cdFormat.saveFormat and
 * saveMasterFormat write it to EstNames. NoRounding is stored as PrintOR, NoCarriageAnal as Hindi
 * and RoundJustAmt ("1" or "0") as strCond.
 */
namespace Esta12
{
    class cFormat
    {
        public string EstName = "";
        public string EstDesc = "";
        public string CostIndxOn = "";
        public string ContOn = "";
        public decimal CostIndxPerc;
        public decimal ContPerc;
        public decimal ContVal;
        public decimal DeptPerc;
        public string TSNo = "";
        public string AgreeNo = "";
        public bool SHead;
        public bool TenderType;
        public long TenderNo;
        public int Round;
        public string WCText = "";
        public bool subEst;
        public bool NoRounding;
        public bool NoCarriageAnal;
        public string ItemOrder = "I";
        public string RoundJustAmt = "0";
        public bool Abc;
        public string strDC = "";
        public bool BillDiscOnTotal;
    }
}
