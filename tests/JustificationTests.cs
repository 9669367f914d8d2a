// The justification module behind the licence check: the first copy of the analyses, frmJust's
// market-rate jobs and reports, the analysis constants, the items to justify, the analysis viewer,
// material and labour, rates from Excel, and the offset-code rules of cPostAnal they rest on.
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using NPOI.HSSF.UserModel;
using Xunit;

namespace Esta12.Tests
{
    /// <summary>
    /// Each test builds a fresh estimate with Est and fills its analyses with Copy. It then presses
    /// the justification forms' buttons through reflection and checks the rates, totals and reports
    /// those buttons produce.
    /// </summary>
    public class JustificationTests
    {
        /// <summary>
        /// Public and non-public instance members together, so one set of flags reaches private
        /// handlers and fields as well as public ones.
        /// </summary>
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        /// <summary>A new estimate with the given schedule items, 10 units each, numbered, its
        /// tables routed as frmControlPanel.bJustBlue_Click routes them.</summary>
        static void Est(params string[] items)
        {
            Env.Start();
            Env.NewEstimate("Just");
            // Every item is copied from the 2012 schedule table into EstItems under SubID 1, and
            // addMissingSHead then adds the heading rows the items need.
            var copy = new cdCopyItem { srcTable = "ItemsC2012" };
            foreach (string id in items)
            {
                copy.addItem("EstItems", 1, id, 0);
            }
            copy.addMissingSHead("EstItems", 1);
            // Only item rows, GorI 5, are given a quantity of 10; heading and total rows keep
            // theirs.
            foreach (DataRow r in Rows("Select ID From EstItems Where GorI = 5").Rows)
            {
                new cdEstItems().updateQty(Convert.ToInt64(r["ID"]), 10);
            }
            // Numbering comes before the amounts, and the sub-totals come before the totals,
            // because each step reads what the one before it wrote.
            new cdSLNo().EstSLNo();
            var totals = new cEstSubTotals();
            totals.updateAmount("EstItems", 1);
            totals.EstSubTotals();
            totals.EstTotals();
            // AAESHA is set to J in the estimate through UpdateAAESHA and in GlobalClass, so later
            // reads of either one see the same value.
            new cTenderers().UpdateAAESHA("J");
            GlobalClass.AAESHA = "J";
        }

        static void Est()
        {
            Est("2.1", "4.1.1", "6.1", "13.1.1.1");
        }

        /// <summary>frmControlPanel.doCopyAnal, the worker of the first visit.</summary>
        static void Copy()
        {
            var cp = new frmControlPanel();
            // doCopyAnal is given a PleaseWaitDlg in its field before it is run, so the dialog it
            // flags on finishing exists.
            typeof(frmControlPanel).GetField("pleaseWaitDlg", Any).SetValue(cp, new PleaseWaitDlg());
            Call(cp, "doCopyAnal");
        }

        static object Call(object o, string method)
        {
            MethodInfo m = o.GetType().GetMethod(method, Any);
            // Methods with parameters receive (null, EventArgs.Empty), so this fits event handlers
            // and methods without parameters only.
            return m.Invoke(o, m.GetParameters().Length == 0 ? null : new object[] { null, EventArgs.Empty });
        }

        static T Show<T>(T f) where T : Form
        {
            f.Show();
            Env.Pump();
            return f;
        }

        static DataTable Rows(string sql)
        {
            var t = new DataTable();
            var cmd = new System.Data.SqlServerCe.SqlCeCommand(sql, GlobalClass.cnEstCurrent);
            t.Load(cmd.ExecuteReader());
            return t;
        }

        static decimal Dec(string sql)
        {
            return Convert.ToDecimal(Env.Scalar(GlobalClass.cnEstCurrent, sql));
        }

        static decimal Price(string item)
        {
            return Dec("Select JustPrice From EstItems Where ItemId = '" + item + "'");
        }

        static decimal Mat(string matId, string col = "JustPrice")
        {
            return Dec("Select " + col + " From EstMaterials Where MatId = '" + matId + "'");
        }

