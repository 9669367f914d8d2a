// The data layer through the SQL Server Compact stand-in: an estimate's totals, its format, and
// the SQL CE dialect the first commit's upgrade checks and lists rely on.
using System;
using System.Data;
using System.Linq;
using Xunit;

namespace Esta12.Tests
{
    /// <summary>
    /// Every test here begins with Env.Start and Env.NewEstimate, because the data classes work on
    /// GlobalClass state that each test replaces with fresh database copies.
    /// </summary>
    public class DataLayerTests
    {
        [Fact]
        public void EstimateTotalsComeFromItemAmounts()
        {
            Env.Start();
            Env.NewEstimate("Totals");
            // srcTable is the master's item table, named "Items" followed by GlobalClass.DBID, so
            // the copy follows whichever master Program.startUp opened.
            var copy = new cdCopyItem { srcTable = "Items" + GlobalClass.DBID };
            copy.addItem("EstItems", 1, "2.1", 0);
            copy.addItem("EstItems", 1, "4.1.1", 0);
            // Only rows with GorI 5 get quantity 10. Rows is filled completely before the loop
            // starts, so updateQty writes while nothing is still reading.
            foreach (DataRow r in Rows("Select ID From EstItems Where GorI = 5").Rows)
            {
                new cdEstItems().updateQty(Convert.ToInt64(r["ID"]), 10);
            }
            // updateAmount, EstSubTotals and EstTotals run in this order, and GTotal is read from
            // EstNames only after the last of them.
            var totals = new cEstSubTotals();
            totals.updateAmount("EstItems", 1);
            totals.EstSubTotals();
            totals.EstTotals();
            // 10 x 351.93 and 10 x 4533.33, each rounded to the rupee.
            Assert.Equal(3519m + 45333m, Convert.ToDecimal(Env.Scalar(GlobalClass.cnEstCurrent, "Select GTotal From EstNames")));
            // An empty Messages list means no message box opened anywhere in the copy, quantity
            // and totals chain.
            Assert.Empty(Env.Messages);
        }

        [Fact]
        public void FormatIsSavedAndReadBack()
        {
            Env.Start();
            Env.NewEstimate("Format");
            var f = new cdFormat();
            // Round -1, subEst true and ItemOrder "O" are later checked both in the saved row and
            // in GlobalClass.
            f.saveFormat(new cFormat { EstName = "Format", EstDesc = "Road works", TSNo = "TS/12", ContPerc = 3, Round = -1, subEst = true, RoundJustAmt = "1", ItemOrder = "O" });
            // getFormat returns a reader on the current estimate. It is read once and closed
            // before getEstParams reads the same settings again.
            var rd = f.getFormat(GlobalClass.EstID);
            Assert.True(rd.Read());
            Assert.Equal("Road works", rd["EstDesc"]);
            Assert.Equal("TS/12", rd["TSNo"]);
            Assert.Equal(3m, Convert.ToDecimal(rd["ContPerc"]));
            Assert.Equal(-1, Convert.ToInt32(rd["Round"]));
            Assert.True(Convert.ToBoolean(rd["SubEst"]));
            // The RoundJustAmt value comes back from the column strCond.
            Assert.Equal("1", rd["strCond"].ToString());
            rd.Close();
            // getEstParams copies the saved format into GlobalClass.subest, Order and TS, which
            // the asserts below check.
            new cTenderers().getEstParams();
            Assert.True(GlobalClass.subest);
            Assert.Equal("O", GlobalClass.Order);
            Assert.Equal("TS/12", GlobalClass.TS);
        }

        [Fact]
        public void ColumnCheckAddsAMissingColumnOnce()
        {
            Env.Start();
            Env.NewEstimate("Old");
            // Dropping ContOn leaves the estimate without a column that contOnCheck looks for.
            Env.Scalar(GlobalClass.cnEstCurrent, "Alter Table EstNames Drop Column ContOn");
            var f = new cdFormat();
            // The second call finds the column already there. It adds nothing and opens no message
            // box, and the restored column reads "All".
            f.contOnCheck(GlobalClass.cnEstCurrent);
            f.contOnCheck(GlobalClass.cnEstCurrent);
            Assert.Equal("All", Env.Scalar(GlobalClass.cnEstCurrent, "Select ContOn From EstNames"));
            Assert.Empty(Env.Messages);
            // tableCheck is true for the current master's item table and false for a name that has
            // no table.
            Assert.True(new clDBNames().tableCheck("Items" + GlobalClass.DBID));
            Assert.False(new clDBNames().tableCheck("ItemsX1"));
        }

        [Fact]
        public void AlteredGorIStillComparesAsANumberAndTextJoins()
        {
            Env.Start();
            Env.NewEstimate("GorI");
            // GorI is altered before any item is copied. The count below then checks that GorI
            // still compares as a number in a range.
            new cdFormat().goriColMod();
            var copy = new cdCopyItem { srcTable = "Items" + GlobalClass.DBID };
            copy.addItem("EstItems", 1, "4.1.1", 0);
            // Exactly one of the copied rows has GorI above 1 and at most 60.
            Assert.Equal(1, Convert.ToInt32(Env.Scalar(GlobalClass.cnEstCurrent, "Select Count(*) From EstItems Where GorI > 1 And GorI <= 60")));
            // "4.1" and its description joined with '+', headings up to GorI 2 only.
            DataTable heads = new cEditItem().listMainSubItems(2);
            Assert.Contains(heads.Rows.Cast<DataRow>(), r => r["Descr"].ToString().StartsWith("4.1. Providing and laying"));
            // The item row 4.1.1 itself is left out of the heading list.
            Assert.DoesNotContain(heads.Rows.Cast<DataRow>(), r => r["ItemID"].ToString() == "4.1.1");
        }

        /// <summary>
        /// Reads through the connection string cnsEstCurrent into a detached DataTable, so callers
        /// can loop over the rows while they update the same table.
        /// </summary>
        static DataTable Rows(string sql)
        {
            var dt = new DataTable();
            new System.Data.SqlServerCe.SqlCeDataAdapter(sql, GlobalClass.cnsEstCurrent).Fill(dt);
            return dt;
        }
    }
}
