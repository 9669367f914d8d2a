// The estimate module as the control panel opens it: the format and lock (frmEstFormat), items
// from the schedule with serial numbers, sub-estimates and totals (frmEstItems), and the
// measurement sheet with scaling, copying and the measurement report (frmEstMeas, frmEstMeasC).
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Xunit;

namespace Esta12.Tests
{
    /// <summary>
    /// Each test builds its own estimate through Env and drives the forms by calling their handlers
    /// directly. Message boxes are answered with Env.Answer, and the prompts they show are gathered
    /// in Env.Messages for the asserts. xUnit makes a new instance for every test and calls Dispose
    /// after it.
    /// </summary>
    public class EstimateTests : IDisposable
    {
        /// <summary>Disposes the forms a test opened, so none is left for the finalizer.</summary>
        public void Dispose()
        {
            // The open forms are copied to a list first, because disposing a form removes it from
            // Application.OpenForms while the loop would still be walking that collection.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                f.Dispose();
            }
        }

        [Fact]
        public void FormatIsSavedReadBackAndKeptAsDefault()
        {
            Env.Start();
            Env.NewEstimate("Fmt");
            var f = Show(new frmEstFormat());
            f.txtDesc.Text = "Road works";
            f.txtTS.Text = "TS/5";
            f.txtContPerc.Text = "3";
            f.txtDeptPerc.Text = "2";
            f.cbItemOrder.Text = "O";
            f.chkSubEst.Checked = true;
            // Saving writes the fields to the estimate, and bDefault then keeps them as the
            // defaults that the Fmt2 case below reads back.
            f.bSave_Click(null, EventArgs.Empty);
            f.bDefault_Click(null, EventArgs.Empty);
            Assert.Equal("TS/5", GlobalClass.TS);
            Assert.True(GlobalClass.subest);
            Assert.Equal("O", GlobalClass.Order);
            Assert.Equal("Road works", Env.Scalar(GlobalClass.cnEstCurrent, "Select EstDesc From EstNames"));

            // A second form on the same estimate must load what was saved, not what the first form
            // still holds in its boxes.
            var g = Show(new frmEstFormat());
            Assert.Equal("TS/5", g.txtTS.Text);
            Assert.Equal("3", g.txtContPerc.Text);
            Assert.True(g.chkSubEst.Checked);

            // A new estimate starts from the defaults, not from the template's values.
            Env.NewEstimate("Fmt2");
            // Fmt2 is a fresh estimate: DeptPerc 2 comes from the defaults kept above, while the
            // TS number is not carried over and stays empty.
            var n = Show(new frmEstFormat { blnShowEstItems = true });
            Assert.Equal("2", n.txtDeptPerc.Text);
            Assert.Equal("", n.txtTS.Text);
            // No message box may appear anywhere in the save, default and reload path.
            Assert.Empty(Env.Messages);
        }

        [Fact]
        public void LockEnablesTheModuleButtonsAndAnEmptyTSNumberIsAskedFor()
        {
            Env.Start();
            Env.NewEstimate("Lock");
            var cp = Show(new frmControlPanel());
            // enable is private, so it is reached through Call; before the lock the tender button
            // is expected to be off.
            Call(cp, "enable");
            Assert.False(Field<ToolStripButton>(cp, "bTendBlue").Enabled);

            var f = Show(new frmEstFormat());
            f.chkLocked.Checked = true;
            f.bSave_Click(null, EventArgs.Empty);
            Call(cp, "enable");
            // After chkLocked is saved, all five module buttons named here must be enabled by the
            // same enable call.
            foreach (string b in new[] { "bTendBlue", "bAgreeBlue", "bBillsBlue", "bExtraBlue", "bSubsBlue" })
            {
                Assert.True(Field<ToolStripButton>(cp, b).Enabled, b);
            }

            // Without a TS number the tender module sends the user to the format's txtTS.
            Assert.Equal("", GlobalClass.TS);
            // Yes accepts the prompt that askTSNo raises, which then opens another frmEstFormat
            // for the TS number.
            Env.Answer = DialogResult.Yes;
            Call(cp, "askTSNo");
            Assert.Contains("TS No.: TS No. required to start this module, enter it now", Env.Messages);
            var asked = Application.OpenForms.OfType<frmEstFormat>().Last();
            Assert.NotSame(f, asked);
            asked.txtTS.Text = "TS/9";
            asked.bSave_Click(null, EventArgs.Empty);
            Assert.Equal("TS/9", GlobalClass.TS);
            // The second save, made only to enter the TS number, must not clear the lock set by
            // the first.
            Assert.True(new cdFormat().lockedEstimate());
            // The TS prompt is the only message the whole test may raise.
            Assert.Single(Env.Messages);
        }

