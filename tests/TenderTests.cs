// The tender and agreement module on a locked sample estimate (items 2.1 and 4.1.1, 10 cum each:
// estimate 3519 + 45333 = 48852): bidders, rates, totals and ranks, comparative and lowest-quoted
// statements, the agency and agreed rates, the schedule for agreement, the award letter and the
// other letters.
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Xunit;

namespace Esta12.Tests
{
    public class TenderTests
    {
        /// <summary>
        /// Binding flags that let Report, Field and Call reach private or public instance members
        /// by name, since the tests read a form's report field and text boxes and invoke handlers
        /// that are not visible to them.
        /// </summary>
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        /// <summary>
        /// Builds a fresh estimate, saves its format and locks it, copies in items 2.1 and 4.1.1,
        /// then recomputes the totals; itemRate goes into TenderType, so true gives an item-rate
        /// estimate and false a percentage one. Every test starts here, so each tender form opens
        /// on the same estimate of 48852.
        /// </summary>
        static void Sample(string name, bool itemRate)
        {
            Env.Start();
            Env.NewEstimate(name);
            var f = new cdFormat();
            f.saveFormat(new cFormat { EstName = name, EstDesc = "Sample road works", CostIndxOn = "SR", ContOn = "All", TSNo = "TS/8", TenderType = itemRate });
            f.lockEstimate(1);
            var copy = new cdCopyItem { srcTable = "ItemsC2012" };
            // The last argument 0 adds each item as it stands; a later test passes 1 to add a
            // second occurrence of 2.1.
            copy.addItem("EstItems", 1, "2.1", 0);
            copy.addItem("EstItems", 1, "4.1.1", 0);
            copy.addMissingSHead("EstItems", 1);
            // Sets quantity 10 on every EstItems row with GorI 5, which gives the 10 cum per item
            // behind 3519 and 45333.
            foreach (DataRow r in Rows("Select ID From EstItems Where GorI = 5").Rows)
            {
                new cdEstItems().updateQty(Convert.ToInt64(r["ID"]), 10);
            }
            // Quantities are set before updateAmount runs, and the subtotals and totals follow the
            // amounts, so the figures read later already include the quantity of 10.
            var t = new cEstSubTotals();
            t.updateAmount("EstItems", 1);
            t.EstSubTotals();
            t.EstTotals();
            // Runs last, after the estimate totals are computed.
            new cTenderers().getEstParams();
        }

        /// <summary>
        /// Fills a table from a query on the current estimate connection; used when a test needs
        /// several columns of one row.
        /// </summary>
        static DataTable Rows(string sql)
        {
            var dt = new DataTable();
            new System.Data.SqlServerCe.SqlCeDataAdapter(sql, GlobalClass.cnEstCurrent).Fill(dt);
            return dt;
        }

        /// <summary>
        /// Reads one value through Env.Scalar as a decimal, so counts, IDs, ranks and amounts all
        /// compare against decimal literals.
        /// </summary>
        static decimal Num(string sql)
        {
            return Convert.ToDecimal(Env.Scalar(GlobalClass.cnEstCurrent, sql));
        }

        /// <summary>
        /// Drives the form as a user would: it fills name, address and phone, adds the bidder,
        /// types the two item rates into the grid, then sets the enhancement and runs bTotal to
        /// store total, net and ranks. Rates on any other grid rows are left as they are.
        /// </summary>
        static void AddBidder(frmTenderers f, string name, string phone, decimal rate21, decimal rate411, string enhance)
        {
            f.txtName.Text = name;
            f.txtAddress.Text = "Sample town";
            f.txtPhone.Text = phone;
            f.bAdd_Click(null, EventArgs.Empty);
            foreach (DataGridViewRow row in f.dgRates.Rows)
            {
                string id = row.Cells["ItemId"].Value.ToString();
                if (id == "2.1" || id == "4.1.1")
                {
                    row.Cells["Rate"].Value = id == "2.1" ? rate21 : rate411;
                    // Setting Value from code does not raise CellEndEdit, so the handler is called
                    // by hand to make the form take up each typed rate.
                    f.dgRates_CellEndEdit(f.dgRates, new DataGridViewCellEventArgs(row.Cells["Rate"].ColumnIndex, row.Index));
                }
            }
            // A signed percentage: "-2" is a 2% rebate, so Alpha's 47400 becomes 47400 - 948 =
            // 46452.
            f.txtEnhance.Text = enhance;
            f.bTotal_Click(null, EventArgs.Empty);
        }