        /// <summary>The report that open() shows, modal or not, closed once seen.</summary>
        static ReportDocument Report(Action open)
        {
            ReportDocument doc = null;
            // The WinForms timer ticks on the UI thread, also inside a modal loop, so a report
            // opened with ShowDialog is read and closed from inside open().
            var t = new System.Windows.Forms.Timer { Interval = 20 };
            t.Tick += (s, e) =>
            {
                var f = Application.OpenForms.OfType<frmShowReport>().FirstOrDefault();
                if (f != null)
                {
                    doc = (ReportDocument)typeof(frmShowReport).GetField("r", Any).GetValue(f);
                    // Closing the form once r is read lets a modal open() return, and keeps the
                    // next Report call from finding this form again.
                    f.Close();
                }
            };
            t.Start();
            open();
            // About a hundred rounds of pump and 10 ms wait for a report shown without a modal
            // loop; if none appears, null is returned.
            for (int i = 0; i < 100 && doc == null; i++)
            {
                Env.Pump();
                Thread.Sleep(10);
            }
            t.Stop();
            return doc;
        }

        [Fact]
        public void FirstVisitCopiesAndPostsTheAnalysesBehindPleaseWait()
        {
            Est();
            // bJustBlue_Click past the licence check: the dialog, then the worker, then the wait.
            var cp = new frmControlPanel();
            var dlg = new PleaseWaitDlg { msg = "Copying analysis, please wait" };
            typeof(frmControlPanel).GetField("pleaseWaitDlg", Any).SetValue(cp, dlg);
            // The worker runs on a background thread while ShowDialog blocks the test thread; the
            // dialog returns only when it is closed, and the worker is then given 5 s to finish.
            var worker = new Thread(() => Call(cp, "doCopyAnal")) { IsBackground = true };
            worker.Start();
            dlg.ShowDialog();
            Assert.True(worker.Join(5000));
            // The worker is expected to have flagged the dialog to close.
            Assert.True(dlg.ShouldCloseNow);
            // Schedule rates rounded to 5 paise; 6.1 takes its mortar 0110 (posted first, level
            // 2) at 3080, and its water charge leaves that analysed item out: 1 % of 4807 - 770.
            Assert.Equal(351.95m, Price("2.1"));
            Assert.Equal(4533.35m, Price("4.1.1"));
            Assert.Equal(5459m, Price("6.1"));
            Assert.Equal(195.05m, Price("13.1.1.1"));
            Assert.Equal(3080m, Dec("Select Total From EstAnalysis Where ItemId = '0110' And OffSetNo = 600"));
            Assert.Equal(40.37m, Dec("Select Total From EstAnalysis Where ItemId = '6.1' And OffSetNo = 110"));
            // 6.1 is the third item in the numbering, so its analysis lines end at serial 3.1.
            Assert.Equal("3.1", Env.Scalar(GlobalClass.cnEstCurrent, "Select Max(SLNo) From EstAnalysis Where ItemId = '6.1'"));
            Assert.Empty(Env.Messages);
        }

        [Fact]
        public void EditedMarketRateReachesTheItemRateAfterUpdateAnalysis()
        {
            Est();
            Copy();
            var f = Show(new frmJust());
            var grid = (DataGridView)typeof(frmJust).GetField("dataGridView1", Any).GetValue(f);
            // Cell 0 holds the material ID; 0101 is the material the 4.1.1 analysis uses at 0.16
            // t.
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => "0101".Equals(r.Cells[0].Value));
            // Base 6000, 10 % discount, 5 % ED, 12 % VAT: 5400, 5670, net 6350.40.
            row.Cells[6].Value = 6000m;
            row.Cells[7].Value = 10m;
            row.Cells[9].Value = 5m;
            row.Cells[11].Value = 12m;
            row.Cells[15].Value = 100m;
            grid.CurrentCell = row.Cells[6];
            // Ending the edit on column 6 saves the whole row to EstMaterials, so the asserts read
            // the stored values, not the grid.
            typeof(frmJust).GetMethod("dataGridView1_CellEndEdit", Any).Invoke(f, new object[] { grid, new DataGridViewCellEventArgs(6, row.Index) });
            Assert.Equal(6350.4m, Mat("0101"));
            Assert.Equal(10m, Mat("0101", "Discount"));
            Assert.Equal(100m, Mat("0101", "HL"));
            // Saving the material rate does not reprice the item; 4.1.1 keeps 4533.35 until the
            // analysis is updated.
            Assert.Equal(4533.35m, Price("4.1.1"));