        [Fact]
        public void ItemsFromTheScheduleAreNumberedTotalledAndDeleted()
        {
            Env.Start();
            Env.NewEstimate("Items");
            var f = Show(new frmEstItems());
            // Add ticks these ItemIds in the schedule picker dgItems and presses bAdd, so both
            // items go in through a single add.
            Add(f, "2.1", "2.2");
            // The find narrows the picker to 4.1, so the 4.1 rows are in dgItems when Add looks
            // them up.
            f.txtFind.Text = "4.1";
            f.btnFind_Click(null, EventArgs.Empty);
            Add(f, "4.1", "4.1.1");
            // Serial numbers follow ItemNo and SortId: group 2 with 2.1 and 2.2 gives 1, 1.1 and
            // 1.2, and 4, 4.1 and 4.1.1 give 2, 2.1 and 2.1.1.
            Assert.Equal("1,1.1,1.2,2,2.1,2.1.1", string.Join(",", Col("Select SLNo From EstItems Where GorI Between 1 And 5 Order By ItemNo, SortId")));
            SetQty(f, "2.1", 10);
            SetQty(f, "2.2", 5);
            // 10 x 351.93 and 5 x 175.97, to the rupee; the group's sub-total, the total and the grand total.
            Assert.Equal(3519m, Amount("ItemId = '2.1'"));
            // 3519.3 rounds to 3519 and 879.85 rounds to 880, so each of these rows must hold
            // 4399.
            Assert.Equal(4399m, Amount("SortId = '029999' And GorI = 0"));
            Assert.Equal(4399m, Amount("SortId = '999999' And GorI = 50"));
            Assert.Equal(4399m, Convert.ToDecimal(Env.Scalar(GlobalClass.cnEstCurrent, "Select GTotal From EstNames")));

            // A second 2.1 is refused, and the picker marks what the estimate has.
            f.txtFind.Text = "";
            f.btnFind_Click(null, EventArgs.Empty);
            Add(f, "2.1");
            Assert.Contains("Item Found: Item 2.1 is already in the estimate", Env.Messages);
            // The refused add must leave exactly one 2.1 row in EstItems.
            Assert.Equal(1, Convert.ToInt32(Env.Scalar(GlobalClass.cnEstCurrent, "Select Count(*) From EstItems Where ItemId = '2.1'")));
            Assert.Equal("Y", Row(f.dgItems, "2.1").Cells["Already"].Value);
            Assert.Equal("", Row(f.dgItems, "6.1").Cells["Already"].Value);

            // Deleting 2.2 takes its analysis with it and lowers the totals.
            Env.Scalar(GlobalClass.cnEstCurrent, "Insert Into EstAnalysis (SubID, ItemIn, Occurs, DBID, ItemId, SortId, Qty) Values (1, 1, 1, 'C2012', '2.2', '020002', 1)");
            Env.Scalar(GlobalClass.cnEstCurrent, "Insert Into EstAnalHier (SubID, DBID, ItemID, HierID, Occurs, SortID) Values (1, 'C2012', '2.2', '2.2', 1, '020002')");
            // bDelete acts on the current cell of dgEst, so the cell is placed on the 2.2 row
            // first, and Yes confirms the delete.
            f.dgEst.CurrentCell = Row(f.dgEst, "2.2").Cells["ItemId"];
            Env.Answer = DialogResult.Yes;
            f.bDelete_Click(null, EventArgs.Empty);
            Assert.Equal(0, Convert.ToInt32(Env.Scalar(GlobalClass.cnEstCurrent, "Select Count(*) From EstItems Where ItemId = '2.2'")));
            Assert.Equal(0, Convert.ToInt32(Env.Scalar(GlobalClass.cnEstCurrent, "Select (Select Count(*) From EstAnalysis) + (Select Count(*) From EstAnalHier)")));
            // With 2.2 gone only 3519 is left, and it must reach both the sub-total row and
            // GTotal.
            Assert.Equal(3519m, Amount("SortId = '029999' And GorI = 0"));
            Assert.Equal(3519m, Convert.ToDecimal(Env.Scalar(GlobalClass.cnEstCurrent, "Select GTotal From EstNames")));
            // Two message boxes in all, one of them the Item Found notice.
            Assert.Equal(2, Env.Messages.Count);
        }

