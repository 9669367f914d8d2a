/*
 * Works out the rate of one item from its ordered analysis rows and writes the results back to the
 * item, material and analysis tables. UpdateAnal first loads percentages, factors and labels from
 * the Forms table into fields. PostAnal then reads the item's analysis rows in SrNo order and
 * walks them once; each row's OffSetNo chooses how its Total is built from running sums left by
 * the rows above it. The filled rows are saved through a command builder. When the analysis has
 * more than four rows, the final rate goes either to the estimate tables or, sometimes after a
 * confirmation dialog, to the master tables. With postAboveOnes set, every item whose analysis
 * uses this item as a material is then re-posted in turn.
 */
using System;
using System.Collections.Specialized; 
using System.Windows.Forms;
using System.Data;
using System.Data.SqlServerCe;

namespace Esta12
{
    /// <summary>
    /// Holds per-run settings in public fields and form-level values in private fields, so one
    /// instance carries state between calls. Set tabItems, tabAnalysis, tabMaterials and
    /// blnEstAnalysis before calling UpdateAnal. The table names are joined straight into SQL text,
    /// so they must name real tables. The mode flag decides which WHERE clause and extra columns
    /// PostAnal uses, and which update methods receive the result.
    /// </summary>
    public class cPostAnal
    {
        #region "Variables"
        /// <summary>
        /// True selects estimate mode. Analysis rows are then filtered by SubID, ItemId and Occurs,
        /// the HL, Wastage, Exl and RType columns are read, and results go through the updateInEst*
        /// methods. False selects master mode, which filters by ItemId alone and uses
        /// updateInItems, updateInMaterials and updateInAnalysis.
        /// </summary>
        public bool blnEstAnalysis;
        /// <summary>
        /// Used only in master mode. Together with priceInMaster it decides whether the newly
        /// analysed amount is written to the master tables. When false, nothing is posted in master
        /// mode even if the rate changed.
        /// </summary>
        public bool blnPutInMaster;
        /// <summary>
        /// The price the caller already holds for the item. Master tables are updated only when the
        /// analysed amount differs from it, so an equal value skips both the dialog and the writes.
        /// </summary>
        public decimal priceInMaster;
        public string tabItems = "";
        public string tabAnalysis = "";
        public string tabMaterials = "";
        /// <summary>
        /// When true, master mode shows a Yes/No MessageBox before overwriting master prices, and
        /// only Yes writes. When false, the writes happen without asking, which suits batch runs
        /// that must not block on a dialog.
        /// </summary>
        public bool blnDoAsk4Master = true;
        /// <summary>
        /// Rounding helper shared by every row calculation and by the final-rate rows 510 to 600.
        /// </summary>
        clsRoundAmt rnd = new clsRoundAmt();
        /// <summary>
        /// Form-level percentages and factors filled by ReadFormTable. They stay zero on a new
        /// instance until UpdateAnal reads the Forms table. G11 and OHMorth drive the overhead
        /// rows, G24 the T&amp;P row, G27 and G28 the two named additions, G30 and G32 the cartage
        /// rows, G33 handling and G34 profit. quary, soil, flyash, preCast and BOM multiply offsets
        /// 51 to 55, NITText3 and NITText4 drive rows 291 and 292, and C_I drives the cost-index
        /// rows 101 to 104.
        /// </summary>
        decimal G11, G27, G28, G32, G33, G34, G24, G30, quary, soil, flyash, NITText3, NITText4,
                    preCast, BOM, OHMorth, C_I;
        /// <summary>
        /// Labels read from Misc1Text2 and Misc1Text3. Rows 270 and 280 put them in front of the
        /// percentage text in matDesc.
        /// </summary>
        string txtNB1 = "", txtNB2 = "";

        /// <summary>
        /// Maps each row's QUnit text to its Total text as the loop moves down. Fld2Value44 uses it
        /// to resolve bracketed names in offset 44 and 45 equations. Only rows above the current
        /// one are present. PostAnal replaces the map at the start of every analysis, so recursive
        /// calls do not see each other's values.
        /// </summary>
        private NameValueCollection arrTotals = new NameValueCollection();
        /// <summary>
        /// Incremented once per PostAnal call, including every recursive call made through
        /// UpdateAboveAnalysis. Nothing resets it, so UpdateAnal returns the running count for this
        /// instance.
        /// </summary>
        private int countOfAnal;
        #endregion "Variables"