            Env.Answer = DialogResult.Yes;
            Call(f, "bUpdateAnal_Click");
            // 0.16 t at 6350.40 = 1016.06 and head load 0.16 x 100 = 16 in place of 960:
            // 3975.06 + 1 % water 39.75 + 15 % profit 602.22 = 4617.03, say 4617.05.
            Assert.Equal(1016.06m, Dec("Select Total From EstAnalysis Where ItemId = '4.1.1' And MatId = '0101'"));
            Assert.Equal(4617.05m, Price("4.1.1"));
            Assert.Contains("Update Analysis: Analysis updated successfully", Env.Messages);
            f.Close();
        }

        [Fact]
        public void MasterLocationRatesAreCopiedOnlyWhenALocationExists()
        {
            Est();
            Copy();
            var f = Show(new frmJust());
            var cbLoc = (ComboBox)typeof(frmJust).GetField("cbLoc", Any).GetValue(f);
            // The location combo is filled from the master, so bCopy has a location to copy rates
            // from.
            Assert.Equal("Sample Town", cbLoc.Text);
            Env.Answer = DialogResult.Yes;
            Call(f, "bCopy_Click");
            Assert.Equal(6600m, Mat("0101"));
            Assert.Equal(550m, Mat("0202"));
            // 0.6 day at 550 = 330 + 1 % sundries 3.30 + 1 % water 3.33 + 15 % 50.49 = 387.12.
            Assert.Equal(387.1m, Price("2.1"));

            Env.Messages.Clear();
            Env.Scalar(GlobalClass.cnEstCurrent, "Update EstMaterials Set JustPrice = 500 Where MatId = '0202'");
            // With its items cleared the combo has no location, so bCopy must refuse and keep the
            // 500 just written to 0202.
            cbLoc.Items.Clear();
            Call(f, "bCopy_Click");
            Assert.Equal(new[] { "Copy Rates: No location exists" }, Env.Messages);
            Assert.Equal(500m, Mat("0202"));
            f.Close();
        }

        [Fact]
        public void AllRatesChangeByAPercentOfTheScheduleRate()
        {
            Est();
            Copy();
            var f = Show(new frmJust());
            var txtPerc = (TextBox)typeof(frmJust).GetField("txtPerc", Any).GetValue(f);
            // A text that is not a number raises one message, resets the box to 0 and changes no
            // rate.
            txtPerc.Text = "ten";
            Call(f, "bUpdPerc_Click");
            Assert.Equal(new[] { "Invalid: Please enter a valid number" }, Env.Messages);
            Assert.Equal("0", txtPerc.Text);
            Assert.Equal(500m, Mat("0202"));

            txtPerc.Text = "10";
            Env.Answer = DialogResult.Yes;
            Call(f, "bUpdPerc_Click");
            // 10 % on 500 gives 550, and 2.1 reaches the same 387.10 as with the copied location
            // rate.
            Assert.Equal(550m, Mat("0202"));
            Assert.Equal(6600m, Mat("0101", "BP"));
            Assert.Equal(387.1m, Price("2.1"));
            f.Close();
        }

        [Fact]
        public void SubAnalysisUpdatePostsTheMortarIntoItsParents()
        {
            Est();
            Copy();
            // The market rate of 0101 is set to 7000 straight in the estimate, so only
            // btnUpdateSAnal carries it into the analyses.
            new cEstMat().UpdateMarketRate("C2012", "0101", 7000, 0, 0, 0, 0, false, 7000, 0, 0, 0);
            var f = Show(new frmJust());
            Env.Answer = DialogResult.Yes;
            Call(f, "btnUpdateSAnal_Click");
            // 0.22 t at 7000 + 1260 + 500 = 3300, the price of 0110 in 6.1.
            Assert.Equal(3300m, Dec("Select Total From EstAnalysis Where ItemId = '0110' And OffSetNo = 600"));
            // The new 3300 of the mortar 0110 must also become the Price of the 0110 line inside
            // the 6.1 analysis.
            Assert.Equal(3300m, Dec("Select Price From EstAnalysis Where ItemId = '6.1' And MatId = '0110'"));
            Assert.Contains("Update Sub Analysis: Sub Analysis updated successfully", Env.Messages);
            f.Close();
        }

