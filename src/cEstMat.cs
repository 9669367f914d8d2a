/*
 * Reads and writes the materials table of the current estimate and carries material rates and
 * haulage distances into the rate-analysis table. Every statement runs on the shared
 * GlobalClass.cnEstCurrent connection, and table names come from GlobalClass. Most statements are
 * limited to the sub-estimate in GlobalClass.subID, so that state must be set before any call. The
 * get methods fill DataTables for the screens, and the Update methods write edited rates back.
 * UpdateMarketRateinAnal and DistrbLeadInAnal then push those values into the analysis rows, while
 * getMatRatesBeforeInit and CpMatRateAfterInit snapshot rates and write them back by material ID.
 * Public methods show failures in a message box instead of throwing, so callers get an empty table
 * or simply carry on.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlServerCe; 
namespace Esta12
{
    /// <summary>
    /// Has no fields of its own and keeps nothing between calls; every method works only through
    /// GlobalClass state, so instances can be created freely.
    /// </summary>
    class cEstMat
    {
        /// <summary>
        /// Returns the materials with Special = 0 of the current sub-estimate, with only ID, name,
        /// price and unit columns, sorted by MatID alone. On any error the message is shown and an
        /// empty DataTable with no columns is returned.
        /// </summary>
        public DataTable getEstMaterialsXls()
        {
            DataTable dt = new DataTable();
            try
            {
                String strSQL = "";
                strSQL = strSQL + "SELECT DBID, MatID, MatName, OriginalPrice, JustPrice, NUnit, Unit ";
                strSQL = strSQL + "FROM " + GlobalClass.tableMaterials;
                strSQL = strSQL + " Where SubId = @SubID ";
                strSQL = strSQL + " And Special = 0";
                strSQL = strSQL + " Order By MatID";
                DataSet ds = new DataSet();
                SqlCeCommand cmd = new SqlCeCommand(strSQL, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("SubId", GlobalClass.subID);
                SqlCeDataAdapter da = new SqlCeDataAdapter(cmd);
                da.Fill(ds);
                da.Dispose();
                dt = ds.Tables[0];
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "getEstMaterialsXls");
            }
            return dt;
        }

        /// <summary>
        /// typeNo 0 returns every type, and any other value adds a Type filter; rows with Special
        /// above zero are always left out. Columns that apply to only one type come back null for
        /// the others. For example, a Type 4 row gets Lead with the unit 'km' but null HL, Wastage
        /// and Exl, while a Type 5 row gets HL and Wastage only.
        /// </summary>
        public DataTable getEstMaterials(byte typeNo)
        {
            DataTable dt = new DataTable();
            try
            {
                String strSQL = "";
                strSQL = strSQL + "SELECT DBID, MatID, MatName, OriginalPrice, ";
                strSQL = strSQL + "JustPrice, NUnit, Unit, Type, DeptSupply, ";
                strSQL = strSQL + "Case Type When 5 then HL Else Null End HL, ";
                strSQL = strSQL + "Case Type When 5 then Wastage Else Null End Wastage, ";
                strSQL = strSQL + "Case Type When 2 then Exl Else Null End Exl, ";
                strSQL = strSQL + "Case Type When 4 then Lead Else Null End Lead, ";
                strSQL = strSQL + "Case Type When 4 then 'km' Else Null End LeadUnit, ";
                strSQL = strSQL + "BP, Discount, ED, VAT, Cat ";
                strSQL = strSQL + "FROM " + GlobalClass.tableMaterials;
                strSQL = strSQL + " Where SubId = @SubID ";
                if (typeNo !=0 )
                {
                    // typeNo is a byte, so only a number from 1 to 255 is appended here.
                    strSQL = strSQL + " And Type = " + typeNo.ToString();
                }
                strSQL = strSQL + " And Special <= 0";
                strSQL = strSQL + " Order By Cat1, Special, MatID";
                DataSet ds = new DataSet();
                SqlCeCommand cmd = new SqlCeCommand(strSQL, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("SubId", GlobalClass.subID);
                SqlCeDataAdapter da = new SqlCeDataAdapter(cmd);
                da.Fill(ds);
                da.Dispose();
                dt = ds.Tables[0];
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "getEstMaterials");
            }
            return dt;
        }

        /// <summary>
        /// Overwrites every editable rate field of one material row, found by sub-estimate, DBID
        /// and MatID together. MktPrice goes into JustPrice while OriginalPrice is left untouched,
        /// so UpdateMarketRatePerc still works from the original figure. If no row matches, nothing
        /// changes and no error is shown.
        /// </summary>
        public void UpdateMarketRate(String DBID, String MatId, decimal MktPrice, decimal exl, decimal HL, decimal Wastage,
                                     decimal lead, bool deptSupply, decimal BP, decimal Discount, decimal ED, decimal VAT)
        {
            try 
            {
                String strSQL = "";
                strSQL = strSQL + "UPDATE " + GlobalClass.tableMaterials + " SET JustPrice = @MktPrice, Lead = @Lead, ";
                strSQL = strSQL + "exl = @exl, HL = @HL, Wastage = @Wastage, deptSupply = @deptSupply, ";
                strSQL = strSQL + "BP = @BP, Discount = @Discount, ED = @ED, VAT = @VAT ";
                strSQL = strSQL + "WHERE (SubID = @SubId And DBID = @DBID And MatID = @MatID)";
                SqlCeCommand cmd = new SqlCeCommand(strSQL, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("SubID", GlobalClass.subID);
                cmd.Parameters.AddWithValue("DBID", DBID);
                cmd.Parameters.AddWithValue("MatID", MatId);
                cmd.Parameters.AddWithValue("MktPrice", MktPrice);
                cmd.Parameters.AddWithValue("exl", exl);
                cmd.Parameters.AddWithValue("HL", HL);
                cmd.Parameters.AddWithValue("Wastage", Wastage);
                cmd.Parameters.AddWithValue("lead", lead);
                cmd.Parameters.AddWithValue("deptSupply", deptSupply);
                cmd.Parameters.AddWithValue("BP", BP);
                cmd.Parameters.AddWithValue("Discount", Discount);
                cmd.Parameters.AddWithValue("ED", ED);
                cmd.Parameters.AddWithValue("VAT", VAT);
                // The connection must already be open, because ExecuteNonQuery does not open it.
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "UpdateMarketRate");
            }
        }

        /// <summary>
        /// Sets JustPrice and BP for every material under one DBID in the current sub-estimate to
        /// OriginalPrice scaled by a percentage. Because it always starts from OriginalPrice,
        /// repeated calls replace each other rather than compound. With perc 10, p is 1.1, and a
        /// material whose OriginalPrice is 200 gets 220 no matter how many times the call is made.
        /// </summary>
        public void UpdateMarketRatePerc(String DBID, Double perc)
        {
            try 
            {
                String strSQL = "";
                // perc -5 gives p = 0.95, perc 0 resets both prices to OriginalPrice, and values
                // below -100 make p negative.
                Double p = 1 + (perc * 0.01);
                strSQL = strSQL + "UPDATE " + GlobalClass.tableMaterials + " SET JustPrice = OriginalPrice * @P, BP = OriginalPrice * @P ";
                strSQL = strSQL + "WHERE SubID = @SubId And DBID = @DBID";
                SqlCeCommand cmd = new SqlCeCommand(strSQL, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("SubID", GlobalClass.subID);
                cmd.Parameters.AddWithValue("DBID", DBID);
                cmd.Parameters.AddWithValue("P", p);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "UpdateMarketRatePerc");
            }
        }

        /// <summary>
        /// Walks the material rows with Special = 0 and hands each one's price, Exl, HL, wastage,
        /// lead, supply flag and type to UpdateMarketRateinAnal1. Null columns are read as 0 and a
        /// null deptSupply as false, so a blank field overwrites the analysis value with zero
        /// instead of leaving the old one.
        /// </summary>
        public void UpdateMarketRateinAnal()
        {
            try
            {
                String DBID, MatId;
                String strSQL = "Select * From " + GlobalClass.tableMaterials + " Where SubID = @SubID And Special=0";
                SqlCeCommand cmd = new SqlCeCommand(strSQL, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("SubID", GlobalClass.subID);
                SqlCeDataReader rdr = cmd.ExecuteReader();
                decimal MktPrice, exl, HL, Wastage, lead;
                Boolean deptSupply;
                byte Type = 0;
                while (rdr.Read())
                {
                    DBID = rdr["DBID"].ToString();
                    MatId = rdr["MatID"].ToString();
                    // Convert.ToByte throws on a DBNull Type. That ends the loop at that row,
                    // leaving earlier materials pushed and later ones not, and shows the message.
                    Type = Convert.ToByte(rdr["Type"]);
                    lead = rdr["lead"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(rdr["lead"]);
                    MktPrice = rdr["JustPrice"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(rdr["JustPrice"]);
                    exl = rdr["exl"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(rdr["exl"]);
                    HL = rdr["HL"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(rdr["HL"]);
                    Wastage = rdr["Wastage"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(rdr["Wastage"]);
                    deptSupply = !rdr["deptSupply"].Equals(DBNull.Value) && Convert.ToBoolean(rdr["deptSupply"]);
                    // UpdateMarketRateinAnal1 catches its own errors, so a material that fails
                    // shows a message and the loop moves on to the next one.
                    UpdateMarketRateinAnal1(DBID, MatId, MktPrice, exl, HL, Wastage, lead, deptSupply, Type);
                }
                rdr.Close();
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "UpdateMarketRate");
            }
        }

        /// <summary>
        /// Runs two separate updates on the analysis table for one material. The first matches rows
        /// by MatID and copies price, Exl, HL and wastage. The second matches rows whose ItemID
        /// equals the material ID and stores the lead in PQty, the column DistrbLeadInAnal reads as
        /// the distance.
        /// </summary>
        public void UpdateMarketRateinAnal1(String DBID, String MatId, decimal MktPrice, decimal exl, decimal HL, decimal Wastage,
                                             decimal lead, bool deptSupply, byte type)
        {
            try
            {
                String strSQL = "";
                strSQL = "";
                strSQL = strSQL + "UPDATE " + GlobalClass.tableAnalysis + " Set Price = @MktPrice, ";
                strSQL = strSQL + "Exl = @Exl, HL = @HL, Wastage = @Wastage ";
                
                // Only type 5 materials change OffsetNo; rows for every other type keep the
                // OffsetNo they already had.
                if (type == 5)
                {
                    if (deptSupply)
                    {
                        strSQL = strSQL + ", OffsetNo = 6 "; //Dept supplying case
                    }
                    else
                    {
                        strSQL = strSQL + ", OffsetNo = 5 ";//Contractor supplying case
                    }
                }
                strSQL = strSQL + "WHERE (SubID = @SubId And DBID = @DBID And MatID = @MatID)";

                SqlCeCommand cmd = new SqlCeCommand(strSQL, GlobalClass.cnEstCurrent);
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("SubID", GlobalClass.subID);
                cmd.Parameters.AddWithValue("DBID", DBID);
                cmd.Parameters.AddWithValue("MatID", MatId);
                cmd.Parameters.AddWithValue("MktPrice", MktPrice);
                cmd.Parameters.AddWithValue("exl", exl);
                cmd.Parameters.AddWithValue("HL", HL);
                cmd.Parameters.AddWithValue("Wastage", Wastage);
                cmd.ExecuteNonQuery();
                
                // A new command is built because the statement text changes; the parameter names
                // repeat those of the first update.
                strSQL = "UPDATE " + GlobalClass.tableAnalysis + " Set PQty = @lead ";
                strSQL = strSQL + "WHERE (SubID = @SubId And DBID = @DBID And ItemID = @MatID)";
                cmd = new SqlCeCommand(strSQL, GlobalClass.cnEstCurrent);
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("SubID", GlobalClass.subID);
                cmd.Parameters.AddWithValue("DBID", DBID);
                cmd.Parameters.AddWithValue("MatID", MatId);
                cmd.Parameters.AddWithValue("lead", lead);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "UpdateMarketRate");
            }
        }

        /// <summary>
        /// Returns every material row of the sub-estimate whatever its Special value. A Qty of 0
        /// comes back as null, so that cell reads as empty rather than 0.
        /// </summary>
        public DataTable getEstML()
        {
            DataTable dt = new DataTable();
            try
            {
                String strSQL = "SELECT DBID, MatID, MatName, Case Qty When 0 Then Null Else Qty End Qty, NUnit, Unit, OriginalPrice, Estimated, JustPrice, Justified, Special FROM " + GlobalClass.tableMaterials;
                strSQL = strSQL + " Where SubId = @SubId ";
                // Sorting by Cat1, then Special, then MatID keeps each category together, with
                // rows of Special = 1 after the Special = 0 rows of the same category.
                strSQL = strSQL + " Order By Cat1, Special, MatID";
                DataSet ds = new DataSet();
                SqlCeCommand cmd = new SqlCeCommand(strSQL, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("SubId", GlobalClass.subID);
                SqlCeDataAdapter da = new SqlCeDataAdapter(cmd);
                da.Fill(ds);
                da.Dispose();
                dt = ds.Tables[0];
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "getEstML");
            }
            return dt;
        }

        /// <summary>
        /// Returns only the Special = 1 rows, with their name, Estimated value and Cat1, in the
        /// same category order that getEstML uses.
        /// </summary>
        public DataTable getEstMLSumm()
        {
            DataTable dt = new DataTable();
            try
            {
                String strSQL = "SELECT MatName, Estimated, Cat1 FROM " + GlobalClass.tableMaterials;
                strSQL = strSQL + " Where SubId = @SubId And Special = 1";
                strSQL = strSQL + " Order By Cat1, Special, MatID";
                DataSet ds = new DataSet();
                SqlCeCommand cmd = new SqlCeCommand(strSQL, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("SubId", GlobalClass.subID);
                SqlCeDataAdapter da = new SqlCeDataAdapter(cmd);
                da.Fill(ds);
                da.Dispose();
                dt = ds.Tables[0];
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "getEstMLSumm");
            }
            return dt;
        }

        /// <summary>
        /// First copies item leads into PQty of the analysis rows. Then, for each analysis row
        /// whose OffsetNo is one of the listed slabs, it works out a quantity from that lead and
        /// writes it to Qty and cQty. For a lead of 23, OffsetNo 27 gets 1, 35 gets 1, 36 gets 5,
        /// 37 gets 10 and 38 gets 3, while 28 and 31 to 34 get null.
        /// </summary>
        public void DistrbLeadInAnal() //Distribute Lead in Analysis
        {
            try
            {
                // Must run first, because the loop below reads PQty and this call is what
                // refreshes it from the item leads. It rethrows its errors, so a failure there
                // skips the distribution and shows this method's message.
                CopyLead2Analysis();
                String strSQL = "";
                strSQL = strSQL + "Select ID, OffSetNo, Qty, cQty, PQty, Total From " + GlobalClass.tableAnalysis;
                strSQL = strSQL + " Where SubID = @SubID And OffsetNo In (27, 28, 31, 32, 33, 34, 35, 36, 37, 38)";
                DataSet ds = new DataSet();
                SqlCeCommand cmd = new SqlCeCommand(strSQL, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("SubID", GlobalClass.subID);
                SqlCeDataAdapter da = new SqlCeDataAdapter(cmd);
                // The builder derives the UPDATE used by da.Update from this SELECT, which works
                // only if the selected columns include a primary key of the table.
                SqlCeCommandBuilder cmb = new SqlCeCommandBuilder(da);
                da.Fill(ds, GlobalClass.tableAnalysis);
                decimal val = 0;
                decimal val1 = 0;
                decimal Tlead=0;
                int Azem;
                foreach (DataRow aRow in ds.Tables[0].Rows)
                {
                    Azem = Convert.ToInt16(aRow["OffSetNo"]);
                    val = 0;
                    // PQty is read through ToString, so a null PQty gives an empty string and
                    // Convert.ToDecimal throws. That ends the method before da.Update, and none of
                    // the computed quantities are saved.
                    Tlead = Convert.ToDecimal(aRow["PQty"].ToString());
                    if (Azem == 27 && Tlead > 0) { val = 1; }
                    // Counts the 50-unit steps beyond the first. (Tlead + 49) / 50 rounds up for
                    // whole leads, the text before the decimal point is kept, and one is
                    // subtracted. Lead 120 gives 169 / 50 = 3.38, so 3 - 1 = 2; lead 100 gives
                    // 2.98, so 1; leads up to 50 give nothing.
                    if (Azem == 28 && Tlead > 50)
                    {
                        val1 = (Tlead + 49) / 50;
                        String[] result;
                        String stringToSplit = val1.ToString();

                        result = stringToSplit.Split(new char[] { '.' });
                        val = Convert.ToInt64(result[0]) - 1;
                    }
                    // Slabs 31 to 34 each take 1 only when the lead equals that exact figure, so a
                    // lead of 2.5 falls into none of them; slab 35 takes 1 for any lead of 5 or
                    // more.
                    if (Azem == 31 && Tlead == 1) { val = 1; }
                    if (Azem == 32 && Tlead == 2) { val = 1; }
                    if (Azem == 33 && Tlead == 3) { val = 1; }
                    if (Azem == 34 && Tlead == 4) { val = 1; }
                    if (Azem == 35 && Tlead >= 5) { val = 1; }
                    // Slab 36 holds the part of the lead from 6 to 10 and slab 37 the part from 11
                    // to 20, each capped at its width. Lead 8 gives 36 = 3 and nothing for 37;
                    // lead 15 gives 36 = 5 and 37 = 5.
                    if (Azem == 36)
                    {
                        if (Tlead >= 6 && Tlead <= 10)
                        {
                            val = Tlead - 5;
                        }
                        else if (Tlead > 10)
                        {
                            val = 5;
                        }
                    }
                    if (Azem == 37)
                    {
                        if (Tlead >= 11 && Tlead <= 20)
                        {
                            val = Tlead - 10;
                        }
                        else if (Tlead > 20)
                        {
                            val = 10;
                        }
                    }
                    if (Azem == 38 && Tlead > 20) { val = Tlead - 20; }
                    // A zero result is stored as null rather than 0, and Total is cleared on every
                    // selected row whatever the result.
                    if (val != 0) 
                    {
                        aRow["Qty"] = val;
                        aRow["cQty"] = val;
                    }
                    else
                    {
                        aRow["Qty"] = System.DBNull.Value;
                        aRow["cQty"] = System.DBNull.Value;
                    }
                    aRow["Total"] = System.DBNull.Value;
                }
                // Writes the changed rows back in one call using the generated UPDATE commands. A
                // row whose update fails raises an exception and stops the rows after it.
                da.Update(ds, GlobalClass.tableAnalysis);
                cmd.Dispose();
                da.Dispose();
                cmb.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "DistrbLeadInAnal");
            }
        }

        /// <summary>
        /// Snapshots the rate columns of the materials with Special = 0, identified by MatID only,
        /// in the column shape CpMatRateAfterInit reads, so rates taken here can be written back
        /// with it.
        /// </summary>
        public DataTable getMatRatesBeforeInit()
        {
            DataTable dt = new DataTable();
            try
            {
                String strSQL = "";
                strSQL = strSQL + "SELECT MatID, JustPrice, DeptSupply, HL, Wastage, Exl, Lead, BP, Discount, ED, VAT ";
                strSQL = strSQL + "FROM " + GlobalClass.tableMaterials;
                strSQL = strSQL + " Where SubId = @SubID And Special = 0";
                DataSet ds = new DataSet();
                SqlCeCommand cmd = new SqlCeCommand(strSQL, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("SubId", GlobalClass.subID);
                SqlCeDataAdapter da = new SqlCeDataAdapter(cmd);
                da.Fill(ds);
                da.Dispose();
                dt = ds.Tables[0];
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "getMatRatesBeforeInit");
            }
            return dt;
        }

        /// <summary>
        /// Writes each snapshot row back to the current sub-estimate's materials, matched by MatID
        /// alone and not by DBID. Every row sharing a MatID receives the same values, and a MatID
        /// no longer present changes nothing. Null cells go through as DBNull and store null.
        /// </summary>
        public void CpMatRateAfterInit(DataTable dt)
        {
            try
            {
                String strSQL = "";
                strSQL = strSQL + "UPDATE " + GlobalClass.tableMaterials + " SET JustPrice = @JustPrice, Lead = @Lead, ";
                strSQL = strSQL + "exl = @exl, HL = @HL, Wastage = @Wastage, deptSupply = @deptSupply, ";
                strSQL = strSQL + "BP = @BP, Discount = @Discount, ED = @ED, VAT = @VAT ";
                strSQL = strSQL + "WHERE (SubID = @SubID And MatID = @MatID)";
                SqlCeCommand cmd = new SqlCeCommand(strSQL, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("SubID", GlobalClass.subID);
                // The command and its typed parameters are built once, and only their values are
                // swapped for each row.
                cmd.Parameters.Add("MatID", SqlDbType.NVarChar);
                cmd.Parameters.Add("JustPrice", SqlDbType.Decimal);
                cmd.Parameters.Add("EXL", SqlDbType.Decimal);
                cmd.Parameters.Add("HL", SqlDbType.Decimal);
                cmd.Parameters.Add("Wastage", SqlDbType.Decimal);
                cmd.Parameters.Add("lead", SqlDbType.Decimal);
                cmd.Parameters.Add("deptSupply", SqlDbType.Bit);
                cmd.Parameters.Add("BP", SqlDbType.Decimal);
                cmd.Parameters.Add("Discount", SqlDbType.Decimal);
                cmd.Parameters.Add("ED", SqlDbType.Decimal);
                cmd.Parameters.Add("VAT", SqlDbType.Decimal);
                // DataRow column lookups ignore case, which is why "EXL" finds the Exl column; a
                // dt lacking any of these columns fails on its first row.
                foreach (DataRow row in dt.Rows)
                {
                    cmd.Parameters["MatID"].Value = row["MatID"];
                    cmd.Parameters["JustPrice"].Value = row["JustPrice"];
                    cmd.Parameters["EXL"].Value = row["EXL"];
                    cmd.Parameters["HL"].Value = row["HL"];
                    cmd.Parameters["Wastage"].Value = row["Wastage"];
                    cmd.Parameters["Lead"].Value = row["Lead"];
                    cmd.Parameters["DeptSupply"].Value = row["DeptSupply"];
                    cmd.Parameters["BP"].Value = row["BP"];
                    cmd.Parameters["Discount"].Value = row["Discount"];
                    cmd.Parameters["ED"].Value = row["ED"];
                    cmd.Parameters["VAT"].Value = row["VAT"];
                    cmd.ExecuteNonQuery();
                }
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CpMatRateAfterInit");
            }
        }

        /// <summary>
        /// Copies each qualifying item's lead into PQty of its analysis rows, matched by ItemID and
        /// Occurs. Only items of the current sub-estimate with GorI = 5, a LeadType above zero and
        /// Analysis = 1 are taken, and when the item table is named EstItems they must also have
        /// Just = 1. A null Lead or Occurs becomes 0, and errors are rethrown to the caller instead
        /// of shown.
        /// </summary>
        private void CopyLead2Analysis()
        {
            try
            {
                String strSQL, ItemID;
                SqlCeConnection cn = new SqlCeConnection(GlobalClass.cnsMaster);
                cn.Open();
                strSQL = "Select ItemId, Occurs, Lead From " + GlobalClass.tableEstItems;
                strSQL = strSQL + " WHERE SubID = @SubID And GorI = 5 And LeadType > 0 ";
                if (GlobalClass.tableEstItems.Equals("EstItems"))
                {
                    strSQL = strSQL + " And Just = 1 And Analysis = 1";
                }
                else
                {
                    strSQL = strSQL + " And Analysis = 1";
                }
                decimal lead;
                int occurs;
                using (SqlCeCommand cmd = new SqlCeCommand(strSQL, GlobalClass.cnEstCurrent))
                {
                    cmd.Parameters.AddWithValue("SubID", GlobalClass.subID);
                    using (SqlCeDataReader rdr = cmd.ExecuteReader())
                    {
                        while (rdr.Read())
                        {
                            ItemID =  rdr["ItemId"].ToString();
                            lead = rdr["Lead"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(rdr["Lead"].ToString());
                            occurs = rdr["Occurs"].Equals(DBNull.Value) ? 0 : Convert.ToInt16(rdr["Occurs"].ToString());
                            // updateLeadInAnal shows its own message on failure, so one failed
                            // item does not stop the rest.
                            updateLeadInAnal(ItemID, occurs, lead);
                        }
                    }
                }
                cn.Dispose();
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sets PQty on every analysis row of the sub-estimate for this ItemID and Occurs pair, so
        /// each occurrence of an item keeps its own lead. A pair with no analysis rows changes
        /// nothing.
        /// </summary>
        private void updateLeadInAnal(String ItemID, int Occurs, decimal lead)
        {
            String strSQL = "";
            try
            {
                strSQL = "Update " + GlobalClass.tableAnalysis + " Set PQty = @lead ";
                strSQL = strSQL + " WHERE SubID = @SubID And ItemID = @ItemID And Occurs = @Occurs ";
                SqlCeCommand cmd = new SqlCeCommand(strSQL, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("SubID", GlobalClass.subID);
                cmd.Parameters.AddWithValue("ItemID", ItemID);
                cmd.Parameters.AddWithValue("Occurs", Occurs);
                cmd.Parameters.AddWithValue("lead", lead);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "updateLeadInAnal");
            }
        }
    }
}
