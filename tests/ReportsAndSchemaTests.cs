// Reports through frmShowReport and frmShowComp on estimates built with the first commit's code
// (the viewer's ReportDocument holds the rows and parameters), the substituted-item statement
// builder, and the master lists of the sample schedule (items, a location's market rates).
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using Xunit;

namespace Esta12.Tests
{
    public class ReportsAndSchemaTests
    {
        [Fact]
        public void DetailedEstimateShowsTheItemsAndTheOfficeHeader()
        {
            // BuildEstimate copies headings 2 and 4 along with the items and sets each item's
            // quantity to 10. Item 4.1.1 (master price 4533.33) therefore reaches the report as 10
            // × 4533.33 = 45333.3, which the report holds as 45333.
            BuildEstimate("Det", "2.1", "4.1.1");
            ReportDocument r = Print(1);
            Assert.Equal(@"Reports\estDetIteme.rpt", r.FileName);
            DataRow item = Row(r.DataTables[0], "4.1.1");
            Assert.Equal(10.0, Convert.ToDouble(item["Qty"]));
            Assert.Equal(45333m, Convert.ToDecimal(item["OriginalAmount"]));
            Assert.Contains(r.DataTables[0].Rows.Cast<DataRow>(), x => x["ItemId"].ToString() == "2.1");
            Assert.Equal("Abstract of Cost-Original Estimate", r.ParameterValues["pHead"]);
            // The header parameters are compared with the Branch row of the current estimate, not
            // with fixed values, so the test follows whatever the sample branch holds.
            Assert.Equal(Env.Scalar(GlobalClass.cnEstCurrent, "Select State From Branch").ToString(), r.ParameterValues["pState"]);
            Assert.Equal(Convert.ToBoolean(Env.Scalar(GlobalClass.cnEstCurrent, "Select UserType From Branch")), r.ParameterValues["pShowHeader"]);
            // Only the presence of pStamp6 is checked here, not its value.
            Assert.True(r.ParameterValues.ContainsKey("pStamp6"));
            Assert.Empty(Env.Messages);
        }

        [Fact]
        public void CementStatementsListOnlyItemsWithCementAndTheirHeadings()
        {
            BuildEstimate("Cem", "2.1", "4.1.1");
            // The justification statement reuses CementItem and flags every justified item.
            Print(12);
            // Report 12 is printed for its side effect: afterwards item 2.1 carries CementItem = 1
            // in EstItems.
            Assert.Equal(1L, Convert.ToInt64(Env.Scalar(GlobalClass.cnEstCurrent, "Select CementItem From EstItems Where ItemId = '2.1'")));

            // Report 22 loads Bitumen.rpt, and its rows are only heading 4 and item 4.1.1, so item
            // 2.1 and heading 2 are left out. The cQty of 16 for a quantity of 10 is compared to
            // six decimal places.
            ReportDocument r = Print(22);
            Assert.Equal(@"Reports\Bitumen.rpt", r.FileName);
            DataTable rows = r.DataTables[0];
            Assert.Equal(new[] { "4", "4.1.1" }, rows.Rows.Cast<DataRow>().Select(x => x["ItemId"].ToString()).ToArray());
            Assert.Equal(16.0, Convert.ToDouble(Row(rows, "4.1.1")["cQty"]), 6);

            // Bill 1 of the same items: report 21 reads the bill's rows.
            var bill = new cBill { srcTable = "EstItems" };
            // makeFirstBill runs before the items are copied, so that copyItem2Bill has a bill to
            // write into.
            bill.makeFirstBill();
            // Only GorI = 5 rows are copied into the bill; headings are not.
            foreach (DataRow e in Table("Select ID, ItemId, SLNo From EstItems Where GorI = 5").Rows)
            {
                bill.copyItem2Bill(1, 1, e["SLNo"].ToString(), Convert.ToInt64(e["ID"]), e["ItemId"].ToString());
            }
            // Every bill row is flagged, yet the second data table of report 21 still lacks the
            // row whose description starts with "Excavation". So the flag alone does not admit a
            // row to that table.
            Env.Scalar(GlobalClass.cnEstCurrent, "Update BillsItems Set CementItem = 1");
            r = Print(21);
            Assert.Equal(@"Reports\Cement.rpt", r.FileName);
            // Report 21 puts the bill's rows in its second data table, index 1, not the first.
            DataTable billRows = r.DataTables[1];
            Assert.DoesNotContain(billRows.Rows.Cast<DataRow>(), x => x["Descr"].ToString().StartsWith("Excavation"));
            Assert.Equal(16.0, Convert.ToDouble(billRows.Rows.Cast<DataRow>().Single(x => x["GorI"].ToString() == "5")["cQty"]), 6);
            Assert.Empty(Env.Messages);
        }