        [Fact]
        public void SubEstimatesAreTotalledIntoTheMainEstimateAndPrinted()
        {
            Env.Start();
            Env.NewEstimate("Subs");
            // Sub-estimates are switched on in the saved format, the estimate parameters are read
            // back, and item editing is pointed at EstItems1, in that order, before the form
            // opens.
            new cdFormat().saveFormat(new cFormat { EstName = "Subs", subEst = true });
            new cTenderers().getEstParams();
            GlobalClass.tableEstItems = "EstItems1";
            var f = Show(new frmEstItems());
            // nudSub picks the sub-estimate that bAdd and the quantity edit write to: 2 first,
            // then 1.
            f.nudSub.Value = 2;
            Add(f, "2.1");
            SetQty(f, "2.1", 4);
            f.nudSub.Value = 1;
            Add(f, "2.1");
            SetQty(f, "2.1", 6);
            // 4 x 351.93 = 1407.72, which is 1408 to the rupee, both on the item and on the total
            // row of SubID 2.
            Assert.Equal(1408m, Amount("ItemId = '2.1' And SubID = 2", "EstItems1"));
            Assert.Equal(1408m, Amount("SubID = 2 And GorI = 50", "EstItems1"));
            Assert.Equal("Total Appendix B", Env.Scalar(GlobalClass.cnEstCurrent, "Select EBDescr From EstItems1 Where SubID = 2 And GorI = 50"));
            // The main estimate holds 2.1 once, with both sub-estimates' quantity.
            Assert.Equal(10.0, Env.Scalar(GlobalClass.cnEstCurrent, "Select Qty From EstItems Where ItemId = '2.1'"));
            Assert.Equal(3519m, Convert.ToDecimal(Env.Scalar(GlobalClass.cnEstCurrent, "Select GTotal From EstNames")));

            // bRepSub prints the sub-estimate nudSub is on, which is 1, so its report heading and
            // its qty 6 row are checked.
            f.bRepSub_Click(null, EventArgs.Empty);
            ReportDocument r = Report();
            Assert.Equal("Sub Estimate No. 1", r.ParameterValues["pHead"]);
            Assert.Contains(r.DataTables[0].Rows.Cast<DataRow>(), d => d["ItemId"].ToString() == "2.1" && Convert.ToDouble(d["Qty"]) == 6);
            // bRepSubA prints all sub-estimates under the heading Detailed Estimate.
            f.bRepSubA_Click(null, EventArgs.Empty);
            Assert.Equal("Detailed Estimate", Report().ParameterValues["pHead"]);
            Assert.Empty(Env.Messages);
        }

