// The estimate's documents: office headings and report stamps (frmEstBranch), the history sheet
// (frmHist), the quotation (frmEstQuot), the T.S. memo (frmTSMemo), and the Excel files of the
// estimate, the justification statement, the material rates and the percentage-rate BOQ.
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace Esta12.Tests
{
    /// <summary>
    /// Exports are written to and read from the folder beside the test assembly, and their sheets
    /// are inspected with NPOI. Reports are taken from the last opened frmShowReport.
    /// </summary>
    public class EstimateDocumentsTests
    {
        /// <summary>
        /// The test assembly's folder. The Excel files and the Word folder's output land here, and
        /// the templates are read from here.
        /// </summary>
        static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;

        [Fact]
        public void StampsAndHeadingsReachTheReportParameters()
        {
            Env.Start();
            Env.NewEstimate("Stamps");
            var frm = new frmEstBranch();
            frm.Show();
            // Grid rows 1, 9 and 12 hold values in column 1 that reach report 1 as pBranch,
            // pStamp3 and pStamp4.
            frm.dgBranch.Rows[1].Cells[1].Value = "Roads Branch";
            frm.dgBranch.Rows[9].Cells[1].Value = "EE, Roads Division";
            frm.dgBranch.Rows[12].Cells[1].Value = "SE, Roads Circle";
            frm.bSave_Click(null, EventArgs.Empty);
            // Report 1's fourth cell is signed by SE from now on.
            frm.cbRep.Text = "Detailed Estimate";
            frm.dgCells.Rows[3].Cells[1].Value = "SE";
            // bSaveCells_Click saves the cell grid for the report named in cbRep.
            frm.bSaveCells_Click(null, EventArgs.Empty);
            frm.Close();

            // pStamp1 was not edited, so it keeps the template's "Junior Engineer".
            var p = ShowReport(1).ParameterValues;
            Assert.Equal("Roads Branch", p["pBranch"]);
            Assert.Equal("Junior Engineer", p["pStamp1"]);
            Assert.Equal("EE, Roads Division", p["pStamp3"]);
            Assert.Equal("SE, Roads Circle", p["pStamp4"]);
            Assert.Empty(Env.Messages);
        }

        [Fact]
        public void DesignationsAreAddedOnceAndKeptWhileReportsUseThem()
        {
            Env.Start();
            Env.NewEstimate("Signs");
            var frm = new frmEstBranch();
            frm.Show();
            frm.txtDesig.Text = "EE";
            frm.txtStamp.Text = "Another EE";
            // Adding a designation that already exists opens one message box and leaves the
            // existing stamp unchanged.
            frm.bAdd_Click(null, EventArgs.Empty);
            Assert.Equal("Add: Designation EE already exists", Env.Messages.Single());
            Assert.Equal("Executive Engineer", Env.Scalar(GlobalClass.cnEstCurrent, "Select Stamp From Signs Where Desig = 'EE'"));

            frm.txtDesig.Text = "JE";
            // JE is refused because report cells are signed by it, and its row stays.
            frm.bDelete_Click(null, EventArgs.Empty);
            Assert.StartsWith("Delete: Designation JE signs report cells", Env.Messages.Last());
            Assert.Equal(1, Convert.ToInt32(Env.Scalar(GlobalClass.cnEstCurrent, "Select Count(*) From Signs Where Desig = 'JE'")));

            frm.txtDesig.Text = "DE";
            frm.txtStamp.Text = "Draughtsman";
            // DE is used by no report, so it is added (four rows) and then deleted (three rows)
            // without any further message.
            frm.bAdd_Click(null, EventArgs.Empty);
            Assert.Equal(4, ((DataTable)frm.dgSigns.DataSource).Rows.Count);
            frm.bDelete_Click(null, EventArgs.Empty);
            Assert.Equal(3, ((DataTable)frm.dgSigns.DataSource).Rows.Count);
            Assert.Equal(2, Env.Messages.Count);
            frm.Close();
        }

        [Fact]
        public void HistoryIsSavedCopiedFromAnotherEstimateAndPrinted()
        {
            Env.Start();
            Env.NewEstimate("Source");
            var src = new frmHist();
            src.Show();
            // Rows 0 and 13 of the history grid come back as the Major and Cost columns of
            // History.
            src.dgHist.Rows[0].Cells[1].Value = "4059 Capital outlay on public works";
            src.dgHist.Rows[13].Cells[1].Value = "Within the budget";
            src.bSave_Click(null, EventArgs.Empty);
            src.Close();

            Env.NewEstimate("Target");
            var frm = new frmHist();
            frm.Show();
            // cbEst offers the other estimates, and "Source" is the only other file in EstPath at
            // this point.
            Assert.Equal("Source", frm.cbEst.Text);
            // The copy fills both the grid and the current estimate's History table.
            frm.bCopy_Click(null, EventArgs.Empty);
            Assert.Equal("4059 Capital outlay on public works", frm.dgHist.Rows[0].Cells[1].Value);
            Assert.Equal("Within the budget", Env.Scalar(GlobalClass.cnEstCurrent, "Select Cost From History"));

            // Printing opens a report viewer. Dept and pStamp3 come from the template's settings.
            frm.bPrint_Click(null, EventArgs.Empty);
            ReportDocument r = ShownReport();
            Assert.Equal("4059 Capital outlay on public works", r.DataTables[0].Rows[0]["Major"]);
            Assert.Equal("Public Works Department", r.ParameterValues["Dept"]);
            Assert.Equal("Executive Engineer", r.ParameterValues["pStamp3"]);
            frm.Close();
            Assert.Empty(Env.Messages);
        }

        [Fact]
        public void HistoryCopiedFromAFileThatIsNoEstimateChangesNothing()
        {
            Env.Start();
            Env.NewEstimate("Target");
            Env.Scalar(GlobalClass.cnEstCurrent, "Update History Set Major = 'Kept'");
            // A text file in the estimates folder can be picked in cbEst even though it is not an
            // estimate.
            File.WriteAllText(GlobalClass.EstPath.Replace('\\', '/') + "/notes.txt", "not an estimate");
            var frm = new frmHist();
            frm.Show();
            frm.cbEst.Text = "notes.txt";
            frm.bCopy_Click(null, EventArgs.Empty);
            // The failed copy reports one message and leaves History's Major as "Kept".
            Assert.StartsWith("Copy History: ", Env.Messages.Single());
            Assert.Equal("Kept", Env.Scalar(GlobalClass.cnEstCurrent, "Select Major From History"));
            frm.Close();
        }

        [Fact]
        public void QuotationTextsAreSavedAndPrintedWithTheItems()
        {
            Env.Start();
            Env.NewEstimate("Quot");
            AddItems();
            var frm = new frmEstQuot();
            frm.Show();
            frm.txtQT1.Text = "Sealed quotations are invited for";
            frm.txtQT4.Text = "Rates include all taxes.";
            frm.bSave_Click(null, EventArgs.Empty);
            frm.Close();

            // A new form instance shows the saved texts, so they come from the database and not
            // from the closed form.
            frm = new frmEstQuot();
            frm.Show();
            Assert.Equal("Sealed quotations are invited for", frm.txtQT1.Text);
            Assert.Equal("Rates include all taxes.", frm.txtQT4.Text);
            frm.bPrint_Click(null, EventArgs.Empty);
            DataTable t = ShownReport().DataTables[0];
            // Only the GorI 5 rows are compared, in the order 2.1 then 4.1.1.
            Assert.Equal(new[] { "2.1", "4.1.1" }, t.Rows.Cast<DataRow>().Where(x => Convert.ToInt32(x["GorI"]) == 5).Select(x => x["ItemId"].ToString()));
            Assert.All(t.Rows.Cast<DataRow>(), x => Assert.Equal("Sealed quotations are invited for", x["QTText1"]));
            frm.Close();
            Assert.Empty(Env.Messages);
        }

        [Fact]
        public void TSMemoShowsTheFormatAndSavesTheHeadsOfAccountAndGoesToWord()
        {
            Env.Start();
            Env.NewEstimate("TS");
            // The values are set straight in EstNames. txtAmount then shows TotAfterRound with two
            // decimals, for example 48865 as "48865.00".
            Env.Scalar(GlobalClass.cnEstCurrent, "Update EstNames Set TSNo = 'TS/12/2014', EstDesc = 'Repairs to the rest house', TotAfterRound = 48865");
            var frm = new frmTSMemo();
            frm.Show();
            Assert.Equal("TS/12/2014", frm.txtTSNo.Text);
            Assert.Equal("48865.00", frm.txtAmount.Text);
            frm.txtMajor.Text = "2059 Public Works";
            frm.txtDetail.Text = "Maintenance";
            frm.bSave_Click(null, EventArgs.Empty);
            Assert.Equal("2059 Public Works", Env.Scalar(GlobalClass.cnEstCurrent, "Select Major From History"));

            // bWord_Click fills the TSMemo.doc template in the Word folder and writes
            // TSMemo.out.txt beside it.
            string outFile = Path.Combine(Dir, "Word", "TSMemo.out.txt");
            File.Delete(outFile);
            frm.bWord_Click(null, EventArgs.Empty);
            string memo = File.ReadAllText(outFile);
            Assert.Contains("T.S. No. TS/12/2014", memo);
            Assert.Contains("Repairs to the rest house", memo);
            Assert.Contains("Major head: 2059 Public Works", memo);
            // The amount in words shown on the form appears in the memo as well.
            Assert.Contains(frm.txtInWords.Text, memo);
            Assert.DoesNotContain("#", memo);
            Assert.Empty(Env.Messages);

            // Without the template nothing is written.
            File.Delete(outFile);
            string template = Path.Combine(Dir, "Word", "TSMemo.doc");
            // The template is moved back in finally, so later tests find it even if the click
            // throws.
            File.Move(template, template + ".away");
            try
            {
                frm.bWord_Click(null, EventArgs.Empty);
            }
            finally
            {
                File.Move(template + ".away", template);
            }
            // The missing template gives one message from bWord_Click, and no memo file is
            // written.
            Assert.StartsWith("bWord_Click: ", Env.Messages.Single());
            Assert.False(File.Exists(outFile));
            frm.Close();
        }

        [Fact]
        public void EstimateAndJustificationStatementGoToExcel()
        {
            Env.Start();
            Env.NewEstimate("Xls");
            AddItems();
            // Estimate.xls has the item ID in column 1, the quantity in column 3 and the amount in
            // column 7.
            new clsToExcel().xlEst(false);
            ISheet sh = Sheet("Estimate.xls");
            IRow item = FindRow(sh, 1, "4.1.1");
            Assert.Equal(10, item.GetCell(3).NumericCellValue);
            Assert.Equal(Amount("4.1.1"), item.GetCell(7).NumericCellValue, 2);
            // The message's first seven characters are cut off, and the rest must be "Saved as"
            // followed by the full path.
            Assert.Equal("Saved as " + Path.Combine(Dir, "Estimate.xls"), Env.Messages.Single().Substring(7));

            var just = new frmJust();
            // btnExcel_Click is private, so it is invoked by reflection without showing the form.
            typeof(frmJust).GetMethod("btnExcel_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(just, new object[] { null, EventArgs.Empty });
            sh = Sheet("JustStatement.xls");
            // The statement's heading row is row 2, and an item's amount sits in column 6.
            Assert.Equal("Justified Amount", sh.GetRow(2).GetCell(8).StringCellValue);
            Assert.Equal(Amount("2.1"), FindRow(sh, 1, "2.1").GetCell(6).NumericCellValue, 2);

            // A file that cannot be written is reported, and nothing else happens.
            string path = Path.Combine(Dir, "Estimate.xls");
            File.Delete(path);
            // A folder with the file's own name makes the write fail. The folder is removed in
            // finally.
            Directory.CreateDirectory(path);
            try
            {
                new clsToExcel().xlEst(false);
            }
            finally
            {
                Directory.Delete(path);
            }
            Assert.StartsWith("xlEst: ", Env.Messages.Last());
            // Three messages in all: the two saves, then the one failure.
            Assert.Equal(3, Env.Messages.Count);
        }

        [Fact]
        public void MaterialRatesGoToExcelFromTheJustificationScreen()
        {
            Env.Start();
            Env.NewEstimate("Rates");
            AddItems();
            // Copies the analysis and materials of the estimate's items into the estimate's own
            // tables.
            new cCopyAnalysis().doCopyAnalysis();
            // Materials are copied with Special left empty until the schema gives it its default 0.
            Env.Scalar(GlobalClass.cnEstCurrent, "Update EstMaterials Set Special = 0 Where Special Is Null");
            var just = new frmJust();
            typeof(frmJust).GetMethod("btnExpExl_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(just, new object[] { null, EventArgs.Empty });
            ISheet sh = Sheet("MatRates.xls");
            Assert.Equal("MatID", sh.GetRow(0).GetCell(1).StringCellValue);
            DataTable mats = new cEstMat().getEstMaterialsXls();
            Assert.True(mats.Rows.Count > 0);
            // Row 0 is the header, so the last row index equals the number of materials.
            Assert.Equal(mats.Rows.Count, sh.LastRowNum);
            DataRow last = mats.Rows[mats.Rows.Count - 1];
            Assert.Equal(last["MatID"].ToString(), Cell(sh.GetRow(sh.LastRowNum), 1));
            // The last sheet row matches the last material's MatID in column 1 and its
            // OriginalPrice in column 3.
            Assert.Equal(Convert.ToDouble(last["OriginalPrice"]), sh.GetRow(sh.LastRowNum).GetCell(3).NumericCellValue, 2);
            Assert.StartsWith("Excel: Saved as", Env.Messages.Single());
        }

        [Fact]
        public void BOQFillsTheCopiedTemplateAndNeedsTheTemplate()
        {
            Env.Start();
            Env.NewEstimate("BOQ");
            AddItems();
            Env.Scalar(GlobalClass.cnEstCurrent, "Update EstNames Set EstDesc = 'Compound wall'");
            // The control panel's button copies the template beside the program and fills the copy.
            var cp = new frmControlPanel();
            // The private handler is fetched once and invoked twice, with and without the
            // template.
            MethodInfo boq = typeof(frmControlPanel).GetMethod("tBOQInXls_Click", BindingFlags.NonPublic | BindingFlags.Instance);
            boq.Invoke(cp, new object[] { null, EventArgs.Empty });
            ISheet sh = Sheet("percBOQ.xls");
            // Row 1 holds the name of work from EstDesc, row 3 the column heads, and items start
            // at row 4.
            Assert.Equal("Name of work:", sh.GetRow(1).GetCell(0).StringCellValue);
            Assert.Equal("Compound wall", sh.GetRow(1).GetCell(1).StringCellValue);
            Assert.Equal("Sl. No.", sh.GetRow(3).GetCell(0).StringCellValue);
            IRow item = FindRow(sh, 1, "2.1");
            Assert.True(item.RowNum >= 4);
            Assert.Equal(Amount("2.1"), item.GetCell(7).NumericCellValue, 2);
            // The total row is found by "Total" in column 2, and "Amount quoted" sits two rows
            // below it.
            IRow total = FindRow(sh, 2, "Total");
            Assert.Equal(Amount("2.1") + Amount("4.1.1"), total.GetCell(7).NumericCellValue, 2);
            Assert.Equal("Amount quoted", Cell(sh.GetRow(total.RowNum + 2), 2));
            Assert.StartsWith("Excel: Saved as", Env.Messages.Single());

            // Without the template beside the program nothing is exported.
            string template = Path.Combine(Dir, "_percBOQ.xls");
            File.Move(template, template + ".away");
            try
            {
                boq.Invoke(cp, new object[] { null, EventArgs.Empty });
            }
            finally
            {
                File.Move(template + ".away", template);
            }
            // Both the caption and the text of the message name the missing template.
            Assert.Equal("_percBOQ.xls: Format File _percBOQ.xls is missing", Env.Messages.Last());
            cp.Dispose();
        }

        [Fact]
        public void BOQTotalAddsTheItemsAlone()
        {
            Env.Start();
            Env.NewEstimate("BOQTot");
            AddItems();
            // Totals are computed so the estimate has its own Total row, and the BOQ total must
            // still equal the two items' amounts.
            new cEstSubTotals().EstSubTotals();
            new cEstSubTotals().EstTotals();
            typeof(frmControlPanel).GetMethod("tBOQInXls_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(new frmControlPanel(), new object[] { null, EventArgs.Empty });
            ISheet sh = Sheet("percBOQ.xls");
            // The estimate's own Total row is listed too; the BOQ's total is two rows above "Amount quoted".
            ICell total = sh.GetRow(FindRow(sh, 2, "Amount quoted").RowNum - 2).GetCell(7);
            // The total cell is evaluated with NPOI's formula evaluator, so a formula cell gives
            // its computed value.
            Assert.Equal(Amount("2.1") + Amount("4.1.1"), sh.Workbook.GetCreationHelper().CreateFormulaEvaluator().Evaluate(total).NumberValue, 2);
        }

        /// <summary>
        /// Copies 2.1 and 4.1.1 from the master, sets the GorI 5 rows to quantity 10 and updates
        /// their amounts. Subtotals and totals are not computed here.
        /// </summary>
        static void AddItems()
        {
            var copy = new cdCopyItem { srcTable = "Items" + GlobalClass.DBID };
            copy.addItem("EstItems", 1, "2.1", 0);
            copy.addItem("EstItems", 1, "4.1.1", 0);
            var rows = new DataTable();
            // Uses the open connection; the table is filled completely before the updates run.
            new System.Data.SqlServerCe.SqlCeDataAdapter("Select ID From EstItems Where GorI = 5", GlobalClass.cnEstCurrent).Fill(rows);
            foreach (DataRow r in rows.Rows)
            {
                new cdEstItems().updateQty(Convert.ToInt64(r["ID"]), 10);
            }
            new cEstSubTotals().updateAmount("EstItems", 1);
        }

        static double Amount(string itemID)
        {
            // The item ID is placed in the SQL as a quoted literal, and callers pass fixed IDs.
            return Convert.ToDouble(Env.Scalar(GlobalClass.cnEstCurrent, "Select OriginalAmount From EstItems Where ItemId = '" + itemID + "'"));
        }

        static ReportDocument ShowReport(int reportNo)
        {
            // GlobalClass.ReportNo selects the report that frmShowReport builds when it is shown.
            GlobalClass.ReportNo = reportNo;
            new frmShowReport().Show();
            return ShownReport();
        }

        /// <summary>The report of the viewer last opened; the viewer is closed.</summary>
        static ReportDocument ShownReport()
        {
            // Lets the viewer load its report before it is read.
            Env.Pump();
            // The viewer shown last, since an earlier one may still be open.
            frmShowReport f = Application.OpenForms.OfType<frmShowReport>().Last();
            var viewer = (CrystalDecisions.Windows.Forms.CrystalReportViewer)typeof(frmShowReport)
                .GetField("CrystalReportViewer1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
            // The viewer form is closed, and its ReportSource is returned for the caller to
            // inspect.
            f.Close();
            return (ReportDocument)viewer.ReportSource;
        }

        static ISheet Sheet(string file)
        {
            using (FileStream fs = File.OpenRead(Path.Combine(Dir, file)))
            {
                // Only the first sheet is read. The stream is closed once the workbook has been
                // loaded.
                return new HSSFWorkbook(fs).GetSheetAt(0);
            }
        }

        static string Cell(IRow row, int col)
        {
            // Returns null for a missing row or cell, so gaps in a sheet do not throw.
            return row == null || row.GetCell(col) == null ? null : row.GetCell(col).ToString();
        }

        /// <summary>
        /// Scans from the top and returns the first row whose cell text matches. If none matches,
        /// it throws and the test fails.
        /// </summary>
        static IRow FindRow(ISheet sh, int col, string text)
        {
            for (int i = 0; i <= sh.LastRowNum; i++)
            {
                if (Cell(sh.GetRow(i), col) == text) return sh.GetRow(i);
            }
            throw new Exception(text + " not in column " + col);
        }
    }
}