        [Fact]
        public void ComparativeStatementPagesTheBiddersThreeToAPage()
        {
            BuildEstimate("Comp", "2.1", "4.1.1");
            var t = new cTenderers();
            string[] names = { "Delta", "Alpha", "Charlie", "Bravo" };
            // Bidder i quotes 100 × (i + 1) on each GorI = 5 row: Delta 100, Alpha 200, Charlie
            // 300, Bravo 400. Each bidder's total is updated before the next bidder is added.
            for (int i = 0; i < names.Length; i++)
            {
                t.addTenderer(new cCompany { CompanyName = names[i] });
                t.addTendererRates();
                foreach (DataRow rate in t.getTendererRates().Rows)
                {
                    if (rate["GorI"].ToString() == "5")
                    {
                        t.updateTendererRate(Convert.ToInt64(rate["ID"]), 100 * (i + 1));
                    }
                }
                t.updateTendererTotal(0);
            }
            // Ranks are computed once, after all four totals exist.
            t.updateTendererRank();

            var f = new frmShowComp();
            f.Show();
            Env.Pump();
            var r = (ReportDocument)Viewer(f).ReportSource;
            f.Close();
            // The bidder names come back sorted alphabetically, not in the order they were added.
            // The array may be longer than four, so only its first four entries are compared.
            Assert.Equal(new[] { "Alpha", "Bravo", "Charlie", "Delta" }, ((string[])r.ParameterValues["pTenderer"]).Take(4).ToArray());
            // Delta's rate of 100 is the lowest, which makes it the lowest bidder even though it
            // is listed last.
            Assert.StartsWith("Delta has quoted the lowest amount", r.ParameterValues["pLowest"].ToString());
            var item = r.DataTables[0].Rows.Cast<DataRow>().Where(x => x["SortId"].ToString() == "04000101").ToList();
            // Page 1: Alpha (200), Bravo (400), Charlie (300); page 2: Delta (100) alone.
            DataRow p1 = item.Single(x => Convert.ToInt32(x["PageNo"]) == 1);
            Assert.Equal(new[] { 200m, 400m, 300m }, new[] { "R1", "R2", "R3" }.Select(c => Convert.ToDecimal(p1[c])).ToArray());
            // A2 is the second bidder's amount: Bravo's 400 × quantity 10 = 4000.
            Assert.Equal(4000m, Convert.ToDecimal(p1["A2"]));
            DataRow p2 = item.Single(x => Convert.ToInt32(x["PageNo"]) == 2);
            Assert.Equal(100m, Convert.ToDecimal(p2["R1"]));
            // Slots on a page with no bidder hold DBNull rather than zero.
            Assert.Equal(DBNull.Value, p2["R2"]);
            Assert.Empty(Env.Messages);
        }

        [Fact]
        public void ScheduleOfWorkBeforeAnyTotalHasNoAmountInWords()
        {
            // No items are added and no totals are run, so TotAftCI has no value when the report
            // is printed.
            Env.Start();
            Env.NewEstimate("NoTotal");
            ReportDocument r = Print(2);
            // TotAftCI is still empty: the total parameters are left out, the rest is shown.
            Assert.Contains(Env.Messages, m => m.StartsWith("setParametersNit: "));
            Assert.Equal(@"Reports\estDetNit.rpt", r.FileName);
            Assert.False(r.ParameterValues.ContainsKey("pTotal"));
            Assert.False(r.ParameterValues.ContainsKey("pSayinWords"));
            Assert.True(r.ParameterValues.ContainsKey("pState"));
        }

        [Fact]
        public void SubstitutedItemIsPairedWithTheEstimateItemItReplaces()
        {
            BuildEstimate("Subs", "4.1.1");
            var add = new cSubsItemAdd();
            // tableEstItems is switched before each addThisItem call. The estimate's own row for
            // 4.1.1 is copied into EstItems2, and the master row is copied into SubsItems.
            GlobalClass.tableEstItems = "EstItems2";
            add.addThisItem(GlobalClass.estName, "EstItems", new clsSortID().SortID("4.1.1"), "0", "1", GlobalClass.cnEstCurrent);
            GlobalClass.tableEstItems = "SubsItems";
            // The literal sort id 04000102 is the master row that comes back as SItemId 4.1.2.
            add.addThisItem(GlobalClass.DBID, "Items" + GlobalClass.DBID, "04000102", "0", "1", GlobalClass.cnMaster);
            // doSlNo runs after both rows exist, which is what gives the pair a non-empty SSLNo.
            add.doSlNo();

            // getSubsItems(1) returns each substituted item beside the estimate item it replaces.
            // Single() requires exactly one such pair.
            DataRow pair = new cSubs().getSubsItems(1).Rows.Cast<DataRow>().Single();
            Assert.Equal("4.1.1", pair["ItemId"]);
            Assert.Equal(10.0, Convert.ToDouble(pair["Qty"]));
            Assert.Equal("4.1.2", pair["SItemId"]);
            Assert.Equal(5992.88m, Convert.ToDecimal(pair["SAgreedPrice"]));
            Assert.NotEqual("", pair["SSLNo"].ToString());
            Assert.Empty(Env.Messages);
        }

