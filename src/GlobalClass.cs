/*
 * Program-wide state shared by every form and class: the three connections and their strings,
 * the running schedule (DBID) and paths, the open estimate's parameters (copied from EstNames by
 * cTenderers.getEstParams), the table routing the modules switch, and the licence flags.
 * Program.Main fills the start-up values; string fields start empty so Equals never meets null.
 */
using System.Data.SqlServerCe;

namespace Esta12
{
    static class GlobalClass
    {
        // Connections: rate master, program-wide "Estimate" database, open estimate file.
        public static SqlCeConnection cnMaster = new SqlCeConnection();
        public static SqlCeConnection cnEstimate = new SqlCeConnection();
        public static SqlCeConnection cnEstCurrent = new SqlCeConnection();
        public static string cnsMaster = "";
        public static string cnsEstimate = "";
        public static string cnsEstCurrent = "";
        public static string dbPassword = "";

        // Schedule, paths and the open estimate.
        public static string DBID = "";
        public static string DBPath = "";
        public static string EstPath = "";
        public static string estName = "";
        public static long EstID = 1;
        public static int subID = 1;
        public static string ItemID = "";
        public static string selectedFile = "";
        public static string userType = "";
        public static string strUniK = "";

        // Licence flags: every module button needs all three.
        public static bool k2p;
        public static bool o1s;
        public static bool v3j;
        public static bool UpdtAvail;

        // Estimate parameters (EstNames).
        public static string AAESHA = "";
        public static string AAESNO = "";
        public static string AGREE = "";
        public static string TS = "";
        public static string Order = "";
        public static string NameOfWork = "";
        public static string ciText = "";
        public static bool Abc;
        public static bool itemRate;
        public static bool shead;
        public static bool subest;
        public static bool NoCarriageAnal;
        public static bool BillDiscOnTotal;
        public static bool roundEstAmount;
        public static bool roundJustAmount;
        public static long TenderNo;
        public static long ContractorID;

        // Report and module options.
        public static int ReportNo;
        public static bool rFormat1;
        public static bool PrintCarrAnal;
        public static bool FinalBill;
        public static bool srItem;
        public static string basedOn = "";
        public static double perc;

        // Table routing of the estimate, extra and substituted items.
        public static string tableEstItems = "";
        public static string tableAnalysis = "";
        public static string tableMaterials = "";
        public static string tableAnalHier = "";
        public static string tableAnalItems = "";
        public static string tableMatItems = "";
        public static string tableExtraSubs = "";
    }
}