        [Fact]
        public void RefreshCopiesAgainKeepingTheRates()
        {
            Est();
            Copy();
            new cEstMat().UpdateMarketRate("C2012", "0202", 550, 0, 0, 0, 0, false, 550, 0, 0, 0);
            // 2.1's analysis is deleted so that btnRef has to copy it again, and the copy must use
            // the 550 kept in EstMaterials, not the master rate.
            Env.Scalar(GlobalClass.cnEstCurrent, "Delete From EstAnalysis Where ItemId = '2.1'");
            var f = Show(new frmJust());
            Env.Answer = DialogResult.Yes;
            Call(f, "btnRef_Click");
            Assert.Equal(550m, Mat("0202"));
            Assert.Equal(550m, Dec("Select Price From EstAnalysis Where ItemId = '2.1' And MatId = '0202'"));
            Assert.Equal(387.1m, Price("2.1"));
            // The refresh asks its confirmation once and shows nothing more.
            Assert.Equal(new[] { "Copy Analysis: Delete all analysis and materials and copy again from master" }, Env.Messages);
            f.Close();
        }

        [Fact]
        public void ConstantsAreSavedAndChangeTheAnalysis()
        {
            Est("2.1");
            Copy();
            var f = Show(new frmAnalConstEst());
            DataGridViewRow water = f.dataGridView1.Rows[0];
            // Row 0 of the constants grid is water, 1 % at first; an empty value must raise a
            // saveAnalConst error and leave Forms.Water at 1.
            Assert.Equal("1", water.Cells[1].Value);
            water.Cells[1].Value = "";
            f.btnSave_Click(null, EventArgs.Empty);
            Assert.Contains(Env.Messages, m => m.StartsWith("saveAnalConst: "));
            Assert.Equal(1m, Dec("Select Water From Forms"));

            water.Cells[1].Value = "2";
            f.btnSave_Click(null, EventArgs.Empty);
            // Saving 2 stores it in Forms and posts the analysis again, so the water line of 2.1
            // changes at once.
            Assert.Equal(2m, Dec("Select Water From Forms"));
            // 303 + 2 % water 6.06 + 15 % 46.36 = 355.42, say 355.40.
            Assert.Equal(6.06m, Dec("Select Total From EstAnalysis Where ItemId = '2.1' And OffSetNo = 110"));
            Assert.Equal(355.4m, Price("2.1"));
            f.Close();
        }

        [Fact]
        public void ItemsToJustifyNarrowTheCopy()
        {
            Est();
            Copy();
            var f = Show(new frmItems4Just());
            // One row for each of the four items in the estimate.
            Assert.Equal(4, f.dataGridView1.Rows.Count);
            DataGridViewRow brick = f.dataGridView1.Rows.Cast<DataGridViewRow>().First(r => "6.1".Equals(r.Cells["ItemId"].Value));
            brick.Cells["Just"].Value = false;
            f.btnSave_Click(null, EventArgs.Empty);
            // Unticking 6.1 drops its analysis, the mortar 0110 under it and the material 0105,
            // while 2.1 keeps its copied rate.
            Assert.Equal(0m, Dec("Select Count(*) From EstAnalysis Where ItemId In ('6.1', '0110')"));
            Assert.Equal(0m, Dec("Select Count(*) From EstMaterials Where MatId = '0105'"));
            Assert.Equal(351.95m, Price("2.1"));
            Assert.Equal(new[] { "Items to Justify: Analysis copied for the selected items" }, Env.Messages);
            f.Close();
        }

        [Fact]
        public void StatementsAndRateListsShowTheJustifiedItems()
        {
            Est();
            Copy();
            Env.Scalar(GlobalClass.cnEstCurrent, "Update EstItems Set Just = 0 Where ItemId = '13.1.1.1'");
            var f = Show(new frmJust());
            ReportDocument r = Report(() => Call(f, "brJust_Click"));
            Assert.Equal(@"Reports\JustStatEst.rpt", r.FileName);
            DataTable t = r.DataTables[0];
            var items = t.Rows.Cast<DataRow>().Where(x => x["GorI"].ToString() == "5");
            Assert.Equal(new[] { "2.1", "4.1.1", "6.1" }, items.Select(x => x["ItemId"].ToString()));
            Assert.Equal(5459m, Convert.ToDecimal(items.Last()["JustPrice"]));
            // Justified amounts follow the rates (351.95 x 10 against 351.93 x 10 to the rupee).
            Assert.Equal(3519.5m, Convert.ToDecimal(items.First()["JustAmount"]));
            Assert.Equal(3519m, Convert.ToDecimal(items.First()["OriginalAmount"]));
            // The parameter text says how far the justified cost lies above the estimated cost,
            // here 0.00 %.
            Assert.Equal("Justification is 0.00% above the Estimated Cost ", r.ParameterValues["pJustStatus"]);
            Assert.Equal(@"Reports\JustStatWO.rpt", Report(() => Call(f, "brJustWO_Click")).FileName);
            ((TextBox)typeof(frmJust).GetField("txtPercJust", Any).GetValue(f)).Text = "15";
            r = Report(() => Call(f, "btnPrJust_Click"));
            Assert.Equal(@"Reports\JustStatPerc.rpt", r.FileName);
            // The 15 in txtPercJust reaches the report as the factor 1.15.
            Assert.Equal(1.15m, r.ParameterValues["pJustPerc"]);
            Assert.Equal(@"Reports\EstMaterial.rpt", Report(() => Call(f, "brSRMR_Click")).FileName);
            Assert.Equal(@"Reports\EstMaterialSR.rpt", Report(() => Call(f, "brMR_Click")).FileName);
            r = Report(() => Call(f, "brEstMktRate_Click"));
            Assert.Equal(@"Reports\estDetMR.rpt", r.FileName);
            Assert.NotEmpty(r.DataTables[0].Rows);
            Assert.Empty(Env.Messages);
            f.Close();
        }