        [Fact]
        public void MeasurementsGiveTheQuantityAndTotalsAndScale()
        {
            Env.Start();
            Env.NewEstimate("Meas");
            var f = Show(new frmEstItems());
            Add(f, "2.1");
            // bMeas opens the measurement sheet for the item in dgEst, and ItemIN 1 marks it as an
            // estimate item.
            f.bMeas_Click(null, EventArgs.Empty);
            var m = Application.OpenForms.OfType<frmEstMeas>().Last();
            Assert.Equal(1, m.ItemIN);
            // 2 x 3 x 1.5 gives 9, saved with btnSave.
            MeasRow(m, 2, 3, 1.5m);
            Call(m, "btnSave_Click", null, EventArgs.Empty);
            // An unsaved row makes the sheet ask on closing; Yes saves it.
            MeasRow(m, 1, 1, 1);
            Env.Answer = DialogResult.Yes;
            m.Close();
            Assert.Contains("Save: Do you want to save changes", Env.Messages);
            Assert.Equal(10.0, Env.Scalar(GlobalClass.cnEstCurrent, "Select Qty From EstItems Where ItemId = '2.1'"));
            Assert.Equal(3519m, Convert.ToDecimal(Env.Scalar(GlobalClass.cnEstCurrent, "Select GTotal From EstNames")));

            // A factor that is not a number must report an error from btnMult_Click and leave the
            // measurements as they are.
            f.txtFactor.Text = "x";
            f.btnMult_Click(null, EventArgs.Empty);
            Assert.Contains(Env.Messages, s => s.StartsWith("btnMult_Click:"));
            f.txtFactor.Text = "2";
            f.btnMult_Click(null, EventArgs.Empty);
            // Factor 2 doubles each Num, so 2 and 1 become 4 and 2, the quantity 10 becomes 20,
            // and 20 x 351.93 = 7038.6 is 7039.
            Assert.Equal("4,2", string.Join(",", Col("Select Num From EstItemsQM Order By ID")));
            Assert.Equal(20.0, Env.Scalar(GlobalClass.cnEstCurrent, "Select Qty From EstItems Where ItemId = '2.1'"));
            Assert.Equal(7039m, Convert.ToDecimal(Env.Scalar(GlobalClass.cnEstCurrent, "Select GTotal From EstNames")));
            // Only the Save prompt and the btnMult_Click error are expected.
            Assert.Equal(2, Env.Messages.Count);
        }

        [Fact]
        public void MeasurementsAreCopiedFromAnotherItemAndEstimateAndPrinted()
        {
            Env.Start();
            // Src must exist before Dest, so that the copy form can offer it as the other
            // estimate.
            SourceEstimate();
            Env.NewEstimate("Dest");
            var f = Show(new frmEstItems());
            f.btnFind_Click(null, EventArgs.Empty);
            Add(f, "2.1", "2.2", "6.1");
            // Edit Measurements on the control panel opens the sheet for estimate items.
            var cp = Show(new frmControlPanel());
            Call(cp, "tMeasEdit_Click", null, EventArgs.Empty);
            var m = Application.OpenForms.OfType<frmEstMeas>().Last();
            Assert.Equal(1, m.ItemIN);
            // A breadth of 0 still gives 2 x 5 = 10, and the copy below expects 2.2 to reach that
            // same 10.
            MeasRow(m, 2, 5, 0);
            Call(m, "btnSave_Click", null, EventArgs.Empty);

            // From 2.1 to 2.2 in this estimate.
            var items = Field<DataGridView>(m, "dataGridView1");
            // The second row of the sheet's item list is 2.2, the item the copy writes to, and
            // cbItems names 2.1 as the source.
            items.CurrentCell = items.Rows[1].Cells[0];
            Field<ComboBox>(m, "cbItems").SelectedValue = "2.1";
            Call(m, "btnDoCopy_Click", null, EventArgs.Empty);
            Assert.Equal(10.0, Env.Scalar(GlobalClass.cnEstCurrent, "Select Qty From EstItems Where ItemId = '2.2'"));
            m.Close();

            // From 2.2 of the other estimate onto 6.1 here.
            GlobalClass.ItemID = "6.1";
            // estRID is the ID of the EstItems row that receives the measurements, and destItemIN
            // 1 marks it as an estimate item.
            var c = new frmEstMeasC { estRID = Convert.ToInt64(Env.Scalar(GlobalClass.cnEstCurrent, "Select ID From EstItems Where ItemId = '6.1'")), destItemIN = 1 };
            Show(c);
            // The source combo opens on Src, the other estimate; its 2.2 was measured 3 x 2 with
            // breadth 0, so 6.1 receives a quantity of 6.
            Assert.Equal("Src", Field<ToolStripComboBox>(c, "cbEst").Text);
            Call(c, "bSave_Click", null, EventArgs.Empty);
            Assert.Contains("Copy: Measurements copied successfully!", Env.Messages);
            Assert.Equal(6.0, Env.Scalar(GlobalClass.cnEstCurrent, "Select Qty From EstItems Where ItemId = '6.1'"));

            // With ReportNo 1001 and ItemIN 1, frmShowReport is expected to list every measured
            // item under the heading Estimate Items.
            GlobalClass.ReportNo = 1001;
            Show(new frmShowReport { ItemIN = 1 });
            DataTable rows = Report().DataTables[0];
            Assert.Equal("2.1,2.2,6.1", string.Join(",", rows.Rows.Cast<DataRow>().Select(d => d["ItemId"]).OrderBy(s => s)));
            Assert.Equal("Estimate Items", Report().ParameterValues["pStmtOf"]);
            // The whole run raises exactly these four messages, in this order.
            Assert.Equal(new[] { "Save: Do you want to save changes", "Copy: Copy measurements of 2.1 to 2.2",
                "Copy: Copy measurements of 2.2 to 6.1", "Copy: Measurements copied successfully!" }, Env.Messages);
        }

