/*
 * Start of the program: sets GlobalClass up (paths, connection strings, the shared connections),
 * runs the master checks every start owes, picks the default schedule and its estimate folder,
 * registers the customer on the first run, sets the licence flags, logs the user in and runs the
 * main window.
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
                cRegister reg = new cRegister();
                if (!reg.customerExists())
                {
                    frmRegister frmReg = new frmRegister();
                    frmReg.ShowDialog();
                }
                setLicenceFlags();
                frmLogin frmLog = new frmLogin();
                if (frmLog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                GlobalClass.strUniK = new ModifyRegistry().ReadReg("KeyInfo");
                cStart2 cs2 = new cStart2();
                cs2.doCatch();
                Application.Run(new frmMain());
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
            GlobalClass.cnsMaster = "Data Source=" + GlobalClass.DBPath + "\\master;Persist Security Info=False; Password =" + GlobalClass.dbPassword;
            GlobalClass.cnsEstimate = "Data Source=" + GlobalClass.DBPath + "\\Estimate;Persist Security Info=False; Password =" + GlobalClass.dbPassword;
            cdOpenConn cdconn = new cdOpenConn();
            cdconn.openDBConnection();
            cdconn.openEstConnection();
            clDBNames cl = new clDBNames();
            cl.doDBNames();
            myDataAccess md = new myDataAccess();
            setDB(md.GetDefaultDB());
        }

        /// <summary>
        /// o1s: a customer is registered. v3j: today is not before the last day of use, which is
        /// then moved to today. k2p is left to cStart.CheckLock, which each module asks.
        /// </summary>
        public static void setLicenceFlags()
        {
            cRegister reg = new cRegister();
            GlobalClass.o1s = reg.customerExists();
            GlobalClass.v3j = GlobalClass.o1s && DateTime.Today >= reg.getPDate();
            if (GlobalClass.v3j)
            {
                reg.updatePDate();
            }
        }

        /// <summary>
        /// Makes DBID the running schedule: its master checks, then EstPath, the folder that
        /// clDBNames.doDBNames made for it (under C:\Esta12 when LastPath.txt is present).
        /// </summary>
        public static void setDB(string DBID)
        {
            GlobalClass.DBID = DBID;
            myDataAccess md = new myDataAccess();
            clDBNames cl = new clDBNames();
            if (!DBID.StartsWith("P"))
            {
                if (!md.formsExists(DBID))
                {
                    cl.doCreateForms(DBID);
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
            GlobalClass.EstPath = basePath + "\\UserData\\" + cl.getEstPath(DBID);
        }
    }
}