        [Fact]
        public void PostedAnalysesCarryTheJustifiedAmountsIntoSubTotalsAndTotal()
        {
            Est();
            Copy();
            // The grand total row, GorI 50, must hold the sum of JustAmount over all item rows.
            Assert.Equal(Dec("Select Sum(JustAmount) From EstItems Where GorI = 5"), Dec("Select JustAmount From EstItems Where GorI = 50"));
            // The GorI 0 row of 2.1's group must hold the sum of JustAmount over the items of that
            // group.
            Assert.Equal(Dec("Select Sum(JustAmount) From EstItems Where GorI = 5 And GroupID = (Select GroupID From EstItems Where ItemId = '2.1')"),
                Dec("Select JustAmount From EstItems Where GorI = 0 And GroupID = (Select GroupID From EstItems Where ItemId = '2.1')"));
        }

        [Fact]
        public void ViewAnalysisShowsAndPrintsTheChosenItem()
        {
            Est();
            Copy();
            var f = Show(new frmViewAnalysis());
            // One serial-number row for each of the four items.
            Assert.Equal(4, f.dgSLNo.Rows.Count);
            // SLNo 3.1 is 6.1; setting CurrentCell alone raises no event here, so SelectionChanged
            // is called to load the analysis.
            f.dgSLNo.CurrentCell = f.dgSLNo.Rows.Cast<DataGridViewRow>().First(r => "3.1".Equals(r.Cells["SLNo"].Value)).Cells["SLNoAbc"];
            f.dgSLNo_SelectionChanged(null, EventArgs.Empty);
            var lines = (DataTable)f.dgAnal.DataSource;
            Assert.Equal("Common burnt clay bricks", lines.Rows[0]["Description"]);
            // The hierarchy grid of the chosen item lists 6.1 itself.
            Assert.Contains("6.1", ((DataTable)f.dgHier.DataSource).Rows.Cast<DataRow>().Select(x => x["ItemID"].ToString()));

            ReportDocument r = Report(() => f.btnPrint_Click(null, EventArgs.Empty));
            Assert.Equal(@"Reports\Anal.rpt", r.FileName);
            Assert.Equal("3.1", GlobalClass.ItemID);
            // The printed sub-report holds the same number of lines as the analysis grid.
            Assert.Equal(lines.Rows.Count, r.Subreports[0].DataTables[0].Rows.Count);
            f.cbCarr.Checked = true;
            // With cbCarr ticked, print-all sets PrintCarrAnal and its sub-report holds lines of
            // 1.1.A alone.
            r = Report(() => f.btnPrintAll_Click(null, EventArgs.Empty));
            Assert.True(GlobalClass.PrintCarrAnal);
            Assert.Equal(new[] { "1.1.A" }, r.Subreports[0].DataTables[0].Rows.Cast<DataRow>().Select(x => x["ItemId"].ToString()).Distinct());
            Assert.Empty(Env.Messages);
            f.Close();
        }

