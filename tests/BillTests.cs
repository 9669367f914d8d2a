// Bills, extra items and substituted items on an agreed sample estimate, through frmBill, frmExtra
// and frmSubs as frmControlPanel opens them (behind its licence check) and the classes they call.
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
    /// Each test first calls Agreed with its own estimate name and then checks results by querying
    /// the current estimate's database. Queries go through Env.Scalar on GlobalClass.cnEstCurrent,
    /// or through the Rows helper on the connection string GlobalClass.cnsEstCurrent.
    /// </summary>
    public class BillTests
    {
        [Fact]
        public void BillConstantsSeedTheFirstBillAndABlankOneIsRefused()
        {
            Agreed("Const");
            frmBill f = OpenBill();
            // The constants grid is bound to a DataTable, so the test edits its first row directly
            // instead of typing into the grid.
            f.bConst_Click(null, EventArgs.Empty);
            ((DataTable)f.dgConst.DataSource).Rows[0]["TaxIT"] = 2;
            // A row with only TaxIT filled is expected to be refused: a message starting with
            // saveBillConst: appears, and Forms.TaxIT is still DBNull afterwards.
            f.btnSaveConst_Click(null, EventArgs.Empty);
            Assert.Contains(Env.Messages, m => m.StartsWith("saveBillConst:"));
            Assert.Equal(DBNull.Value, Env.Scalar(GlobalClass.cnEstCurrent, "Select TaxIT From Forms"));
            // Clearing here makes the closing Assert.Empty check only the steps from SaveConstants
            // onward.
            Env.Messages.Clear();
            SaveConstants(f);
            f.bNew_Click(null, EventArgs.Empty);
            // Single() also asserts that exactly one bill row exists after the first New.
            DataRow b = Rows("Select * From Bills").Rows.Cast<DataRow>().Single();
            // The SD 5%, IT 2% and EMD 100 that SaveConstants stores reappear as the first bill's
            // SD_P, IT_P and EMD.
            Assert.Equal(new[] { 1m, 5m, 2m, 100m }, new[] { "BillNo", "SD_P", "IT_P", "EMD" }.Select(c => Convert.ToDecimal(b[c])));
            Assert.Equal(1, new cBill().GetLatestBillNo());
            Assert.Empty(Env.Messages);
        }

        [Fact]
        public void FirstBillTakesEstimateAndExtraItemsWithQuantitiesTotalsAndDeductions()
        {
            Agreed("Bill1");
            GlobalClass.tableExtraSubs = "Extra";
            new cExtra().addExtra("SE letter", 1);
            new cdCopyItem { srcTable = "Items" + GlobalClass.DBID }.addItem("ExtraItems", 1, "4.1.2", 0);
            frmBill f = BillWithItems();
            // Source index 1 with statement 1 brings in the extra item 4.1.2, next to the estimate
            // items that BillWithItems took from source 0.
            AddItems(f, 1, "1");
            EditItem(f, "2.1", "Qty", 6.0);
            EditItem(f, "4.1.2", "Qty", 2.0);
            // For 2.1 the saving is 3519 - 2111.58 = 1407.42, and the net 2112 is 2111.58 rounded
            // to a whole number. For 4.1.2, 2 x 5992.88 = 11985.76. The discount is 5% of
            // 47444.88, which is 2372.24, kept as 2372.
            f.bTotals_Click(null, EventArgs.Empty);
            // 6 x 351.93 against the agreed 10 x 351.93 (rounded): a saving.
            Assert.Equal(new[] { 2111.58m, 3519m, 1407.42m, 2112m }, Item(1, "2.1", "AgreedAmount", "AmtAgr", "Savings", "NetAmount"));
            // An extra item has no agreed amount: all of it is excess.
            Assert.Equal(new[] { 2m, 11985.76m, 0m, 11985.76m }, Item(1, "4.1.2", "ItemIn", "AgreedAmount", "AmtAgr", "Excess"));
            // The agreed 5% discount is taken on the estimate items only (2111.58 + 45333.30).
            Assert.Equal(2372m, Convert.ToDecimal(Env.Scalar(GlobalClass.cnEstCurrent, "Select AgreedAmount From BillsItems Where GorI = 7 And EFDescr = 'Discount @5%'")));
            // The up-to-date amount is 2111.58 + 11985.76 + 45333.30 = 59430.64, less the 2372
            // discount = 57058.64. SD is 5% of that, 2852.93 shown as 2853; IT is 2%, 1141.17
            // shown as 1141.
            Assert.Equal(new[] { 57058.64m, 2853m, 1141m, 100m, 3894m }, Bill(1, "UptoDateAmt", "SDAmt", "ITAmt", "EMDDeducted", "TotDed"));
            Assert.Equal(4, Count("Select Count(*) From BillsItems Where Special = 1"));
            Assert.Empty(Env.Messages);
            // The agreed percentage changed later: an enhancement relabels the row, nil removes it.
            new cTenderers().updateAgreementDisc(5);
            f.bTotals_Click(null, EventArgs.Empty);
            Assert.Equal("Enhancement @5%", Env.Scalar(GlobalClass.cnEstCurrent, "Select EFDescr From BillsItems Where GorI = 7"));
            new cTenderers().updateAgreementDisc(0);
            f.bTotals_Click(null, EventArgs.Empty);
            // The check covers both GorI 7 and GorI 8, so no such row is left once the percentage
            // is 0.
            Assert.Equal(0, Count("Select Count(*) From BillsItems Where GorI In (7, 8)"));
        }

        [Fact]
        public void NextBillCarriesTheLastBillForwardAndIsDeleted()
        {
            Agreed("Bill2");
            frmBill f = OpenBill();
            SaveConstants(f);
            f.bNew_Click(null, EventArgs.Empty);
            // A next bill before the last bill has its totals and deductions.
            f.bNew_Click(null, EventArgs.Empty);
            Assert.Contains(Env.Messages, m => m.StartsWith("makeNextBill:"));
            Assert.Equal(1, Count("Select Count(*) From Bills"));
            Assert.Equal(1, new cBill().GetLatestBillNo());
            Env.Messages.Clear();
            // Bill 1 gets the estimate items of statement 1 from source 0; only then is the next
            // New expected to make bill 2.
            AddItems(f, 0, "1");
            f.bNew_Click(null, EventArgs.Empty);
            Assert.Equal(2, GlobalClass.subID);
            Assert.Equal(2, new cBill().GetLatestBillNo());
            EditItem(f, "2.1", "Qty", 15.0);
            // For 2.1, 15 x 351.93 = 5278.95, and 5278.95 - 3519.30 = 1759.65, which is stored as
            // 1760.
            f.bTotals_Click(null, EventArgs.Empty);
            // Only the part done since the last bill is net: 15 x 351.93 less the 3519.30 paid; the item
            // stays analysed for the bill's material and labour.
            Assert.Equal(new[] { 10m, 3519.3m, 1760m, 1m }, Item(2, "2.1", "PQtyLB", "AmountP", "NetAmount", "Analysis"));
            // 4.1.1 keeps the quantity of bill 1, so nothing new is due on it.
            Assert.Equal(0m, Item(2, "4.1.1", "NetAmount")[0]);
            // The up-to-date amount is 5278.95 + 45333.30 = 50612.25, less the 5% discount of 2531
            // (2530.61 rounded) = 48081.25. The figures 46409.6 and 3148 are bill 1's up-to-date
            // amount and deductions, the same figures the final-bill and report tests check.
            Assert.Equal(new[] { 46409.6m, 3148m, 48081.25m }, Bill(2, "SinceLastBillAmt", "LastBillAmtD", "UptoDateAmt"));
            // Env.Answer is set to Yes before the delete, and the asserts after it expect bill 2
            // and its items to be gone.
            Env.Answer = DialogResult.Yes;
            f.bDelete_Click(null, EventArgs.Empty);
            Assert.Equal(0, Count("Select Count(*) From BillsItems Where BillID = 2") + Count("Select Count(*) From Bills Where BillNo = 2"));
            Assert.Equal(1, new cBill().GetLatestBillNo());
            Assert.Equal(1, GlobalClass.subID);
            // Messages starting with "Delete Bill:" are let through; any other message fails the
            // test.
            Assert.Empty(Env.Messages.Where(m => !m.StartsWith("Delete Bill:")));
        }

        [Fact]
        public void FinalBillIsPaidAtAgreedRatesAndEndsTheBills()
        {
            Agreed("Final");
            frmBill f = BillWithItems();
            // Editing the agreed price to 300 gives an agreed amount of 10 x 300 = 3000.
            EditItem(f, "2.1", "AgreedPrice", 300m);
            Assert.Equal(3000m, Item(1, "2.1", "AgreedAmount")[0]);
            // The dates are typed day first, and the Bills row is expected to store them as the
            // same text.
            f.txtBillDate.Text = "01/03/2014";
            f.txtCommDate.Text = "01/10/2013";
            f.txtComplDate.Text = "28/02/2014";
            f.chkFinal.Checked = true;
            f.btnSaveBill_Click(null, EventArgs.Empty);
            // Saving the bill as final puts back the agreed rate 351.93 and the amount 10 x 351.93
            // = 3519.30, replacing the edited 300.
            Assert.Equal(new[] { 351.93m, 3519.3m }, Item(1, "2.1", "AgreedPrice", "AgreedAmount"));
            DataRow b = Rows("Select * From Bills").Rows[0];
            Assert.Equal(new object[] { true, "01/03/2014", "01/10/2013", "28/02/2014" }, new[] { b["Final"], b["BillDate"], b["CommDate"], b["ComplDate"] });
            // 3519.30 + 45333.30 = 48852.60, less the 5% discount of 2443 (2442.63 rounded) =
            // 46409.6.
            Assert.Equal(46409.6m, Bill(1, "UptoDateAmt")[0]);
            Assert.True(GlobalClass.FinalBill);
            f.bNew_Click(null, EventArgs.Empty);
            // Assert.Equal on the whole list requires this refusal to be the only message in the
            // whole test.
            Assert.Equal(new[] { "New Bill: The final bill has already been made" }, Env.Messages);
            Assert.Equal(1, Count("Select Count(*) From Bills"));
        }

        [Fact]
        public void BillReportsShowTheBillRows()
        {
            Agreed("Reports");
            frmBill f = BillWithItems();
            // Report passes the report number as the Tag of a new menu item, which is how
            // report_Click receives the number.
            ReportDocument d = Report(f.report_Click, "18");
            Assert.Equal(@"Reports\Bill.rpt", d.FileName);
            Assert.Equal(1, Convert.ToInt32(d.DataTables[0].Rows[0]["BillNo"]));
            Assert.Equal("Say", d.DataTables[1].Rows[8]["Descr"]);
            Assert.Equal(0m, d.ParameterValues["pSDAmt"]);
            d = Report(f.report_Click, "19");
            Assert.Equal(@"Reports\BillDev.rpt", d.FileName);
            Assert.Equal(5, d.DataTables[1].Rows.Count);
            d = Report(f.report_Click, "21");
            Assert.Equal(@"Reports\Cement.rpt", d.FileName);
            Assert.Equal("16", d.DataTables[1].Rows.Cast<DataRow>().Single(x => x["GorI"].ToString() == "5")["cQty"].ToString());
            foreach (string no in new[] { "23", "24" })
            {
                d = Report(f.report_Click, no);
                Assert.Equal(new[] { "1.1", "2.1.1" }, d.DataTables[1].Select("GorI = 5").Select(r => r["SLNo"].ToString()));
            }
            // d now holds report 24, the last one the loop opened.
            Assert.Equal(@"Reports\RevEst.rpt", d.FileName);
            d = Report(f.report_Click, "25");
            Assert.Equal(@"Reports\BillForm.rpt", d.FileName);
            // Up-to-date amount less this bill's deductions.
            Assert.Equal(46409.6m - 3148m, Convert.ToDecimal(d.DataTables[0].Rows[0]["Payable"]));
            Assert.Empty(Env.Messages);
        }

        [Fact]
        public void BillMaterialAndLabourFollowTheBillQuantities()
        {
            Agreed("ML", true);
            frmBill f = BillWithItems();
            // 4.1.1 drops from 10 to 5 cum, while 2.1 keeps 10.
            EditItem(f, "4.1.1", "Qty", 5.0);
            f.bML_Click(null, EventArgs.Empty);
            // Cement 0.16 t per cum of 4.1.1; labourers 0.6 per cum of 2.1 (10) and 1.6 per cum of 4.1.1 (5).
            Assert.Equal(0.8m, Convert.ToDecimal(Env.Scalar(GlobalClass.cnEstCurrent, "Select Qty From EstMaterials Where MatID = '0101'")));
            // Labourers are 0.6 x 10 + 1.6 x 5 = 6 + 8 = 14, and cement is 0.16 x 5 = 0.8.
            Assert.Equal(14m, Convert.ToDecimal(Env.Scalar(GlobalClass.cnEstCurrent, "Select Qty From EstMaterials Where MatID = '0202'")));
            Env.Pump();
            // The report form is taken from Application.OpenForms only after Env.Pump; Last()
            // picks the newest one.
            ReportDocument d = Doc(Application.OpenForms.OfType<frmShowReport>().Last());
            Assert.Equal(@"Reports\MaterialLabBill.rpt", d.FileName);
            Assert.Equal(1, d.ParameterValues["BillNo"]);
            Assert.Equal("0.8", d.DataTables[0].Select("MatId = '0101'").Single()["cQty"].ToString());
            Assert.Empty(Env.Messages);
        }

        [Fact]
        public void SecondBillMaterialAndLabourReportShowsItsQuantities()
        {
            Agreed("ML2", true);
            frmBill f = BillWithItems();
            f.bNew_Click(null, EventArgs.Empty);
            // New after bill 1 makes bill 2 without any quantity edits, so 4.1.1 stays at 10 cum.
            Assert.Equal(2, GlobalClass.subID);
            f.bML_Click(null, EventArgs.Empty);
            Env.Pump();
            // Cement 0.16 t per cum of 4.1.1 (10 cum), stored under the estimate's sub-estimate 1.
            ReportDocument d = Doc(Application.OpenForms.OfType<frmShowReport>().Last());
            // 0.16 x 10 = 1.6.
            Assert.Equal("1.6", d.DataTables[0].Select("MatId = '0101'").Single()["cQty"].ToString());
            Assert.Empty(Env.Messages);
        }

        [Fact]
        public void ExtraItemStatementWithItemRateMeasurementsAndReports()
        {
            Agreed("Extra");
            // As frmControlPanel.bExtraBlue_Click routes the tables.
            GlobalClass.tableEstItems = "ExtraItems";
            GlobalClass.tableExtraSubs = "Extra";
            GlobalClass.tableAnalysis = "ExtAnalysis";
            GlobalClass.tableMaterials = "ExtMaterials";
            GlobalClass.tableAnalHier = "ExtAnalHier";
            GlobalClass.tableAnalItems = "ExtAnalItems";
            GlobalClass.tableMatItems = "ExtMatItems";
            var x = new frmExtra();
            x.Show();
            x.txtAuthority.Text = "SE letter 12";
            x.bNew_Click(null, EventArgs.Empty);
            x.txtFind.Text = "4.1";
            x.btnFind_Click(null, EventArgs.Empty);
            x.dgMaster.ClearSelection();
            // Every row the find returned is selected except 4.1.1. The assert below expects heads
            // 4 and 4.1 plus item 4.1.2 in statement 1, in SortId order.
            foreach (DataGridViewRow r in x.dgMaster.Rows)
            {
                r.Selected = r.Cells["ItemId"].Value.ToString() != "4.1.1";
            }
            x.btnAdd_Click(null, EventArgs.Empty);
            Assert.Equal(new[] { "4", "4.1", "4.1.2" }, Rows("Select ItemId From ExtraItems Where SubID = 1 Order By SortId").Rows.Cast<DataRow>().Select(r => r[0].ToString()));
            x.bAnal_Click(null, EventArgs.Empty);
            // The analysed rate (5992.88, rounded up to 5992.90) from the Ext tables, shown in frmJust.
            Assert.Equal(5992.9m, Convert.ToDecimal(Env.Scalar(GlobalClass.cnEstCurrent, "Select JustPrice From ExtraItems Where ItemId = '4.1.2'")));
            // Single() also asserts that bAnal opened exactly one frmJust.
            Application.OpenForms.OfType<frmJust>().Single().Close();
            x.bMeas_Click(null, EventArgs.Empty);
            // 2 x 3 x 0.5 gives 3 cum.
            Measure(Application.OpenForms.OfType<frmEstMeas>().Single(), "Floor", "2", "3", "0.5");
            // 3 x 5992.88 = 17978.64, stored as 17979.
            x.bTotals_Click(null, EventArgs.Empty);
            // 3 cum at 5992.88.
            Assert.Equal(17979m, Convert.ToDecimal(Env.Scalar(GlobalClass.cnEstCurrent, "Select Amount From Extra Where SubID = 1")));
            ReportDocument d = Report(x.report_Click, "15");
            Assert.Equal(@"Reports\Extra.rpt", d.FileName);
            // The item and the statement's total.
            Assert.Equal(new[] { 17979m, 17979m }, d.DataTables[0].Select("GorI >= 5").Select(r => Convert.ToDecimal(r["AgreedAmount"])));
            // Report 1001 is the statement's measurement report; Qty1 carries the 3 cum as text.
            d = Report(x.report_Click, "1001");
            Assert.Equal("Extra Items Stmt.No.1", d.ParameterValues["pStmtOf"]);
            Assert.Equal("3", d.DataTables[0].Select("GorI = 5").Single()["Qty1"]);
            // ReportNo is set before frmShowReport is made, and the form reads it when shown,
            // without going through a menu item.
            GlobalClass.ReportNo = 120;
            var j = new frmShowReport();
            j.Show();
            d = Doc(j);
            Assert.Equal("Extra Item Statement 1", d.ParameterValues["pJustOf"]);
            Assert.Equal(5992.9m, Convert.ToDecimal(d.DataTables[0].Select("GorI = 5").Single()["JustPrice"]));
            Assert.Empty(Env.Messages);
            // No more items once the statement is closed.
            int rows = Count("Select Count(*) From ExtraItems");
            x.chkClosed.Checked = true;
            x.btnSaveStmt_Click(null, EventArgs.Empty);
            // Every found row is selected, so only the closed statement can stop the add, and the
            // row count must stay the same.
            x.dgMaster.SelectAll();
            x.btnAdd_Click(null, EventArgs.Empty);
            Assert.Equal(new[] { "Add Items: Statement No. 1 is closed" }, Env.Messages);
            Assert.Equal(rows, Count("Select Count(*) From ExtraItems"));
        }

        [Fact]
        public void SubstitutedItemStatementWithQuantitiesRatesAndReport()
        {
            Agreed("Subs");
            // The schedule's 2.2 put in place of the estimate's 2.1: the pair goes to EstItems2 and
            // SubsItems, linked by EstItemID.
            frmSubs s = Substitute("2.1", "2.2", "SE letter 7");
            Assert.Equal(Env.Scalar(GlobalClass.cnEstCurrent, "Select EstItemID From EstItems2 Where ItemId = '2.1'").ToString(),
                Env.Scalar(GlobalClass.cnEstCurrent, "Select EstItemID From SubsItems Where ItemId = '2.2'").ToString());
            // The handler is called by hand so that dgItems holds the statement's pair that
            // SetCells then edits.
            s.dgStmts_SelectionChanged(null, EventArgs.Empty);
            SetCells(s.dgItems.Rows[0], "Qty", 10.0, "SQty", 12.0, "SAgreedPrice", 180m, "SHBDescr", "hard soil");
            s.bSave_Click(null, EventArgs.Empty);
            // The estimate side is 10 x 351.93 = 3519.30, kept as 3519. The substitute side is 12
            // x 180 = 2160, and the statement amount counts only the substitute side.
            Assert.Equal(3519m, Convert.ToDecimal(Env.Scalar(GlobalClass.cnEstCurrent, "Select AgreedAmount From EstItems2")));
            Assert.Equal(2160m, Convert.ToDecimal(Env.Scalar(GlobalClass.cnEstCurrent, "Select AgreedAmount From SubsItems")));
            Assert.Equal(2160m, Convert.ToDecimal(Env.Scalar(GlobalClass.cnEstCurrent, "Select Amount From Subs Where SubID = 1")));
            ReportDocument d = Report(s.report_Click, "17");
            Assert.Equal(@"Reports\Substd.rpt", d.FileName);
            DataRow r = d.DataTables[0].Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { "2.1", "2.2", "hard soil" }, new[] { r["ItemId"], r["SItemId"], r["SHBDescr"] });
            Assert.Equal("SE letter 7", Env.Scalar(GlobalClass.cnEstCurrent, "Select Authority From Subs"));
            Assert.Empty(Env.Messages);
            // A closed statement keeps its quantities.
            s.chkClosed.Checked = true;
            s.btnSaveStmt_Click(null, EventArgs.Empty);
            // The closed statement is expected to reject this 20, leaving SQty at 12.
            SetCells(s.dgItems.Rows[0], "SQty", 20.0);
            s.bSave_Click(null, EventArgs.Empty);
            Assert.Equal(new[] { "Substituted Items: Statement No. 1 is closed" }, Env.Messages);
            Assert.Equal(12m, Convert.ToDecimal(Env.Scalar(GlobalClass.cnEstCurrent, "Select Qty From SubsItems")));
            Env.Answer = DialogResult.Yes;
            // One Yes answer is expected to remove the statement together with its rows in
            // SubsItems and EstItems2.
            s.bDelete_Click(null, EventArgs.Empty);
            Assert.Equal(0, Count("Select Count(*) From SubsItems") + Count("Select Count(*) From EstItems2") + Count("Select Count(*) From Subs"));
        }

        [Fact]
        public void SubstituteLeadBeyondTwentyIsPricedBandByBand()
        {
            Agreed("SubsLead");
            // The schedule's 2.2 as a lead item: 100 up to 5, then 20, 15 and 10 a unit of lead.
            Env.Scalar(GlobalClass.cnMaster, "Update ItemsC2012 Set LeadType = 1, R5 = 100, R10 = 20, R20 = 15, R21 = 10 Where ItemId = '2.2'");
            frmSubs s = Substitute("2.1", "2.2", "");
            s.dgStmts_SelectionChanged(null, EventArgs.Empty);
            // A lead of 25 spans four bands: the flat first 5, then 5 units to 10, 10 units to 20
            // and 5 units beyond 20. With SQty 1, the rate equals the amount.
            SetCells(s.dgItems.Rows[0], "SQty", 1.0, "SLead", 25.0);
            s.bSave_Click(null, EventArgs.Empty);
            // 100 + 5 x 20 + 10 x 15 + 5 x 10.
            Assert.Equal(400m, Convert.ToDecimal(Env.Scalar(GlobalClass.cnEstCurrent, "Select AgreedPrice From SubsItems")));
            Assert.Empty(Env.Messages);
        }

        [Fact]
        public void SubstituteMeasurementsReachTheStatementWhenTheSheetCloses()
        {
            Agreed("SubsMeas");
            frmSubs s = Substitute("4.1.1", "4.1.2", "");
            s.bMeas_Click(null, EventArgs.Empty);
            Measure(Application.OpenForms.OfType<frmEstMeas>().Single(), "Floor", "1", "5", "1.5");
            // Measure closes the sheet, and dgItems already shows 1 x 5 x 1.5 = 7.5.
            Assert.Equal(7.5m, Convert.ToDecimal(s.dgItems.Rows[0].Cells["SQty"].Value));
            // 7.5 cum at 5992.88.
            Assert.Equal(44947m, Convert.ToDecimal(Env.Scalar(GlobalClass.cnEstCurrent, "Select Amount From Subs Where SubID = 1")));
            Assert.Empty(Env.Messages);
        }

        /// <summary>
        /// A sample estimate (2.1 and 4.1.1, 10 cum each) locked, with TS and agreement numbers and
        /// one bidder chosen at the estimate rates with a 5% discount; justified = its analyses
        /// copied as the first visit to the justification does (frmControlPanel.doCopyAnal).
        /// </summary>
        static void Agreed(string name, bool justified = false)
        {
            // Env.Start runs before NewEstimate, and every test's data is built from here on.
            Env.Start();
            Env.NewEstimate(name);
            // The source is the schedule table named from GlobalClass.DBID; the substitution tests
            // edit and read that table as ItemsC2012.
            var copy = new cdCopyItem { srcTable = "Items" + GlobalClass.DBID };
            copy.addItem("EstItems", 1, "2.1", 0);
            copy.addItem("EstItems", 1, "4.1.1", 0);
            // The sub-head 4.1 and the missing heads are added after the items they belong under.
            copy.addSubHead("EstItems", 1, "4.1");
            copy.addMissingSHead("EstItems", 1);
            // Only item rows (GorI 5) get quantity 10, not the heads.
            foreach (DataRow r in Rows("Select ID From EstItems Where GorI = 5").Rows)
            {
                new cdEstItems().updateQty(Convert.ToInt64(r["ID"]), 10);
            }
            new cdSLNo().EstSLNo();
            var totals = new cEstSubTotals();
            // The order matters for the amounts: item amounts first, then subtotals, then estimate
            // totals.
            totals.updateAmount("EstItems", 1);
            totals.EstSubTotals();
            totals.EstTotals();
            if (justified)
            {
                new cCopyAnalysis().doCopyAnalysis();
                new cEstMat().DistrbLeadInAnal();
                new cPostAnalEst().UpdateAnal(false);
            }
            var format = new cdFormat();
            // The estimate is locked before its format and agreement are saved.
            format.lockEstimate(1);
            format.saveFormat(new cFormat { EstName = name, EstDesc = "Road works", CostIndxOn = "SR", ContOn = "All", TSNo = "TS/1", AgreeNo = "AG/1", TenderType = true });
            var t = new cTenderers();
            t.addTenderer(new cCompany { CompanyName = "Builder" });
            t.addTendererRates();
            // -5 is the 5% discount; the bill tests later see it as the Discount @5% row.
            t.saveAgreement(-5, "Builder");
            new cLowestQuoted().doMakeAgreedRate();
            // getEstParams loads the agreement into GlobalClass, and the assert stops a test early
            // if AG/1 did not arrive.
            t.getEstParams();
            Assert.Equal("AG/1", GlobalClass.AGREE);
        }

        static frmBill OpenBill()
        {
            var f = new frmBill();
            f.Show();
            return f;
        }

        /// <summary>SD 5%, IT 2%, EMD 100, the rest 0.</summary>
        static void SaveConstants(frmBill f)
        {
            // The grid is loaded only if it is not bound yet, so a grid a test has already opened
            // is reused as it stands.
            if (f.dgConst.DataSource == null) f.bConst_Click(null, EventArgs.Empty);
            DataRow r = ((DataTable)f.dgConst.DataSource).Rows[0];
            // Every non-string column is zeroed first so that no DBNull is left; a row with blanks
            // is what the first test shows being refused.
            foreach (DataColumn c in r.Table.Columns)
            {
                if (c.DataType != typeof(string)) r[c] = 0;
            }
            r["SDDeduc"] = 5;
            r["TaxIT"] = 2;
            r["EMD"] = 100;
            f.btnSaveConst_Click(null, EventArgs.Empty);
        }

        /// <summary>Bill 1 with the estimate's items, at the agreed quantities.</summary>
        static frmBill BillWithItems()
        {
            frmBill f = OpenBill();
            SaveConstants(f);
            f.bNew_Click(null, EventArgs.Empty);
            AddItems(f, 0, "1");
            return f;
        }

        static void AddItems(frmBill f, int src, string stmt)
        {
            // The source index picks which items the grid offers: 0 for the estimate and 1 for the
            // extra item in the tests above.
            f.cbSrc.SelectedIndex = src;
            f.txtStmt.Text = stmt;
            f.btnShowSrc_Click(null, EventArgs.Empty);
            // Every shown row is selected, so all items of that statement are added.
            f.dgSrc.SelectAll();
            f.btnAdd_Click(null, EventArgs.Empty);
        }

        static void EditItem(frmBill f, string itemId, string column, object value)
        {
            // Single() requires exactly one grid row with that ItemId.
            DataGridViewRow r = f.dgItems.Rows.Cast<DataGridViewRow>().Single(x => x.Cells["ItemId"].Value.ToString() == itemId);
            r.Cells[column].Value = value;
            // Setting Value in code does not raise CellEndEdit, so the handler is called here with
            // that cell's column and row.
            f.dgItems_CellEndEdit(f.dgItems, new DataGridViewCellEventArgs(r.Cells[column].ColumnIndex, r.Index));
        }

        static void Pick(DataGridView dg, string itemId)
        {
            // Setting CurrentCell makes the first row with that ItemId the current one; First()
            // throws if there is none.
            dg.CurrentCell = dg.Rows.Cast<DataGridViewRow>().First(r => r.Cells["ItemId"].Value.ToString() == itemId).Cells["ItemId"];
        }

        /// <summary>
        /// frmSubs with the tables routed as frmControlPanel.bSubsBlue_Click routes them, and a new
        /// statement on that authority in which the schedule's item stands for the estimate's.
        /// </summary>
        static frmSubs Substitute(string estItem, string masterItem, string authority)
        {
            // Only these two tables are routed here; the others keep whatever they held before.
            GlobalClass.tableEstItems = "SubsItems";
            GlobalClass.tableExtraSubs = "Subs";
            var s = new frmSubs();
            s.Show();
            s.txtAuthority.Text = authority;
            s.bNew_Click(null, EventArgs.Empty);
            s.txtFind.Text = masterItem;
            s.btnFind_Click(null, EventArgs.Empty);
            Pick(s.dgEst, estItem);
            Pick(s.dgMaster, masterItem);
            s.btnAdd_Click(null, EventArgs.Empty);
            return s;
        }

        static void SetCells(DataGridViewRow r, params object[] nameValue)
        {
            // Arguments come in name and value pairs; an odd count throws at nameValue[i + 1].
            for (int i = 0; i < nameValue.Length; i += 2)
            {
                r.Cells[(string)nameValue[i]].Value = nameValue[i + 1];
            }
        }

        /// <summary>One measurement row N x L x B through frmEstMeas's own handlers, saved and closed.</summary>
        static void Measure(frmEstMeas m, string descr, string n, string l, string b)
        {
            // The sheet's handlers and grid are private, so they are reached by reflection.
            Invoke(m, "bNew_Click", null, EventArgs.Empty);
            var g = (DataGridView)typeof(frmEstMeas).GetField("dgMeas", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(m);
            string[] values = { descr, n, l, b };
            // The first four cells take the description, N, L and B in that order.
            for (int i = 0; i < values.Length; i++) g.Rows[0].Cells[i].Value = values[i];
            // The end-of-edit handler runs once, for column 3 of row 0, after all four values are
            // in.
            Invoke(m, "dgMeas_CellEndEdit", null, new DataGridViewCellEventArgs(3, 0));
            Invoke(m, "bSave_Click", null, EventArgs.Empty);
            m.Close();
        }

        static void Invoke(Form f, string handler, params object[] args)
        {
            // Only non-public instance methods are found; a wrong name gives null from GetMethod
            // and a NullReferenceException here.
            f.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, args);
        }

        static ReportDocument Report(EventHandler handler, string no)
        {
            handler(new ToolStripMenuItem { Tag = no }, EventArgs.Empty);
            // Last() takes the newest frmShowReport, which works because Doc closes each form
            // after reading it.
            return Doc(Application.OpenForms.OfType<frmShowReport>().Last());
        }

        /// <summary>The report a frmShowReport shows in its viewer; the form is closed.</summary>
        static ReportDocument Doc(frmShowReport f)
        {
            // The viewer is a private field and its ReportSource is read by reflection. The form
            // is closed only after the document has been taken from it.
            object viewer = typeof(frmShowReport).GetField("CrystalReportViewer1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
            var doc = (ReportDocument)viewer.GetType().GetProperty("ReportSource").GetValue(viewer);
            f.Close();
            return doc;
        }

        static decimal[] Item(int bill, string itemId, params string[] cols)
        {
            // The SQL is built by concatenation. Rows[0] throws if no row matches, and
            // Convert.ToDecimal throws on a DBNull column.
            DataRow r = Rows("Select * From BillsItems Where BillID = " + bill + " And ItemId = '" + itemId + "'").Rows[0];
            return cols.Select(c => Convert.ToDecimal(r[c])).ToArray();
        }

        static decimal[] Bill(int bill, params string[] cols)
        {
            DataRow r = Rows("Select * From Bills Where BillNo = " + bill).Rows[0];
            return cols.Select(c => Convert.ToDecimal(r[c])).ToArray();
        }

        static int Count(string sql)
        {
            // Convert.ToInt32 accepts the Int32 the reader gives for Count(*) as well as a wider
            // integer.
            return Convert.ToInt32(Env.Scalar(GlobalClass.cnEstCurrent, sql));
        }

        static DataTable Rows(string sql)
        {
            var dt = new DataTable();
            // The adapter built from a connection string has its own connection, which it opens
            // only for the Fill.
            new System.Data.SqlServerCe.SqlCeDataAdapter(sql, GlobalClass.cnsEstCurrent).Fill(dt);
            return dt;
        }
    }
}
