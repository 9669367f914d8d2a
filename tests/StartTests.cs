// The start and the estimate manager: registration, licence flags, login, the main window with
// the control panel, the schedule picker, new/open/reopen/delete of estimates, the upgrade chain,
// and a module button while the licence check refuses.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Esta12.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Public and non-public instance members are both included, so private click handlers can
        /// be called.
        /// </summary>
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        static object Call(object o, string method, params object[] args)
        {
            // GetMethod returns null for an unknown name, which makes Invoke throw
            // NullReferenceException. Exceptions thrown by the handler itself arrive wrapped in
            // TargetInvocationException.
            return o.GetType().GetMethod(method, Any).Invoke(o, args);
        }

        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, Any).GetValue(o);
        }

        static void Register()
        {
            // The form is filled in and its handler called directly, without showing it as a
            // dialog.
            var reg = new frmRegister();
            reg.txtName.Text = "Works Division";
            reg.txtAdmnMail.Text = "admin@office.example";
            reg.bRegister_Click(null, EventArgs.Empty);
        }

        static frmControlPanel NewEstimate(string name)
        {
            // This follows the steps a user would take: New, type the name, Save. The panel is
            // returned still open, so the caller must close it.
            var cp = new frmControlPanel();
            cp.Show();
            Call(cp, "bNew_Click", null, EventArgs.Empty);
            Field<ToolStripTextBox>(cp, "txtName").Text = name;
            Call(cp, "bSave_Click", null, EventArgs.Empty);
            return cp;
        }

        [Fact]
        public void RegistrationSetsTheLicenceFlags()
        {
            Env.Start();
            // Before registration the o1s flag is off.
            Program.setLicenceFlags();
            Assert.False(GlobalClass.o1s);
            Register();
            Program.setLicenceFlags();
            Assert.True(GlobalClass.o1s);
            Assert.True(GlobalClass.v3j);
            // Registration records today as the last-use date.
            Assert.Equal(DateTime.Today, new cRegister().getPDate());
            // A last-use date in the future (the clock set back) fails the date guard.
            Env.Scalar(GlobalClass.cnEstimate, "Update Customer Set PDate = '2099-01-01 00:00:00'");
            // The flags are recomputed from the changed row, so v3j now reports the failed date
            // check.
            Program.setLicenceFlags();
            Assert.False(GlobalClass.v3j);
        }

        [Fact]
        public void LoginChecksThePassword()
        {
            Env.Start();
            var login = new frmLogin();
            login.txtPassword.Text = "wrong";
            // A wrong password leaves userType at "I" and records the "Wrong password" message.
            login.bOK_Click(null, EventArgs.Empty);
            Assert.Equal("I", GlobalClass.userType);
            Assert.Contains("Login: Wrong password", Env.Messages);
            login.txtPassword.Text = "USER";
            login.bOK_Click(null, EventArgs.Empty);
            Assert.Equal("U", GlobalClass.userType);
            Assert.Equal(DialogResult.OK, login.DialogResult);
            // Once the admin password is changed, the new one logs in with userType "S".
            new myDataAccess().UpdateAdminPassword("secret");
            login.txtPassword.Text = "secret";
            login.bOK_Click(null, EventArgs.Empty);
            Assert.Equal("S", GlobalClass.userType);
        }

        [Fact]
        public void MainWindowShowsTheControlPanelAndChangesSchedule()
        {
            Env.Start();
            // A second schedule is registered and given a copy of the items of C2012, so the
            // switch has items to show.
            Env.Scalar(GlobalClass.cnMaster, "Insert Into DBNames (DBID, DisplayName, Path, Defa) Values ('P2012', 'Preliminary 2012', 'Preliminary 2012', 0)");
            Env.Scalar(GlobalClass.cnMaster, "Create Table ItemsP2012 As Select * From ItemsC2012");
            var main = new frmMain();
            main.Show();
            Assert.IsType<frmControlPanel>(main.MdiChildren.Single());
            var combo = Field<ToolStripComboBox>(main, "cbDBID");
            Assert.Equal("C2012", combo.Text);
            // Setting SelectedItem fires the combo's change handler, which switches the schedule.
            // That handler sets DBID, points EstPath at UserData plus the Path column, and saves
            // P2012 as the default.
            combo.SelectedItem = "P2012";
            Assert.Equal("P2012", GlobalClass.DBID);
            Assert.EndsWith("UserData\\Preliminary 2012", GlobalClass.EstPath);
            Assert.Equal("P2012", new myDataAccess().GetDefaultDB());
            // The old control panel is disposed and a new one opens, so exactly one live MDI child
            // remains.
            Assert.IsType<frmControlPanel>(main.MdiChildren.Single(f => !f.IsDisposed));
            main.Close();
        }

        [Fact]
        public void AnotherScheduleGetsItsFormsTableAndStaysTheDefault()
        {
            string dir = Env.Start();
            // As a data update registers a schedule (FormsC2099 is not among its tables).
            new clDBNames().addDBID("C2099", "C2099", "C2099");
            // Only the folder for the schedule is created. The forms table has to come from the
            // switch itself.
            Directory.CreateDirectory(Path.Combine(dir, "UserData", "C2099"));
            var main = new frmMain();
            main.Show();
            Field<ToolStripComboBox>(main, "cbDBID").SelectedItem = "C2099";
            Assert.Empty(Env.Messages);
            Assert.EndsWith("UserData\\C2099", GlobalClass.EstPath);
            // formsExists now finds the forms table for C2099, so selecting the schedule created
            // it.
            Assert.True(new myDataAccess().formsExists("C2099"));
            main.Close();
            // Both connections are closed first so that startUp can open them again from dir.
            GlobalClass.cnMaster.Close();
            GlobalClass.cnEstimate.Close();
            Program.startUp(dir);
            // The default saved by the switch survives the restart.
            Assert.Equal("C2099", GlobalClass.DBID);
            Assert.Empty(Env.Messages);
        }

        [Fact]
        public void UpdateCheckReadsTheFeedItsSettingNames()
        {
            string dir = Env.Start();
            // A feed dated 30 years back is reported as no update, and one dated tomorrow is
            // reported as an update.
            Assert.False(UpdateAvailable(dir, DateTime.Today.AddYears(-30)));
            Assert.True(UpdateAvailable(dir, DateTime.Today.AddDays(1)));
        }

        /// <summary>cStart2's check on a feed of that date, named by the program's configuration
        /// file, which a domain of its own has.</summary>
        static bool UpdateAvailable(string dir, DateTime date)
        {
            // Naming the files by the date's ticks gives each call its own feed and configuration
            // file.
            string feed = Path.Combine(dir, date.Ticks + ".xml"), config = feed + ".config";
            File.WriteAllText(feed, "<UPDATES><PROFILE><UDate>" + date.ToString("yyyy-MM-dd") + "</UDate></PROFILE></UPDATES>");
            File.WriteAllText(config, "<configuration><appSettings><add key=\"UpdateFeed\" value=\"" + feed + "\"/></appSettings></configuration>");
            // appSettings are read from the configuration file of the current AppDomain and then
            // cached. A fresh domain is therefore the way to point the check at another file.
            var domain = AppDomain.CreateDomain("feed", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
            // DoCallBack runs a static method inside the new domain. Its GlobalClass statics
            // belong to that domain, so the result comes back through SetData and GetData.
            domain.DoCallBack(CheckUpdate);
            bool avail = (bool)domain.GetData("avail");
            // Unloading the domain drops its statics and cached settings before the next call.
            AppDomain.Unload(domain);
            return avail;
        }

        static void CheckUpdate()
        {
            Call(new cStart2(), "chkUDate");
            AppDomain.CurrentDomain.SetData("avail", GlobalClass.UpdtAvail);
        }

        [Fact]
        public void EstimateIsCreatedOpenedReopenedAndDeleted()
        {
            Env.Start();
            var cp = NewEstimate("Road");
            Assert.Equal("Road", GlobalClass.estName);
            // A new estimate receives this estimate number.
            Assert.Equal("26072014", new cdFormat().getEstimteNo());
            Assert.Empty(Env.Messages);
            Assert.Equal(System.Data.ConnectionState.Open, GlobalClass.cnEstCurrent.State);
            Assert.Equal("Road", Env.Scalar(GlobalClass.cnEstCurrent, "Select EstName From EstNames"));
            // Creating an estimate also opens frmEstFormat.
            Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is frmEstFormat);
            // The same name again is refused.
            Call(cp, "bNew_Click", null, EventArgs.Empty);
            Field<ToolStripTextBox>(cp, "txtName").Text = "Road";
            Call(cp, "bSave_Click", null, EventArgs.Empty);
            // The duplicate is refused with a message, and the first Road estimate stays in place.
            Assert.Contains("Estimate Found: Estimate found with the same name, please use another name", Env.Messages);
            NewEstimate("Bridge").Close();
            cp.Close();
            // Reopening the manager reopens the last estimate.
            GlobalClass.cnEstCurrent.Close();
            cp = new frmControlPanel();
            cp.Show();
            Assert.Equal("Bridge", GlobalClass.estName);
            Assert.Equal(System.Data.ConnectionState.Open, GlobalClass.cnEstCurrent.State);
            // Env.Answer supplies Yes to the delete confirmation.
            Env.Answer = DialogResult.Yes;
            Call(cp, "bDelete_Click", null, EventArgs.Empty);
            // The estimate's file is looked for under EstPath, with the backslashes turned into
            // forward slashes.
            Assert.False(File.Exists(GlobalClass.EstPath.Replace('\\', '/') + "/Bridge"));
            // After the delete, the remaining estimate, Road, is the one opened.
            Assert.Equal("Road", GlobalClass.estName);
            cp.Close();
        }

        [Fact]
        public void ANameBeginningAnotherOpensItsOwnEstimateAndAUserCannotDelete()
        {
            Env.Start();
            NewEstimate("Road").Close();
            // "Roa" is a prefix of the existing "Road". It must still be accepted as a new name
            // and open its own database, not Road's.
            var cp = NewEstimate("Roa");
            Assert.Equal("Roa", GlobalClass.estName);
            Assert.Equal("Roa", Env.Scalar(GlobalClass.cnEstCurrent, "Select EstName From EstNames"));
            cp.Close();
            // userType is a static shared by all tests, so it is restored in finally even if an
            // assertion fails.
            string type = GlobalClass.userType;
            GlobalClass.userType = "U";
            try
            {
                cp = new frmControlPanel();
                cp.Show();
                Assert.Equal("Roa", GlobalClass.estName);
                // For a "U" user the Delete button is disabled.
                Assert.False(Field<ToolStripButton>(cp, "bDelete").Enabled);
                cp.Close();
            }
            finally
            {
                GlobalClass.userType = type;
            }
        }

        [Fact]
        public void AFileThatIsNoEstimateIsReportedAndTheListStays()
        {
            Env.Start();
            var cp = NewEstimate("Road");
            // A file that is not an estimate is placed in the estimates folder.
            File.WriteAllText(GlobalClass.EstPath.Replace('\\', '/') + "/Notes", "not an estimate");
            // The list is reloaded so that the stray file appears in it.
            Call(cp, "loadLvw");
            // Earlier messages are cleared so that Last() is the one caused by selecting the stray
            // file.
            Env.Messages.Clear();
            var list = Field<ListView>(cp, "listView1");
            // Selecting the item triggers an attempt to open it. The pump lets that handler run.
            list.Items.Cast<ListViewItem>().Single(i => i.Text == "Notes").Selected = true;
            Env.Pump();
            Assert.StartsWith("openSelectedEst: ", Env.Messages.Last());
            // The failure is reported and the list remains shown.
            Assert.True(list.Visible);
            cp.Close();
        }

        [Fact]
        public void ReportButtonShowsTheEstimateReport()
        {
            Env.Start();
            var cp = NewEstimate("Rep");
            CrystalDecisions.CrystalReports.Engine.ReportDocument shown = null;
            // The report opens modally and blocks the click call below. The timer keeps ticking
            // inside the modal loop, where it finds the form, takes its report and closes it,
            // which lets the call return.
            var t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f is frmShowReport && f.Modal)
                    {
                        shown = (CrystalDecisions.CrystalReports.Engine.ReportDocument)Field<CrystalDecisions.Windows.Forms.CrystalReportViewer>(f, "CrystalReportViewer1").ReportSource;
                        t.Stop();
                        f.Close();
                        return;
                    }
                }
            };
            t.Start();
            // This call returns only after the timer has closed the modal report.
            Call(cp, "tDetEst_Click", null, EventArgs.Empty);
            Assert.Equal(@"Reports\estDetIteme.rpt", shown.FileName);
            Assert.Equal("Abstract of Cost-Original Estimate", shown.ParameterValues["pHead"]);
            cp.Close();
        }

        [Fact]
        public void UpgradeChainBringsAnOldEstimateUpToDate()
        {
            Env.Start();
            NewEstimate("Old").Close();
            // An estimate at the oldest stamp lacks what the chain adds: a few of its column groups
            // and the stamp tables.
            foreach (string tc in new[] { "EstNames.ContOn", "Forms.quary", "Forms.soil", "Forms.flyash", "Branch.Stamp4", "Branch.Stamp5",
                "EstMaterials.LeadUnit", "ExtMaterials.LeadUnit", "SubsMaterials.LeadUnit", "EstAnalysis.RType", "ExtAnalysis.RType", "SubsAnalysis.RType" })
            {
                // "Table.Column" becomes "Alter Table Table Drop Column Column".
                Env.Scalar(GlobalClass.cnEstCurrent, "Alter Table " + tc.Replace(".", " Drop Column "));
            }
            Env.Scalar(GlobalClass.cnEstCurrent, "Drop Table RepsSigns");
            Env.Scalar(GlobalClass.cnEstCurrent, "Drop Table Reps");
            Env.Scalar(GlobalClass.cnEstCurrent, "Drop Table Signs");
            // The estimate number is blanked so that restoring it can be checked.
            Env.Scalar(GlobalClass.cnEstCurrent, "Update EstNames Set EstimteNo = ''");
            // Closing the connection makes the new panel reopen the estimate and run the upgrade
            // chain on it.
            GlobalClass.cnEstCurrent.Close();
            var cp = new frmControlPanel();
            cp.Show();
            Assert.Equal("26072014", new cdFormat().getEstimteNo());
            foreach (string check in new[] { "EstNames.ContOn", "Forms.flyash", "Branch.Stamp5", "SubsAnalysis.RType", "EstMaterials.LeadUnit" })
            {
                string[] tc = check.Split('.');
                // Each column is looked up in information_schema, and its name is shown as the
                // failure message.
                Assert.True(1 == Convert.ToInt32(Env.Scalar(GlobalClass.cnEstCurrent,
                    "Select Count(*) From information_schema.columns Where table_name = '" + tc[0] + "' And column_name = '" + tc[1] + "'")), check);
            }
            // RepsSigns is recreated and also filled with rows.
            Assert.True(Convert.ToInt32(Env.Scalar(GlobalClass.cnEstCurrent, "Select Count(*) From RepsSigns")) > 0);
            Assert.Empty(Env.Messages);
            cp.Close();
        }

        [Fact]
        public void ModuleButtonExitsWhileTheLicenceRefuses()
        {
            Env.Start();
            // The program is registered and the flags are set first, so the refusal comes from the
            // module's own licence check.
            Register();
            Program.setLicenceFlags();
            var cp = NewEstimate("Lic");
            Call(cp, "bJustBlue_Click", null, EventArgs.Empty);
            // The handler returns with k2p off, opens no frmJust, and leaves AAESHA other than
            // "J".
            Assert.False(GlobalClass.k2p);
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is frmJust);
            Assert.NotEqual("J", Env.Scalar(GlobalClass.cnEstCurrent, "Select AAESHA From EstNames"));
        }
    }
}