        [Fact]
        public void MaterialAndLabourGiveTheQuantityOfEachMaterial()
        {
            Est("4.1.1", "6.1");
            Copy();
            var f = Show(new frmML());
            f.btnCalc_Click(null, EventArgs.Empty);
            // 10 cum of 1:4:8 at 0.16 t, and 10 cum of brick work with 0.25 cum of mortar at 0.22 t.
            Assert.Equal(2.15m, Mat("0101", "Qty"));
            Assert.Equal(5m, Mat("0105", "Qty"));
            Assert.Equal(8.1m, Mat("0201", "Qty"));
            // The quantity of 10 on 4.1.1 gives 1050 in its Machinery column.
            Assert.Equal(1050m, Dec("Select Machinery From EstItems Where ItemId = '4.1.1'"));
            Assert.Contains(((DataTable)f.dgML.DataSource).Rows.Cast<DataRow>(), x => "0101".Equals(x["MatID"]) && Convert.ToDecimal(x["Qty"]) == 2.15m);
            Assert.Equal(@"Reports\MaterialLab.rpt", Report(() => f.btnML_Click(null, EventArgs.Empty)).FileName);
            Assert.Equal(@"Reports\MaterialLabItem.rpt", Report(() => f.btnMLItem_Click(null, EventArgs.Empty)).FileName);
            Assert.Equal(@"Reports\MaterialLabMatP.rpt", Report(() => f.btnMLMat_Click(null, EventArgs.Empty)).FileName);
            Assert.Equal(@"Reports\estMatLabSumm.rpt", Report(() => f.btnSumm_Click(null, EventArgs.Empty)).FileName);
            Assert.Empty(Env.Messages);
            f.Close();
        }

        [Fact]
        public void EachItemTakesItsMaterialsFromItsOwnSchedule()
        {
            Est("2.1");
            // A second schedule, whose materials alone hold quarry dust, and an item of it.
            Env.Scalar(GlobalClass.cnMaster, "Create Table MaterialsC2099 As Select * From MaterialsC2012");
            Env.Scalar(GlobalClass.cnMaster, "Insert Into MaterialsC2099 (DBID, MatId, MatName, NUnit, Unit, Price, NAUnit, ForPurchase, Type, SRItem, Cat) " +
                "Values ('C2099', '0909', 'Quarry dust', 1, 'cum', 800, 1, 0, 5, 1, '5')");
            Env.Scalar(GlobalClass.cnEstCurrent, "Insert Into EstItems (SubID, DBID, ItemId, GorI, Occurs, Analysis) Values (1, 'C2099', '9.1', 5, 1, 1)");
            Env.Scalar(GlobalClass.cnEstCurrent, "Insert Into EstAnalysis (SubID, Occurs, DBID, ItemId, SrNo, MatDesc, MatId, OffSetNo, Qty, Round5, AnalysisLevel) " +
                "Values (1, 1, 'C2099', '9.1', 1, 'Quarry dust', '0909', 5, 1, 0, 1)");
            Copy();
            // 9.1 of C2099 must take 0909 at 800 from its own schedule, while 2.1 keeps 500 for
            // 0202 from C2012.
            Assert.Equal(800m, Mat("0909", "OriginalPrice"));
            Assert.Equal(500m, Mat("0202", "OriginalPrice"));
            Assert.Empty(Env.Messages);
        }

        static string Xls(params object[][] rows)
        {
            // Row 0 takes the headers; a string becomes a text cell, a null leaves the cell out,
            // and any other value is written as a number.
            var wb = new HSSFWorkbook();
            var sh = wb.CreateSheet("Rates");
            for (int i = 0; i < rows.Length; i++)
            {
                var row = sh.CreateRow(i);
                for (int c = 0; c < rows[i].Length; c++)
                {
                    if (rows[i][c] is string s) row.CreateCell(c).SetCellValue(s);
                    else if (rows[i][c] != null) row.CreateCell(c).SetCellValue(Convert.ToDouble(rows[i][c]));
                }
            }
            // Each call writes a new .xls under the temp folder with a random name, and the path
            // goes into the form's file box.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
            using (var fs = new FileStream(path, FileMode.Create)) wb.Write(fs);
            return path;
        }