        [Fact]
        public void MeasurementsFromTheControlPanelRepriceTheItemAndTotals()
        {
            Env.Start();
            Env.NewEstimate("MeasAmt");
            // Nothing is measured through frmEstItems here; the sheet is opened from the control
            // panel's Edit Measurements.
            Add(Show(new frmEstItems()), "2.1");
            Call(Show(new frmControlPanel()), "tMeasEdit_Click", null, EventArgs.Empty);
            var m = Application.OpenForms.OfType<frmEstMeas>().Last();
            MeasRow(m, 2, 10, 1.2m);
            MeasRow(m, 3, 7.8m, 1);
            Call(m, "btnSave_Click", null, EventArgs.Empty);
            m.Close();
            // 47.4 x 351.93 = 16681.48.
            Assert.Equal(16681m, Amount("ItemId = '2.1'"));
            Assert.Equal(16681m, Convert.ToDecimal(Env.Scalar(GlobalClass.cnEstCurrent, "Select GTotal From EstNames")));
            Assert.Empty(Env.Messages);
        }

        [Fact]
        public void MeasurementsCopiedFromAnotherEstimateReachTheSubEstimateItem()
        {
            Env.Start();
            SourceEstimate();
            Env.NewEstimate("Dest");
            // Same set-up as the sub-estimate test: the items go to EstItems1, so the copied
            // quantity has to land in that table.
            new cdFormat().saveFormat(new cFormat { EstName = "Dest", subEst = true });
            new cTenderers().getEstParams();
            GlobalClass.tableEstItems = "EstItems1";
            Add(Show(new frmEstItems()), "2.1");
            // GlobalClass.ItemID names the destination item for frmEstMeasC, as in the copy onto
            // 6.1 above.
            GlobalClass.ItemID = "2.1";
            var c = Show(new frmEstMeasC { estRID = Convert.ToInt64(Env.Scalar(GlobalClass.cnEstCurrent, "Select ID From EstItems1 Where ItemId = '2.1'")), destItemIN = 1 });
            Call(c, "bSave_Click", null, EventArgs.Empty);
            Assert.Equal(6.0, Env.Scalar(GlobalClass.cnEstCurrent, "Select Qty From EstItems1 Where ItemId = '2.1'"));
        }