        /// <summary>Alpha: 3400 + 44000 = 47400, rebate 2% gives 46452; Beta: 3600 + 45000 = 48600.</summary>
        static frmTenderers TwoBidders(string name)
        {
            // The form is shown before any bidder is added, because the tests drive it through its
            // controls and grid.
            Sample(name, true);
            var f = new frmTenderers();
            f.Show();
            AddBidder(f, "Alpha Builders", "111", 340, 4400, "-2");
            AddBidder(f, "Beta Constructions", "222", 360, 4500, "0");
            return f;
        }

        /// <summary>
        /// Makes the Name cell of the matching row current; First throws if no row matches. The
        /// tests then call CellClick with null arguments, so that handler works from the current
        /// row.
        /// </summary>
        static void Select(DataGridView dg, string name)
        {
            dg.CurrentCell = dg.Rows.Cast<DataGridViewRow>().First(r => r.Cells["Name"].Value.ToString() == name).Cells["Name"];
        }

        /// <summary>
        /// Takes the last open form of type T, relying on it being the one the button just clicked
        /// opened.
        /// </summary>
        static T Opened<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Last();
        }

        /// <summary>
        /// Reads the form's private field r, so tests can check the parameters and data tables
        /// handed to the report without rendering it.
        /// </summary>
        static ReportDocument Report(Form f)
        {
            return (ReportDocument)f.GetType().GetField("r", Any).GetValue(f);
        }

        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, Any).GetValue(o);
        }

        /// <summary>
        /// Invokes a handler by name as (sender, EventArgs.Empty); sender defaults to null.
        /// </summary>
        static void Call(object o, string method, object sender = null)
        {
            o.GetType().GetMethod(method, Any).Invoke(o, new object[] { sender, EventArgs.Empty });
        }

        [Fact]
        public void ItemRateBidsGiveTotalsAndRanksAndADuplicateIsRefused()
        {
            var f = TwoBidders("Bids");
            // Alpha's total is 340 x 10 + 4400 x 10 = 47400, and its lower net of 46452 ranks it
            // first against Beta's 48600.
            Assert.Equal(47400m, Num("Select Total From Tenderer Where Name = 'Alpha Builders'"));
            Assert.Equal(46452m, Num("Select Net From Tenderer Where Name = 'Alpha Builders'"));
            Assert.Equal(48600m, Num("Select Net From Tenderer Where Name = 'Beta Constructions'"));
            Assert.Equal(1m, Num("Select Rank From Tenderer Where Name = 'Alpha Builders'"));
            // A 5% rebate brings Beta to 48600 - 2430 = 46170, below Alpha.
            f.txtEnhance.Text = "-5";
            // The current bidder is Beta, the last one added, so the new rebate and bTotal apply
            // to Beta.
            f.bTotal_Click(null, EventArgs.Empty);
            Assert.Equal(46170m, Num("Select Net From Tenderer Where Name = 'Beta Constructions'"));
            Assert.Equal(1m, Num("Select Rank From Tenderer Where Name = 'Beta Constructions'"));
            Assert.Equal(2m, Num("Select Rank From Tenderer Where Name = 'Alpha Builders'"));
            // Each bidder is also recorded once in Companies, through the cnEstimate connection
            // rather than the estimate's own.
            Assert.Equal(2m, Convert.ToDecimal(Env.Scalar(GlobalClass.cnEstimate, "Select Count(*) From Companies Where CompanyName In ('Alpha Builders', 'Beta Constructions')")));
            // Env.Messages collects the texts shown to the user, so an empty list means no error
            // came up.
            Assert.Empty(Env.Messages);

            // The same name and phone again is refused; nothing is added.
            decimal rates = Num("Select Count(*) From TendererRatesV");
            f.txtName.Text = "Alpha Builders";
            f.txtPhone.Text = "111";
            f.bAdd_Click(null, EventArgs.Empty);
            // Messages are read only after Env.Pump has run.
            Env.Pump();
            Assert.Equal(new[] { "Add: This tenderer is already in the list" }, Env.Messages);
            Assert.Equal(2m, Num("Select Count(*) From Tenderer"));
            Assert.Equal(rates, Num("Select Count(*) From TendererRatesV"));

            // A bidder whose rates are not entered yet has no total: the error is shown and the
            // figures stay.
            Env.Messages.Clear();
            f.txtName.Text = "Gamma Works";
            f.txtPhone.Text = "333";
            f.bAdd_Click(null, EventArgs.Empty);
            // Gamma has no rates entered, so bTotal reports an error and Gamma's total stays 0.
            f.bTotal_Click(null, EventArgs.Empty);
            Env.Pump();
            Assert.StartsWith("updateTendererTotal: ", Env.Messages.Single());
            Assert.Equal(0m, Num("Select Total From Tenderer Where Name = 'Gamma Works'"));

            // Deleting a bidder removes its rates and ranks the rest again.
            Env.Answer = DialogResult.Yes;
            // Env.Answer pre-answers the delete confirmation with Yes; the current bidder, Gamma,
            // is deleted, and the rate count falls back to its earlier value.
            f.bDelete_Click(null, EventArgs.Empty);
            Assert.Equal(0m, Num("Select Count(*) From Tenderer Where Name = 'Gamma Works'"));
            Assert.Equal(rates, Num("Select Count(*) From TendererRatesV"));
            f.Close();
        }

        [Fact]
        public void AnItemOccurringTwiceIsTotalledOncePerOccurrence()
        {
            Sample("Twice", true);
            // Passing 1 adds a second occurrence of 2.1, found below as Occurs = 2; it gets
            // quantity 10 too, so each occurrence adds 3400.
            new cdCopyItem { srcTable = "ItemsC2012" }.addItem("EstItems", 1, "2.1", 1);
            new cdEstItems().updateQty(Convert.ToInt64(Num("Select ID From EstItems Where ItemId = '2.1' And Occurs = 2")), 10);
            var f = new frmTenderers();
            f.Show();
            AddBidder(f, "Alpha Builders", "111", 340, 4400, "0");
            // 2 x 3400 + 44000.
            Assert.Equal(50800m, Num("Select Total From Tenderer"));
            f.Close();
        }

        [Fact]
        public void ItemRateComparativeStatementNamesTheLowestBidderAndTheStamps()
        {
            var f = TwoBidders("Comp");
            f.bComp_Click(null, EventArgs.Empty);
            var p = Report(Opened<frmShowComp>()).ParameterValues;
            // Bidders are listed with the rank-one bidder first, and the list is padded with empty
            // strings beyond the bidders.
            Assert.Equal(new[] { "Alpha Builders", "Beta Constructions", "" }, ((string[])p["pTenderer"]).Take(3));
            Assert.Equal(new[] { 46452m, 48600m }, ((decimal[])p["pNet"]).Take(2));
            Assert.Equal(48852m, p["pEstTotal"]);
            // 46452 / 48852 is 4.91% below the estimate.
            Assert.Equal("Alpha Builders has quoted the lowest amount of Rs. 46452, which is 4.91% Below the estimated cost of Rs. 48852", p["pLowest"]);
            // The lowest amount is 2400 below the estimate, and 2400 x 100 / 48852 = 4.91.
            Assert.Equal("Junior Engineer", p["pStamp1"]);
            Assert.Equal("Assistant Engineer", p["pStamp2"]);
            Assert.Equal("Executive Engineer", p["pStamp3"]);
            Assert.Empty(Env.Messages);
        }

        [Fact]
        public void LowestQuotedTakesTheRankOneRatesAgainstAnalysisOrFactor()
        {
            var f = TwoBidders("Lowest");
            f.rbAnalysis.Checked = true;
            // With the analysis option, bLowest sets basedOn to "A" and opens the lowest-quoted
            // report.
            f.bLowest_Click(null, EventArgs.Empty);
            Assert.Equal("A", GlobalClass.basedOn);
            DataRow item = Rows("Select QuotPrice, JustPrice, AhrAlrJustRate, L1Rate From EstItems Where ItemId = '2.1'").Rows[0];
            decimal just = Convert.ToDecimal(item["JustPrice"]);
            Assert.Equal(340m, Convert.ToDecimal(item["QuotPrice"]));
            Assert.Equal(just, Convert.ToDecimal(item["AhrAlrJustRate"]));
            // L1Rate is the quoted rate's difference from the justified rate as a percentage of
            // it, rounded to two places; 340 is Alpha's rate, as Alpha ranks first.
            Assert.Equal(Math.Round((340 - just) * 100 / just, 2), Convert.ToDecimal(item["L1Rate"]));
            // The amount on the GorI 50 row is Alpha's total of 47400 before the rebate, not its
            // net of 46452.
            Assert.Equal(47400m, Num("Select QuotAmount From EstItems Where GorI = 50"));
            var rep = Opened<frmShowReport>();
            Assert.Equal(140, GlobalClass.ReportNo);
            Assert.Equal("Alpha Builders", Report(rep).ParameterValues["pLQuoter"]);
            Assert.StartsWith("For SR Items : Justified Rates are based on Analysis", (string)Report(rep).ParameterValues["pBasedOn"]);
            rep.Close();

            // Estimate rate x 1.1: 351.93 x 1.1 = 387.12.
            f.rbFactor.Checked = true;
            f.txtFactor.Text = "1.1";
            f.bLowest_Click(null, EventArgs.Empty);
            Assert.Equal("P", GlobalClass.basedOn);
            // Here L1Rate is (340 - 387.12) x 100 / 387.12 = -12.17.
            Assert.Equal(387.12m, Num("Select AhrAlrJustRate From EstItems Where ItemId = '2.1'"));
            Assert.Equal(-12.17m, Num("Select L1Rate From EstItems Where ItemId = '2.1'"));
            Assert.Contains("Estimated Rate  x 1.1(", (string)Report(Opened<frmShowReport>()).ParameterValues["pBasedOn"]);
            Assert.Empty(Env.Messages);
        }

        [Fact]
        public void LowestQuotedOnTheFactorBasisAloneCopiesTheBidderRates()
        {
            var f = TwoBidders("LowestFactor");
            f.rbFactor.Checked = true;
            f.txtFactor.Text = "1.1";
            f.bLowest_Click(null, EventArgs.Empty);
            // 340 against 351.93 x 1.1 = 387.12.
            Assert.Equal(new[] { 340m, 3400m, -12.17m }, Rows("Select QuotPrice, QuotAmount, L1Rate From EstItems Where ItemId = '2.1'").Rows[0].ItemArray.Select(Convert.ToDecimal));
            Assert.Empty(Env.Messages);
        }

        [Fact]
        public void ItemRateAgencyGetsItsRatesAndTheScheduleItsDiscountInWords()
        {
            TwoBidders("Agree");
            long beta = (long)Num("Select ID From Tenderer Where Name = 'Beta Constructions'");
            var s = new frmSelectAgency();
            s.Show();
            Select(s.dgTenderers, "Beta Constructions");
            // Loads the selected bidder's enhancement into txtDisc; Beta was added with "0", and
            // the test then gives a 5% rebate before selecting.
            s.dgTenderers_CellClick(null, null);
            Assert.Equal("0", s.txtDisc.Text);
            s.txtDisc.Text = "-5";
            s.bSelect_Click(null, EventArgs.Empty);
            // Selecting makes Beta the agency: TenderNo takes its ID and EstNames its name.
            Assert.Equal(beta, GlobalClass.TenderNo);
            Assert.Equal("Beta Constructions", Env.Scalar(GlobalClass.cnEstCurrent, "Select Tenderer From EstNames"));
            // The agreed rate is Beta's own 360 and the agreed amount its 48600; the rebate is
            // applied only in the schedule's totals.
            Assert.Equal(360m, Num("Select AgreedPrice From EstItems Where ItemId = '2.1'"));
            Assert.Equal(48600m, Num("Select AgreedAmount From EstItems Where GorI = 50"));

            var a = Opened<frmAgreedRates>();
            Assert.Equal("Beta Constructions", a.lblTenderer.Text);
            a.bSchedule_Click(null, EventArgs.Empty);
            var rep = Report(Opened<frmShowReport>());
            Assert.Equal(803, GlobalClass.ReportNo);
            // 5% of 48600 is 2430, leaving a net of 46170, which is also written out in words.
            Assert.Equal("Less 5% below", rep.ParameterValues["pDiscText"]);
            Assert.Equal("2430.00", rep.ParameterValues["pDiscAmt"]);
            Assert.Equal("46170.00", rep.ParameterValues["pNetAmt"]);
            Assert.Equal("Rupees Forty Six Thousand One Hundred Seventy Only", rep.ParameterValues["pNetInWords"]);
            // The schedule rows keep Beta's rate of 4500 for item 4.1.1 as OriginalPrice.
            Assert.Contains(rep.DataTables[0].Rows.Cast<DataRow>(), r => r["ItemId"].ToString() == "4.1.1" && Convert.ToDecimal(r["OriginalPrice"]) == 4500m);

            // A changed discount is saved and the amounts follow: 48600 + 2.5% = 49815.
            a.txtDisc.Text = "2.5";
            a.bDisc_Click(null, EventArgs.Empty);
            // 2.5% of 48600 is 1215, so the net shown rises to 49815.
            Assert.Equal(2.5m, Num("Select DiscPerc From EstNames"));
            Assert.Equal("Agreed amount 48600.00, Add 2.5% above 1215.00, net 49815.00", a.lblAmounts.Text);
            Assert.Empty(Env.Messages);
        }

        /// <summary>
        /// Builds a percentage estimate and adds two bidders with only a signed percentage each and
        /// no item rates: Gamma 5% above, Delta 3% below.
        /// </summary>
        static frmTenderersP PercentBids(string name)
        {
            Sample(name, false);
            var f = new frmTenderersP();
            f.Show();
            foreach (var b in new[] { new[] { "Gamma Works", "333", "5" }, new[] { "Delta Traders", "444", "-3" } })
            {
                f.txtName.Text = b[0];
                f.txtPhone.Text = b[1];
                f.txtPerc.Text = b[2];
                f.bAdd_Click(null, EventArgs.Empty);
            }
            return f;
        }

        [Fact]
        public void PercentageBidsGiveTotalsRanksAndComparativeStatementRows()
        {
            var f = PercentBids("PercBids");
            // 48852 x 1.05 = 51294.60 and x 0.97 = 47386.44.
            Assert.Equal(51294.6m, Num("Select Net From Tenderer Where Name = 'Gamma Works'"));
            Assert.Equal(47386.44m, Num("Select Net From Tenderer Where Name = 'Delta Traders'"));
            // Delta's 47386.44 is below Gamma's 51294.60, so Delta ranks first.
            Assert.Equal(1m, Num("Select Rank From Tenderer Where Name = 'Delta Traders'"));
            // Gamma lowers its bid to 4% below: 46897.92, now the lowest.
            Select(f.dgTenderers, "Gamma Works");
            f.dgTenderers_CellClick(null, null);
            Assert.Equal("5", f.txtPerc.Text);
            f.txtPerc.Text = "-4";
            // Gamma's new total is 48852 x 0.96 = 46897.92, below Delta's 47386.44, so the ranks
            // swap.
            f.bUpdate_Click(null, EventArgs.Empty);
            Assert.Equal(46897.92m, Num("Select Total From Tenderer Where Name = 'Gamma Works'"));
            Assert.Equal(1m, Num("Select Rank From Tenderer Where Name = 'Gamma Works'"));

            f.bComp_Click(null, EventArgs.Empty);
            Assert.Equal(101, GlobalClass.ReportNo);
            DataTable rows = Report(Opened<frmShowReport>()).DataTables[0];
            // Rows are sorted by rank before comparing, so the check does not depend on the row
            // order of the report table.
            Assert.Equal(new[] { "Gamma Works:1", "Delta Traders:2" }, rows.Rows.Cast<DataRow>().OrderBy(r => Convert.ToInt32(r["Rank"])).Select(r => r["CompanyName"] + ":" + r["Rank"]));
            Assert.Empty(Env.Messages);

            f.txtPerc.Text = "0";
            // Gamma's name and phone are still in the boxes after the update, so adding again is
            // refused whatever the percentage.
            f.bAdd_Click(null, EventArgs.Empty);
            Env.Pump();
            Assert.Equal(new[] { "Add: This tenderer is already in the list" }, Env.Messages);
            Assert.Equal(2m, Num("Select Count(*) From Tenderer"));
        }

        [Fact]
        public void LowestQuotedOnAPercentageBidScalesTheRatesByTheBid()
        {
            PercentBids("PercLowest");
            // basedOn is set directly instead of through the form's option, before the update is
            // run without the form.
            GlobalClass.basedOn = "A";
            new cLowestQuoted().doUpdateLowest();
            // Delta Traders, 3% below: 351.93 x 0.97 = 341.37, against the justified rate.
            DataRow item = Rows("Select QuotPrice, AgreedPrice, JustPrice, AhrAlrJustRate, L1Rate From EstItems Where ItemId = '2.1'").Rows[0];
            decimal just = Convert.ToDecimal(item["JustPrice"]);
            // Delta ranks first, so its 3% below scales each estimate rate: 351.93 x 0.97 =
            // 341.3721, rounded to 341.37, stored as both the quoted and the agreed rate.
            Assert.Equal(new[] { 341.37m, 341.37m, just }, new[] { "QuotPrice", "AgreedPrice", "AhrAlrJustRate" }.Select(c => Convert.ToDecimal(item[c])));
            Assert.Equal(Math.Round((341.37m - just) * 100 / just, 2), Convert.ToDecimal(item["L1Rate"]));
            Assert.Equal("Delta Traders", new cLowestQuoted().getTName());
            Assert.Empty(Env.Messages);
        }

        [Fact]
        public void PercentageAgencyGetsRatesByItsPercentage()
        {
            PercentBids("PercAgree");
            var s = new frmSelectAgencyP();
            s.Show();
            Select(s.dgTenderers, "Delta Traders");
            s.dgTenderers_CellClick(null, null);
            // Delta's enhancement shows as "0", and the agency is selected without changing it.
            Assert.Equal("0", s.txtDisc.Text);
            s.bSelect_Click(null, EventArgs.Empty);
            Assert.Equal((long)Num("Select ID From Tenderer Where Name = 'Delta Traders'"), GlobalClass.TenderNo);
            // 351.93 x 0.97 = 341.37 and 4533.33 x 0.97 = 4397.33, for 10 cum each.
            Assert.Equal(341.37m, Num("Select AgreedPrice From EstItems Where ItemId = '2.1'"));
            // The rates are rounded before the amounts are taken: 3413.70 + 43973.30 = 47387, not
            // the 47386.44 from scaling the estimate total.
            Assert.Equal(47387m, Num("Select AgreedAmount From EstItems Where GorI = 50"));
            var a = Opened<frmAgreedRatesP>();
            a.bSchedule_Click(null, EventArgs.Empty);
            var p = Report(Opened<frmShowReport>()).ParameterValues;
            Assert.Equal("47387.00", p["pNetAmt"]);
            Assert.Equal("Rupees Forty Seven Thousand Three Hundred Eighty Seven Only", p["pNetInWords"]);
            Assert.Empty(Env.Messages);
        }

        [Fact]
        public void AwardLetterIsSavedReadBackAndFilledIntoTheTemplate()
        {
            Sample("Award", true);
            var f = new frmDorrotraAward();
            f.Show();
            string[] boxes = { "txtSub", "txtRef1", "txtRef2", "txtAmt", "txtAmtW", "txtEmd", "txtEmdW", "txtEmdRef", "txtPerf", "txtPerfW",
                "txtComplDt", "txtDtOfPay", "txtTrained", "txtTo1", "txtTo2", "txtTo3", "txtTo4", "txtAddlDepo", "txtAddlDepoW" };
            for (int i = 0; i < boxes.Length; i++)
            {
                // Each of the 19 boxes gets its own marker text, value1; to value19;, so each can
                // be traced into the saved row and the letter.
                Field<TextBox>(f, boxes[i]).Text = "value" + (i + 1) + ";";
            }
            Field<TextBox>(f, "txtAmt").Text = "46170";
            // Leaving the amount box fills txtAmtW with the amount in words; txtAmt is passed as
            // the sender.
            Call(f, "txtAT4Leave", Field<TextBox>(f, "txtAmt"));
            Assert.Equal("Rupees Forty Six Thousand One Hundred Seventy Only", Field<TextBox>(f, "txtAmtW").Text);
            Call(f, "bSave_Click");
            Assert.Equal("value1;", Env.Scalar(GlobalClass.cnEstCurrent, "Select AwardText1 From Forms"));
            // AwardText5 holds the fifth box, txtAmt, whose marker text was replaced by 46170.
            Assert.Equal(46170m, Num("Select AwardText5 From Forms"));

            string output = AppDomain.CurrentDomain.BaseDirectory + "Word/DorrotraAward.out.txt";
            // The old output is deleted first, so the read below proves that a new letter was
            // written.
            File.Delete(output);
            Call(f, "toolStripButton2Click");
            string letter = File.ReadAllText(output);
            Assert.Contains("Sub: value1;", letter);
            Assert.Contains("Rs. 46170 (Rupees Forty Six Thousand One Hundred Seventy Only)", letter);
            Assert.Contains("value19;", letter);
            // No text of the form #digits# remains, so every such marker in the template was
            // replaced.
            Assert.DoesNotMatch("#[0-9]+#", letter);

            // Closing with unsaved edits asks; Cancel keeps the form open and saves nothing.
            Field<TextBox>(f, "txtSub").Text = "changed";
            // The close prompt is pre-answered with Cancel; the edit stays unsaved and the form
            // stays open.
            Env.Answer = DialogResult.Cancel;
            f.Close();
            Env.Pump();
            Assert.False(f.IsDisposed);
            Assert.Equal("Save: Do you want to save changes", Env.Messages.Single());
            Assert.Equal("value1;", Env.Scalar(GlobalClass.cnEstCurrent, "Select AwardText1 From Forms"));
            // No closes the form without saving, so a new form reads back the saved value1;.
            Env.Answer = DialogResult.No;
            f.Close();
            var again = new frmDorrotraAward();
            again.Show();
            Assert.Equal("value1;", Field<TextBox>(again, "txtSub").Text);
        }

        [Fact]
        public void EachLetterIsSavedAndReadBack()
        {
            Sample("Letters", true);
            // Each letter form shares the frmLetter shape with its txt array of boxes, so one loop
            // saves and reads back all five.
            var letters = new Func<frmLetter>[] { () => new frmPerfGuarantee(), () => new frmTimeExtension(), () => new frmNotice(), () => new frmFinalNotice(), () => new frmNIT() };
            foreach (var make in letters)
            {
                var f = make();
                f.Show();
                for (int i = 0; i < f.txt.Length; i++)
                {
                    // Numeric texts such as 100.5 and 200.5, one per box index, so a stored column
                    // shows which box filled it.
                    f.txt[i].Text = (i + 1) * 100 + ".5";
                }
                f.bSave_Click(null, EventArgs.Empty);
                var saved = f.txt.Select(t => t.Text).ToList();
                f.Close();
                var g = make();
                g.Show();
                Assert.Equal(saved, g.txt.Select(t => t.Text));
                g.Close();
            }
            // The columns do not follow the box numbers: a third box, 300.5, is in AwardText7, and
            // a twentieth box, 2000.5, is in NITText22.
            Assert.Equal(300.5m, Num("Select AwardText7 From Forms"));
            Assert.Equal("2000.5", Env.Scalar(GlobalClass.cnEstCurrent, "Select NITText22 From Forms"));
            Assert.Empty(Env.Messages);

            // Unsaved edits on close: Yes saves them. The notice shares its first paragraph
            // with the final notice.
            var n = new frmNotice();
            n.Show();
            n.txt[0].Text = "Work stopped";
            // Yes answers the unsaved-changes prompt, so closing saves the edit.
            Env.Answer = DialogResult.Yes;
            n.Close();
            Env.Pump();
            Assert.Equal("Save: Do you want to save changes", Env.Messages.Single());
            var fn = new frmFinalNotice();
            fn.Show();
            // The final notice opens with the text saved from the notice's first box.
            Assert.Equal("Work stopped", fn.txt[0].Text);
        }
    }
}
