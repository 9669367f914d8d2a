/*
 * Breaks down every analysed estimate item of the current SubId into priced cost groups and writes
 * the item totals and the estimate totals back to the database. doMat_Lab fixes the order of the
 * steps. InitML zeroes everything that later steps add to, CalcMatLab walks each item's analysis
 * rows and accumulates quantities and amounts, RoundMatLabQty rounds the stored quantities,
 * CalcMatLabSumm prices them into group columns per item, and addTotalSumm writes the column sums
 * to the GorI 50 rows. The fields dbID and estItemId carry the current top-level item into every
 * recursive call, so amounts found in nested sub-analyses are booked under that item.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlServerCe;

namespace Esta12
{
    /// <summary>
    /// Holds per-run state shared across its private steps; doMat_Lab is the only public entry
    /// point and must be called for each run, since it also sets OffsetNoListSA.
    /// </summary>
    class cMatLabItem
    {
        /// <summary>
        /// Set per estimate item in CalcMatLab; together with estItemId it identifies the top-level
        /// item while recursion walks nested analyses.
        /// </summary>
        string dbID;
        /// <summary>
        /// Used as the ItemID key by MatFound, AddMat and UpdateQty even when a recursive call is
        /// reading a nested analysis, so every nested quantity is stored against the top-level
        /// item.
        /// </summary>
        string estItemId;
        /// <summary>
        /// Per-item group accumulators, reset at the start of CalcMatLabSumm1 and read by
        /// UpdateQtySumm; they only hold meaningful values between those two calls.
        /// </summary>
        decimal mat;
        decimal lab;
        decimal carr;
        decimal mach;
        decimal other;
        decimal A;
        decimal B;
        decimal C;
        decimal D;
        decimal E;

        /// <summary>
        /// Offset numbers, held as strings and compared with OffsetNo.ToString(), whose analysis
        /// rows are expanded as sub-analyses by recursing with the row's MatId as the item id,
        /// instead of being booked directly.
        /// </summary>
        string[] OffsetNoListSA;

        public void doMat_Lab()
        {
            try
            {
                // When GlobalClass.NoCarriageAnal is false, offset 4 rows are expanded as
                // sub-analyses; otherwise MatLab1 books them as ordinary material quantities.
                if (GlobalClass.NoCarriageAnal)
                {
                    OffsetNoListSA = new string[]{"255", "20", "21", "22", "27", "28", "31", "32",
                                                  "33", "34", "35", "36", "37", "38" };
                }
                else
                {
                    OffsetNoListSA = new string[]{"4","255","20", "21", "22", "27", "28", "31", "32",
                                                  "33", "34", "35", "36", "37", "38" };
                }
                // InitML has to run first because UpdateQty and UpdateWaterContr add to stored
                // values, so a second run without the reset would double every figure.
                // RoundMatLabQty must come before CalcMatLabSumm, which prices the rounded
                // quantities. addTotalSumm must come last because it sums the item columns written
                // by CalcMatLabSumm.
                InitML();
                CalcMatLab();
                RoundMatLabQty();
                CalcMatLabSumm();
                addTotalSumm();
            }
            catch (Exception ex)
            {
                // RoundMatLabQty rethrows instead of showing its own message, so its errors end up
                // here and the two summary steps after it are skipped.
                MessageBox.Show(ex.Message, "doMat_Lab");
            }
        }
        /// <summary>
        /// Zeroes the values that later steps accumulate into. Existing mat-item rows are kept with
        /// Qty 0 rather than deleted, so MatFound finds them again and AddMat does not insert
        /// duplicates.
        /// </summary>
        private void InitML()
        {
            try
            {
                SqlCeCommand cmd = new SqlCeCommand();
                cmd.Connection = GlobalClass.cnEstCurrent;
                // The table name is concatenated in because SQL parameters cannot name tables;
                // only SubId is bound.
                cmd.CommandText = "Update " + GlobalClass.tableMatItems + " Set Qty = 0 Where SubId = @SubID";
                cmd.Parameters.AddWithValue("SubId", GlobalClass.subID);
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableEstItems +
                                  " Set Material = 0, Labour = 0, Carriage = 0, Machinery = 0, "+
                                  " A = 0, B = 0, C = 0, D = 0, E = 0, "+
                                  " Others = 0, TotalML = 0 Where SubId = @SubID";
                cmd.ExecuteNonQuery();
                // This update has no Where clause, so the four percent columns are zeroed on every
                // EstNames row, matching UpdateWaterContr, which adds to every row.
                cmd.CommandText = "Update EstNames Set SDPercent = 0, STPercent = 0, ITPercent = 0, SCPercent = 0";
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "InitML");
            }
        }
        /// <summary>
        /// Reads only items with GorI 5 and Analysis 1, and for each one runs three independent
        /// walks over its analysis rows: material quantities, other amounts and the four EstNames
        /// amounts.
        /// </summary>
        private void CalcMatLab()
        {
            try
            {
                decimal qty;
                int occurs;
                string sql = "Select DBID, ItemId, Occurs, Qty From " + GlobalClass.tableEstItems +
                             " WHERE SubId = @SubID And GorI = 5 And Analysis = 1";
                SqlCeCommand cmd = new SqlCeCommand(sql, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("SubId", GlobalClass.subID);
                SqlCeDataReader myReader = cmd.ExecuteReader();
                cmd.Dispose();
                while (myReader.Read())
                {
                    // These fields must be set before the three calls below, because MatFound,
                    // AddMat and UpdateQty read estItemId, not their parameters, for the item key.
                    dbID = myReader["DBID"].ToString();
                    estItemId = myReader["ItemId"].ToString();
                    occurs = Convert.ToInt32(myReader["Occurs"].ToString());
                    qty = Convert.ToDecimal(myReader["Qty"].ToString());
                    MatLab1(dbID, estItemId, occurs, qty);
                    MatLabOthers(dbID, estItemId, occurs, qty);
                    MatLabWaterContr(dbID, estItemId, occurs, qty);
                }
                myReader.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CalcMatLab");
            }
        }
        /// <summary>
        /// Walks one analysis level and scales each row's quantity to the parent quantity. Rows
        /// whose offset is in OffsetNoListSA recurse with their MatId as the next item id and
        /// Occurs 1. All other fetched offsets are added to the mat-items table under the top-level
        /// item. The recursion depth follows the nesting of the stored analyses.
        /// </summary>
        private void MatLab1(string dbid, string itemid, int occurs, decimal qty)
        {
            try
            {
                int OffsetNo = 0;
                string matid;
                decimal Qty, nUnit, naUnit, calcQty;
                string sql = "Select * From " + GlobalClass.tableAnalysis +
                             " Where SubID = @SubID And DBID = @dbid And ItemId = @itemid " +
                             " And Occurs = @Occurs And Offsetno in (1, 2, 3, 4, 5, 20, 21, 22, 27, 28, 31, 32, 33, 34, 35, 36, 37, 38, 255)";
                SqlCeCommand cmd = new SqlCeCommand(sql, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("SubId", GlobalClass.subID);
                cmd.Parameters.AddWithValue("dbid", dbid);
                cmd.Parameters.AddWithValue("itemid", itemid);
                cmd.Parameters.AddWithValue("Occurs", occurs);
                using (cmd)
                using (SqlCeDataReader myReader = cmd.ExecuteReader())
                {
                while (myReader.Read())
                {
                    OffsetNo = Convert.ToInt16(myReader["OffsetNo"].ToString());
                    matid = myReader["Matid"].ToString();
                    string ItemId = myReader["ItemId"].ToString();
                    // A null or empty Qty counts as 0, which makes calcQty 0 and adds nothing, but
                    // the material row is still created.
                    if (myReader["Qty"].Equals(System.DBNull.Value) || myReader["Qty"].Equals(String.Empty)) { Qty = 0; }
                    else { Qty = Convert.ToDecimal(myReader["Qty"].ToString()); }
                    nUnit = Convert.ToDecimal(myReader["NUnit"].ToString());
                    naUnit = Convert.ToDecimal(myReader["NAUnit"].ToString());
                    // A zero unit divisor is replaced by 1 to avoid dividing by zero, so the raw
                    // quantity is used unscaled.
                    nUnit = nUnit == 0 ? 1 : nUnit;
                    naUnit = naUnit == 0 ? 1 : naUnit;
                    // Worked example: analysis Qty 12 per NUnit 10 and parent qty 25 per NAUnit 10
                    // give 12 / 10 * (25 / 10) = 3.0. The result is rounded to 4 places before it
                    // is passed down as the next level's qty.
                    calcQty = Qty / nUnit * (qty / naUnit);
                    calcQty = Math.Round(calcQty, 4);

                    if (OffsetNoListSA.Contains(OffsetNo.ToString()))
                    {
                        // The nested call gets calcQty as its parent quantity, so scaling
                        // multiplies through every level.
                        MatLab1(dbid, matid, 1, calcQty);
                    }
                    else
                    {
                        // Ensures a row with Qty 0 exists, because UpdateQty only adds to an
                        // existing row and does nothing if none matches.
                        if (MatFound(dbid, matid) == false)
                        {
                            AddMat(dbid, matid);
                        }
                        UpdateQty(dbid, matid, calcQty);
                    }
                }
                myReader.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "MatLab1");
            }
        }
        /// <summary>
        /// Adds Qty to the stored value rather than replacing it, so a material reached through
        /// several analysis rows or sub-analyses is summed. For example, contributions of 2.5 and
        /// 1.2 end at 3.7.
        /// </summary>
        private void UpdateQty(string DBID, string MatId, decimal Qty)
        {
            try
            {
                string sql = "";
                sql = "UPDATE " + GlobalClass.tableMatItems + " SET Qty = Qty + @Qty " +
                      "WHERE (SubID = @SubID And DBID = @DBID And MatID = @MatID And ItemID = @ItemID)";
                SqlCeCommand cmd = new SqlCeCommand(sql, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("SubId", GlobalClass.subID);
                cmd.Parameters.AddWithValue("DBID", DBID);
                cmd.Parameters.AddWithValue("MatID", MatId);
                cmd.Parameters.AddWithValue("ItemID", estItemId);
                cmd.Parameters.AddWithValue("Qty", Qty);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "UpdateQty");
            }
        }
        /// <summary>
        /// Returns true when at least one mat-items row already exists for this SubId, DBID,
        /// material and the current estItemId. Returns false on a DBNull count or on any error,
        /// which is caught and shown.
        /// </summary>
        private bool MatFound(string DBID, string MatId)
        {
            bool found = false;
            try
            {
                string sql = "";
                sql = "Select Count(*) MatCnt From " + GlobalClass.tableMatItems +
                      " WHERE (SubID = @SubID And DBID = @DBID And MatID = @MatID And ItemID = @ItemID)";
                SqlCeCommand cmd = new SqlCeCommand(sql, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("SubId", GlobalClass.subID);
                cmd.Parameters.AddWithValue("DBID", DBID);
                cmd.Parameters.AddWithValue("MatID", MatId);
                cmd.Parameters.AddWithValue("ItemID", estItemId);
                object xx = cmd.ExecuteScalar();
                cmd.Dispose();
                int matcnt = 0;
                if (!xx.Equals(System.DBNull.Value))
                {
                    // Count(*) comes back as an int, so the direct cast applies.
                    matcnt = (int)xx;
                }
                if (matcnt > 0) { found = true; }
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "UpdateQty");
            }
            return found;
        }
        /// <summary>
        /// Inserts the material with Qty 0 so that the following UpdateQty has a row to add to.
        /// </summary>
        private void AddMat(string DBID, string MatId)
        {
            try
            {
                string sql = "Insert Into " + GlobalClass.tableMatItems +
                             " (SubID, DBID, ItemID, MatID, Qty) Values (@SubID, @DBID, @ItemID, @MatID, 0)";
                SqlCeCommand cmd = new SqlCeCommand(sql, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("SubId", GlobalClass.subID);
                cmd.Parameters.AddWithValue("DBID", DBID);
                cmd.Parameters.AddWithValue("ItemID", estItemId);
                cmd.Parameters.AddWithValue("MatID", MatId);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "AddMat");
            }
        }
        /// <summary>
        /// Rounds Qty to 4 places on every row of the mat-items table, not only the current SubId,
        /// and writes the changes back through a command builder. The builder generates the update
        /// from the selected ID and Qty columns.
        /// </summary>
        private void RoundMatLabQty()
        {
            try
            {
                string sql = "Select ID, Qty From " + GlobalClass.tableMatItems;
                DataSet ds = new DataSet();
                SqlCeDataAdapter da = new SqlCeDataAdapter(sql, GlobalClass.cnsEstCurrent);
                SqlCeCommandBuilder cb = new SqlCeCommandBuilder(da);
                // The DataTable is named after tableMaterials, but it holds the tableMatItems rows
                // selected above. The same name is given to Update below so that the adapter
                // writes back the same table.
                da.Fill(ds, GlobalClass.tableMaterials);
                decimal x;
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    x = Convert.ToDecimal(dr["Qty"]);
                    // Math.Round on a decimal rounds half to even, so 2.00005 becomes 2.0000 while
                    // 2.00015 becomes 2.0002.
                    x = Math.Round(x, 4);
                    dr["Qty"] = x;
                }
                da.Update(ds, GlobalClass.tableMaterials);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Follows the same nesting as MatLab1, but reads all non-null offsets, and at each level
        /// only picks up offsets 110, 250, 270 and 280. It adds their scaled Total to EstNames
        /// through UpdateWaterContr. Unlike MatLab1, the scaled quantity passed down is not
        /// rounded.
        /// </summary>
        private void MatLabWaterContr(string dbid, string itemid, int occurs, decimal qty)
        {
            /*
             * This is to calculate Water Proofing and Termite Control percentages, since they 
             * are calculated on Labour Portion of cost.
             */
            try
            {
                int OffsetNo = 0;
                string matid;
                decimal Qty, nUnit, calcQty, naUnit;
                decimal ttl, calcTtl;
                string sql = "";
                sql = sql + "Select ItemId, MatId, Offsetno, SrNo, Qty, NUnit, NAUnit, Total From " + GlobalClass.tableAnalysis;
                sql += " Where SubID = @SubID And DBID = @dbid And ItemId = @itemid And Occurs = @Occurs " +
                       " And OffsetNo is not null";
                SqlCeCommand cmd = new SqlCeCommand(sql, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("SubId", GlobalClass.subID);
                cmd.Parameters.AddWithValue("dbid", dbid);
                cmd.Parameters.AddWithValue("itemid", itemid);
                cmd.Parameters.AddWithValue("Occurs", occurs);
                SqlCeDataReader myReader = cmd.ExecuteReader();
                while (myReader.Read())
                {
                    OffsetNo = Convert.ToInt16(myReader["OffsetNo"].ToString());
                    matid = myReader["Matid"].ToString();
                    string ItemId = myReader["ItemId"].ToString();
                    naUnit = Convert.ToDecimal(myReader["NAUnit"].ToString());
                    naUnit = naUnit == 0 ? 1 : naUnit;

                    if (OffsetNoListSA.Contains(OffsetNo.ToString()))
                    {
                        if (myReader["Qty"].Equals(System.DBNull.Value) || myReader["Qty"].Equals(String.Empty)) { Qty = 0; }
                        else { Qty = Convert.ToDecimal(myReader["Qty"].ToString()); }
                        nUnit = Convert.ToDecimal(myReader["NUnit"].ToString());
                        nUnit = nUnit == 0 ? 1 : nUnit;
                        // The Qty and NUnit values are only read on the recursion path, because
                        // the booking path scales Total instead of Qty.
                        calcQty = Qty / nUnit * (qty / naUnit);
                        MatLabWaterContr(dbid, matid, 1, calcQty);
                    }
                    else
                    {
                        switch (OffsetNo)
                        {
                            case 110:
                            case 250:
                            case 270:
                            case 280:
                                if (myReader["Total"].Equals(System.DBNull.Value) || myReader["Total"].Equals(String.Empty)) { ttl = 0; }
                                else { ttl = Convert.ToDecimal(myReader["Total"].ToString()); }
                                // Worked example: Total 80 with parent qty 30 and NAUnit 10 gives
                                // 80 * 30 / 10 = 240.00, rounded to 2 places.
                                calcTtl = ttl * qty / naUnit;
                                calcTtl = Math.Round(calcTtl, 2);
                                UpdateWaterContr(OffsetNo, calcTtl);
                                break;
                            default:
                                // Rows with any other offset are skipped at this level.
                                continue;
                        }
                    }
                }
                myReader.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "MatLabWaterContr");
            }
        }
        /// <summary>
        /// Maps each offset to one EstNames column and adds Amount to it on every row. 110 maps to
        /// SDPercent, 250 to STPercent, 270 to ITPercent and 280 to SCPercent. MatLabWaterContr
        /// only calls it with these four values, so the SET clause is always filled.
        /// </summary>
        private void UpdateWaterContr(int OffSetNo, decimal Amount)
        {
            try
            {
                string sql = "UPDATE EstNames Set ";
                if (OffSetNo == 110)
                {
                    sql += " SDPercent = SDPercent + @Amount ";
                }
                else if (OffSetNo == 250)
                {
                    sql += " STPercent = STPercent + @Amount ";
                }
                else if (OffSetNo == 270)
                {
                    sql += " ITPercent = ITPercent + @Amount ";
                }
                else if (OffSetNo == 280)
                {
                    sql += " SCPercent = SCPercent + @Amount ";
                }
                SqlCeCommand cmd = new SqlCeCommand(sql, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("Amount", Amount);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "UpdateWaterContr");
            }
        }
        /// <summary>
        /// Walks the same nested analysis. Rows with offset 30, or offset 44 with SrNo below 10,
        /// contribute their scaled Total as a money amount under the marker MatId "0000".
        /// CalcMatLabSumm1 later reads that amount into the Others column without pricing it.
        /// </summary>
        private void MatLabOthers(string dbid, string itemid, int occurs, decimal qty)
        {
            try
            {
                int OffsetNo = 0;
                int SrNo = 0;
                string matid;
                decimal Qty, nUnit, calcQty, ttl, calcTtl;
                decimal naUnit;
                string sql = "";
                sql = sql + "Select ItemId, MatId, Offsetno, SrNo, Qty, NUnit, NAUnit, Total From " + GlobalClass.tableAnalysis;
                sql += " Where SubID = @SubID And DBID = @dbid And ItemId = @itemid And Occurs = @Occurs " +
                       " And OffsetNo is not null";
                SqlCeCommand cmd = new SqlCeCommand(sql, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("SubId", GlobalClass.subID);
                cmd.Parameters.AddWithValue("dbid", dbid);
                cmd.Parameters.AddWithValue("itemid", itemid);
                cmd.Parameters.AddWithValue("Occurs", occurs);
                SqlCeDataReader myReader = cmd.ExecuteReader();
                while (myReader.Read())
                {
                    OffsetNo = Convert.ToInt16(myReader["OffsetNo"].ToString());
                    matid = myReader["Matid"].ToString();
                    string ItemId = myReader["ItemId"].ToString();
                    SrNo = Convert.ToInt16(myReader["SrNo"].ToString());
                    naUnit = Convert.ToDecimal(myReader["NAUnit"].ToString());
                    naUnit = naUnit == 0 ? 1 : naUnit;

                    if (OffsetNoListSA.Contains(OffsetNo.ToString()))
                    {
                        if (myReader["Qty"].Equals(System.DBNull.Value) || myReader["Qty"].Equals(String.Empty)) { Qty = 0; }
                        else { Qty = Convert.ToDecimal(myReader["Qty"].ToString()); }
                        nUnit = Convert.ToDecimal(myReader["NUnit"].ToString());
                        nUnit = nUnit == 0 ? 1 : nUnit;
                        calcQty = Qty / nUnit * (qty / naUnit);
                        MatLabOthers(dbid, matid, 1, calcQty);
                    }
                    else if (OffsetNo == 30 || (OffsetNo == 44 && SrNo < 10))
                    {
                        if (myReader["Total"].Equals(System.DBNull.Value) || myReader["Total"].Equals(String.Empty)) { ttl = 0; }
                        else { ttl = Convert.ToDecimal(myReader["Total"].ToString()); }
                        // Worked example: Total 500, parent qty 20 and NAUnit 10 give 500 * 20 /
                        // 10 = 1000.00. Amounts from several rows and levels are summed into the
                        // single "0000" row by UpdateQty.
                        calcTtl = ttl * qty / naUnit;
                        calcTtl = Math.Round(calcTtl, 2);
                        matid = "0000";
                        if (MatFound(dbid, matid) == false)
                        {
                            AddMat(dbid, matid);
                        }
                        UpdateQty(dbid, matid, calcTtl);
                    }
                }
                myReader.Close();
            }
            catch (Exception ex)
            {
                // The item id is prefixed to the message so that the failing analysis can be
                // identified.
                MessageBox.Show(itemid + ex.Message, "MatLabOthers");
            }
        }
        /// <summary>
        /// Runs over the same GorI 5, Analysis 1 items as CalcMatLab and fills each one's group
        /// columns from its rounded mat-items quantities.
        /// </summary>
        private void CalcMatLabSumm()
        {
            try
            {
                string sql = "Select DBID, ItemId, Occurs, Qty From " + GlobalClass.tableEstItems +
                             " WHERE SubId = @SubID And GorI = 5 And Analysis = 1";
                SqlCeCommand cmd = new SqlCeCommand(sql, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("SubId", GlobalClass.subID);
                SqlCeDataReader myReader = cmd.ExecuteReader();
                cmd.Dispose();
                while (myReader.Read())
                {
                    // Sets the shared estItemId field again. No later step in this run reads it,
                    // but UpdateQty would use the last value set here.
                    estItemId = myReader["ItemId"].ToString();
                    CalcMatLabSumm1(estItemId);
                }
                myReader.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CalcMatLabSumm");
            }
        }

        /// <summary>
        /// Prices each mat-items row of one item as Qty times the material's OriginalPrice per its
        /// NUnit. It adds the result to the accumulator chosen by the material's Cat1 value, then
        /// stores the totals through UpdateQtySumm. The filter matches on ItemId only, not DBID, so
        /// mat-items rows of the same item id from any DBID are included.
        /// </summary>
        private void CalcMatLabSumm1(string ItemId)
        {
            try
            {
                string sql = "";
                string matid = "";
                decimal qty = 0, price = 0, nUnit = 0, amt = 0;
                // The accumulators are fields, so they must be reset here for each item; otherwise
                // one item's amounts would carry into the next.
                mat = 0; lab = 0; carr = 0; mach = 0; other = 0;
                A = 0; B = 0; C = 0; D = 0; E = 0;
                sql += "Select I.ItemId, I.Matid, I.Qty, M.Cat1, M.OriginalPrice Price, M.NUnit ";
                sql += "From EstMatItems I Left Join EstMaterials M On I.MatId = M.MatId ";
                sql += "WHERE I.SubId = @SubID And I.ItemID = @ItemId";
                string cat;
                SqlCeCommand cmd = new SqlCeCommand(sql, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("SubId", GlobalClass.subID);
                cmd.Parameters.AddWithValue("ItemId", ItemId);
                SqlCeDataReader myReader = cmd.ExecuteReader();
                cmd.Dispose();
                while (myReader.Read())
                {
                    matid = myReader["MatID"].ToString();
                    if (matid.Equals("0000"))
                    {
                        // The "0000" row already holds a money amount from MatLabOthers, so it is
                        // used as is instead of being priced.
                        other += Convert.ToDecimal(myReader["Qty"].ToString());
                    }
                    else
                    {
                        cat = myReader["Cat1"].ToString();
                        qty = Convert.ToDecimal(myReader["Qty"].ToString());
                        price = Convert.ToDecimal(myReader["Price"].ToString());
                        nUnit = Convert.ToDecimal(myReader["NUnit"].ToString());
                        // Worked example: qty 3 at price 450 per NUnit 100 gives 3 * 450 / 100 =
                        // 13.50. A zero NUnit throws here, which skips UpdateQtySumm, so the item
                        // keeps the zeros from InitML.
                        amt = Math.Round((qty * price / nUnit), 2);

                        // A Cat1 value outside these cases falls through with no action, so that
                        // material's amount is not counted in any group or in TotalML.
                        switch (cat)
                        {
                            case "1":
                                mach += amt;
                                break;
                            case "2":
                                lab += amt;
                                break;
                            case "4":
                                carr += amt;
                                break;
                            case "5":
                                mat += amt;
                                break;
                            case "A":
                                A += amt;
                                break;
                            case "B":
                                B += amt;
                                break;
                            case "C":
                                C += amt;
                                break;
                            case "D":
                                D += amt;
                                break;
                            case "E":
                                E += amt;
                                break;
                        }
                    }
                }
                myReader.Close();
                // Called only after the reader has been drained, so all ten accumulators are
                // complete.
                UpdateQtySumm(ItemId);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CalcMatLabSumm1");
            }
        }
        /// <summary>
        /// Writes the ten accumulators and their sum to the item's row. For example, Material 1000,
        /// Labour 400 and Others 50 with the rest at zero store TotalML 1450.
        /// </summary>
        private void UpdateQtySumm(string ItemId)
        {
            try
            {
                string sql = "";
                sql = sql + "UPDATE " + GlobalClass.tableEstItems;
                sql += " SET Material = @Material, Labour = @Labour, ";
                sql += " Carriage = @Carriage, Machinery = @Machinery, ";
                sql += " A = @A, B = @B, C = @C, D = @D, E = @E, ";
                sql += " Others = @Others, TotalML = @TotalML ";
                // The filter matches on ItemId and SubId only, so every row with this item id in
                // the current SubId receives the same figures.
                sql += " WHERE (SubID = @SubID And ItemID = @ItemID)";
                SqlCeCommand cmd = new SqlCeCommand(sql, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("SubId", GlobalClass.subID);
                cmd.Parameters.AddWithValue("ItemID", ItemId);
                cmd.Parameters.AddWithValue("Material", mat);
                cmd.Parameters.AddWithValue("Labour", lab);
                cmd.Parameters.AddWithValue("Carriage", carr);
                cmd.Parameters.AddWithValue("Machinery", mach);
                cmd.Parameters.AddWithValue("Others", other);
                cmd.Parameters.AddWithValue("A", A);
                cmd.Parameters.AddWithValue("B", B);
                cmd.Parameters.AddWithValue("C", C);
                cmd.Parameters.AddWithValue("D", D);
                cmd.Parameters.AddWithValue("E", E);
                decimal TotalML = mat + lab + carr + mach + other + A + B + C + D + E;
                cmd.Parameters.AddWithValue("TotalML", TotalML);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "UpdateQtySumm");
            }
        }
        /// <summary>
        /// Sums the group columns over all GorI 5 items, not only the analysed ones. It then writes
        /// the sums onto the GorI 50 rows of the same SubId. Items without analysis keep the zeros
        /// that InitML gave them.
        /// </summary>
        private void addTotalSumm()
        {
            try
            {
                decimal TotMaterial = 0, TotLabour = 0, TotCarriage = 0, TotMachinery = 0, TotOthers = 0, TotA = 0, TotB = 0, TotC = 0, TotD = 0, TotE = 0;
                decimal TotTotalML = 0;
                string sql = "";
                sql += "Select Sum(Material) TotMaterial, Sum(Labour) TotLabour, ";
                sql += "Sum(Carriage) TotCarriage, Sum(Machinery) TotMachinery, ";
                sql += "Sum(A) TotA, Sum(B) TotB, Sum(C) TotC, Sum(D) TotD, Sum(E) TotE, ";
                sql += "Sum(Others) TotOthers, Sum(TotalML) TotTotalML ";
                sql = sql + "From " + GlobalClass.tableEstItems + " ";
                sql += "Where SubId = @SubID And GorI = 5 ";
                SqlCeCommand cmd = new SqlCeCommand(sql, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("SubID", GlobalClass.subID);

                SqlCeDataReader myReader = cmd.ExecuteReader();
                while (myReader.Read())
                {
                    // Sum returns DBNull when no row matches, which is mapped to 0 so that the
                    // totals are written as zeros.
                    TotMaterial = myReader["TotMaterial"].Equals(System.DBNull.Value) ? 0 : Convert.ToDecimal(myReader["TotMaterial"].ToString());
                    TotLabour = myReader["TotLabour"].Equals(System.DBNull.Value) ? 0 : Convert.ToDecimal(myReader["TotLabour"].ToString());
                    TotCarriage = myReader["TotCarriage"].Equals(System.DBNull.Value) ? 0 : Convert.ToDecimal(myReader["TotCarriage"].ToString());
                    TotMachinery = myReader["TotMachinery"].Equals(System.DBNull.Value) ? 0 : Convert.ToDecimal(myReader["TotMachinery"].ToString());
                    TotOthers = myReader["TotOthers"].Equals(System.DBNull.Value) ? 0 : Convert.ToDecimal(myReader["TotOthers"].ToString());
                    TotA = myReader["TotA"].Equals(System.DBNull.Value) ? 0 : Convert.ToDecimal(myReader["TotA"].ToString());
                    TotB = myReader["TotB"].Equals(System.DBNull.Value) ? 0 : Convert.ToDecimal(myReader["TotB"].ToString());
                    TotC = myReader["TotC"].Equals(System.DBNull.Value) ? 0 : Convert.ToDecimal(myReader["TotC"].ToString());
                    TotD = myReader["TotD"].Equals(System.DBNull.Value) ? 0 : Convert.ToDecimal(myReader["TotD"].ToString());
                    TotE = myReader["TotE"].Equals(System.DBNull.Value) ? 0 : Convert.ToDecimal(myReader["TotE"].ToString());
                    TotTotalML = myReader["TotTotalML"].Equals(System.DBNull.Value) ? 0 : Convert.ToDecimal(myReader["TotTotalML"].ToString());
                }
                myReader.Close();
                sql = "";
                sql = sql + "UPDATE " + GlobalClass.tableEstItems;
                sql += " SET Material = @Material, Labour = @Labour, ";
                sql += " Carriage = @Carriage, Machinery = @Machinery, ";
                sql += " A = @A, B = @B, C = @C, D = @D, E = @E, ";
                sql += " Others = @Others, TotalML = @TotalML ";
                sql += " WHERE (SubID = @SubID And GOrI = 50)";
                // The command is reused, so the SubID parameter added for the select is still
                // bound and serves the update's @SubID. The parameters added below are appended to
                // it.
                cmd.CommandText = sql;
                cmd.Parameters.AddWithValue("Material", TotMaterial);
                cmd.Parameters.AddWithValue("Labour", TotLabour);
                cmd.Parameters.AddWithValue("Carriage", TotCarriage);
                cmd.Parameters.AddWithValue("Machinery", TotMachinery);
                cmd.Parameters.AddWithValue("Others", TotOthers);
                cmd.Parameters.AddWithValue("A", TotA);
                cmd.Parameters.AddWithValue("B", TotB);
                cmd.Parameters.AddWithValue("C", TotC);
                cmd.Parameters.AddWithValue("D", TotD);
                cmd.Parameters.AddWithValue("E", TotE);
                cmd.Parameters.AddWithValue("TotalML", TotTotalML);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "addTotalSumm");
            }
        }
    }
}