        #region "Methods"
        /// <summary>
        /// Entry point. Loads the form values first and then posts the item. The order matters
        /// because PostAnal reads the fields ReadFormTable fills, and on a fresh instance all of
        /// those are zero. Returns countOfAnal, which includes any parent analyses re-posted when
        /// postAboveOnes is set. Exceptions from either step are rethrown to the caller.
        /// </summary>
        public int UpdateAnal(SqlCeConnection cnMaster, SqlCeConnection cnEstimate, int subID, string ItemID, byte bOccurs, bool postAboveOnes)
        {
            try
            {
                // Must run before PostAnal. Every percentage and multiplier used by the row
                // calculations comes from here.
                ReadFormTable(cnEstimate);

                PostAnal(cnMaster, subID, ItemID, bOccurs, postAboveOnes);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // Counts this item plus every analysis reached through the upward cascade, added to
            // whatever earlier calls on this instance left in the field.
            return countOfAnal;
        }

        /// <summary>
        /// Walks the item's analysis rows in SrNo order in a single pass, keeping dozens of running
        /// totals in locals. Each row reads only totals built by rows above it, so the order of
        /// rows in the table is the order of the calculation. A percentage row placed before the
        /// rows it depends on therefore sees zero. Afterwards it saves the rows, posts the rate
        /// when more than four rows exist, and optionally recurses into parent analyses.
        /// </summary>
        private void PostAnal(SqlCeConnection cnMaster, int subID, string ItemID, byte bOccurs, bool postAboveOnes)
        {
            try
            {
                // Running state for the pass. Val is the value last computed and is reused by the
                // offset 59 row and by the head load and wastage block after the branch. amt is
                // the figure that the rounding rows 500 to 600 round and that master mode posts.
                // finalRate is what estimate mode posts.
                decimal Val = 0, cartage = 0, matCharge = 0,
                        cartageTotal = 0, cartagePerT = 0,
                        headLoadRate = 0, otherCharges = 0, nltculatRate = 0;
                int i = 0, n = 0;
                bool roundOff5 = false;
                decimal sum1 = 0, sum2 = 0, sum5 = 0, sum11 = 0;
                string formula = "", rname, rItemID;
                decimal headLoad = 0, wastage = 0, cartageLumpsum = 0;
                decimal misc1Val = 0, misc2Val = 0, misc3Val = 0,
                    misc3Percentage = 0, wtTax = 0,
                    woTax = 0, Qty = 0;
                // totalA gathers most material and labour rows. totalX holds offset 6 rows only.
                // totalA2 holds offsets 21 and 22. totalA3 holds expression rows at offset 30.
                // totalA1, totalA4 and totalA5 feed the totals without being built up by the rows
                // shown.
                decimal totalA1 = 0, totalA = 0, totalA2 = 0, totalX = 0, grandQty = 0,
                        totalA3 = 0, totalA4 = 0, totalA5 = 0;
                decimal woTaxOnNBWorks = 0, totalOutturn = 0, overHeadCharges = 0, tpCharges = 0;
                decimal vatOfNB = 0, lvyOfNB = 0, vATOfExtraItem = 0;
                decimal QQQquarry = 0;
                decimal dcmadjVal, dcmExecutionDeviation = 0, dcmER = 0;
                decimal NUnit = 0;
                decimal amt = 0, finalRate = 0, netAmt = 0, t1 = 0, t2 = 0;
                decimal handlingCharges = 0, xVal = 0, profitAmt = 0, overheadProfit = 0, dcmAdditionalSum = 0;

                decimal dcmSubTotal = 0;
                // Split used by the cost-index rows. MR items are offset 1 to 6 rows whose MatId
                // is not four characters long. Analysed items are offset 20 rows. Rows 103 and 104
                // treat whatever is left of totalOutturn as non-MR and apply C_I to it.
                decimal dcmTotalOfMRitems = 0, dcmTotalOfAnalysedItem = 0, dcmTotalOfNonMRitems = 0;

                decimal dcmCIAmt = 0;

                decimal decTest;

                string strEqn;

                // A fresh map for each call, so bracket names in offset 44 and 45 equations
                // resolve only to rows of this analysis.
                arrTotals = new NameValueCollection();

                // Counted before any work, so an analysis that later throws has still been
                // counted.
                countOfAnal++;

                string sqlCommand = "";
                // Column list shared by both modes. ID must be present because the command builder
                // needs the key to generate the UPDATE that da.Update runs at the end.
                sqlCommand = sqlCommand + "Select ID, DBID, ItemId, MatId, SrNo, OffSetNo, Qty, Price, NUnit, RoundOn, Round5, ";
                sqlCommand = sqlCommand + "Equation, MatDesc, Price, PUnit, Total, NAUnit, QUnit, cQty, G8 ";
                // HL, Wastage, Exl and RType exist only in the estimate analysis table. They are
                // selected only in estimate mode, and the loop reads them only under
                // blnEstAnalysis.
                if (blnEstAnalysis)
                    sqlCommand = sqlCommand + ", HL, Wastage, Exl, RType ";
                if (blnEstAnalysis)
                {
                    // Estimate rows belong to one subsection and occurrence as well as one item.
                    // Master rows are keyed by item alone, which is why only @itemid is bound in
                    // master mode.
                    sqlCommand = sqlCommand + "From " + tabAnalysis;
                    sqlCommand = sqlCommand + " Where SubID = @SubID And ItemId = @itemid And Occurs = @Occurs ";
                }
                else
                {
                    sqlCommand = sqlCommand + "From " + tabAnalysis;
                    sqlCommand = sqlCommand + " Where ItemId = @itemid ";
                }
                // SrNo order is required. Every running total flows downward, and Fld2Value's [Tn]
                // references count rows by their position in this ordered result.
                sqlCommand = sqlCommand + " Order By SrNo";

                DataSet ds = new DataSet();
                SqlCeCommand com = new SqlCeCommand(sqlCommand, cnMaster);
                // Bound in both modes. The SubID and Occurs parameters are added only when the
                // estimate WHERE clause uses them.
                com.Parameters.AddWithValue("itemid", ItemID);
                if (blnEstAnalysis)
                {
                    com.Parameters.AddWithValue("SubID", subID);
                    com.Parameters.AddWithValue("Occurs", bOccurs);
                }
                SqlCeDataAdapter da = new SqlCeDataAdapter(com);
                // The builder attaches itself to the adapter, so da.Update can generate UPDATE
                // statements for the Total, matDesc, Qty, Price, PUnit, cQty and RType values
                // changed below.
                SqlCeCommandBuilder builder = new SqlCeCommandBuilder(da);
                da.Fill(ds, "Analysis");

                // The loop edits DataRow values in place. getTotalColVal and Fld2Value can
                // therefore read Totals already computed earlier in this pass, while rows further
                // down still show the values stored last time.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // i ends up equal to the number of rows. The posting step after the loop runs
                    // only when it exceeds four.
                    i = i + 1;
                    roundOff5 = false;

                    rname = (dr["matDesc"].ToString());
                    rItemID = dr["MatId"].ToString();
                    // OffSetNo chooses the row's calculation in the branch chain below. A null
                    // OffSetNo becomes 0, which matches no branch, so that row's Total is left
                    // untouched and it still takes part in cQty and arrTotals.
                    n = (dr["OffSetNo"].Equals(DBNull.Value)) ? 0 : Convert.ToInt16(dr["OffSetNo"]);
                    Qty = (dr["Qty"].Equals(DBNull.Value)) ? 0 : Convert.ToDecimal(dr["Qty"].ToString());
                    // Prefixing "0" turns an empty or null NUnit into 0, and a stored "10" into
                    // "010", which parses as 10. Zero is then forced to 1, so Qty * Rate / NUnit
                    // never divides by zero. A negative NUnit would become "0-5" and fail to
                    // parse.
                    NUnit = (Convert.ToDecimal("0" + dr["NUnit"].ToString()));
                    if (NUnit == 0)
                        NUnit = 1;
                    int rounding0;
                    // Defaults to 2 when null. Only the offset 520 row uses it: -1 sends amt
                    // through doMinusRnd, and any other value uses RoundedToRupees.
                    rounding0 = (dr["RoundOn"].Equals(DBNull.Value)) ? 2 : Convert.ToInt16(dr["RoundOn"].ToString());
                    var rounding = rounding0;
                    // Convert.ToBoolean throws on DBNull, so Round5 must hold a value on every
                    // row. Only the offset 600 row acts on it.
                    roundOff5 = (System.Convert.ToBoolean(dr["Round5"]));
                    formula = dr["Equation"].ToString();
                    // An empty Equation becomes "1". Rows that treat it as a percentage (12 to 17,
                    // 50, 56, 91, 180) then add 1 %. Row 301 multiplies by 1, and row 400 divides
                    // by 1. Those rows call Convert.ToDecimal on it, so their Equation must be a
                    // plain number.
                    if (formula.Equals(""))
                        formula = "1";
                    decimal Rate = (dr["Price"].Equals(DBNull.Value)) ? 0 : Convert.ToDecimal(dr["Price"].ToString());
                    decimal G8 = (dr["G8"].Equals(DBNull.Value)) ? 0 : Convert.ToDecimal(dr["G8"].ToString());
                    string PerUnit = dr["PUnit"].ToString();

                    // Offsets 1 to 6 are priced rows: Qty * Rate / NUnit. For example, Qty 2.5,
                    // Rate 400 and NUnit 10 give 100 before rounding. The rounded value becomes
                    // Total and feeds the per-offset sums that later percentage rows read.
                    if (n >= 1 && n <= 6) //item in 1,2,3,4,5,6 row
                    {
                        Val = Qty * Rate / NUnit;
                        Val = rnd.RoundedTo1Paisa(Val);
                        dr["Total"] = Val;
                        // Items whose MatId is exactly four characters long are left out of the MR
                        // total. They therefore end up in the non-MR part that rows 103 and 104
                        // apply the cost index to.
                        if (rItemID.Length != 4)
                        {
                            dcmTotalOfMRitems = dcmTotalOfMRitems + Val;
                        }
                        // sum1 and sum2 are kept separately so offsets 13, 16 and 17 can apply
                        // percentages to them. Offsets 3 and 4 reach only totalA.
                        if (n == 1) { sum1 = sum1 + Val; }
                        else
                            if (n == 2) { sum2 = sum2 + Val; }
                        // Offset 5 also goes into sum5, for offsets 14, 15 and 17. Offset 6 goes
                        // to totalX instead of totalA, which keeps it apart for the handling
                        // charge at row 210 and for the G8 value written back by
                        // updateInEstAnalysis.
                        if (n == 5) { sum5 = sum5 + Val; }
                        if (n == 6) { totalX = totalX + Val; }
                        else { totalA = totalA + Val; }
                    }
                    else
                    {
                        // Offsets 51 to 55 scale Qty * Rate / NUnit by a factor from the Forms
                        // table: quary, soil, flyash, preCast or BOM in that order. For example,
                        // 10 * 50 / 1 with quary 1.2 gives 600.
                        if (n >= 51 && n <= 55)
                        {
                            Val = Qty * Rate / NUnit;
                            if (n == 51)
                            {
                                Val = Val * quary;
                            }
                            else
                                if (n == 52)
                            {
                                Val = Val * soil;
                            }
                            else
                                    if (n == 53)
                            {
                                Val = Val * flyash;
                            }
                            else
                                        if (n == 54)
                            {
                                Val = Val * preCast;
                            }
                            else
                                            if (n == 55)
                            {
                                Val = Val * BOM;
                            }
                            // QQQquarry gathers the value before rounding, so the offset 56
                            // percentage is applied to the sum of the unrounded amounts.
                            QQQquarry = QQQquarry + Val;
                            Val = rnd.RoundedTo1Paisa(Val);
                            dr["Total"] = Val;

                            totalA = totalA + Val;
                        }
                        else if (n == 11)//OffSet 11
                        {
                            // Offset 11 is priced like offsets 1 to 6, but it also builds sum11,
                            // the base for the offset 50 percentage.
                            Val = Qty * Rate / NUnit;
                            Val = rnd.RoundedTo1Paisa(Val);
                            dr["Total"] = Val;
                            sum11 = sum11 + Val;
                            totalA = totalA + Val;
                        }
                        else
                        {
                            // These offsets add a percentage of an earlier sum, with the
                            // percentage taken from Equation. For example, sum2 = 5000 with
                            // Equation 2.5 gives 5000 * 2.5 * 0.01 = 125 at offset 12. The sums
                            // hold only rows above this one, so these rows must follow the rows
                            // they charge on.
                            if (n == 12 || n == 13 || n == 14 || n == 15 || n == 16 || n == 17 || n == 50 || n == 56)//Row OffsetNo.s for Lead and Lift charges and Cartage charges
                            {
                                matCharge = Convert.ToDecimal(formula);
                                if (n == 12)
                                {
                                    Val = sum2 * matCharge * 0.01m;
                                }
                                else
                                    if (n == 13)
                                {
                                    Val = sum1 * matCharge * 0.01m;
                                }
                                else
                                        if (n == 14)
                                {
                                    Val = sum5 * matCharge * 0.01m;
                                }
                                else
                                            if (n == 15)
                                {
                                    Val = (sum2 + sum5) * matCharge * 0.01m;
                                }
                                else
                                                if (n == 16)
                                {
                                    Val = (sum2 + sum1) * matCharge * 0.01m;
                                }
                                else
                                                    if (n == 17)
                                {
                                    Val = (sum2 + sum5 + sum1) * matCharge * 0.01m;
                                }
                                else
                                                        if (n == 50)
                                {
                                    Val = sum11 * matCharge * 0.01m;
                                }
                                else
                                                            if (n == 56)
                                {
                                    Val = QQQquarry * matCharge * 0.01m;
                                }
                                // Every percentage result joins totalA, so a later percentage row
                                // on totalA (rows 39 and 130) includes these charges too.
                                Val = rnd.RoundedTo1Paisa(Val);
                                dr["Total"] = Val;
                                totalA = totalA + Val;
                            }
                            else
                            {
                                if (n == 59)
                                {
                                    // Offset 59 does not price its own row. It takes Val left by
                                    // the row above and adds Qty percent of it: a previous Val of
                                    // 200 with Qty 10 gives 220. The result becomes the cartage
                                    // figure that the posting step writes instead of the rate, and
                                    // the base that rows 303 and 304 use.
                                    Val = Val + Val * Qty * 0.01m;
                                    Val = rnd.RoundedTo1Paisa(Val);
                                    dr["Total"] = Val;
                                    cartageTotal = cartageTotal + Val;
                                    cartage = Val;
                                    amt = cartageTotal;
                                    totalA = totalA + Val;
                                }
                                else
                                {
                                    if (n >= 20 && n <= 22)
                                    {
                                        // Offsets 20 to 22 go into totalA1 rather than totalA.
                                        // Offset 20 builds the analysed-items total, which is kept
                                        // out of several percentage bases. Offsets 21 and 22 go to
                                        // totalA2.
                                        Val = Qty * Rate / NUnit;
                                        Val = rnd.RoundedTo1Paisa(Val);
                                        totalA1 = totalA1 + Val;
                                        if (n == 20) { dcmTotalOfAnalysedItem = dcmTotalOfAnalysedItem + Val; };
                                        if (n == 21 || n == 22) { totalA2 = totalA2 + Val; };
                                        // In estimate mode an offset 21 row also adds G8 * Qty /
                                        // NUnit, with G8 being the value updateInEstAnalysis
                                        // stored from the sub-item's totalX. The result is
                                        // subtracted from the profit base at rows 110 to 115 and
                                        // added to the handling-charge base at row 210.
                                        if (n == 21 && blnEstAnalysis) { dcmSubTotal = dcmSubTotal + ((G8 * Qty) / NUnit); };
                                        dr["Total"] = Val;
                                    }
                                    else
                                    {
                                        if (n == 27 || n == 28) //'Misc1Text2 and Misc1Text3
                                        {
                                            // Offsets 27 and 28 are priced rows that join totalA.
                                            // A zero result stores DBNull in Total, so the row
                                            // shows blank rather than 0.
                                            Val = Qty * Rate / NUnit;
                                            Val = rnd.RoundedTo1Paisa(Val);
                                            totalA = totalA + Val;
                                            if (Val != 0)
                                            {
                                                dr["Total"] = Val;
                                            }
                                            else
                                            {
                                                dr["Total"] = DBNull.Value;
                                            }
                                        }
                                        else
                                        {
                                            if (n == 30)
                                            {
                                                // Offset 30 evaluates Equation after Fld2Value
                                                // replaces each [Tn] with the Total of row n in this
                                                // pass. For example, "[T3]+[T4]" with totals 150 and
                                                // 50 becomes "150+50", and cExpr2Val returns 200.
                                                // The value goes to totalA3, so rows 70 and 80 show
                                                // it separately from totalA.
                                                if (!formula.Equals(string.Empty))
                                                {
                                                    strEqn = Fld2Value(ds, formula);
                                                    cExpr2Val expr1Val = new cExpr2Val();
                                                    var dbtest = expr1Val.ProcessCommand(strEqn);
                                                    Val = Convert.ToDecimal(dbtest);
                                                    Val = rnd.RoundedTo1Paisa(Val);
                                                    dr["Total"] = Val;
                                                    netAmt = Val;
                                                    totalA3 = totalA3 + Val;
                                                    amt = Val;
                                                }

                                            }
                                            else
                                            {
                                                if (n >= 31 && n <= 38)
                                                {
                                                    // Offsets 31 to 38 behave like 27 and 28: priced,
                                                    // added to totalA, and blank when zero.
                                                    Val = Qty * Rate / NUnit;
                                                    Val = rnd.RoundedTo1Paisa(Val);
                                                    totalA = totalA + Val;
                                                    if (Val != 0)
                                                    {
                                                        dr["Total"] = Val;
                                                    }
                                                    else
                                                    {
                                                        dr["Total"] = DBNull.Value;
                                                    }
                                                }
                                                else
                                                {
                                                    if (n == 39)
                                                    {
                                                        // Row 39 charges G32 percent of everything in totalA
                                                        // so far. With totalA 8000 and G32 2, cartageLumpsum
                                                        // is 160. A zero result clears both the description
                                                        // and the Total. The value later enters rows 70, 80
                                                        // and 100.
                                                        cartageLumpsum = rnd.RoundedTo1Paisa(totalA * G32 * 0.01m);
                                                        if (cartageLumpsum != 0)
                                                        {
                                                            rname = "Cartage @ " + G32.ToString() + " % ";
                                                            Val = cartageLumpsum;
                                                            dr["matDesc"] = rname;
                                                            dr["Total"] = Val;
                                                        }
                                                        else
                                                        {
                                                            dr["matDesc"] = null;
                                                            dr["Total"] = 0;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (n == 44 || n == 45)
                                                        {
                                                            // Offsets 44 and 45 evaluate Equation after
                                                            // Fld2Value44 replaces each [name] with the Total
                                                            // stored for that QUnit by an earlier row. Offset 45
                                                            // then replaces totalA with its own value and sets
                                                            // nltculatRate. Rows 100 and 110 to 115 then use
                                                            // that value as totalOutturn instead of the built-up
                                                            // sum.
                                                            if (!formula.Equals(string.Empty))
                                                            {
                                                                strEqn = Fld2Value44(formula);
                                                                cExpr2Val expr1Val = new cExpr2Val();
                                                                var dbtest = expr1Val.ProcessCommand(strEqn);
                                                                Val = Convert.ToDecimal(dbtest);
                                                                Val = rnd.RoundedTo1Paisa(Val);
                                                                dr["Total"] = Val;
                                                                netAmt = Val;
                                                                amt = Val;
                                                                totalA = totalA + Val;
                                                                if (n == 45)
                                                                {
                                                                    totalA = Val;
                                                                    nltculatRate = Val;
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (n == 60)//'Sum of Col. T
                                                            {
                                                                // Rows 60, 70 and 80 only display subtotals. Row 60
                                                                // shows totalA, row 70 shows totalA3 plus the row 39
                                                                // cartage, and row 80 shows all three. They change
                                                                // no running value.
                                                                dr["Total"] = totalA;
                                                            }
                                                            else
                                                            {
                                                                if (n == 70)
                                                                {
                                                                    dr["Total"] = (totalA3 + cartageLumpsum);
                                                                }
                                                                else
                                                                {
                                                                    if (n == 80)//'Sum of ALL
                                                                    {
                                                                        dr["Total"] = (totalA + cartageLumpsum + totalA3);
                                                                    }
                                                                    else
                                                                    {
                                                                        if (n == 81 || n == 150)
                                                                        {
                                                                            // headLoad, grandQty and headLoadRate are built up
                                                                            // in the estimate block after the branch, for
                                                                            // offsets 1 to 6 only. In master mode they stay zero
                                                                            // and this row is always cleared. In estimate mode
                                                                            // it must come after the material rows it
                                                                            // summarises. It shows the last non-zero HL rate and
                                                                            // the summed quantity.
                                                                            if (headLoad != 0)
                                                                            {
                                                                                dr["Total"] = headLoad;
                                                                                dr["matDesc"] = "Add for Carriage by Head Load";
                                                                                dr["Qty"] = grandQty;
                                                                                dr["Price"] = headLoadRate;

                                                                                dr["PUnit"] = "Cum,Ton";
                                                                            }
                                                                            else
                                                                            {
                                                                                dr["matDesc"] = null;
                                                                                dr["Total"] = 0;
                                                                                dr["Qty"] = 0;
                                                                                dr["Price"] = 0;
                                                                                dr["PUnit"] = "";
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            if (n == 82 || n == 160)//'Wastage
                                                                            {
                                                                                // Shows the wastage built up from offsets 1 to 6.
                                                                                // The text names the last non-zero Wastage
                                                                                // percentage and the sum of the row values it was
                                                                                // charged on.
                                                                                if (wastage != 0)
                                                                                {
                                                                                    dr["matDesc"] = "Add for Wastage @ " + misc1Val.ToString() + "% on Rs " + misc2Val.ToString();
                                                                                    dr["Total"] = wastage;
                                                                                }
                                                                                else
                                                                                {
                                                                                    dr["matDesc"] = null;
                                                                                    dr["Total"] = 0;
                                                                                }

                                                                            }
                                                                            else
                                                                            {
                                                                                if (n == 83 || n == 170)//'less output
                                                                                {
                                                                                    // Same pattern for the Exl percentage. otherCharges
                                                                                    // holds the built-up amount, misc3Percentage the
                                                                                    // last positive rate and misc3Val the base.
                                                                                    if (otherCharges != 0)
                                                                                    {
                                                                                        dr["Total"] = otherCharges;
                                                                                        dr["matDesc"] = "Add for Less Output of Labour @ " + misc3Percentage.ToString() + "% on Rs " + misc3Val.ToString();
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        dr["matDesc"] = null;
                                                                                        dr["Total"] = 0;
                                                                                    }
                                                                                }
                                                                                else
                                                                                {
                                                                                    if (n == 90)//'Additional sum
                                                                                    {
                                                                                        dr["Total"] = dcmAdditionalSum;
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        if (n == 91)//'extra deviation @
                                                                                        {
                                                                                            // Row 91 adds a percentage of totalOutturn, which is
                                                                                            // set only by row 100 or 180 (or 110 to 115). Above
                                                                                            // such a row it therefore charges on zero. The
                                                                                            // amount builds up in dcmExecutionDeviation, which a
                                                                                            // later row 100 includes.
                                                                                            dcmadjVal = rnd.RoundedTo1Paisa(totalOutturn * Convert.ToDecimal(formula) * 0.01m);
                                                                                            Val = dcmadjVal;
                                                                                            dcmExecutionDeviation = dcmExecutionDeviation + dcmadjVal;
                                                                                            dr["Total"] = Val;
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            if (n == 100)//'Total For Outturn
                                                                                            {
                                                                                                // The total for the outturn. For example, totalA
                                                                                                // 1000, analysed items 200, totalA2 50, totalX 300,
                                                                                                // cartage 20 and head load 10 give 1580. A positive
                                                                                                // nltculatRate from row 45 replaces the sum. The
                                                                                                // result becomes the starting figure for every later
                                                                                                // tax, overhead and rate row.
                                                                                                totalOutturn = totalA + dcmTotalOfAnalysedItem + totalA2 + totalA3 + totalX + totalA4 + cartageLumpsum + dcmExecutionDeviation + headLoad + wastage + otherCharges;
                                                                                                if (nltculatRate > 0)
                                                                                                {
                                                                                                    totalOutturn = nltculatRate;
                                                                                                }
                                                                                                woTax = totalOutturn;
                                                                                                woTaxOnNBWorks = totalOutturn;
                                                                                                amt = totalOutturn;
                                                                                                netAmt = totalOutturn;
                                                                                                Val = totalOutturn;
                                                                                                dr["Total"] = Val;
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                if (n == 101) //'Show total
                                                                                                {
                                                                                                    // Row 101 and the two rows after it show cost-index
                                                                                                    // breakdowns only when C_I is non-zero. The figure
                                                                                                    // goes into cQty and Total is set to DBNull, so no
                                                                                                    // amount appears in the Total column.
                                                                                                    if (C_I != 0)
                                                                                                    {
                                                                                                        if (dcmTotalOfMRitems != 0)
                                                                                                        {
                                                                                                            dr["matDesc"] = "TOTAL of MR Items";
                                                                                                        }
                                                                                                        else
                                                                                                        {
                                                                                                            dr["matDesc"] = DBNull.Value;
                                                                                                        }

                                                                                                        dr["cQty"] = dcmTotalOfMRitems;
                                                                                                        dr["Total"] = DBNull.Value;
                                                                                                    }
                                                                                                    else
                                                                                                    {
                                                                                                        dr["matDesc"] = DBNull.Value;
                                                                                                    }
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    if (n == 102) //'Show total
                                                                                                    {
                                                                                                        if (C_I != 0)
                                                                                                        {
                                                                                                            if (dcmTotalOfAnalysedItem != 0)
                                                                                                            {
                                                                                                                dr["matDesc"] = "TOTAL of Analysed Items with CI already included";
                                                                                                            }
                                                                                                            else
                                                                                                            {
                                                                                                                dr["matDesc"] = DBNull.Value;
                                                                                                            }

                                                                                                            dr["cQty"] = dcmTotalOfAnalysedItem;
                                                                                                            dr["Total"] = DBNull.Value;
                                                                                                        }
                                                                                                        else
                                                                                                        {
                                                                                                            dr["matDesc"] = DBNull.Value;
                                                                                                        }
                                                                                                    }
                                                                                                    else
                                                                                                    {
                                                                                                        if (n == 103) //'Show total
                                                                                                        {
                                                                                                            if (C_I != 0)
                                                                                                            {
                                                                                                                // Non-MR total is whatever of totalOutturn is
                                                                                                                // neither analysed nor MR. For example, 1580 - 200 -
                                                                                                                // 700 = 680. When the two subtracted totals are both
                                                                                                                // zero, the description is cleared, because there
                                                                                                                // would be nothing to split.
                                                                                                                dcmTotalOfNonMRitems = totalOutturn - dcmTotalOfAnalysedItem - dcmTotalOfMRitems;
                                                                                                                if (dcmTotalOfNonMRitems != totalOutturn)
                                                                                                                {
                                                                                                                    dr["matDesc"] = "TOTAL of non-MR Items";
                                                                                                                }
                                                                                                                else
                                                                                                                {
                                                                                                                    dr["matDesc"] = DBNull.Value;
                                                                                                                }
                                                                                                                dr["cQty"] = dcmTotalOfNonMRitems;
                                                                                                                dr["Total"] = DBNull.Value;
                                                                                                            }
                                                                                                            else
                                                                                                            {
                                                                                                                dr["matDesc"] = DBNull.Value;
                                                                                                            }
                                                                                                        }
                                                                                                        else
                                                                                                        {
                                                                                                            if (n == 104)//'Show CI calulated
                                                                                                            {
                                                                                                                // Applies C_I percent to the non-MR total from row
                                                                                                                // 103, so row 103 must come first. For example, 680
                                                                                                                // at 10 % gives 68.00. Math.Round uses banker's
                                                                                                                // rounding at two places here, not the paisa helper.
                                                                                                                dcmCIAmt = dcmTotalOfNonMRitems * C_I * 0.01m;
                                                                                                                dcmCIAmt = Math.Round(dcmCIAmt, 2);

                                                                                                                if (dcmCIAmt != 0)
                                                                                                                {
                                                                                                                    dr["matDesc"] = "Cost index @" + C_I.ToString("N2") + "% on non-MR Items";
                                                                                                                }
                                                                                                                else
                                                                                                                {
                                                                                                                    dr["matDesc"] = DBNull.Value;
                                                                                                                }
                                                                                                                dr["Total"] = dcmCIAmt;
                                                                                                            }
                                                                                                            else
                                                                                                            {
                                                                                                                if (n == 105)//'Show total
                                                                                                                {
                                                                                                                    // Adds the cost-index amount into totalOutturn for
                                                                                                                    // all later rows, even when the row itself is
                                                                                                                    // blanked because the amount is zero.
                                                                                                                    totalOutturn = totalOutturn + dcmCIAmt;
                                                                                                                    if (dcmCIAmt != 0)
                                                                                                                    {
                                                                                                                        dr["matDesc"] = "TOTAL of all item i/c cost index on non MR items";

                                                                                                                        dr["Total"] = totalOutturn;
                                                                                                                    }
                                                                                                                    else
                                                                                                                    {
                                                                                                                        dr["matDesc"] = DBNull.Value;
                                                                                                                        dr["Total"] = DBNull.Value;
                                                                                                                    }
                                                                                                                }
                                                                                                                else
                                                                                                                {
                                                                                                                    if (n == 110 || n == 115 || n == 114)
                                                                                                                    {
                                                                                                                        // Overhead rows. They restart woTax, amt and netAmt
                                                                                                                        // from totalOutturn, or from the row 45 override.
                                                                                                                        // Row 110 charges G11 percent, and rows 114 and 115
                                                                                                                        // charge OHMorth percent. Both are charged on
                                                                                                                        // totalA, totalA2, totalA3, totalX, deviation, head
                                                                                                                        // load, wastage, other charges and cost index, which
                                                                                                                        // leaves out the analysed-item total and
                                                                                                                        // cartageLumpsum. For example, a base of 1000 at 1 %
                                                                                                                        // gives 10.
                                                                                                                        if (nltculatRate > 0)
                                                                                                                        {
                                                                                                                            totalOutturn = nltculatRate;
                                                                                                                        }
                                                                                                                        woTax = totalOutturn;
                                                                                                                        woTaxOnNBWorks = totalOutturn;
                                                                                                                        amt = totalOutturn;
                                                                                                                        netAmt = totalOutturn;
                                                                                                                        Val = totalOutturn;
                                                                                                                        if (n == 114 || n == 115)
                                                                                                                        {
                                                                                                                            overHeadCharges = (totalA + totalA2 + totalA3 + totalX + dcmExecutionDeviation + headLoad + wastage + otherCharges + dcmCIAmt) * OHMorth / 100;
                                                                                                                        }
                                                                                                                        else
                                                                                                                        {
                                                                                                                            overHeadCharges = (totalA + totalA2 + totalA3 + totalX + dcmExecutionDeviation + headLoad + wastage + otherCharges + dcmCIAmt) * G11 / 100;
                                                                                                                        }
                                                                                                                        overHeadCharges = rnd.RoundedTo1Paisa(overHeadCharges);
                                                                                                                        string exceptA = "";
                                                                                                                        // dcmNetOfA feeds only the description text. It
                                                                                                                        // tells the reader the charge excludes the analysed
                                                                                                                        // items and shows totalOutturn minus that total.
                                                                                                                        decimal dcmNetOfA = totalOutturn - dcmTotalOfAnalysedItem;
                                                                                                                        if (dcmTotalOfAnalysedItem != 0)
                                                                                                                        {
                                                                                                                            exceptA = " on all except (A) i.e. on (" + totalOutturn.ToString() + " - " + dcmTotalOfAnalysedItem.ToString() + ") = " + dcmNetOfA.ToString();
                                                                                                                        }
                                                                                                                        if (n == 115)
                                                                                                                        {
                                                                                                                            rname = "Add " + OHMorth.ToString() + " % for Overhead charges i/c Service Tax/ Work Tax " + exceptA;
                                                                                                                        }
                                                                                                                        else if (n == 114)
                                                                                                                        {
                                                                                                                            rname = "Add " + OHMorth.ToString() + " % for water, electricity, sundries and other overhead charges " + exceptA;
                                                                                                                        }
                                                                                                                        else
                                                                                                                        {
                                                                                                                            rname = "Add " + G11.ToString() + " % for water charges " + exceptA;
                                                                                                                        }
                                                                                                                        Val = overHeadCharges;
                                                                                                                        // woTaxOnNBWorks becomes the base for the profit
                                                                                                                        // rows 230 and 250. It leaves out totalX, the
                                                                                                                        // analysed items and the cost index, and subtracts
                                                                                                                        // the G8 amounts built up at offset 21.
                                                                                                                        woTaxOnNBWorks = totalA + totalA2 + totalA3 + dcmExecutionDeviation + headLoad + wastage + otherCharges + overHeadCharges - dcmSubTotal;
                                                                                                                        dr["matDesc"] = rname;
                                                                                                                        dr["Total"] = Val;
                                                                                                                        // tpCharges is still zero unless a row 120 came
                                                                                                                        // earlier. When row 120 follows, row 200 rebuilds
                                                                                                                        // woTax so that the T&P charge is included.
                                                                                                                        woTax = totalOutturn + overHeadCharges + tpCharges;
                                                                                                                        Val = woTax;
                                                                                                                    }
                                                                                                                    else if (n == 120)//'C T & P charges
                                                                                                                    {
                                                                                                                        // Charges G24 percent on netAmt as it stands at this
                                                                                                                        // point. After rows 110 to 115 that is totalOutturn.
                                                                                                                        // For example, 1580 at 1 % gives 15.80.
                                                                                                                        tpCharges = netAmt * G24 * 0.01m;
                                                                                                                        tpCharges = rnd.RoundedTo1Paisa(tpCharges);
                                                                                                                        dr["Total"] = tpCharges;
                                                                                                                        dr["matDesc"] = " C    T & P CHARGES @ " + G24.ToString() + "% OF (A + B)";
                                                                                                                    }
                                                                                                                    else if (n == 130)//'addi cartage
                                                                                                                    {
                                                                                                                        // Like row 39 but at G30 percent. It overwrites
                                                                                                                        // cartageLumpsum, so rows 100 and 180 placed after
                                                                                                                        // it include this value instead of the row 39 one.
                                                                                                                        cartageLumpsum = rnd.RoundedTo1Paisa(totalA * G30 * 0.01m);
                                                                                                                        if (cartageLumpsum != 0)
                                                                                                                        {
                                                                                                                            rname = "Add for additional Cartage @ " + G30.ToString() + " % on A 1";
                                                                                                                            Val = cartageLumpsum;
                                                                                                                            dr["matDesc"] = rname;
                                                                                                                            dr["Total"] = Val;
                                                                                                                        }
                                                                                                                        else
                                                                                                                        {
                                                                                                                            dr["matDesc"] = "";
                                                                                                                            dr["Total"] = DBNull.Value;
                                                                                                                        }
                                                                                                                    }
                                                                                                                    else if (n == 180)
                                                                                                                    {
                                                                                                                        // When no row 100 or 110 came first, this block
                                                                                                                        // builds totalOutturn and its copies here. The
                                                                                                                        // charge is Equation percent of it, for example 1580
                                                                                                                        // at 2 % giving 31.60, and it is added to
                                                                                                                        // dcmExecutionDeviation. The second check after the
                                                                                                                        // charge runs only when totalOutturn is still zero,
                                                                                                                        // and then the new deviation is included.
                                                                                                                        if (totalOutturn == 0)
                                                                                                                        {
                                                                                                                            totalOutturn = totalA + dcmTotalOfAnalysedItem + totalA2 + totalA3 + totalX + totalA4 + cartageLumpsum + dcmExecutionDeviation + headLoad + wastage + otherCharges + dcmCIAmt;
                                                                                                                            woTax = totalOutturn;
                                                                                                                            woTaxOnNBWorks = totalOutturn;
                                                                                                                            amt = totalOutturn;
                                                                                                                            netAmt = totalOutturn;
                                                                                                                            Val = totalOutturn;
                                                                                                                        }
                                                                                                                        decimal chargeAmt = totalOutturn * Convert.ToDecimal(formula) / 100;
                                                                                                                        chargeAmt = rnd.RoundedTo1Paisa(chargeAmt);
                                                                                                                        dr["Total"] = chargeAmt;
                                                                                                                        dcmExecutionDeviation = dcmExecutionDeviation + chargeAmt;
                                                                                                                        if (totalOutturn == 0)
                                                                                                                        {
                                                                                                                            totalOutturn = totalA + dcmTotalOfAnalysedItem + totalA2 + totalA3 + totalX + totalA4 + cartageLumpsum + dcmExecutionDeviation + headLoad + wastage + otherCharges + dcmCIAmt;
                                                                                                                            woTax = totalOutturn;
                                                                                                                            woTaxOnNBWorks = totalOutturn;
                                                                                                                            amt = totalOutturn;
                                                                                                                            netAmt = totalOutturn;
                                                                                                                            Val = totalOutturn;
                                                                                                                        }
                                                                                                                    }
                                                                                                                    else if (n == 200)//'Net amount
                                                                                                                    {
                                                                                                                        // Rebuilds the pre-tax figure as outturn plus
                                                                                                                        // overhead plus T&P, so this row reflects row 120
                                                                                                                        // even when the overhead rows ran before it.
                                                                                                                        woTax = totalOutturn + overHeadCharges + tpCharges;
                                                                                                                        Val = woTax;
                                                                                                                        dr["Total"] = Val;
                                                                                                                    }
                                                                                                                    else if (n == 210)//'Handling Charges
                                                                                                                    {
                                                                                                                        // Charges G33 percent on totalX plus the offset 21
                                                                                                                        // G8 amounts. The row is written only when the
                                                                                                                        // result is positive; otherwise its stored values
                                                                                                                        // are kept.
                                                                                                                        handlingCharges = rnd.RoundedTo1Paisa((totalX + dcmSubTotal) * G33 * 0.01m);
                                                                                                                        if (handlingCharges > 0)
                                                                                                                        {
                                                                                                                            Val = handlingCharges;
                                                                                                                            dr["matDesc"] = "Add for Handling Charges @" + G33.ToString() + "% on (X)";
                                                                                                                            dr["Total"] = Val;
                                                                                                                        }
                                                                                                                    }
                                                                                                                    else if (n == 220)
                                                                                                                    {
                                                                                                                        // Charges G34 percent on woTax into overheadProfit.
                                                                                                                        // This amount is added separately into every later
                                                                                                                        // net total (rows 260 and 291 to 330).
                                                                                                                        overheadProfit = woTax * G34 * 0.01m;
                                                                                                                        overheadProfit = rnd.RoundedTo1Paisa(overheadProfit);
                                                                                                                        dr["matDesc"] = "D    OVERHEADS & PROFIT  @" + G34.ToString() + "% OF (A+B+C)";
                                                                                                                        dr["Total"] = overheadProfit;
                                                                                                                    }
                                                                                                                    else if (n == 230 || n == 250)
                                                                                                                    {
                                                                                                                        // Profit is G34 percent of woTaxOnNBWorks, set by
                                                                                                                        // row 100 or 110 to 115. For example, 1500 at 10 %
                                                                                                                        // gives 150. The "except (A)" text shows woTax minus
                                                                                                                        // the analysed items for the reader. Row 230 and row
                                                                                                                        // 250 differ only in wording, and a zero profit
                                                                                                                        // blanks the description.
                                                                                                                        xVal = woTaxOnNBWorks;
                                                                                                                        profitAmt = rnd.RoundedTo1Paisa(xVal * G34 * 0.01m);
                                                                                                                        Val = profitAmt;
                                                                                                                        string exceptA = "";
                                                                                                                        decimal dcmNetOfA = woTax - dcmTotalOfAnalysedItem;
                                                                                                                        if (dcmTotalOfAnalysedItem != 0)
                                                                                                                        {
                                                                                                                            exceptA = " on all except (A) i.e. on (" + woTax.ToString() + " - " + dcmTotalOfAnalysedItem.ToString() + ") = " + dcmNetOfA.ToString();
                                                                                                                        }
                                                                                                                        if (n == 230)
                                                                                                                        {
                                                                                                                            rname = "Add " + G34.ToString() + " % for contractor's profit " + exceptA;
                                                                                                                        }
                                                                                                                        else
                                                                                                                        {
                                                                                                                            rname = "Add " + G34.ToString() + " % for contractor's profit and overheads " + exceptA;
                                                                                                                        }
                                                                                                                        dr["Total"] = Val;
                                                                                                                        if (Val.Equals(0m))
                                                                                                                        {
                                                                                                                            dr["matDesc"] = DBNull.Value;
                                                                                                                        }
                                                                                                                        else
                                                                                                                        {
                                                                                                                            dr["matDesc"] = rname;
                                                                                                                        }
                                                                                                                    }
                                                                                                                    else if (n == 255)
                                                                                                                    {
                                                                                                                        // Offset 255 rows are priced normally and gathered
                                                                                                                        // into dcmER. dcmER joins the bases of rows 270 and
                                                                                                                        // 280 and every later net total.
                                                                                                                        Val = rnd.RoundedTo1Paisa(Qty * Rate / NUnit);
                                                                                                                        dcmER = dcmER + Val;
                                                                                                                        dr["Total"] = Val;
                                                                                                                    }
                                                                                                                    else if (n == 260)
                                                                                                                    {
                                                                                                                        // Row 260 shows the running net only when G27 or G28
                                                                                                                        // is set, because only then do rows 270 and 280 add
                                                                                                                        // anything. t1 and t2 are still zero here unless
                                                                                                                        // those rows came earlier.
                                                                                                                        netAmt = woTax + profitAmt + handlingCharges + dcmER + t1 + t2 + totalA5 + overheadProfit;
                                                                                                                        if (G27 != 0 || G28 != 0)
                                                                                                                        {
                                                                                                                            Val = netAmt;
                                                                                                                            dr["matDesc"] = "TOTAL";
                                                                                                                            dr["Total"] = Val;
                                                                                                                        }
                                                                                                                        else
                                                                                                                        {
                                                                                                                            dr["matDesc"] = null;
                                                                                                                            dr["Total"] = 0;
                                                                                                                        }
                                                                                                                    }
                                                                                                                    else if (n == 270)
                                                                                                                    {
                                                                                                                        if (G27 != 0)
                                                                                                                        {
                                                                                                                            // Row 270 charges G27 percent on woTax plus profit,
                                                                                                                            // handling and dcmER, minus the analysed items. For
                                                                                                                            // example, (1200 + 120 + 0 - 200 + 0) at 5 % gives
                                                                                                                            // 56. Row 280 does the same with G28 into t2. Each
                                                                                                                            // is zero and blank when its percentage is zero.
                                                                                                                            decimal dcmBase = woTax + profitAmt + handlingCharges + dcmER;
                                                                                                                            t1 = rnd.RoundedTo1Paisa((woTax + profitAmt + handlingCharges - dcmTotalOfAnalysedItem + dcmER) * G27 * 0.01m);
                                                                                                                            Val = t1;
                                                                                                                            string exceptA = "";
                                                                                                                            decimal dcmNetOfA = dcmBase - dcmTotalOfAnalysedItem;
                                                                                                                            if (dcmTotalOfAnalysedItem != 0)
                                                                                                                            {
                                                                                                                                exceptA = " on all except (A) i.e. on (" + dcmBase.ToString() + " - " + dcmTotalOfAnalysedItem.ToString() + ") = " + dcmNetOfA.ToString();
                                                                                                                            }
                                                                                                                            rname = txtNB1 + " @ " + G27.ToString() + " % " + exceptA;
                                                                                                                            dr["matDesc"] = rname;
                                                                                                                            dr["Total"] = Val;
                                                                                                                        }
                                                                                                                        else
                                                                                                                        {
                                                                                                                            dr["matDesc"] = null;
                                                                                                                            dr["Total"] = 0;
                                                                                                                        }
                                                                                                                    }
                                                                                                                    else if (n == 280)
                                                                                                                    {
                                                                                                                        if (G28 != 0)
                                                                                                                        {
                                                                                                                            decimal dcmBase = woTax + profitAmt + handlingCharges + dcmER;
                                                                                                                            t2 = rnd.RoundedTo1Paisa((woTax + profitAmt + handlingCharges - dcmTotalOfAnalysedItem + dcmER) * G28 * 0.01m);
                                                                                                                            Val = t2;
                                                                                                                            string exceptA = "";
                                                                                                                            decimal dcmNetOfA = dcmBase - dcmTotalOfAnalysedItem;
                                                                                                                            if (dcmTotalOfAnalysedItem != 0)
                                                                                                                            {
                                                                                                                                exceptA = " on all except (A) i.e. on (" + dcmBase.ToString() + " - " + dcmTotalOfAnalysedItem.ToString() + ") = " + dcmNetOfA.ToString();
                                                                                                                            }
                                                                                                                            rname = txtNB2 + " @ " + G28.ToString() + " % " + exceptA;
                                                                                                                            dr["matDesc"] = rname;
                                                                                                                            dr["Total"] = Val;
                                                                                                                        }
                                                                                                                        else
                                                                                                                        {
                                                                                                                            dr["matDesc"] = null;
                                                                                                                            dr["Total"] = 0;
                                                                                                                        }
                                                                                                                    }
                                                                                                                    else if (n == 291)
                                                                                                                    {
                                                                                                                        // Rows 291 and 292 apply NITText3 and NITText4
                                                                                                                        // percent to the net total including t1 and t2. For
                                                                                                                        // example, 1400 at 12 % gives 168. The results stay
                                                                                                                        // in vatOfNB and lvyOfNB for row 300 to add.
                                                                                                                        netAmt = wtTax + woTax + profitAmt + handlingCharges + dcmER + t1 + t2 + totalA5 + overheadProfit;
                                                                                                                        vatOfNB = netAmt * 0.01m * NITText3;
                                                                                                                        vatOfNB = rnd.RoundedTo1Paisa(vatOfNB);
                                                                                                                        dr["Total"] = vatOfNB;
                                                                                                                        if (vatOfNB == 0)
                                                                                                                        {
                                                                                                                            dr["matDesc"] = null;
                                                                                                                        }
                                                                                                                        else
                                                                                                                        {
                                                                                                                            dr["matDesc"] = "VAT @ " + NITText3.ToString() + " %";
                                                                                                                        }
                                                                                                                    }
                                                                                                                    else if (n == 292)
                                                                                                                    {
                                                                                                                        netAmt = wtTax + woTax + profitAmt + handlingCharges + dcmER + t1 + t2 + totalA5 + overheadProfit;
                                                                                                                        lvyOfNB = netAmt * 0.01m * NITText4;
                                                                                                                        lvyOfNB = rnd.RoundedTo1Paisa(lvyOfNB);
                                                                                                                        dr["Total"] = lvyOfNB;
                                                                                                                        if (lvyOfNB == 0)
                                                                                                                        {
                                                                                                                            dr["matDesc"] = null;
                                                                                                                        }
                                                                                                                        else
                                                                                                                        {
                                                                                                                            dr["matDesc"] = "Labour Cess @ " + NITText4.ToString() + " %";
                                                                                                                        }
                                                                                                                    }
                                                                                                                    else if (n == 300)
                                                                                                                    {
                                                                                                                        // Row 300 gives the net including the taxes from
                                                                                                                        // rows 291 and 292. It sets amt, so the rounding
                                                                                                                        // rows after it round this figure.
                                                                                                                        netAmt = wtTax + woTax + profitAmt + handlingCharges + dcmER + t1 + t2 + totalA5 + overheadProfit + vatOfNB + lvyOfNB;
                                                                                                                        amt = netAmt;
                                                                                                                        Val = netAmt;
                                                                                                                        dr["Total"] = Val;
                                                                                                                    }
                                                                                                                    else if (n == 301)
                                                                                                                    {
                                                                                                                        // Row 301 builds the same total and multiplies it by
                                                                                                                        // Equation. For example, 1568 with Equation 0.5
                                                                                                                        // gives 784. Both amt and netAmt take the product.
                                                                                                                        netAmt = woTax + profitAmt + handlingCharges + dcmER + t1 + t2 + totalA5 + overheadProfit + vatOfNB + lvyOfNB;
                                                                                                                        amt = netAmt;
                                                                                                                        Val = netAmt;
                                                                                                                        amt = amt * Convert.ToDecimal(formula);
                                                                                                                        amt = rnd.RoundedTo1Paisa(amt);
                                                                                                                        dr["Total"] = amt;
                                                                                                                        netAmt = amt;
                                                                                                                    }
                                                                                                                    else if (n == 302)
                                                                                                                    {
                                                                                                                        // Shows amt as left by the last row that set it.
                                                                                                                        dr["Total"] = amt;
                                                                                                                    }
                                                                                                                    else if (n == 303)
                                                                                                                    {
                                                                                                                        // Row 303 adds Qty percent of the cartage from the
                                                                                                                        // offset 59 rows. For example, 220 with Qty 5 gives
                                                                                                                        // 11. Row 304 then shows cartage plus these extras,
                                                                                                                        // and row 305 repeats netAmt.
                                                                                                                        Val = cartageTotal * Qty * 0.01m;
                                                                                                                        Val = rnd.RoundedTo1Paisa(Val);
                                                                                                                        dr["Total"] = Val;
                                                                                                                        cartagePerT = cartagePerT + Val;
                                                                                                                    }
                                                                                                                    else if (n == 304)
                                                                                                                    {
                                                                                                                        netAmt = cartageTotal + cartagePerT;
                                                                                                                        dr["Total"] = netAmt;
                                                                                                                    }
                                                                                                                    else if (n == 305)
                                                                                                                    {
                                                                                                                        dr["Total"] = netAmt;
                                                                                                                    }
                                                                                                                    else if (n == 306)
                                                                                                                    {
                                                                                                                        // Row 306 prices a single extra item. Rows 310 and
                                                                                                                        // 320 add it to the net in place of the VAT and cess
                                                                                                                        // used by row 300.
                                                                                                                        Val = Qty * Rate / NUnit;
                                                                                                                        Val = rnd.RoundedTo1Paisa(Val);
                                                                                                                        dr["Total"] = Val;
                                                                                                                        vATOfExtraItem = Val;
                                                                                                                    }
                                                                                                                    else if (n == 310)
                                                                                                                    {
                                                                                                                        netAmt = vATOfExtraItem + woTax + profitAmt + handlingCharges + dcmER + t1 + t2 + totalA5 + overheadProfit;
                                                                                                                        amt = netAmt;
                                                                                                                        Val = netAmt;
                                                                                                                        dr["Total"] = Val;
                                                                                                                    }
                                                                                                                    else if (n == 320)
                                                                                                                    {
                                                                                                                        netAmt = vATOfExtraItem + woTax + profitAmt + handlingCharges + dcmER + t1 + t2 + totalA5 + overheadProfit;
                                                                                                                        Val = netAmt;
                                                                                                                        amt = netAmt;
                                                                                                                        dr["Total"] = Val;
                                                                                                                    }
                                                                                                                    else if (n == 330)
                                                                                                                    {
                                                                                                                        // Shows the current netAmt and copies it into amt
                                                                                                                        // for the rounding rows.
                                                                                                                        Val = netAmt;
                                                                                                                        amt = netAmt;
                                                                                                                        dr["Total"] = Val;
                                                                                                                    }
                                                                                                                    else if (n == 400)
                                                                                                                    {
                                                                                                                        // Converts the net to a per-unit figure by dividing
                                                                                                                        // by Equation. For example, 5000 with Equation 10
                                                                                                                        // gives 500. A zero divisor keeps the net unchanged.
                                                                                                                        // amt keeps the unrounded quotient, and only the
                                                                                                                        // shown Total is rounded.
                                                                                                                        decTest = Convert.ToDecimal(formula);
                                                                                                                        if (decTest != 0)
                                                                                                                        {
                                                                                                                            amt = netAmt / decTest;
                                                                                                                        }
                                                                                                                        else
                                                                                                                        {
                                                                                                                            amt = netAmt;
                                                                                                                        }
                                                                                                                        dr["Total"] = rnd.RoundedTo1Paisa(amt);
                                                                                                                    }
                                                                                                                    else if (n == 480)
                                                                                                                    {
                                                                                                                        if (!formula.Equals(string.Empty))
                                                                                                                        {
                                                                                                                            // Same [Tn] expression handling as offset 30, but
                                                                                                                            // the result sets amt directly. A rate can therefore
                                                                                                                            // be assembled from any row totals before rounding.
                                                                                                                            strEqn = Fld2Value(ds, formula);
                                                                                                                            cExpr2Val expr1Val = new cExpr2Val();
                                                                                                                            var dbtest = expr1Val.ProcessCommand(strEqn);
                                                                                                                            Val = Convert.ToDecimal(dbtest);
                                                                                                                            Val = rnd.RoundedTo1Paisa(Val);
                                                                                                                            dr["Total"] = Val;
                                                                                                                            amt = Val;
                                                                                                                        }
                                                                                                                    }
                                                                                                                    else if (n == 500)
                                                                                                                    {
                                                                                                                        // Rounds amt to the nearest 0.05 through Rnd5Pos,
                                                                                                                        // for example 12.37 becoming 12.35.
                                                                                                                        finalRate = Rnd5Pos(amt);
                                                                                                                        dr["Total"] = finalRate;
                                                                                                                    }
                                                                                                                    else if (n == 505)
                                                                                                                    {
                                                                                                                        // Takes amt as the final rate with no rounding.
                                                                                                                        finalRate = amt;
                                                                                                                        dr["Total"] = finalRate;
                                                                                                                    }
                                                                                                                    else if (n == 510)
                                                                                                                    {
                                                                                                                        // Rounding depends on size. Amounts of 100 or more
                                                                                                                        // go through RoundedToRupees. From 10 up to 100 the
                                                                                                                        // amount is doubled, rounded by the same helper and
                                                                                                                        // halved, which gives half steps of that helper's
                                                                                                                        // unit. Positive amounts below 10 round to one
                                                                                                                        // decimal, with 7.46 giving 7.5. Zero or negative
                                                                                                                        // amounts leave finalRate as it was.
                                                                                                                        if (amt >= 100)
                                                                                                                        {
                                                                                                                            finalRate = rnd.RoundedToRupees(amt);
                                                                                                                        }
                                                                                                                        else if (amt >= 10 && amt < 100)
                                                                                                                        {
                                                                                                                            amt = amt * 2;
                                                                                                                            amt = rnd.RoundedToRupees(amt);
                                                                                                                            amt = amt / 2;
                                                                                                                            finalRate = amt;
                                                                                                                        }
                                                                                                                        else if (amt > 0 && amt < 10)
                                                                                                                        {
                                                                                                                            finalRate = Math.Round(amt, 1);
                                                                                                                        }
                                                                                                                        dr["Total"] = finalRate;
                                                                                                                    }
                                                                                                                    else if (n == 520)
                                                                                                                    {
                                                                                                                        // Uses the row's RoundOn value: -1 goes through
                                                                                                                        // doMinusRnd with that argument, and any other value
                                                                                                                        // through RoundedToRupees.
                                                                                                                        if (rounding == -1)
                                                                                                                        {
                                                                                                                            finalRate = rnd.doMinusRnd(amt, rounding);
                                                                                                                        }
                                                                                                                        else
                                                                                                                        {
                                                                                                                            finalRate = rnd.RoundedToRupees(amt);
                                                                                                                        }
                                                                                                                        dr["Total"] = finalRate;
                                                                                                                    }
                                                                                                                    else if (n == 530)
                                                                                                                    {
                                                                                                                        // Larger amounts are rounded more coarsely. From
                                                                                                                        // 10000, doMinusRnd gets -2; from 1000, -1; from
                                                                                                                        // 100, RoundedToRupees; from 2 up to 100,
                                                                                                                        // RoundedTo50Paisa; anything smaller, RoundedTo5ps.
                                                                                                                        if (amt >= 10000)
                                                                                                                        {
                                                                                                                            finalRate = rnd.doMinusRnd(amt, -2);
                                                                                                                        }
                                                                                                                        else if (amt >= 1000)
                                                                                                                        {
                                                                                                                            finalRate = rnd.doMinusRnd(amt, -1);
                                                                                                                        }
                                                                                                                        else if (amt >= 100)
                                                                                                                        {
                                                                                                                            finalRate = rnd.RoundedToRupees(amt);
                                                                                                                        }
                                                                                                                        else if (amt >= 2 && amt < 100)
                                                                                                                        {
                                                                                                                            finalRate = rnd.RoundedTo50Paisa(amt);
                                                                                                                        }
                                                                                                                        else
                                                                                                                        {
                                                                                                                            finalRate = rnd.RoundedTo5ps(amt);
                                                                                                                        }
                                                                                                                        dr["Total"] = finalRate;
                                                                                                                    }
                                                                                                                    else if (n == 600)
                                                                                                                    {
                                                                                                                        // Uses amt as the rate and rounds it through
                                                                                                                        // RoundedTo5ps only when the row's Round5 flag is
                                                                                                                        // set.
                                                                                                                        finalRate = amt;
                                                                                                                        if (roundOff5)
                                                                                                                        {
                                                                                                                            finalRate = rnd.RoundedTo5ps(finalRate);
                                                                                                                        }
                                                                                                                        dr["Total"] = finalRate;
                                                                                                                    }
                                                                                                                }
                                                                                                            }
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }

                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }

                                                }
                                            }

                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Runs after the branch for every row with a Qty. It replaces any cQty set
                    // above, including the cost-index figures of rows 101 to 103. The text is Qty
                    // padded to two decimals by getCQty.
                    if (!dr["Qty"].Equals(DBNull.Value))
                    {
                        dr["cQty"] = (getCQty(dr["Qty"].ToString()));
                    }
                    if (blnEstAnalysis)
                    {
                        // Rows from offset 60 on are marked RType 1. Material and labour rows keep
                        // their stored type.
                        if (n >= 60)
                        {
                            dr["RType"] = 1;
                        }
                        if (blnEstAnalysis)
                        {
                            // For the priced rows 1 to 6, the row's own HL, Wastage and Exl
                            // columns build up the amounts that rows 81/150, 82/160 and 83/170
                            // display. Those rows must therefore come after these. Head load is
                            // Qty * HL, for example 2 * 45.5 = 91.00. Wastage and Exl are
                            // percentages of the row's rounded Val, for example 1000 at 2 % =
                            // 20.00.
                            if (n == 5 || n == 2 || n == 1 || n == 3 || n == 4 || n == 6)
                            {
                                decimal HL = 0, Wastage = 0, Exl = 0;
                                // The "0" prefix turns null or empty columns into 0, so rows
                                // without these charges add nothing.
                                HL = Convert.ToDecimal("0" + dr["HL"].ToString());
                                Wastage = Convert.ToDecimal("0" + dr["Wastage"].ToString());
                                Exl = Convert.ToDecimal("0" + dr["Exl"]);
                                if (HL != 0)
                                {
                                    headLoadRate = HL;
                                    grandQty = grandQty + Qty;
                                    headLoad = headLoad + Math.Round(Qty * HL, 2);
                                }
                                if (Wastage != 0)
                                {
                                    misc1Val = Wastage;
                                    misc2Val = misc2Val + Val;
                                    wastage = wastage + Math.Round(Val * Wastage * .01m, 2);
                                }
                                // Exl counts only when positive, while HL and Wastage count for
                                // any non-zero value.
                                if (Exl > 0)
                                {
                                    misc3Percentage = Exl;
                                    misc3Val = misc3Val + Val;
                                    otherCharges = otherCharges + Math.Round(Val * Exl * .01m, 2);
                                }
                            }
                        }
                    }

                    if (!dr["QUnit"].Equals(DBNull.Value))
                    {
                        // Registers this row's Total under its QUnit for later offset 44 and 45
                        // equations. A repeated QUnit adds a second value, and Fld2Value44 uses
                        // only the first. NameValueCollection keys ignore case by default.
                        arrTotals.Add(dr["QUnit"].ToString(), dr["Total"].ToString());
                    }
                }

                // Writes every changed row back through the builder's generated commands in one
                // call.
                da.Update(ds, "Analysis");


                // Analyses of four rows or fewer are saved but never post a rate upward.
                if (i > 4)
                {
                    if (blnEstAnalysis)
                    {
                        // Estimate mode posts finalRate, which only rows 500 to 600 set. An
                        // estimate analysis without one of those rows therefore writes zero.
                        updateInEstItems(cnMaster, subID, ItemID, bOccurs, finalRate);
                        // IDs with no dot, or with a dot only at position 0, are also written to
                        // the estimate materials table, so other analyses can price them as
                        // materials.
                        if (ItemID.IndexOf(".") <= 0)
                            updateInEstMaterials(cnMaster, subID, ItemID, finalRate);
                        // When offset 59 produced a positive cartage, rows elsewhere that use this
                        // item as a material get the cartage figure as their Price instead of the
                        // rounded rate. Their G8 gets totalX either way.
                        if (cartageTotal > 0)
                        {
                            updateInEstAnalysis(cnMaster, subID, ItemID, bOccurs, cartage, totalX);
                        }
                        else
                        {
                            updateInEstAnalysis(cnMaster, subID, ItemID, bOccurs, finalRate, totalX);
                        }
                    }
                    else
                    {
                        // Master mode posts amt, not finalRate, and only when it differs from the
                        // price the caller supplied. Choosing No in the dialog leaves all three
                        // master tables unchanged.
                        if (blnPutInMaster && priceInMaster != amt)
                        {
                            if (blnDoAsk4Master)
                            {
                                var msg = "Analysed Rate " + amt.ToString() + " does not match with Rate in Master " + priceInMaster.ToString() +
                                                                        ", still you want to update Master with new price";
                                var res = MessageBox.Show(msg, "Confirmation",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                MessageBoxDefaultButton.Button1);
                                if (res == System.Windows.Forms.DialogResult.Yes)
                                {
                                    updateInItems(cnMaster, ItemID, amt);
                                    updateInMaterials(cnMaster, ItemID, amt);
                                    if (cartageTotal > 0)
                                    {
                                        updateInAnalysis(cnMaster, ItemID, cartage);
                                    }
                                    else
                                    {
                                        updateInAnalysis(cnMaster, ItemID, amt);
                                    }
                                }
                            }
                            else
                            {
                                updateInItems(cnMaster, ItemID, amt);
                                updateInMaterials(cnMaster, ItemID, amt);
                                if (cartageTotal > 0)
                                {
                                    updateInAnalysis(cnMaster, ItemID, cartage);
                                }
                                else
                                {
                                    updateInAnalysis(cnMaster, ItemID, amt);
                                }
                            }
                        }
                    }
                }

                // Re-posts every analysis that uses this item as a material. Each one can in turn
                // re-post its own parents, so a price change rises to the top of the chain.
                if (postAboveOnes)
                {
                    UpdateAboveAnalysis(cnMaster, subID, ItemID, bOccurs, postAboveOnes);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Formats a quantity string to at least two decimals: "5" becomes "5.00", "5.5" becomes
        /// "5.50", and "5.125" is returned unchanged. The split is on '.', so the text must use a
        /// dot as the decimal separator.
        /// </summary>
        private string getCQty(string sQty)
        {
            string strRet = sQty;
            string[] sa = sQty.Split('.');
            if (sa.Length > 1)
            {
                string s = sa[1];
                if (s.Length >= 2)
                {
                    strRet = sQty;
                }
                else if (s.Length == 1)
                {
                    strRet = sQty + "0";
                }
            }
            else
            {
                strRet = sQty + ".00";
            }

            return strRet;
        }

        /// <summary>
        /// Doubling, rounding to one decimal and halving rounds to the nearest 0.05. For example,
        /// 12.37 becomes 24.74, then 24.7, then 12.35, while 12.38 becomes 12.40. Math.Round uses
        /// banker's rounding, so an exact midpoint goes to the even tenth of the doubled value.
        /// </summary>
        private decimal Rnd5Pos(decimal Amount)
        {
            try
            {
                Amount = Amount * 2;
                Amount = Math.Round(Amount, 1);
                Amount = Amount / 2;
            }

            catch (Exception ex)
            {
                throw ex;
            }
            return Amount;
        }

        /// <summary>
        /// Reads the Forms table into the fields used by the row calculations. Every row is read,
        /// so the last row's values win. When the table is empty the fields keep their earlier
        /// values, which are zero on a new instance.
        /// </summary>
        private void ReadFormTable(SqlCeConnection cnEstimate)
        {
            try
            {
                string SQLCommand = "";
                SQLCommand = SQLCommand + "Select Water, Misc1Text2, Misc1Text3, ";
                SQLCommand = SQLCommand + "Misc2Text1, Misc2Text2, Misc2Text3, Misc2Text4, ";
                SQLCommand = SQLCommand + "Misc3Text1, Misc3Text2, Misc3Text3, Misc3Text4, quary, soil, flyash, NITText3, NITText4, ";
                SQLCommand = SQLCommand + "preCast, BOM, OHMorth ";
                SQLCommand = SQLCommand + "From Forms";
                SqlCeCommand comm = new SqlCeCommand(SQLCommand, cnEstimate);
                SqlCeDataReader dr = comm.ExecuteReader();
                while (dr.Read())
                {
                    // Water is converted directly, without the "0" prefix used for the other
                    // columns, so it must hold a non-null number.
                    G11 = Convert.ToDecimal(dr["Water"]);
                    // The "0" prefix maps null or empty text to 0, and "12.5" becomes "012.5",
                    // which is 12.5. A negative value would become "0-5" and fail to parse, so
                    // these columns must hold non-negative numbers.
                    G27 = Convert.ToDecimal("0" + dr["Misc2Text1"].ToString());
                    G28 = Convert.ToDecimal("0" + dr["Misc2Text2"].ToString());
                    G24 = Convert.ToDecimal("0" + dr["Misc2Text4"].ToString());
                    C_I = Convert.ToDecimal("0" + dr["Misc2Text3"].ToString());
                    G32 = Convert.ToDecimal("0" + dr["Misc3Text2"].ToString());
                    G33 = Convert.ToDecimal("0" + dr["Misc3Text3"].ToString());
                    G34 = Convert.ToDecimal("0" + dr["Misc3Text4"].ToString());
                    G30 = Convert.ToDecimal("0" + dr["Misc3Text1"].ToString());
                    // The NIT columns are converted as values rather than text, with DBNull mapped
                    // to zero.
                    NITText3 = (dr["NITText3"].Equals(DBNull.Value)) ? 0 : Convert.ToDecimal(dr["NITText3"]); ;
                    NITText4 = (dr["NITText4"].Equals(DBNull.Value)) ? 0 : Convert.ToDecimal(dr["NITText4"]);

                    quary = Convert.ToDecimal("0" + dr["quary"].ToString());
                    soil = Convert.ToDecimal("0" + dr["soil"].ToString());
                    flyash = Convert.ToDecimal("0" + dr["flyash"].ToString());
                    preCast = Convert.ToDecimal("0" + dr["preCast"].ToString());
                    BOM = Convert.ToDecimal("0" + dr["BOM"].ToString());
                    OHMorth = Convert.ToDecimal("0" + dr["OHMorth"].ToString());
                    txtNB1 = (dr["Misc1Text2"].ToString());
                    txtNB2 = (dr["Misc1Text3"].ToString());
                }
                dr.Close();
                comm.Dispose();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Replaces each [name] in an equation with the first Total registered under that QUnit in
        /// arrTotals. For example, with A = 100 and B = 20, "[A]+[B]" becomes "100+[B]" and then
        /// "100+20". Each pass takes the first "[" and the first "]", so brackets must not be
        /// nested. Only rows above the current one can be referenced.
        /// </summary>
        private string Fld2Value44(string equation)
        {
            string temp = equation;
            try
            {
                int l1 = temp.Length;
                int l2 = temp.Length;
                int i = temp.IndexOf("[");
                string[] xR = null;

                while (i > -1)
                {
                    int j = temp.IndexOf("]");
                    i = i + 1;
                    string cellName = temp.Substring(i, j - i);//cell name
                    xR = arrTotals.GetValues(cellName);
                    decimal tempCol = Convert.ToDecimal(xR[0]);
                    string tmp1 = "";
                    if (i > 1)
                    {
                        tmp1 = temp.Substring(0, i - 1);
                    }
                    // l1 is the length before this replacement, so l2 is the count of characters
                    // after the closing bracket that are kept after the substituted value.
                    l2 = l1 - j - 1;
                    temp = tmp1 + tempCol.ToString() + temp.Substring(j + 1, l2);
                    i = temp.IndexOf("[");
                    l1 = temp.Length;
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
            return temp;
        }

        /// <summary>
        /// Replaces each [Tn] with the Total of the nth row, counted from 1 in SrNo order. For
        /// example, "[T3]*2" with row 3 at 150 becomes "150*2". The equation is upper-cased first
        /// and every "T" is taken as the start of a reference, so no other T may appear. The loop
        /// stops on a T at position 0, so each reference needs its opening bracket.
        /// </summary>
        private string Fld2Value(DataSet ds, string equation)
        {
            string temp = equation.ToUpper();

            try
            {
                int i = temp.IndexOf("T");
                int l2 = temp.Length;
                int l1 = temp.Length;
                while (i > 0)
                {
                    int j = temp.IndexOf("]");
                    i = i + 1;
                    string rowNo = temp.Substring(i, j - i);
                    decimal rowVal = getTotalColVal(ds, Convert.ToInt16(rowNo));
                    // i - 2 skips back over the "T" and the "[" before it, so the whole reference
                    // is removed.
                    string tmp1 = temp.Substring(0, i - 2);

                    l2 = l1 - j - 1;
                    temp = tmp1 + rowVal.ToString() + temp.Substring(j + 1, l2);
                    i = temp.IndexOf("T");
                    l1 = temp.Length;
                }

            }
            catch (Exception ex)
            {

                throw ex;
            }
            return temp;
        }

        /// <summary>
        /// Sets JustPrice and the Analysis flag on the estimate item for this subsection and
        /// occurrence. For the EstItems table, AgreedPrice is overwritten only while
        /// GlobalClass.TenderNo is 0 (no bidder agreed). Other item tables always get both prices.
        /// </summary>
        private void updateInEstItems(SqlCeConnection cnMaster, int subID, string ItemID, byte bOccurs, decimal Rate)
        {
            try
            {
                string SQLCommand = "";
                if (tabItems.Equals("EstItems"))
                {
                    if (GlobalClass.TenderNo == 0)
                    {
                        SQLCommand = SQLCommand + "UPDATE " + tabItems + " SET JustPrice = @Price, AgreedPrice = @Price ";
                    }
                    else
                    {
                        SQLCommand = SQLCommand + "UPDATE " + tabItems + " SET JustPrice = @Price ";
                    }
                }
                else
                {
                    SQLCommand = SQLCommand + "UPDATE " + tabItems + " SET JustPrice = @Price, AgreedPrice = @Price ";
                }
                SQLCommand = SQLCommand + " , Analysis = 1 ";
                SQLCommand = SQLCommand + "Where SubId = @SubId And ItemId = @itemid ";
                SQLCommand = SQLCommand + "And Occurs = @Occurs ";
                SqlCeCommand comm = new SqlCeCommand(SQLCommand, cnMaster);
                comm.Parameters.AddWithValue("ItemID", ItemID);
                comm.Parameters.AddWithValue("SubID", subID);
                comm.Parameters.AddWithValue("Occurs", bOccurs);
                comm.Parameters.AddWithValue("Price", Rate);
                comm.ExecuteNonQuery();
                comm.Dispose();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Updates every analysis row in the subsection whose MatID is this item, meaning the
        /// places where it is used as a material in other analyses. Price takes the rate or
        /// cartage, and G8 takes totalX. That G8 is what offset 21 rows read into dcmSubTotal when
        /// those parent analyses are posted.
        /// </summary>
        private void updateInEstAnalysis(SqlCeConnection cnMaster, int subID, string MatID, byte bOccurs, decimal Rate, decimal G004)
        {
            try
            {
                string SQLCommand = "";
                SQLCommand = SQLCommand + "Update " + tabAnalysis + " Set Price = @Price, G8 = @G004 ";
                SQLCommand = SQLCommand + "Where SubId = @SubId And MatID = @MatID ";
                SqlCeCommand comm = new SqlCeCommand(SQLCommand, cnMaster);
                comm.Parameters.AddWithValue("MatID", MatID);
                comm.Parameters.AddWithValue("SubID", subID);
                comm.Parameters.AddWithValue("Occurs", bOccurs);
                comm.Parameters.AddWithValue("Price", Rate);
                comm.Parameters.AddWithValue("G004", G004);
                comm.ExecuteNonQuery();
                comm.Dispose();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Writes the rate to both JustPrice and BP of the estimate material with this ID in the
        /// subsection.
        /// </summary>
        private void updateInEstMaterials(SqlCeConnection cnMaster, int subID, string MatID, decimal Rate)
        {
            try
            {
                string SQLCommand = "";
                SQLCommand = SQLCommand + "UPDATE " + tabMaterials + " SET JustPrice = @Rate, BP = @Rate  ";
                SQLCommand = SQLCommand + "Where SubId = @SubId And MatId = @MatID";
                SqlCeCommand comm = new SqlCeCommand(SQLCommand, cnMaster);
                comm.Parameters.AddWithValue("MatID", MatID);
                comm.Parameters.AddWithValue("SubID", subID);
                comm.Parameters.AddWithValue("Rate", Rate);
                comm.ExecuteNonQuery();
                comm.Dispose();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Finds the distinct items whose analysis lists this item as a material and runs PostAnal
        /// on each. In estimate mode each parent is posted with the SubID and Occurs stored on
        /// its own analysis row. postAboveOnes is passed on, so the cascade
        /// continues upward.
        /// </summary>
        private void UpdateAboveAnalysis(SqlCeConnection cnMaster, int subID, string ItemID, byte bOccurs, bool postAboveOnes)
        {
            try
            {
                SqlCeCommand com = new SqlCeCommand();
                com.Connection = cnMaster;
                string SQLCommand = "Select Distinct ItemId" + (blnEstAnalysis ? ", SubID, Occurs" : "") + " From " + tabAnalysis + " Where MatId  = @itemid";
                com.CommandText = SQLCommand;
                com.Parameters.AddWithValue("ItemID", ItemID);
                using (SqlCeDataReader dr = com.ExecuteReader())
                {
                    com.Dispose();
                    while (dr.Read())
                    {
                        string rItemID = dr["ItemId"].ToString();
                        int rSubID = blnEstAnalysis ? Convert.ToInt32(dr["SubID"]) : subID;
                        byte rOccurs = blnEstAnalysis ? Convert.ToByte(dr["Occurs"]) : bOccurs;
                        PostAnal(cnMaster, rSubID, rItemID, rOccurs, postAboveOnes);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// rowNo counts from 1, so [T1] is the first row of the SrNo-ordered set. A null Total
        /// converts from empty text and throws.
        /// </summary>
        private decimal getTotalColVal(DataSet ds, int rowNo)
        {
            decimal val = 0;
            try
            {
                DataRow dr = ds.Tables[0].Rows[rowNo - 1];
                val = Convert.ToDecimal(dr["Total"].ToString());
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return val;
        }

        /// <summary>
        /// Master counterpart of updateInEstItems. It sets Price and the Analysis flag on every row
        /// for the item, with no subsection filter.
        /// </summary>
        private void updateInItems(SqlCeConnection cnMaster, string ItemID, decimal Rate)
        {
            try
            {
                string SQLCommand = "";
                SQLCommand = SQLCommand + "UPDATE " + tabItems + " SET Price = @Price, Analysis = 1 ";
                SQLCommand = SQLCommand + "Where ItemId = @itemid";
                SqlCeCommand comm = new SqlCeCommand(SQLCommand, cnMaster);
                comm.Parameters.AddWithValue("ItemID", ItemID);
                comm.Parameters.AddWithValue("Price", Rate);
                comm.ExecuteNonQuery();
                comm.Dispose();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sets the master material price and ForPurchase for the ID, so the analysed item can be
        /// priced as a material.
        /// </summary>
        private void updateInMaterials(SqlCeConnection cnMaster, string MatID, decimal Rate)
        {
            try
            {
                string SQLCommand = "";
                SQLCommand = SQLCommand + "UPDATE " + tabMaterials + " SET Price = @Price, ForPurchase = 1 ";
                SQLCommand = SQLCommand + "Where MatID = @MatID";
                SqlCeCommand comm = new SqlCeCommand(SQLCommand, cnMaster);
                comm.Parameters.AddWithValue("MatID", MatID);
                comm.Parameters.AddWithValue("Price", Rate);
                comm.ExecuteNonQuery();
                comm.Dispose();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Sets Price on every master analysis row, in any item, that uses this ID as a material,
        /// so parent analyses pick up the new rate when posted.
        /// </summary>
        private void updateInAnalysis(SqlCeConnection cnMaster, string MatID, decimal Rate)
        {
            try
            {
                string SQLCommand = "";
                SQLCommand = SQLCommand + "Update " + tabAnalysis + " Set Price = @Price ";
                SQLCommand = SQLCommand + "Where MatID = @MatID";
                SqlCeCommand comm = new SqlCeCommand(SQLCommand, cnMaster);
                comm.Parameters.AddWithValue("MatID", MatID);
                comm.Parameters.AddWithValue("Price", Rate);
                comm.ExecuteNonQuery();
                comm.Dispose();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion "Methods"
    }
}
