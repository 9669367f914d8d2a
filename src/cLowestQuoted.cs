/*
 * Picks the tenderer ranked 1 and copies that tenderer's item rates or percentage into the current
 * estimate's items. It then records the tenderer's name and each item's percentage difference from
 * the justified rate. doUpdateLowest runs these steps in order, and getLowestIDnName must run
 * first because it fills the contName and contrID fields that the later steps read. Item writes go
 * to EstItems on GlobalClass.cnEstCurrent, either as SQL UPDATE statements or through a filled
 * DataSet that an adapter writes back. The doMakeAgreedRate methods set quoted and agreed prices
 * from the original price, and getEstLowestQuoted reads the item rows for display.
 */
namespace Esta12 {
    using System;
    using System.Data;
    using System.Data.SqlServerCe;
    using System.Windows.Forms;

    class cLowestQuoted {
        public string getTName() {
            string TName = "";
            // ExecuteScalar returns the first row's Tenderer. If EstNames is empty it returns
            // null, the ToString call throws, and the method shows the message and returns "".
            try {
                SqlCeCommand cmd = new SqlCeCommand();
                cmd.CommandText = "Select Tenderer From EstNames";
                cmd.Connection = GlobalClass.cnEstCurrent;
                TName = cmd.ExecuteScalar().ToString();
                cmd.Dispose();
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, "getTName");
            }
            return TName;
        }
        public DataSet getEstLowestQuoted(long estID,byte sHead) {
            DataSet dsLowest = new DataSet();
            try {
                string strSql = "";
                strSql += "SELECT N.EstID, N.EstName, N.EstDesc, I.ItemId, I.SLNo, ";
                strSql += "I.EFDescr Descr, I.NUnit, I.EUnit, I.Qty, I.OriginalPrice, I.OriginalAmount, i.AhrAlrJustRate JustPrice, i.AhrAlrJustAmount JustAmount, ";
                strSql += "I.QuotPrice, I.QuotAmount, I.L1Rate, I.SortId, I.DBID, I.Special, I.GorI, I.Lead, I.LeadUnit ";
                strSql += "FROM EstItems AS I INNER JOIN EstNames AS N ON I.EstID = N.EstID ";
                // With GlobalClass.shead set, GorI 1 rows are left out. The sHead and estID
                // arguments play no part in the query.
                if (GlobalClass.shead) {
                    strSql += " Where I.GorI in (2,3,4,5,50) ";
                } else {
                    strSql += " Where I.GorI in (1,2,3,4,5,50) ";
                }
                strSql += " Order By I.ItemNo, I.SortID";
                // The adapter is given a connection string rather than an open connection. On any
                // error the method returns an empty DataSet with no vLowestQuoted table.
                SqlCeDataAdapter da = new SqlCeDataAdapter(strSql, GlobalClass.cnsEstCurrent);
                da.Fill(dsLowest, "vLowestQuoted");
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, "getEstLowestQuoted");
            }
            return dsLowest;
        }
        /// <summary>
        /// Set by getLowestIDnName and read by doUpdateLowest. They keep their previous values
        /// (initially "" and 0) when no tenderer has Rank 1.
        /// </summary>
        string contName = "";
        long contrID = 0;
        public void doUpdateLowest() {
            try {
                getLowestIDnName();
                // Either basis takes the tenderer's own figures, either item rates or their
                // percentage. Basis "A" then copies the justified price columns; any other basis
                // scales items by GlobalClass.perc, which is already a multiplier such as 1.05.
                if (GlobalClass.itemRate) {
                    copyContrRates(contrID);
                } else {
                    getContrPercRates(contrID);
                }
                if (GlobalClass.basedOn == "A") {
                    updateLowestRateByJustRate();
                } else {
                    updateLowestRateByPerc((decimal)(double)GlobalClass.perc);
                }
                // updateLowestPerc runs last because it compares QuotPrice with the AhrAlrJustRate
                // values written by the steps above.
                updateLowestName(contName);
                updateLowestPerc();
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, "doUpdateLowest");
            }
        }
        private void getLowestIDnName() {
            try {
                string strSql = "Select ID, Name From Tenderer Where Rank = 1";
                SqlCeCommand cmd = new SqlCeCommand(strSql, GlobalClass.cnEstCurrent);
                SqlCeDataReader dr = cmd.ExecuteReader();
                // If several tenderers share Rank 1, the last row read wins.
                while (dr.Read()) {
                    contName = dr["Name"].ToString();
                    contrID = Convert.ToInt64(dr["ID"].ToString());
                }
                dr.Close();
                cmd.Dispose();
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, "getLowestIDnName");
                throw;
            }
        }
        private void updateLowestPerc() {
            try {
                string strSql = "";
                // Percentage above or below the justified rate, for example QuotPrice 110 and
                // AhrAlrJustRate 100 give 10.00. Rows with a zero justified rate are skipped and
                // keep their old L1Rate.
                strSql += "Update EstItems Set L1Rate = Round((((QuotPrice - AhrAlrJustRate)*100)/AhrAlrJustRate), 2) ";
                strSql += "Where GorI = 5 And AhrAlrJustRate <> 0";
                SqlCeCommand cmd = new SqlCeCommand(strSql, GlobalClass.cnEstCurrent);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, "updateLowestPerc");
            }
        }
        private void updateLowestName(string ContractorName) {
            try {
                // There is no WHERE clause, so every EstNames row receives the name.
                string strSql = "Update EstNames Set Tenderer = @ContractorName ";
                SqlCeCommand cmd = new SqlCeCommand(strSql, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("ContractorName", ContractorName);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, "updateLowestName");
            }
        }
        private void updateLowestRateByPerc(decimal perc) {
            try {
                string strSql = "Select * From EstItems WHERE GorI = 5 ";
                DataSet dsEstItems = new DataSet();
                SqlCeDataAdapter daAnalysis = new SqlCeDataAdapter(strSql, GlobalClass.cnsEstCurrent);
                // The command builder derives the UPDATE from the SELECT *, so EstItems' key
                // column must be among the returned columns for daAnalysis.Update to work.
                SqlCeCommandBuilder cbAnalysis = new SqlCeCommandBuilder(daAnalysis);
                daAnalysis.Fill(dsEstItems, "EstItems");

                foreach (DataRow dr in dsEstItems.Tables[0].Rows) {
                    bool SrItem = (bool)dr["SrItem"];
                    decimal OrigPrice = Convert.ToDecimal(dr["OriginalPrice"]);
                    decimal Price = Convert.ToDecimal(dr["OriginalPrice"]);
                    decimal NUnit = Convert.ToDecimal(dr["NUnit"]);
                    decimal Qty = Convert.ToDecimal(dr["Qty"]);
                    clsRoundAmt objRnd = new clsRoundAmt();
                    // Only SrItem rows are scaled; other rows keep OriginalPrice. For example,
                    // perc 1.05 and OrigPrice 200 give 210.00, and then Qty 12 with NUnit 10 gives
                    // an Amount of 252.00.
                    if (SrItem) {
                        Price = OrigPrice * perc;
                        Price = objRnd.RoundedTo1Paisa(Price);
                    }

                    // A zero NUnit throws here, which stops the loop before any row is saved.
                    decimal Amount = (Price * Qty) / NUnit;
                    Amount = objRnd.RoundedTo1Paisa(Amount);
                    dr["AhrAlrJustRate"] = Price;
                    dr["AhrAlrJustAmount"] = Amount;
                }
                daAnalysis.Update(dsEstItems, "EstItems");
            } catch (Exception ex) {
                // This method does not show a message. The exception reaches the caller's catch
                // block, which shows it there.
                throw ex;
            }
        }
        private void updateLowestRateByJustRate() {
            try {
                string strSql = "";
                strSql += "Update EstItems Set AhrAlrJustRate = JustPrice, AhrAlrJustAmount = JustAmount ";
                strSql += "Where GorI = 5 ";
                SqlCeCommand cmd = new SqlCeCommand(strSql, GlobalClass.cnEstCurrent);
                cmd.ExecuteNonQuery();
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, "updateLowestRateByJustRate");
            }
        }
        public void copyContrRates(long contrID) {
            try {
                // Rows with a null Rate are excluded, so those estimate items keep their existing
                // prices.
                string strSql = "Select DBID, ItemId, Occurs, Rate From TendererRatesV Where ContractorID = @contrID And Rate is not null";
                SqlCeCommand cmd = new SqlCeCommand(strSql, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("ContrID", contrID);
                using (SqlCeDataReader dr = cmd.ExecuteReader()) {
                // updateLowestRate runs once per row while this reader is still open. Occurs
                // passes through Int16, so values above 32767 throw and end the loop.
                while (dr.Read()) {
                    string DBID = dr["DBID"].ToString();
                    string ItemID = dr["ItemId"].ToString();
                    int Occurs = Convert.ToInt16(dr["Occurs"].ToString());
                    decimal Rate = Convert.ToDecimal(dr["Rate"].ToString());
                    updateLowestRate(DBID, ItemID, Occurs, Rate);
                }
                dr.Close();
                }
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, "copyContrRates");
            }
        }
        private void updateLowestRate(string dbid, string itemid, int occurs, decimal rate) {
            try {
                // All four columns come from one rate. For example, Qty 12, Rate 50 and NUnit 10
                // give QuotAmount and AgreedAmount of 60. If no row matches DBID, ItemId and
                // Occurs, nothing changes.
                string strSql = "Update EstItems Set QuotPrice = @Rate, QuotAmount = (Qty * @Rate/Nunit), AgreedPrice = @Rate, AgreedAmount = (Qty * @Rate/Nunit) Where DBID = @dbid And ItemId = @itemid And Occurs = @Occurs ";
                SqlCeCommand cmd = new SqlCeCommand(strSql, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("DBId", dbid);
                cmd.Parameters.AddWithValue("ItemId", itemid);
                cmd.Parameters.AddWithValue("Occurs", occurs);
                cmd.Parameters.AddWithValue("Rate", rate);
                cmd.ExecuteNonQuery();
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, "updateLowestRate");
            }
        }
        public void getContrPercRates(long contrID) {
            try {
                Decimal Perc = 0;
                string strSql = "Select Perc From Tenderer Where ID = @ContractorID";
                SqlCeCommand cmd = new SqlCeCommand(strSql, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("ContractorID", contrID);
                object objPerc = cmd.ExecuteScalar();
                // No Tenderer row gives null, which converts to 0 and so a factor of 1. A DBNull
                // Perc throws instead.
                Perc = Convert.ToDecimal(objPerc);
                // Turns a percentage into a multiplier, for example 5 gives 1.05 and -7.5 gives
                // 0.925.
                Perc = (100 + Perc) / 100;
                doMakeAgreedRatebyPerc(Perc);
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, "getContrPercRates");
            }
        }

        public void doMakeAgreedRatebyPerc(decimal perc) {
            try {
                // Example: OriginalPrice 123.456 with perc 1.1 gives a QuotPrice of 135.80.
                string strSql = "Update EstItems Set QuotPrice = Round(OriginalPrice * @Perc, 2) Where GorI = 5";
                SqlCeCommand cmd = new SqlCeCommand(strSql, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("Perc", perc);
                cmd.ExecuteNonQuery();

                // This statement must run after the first one because it reads the new QuotPrice.
                // For example, Qty 5 and NUnit 2 give 2.5 × 135.80 = 339.50.
                strSql = "Update EstItems Set AgreedPrice =  QuotPrice, QuotAmount = QuotPrice * (Qty / NUnit), AgreedAmount = QuotPrice * (Qty / NUnit) Where GorI = 5";
                cmd.CommandText = strSql;
                // The second statement has no placeholders, so the Perc parameter is cleared
                // before the command runs again.
                cmd.Parameters.Clear();
                cmd.ExecuteNonQuery();
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, "getContrPercRates");
            }
        }

        public void doMakeAgreedRate() {
            try {
                // Resets the quoted price to the original price before the same price and amount
                // derivation that doMakeAgreedRatebyPerc uses.
                string strSql = "Update EstItems Set QuotPrice = OriginalPrice  Where GorI = 5";
                using (SqlCeCommand cmd = new SqlCeCommand(strSql, GlobalClass.cnEstCurrent)) {
                    cmd.ExecuteNonQuery();

                    strSql = "Update EstItems Set AgreedPrice =  QuotPrice, QuotAmount = QuotPrice * (Qty / NUnit), AgreedAmount = QuotPrice * (Qty / NUnit) Where GorI = 5";
                    cmd.CommandText = strSql;
                    cmd.ExecuteNonQuery();
                }
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, "getContrPercRates");
            }
        }

    }
}
