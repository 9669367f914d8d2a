/*
 * The analysis constants of an estimate as frmAnalConstEst edits them, held as the text typed;
 * myDataAccessEst.saveAnalConst parses the numbers and writes them to Forms.
 */
namespace Esta12
{
    class cAnalConst
    {
        public string M1T2 = "";
        public string M1T3 = "";
        public string M2T1 = "";
        public string M2T2 = "";
        public string M2T4 = "";
        public string M3T1 = "";
        public string M3T2 = "";
        public string M3T3 = "";
        public string M3T4 = "";
        public string NITText3 = "";
        public string NITText4 = "";
        public string quary = "";
        public string soil = "";
        public string flyash = "";
        public string preCast = "";
        public string BOM = "";
        public string OHMorth = "";
        public string Water = "";
    }
}
