// Test environment: fresh copies of the built databases for each test, started through
// Program.startUp as the program starts; message boxes are closed and their texts recorded.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Esta12.Tests
{
    /// <summary>
    /// Test parallelization is off for the assembly, because this class, GlobalClass and
    /// Application.OpenForms are shared by all tests.
    /// </summary>
    static class Env
    {
        /// <summary>
        /// Each message box the timer closes adds "caption: text" here. Start clears the list.
        /// </summary>
        public static List<string> Messages = new List<string>();
        /// <summary>
        /// Every message box closed by the timer returns this result. Start resets it to Cancel.
        /// </summary>
        public static DialogResult Answer = DialogResult.Cancel;
        /// <summary>
        /// Created only once for the whole run. It ticks every 20 ms on the UI message loop.
        /// </summary>
        static Timer timer;

        public static string Start()
        {
            // The previous test's connections are closed before Program.startUp opens the new
            // copies.
            foreach (var cn in new[] { GlobalClass.cnMaster, GlobalClass.cnEstimate, GlobalClass.cnEstCurrent })
            {
                cn.Close();
            }
            // The open forms are copied into a list first, because disposing a form removes it
            // from Application.OpenForms while it is being enumerated.
            foreach (Form f in new List<Form>(Application.OpenForms.Cast<Form>()))
            {
                f.Dispose();
            }
            Messages.Clear();
            Answer = DialogResult.Cancel;
            if (timer == null)
            {
                timer = new Timer { Interval = 20 };
                timer.Tick += (s, e) => CloseMessageBoxes();
                timer.Start();
            }
            // A new GUID-named folder for each test, so no estimate or file from an earlier test
            // is seen.
            string dir = Path.Combine(Path.GetTempPath(), "esta12-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "DB"));
            foreach (string f in new[] { "master", "Estimate" })
            {
                // master and Estimate come from the DB folder beside the test assembly. File.Copy
                // throws if either file is missing.
                File.Copy(Path.Combine(Path.GetDirectoryName(typeof(Env).Assembly.Location), "DB", f), Path.Combine(dir, "DB", f));
            }
            // startUp sets GlobalClass paths and connections from dir. EstPath is only known after
            // that, so its folder is created afterwards.
            Program.startUp(dir);
            Directory.CreateDirectory(GlobalClass.EstPath.Replace('\\', '/'));
            return dir;
        }

        /// <summary>A new estimate copied from the template and opened as the current one.</summary>
        public static void NewEstimate(string name)
        {
            // The template Estimate in DBPath is copied as a file named name in EstPath. File.Copy
            // does not overwrite, so reusing a name within one test throws.
            File.Copy(GlobalClass.DBPath.Replace('\\', '/') + "/Estimate", GlobalClass.EstPath.Replace('\\', '/') + "/" + name);
            // Opened as the estimate manager opens it, through the upgrade chain.
            using (var cp = new frmControlPanel())
            {
                // openSelectedEst is private, so it is invoked by reflection. The control panel is
                // disposed as soon as the estimate is open.
                typeof(frmControlPanel).GetMethod("openSelectedEst", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(cp, new object[] { name });
            }
            // These table names and subID 1 are set after opening, so the data classes use the
            // estimate's own tables.
            GlobalClass.tableEstItems = "EstItems";
            GlobalClass.tableAnalysis = "EstAnalysis";
            GlobalClass.tableMaterials = "EstMaterials";
            GlobalClass.tableAnalHier = "EstAnalHier";
            GlobalClass.tableAnalItems = "EstAnalItems";
            GlobalClass.tableMatItems = "EstMatItems";
            GlobalClass.subID = 1;
        }

        /// <summary>
        /// Returns the first column of the first row. It is also used for Update and Alter
        /// statements, where the result is ignored.
        /// </summary>
        public static object Scalar(System.Data.SqlServerCe.SqlCeConnection cn, string sql)
        {
            var cmd = new System.Data.SqlServerCe.SqlCeCommand(sql, cn);
            object o = cmd.ExecuteScalar();
            cmd.Dispose();
            return o;
        }

        /// <summary>Lets queued timers and message boxes run.</summary>
        public static void Pump()
        {
            // Processing queued messages lets the timer tick and lets shown forms finish loading.
            Application.DoEvents();
        }

        /// <summary>
        /// Finds a box by its class name MessageBoxForm and reads the private msgbox_text by
        /// reflection. It closes at most one box per tick, and returns at once because closing a
        /// form changes OpenForms while it is being enumerated.
        /// </summary>
        static void CloseMessageBoxes()
        {
            foreach (Form f in Application.OpenForms)
            {
                if (f.GetType().Name == "MessageBoxForm")
                {
                    var field = f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                    Messages.Add(f.Text + ": " + field.GetValue(f));
                    f.DialogResult = Answer;
                    f.Close();
                    return;
                }
            }
        }
    }
}