        [Fact]
        public void RatesAndNSItemsComeFromExcel()
        {
            Est("2.1");
            Copy();
            var f = Show(new frmFromExcel { nsItems = false });
            // The header row names the columns; 0999 is not in the estimate, so only 0202 is
            // imported and the message says 1 row.
            f.txtFile.Text = Xls(new object[] { "DBID", "MatID", "MatName", "JustPrice" },
                                 new object[] { "C2012", "0202", "Labourer (unskilled)", 550 },
                                 new object[] { "C2012", "0999", "Not in the estimate", 10 });
            Env.Answer = DialogResult.Yes;
            f.btnImport_Click(null, EventArgs.Empty);
            Assert.Equal(550m, Mat("0202"));
            Assert.Equal(550m, Mat("0202", "BP"));
            Assert.Equal(387.1m, Price("2.1"));
            Assert.Equal("Import from Excel: 1 rows imported", Env.Messages[0]);
            f.Close();

            f = Show(new frmFromExcel { nsItems = true });
            // Import of new items into the master schedule: heading 20 and item 20.1 go in, and
            // 2.1, already present, keeps its 351.93, so 2 rows count.
            f.txtFile.Text = Xls(new object[] { "ItemID", "EFDescr", "NUnit", "EUnit", "Price", "GorI" },
                                 new object[] { "20", "NS ITEMS", null, null, null, 1 },
                                 new object[] { "20.1", "Sample NS item", 1, "cum", 250.5, 5 },
                                 new object[] { "2.1", "Already in the schedule", 1, "cum", 1, 5 });
            f.btnImport_Click(null, EventArgs.Empty);
            var m = GlobalClass.cnMaster;
            Assert.Equal(250.5m, Convert.ToDecimal(Env.Scalar(m, "Select Price From ItemsC2012 Where ItemId = '20.1'")));
            Assert.Equal("1", Env.Scalar(m, "Select GorI From ItemsC2012 Where ItemId = '20'").ToString());
            Assert.Equal(351.93m, Convert.ToDecimal(Env.Scalar(m, "Select Price From ItemsC2012 Where ItemId = '2.1'")));
            // The imported item 20.1 also gets one row in the hierarchy table.
            Assert.Equal(1L, Convert.ToInt64(Env.Scalar(m, "Select Count(*) From ItemHierC2012 Where ItemId = '20.1'")));
            Assert.Equal("Import from Excel: 2 rows imported", Env.Messages.Last());
            f.Close();
        }

        /// <summary>An estimate item 9.1 whose analysis rows are (OffSetNo, Qty, Price,
        /// Equation, Wastage), posted through cPostAnalEst.</summary>
        static void Post(params object[][] rows)
        {
            // JustPrice starts at 1, so a posting that fails or gives no rate shows up as the
            // price still being 1.
            Env.Scalar(GlobalClass.cnEstCurrent, "Insert Into EstItems (SubID, ItemId, GorI, Occurs, Just, Analysis, JustPrice) Values (1, '9.1', 5, 1, 1, 1, 1)");
            for (int i = 0; i < rows.Length; i++)
            {
                var cmd = new System.Data.SqlServerCe.SqlCeCommand("Insert Into EstAnalysis (SubID, Occurs, DBID, ItemId, SrNo, MatDesc, OffSetNo, Qty, Price, NUnit, Equation, Wastage, Round5, AnalysisLevel) " +
                    "Values (1, 1, 'C2012', '9.1', @SrNo, 'Line', @Off, @Qty, @Price, 1, @Eq, @W, @R5, 1)", GlobalClass.cnEstCurrent);
                // SrNo counts from 1 in the order given, and Total reads the rows back by that
                // number.
                cmd.Parameters.AddWithValue("SrNo", i + 1);
                cmd.Parameters.AddWithValue("Off", rows[i][0]);
                cmd.Parameters.AddWithValue("Qty", rows[i][1] ?? DBNull.Value);
                cmd.Parameters.AddWithValue("Price", rows[i][2] ?? DBNull.Value);
                cmd.Parameters.AddWithValue("Eq", rows[i][3] ?? DBNull.Value);
                cmd.Parameters.AddWithValue("W", rows[i][4] ?? DBNull.Value);
                // Round5 is set only on the 600 row, so only the final rate is rounded to 5 paise.
                cmd.Parameters.AddWithValue("R5", Convert.ToInt32(rows[i][0]) == 600 ? 1 : 0);
                cmd.ExecuteNonQuery();
            }
            // UpdateAnal(false) works the rows out in SrNo order and writes each row's Total and
            // the item's rate.
            new cPostAnalEst().UpdateAnal(false);
        }

        static decimal Total(int srNo)
        {
            return Dec("Select Total From EstAnalysis Where ItemId = '9.1' And SrNo = " + srNo);
        }

