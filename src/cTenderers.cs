/*
 * Stores the tender stage of the open estimate: bidders, their item rates, totals and ranks, the
 * agreed bid and discount, and the award, guarantee, time-extension, notice and tender-notice
 * texts. Each method runs one or two SQL statements on the shared GlobalClass connection and
 * reports failures in a message box rather than throwing. A bid goes through the methods in a
 * fixed order: addTenderer, then addTendererRates (which puts the newest Tenderer ID into
 * GlobalClass.ContractorID and seeds rate rows), then updateTendererRate, then
 * updateTendererTotal, and last updateTendererRank across all bidders. getEstParams must run
 * first, because the rate, comparative and agreed-rate queries read its Abc, shead and Order
 * flags.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Esta12
{
    /// <summary>
    /// Holds no fields, so every instance works on the same database through GlobalClass. Methods
    /// that return a SqlCeDataReader hand the open reader to the caller, who must read and close
    /// it, and return null when the query failed.
    /// </summary>
    class cTenderers
    {
        #region DB/AAESHA
        /// <summary>
        /// Sets AAESHA on every EstNames row, since the statement has no WHERE. getEstParams reads
        /// it back into GlobalClass.AAESHA and substitutes "E" when it is null.
        /// </summary>
        public void UpdateAAESHA(string sAAESHA)
        {
            try
            {
                string sb = "Update EstNames Set AAESHA = @AAESHA";
                SqlCeCommand oCmd = new SqlCeCommand(sb, GlobalClass.cnEstCurrent);
                oCmd.Parameters.AddWithValue("AAESHA", sAAESHA);
                oCmd.ExecuteNonQuery();
                oCmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "UpdateAAESHA");
            }

        }

        /// <summary>
        /// Returns the first EstNames row with the four percentage columns. Any failure, including
        /// a table with no rows (Rows[0] then throws), is swallowed without a message and gives
        /// null, so callers must test the result before reading fields.
        /// </summary>
        public DataRow getMatLabSummRow()
        {
            DataRow row = null;
            try
            {
                string sb = "Select SDPercent, STPercent, ITPercent, SCPercent from EstNames";
                SqlCeCommand oCmd = new SqlCeCommand(sb, GlobalClass.cnEstCurrent);
                DataTable dt = new DataTable();
                SqlCeDataReader dr = oCmd.ExecuteReader();
                dt.Load(dr);
                dr.Close();
                row = dt.Rows[0];
            }
            catch (Exception)
            {
            }
            return row;
        }
        #endregion

        #region DB/Tenderers
        /// <summary>
        /// Lists all bidders in ID order with their totals, percentages, Net and Rank, as one
        /// table.
        /// </summary>
        public DataTable getTenderers()
        {
            DataSet dsTenderers = new DataSet();

            try
            {
                string sb = "SELECT ID, Name, Address, Phone, Total, Perc, Enhance, Net, Rank FROM Tenderer Order By ID";
                SqlCeCommand oCmd = new SqlCeCommand(sb, GlobalClass.cnEstCurrent);
                SqlCeDataAdapter da = new SqlCeDataAdapter(oCmd);
                da.Fill(dsTenderers);
                da.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "getTenderers");
            }
            return dsTenderers.Tables[0];
        }

        /// <summary>
        /// Removes only the Tenderer row; its rate rows in TendererRatesV stay until
        /// deleteTendererRates is called with the same ID.
        /// </summary>
        public void deleteTenderer(long ID)
        {
            try
            {
                string sb = "Delete Tenderer Where ID = @ID";
                SqlCeCommand oCmd = new SqlCeCommand(sb, GlobalClass.cnEstCurrent);
                oCmd.Parameters.AddWithValue("ID", ID);
                oCmd.ExecuteNonQuery();
                oCmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "deleteTenderer");
            }
        }

        /// <summary>
        /// Removes every rate row of one bidder, keyed by ContractorID, which holds the Tenderer ID
        /// that addTendererRates wrote into each row.
        /// </summary>
        public void deleteTendererRates(long ContrID)
        {
            try
            {
                string sb = "Delete TendererRatesV Where ContractorID = @ContractorID";
                SqlCeCommand oCmd = new SqlCeCommand(sb, GlobalClass.cnEstCurrent);
                oCmd.Parameters.AddWithValue("ContractorID", ContrID);
                oCmd.ExecuteNonQuery();
                oCmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "deleteTendererRates");
            }
        }

        /// <summary>
        /// A bidder counts as existing only when both Name and Phone match one row, so the same
        /// name with another phone is treated as new. On any error it shows a message and reports
        /// false.
        /// </summary>
        public bool TendererExists(cCompany compny)
        {
            bool bTE = false;
            try
            {
                Int16 iCnt = 0;
                string sb = "Select Count(*) Cnt From Tenderer ";
                sb += "Where Name = @Name And Phone = @Phone";
                SqlCeCommand oCmd = new SqlCeCommand(sb, GlobalClass.cnEstCurrent);
                oCmd.Parameters.AddWithValue("Name", compny.CompanyName);
                oCmd.Parameters.AddWithValue("Phone", compny.CompanyPhone);
                // Count(*) arrives as an object; only whether the narrowed count is above zero
                // matters.
                iCnt = Convert.ToInt16(oCmd.ExecuteScalar());
                oCmd.Dispose();
                if (iCnt > 0)
                {
                    bTE = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "addTenderer");
            }
            return bTE;
        }

        /// <summary>
        /// Inserts a bidder with only name, address and phone. Perc, Total, Net and Rank take the
        /// table's defaults until updateTendererTotal, the percentage overloads or
        /// updateTendererRank set them.
        /// </summary>
        public void addTenderer(cCompany compny)
        {
            try
            {
                string sb = "Insert Into Tenderer(Name, Address, Phone) Values (@Name, @Address, @Phone)";
                SqlCeCommand oCmd = new SqlCeCommand(sb, GlobalClass.cnEstCurrent);
                oCmd.Parameters.AddWithValue("Name", compny.CompanyName);
                oCmd.Parameters.AddWithValue("Address", compny.CompanyAddress);
                oCmd.Parameters.AddWithValue("Phone", compny.CompanyPhone);
                oCmd.ExecuteNonQuery();
                oCmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "addTenderer");
            }
        }

        /// <summary>
        /// Changes only the contact fields of bidder id; Perc, Total, Net and Rank keep their
        /// stored values.
        /// </summary>
        public void updateTenderer(cCompany compny, long id)
        {
            try
            {
                string sb = "Update Tenderer Set Name = @Name, Address = @Address, Phone = @Phone Where ID=@ID";
                SqlCeCommand oCmd = new SqlCeCommand(sb, GlobalClass.cnEstCurrent);
                oCmd.Parameters.AddWithValue("ID", id);
                oCmd.Parameters.AddWithValue("Name", compny.CompanyName);
                oCmd.Parameters.AddWithValue("Address", compny.CompanyAddress);
                oCmd.Parameters.AddWithValue("Phone", compny.CompanyPhone);
                oCmd.ExecuteNonQuery();
                oCmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "updateTenderer");
            }
        }

        /// <summary>
        /// For a bid quoted as one percentage over or under the estimate, rebuilds Total from
        /// getEstTotal. Example: perc 5 gives factor (100 + 5) / 100 = 1.05, so an estimate of
        /// 200000.00 becomes 210000.00; perc -12.5 gives 0.875 and 175000.00.
        /// </summary>
        public void updateTenderer(cCompany compny, long id, decimal perc)
        {
            try
            {
                // Decimal arithmetic keeps the factor exact for short percentages; for example,
                // 7.5 gives exactly 1.075, with no binary rounding error.
                decimal percFactor = (100 + perc) / 100;
                decimal estTotal = getEstTotal();
                // Rounding happens once, on the product. For example, 123456.78 * 1.075 =
                // 132716.0385, which rounds to 132716.04. Math.Round sends exact midpoints to the
                // even digit, so .125 becomes .12.
                decimal estTotalEnhanced = Math.Round(estTotal * percFactor, 2);
                // Net = @Total reuses the Total parameter, so Net equals Total after this call and
                // any Enhance already stored is not applied to it.
                string sb = "Update Tenderer Set Name = @Name, Address = @Address, Phone = @Phone, Perc = @Perc, Total = @Total, Net = @Total Where ID=@ID";
                using (SqlCeCommand oCmd = new SqlCeCommand(sb, GlobalClass.cnEstCurrent))
                {
                    oCmd.Parameters.AddWithValue("ID", id);
                    oCmd.Parameters.AddWithValue("Name", compny.CompanyName);
                    oCmd.Parameters.AddWithValue("Address", compny.CompanyAddress);
                    oCmd.Parameters.AddWithValue("Phone", compny.CompanyPhone);
                    oCmd.Parameters.AddWithValue("Perc", perc);
                    oCmd.Parameters.AddWithValue("Total", estTotalEnhanced);
                    oCmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "updateTenderer");
            }
        }

        /// <summary>
        /// Uses the same arithmetic as the percentage overload of updateTenderer, but inserts a new
        /// bidder whose Total and Net both start at the enhanced estimate total. getEstTotal is
        /// read at call time, so later changes to the estimate leave the stored figure as it was.
        /// </summary>
        public void addTenderer(cCompany compny, decimal perc)
        {
            try
            {
                decimal percFactor = (100 + perc) / 100;
                decimal estTotal = getEstTotal();
                decimal estTotalEnhanced = Math.Round(estTotal * percFactor, 2);
                string sb = "Insert Into Tenderer(Name, Address, Phone, Perc, Total, Net) Values (@Name, @Address, @Phone, @Perc, @Total, @Total)";
                using (SqlCeCommand oCmd = new SqlCeCommand(sb, GlobalClass.cnEstCurrent))
                {
                    oCmd.Parameters.AddWithValue("Name", compny.CompanyName);
                    oCmd.Parameters.AddWithValue("Address", compny.CompanyAddress);
                    oCmd.Parameters.AddWithValue("Phone", compny.CompanyPhone);
                    oCmd.Parameters.AddWithValue("Perc", perc);
                    oCmd.Parameters.AddWithValue("Total", estTotalEnhanced);
                    oCmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "addTenderer");
            }
        }

        /// <summary>
        /// Must run right after addTenderer: it takes Max(ID) from Tenderer as the bidder just
        /// added, so the call order decides which bidder the rows belong to. The ID is also kept in
        /// GlobalClass.ContractorID, which the rate, total, data and agreement methods read next.
        /// </summary>
        public void addTendererRates()
        {
            try
            {

                string sb = "";
                SqlCeCommand oCmd = new SqlCeCommand();
                oCmd.Connection = GlobalClass.cnEstCurrent;
                oCmd.CommandText = "Select Max(ID) LastTenderer From Tenderer";
                // With an empty Tenderer table Max returns DBNull, which Convert.ToInt64 cannot
                // parse. The catch then shows a message and no rows are copied.
                object oContractor = oCmd.ExecuteScalar();
                long lContractorID = Convert.ToInt64(oContractor.ToString());
                GlobalClass.ContractorID = lContractorID;

                // Copies one row for each EstItems item that is not Special, keyed by DBID, ItemID
                // and Occurs, so each bidder gets its own rate sheet for the same items. Rate is
                // not listed, so it starts at the column default. The ID is written into the SQL
                // text from the long value, not passed as a parameter.
                sb = "Insert Into TendererRatesV (DBID, ItemId, Occurs, ContractorID) Select DBID, ItemID, Occurs, " +
                     lContractorID.ToString() +
                     " From EstItems Where Special = 0";
                oCmd.CommandText = sb;
                oCmd.ExecuteNonQuery();
                oCmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "addTendererRates");
            }
        }

        /// <summary>
        /// Builds the rate sheet of the bidder in GlobalClass.ContractorID, joined to the estimate
        /// items, with a computed Total per row. Example: Rate 250, Qty 40 and NUnit 10 give 250 *
        /// 40 / 10 = 1000.
        /// </summary>
        public DataTable getTendererRates()
        {
            DataSet dsTendererRates = new DataSet();

            try
            {
                string sb = "";
                // Abc picks the alternate serial-number column but aliases it SLNo, so consumers
                // see one column name in either mode.
                if (GlobalClass.Abc)
                {
                    sb += "SELECT I.SLNoAbc SLNo, ";
                }
                else
                {
                    sb += "SELECT I.SLNo, ";
                }
                sb += "R.ItemId, I.EFDescr, I.Lead, I.LeadUnit, Rate, ";
                sb += "I.NUnit, I.EUnit, I.GorI, I.DBID, I.EstID, I.Qty, I.SortId, R.ID, I.OriginalPrice, Rate*I.Qty/I.NUnit Total, I.LeadType ";
                sb += "FROM  TendererRatesV AS R INNER JOIN EstItems AS I ON R.EstID = I.EstID AND R.DBID = I.DBID AND R.ItemId = I.ItemId AND R.Occurs = I.Occurs ";
                sb += "WHERE ContractorID = @ContractorID ";
                // Rows with GorI above 5 are always left out. When shead is set or the item order
                // is "O", GorI 1 rows are dropped too, so only levels 2 to 5 appear.
                if (GlobalClass.shead || GlobalClass.Order.Equals("O"))
                {
                    sb += " And GorI > 1 And GorI <= 5 ";
                }
                else
                {
                    sb += " And GorI <= 5 ";
                }
                // Order "O" keeps rows in ItemNo then rate-row ID order; any other order uses
                // ItemNo then the item SortID.
                if (GlobalClass.Order.Equals("O"))
                {
                    sb += "Order By ItemNo, ID";
                }
                else
                {
                    sb += "Order By ItemNo, SortID";
                }

                SqlCeCommand oCmd = new SqlCeCommand(sb, GlobalClass.cnEstCurrent);
                // The sheet shown is always the one for whatever ID GlobalClass.ContractorID
                // currently holds.
                oCmd.Parameters.AddWithValue("ContractorID", GlobalClass.ContractorID);
                SqlCeDataAdapter da = new SqlCeDataAdapter(oCmd);
                da.Fill(dsTendererRates);
                da.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "getTendererRates");
            }
            return dsTendererRates.Tables[0];
        }

        /// <summary>
        /// Writes one rate by TendererRatesV row ID (the R.ID column of getTendererRates), not by
        /// item. Totals are not recalculated here, so updateTendererTotal must follow for Total and
        /// Net to include the change.
        /// </summary>
        public void updateTendererRate(Int64 RowID, decimal tRate)
        {
            try
            {
                string sql = "UPDATE TendererRatesV SET Rate = @Rate WHERE (ID = @ID)";
                SqlCeCommand oCmd = new SqlCeCommand(sql, GlobalClass.cnEstCurrent);
                oCmd.Parameters.AddWithValue("ID", RowID);
                oCmd.Parameters.AddWithValue("Rate", tRate);
                oCmd.ExecuteNonQuery();
                oCmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "updateTendererRate");
            }
        }

        /// <summary>
        /// Reads the current bidder (GlobalClass.ContractorID) with a derived DiscAmt = Total *
        /// Enhance * 0.01. For example, Total 100000 and Enhance -5 give -5000. Unlike the discount
        /// in updateTendererTotal, this value is not rounded to 2 places.
        /// </summary>
        public SqlCeDataReader getTendererData()
        {
            SqlCeDataReader dr = null;

            try
            {
                string sb = "";
                sb += "SELECT Name, Address, Phone, Total, Total*Enhance*0.01 DiscAmt, Perc, Enhance, Net, Rank FROM Tenderer ";
                sb += "Where ID = @ID";

                SqlCeCommand oCmd = new SqlCeCommand(sb, GlobalClass.cnEstCurrent);
                oCmd.Parameters.AddWithValue("ID", GlobalClass.ContractorID);
                dr = oCmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "button1_Click");
            }

            return dr;
        }

        /// <summary>
        /// Returns a reader over the Tenderer column of EstNames, the bidder name that
        /// saveAgreement stores.
        /// </summary>
        public SqlCeDataReader getAgreedTenderer()
        {
            SqlCeDataReader dr = null;

            try
            {
                string sb = "SELECT Tenderer FROM EstNames ";
                SqlCeCommand oCmd = new SqlCeCommand(sb, GlobalClass.cnEstCurrent);
                dr = oCmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "button1_Click");
            }

            return dr;
        }

        /// <summary>
        /// Totals the current bidder's rates over GorI 5 items, applies the enhance percentage and
        /// saves Total, Enhance and Net. Example: rates summing to 100000.00 with enhance -5 give
        /// discTotal -5000.00 and Net 95000.00; enhance 2.5 gives 2500.00 and 102500.00.
        /// </summary>
        public void updateTendererTotal(decimal enhance)
        {
            try
            {
                string sb = "";
                SqlCeCommand oCmd = new SqlCeCommand();
                oCmd.Connection = GlobalClass.cnEstCurrent;
                sb = "";
                // Each row contributes Rate * Qty / NUnit, the same formula as the Total column of
                // getTendererRates, but only GorI 5 rows are summed.
                sb += "SELECT Sum(R.Rate* E.Qty/E.NUnit) TotAmt ";
                sb += "FROM EstItems AS E INNER JOIN TendererRatesV AS R ON E.DBID = R.DBID AND E.ItemId = R.ItemId AND E.Occurs = R.Occurs ";
                sb += "Where R.ContractorID = @ContractorID And E.GorI = 5";
                oCmd.CommandText = sb;
                oCmd.Parameters.AddWithValue("ContractorID", GlobalClass.ContractorID);
                object oTotal = oCmd.ExecuteScalar();
                // If no rate rows match, Sum returns DBNull, which cannot be converted. The
                // message box then appears and the Tenderer row keeps its old figures.
                decimal potentialTotal = Convert.ToDecimal(oTotal.ToString());
                decimal discTotal = potentialTotal * enhance * 0.01m;
                // Only the discount is rounded; potentialTotal is stored as summed.
                discTotal = Math.Round(discTotal, 2);
                decimal finalEstimatedTotal = potentialTotal + discTotal;

                // The same command is reused. The ContractorID parameter added for the sum is
                // still in its collection and supplies WHERE ID = @ContractorID, so the parameters
                // must not be cleared between the two statements.
                sb = "Update Tenderer Set Total = @Total, Enhance = @Enhance, Net = @Net Where ID = @ContractorID";
                oCmd.Parameters.AddWithValue("Total", potentialTotal);
                oCmd.Parameters.AddWithValue("Enhance", enhance);
                oCmd.Parameters.AddWithValue("Net", finalEstimatedTotal);
                oCmd.CommandText = sb;
                // ExecuteScalar runs the UPDATE here, and its return value is ignored.
                oCmd.ExecuteScalar();
                oCmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "updateTendererTotal");
            }
        }

        /// <summary>
        /// Ranks every bidder by Net ascending, so the lowest net bid gets rank 1. Example: Nets
        /// 95000, 101000 and 98000 get ranks 1, 3 and 2. Equal Nets still get distinct, consecutive
        /// ranks, in the order the query returns them.
        /// </summary>
        public void updateTendererRank()
        {
            try
            {
                string sb = "Select ID, Rank  From Tenderer Order By Net";
                DataSet ds = new DataSet();
                SqlCeDataAdapter da = new SqlCeDataAdapter(sb, GlobalClass.cnsEstCurrent);
                // The command builder derives the UPDATE from this SELECT, which is why ID, the
                // row key, must stay in the column list.
                SqlCeCommandBuilder cb = new SqlCeCommandBuilder(da);
                da.Fill(ds, "Tenderer");
                Int32 iRank = 0;
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    iRank++;
                    dr["Rank"] = iRank;
                }
                // Writes each modified row's new Rank back through the generated UPDATE, which is
                // keyed on ID.
                da.Update(ds, "Tenderer");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "updateTendererRank");
            }
        }

        #endregion

        #region DB/GetData
        /// <summary>
        /// Loads the estimate settings from EstNames into GlobalClass. The rate, comparative and
        /// agreed-rate queries depend on Abc, shead and Order, so this must run before them. Any
        /// failure, including a null in a column cast straight to bool, is swallowed silently,
        /// leaving fields set before the failing one changed and the rest as they were.
        /// </summary>
        public void getEstParams()
        {
            SqlCeDataReader dr = null;

            try
            {
                string sb = "Select ItemOrder, Hindi, PrintOR, TenderNo, TSNo, AgreeNo, shead, TenderType, TotAftCI, GTotal, SubEst, EstDesc, strCond, Abc, strDC, BillDiscOnTotal, AAESNO, AAESHA from EstNames";
                SqlCeCommand oCmd = new SqlCeCommand(sb, GlobalClass.cnEstCurrent);
                dr = oCmd.ExecuteReader();
                // If EstNames has more than one row, each row overwrites the globals, so the last
                // row read wins.
                while (dr.Read())
                {
                    GlobalClass.BillDiscOnTotal = (bool)dr["BillDiscOnTotal"];
                    GlobalClass.Abc = (bool)dr["Abc"];
                    GlobalClass.itemRate = (bool)dr["TenderType"];
                    GlobalClass.subest = (bool)dr["subest"];
                    GlobalClass.shead = (bool)dr["SHead"];
                    // A null AAESHA defaults to "E" and a null ItemOrder to "I"; only "O" changes
                    // the filter and sort in getTendererRates.
                    GlobalClass.AAESHA = dr["AAESHA"].Equals(DBNull.Value) ? "E" : dr["AAESHA"].ToString();
                    GlobalClass.Order = dr["ItemOrder"].Equals(DBNull.Value) ? "I" : dr["ItemOrder"].ToString();
                    // Hindi is read as a number: any value above zero sets NoCarriageAnal, and
                    // null counts as 0, giving false.
                    int iHindi = dr["Hindi"].Equals(DBNull.Value) ? 0 : Convert.ToInt16(dr["Hindi"]);
                    GlobalClass.NoCarriageAnal = iHindi > 0 ? true : false;
                    GlobalClass.roundEstAmount = (Boolean)dr["PrintOR"];
                    // roundJustAmount is set only when strCond is exactly the text "1"; any other
                    // value, null included, gives false.
                    GlobalClass.roundJustAmount = dr["strCond"].ToString().Equals("1") ? true : false;
                    GlobalClass.NameOfWork = dr["EstDesc"].ToString();
                    GlobalClass.TS = dr["TSNo"].ToString();
                    GlobalClass.AGREE = dr["AgreeNo"].ToString();
                    GlobalClass.ciText = dr["strDC"].ToString();
                    // TenderNo, which saveAgreement fills with the agreed bidder's ID, is parsed
                    // back as a long, with 0 when it is null.
                    if (!dr["TenderNo"].Equals(DBNull.Value))
                    {
                        GlobalClass.TenderNo = Convert.ToInt64(dr["TenderNo"].ToString());
                    }
                    else
                    {
                        GlobalClass.TenderNo = 0L;
                    }
                    GlobalClass.AAESNO = dr["AAESNO"].ToString();
                }
                dr.Close();

            }
            catch (Exception)
            {
            }
            finally
            {
                if (dr != null)
                {
                    dr.Close();
                }
            }
        }

        /// <summary>
        /// Lists bidders ordered by Name. getTendererRates4Item uses the same Name order, so the
        /// n-th rate it returns belongs to the n-th bidder here.
        /// </summary>
        public SqlCeDataReader getTendererNames()
        {
            SqlCeDataReader dr = null;

            try
            {
                string sb = "SELECT ID, Name, Total, Perc, Enhance, Net, EnhanceVal, Rank FROM Tenderer ORDER BY Name";
                SqlCeCommand oCmd = new SqlCeCommand(sb, GlobalClass.cnEstCurrent);
                dr = oCmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "getTendererNames");
            }

            return dr;
        }

        /// <summary>
        /// Returns every bidder's rate for one item, with each rate row joined to its bidder and
        /// sorted by bidder name to line up with getTendererNames.
        /// </summary>
        public SqlCeDataReader getTendererRates4Item(string itemID)
        {
            SqlCeDataReader dr = null;

            try
            {
                string sb = "";
                sb += "Select Itemid, Rate From TendererRatesV R Inner Join Tenderer T On R.contractorID = T.ID ";
                sb += "Where ItemId = @ItemID ";
                sb += "Order By T.Name";
                SqlCeCommand oCmd = new SqlCeCommand(sb, GlobalClass.cnEstCurrent);
                oCmd.Parameters.AddWithValue("ItemID", itemID);

                dr = oCmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "getTendererNames");
            }

            return dr;
        }

        /// <summary>
        /// Builds the comparative statement: the estimate rate and amount of each item beside the
        /// R1/A1, R2/A2 and R3/A3 pairs of TendererRatesP, joined on DBID, ItemId and Occurs. The
        /// table is named "DataTable1", the name a consumer of the set must look up. On failure the
        /// set comes back with no tables.
        /// </summary>
        public DataSet getComparative()
        {
            DataSet ds = new DataSet();

            try
            {
                string sb = "";
                sb += "SELECT I.EstID, R.Page PageNo, I.SortId, I.GorI, ";

                if (GlobalClass.Abc)
                {
                    sb += "I.SLNoAbc SLNo, ";
                }
                else
                {
                    sb += "I.SLNo, ";
                }

                sb += "I.EFDescr Descr, I.Qty, I.NUnit, I.EUnit, I.OriginalPrice EstRate, I.OriginalAmount EstAmount, ";
                sb += "R.R1, R.A1, R.R2, R.A2, R.R3, R.A3, I.Lead, I.LeadUnit ";
                sb += "FROM EstItems AS I INNER JOIN TendererRatesP AS R ON I.DBID = R.DBID AND I.ItemId = R.ItemId AND I.Occurs = R.Occurs";
                // shead removes GorI 1 rows, and levels above 5 never appear.
                if (GlobalClass.shead)
                {
                    sb += " Where I.GorI in (2,3,4,5) ";
                }
                else
                {
                    sb += " Where I.GorI in (1,2,3,4,5) ";
                }
                sb += " Order By I.ItemNo, I.SortID";

                SqlCeDataAdapter da = new SqlCeDataAdapter(sb, GlobalClass.cnsEstCurrent);
                da.Fill(ds, "DataTable1");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "getComparative");
            }
            return ds;
        }

        /// <summary>
        /// Returns EstID, EstName and EstDesc in a table named "EstNames", or an empty set after
        /// the message if the query fails.
        /// </summary>
        public DataSet getEstName()
        {
            DataSet ds = new DataSet();

            try
            {
                string sb = null;
                sb = "Select EstID, EstName, EstDesc from EstNames ";
                SqlCeDataAdapter da = new SqlCeDataAdapter(sb, GlobalClass.cnsEstCurrent);
                da.Fill(ds, "EstNames");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "getEstName");
            }
            return ds;
        }
        #endregion

        #region DB/Agreement
        /// <summary>
        /// Records the chosen bid on every EstNames row: the bidder name, the discount percent, and
        /// GlobalClass.ContractorID as TenderNo. getEstParams later reads TenderNo back into
        /// GlobalClass.TenderNo, so ContractorID must point at the chosen bidder before this call.
        /// </summary>
        public void saveAgreement(decimal dDiscPerc, string sTenderer)
        {
            try
            {
                string sb = "Update EstNames Set DiscPerc = @DiscPerc, TenderNo = @TenderNo, Tenderer = @Tenderer";
                SqlCeCommand oCmd = new SqlCeCommand(sb, GlobalClass.cnEstCurrent);
                oCmd.Parameters.AddWithValue("TenderNo", GlobalClass.ContractorID);
                oCmd.Parameters.AddWithValue("Tenderer", sTenderer);
                oCmd.Parameters.AddWithValue("DiscPerc", dDiscPerc);
                oCmd.ExecuteNonQuery();
                oCmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "saveAgreement");
            }
        }

        /// <summary>
        /// Changes only the saved discount, leaving the agreed bidder and TenderNo as saveAgreement
        /// wrote them.
        /// </summary>
        public void updateAgreementDisc(decimal dDiscPerc)
        {
            try
            {
                string sb = "Update EstNames Set DiscPerc = @DiscPerc";
                SqlCeCommand oCmd = new SqlCeCommand(sb, GlobalClass.cnEstCurrent);
                oCmd.Parameters.AddWithValue("DiscPerc", dDiscPerc);
                oCmd.ExecuteNonQuery();
                oCmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "updateAgreementDisc");
            }
        }

        /// <summary>
        /// Reads the agreed figures per item (quoted price, agreed price and agreed amount), with
        /// the same Abc column choice and shead filter as getComparative, sorted by ItemNo then
        /// SortID.
        /// </summary>
        public DataTable getAgreedRates()
        {
            DataSet dsAgreedRates = new DataSet();

            try
            {
                string sb = "";
                if (GlobalClass.Abc)
                {
                    sb += "SELECT SLNoAbc SLNo, ";
                }
                else
                {
                    sb += "SELECT SLNo, ";
                }
                sb += "EFDescr, QuotPrice, Qty, AgreedPrice, NUnit, EUnit, AgreedAmount, GorI, ID ";
                sb += "FROM EstItems ";
                if (GlobalClass.shead)
                {
                    sb += " Where GorI in (2,3,4,5)";
                }
                else
                {
                    sb += " Where GorI in (1,2,3,4,5)";
                }
                sb += " ORDER BY ItemNo, SortID";
                SqlCeDataAdapter da = new SqlCeDataAdapter(sb, GlobalClass.cnsEstCurrent);
                da.Fill(dsAgreedRates);
                da.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "getAgreedRates");
            }
            return dsAgreedRates.Tables[0];
        }
        #endregion

        #region DB/PG, Time Extn, NIT, etc.

        /// <summary>
        /// Reads the four Forms fields that updatePGData writes, in the same order: award amount,
        /// guarantee percent, guarantee amount and time.
        /// </summary>
        public SqlCeDataReader getPGData()
        {
            SqlCeDataReader dr = null;
            try
            {
                string sb = "SELECT AwardText5, AwardText6, AwardText7, AwardText9 FROM Forms";
                SqlCeCommand oCmd = new SqlCeCommand(sb, GlobalClass.cnEstCurrent);
                dr = oCmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "getPGData");
            }
            return dr;
        }

        /// <summary>
        /// Stores the performance-guarantee figures in AwardText5, 6, 7 and 9 of every Forms row,
        /// passing the amounts as decimal parameters. The 19-argument updateAwardData writes the
        /// same columns, so saving the full award form replaces these values.
        /// </summary>
        public void updatePGData(decimal awardAmt, decimal pgPerc, decimal pgAmt, string tme)
        {
            try
            {
                string sb = "Update Forms Set AwardText5 = @AwardText5, AwardText6 = @AwardText6, AwardText7 = @AwardText7, AwardText9 = @AwardText9 ";
                SqlCeCommand oCmd = new SqlCeCommand(sb, GlobalClass.cnEstCurrent);
                oCmd.Parameters.AddWithValue("AwardText5", awardAmt);
                oCmd.Parameters.AddWithValue("AwardText6", pgPerc);
                oCmd.Parameters.AddWithValue("AwardText7", pgAmt);
                oCmd.Parameters.AddWithValue("AwardText9", tme);
                oCmd.ExecuteNonQuery();
                oCmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "updatePGData");
            }
        }


        /// <summary>
        /// Reads all nineteen award fields in order, so reader field i holds AwardText(i+1).
        /// </summary>
        public SqlCeDataReader getAwardData()
        {
            SqlCeDataReader dr = null;
            try
            {
                string sb = "SELECT AwardText1, AwardText2, AwardText3, AwardText4, AwardText5, AwardText6, AwardText7, AwardText8, AwardText9, AwardText10, AwardText11, AwardText12, AwardText13, AwardText14, AwardText15, AwardText16, AwardText17, AwardText18, AwardText19 FROM Forms";
                SqlCeCommand oCmd = new SqlCeCommand(sb, GlobalClass.cnEstCurrent);
                dr = oCmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "getAwardData");
            }
            return dr;
        }

        /// <summary>
        /// Saves only AwardText10, 18 and 19, leaving the other award and guarantee fields
        /// untouched.
        /// </summary>
        public void updateAwardData(string awardText10, string awardText18, string awardText19)
        {
            try
            {
                string sb = "Update Forms Set AwardText10 = @AwardText10, AwardText18 = @AwardText18, AwardText19 = @AwardText19 ";
                SqlCeCommand oCmd = new SqlCeCommand(sb, GlobalClass.cnEstCurrent);
                oCmd.Parameters.AddWithValue("AwardText10", awardText10);
                oCmd.Parameters.AddWithValue("AwardText18", awardText18);
                oCmd.Parameters.AddWithValue("AwardText19", awardText19);
                oCmd.ExecuteNonQuery();
                oCmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "updateAwardData");
            }

        }

        /// <summary>
        /// Overwrites all nineteen award fields on every Forms row, each argument going to the
        /// column with the same number, including AwardText5, 6, 7 and 9 that updatePGData also
        /// writes.
        /// </summary>
        public void updateAwardData(
            string awardText1, string awardText2, string awardText3, string awardText4, string awardText5,
            string awardText6, string awardText7, string awardText8, string awardText9, string awardText10,
            string awardText11, string awardText12, string awardText13, string awardText14, string awardText15,
            string awardText16, string awardText17, string awardText18, string awardText19)
        {
            try
            {
                string sb = "";
                sb += "Update Forms Set ";
                sb += "AwardText1 = @AwardText1, ";
                sb += "AwardText2 = @AwardText2, ";
                sb += "AwardText3 = @AwardText3, ";
                sb += "AwardText4 = @AwardText4, ";
                sb += "AwardText5 = @AwardText5, ";
                sb += "AwardText6 = @AwardText6, ";
                sb += "AwardText7 = @AwardText7, ";
                sb += "AwardText8 = @AwardText8, ";
                sb += "AwardText9 = @AwardText9, ";
                sb += "AwardText10 = @AwardText10, ";
                sb += "AwardText11 = @AwardText11, ";
                sb += "AwardText12 = @AwardText12, ";
                sb += "AwardText13 = @AwardText13, ";
                sb += "AwardText14 = @AwardText14, ";
                sb += "AwardText15 = @AwardText15, ";
                sb += "AwardText16 = @AwardText16, ";
                sb += "AwardText17 = @AwardText17, ";
                sb += "AwardText18 = @AwardText18, ";
                sb += "AwardText19 = @AwardText19 ";
                SqlCeCommand oCmd = new SqlCeCommand(sb, GlobalClass.cnEstCurrent);
                oCmd.Parameters.AddWithValue("AwardText1", awardText1);
                oCmd.Parameters.AddWithValue("AwardText2", awardText2);
                oCmd.Parameters.AddWithValue("AwardText3", awardText3);
                oCmd.Parameters.AddWithValue("AwardText4", awardText4);
                oCmd.Parameters.AddWithValue("AwardText5", awardText5);
                oCmd.Parameters.AddWithValue("AwardText6", awardText6);
                oCmd.Parameters.AddWithValue("AwardText7", awardText7);
                oCmd.Parameters.AddWithValue("AwardText8", awardText8);
                oCmd.Parameters.AddWithValue("AwardText9", awardText9);
                oCmd.Parameters.AddWithValue("AwardText10", awardText10);
                oCmd.Parameters.AddWithValue("AwardText11", awardText11);
                oCmd.Parameters.AddWithValue("AwardText12", awardText12);
                oCmd.Parameters.AddWithValue("AwardText13", awardText13);
                oCmd.Parameters.AddWithValue("AwardText14", awardText14);
                oCmd.Parameters.AddWithValue("AwardText15", awardText15);
                oCmd.Parameters.AddWithValue("AwardText16", awardText16);
                oCmd.Parameters.AddWithValue("AwardText17", awardText17);
                oCmd.Parameters.AddWithValue("AwardText18", awardText18);
                oCmd.Parameters.AddWithValue("AwardText19", awardText19);
                oCmd.ExecuteNonQuery();
                oCmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "updateAwardData");
            }

        }

        /// <summary>
        /// Saves the tender-notice form with shifted numbering: argument 1 goes to NITText2, and
        /// each later argument n goes to NITText(n+2), so argument 20 lands in NITText22. This
        /// matches getNITData, whose reader field i feeds argument i+1.
        /// </summary>
        public void updateNITData(
            string NITText1, string NITText2, string NITText3, string NITText4, string NITText5,
            string NITText6, string NITText7, string NITText8, string NITText9, string NITText10,
            string NITText11, string NITText12, string NITText13, string NITText14, string NITText15,
            string NITText16, string NITText17, string NITText18, string NITText19, string NITText20)
        {
            try
            {
                string sb = "";
                sb += "Update Forms Set ";
                // NITText1, NITText3, NITText23 and NITText24 are not touched here; only the
                // 24-argument overload writes them.
                sb += "NITText2 = @NITText1, ";
                sb += "NITText4 = @NITText2, ";
                sb += "NITText5 = @NITText3, ";
                sb += "NITText6 = @NITText4, ";
                sb += "NITText7 = @NITText5, ";
                sb += "NITText8 = @NITText6, ";
                sb += "NITText9 = @NITText7, ";
                sb += "NITText10 = @NITText8, ";
                sb += "NITText11 = @NITText9, ";
                sb += "NITText12 = @NITText10, ";
                sb += "NITText13 = @NITText11, ";
                sb += "NITText14 = @NITText12, ";
                sb += "NITText15 = @NITText13, ";
                sb += "NITText16 = @NITText14, ";
                sb += "NITText17 = @NITText15, ";
                sb += "NITText18 = @NITText16, ";
                sb += "NITText19 = @NITText17, ";
                sb += "NITText20 = @NITText18, ";
                sb += "NITText21 = @NITText19, ";
                sb += "NITText22 = @NITText20 ";
                SqlCeCommand oCmd = new SqlCeCommand(sb, GlobalClass.cnEstCurrent);
                // Parameters are named after the arguments, not the columns, so @NITText1 fills
                // column NITText2 and @NITText2 fills NITText4.
                oCmd.Parameters.AddWithValue("NITText1", NITText1);
                oCmd.Parameters.AddWithValue("NITText2", NITText2);
                oCmd.Parameters.AddWithValue("NITText3", NITText3);
                oCmd.Parameters.AddWithValue("NITText4", NITText4);
                oCmd.Parameters.AddWithValue("NITText5", NITText5);
                oCmd.Parameters.AddWithValue("NITText6", NITText6);
                oCmd.Parameters.AddWithValue("NITText7", NITText7);
                oCmd.Parameters.AddWithValue("NITText8", NITText8);
                oCmd.Parameters.AddWithValue("NITText9", NITText9);
                oCmd.Parameters.AddWithValue("NITText10", NITText10);
                oCmd.Parameters.AddWithValue("NITText11", NITText11);
                oCmd.Parameters.AddWithValue("NITText12", NITText12);
                oCmd.Parameters.AddWithValue("NITText13", NITText13);
                oCmd.Parameters.AddWithValue("NITText14", NITText14);
                oCmd.Parameters.AddWithValue("NITText15", NITText15);
                oCmd.Parameters.AddWithValue("NITText16", NITText16);
                oCmd.Parameters.AddWithValue("NITText17", NITText17);
                oCmd.Parameters.AddWithValue("NITText18", NITText18);
                oCmd.Parameters.AddWithValue("NITText19", NITText19);
                oCmd.Parameters.AddWithValue("NITText20", NITText20);
                oCmd.ExecuteNonQuery();
                oCmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "updateNITData");
            }

        }

        /// <summary>
        /// Reads the four time-extension fields that updateTimeExtData writes, in the same order.
        /// </summary>
        public SqlCeDataReader getTimeExtData()
        {
            SqlCeDataReader dr = null;
            try
            {
                string sb = "SELECT TEXText1, TEXText2, TEXText3, TEXText4 FROM Forms";
                SqlCeCommand oCmd = new SqlCeCommand(sb, GlobalClass.cnEstCurrent);
                dr = oCmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "getTimeExtData");
            }
            return dr;
        }

        /// <summary>
        /// Overwrites the four time-extension fields on every Forms row, since the statement has no
        /// WHERE.
        /// </summary>
        public void updateTimeExtData(string TEXText1, string TEXText2, string TEXText3, string TEXText4)
        {
            try
            {
                string sb = "Update Forms Set TEXText1 = @TEXText1, TEXText2 = @TEXText2, TEXText3 = @TEXText3, TEXText4 = @TEXText4";
                SqlCeCommand oCmd = new SqlCeCommand(sb, GlobalClass.cnEstCurrent);
                oCmd.Parameters.AddWithValue("TEXText1", TEXText1);
                oCmd.Parameters.AddWithValue("TEXText2", TEXText2);
                oCmd.Parameters.AddWithValue("TEXText3", TEXText3);
                oCmd.Parameters.AddWithValue("TEXText4", TEXText4);
                oCmd.ExecuteNonQuery();
                oCmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "updateAwardData");
            }

        }

        /// <summary>
        /// Reads ScnText1 and ScnText2. ScnText1 is also read by getFNoticeData, so both notice
        /// forms show the same first text.
        /// </summary>
        public SqlCeDataReader getNoticeData()
        {
            SqlCeDataReader dr = null;
            try
            {
                string sb = "SELECT ScnText1, ScnText2 FROM Forms";
                SqlCeCommand oCmd = new SqlCeCommand(sb, GlobalClass.cnEstCurrent);
                dr = oCmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "getNoticeData");
            }
            return dr;
        }

        /// <summary>
        /// Writing ScnText1 here also changes what getFNoticeData returns, and updateFNoticeData in
        /// turn overwrites it.
        /// </summary>
        public void updateNoticeData(string scnText1, string scnText2)
        {
            try
            {
                string sb = "Update Forms Set ScnText1 = @ScnText1, ScnText2 = @ScnText2";
                SqlCeCommand oCmd = new SqlCeCommand(sb, GlobalClass.cnEstCurrent);
                oCmd.Parameters.AddWithValue("ScnText1", scnText1);
                oCmd.Parameters.AddWithValue("ScnText2", scnText2);
                oCmd.ExecuteNonQuery();
                oCmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "updateNoticeData");
            }

        }

        /// <summary>
        /// Reads ScnText1, ScnText3 and ScnText4, the fields updateFNoticeData writes.
        /// </summary>
        public SqlCeDataReader getFNoticeData()
        {
            SqlCeDataReader dr = null;
            try
            {
                string sb = "SELECT ScnText1, ScnText3, ScnText4 FROM Forms";
                SqlCeCommand oCmd = new SqlCeCommand(sb, GlobalClass.cnEstCurrent);
                dr = oCmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "getFNoticeData");
            }
            return dr;
        }

        /// <summary>
        /// Overwrites ScnText1, 3 and 4 on every Forms row, leaving ScnText2 as updateNoticeData
        /// set it.
        /// </summary>
        public void updateFNoticeData(string scnText1, string scnText3, string scnText4)
        {
            try
            {
                string sb = "Update Forms Set ScnText1 = @ScnText1, ScnText3 = @ScnText3, ScnText4 = @ScnText4";
                SqlCeCommand oCmd = new SqlCeCommand(sb, GlobalClass.cnEstCurrent);
                oCmd.Parameters.AddWithValue("ScnText1", scnText1);
                oCmd.Parameters.AddWithValue("ScnText3", scnText3);
                oCmd.Parameters.AddWithValue("ScnText4", scnText4);
                oCmd.ExecuteNonQuery();
                oCmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "updateFNoticeData");
            }
        }

        /// <summary>
        /// Sums QuotAmount over GorI 5 items. If the query fails, or finds no such items so the sum
        /// is null and cannot be converted, it shows a message and returns 0.
        /// </summary>
        private decimal getQuotTotal()
        {
            decimal quotTotal = 0.00m;

            try
            {
                string sb = "Select Sum(QuotAmount) GTotal From EstItems Where GorI = 5";
                SqlCeCommand oCmd = new SqlCeCommand(sb, GlobalClass.cnEstCurrent);
                object oGTotal = oCmd.ExecuteScalar();
                oCmd.Dispose();
                quotTotal = Convert.ToDecimal(oGTotal.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "getQuotTotal");
            }
            return quotTotal;
        }


        /// <summary>
        /// Reads the twenty tender-notice fields in the order the 20-argument updateNITData takes
        /// them: NITText2, then NITText4 through NITText22.
        /// </summary>
        public SqlCeDataReader getNITData()
        {
            SqlCeDataReader dr = null;
            try
            {
                string sb = "";
                sb += "SELECT ";
                sb += "NITText2, NITText4, NITText5, NITText6, NITText7, NITText8, NITText9, ";
                sb += "NITText10, NITText11, NITText12, NITText13, NITText14, NITText15, NITText16, ";
                sb += "NITText17, NITText18, NITText19, NITText20, NITText21, NITText22 FROM Forms";
                SqlCeCommand oCmd = new SqlCeCommand(sb, GlobalClass.cnEstCurrent);
                dr = oCmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "getNITData");
            }
            return dr;
        }


        /// <summary>
        /// Writes all twenty-four tender-notice fields on every Forms row, argument n to NITTextn,
        /// including the four columns the 20-argument overload leaves alone.
        /// </summary>
        public void updateNITData(
            string NITText1, string NITText2, string NITText3, string NITText4, string NITText5,
            string NITText6, string NITText7, string NITText8, string NITText9, string NITText10,
            string NITText11, string NITText12, string NITText13, string NITText14, string NITText15,
            string NITText16, string NITText17, string NITText18, string NITText19, string NITText20,
            string NITText21, string NITText22, string NITText23, string NITText24)
        {
            try
            {
                string sb = "";
                sb += "Update Forms Set ";
                sb += "NITText1 = @NITText1, ";
                sb += "NITText2 = @NITText2, ";
                sb += "NITText3 = @NITText3, ";
                sb += "NITText4 = @NITText4, ";
                sb += "NITText5 = @NITText5, ";
                sb += "NITText6 = @NITText6, ";
                sb += "NITText7 = @NITText7, ";
                sb += "NITText8 = @NITText8, ";
                sb += "NITText9 = @NITText9, ";
                sb += "NITText10 = @NITText10, ";
                sb += "NITText11 = @NITText11, ";
                sb += "NITText12 = @NITText12, ";
                sb += "NITText13 = @NITText13, ";
                sb += "NITText14 = @NITText14, ";
                sb += "NITText15 = @NITText15, ";
                sb += "NITText16 = @NITText16, ";
                sb += "NITText17 = @NITText17, ";
                sb += "NITText18 = @NITText18, ";
                sb += "NITText19 = @NITText19, ";
                sb += "NITText20 = @NITText20, ";
                sb += "NITText21 = @NITText21, ";
                sb += "NITText22 = @NITText22, ";
                sb += "NITText23 = @NITText23, ";
                sb += "NITText24 = @NITText24 ";
                SqlCeCommand oCmd = new SqlCeCommand(sb, GlobalClass.cnEstCurrent);
                oCmd.Parameters.AddWithValue("NITText1", NITText1);
                oCmd.Parameters.AddWithValue("NITText2", NITText2);
                oCmd.Parameters.AddWithValue("NITText3", NITText3);
                oCmd.Parameters.AddWithValue("NITText4", NITText4);
                oCmd.Parameters.AddWithValue("NITText5", NITText5);
                oCmd.Parameters.AddWithValue("NITText6", NITText6);
                oCmd.Parameters.AddWithValue("NITText7", NITText7);
                oCmd.Parameters.AddWithValue("NITText8", NITText8);
                oCmd.Parameters.AddWithValue("NITText9", NITText9);
                oCmd.Parameters.AddWithValue("NITText10", NITText10);
                oCmd.Parameters.AddWithValue("NITText11", NITText11);
                oCmd.Parameters.AddWithValue("NITText12", NITText12);
                oCmd.Parameters.AddWithValue("NITText13", NITText13);
                oCmd.Parameters.AddWithValue("NITText14", NITText14);
                oCmd.Parameters.AddWithValue("NITText15", NITText15);
                oCmd.Parameters.AddWithValue("NITText16", NITText16);
                oCmd.Parameters.AddWithValue("NITText17", NITText17);
                oCmd.Parameters.AddWithValue("NITText18", NITText18);
                oCmd.Parameters.AddWithValue("NITText19", NITText19);
                oCmd.Parameters.AddWithValue("NITText20", NITText20);
                oCmd.Parameters.AddWithValue("NITText21", NITText21);
                oCmd.Parameters.AddWithValue("NITText22", NITText22);
                oCmd.Parameters.AddWithValue("NITText23", NITText23);
                oCmd.Parameters.AddWithValue("NITText24", NITText24);
                oCmd.ExecuteNonQuery();
                oCmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "updateNITData");
            }

        }

        /// <summary>
        /// Sums OriginalAmount over GorI 5 items as the base for the percentage overloads of
        /// addTenderer and updateTenderer. On failure, or with no such items, it shows a message
        /// and returns 0, and those methods then store 0 * factor = 0 as Total and Net.
        /// </summary>
        private decimal getEstTotal()
        {
            decimal estTotal = 0.00m;

            try
            {
                string sb = "Select Sum(OriginalAmount) GTotal From EstItems Where GorI = 5 ";
                using (SqlCeCommand oCmd = new SqlCeCommand(sb, GlobalClass.cnEstCurrent))
                {
                    object oGTotal = oCmd.ExecuteScalar();
                    estTotal = Convert.ToDecimal(oGTotal.ToString());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "getEstTotal");
            }
            return estTotal;
        }

        /// <summary>
        /// Returns the saved bidder name and discount in a DataTable. A failed query gives an empty
        /// table after the message, not null.
        /// </summary>
        public DataTable getAgreement()
        {
            DataTable dt = new DataTable();

            try
            {
                string sb = "SELECT Tenderer, DiscPerc FROM EstNames";
                using (SqlCeDataAdapter da = new SqlCeDataAdapter(sb, GlobalClass.cnEstCurrent))
                {
                    da.Fill(dt);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "getAgreement");
            }
            return dt;
        }

        /// <summary>
        /// Returns AgreedAmount from EstItems rows whose GorI is 50. The table is empty when there
        /// are none, or after the message when the query fails.
        /// </summary>
        public DataTable getAgreedTotal()
        {
            DataTable dt = new DataTable();

            try
            {
                string sb = "SELECT AgreedAmount FROM EstItems Where GorI = 50";
                using (SqlCeDataAdapter da = new SqlCeDataAdapter(sb, GlobalClass.cnEstCurrent))
                {
                    da.Fill(dt);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "button1_Click");
            }
            return dt;
        }

        #endregion
    }
}
