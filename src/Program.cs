/*
 * Start of the program: sets GlobalClass up (paths, connection strings, the shared connections),
 * runs the master checks every start owes, picks the default schedule and its estimate folder.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Esta12
{
    static class Program
    {
        static string appDir;

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                startUp(Path.GetDirectoryName(Application.ExecutablePath));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Main");
            }
        }

        /// <summary>
        /// The databases sit in the DB folder beside the program. doDBNames needs both shared
        /// connections, and the schedule's checks need DBID.
        /// </summary>
        public static void startUp(string dir)
        {
            appDir = dir;
            GlobalClass.DBPath = appDir + "\\DB";
            GlobalClass.cnsMaster = "Data Source=" + GlobalClass.DBPath + "\\master;Persist Security Info=False; Password =" + GlobalClass.dhearu;
            GlobalClass.cnsEstimate = "Data Source=" + GlobalClass.DBPath + "\\Estimate;Persist Security Info=False; Password =" + GlobalClass.dhearu;
            cdOpenConn cdconn = new cdOpenConn();
            cdconn.openDBConnection();
            cdconn.openEstConnection();
            clDBNames cl = new clDBNames();
            cl.doDBNames();
            myDataAccess md = new myDataAccess();
            setDB(md.GetDefaultDB());
        }

        /// <summary>
        /// Makes DBID the running schedule: its master checks, then EstPath, the folder that
        /// clDBNames.doDBNames made for it (under C:\Esta12 when LastPath.txt is present).
        /// </summary>
        public static void setDB(string DBID)
        {
            GlobalClass.DBID = DBID;
            myDataAccess md = new myDataAccess();
            if (!DBID.StartsWith("P"))
            {
                if (!md.formsExists(DBID))
                {
                    md.doCreateForms();
                }
                cdFormat cf = new cdFormat();
                cf.matBPVATMast();
                cf.matCatMast();
                if (md.dotExistsInSortID(DBID))
                {
                    md.makeNewSortIDI(DBID);
                    md.makeNewSortIDA(DBID);
                }
            }
            if (!md.gori5Exists(DBID))
            {
                md.doChangeGorI4to5(DBID);
            }
            string basePath = appDir;
            if (File.Exists(basePath + "\\LastPath.txt"))
            {
                basePath = @"C:\Esta12";
            }
            clDBNames cl = new clDBNames();
            GlobalClass.EstPath = basePath + "\\UserData\\" + cl.getEstPath(DBID);
        }
    }
}