        [Fact]
        public void OffsetRulesBuildTheRateRowByRow()
        {
            Est("2.1");
            Post(new object[] { 5, 2, 450, null, 2 },         // material 900, wastage 2 % = 18
                 new object[] { 2, 3, 500, null, null },      // labour 1500
                 new object[] { 12, null, null, "10", null }, // 10 % of the labour: 150
                 new object[] { 20, 0.5, 1000, null, null },  // an analysed item: 500
                 new object[] { 100, null, null, null, null },
                 new object[] { 110, null, null, null, null },
                 new object[] { 250, null, null, null, null },
                 new object[] { 300, null, null, null, null },
                 new object[] { 400, null, null, "10", null },
                 new object[] { 600, null, null, null, null });
            Assert.Equal(900m, Total(1));
            Assert.Equal(150m, Total(3));
            Assert.Equal(500m, Total(4));
            // 900 + 18 + 1500 + 150 + 500 = 3068 at the 100 row.
            Assert.Equal(3068m, Total(5));
            // Water 1 % and profit 15 % leave the analysed item out: 1 % of 2568, 15 % of 2593.68.
            Assert.Equal(25.68m, Total(6));
            Assert.Equal(389.05m, Total(7));
            // 3068 + 25.68 + 389.05 = 3482.73.
            Assert.Equal(3482.73m, Total(8));
            // Per unit of 10, rounded to 5 paise: 348.273 gives 348.25.
            Assert.Equal(348.27m, Total(9));
            Assert.Equal(348.25m, Price("9.1"));
            Assert.Empty(Env.Messages);
        }

        [Fact]
        public void CostIndexRowsApplyTheFormsCostIndexToTheNonMRItems()
        {
            Est("2.1");
            // Forms.Misc2Text3 holds the cost index, 10 here, which the 104 row then names as
            // 10.00 %.
            Env.Scalar(GlobalClass.cnEstCurrent, "Update Forms Set Misc2Text3 = 10");
            Post(new object[] { 5, 2, 450, null, null },      // material 900 and labour 1500: MR items
                 new object[] { 2, 3, 500, null, null },
                 new object[] { 12, null, null, "10", null }, // 150, not an MR item
                 new object[] { 100, null, null, null, null },
                 new object[] { 103, null, null, null, null },
                 new object[] { 104, null, null, null, null },
                 new object[] { 105, null, null, null, null },
                 new object[] { 300, null, null, null, null },
                 new object[] { 600, null, null, null, null });
            // 10 % of 150, added to 2550.
            Assert.Equal(15m, Total(6));
            // 2550 is the 900 of material and 1500 of labour plus the 150; with the 15 of the cost
            // index the 105 row holds 2565.
            Assert.Equal(2565m, Total(7));
            Assert.Equal("Cost index @10.00% on non-MR Items", Env.Scalar(GlobalClass.cnEstCurrent, "Select MatDesc From EstAnalysis Where ItemId = '9.1' And SrNo = 6"));
            Assert.Empty(Env.Messages);
        }

        [Fact]
        public void OffsetRuleMistakesStopThePosting()
        {
            // A percentage row whose Equation is no number.
            Est("2.1");
            Post(new object[] { 2, 1, 500, null, null }, new object[] { 12, null, null, "ten", null },
                 new object[] { 100, null, null, null, null }, new object[] { 300, null, null, null, null },
                 new object[] { 600, null, null, null, null });
            // The exception text becomes the one message and the posting stops, so the item keeps
            // its price of 1.
            Assert.Equal(new[] { "UpdateAnal: Input string was not in a correct format." }, Env.Messages);
            Assert.Equal(1m, Price("9.1"));

            // A formula naming a row the analysis does not have.
            Est("2.1");
            // The 30 row refers to [T9], but the analysis has only five rows, so the posting stops
            // with one UpdateAnal message.
            Post(new object[] { 2, 1, 500, null, null }, new object[] { 30, null, null, "[T9]", null },
                 new object[] { 100, null, null, null, null }, new object[] { 300, null, null, null, null },
                 new object[] { 600, null, null, null, null });
            Assert.Single(Env.Messages);
            Assert.StartsWith("UpdateAnal: ", Env.Messages[0]);
            Assert.Equal(1m, Price("9.1"));

            // Four rows or fewer are worked out but give the item no rate.
            Est("2.1");
            Post(new object[] { 2, 1, 500, null, null }, new object[] { 100, null, null, null, null },
                 new object[] { 300, null, null, null, null }, new object[] { 600, null, null, null, null });
            // The four rows still get their Totals, the 600 row reaching 500, yet 9.1 is given no
            // new rate and no message is shown.
            Assert.Equal(500m, Total(4));
            Assert.Equal(1m, Price("9.1"));
            Assert.Empty(Env.Messages);
        }
    }
}
