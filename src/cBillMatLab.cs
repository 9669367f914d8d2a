/*
 * Recomputes material quantities for the current bill by zeroing the three materials tables, then
 * breaking each analysed bill item down through its analysis rows and adding the resulting
 * quantities back. doBillMat_Lab runs InitML before CalcMatLab. For each item, CalcMatLab sets the
 * shared GlobalClass.tableAnalysis and tableMaterials names, which MatLab1 and UpdateQty use to
 * build their SQL. MatLab1 recurses into sub-analyses, and UpdateQty accumulates the end
 * quantities. Every method works through GlobalClass.cnEstCurrent and shows errors in a message
 * box instead of throwing.
 */
using System;
using System.Data.SqlServerCe;
using System.Windows.Forms;

namespace Esta12 {
    internal class cBillMatLab {
        /// <summary>
        /// Zeroing must come first because UpdateQty only adds to Qty, so calculating without it
        /// would add onto earlier totals.
        /// </summary>
        public void doBillMat_Lab() {
            try {
                InitML();
                CalcMatLab();
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, "doBillMat_Lab");
            }
        }

        /// <summary>
        /// There is no WHERE clause, so every row of all three tables is cleared, not just the
        /// current sub's rows.
        /// </summary>
        private void InitML() {
            try {
                SqlCeCommand cmd = new SqlCeCommand();
                cmd.Connection = GlobalClass.cnEstCurrent;
                cmd.CommandText = "Update EstMaterials Set Qty = 0 ";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "Update ExtMaterials Set Qty = 0 ";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "Update SubsMaterials Set Qty = 0 ";
                cmd.ExecuteNonQuery();

                cmd.Dispose();
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, "InitML");
            }
        }

        private void CalcMatLab() {
            try {
                string DBID = "", ItemId;
                decimal Qty;
                int occurs;
                int ItemIn;
                int fromSubID;

                // Only rows of the current sub with GorI = 5 and Analysis = 1 are broken down, and
                // each row's analysis is then looked up under its own FromSubID.
                string viewSql = "Select ItemIn, DBID, ItemId, Occurs, Qty, FromSubID From BillsItems WHERE SubId = "
                    + "@SubID And GorI = 5 And Analysis = 1";
                SqlCeCommand cmdV = new SqlCeCommand(viewSql, GlobalClass.cnEstCurrent);
                cmdV.Parameters.AddWithValue("SubId", GlobalClass.subID);
                SqlCeDataReader drV = cmdV.ExecuteReader();
                cmdV.Dispose();

                try {
                while (drV.Read()) {
                    DBID = drV["DBID"].ToString();
                    ItemId = drV["ItemId"].ToString();
                    occurs = Convert.ToInt32(drV["Occurs"].ToString());
                    ItemIn = Convert.ToInt16(drV["ItemIn"].ToString());
                    Qty = Convert.ToDecimal(drV["Qty"].ToString());
                    fromSubID = Convert.ToInt32(drV["FromSubID"].ToString());

                    // ItemIn chooses which analysis and materials table pair the recursion reads
                    // and writes. The choice is held in GlobalClass, so it must be set before
                    // MatLab1 and UpdateQty run.
                    if (ItemIn.Equals(1)) {
                        GlobalClass.tableAnalysis = "EstAnalysis";
                        GlobalClass.tableMaterials = "EstMaterials";
                    }
                    else if (ItemIn.Equals(2)) {
                        GlobalClass.tableAnalysis = "ExtAnalysis";
                        GlobalClass.tableMaterials = "ExtMaterials";
                    }
                    else if (ItemIn.Equals(3)) {
                        GlobalClass.tableAnalysis = "SubsAnalysis";
                        GlobalClass.tableMaterials = "SubsMaterials";
                    }

                    MatLab1(DBID, ItemId, occurs, Qty, fromSubID);
                }
                }
                finally {
                    drV.Close();
                }
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, "CalcMatLab");
            }
        }

        /// <summary>
        /// Scales each analysis row of one item by the parent quantity, and passes dbid and
        /// fromSubID unchanged down the recursion.
        /// </summary>
        private void MatLab1(string dbid, string itemid, int occurs, decimal qty, int fromSubID) {
            try {
                int offsetA = 0;

                string viewSql = "Select * From " + GlobalClass.tableAnalysis + " Where SubID = @SubID And DBID = @dbid And " +
                    "ItemId = @itemid And Occurs = @Occurs And Offsetno in (1, 2, 3, 4, 5, 20, 21, 22, 27, 28, 31, 32, 33, 34, 35, " +
                    "36, 37, 38, 255)";
                SqlCeCommand cmdV = new SqlCeCommand(viewSql, GlobalClass.cnEstCurrent);
                cmdV.Parameters.AddWithValue("SubId", fromSubID);
                cmdV.Parameters.AddWithValue("dbid", dbid);
                cmdV.Parameters.AddWithValue("itemid", itemid);
                cmdV.Parameters.AddWithValue("Occurs", occurs);
                SqlCeDataReader drV = cmdV.ExecuteReader();

                try {
                while (drV.Read()) {
                    offsetA = Convert.ToInt16(drV["OffsetNo"].ToString());
                    string matId = drV["Matid"].ToString();
                    decimal qty1, nUnit, nAUnit, AQty;

                    // A missing or empty analysis quantity counts as zero, so that row adds
                    // nothing.
                    if (drV["Qty"].Equals(DBNull.Value) || drV["Qty"].Equals(string.Empty))
                        AQty = 0;
                    else
                        AQty = Convert.ToDecimal(drV["Qty"].ToString());

                    nUnit = Convert.ToDecimal(drV["NUnit"].ToString());
                    nAUnit = Convert.ToDecimal(drV["NAUnit"].ToString());
                    // Zero units are treated as 1, so the division below never divides by zero.
                    nUnit = nUnit == 0 ? 1 : nUnit;
                    nAUnit = nAUnit == 0 ? 1 : nAUnit;

                    // For example, AQty 2 per NUnit 10 with a parent qty of 50 and NAUnit 1 gives
                    // 2 / 10 * (50 / 1) = 10, rounded to 4 decimals.
                    qty1 = AQty / nUnit * (qty / nAUnit);
                    qty1 = Math.Round(qty1, 4);

                    // Listed offsets mark a sub-analysis, whose MatId is looked up again as an
                    // item with Occurs 1 and qty1 as its quantity. Offsets 1, 2, 3 and 5 fall to
                    // default and are added to the materials table.
                    switch (offsetA) {
                        case 4:
                        case 255:
                        case 20:
                        case 21:
                        case 22:
                        case 27:
                        case 28:
                        case 31:
                        case 32:
                        case 33:
                        case 34:
                        case 35:
                        case 36:
                        case 37:
                        case 38:
                            MatLab1(dbid, matId, 1, qty1, fromSubID);
                            break;
                        default:
                            UpdateQty(dbid, matId, qty1, fromSubID);
                            break;
                    }
                }
                }
                finally {
                    drV.Close();
                    cmdV.Dispose();
                }
            }
            catch (Exception ex) {
                // The error is caught here, so CalcMatLab carries on with the next bill item.
                MessageBox.Show(ex.Message, "MatLab1");
            }
        }

        /// <summary>
        /// Adds to the existing Qty rather than setting it, and a quantity with no row matching
        /// SubID, DBID and MatID is not recorded.
        /// </summary>
        public void UpdateQty(string DBID, string MatId, decimal Qty, int fromSubID) {
            try {
                string updateSql = "";
                updateSql = "UPDATE " + GlobalClass.tableMaterials + " SET Qty = Qty + @Qty WHERE "
                    + "(SubID = @SubID And DBID = @DBID And MatID = @MatID)";
                SqlCeCommand cmdU = new SqlCeCommand(updateSql, GlobalClass.cnEstCurrent);
                cmdU.Parameters.AddWithValue("SubId", fromSubID);
                cmdU.Parameters.AddWithValue("DBID", DBID);
                cmdU.Parameters.AddWithValue("MatID", MatId);
                cmdU.Parameters.AddWithValue("Qty", Qty);
                cmdU.ExecuteNonQuery();
                cmdU.Dispose();
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, "UpdateQty");
            }
        }
    }
}