        /// <summary>An estimate Src whose 2.2 is measured 3 x 2; message boxes are answered Yes.</summary>
        static void SourceEstimate()
        {
            Env.NewEstimate("Src");
            // Yes is set first so that closing the sheet with its unsaved 3 x 2 row saves it,
            // which gives 2.2 a quantity of 6.
            Env.Answer = DialogResult.Yes;
            var f0 = Show(new frmEstItems());
            Add(f0, "2.2");
            f0.bMeas_Click(null, EventArgs.Empty);
            var m0 = Application.OpenForms.OfType<frmEstMeas>().Last();
            MeasRow(m0, 3, 2, 0);
            m0.Close();
        }

        /// <summary>
        /// The form is shown and Env.Pump is called before the form is returned, so the asserts run
        /// after the form has shown.
        /// </summary>
        static T Show<T>(T f) where T : Form
        {
            f.Show();
            Env.Pump();
            return f;
        }

        /// <summary>Selects the schedule rows with these IDs in the picker and adds them.</summary>
        static void Add(frmEstItems f, params string[] ids)
        {
            // Earlier selections are cleared so that bAdd adds only the rows named here; an id not
            // in the picker makes Row throw.
            f.dgItems.ClearSelection();
            foreach (string id in ids)
            {
                Row(f.dgItems, id).Selected = true;
            }
            f.bAdd_Click(null, EventArgs.Empty);
        }

        /// <summary>
        /// The Qty cell is set and dgEst_CellEndEdit is called with that column and row, as a real
        /// edit would end, so the item is repriced.
        /// </summary>
        static void SetQty(frmEstItems f, string id, decimal qty)
        {
            DataGridViewRow r = Row(f.dgEst, id);
            r.Cells["Qty"].Value = qty;
            f.dgEst_CellEndEdit(null, new DataGridViewCellEventArgs(f.dgEst.Columns["Qty"].Index, r.Index));
            Env.Pump();
        }

        /// <summary>Adds a measurement row on the sheet's current item and enters N, L and B.</summary>
        static void MeasRow(frmEstMeas m, decimal n, decimal l, decimal b)
        {
            Call(m, "btnNew_Click", null, EventArgs.Empty);
            var g = Field<DataGridView>(m, "dgMeas");
            DataGridViewRow r = g.Rows[g.Rows.Count - 1];
            r.Cells[0].Value = "Row " + r.Index;
            r.Cells[1].Value = n;
            r.Cells[2].Value = l;
            r.Cells[3].Value = b;
            Call(m, "dgMeas_CellEndEdit", null, new DataGridViewCellEventArgs(3, r.Index));
        }

        /// <summary>
        /// First throws if no row has this ItemId, and a row whose ItemId cell is null makes
        /// ToString throw.
        /// </summary>
        static DataGridViewRow Row(DataGridView g, string id)
        {
            return g.Rows.Cast<DataGridViewRow>().First(r => r.Cells["ItemId"].Value.ToString() == id);
        }

        /// <summary>
        /// OriginalAmount of the single row picked by the where text, which is pasted into the SQL
        /// as it stands.
        /// </summary>
        static decimal Amount(string where, string table = "EstItems")
        {
            return Convert.ToDecimal(Env.Scalar(GlobalClass.cnEstCurrent, "Select OriginalAmount From " + table + " Where " + where));
        }

        /// <summary>
        /// Reads the first column of each row as text through the cnsEstCurrent connection string,
        /// for comparing as a joined list.
        /// </summary>
        static string[] Col(string sql)
        {
            var dt = new DataTable();
            new System.Data.SqlServerCe.SqlCeDataAdapter(sql, GlobalClass.cnsEstCurrent).Fill(dt);
            return dt.Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray();
        }

        /// <summary>
        /// The report is the private field r of the frmShowReport opened last.
        /// </summary>
        static ReportDocument Report()
        {
            return Field<ReportDocument>(Application.OpenForms.OfType<frmShowReport>().Last(), "r");
        }

        /// <summary>
        /// Only private and other non-public instance fields are searched, so a wrong name gives
        /// null and then a NullReferenceException.
        /// </summary>
        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// Non-public instance methods only; args are passed to Invoke as they are, so an event
        /// handler needs its sender and EventArgs.
        /// </summary>
        static void Call(object o, string name, params object[] args)
        {
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }
    }
}