        [Fact]
        public void MasterItemsOfAHeadingAndTheNonScheduleList()
        {
            Env.Start();
            var e = new cEditItem();
            // getItems returns the heading itself followed by the items under it, in order.
            Assert.Equal(new[] { "2", "2.1", "2.2" }, e.getItems("2", false).Rows.Cast<DataRow>().Select(x => x["ItemId"].ToString()).ToArray());
            Assert.Equal(new[] { "4", "4.1", "4.1.1", "4.1.2" }, e.getItems("4", false).Rows.Cast<DataRow>().Select(x => x["ItemId"].ToString()).ToArray());
            Assert.Equal(4533.33m, Convert.ToDecimal(Row(e.getItems("4", false), "4.1.1")["Price"]));
            // Every sample item is a schedule item.
            Assert.Empty(e.getItems("", true).Rows);
            // A null heading is not handled: it throws NullReferenceException rather than
            // returning an empty table.
            Assert.Throws<NullReferenceException>(() => e.getItems(null, true));
        }

        [Fact]
        public void MarketRatesOfALocation()
        {
            Env.Start();
            var m = new cMktRates();
            Assert.True(m.locationExists("Sample Town"));
            Assert.False(m.locationExists("Nowhere"));
            long loc = m.getLocationID("Sample Town");
            DataTable all = m.getMarketRates(loc, 0);
            // A second argument of 0 returns all 14 material rows of the location.
            Assert.Equal(14, all.Rows.Count);
            DataRow cement = all.Rows.Cast<DataRow>().Single(x => x["MatID"].ToString() == "0101");
            Assert.Equal(6000m, Convert.ToDecimal(cement["Price"]));
            // Each row carries both the master Price (6000 for material 0101) and the location's
            // MktPrice (6600).
            Assert.Equal(6600m, Convert.ToDecimal(cement["MktPrice"]));
            // A second argument of 2 narrows the list to materials 0201 and 0202.
            Assert.Equal(new[] { "0201", "0202" }, m.getMarketRates(loc, 2).Rows.Cast<DataRow>().Select(x => x["MatID"].ToString()).ToArray());
            // An unknown name has no ID: the caller must check it first.
            Assert.Throws<NullReferenceException>(() => m.getLocationID("Nowhere"));
            Assert.Empty(Env.Messages);
        }

        // A new estimate holding the given schedule items (and their main headings), 10 of each,
        // with amounts, totals and serial numbers worked out.
        static void BuildEstimate(string name, params string[] items)
        {
            Env.Start();
            Env.NewEstimate(name);
            var copy = new cdCopyItem { srcTable = "Items" + GlobalClass.DBID };
            foreach (string id in items)
            {
                // addItem copies one master item into EstItems.
                copy.addItem("EstItems", 1, id, 0);
            }
            // addMissingSHead then adds the headings that the copied items need.
            copy.addMissingSHead("EstItems", 1);
            // Only item rows (GorI = 5) get a quantity. Headings keep none.
            foreach (DataRow r in Table("Select ID From EstItems Where GorI = 5").Rows)
            {
                new cdEstItems().updateQty(Convert.ToInt64(r["ID"]), 10);
            }
            var totals = new cEstSubTotals();
            // The amounts are recomputed from the quantities just set. Subtotals and totals are
            // then run in that order, and serial numbers come last.
            totals.updateAmount("EstItems", 1);
            totals.EstSubTotals();
            totals.EstTotals();
            new cdSLNo().EstSLNo();
        }

        static ReportDocument Print(int reportNo)
        {
            // frmShowReport reads the static GlobalClass.ReportNo when it loads, so the number
            // must be set before the form is shown.
            GlobalClass.ReportNo = reportNo;
            var f = new frmShowReport();
            f.Show();
            // Pumping messages lets the form's load handlers build the report before ReportSource
            // is read.
            Env.Pump();
            // The ReportDocument is taken before the form closes and stays usable to the caller
            // afterwards.
            var r = (ReportDocument)Viewer(f).ReportSource;
            f.Close();
            return r;
        }

        static CrystalReportViewer Viewer(Form f)
        {
            // The viewer is a private field, reached by reflection. If no field has this name,
            // GetField returns null and GetValue throws NullReferenceException.
            return (CrystalReportViewer)f.GetType().GetField("CrystalReportViewer1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        }

        static DataRow Row(DataTable t, string itemId)
        {
            // Single() throws when an item id is absent or appears more than once.
            return t.Rows.Cast<DataRow>().Single(x => x["ItemId"].ToString() == itemId);
        }

        static DataTable Table(string sql)
        {
            var dt = new DataTable();
            // The query runs on its own adapter built from the connection string cnsEstCurrent,
            // not through the shared open connection.
            new System.Data.SqlServerCe.SqlCeDataAdapter(sql, GlobalClass.cnsEstCurrent).Fill(dt);
            return dt;
        }
    }
}
