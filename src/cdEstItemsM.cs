/*
 * Reads and writes the measurement rows in EstItemsQM and the estimate items they belong to. All
 * of it uses the shared connection GlobalClass.cnEstCurrent, and most methods filter on the
 * current sub-estimate in GlobalClass.subID. A measurement row belongs to an item through SubID,
 * ItemIN, ItemId and Occurs; the list, add, copy, update and delete methods all work on that key.
 * doMultQtyInMeas first rescales every row's Num and Qty for one ItemIN, then writes each ItemId
 * and Occurs group's summed Qty onto the matching item row. Two methods read from another estimate
 * file, and most methods report errors in a message box and return an empty or default result.
 */
using System;
using System.Windows.Forms;
using System.Data;

using System.Data.SqlServerCe;

namespace Esta12
{
    class cdEstItemsM
    {
        /// <summary>
        /// For each item row (GorI = 5) of the sub-estimate, builds HFDescr from one line per
        /// parent ItemID followed by the item's own ID and EFDescr. All changed rows are saved
        /// together by the single adp1.Update at the end.
        /// </summary>
        public void doMakeFullDesc4Meas(string tableName, Int64 SubID, byte ItemIn)
        {
            try
            {
                string oSql = "";
                oSql +=  "Select ID, ItemID, EFDescr, HFDescr From " + tableName;
                oSql += " WHERE [SubID] = @SubID And GorI = 5 ";
                DataSet ds = new DataSet();
                using (SqlCeCommand cm1 = new SqlCeCommand(oSql, GlobalClass.cnEstCurrent))
                {
                    cm1.Parameters.AddWithValue("SubID", SubID);
                    cm1.Parameters.AddWithValue("ItemIn", ItemIn);
                
                    using (SqlCeDataAdapter adp1 = new SqlCeDataAdapter(cm1))
                    {
                        using (SqlCeCommandBuilder builder = new SqlCeCommandBuilder(adp1))
                        {
                            // The command builder derives the UPDATE that adp1.Update uses from
                            // this SELECT, so ID must stay in the column list.
                            adp1.Fill(ds, tableName);
                            string FullItemId;
                            string itId;
                            string eFDescr;
                            string[] words;
                            string X = "";
                            foreach (DataRow nRow in ds.Tables[0].Rows)
                            {
                                FullItemId = "";
                                itId = nRow["ItemID"].ToString();
                                eFDescr = nRow["EFDescr"].ToString();
                                words = itId.Split('.');
                                FullItemId = words[0];
                                X = "";
                                for (int i = 1; i <= words.Length - 2; i++)
                                {
                                    FullItemId = FullItemId + "." + words[i];
                                    // Each parent level costs one query, and a missing parent adds
                                    // nothing to X.
                                    X += getFullDesc4Meas(tableName, SubID, FullItemId);
                                }
                                X += itId + " " + eFDescr + "\r\n";
                                nRow["HFDescr"] = X;
                            }
                            // If an exception is thrown before this line, none of the rebuilt
                            // descriptions are saved.
                            adp1.Update(ds, tableName);
                        }
                    }
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "doMakeFullDesc4Meas");
            }        
        }

        /// <summary>
        /// Returns "ItemID EFDescr" plus a line break for one row of the given table and
        /// sub-estimate, or an empty string if the lookup fails.
        /// </summary>
        private string getFullDesc4Meas(string tableName, Int64 SubID, string ItemID)
        {
            string X = "" ;
            try
            {
                string oSql = "Select EFDescr From " + tableName + " WHERE [SubID] = @SubID And ItemID = @ItemID";
                using (SqlCeCommand cmd = new SqlCeCommand(oSql, GlobalClass.cnEstCurrent))
                {
                    cmd.Parameters.AddWithValue("SubID", SubID);
                    cmd.Parameters.AddWithValue("ItemID", ItemID);
                    // ExecuteScalar returns null when no row matches, so ToString throws. The
                    // catch then shows a message box, and X stays empty, which means one message
                    // per missing parent.
                    X = cmd.ExecuteScalar().ToString(); 
                    X = ItemID + " " + X + "\r\n";
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "getFullDesc4Meas");
            }
            return X;
        }

        /// <summary>
        /// Lists the measurement rows of one item occurrence in the current sub-estimate, ordered
        /// by ID. On error it returns an empty table.
        /// </summary>
        public DataTable getEstMeas(byte ItemIN, string ItemId, string Occurs)
        {
            DataTable f = new DataTable();
            try
            {
                DataSet ds = new DataSet();
                string oSql;
                oSql = "";
                oSql += "SELECT ID, Descr, Num, L, B, H, Qty, W FROM EstItemsQM ";
                oSql += "WHERE [SubID] = @SubEstID And ItemIN = @ItemIN And ItemId = @ItemId And Occurs = @Occurs ";
                oSql += "ORDER BY ID";
                SqlCeCommand cmd = new SqlCeCommand(oSql, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("SubEstID", GlobalClass.subID);
                cmd.Parameters.AddWithValue("ItemIN", ItemIN);
                cmd.Parameters.AddWithValue("ItemId", ItemId);
                cmd.Parameters.AddWithValue("Occurs", Occurs);
                SqlCeDataAdapter adp = new SqlCeDataAdapter(cmd);
                adp.Fill(ds);
                adp.Dispose();
                f = ds.Tables[0];
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "getEstMeas");
            }
            return (f);
        }

        /// <summary>
        /// Opens the estimate file EstName in GlobalClass.EstPath and returns every EstItemsQM row
        /// in it, for all sub-estimates.
        /// </summary>
        public DataTable getAnotherEstMeas(string EstName)
        {
            string qDBConnectionString4Esti = @"Data Source=" + GlobalClass.EstPath + "\\" + EstName + ";Persist Security Info=False; Password =" + GlobalClass.dbPassword;
            DataTable f = new DataTable();
            try
            {
                DataSet ds = new DataSet();
                string oSql = "SELECT * FROM EstItemsQM";
                // Given a connection string, the adapter opens and closes its own connection.
                SqlCeDataAdapter adp = new SqlCeDataAdapter(oSql, qDBConnectionString4Esti);
                adp.Fill(ds);
                adp.Dispose();
                f = ds.Tables[0];
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "getEstMeas");
            }
            return (f);
        }

        public void copyEstMeas(byte ItemINSrc, string DBID, string ItemId, string Occurs, string toItemId, byte ItemINDest)
        {
            try
            {
                string oSql;
                // Copies the measurement rows of one item occurrence onto toItemId. The new rows
                // keep their SubID, DBID, Occurs, Descr, dimensions and Qty.
                oSql = "Insert Into EstItemsQM ";
                oSql += "(SubID, DBID, Occurs, ";
                oSql += "ItemIN, ";
                oSql += "ItemId, ";
                oSql += "Descr, Num, L, B, H, W, Qty) ";
                oSql += "SELECT SubID, DBID, Occurs, ";
                // ItemINDest is a byte, so it goes into the SELECT as a plain number, and every
                // copied row gets the destination ItemIN.
                oSql += ItemINDest + " ItemIN, ";
                oSql += "@toItemId, ";
                oSql += "Descr, Num, L, B, H, W, Qty ";
                oSql += "FROM EstItemsQM ";
                oSql += "WHERE [SubID] = @SubEstID And ItemIN = @ItemINSrc And ItemId = @ItemId And Occurs = @Occurs ";
                SqlCeCommand cmd = new SqlCeCommand(oSql, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("toItemId", toItemId);
                cmd.Parameters.AddWithValue("SubEstID", GlobalClass.subID);
                cmd.Parameters.AddWithValue("ItemINSrc", ItemINSrc);
                cmd.Parameters.AddWithValue("ItemId", ItemId);
                cmd.Parameters.AddWithValue("Occurs", Occurs);
                cmd.ExecuteNonQuery();
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "copyEstMeas");
            }
        }
        // ===========================================================================
        public void delEstMeas(Int64 rID)
        {
            try
            {
                // Removes a single measurement row by ID. The item's total Qty is not recalculated
                // here.
                string oSql = "Delete EstItemsQM WHERE ID = @ID";
                SqlCeCommand cmd = new SqlCeCommand(oSql, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("ID", rID);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "delEstMeas");
            }
        }
        // ===========================================================================
        public void updEstMeas(Int64 rID, string desc, decimal n, decimal l, decimal b, decimal h, decimal qty, decimal w)
        {
            try
            {
                string oSql;
                // Overwrites all editable fields of one measurement row.
                oSql = "Update EstItemsQM Set Descr = @Descr, Num = @n, L = @l, B = @b, H = @h, Qty = @qty, W = @w WHERE ID = @ID";
                SqlCeCommand cmd = new SqlCeCommand(oSql, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("ID", rID);
                cmd.Parameters.AddWithValue("Descr", desc);
                // A zero dimension is stored as NULL. uAllRowQtyInMeas reads NULL as 1, so a
                // cleared dimension later counts as a factor of 1, not 0.
                if (n == 0) cmd.Parameters.AddWithValue("n", DBNull.Value); else cmd.Parameters.AddWithValue("n", n);
                if (l == 0) cmd.Parameters.AddWithValue("l", DBNull.Value); else cmd.Parameters.AddWithValue("l", l);
                if (b == 0) cmd.Parameters.AddWithValue("b", DBNull.Value); else cmd.Parameters.AddWithValue("b", b);
                if (h == 0) cmd.Parameters.AddWithValue("h", DBNull.Value); else cmd.Parameters.AddWithValue("h", h);
                if (w == 0) cmd.Parameters.AddWithValue("w", DBNull.Value); else cmd.Parameters.AddWithValue("w", w);
                // Qty is stored as given, zero included, because it is the computed result and not
                // a factor.
                cmd.Parameters.AddWithValue("qty", qty);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "updEstMeas");
            }
        }
        // ===========================================================================

        public void addEstMeas(byte ItemIN, string DBID, string ItemId, string Occurs)
        {
            try
            {
                // Creates a blank measurement row with an empty description and Num 1. The other
                // dimensions and Qty are left unset.
                string oSql = "";
                oSql += "Insert Into EstItemsQM ";
                oSql += "(SubID,      ItemIN,  DBID,  ItemId,  Occurs, Descr, Num) ";
                oSql += "Values ";
                oSql += "(@SubEstID, @ItemIN, @DBID, @ItemId, @Occurs, '',    1) ";
                SqlCeCommand cmd = new SqlCeCommand(oSql, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("SubEstID", GlobalClass.subID);
                cmd.Parameters.AddWithValue("ItemIN", ItemIN);
                cmd.Parameters.AddWithValue("DBId", DBID);
                cmd.Parameters.AddWithValue("ItemId", ItemId);
                cmd.Parameters.AddWithValue("Occurs", Occurs);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "addEstMeas");
            }
        }
        //===================================================
        public DataTable getEstItems4Meas()
        {
            DataTable f = new DataTable();
            try
            {
                DataSet ds = new DataSet();
                string oSql = "";
                oSql += "SELECT SLNo, ItemId, DBID, Occurs, ID, EFDescr ";
                oSql += "FROM  " + GlobalClass.tableEstItems;
                oSql += " WHERE [SubID] = @SubEstID And GorI = 5 ";
                // With Order "O", items within each ItemNo follow Id order; any other value sorts
                // them by SortId.
                if (GlobalClass.Order.Equals("O"))
                {
                    oSql += " ORDER BY ItemNo, Id";
                }
                else
                {
                    oSql += " ORDER BY ItemNo, SortId";
                }
                SqlCeCommand cmd = new SqlCeCommand(oSql, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("SubEstID", GlobalClass.subID);
                SqlCeDataAdapter adp = new SqlCeDataAdapter(cmd);
                adp.Fill(ds);
                adp.Dispose();
                f = ds.Tables[0];
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "getEstItems4Meas");
            }
            return (f);
        }

        public DataTable getAnotherEstItems4Meas(string EstName)
        {
            // Opens another estimate file but filters on the current sub-estimate ID.
            string qDBConnectionString4Esti = @"Data Source=" + GlobalClass.EstPath + "\\" + EstName + ";Persist Security Info=False; Password =" + GlobalClass.dbPassword;

            DataTable f = new DataTable();
            try
            {
                DataSet ds = new DataSet();
                string oSql = "";
                oSql += "SELECT SLNo, ItemId, DBID, Occurs, ID, EFDescr ";
                oSql += "FROM  " + GlobalClass.tableEstItems;
                // Unlike getEstItems4Meas, this returns only the items whose MeasurYN was set to 1
                // through updateMeasinEst.
                oSql += " WHERE [SubID] = @SubEstID And GorI = 5 And MeasurYN = 1 ";
                if (GlobalClass.Order.Equals("O"))
                {
                    oSql += " ORDER BY ItemNo, Id";
                }
                else
                {
                    oSql += " ORDER BY ItemNo, SortId";
                }
                // This uses its own connection rather than the shared one, and closes it after the
                // fill.
                SqlCeConnection conn = new SqlCeConnection(qDBConnectionString4Esti);
                SqlCeCommand cmd = new SqlCeCommand(oSql, conn);
                cmd.Parameters.AddWithValue("SubEstID", GlobalClass.subID);
                conn.Open();
                SqlCeDataAdapter adp = new SqlCeDataAdapter(cmd);
                adp.Fill(ds);
                adp.Dispose();
                cmd.Dispose();
                conn.Close();
                f = ds.Tables[0];
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "getEstItems4Meas");
            }
            return (f);
        }
        // ===========================================================================
        public void updateMeasinEst(Int64 rID, byte meas)
        {
            try
            {
                // Sets the MeasurYN flag of one item row, which getAnotherEstItems4Meas filters
                // on.
                string oSql = "UPDATE " + GlobalClass.tableEstItems + " SET MeasurYN = @meas WHERE (ID = @ID) ";
                SqlCeCommand cmd = new SqlCeCommand(oSql, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("ID", rID);
                cmd.Parameters.AddWithValue("meas", meas);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "updateMeasinEst");
            }
        }

        /// <summary>
        /// The two steps must run in this order, because the item totals are summed from the Qty
        /// values that the first step stores.
        /// </summary>
        public void doMultQtyInMeas(byte ItemIN, decimal multBy)
        {
            uAllRowQtyInMeas(ItemIN, multBy);
            updAllMeasQty2Est(ItemIN);
        }

        /// <summary>
        /// Multiplies Num by multBy in every measurement row of the sub-estimate with this ItemIN,
        /// whatever its ItemId, and recomputes Qty from the dimensions. Any Qty entered by hand is
        /// replaced.
        /// </summary>
        private void uAllRowQtyInMeas(byte ItemIN, decimal multBy)
        {
            try
            {
                decimal n, l, b, h, w, qty, newn_;
                DataSet ds = new DataSet();
                string oSql = "Select * From EstItemsQM WHERE SubID = @SubEstID And ItemIn = @ItemIn";
                SqlCeCommand cm1 = new SqlCeCommand(oSql, GlobalClass.cnEstCurrent);
                cm1.Parameters.AddWithValue("SubEstID", GlobalClass.subID);
                cm1.Parameters.AddWithValue("ItemIn", ItemIN);
                SqlCeDataAdapter adp1 = new SqlCeDataAdapter(cm1);
                SqlCeCommandBuilder builder = null;
                builder = new SqlCeCommandBuilder(adp1);
                adp1.Fill(ds, "EstItemsQM");
                foreach (DataRow nRow in ds.Tables[0].Rows)
                {
                    // A NULL field counts as 1, so a row with no Num ends up with Num equal to
                    // multBy.
                    n = nRow["Num"].Equals(DBNull.Value) ? 1 : Convert.ToDecimal(nRow["Num"]);
                    l = nRow["L"].Equals(DBNull.Value) ? 1 : Convert.ToDecimal(nRow["L"]);
                    b = nRow["B"].Equals(DBNull.Value) ? 1 : Convert.ToDecimal(nRow["B"]);
                    h = nRow["H"].Equals(DBNull.Value) ? 1 : Convert.ToDecimal(nRow["H"]);
                    w = nRow["W"].Equals(DBNull.Value) ? 1 : Convert.ToDecimal(nRow["W"]);

                    // Example: Num 2, L 3, B NULL, H 0.5 and W NULL with multBy 2 give Num 4 and
                    // Qty 4 × 3 × 1 × 0.5 × 1 = 6.
                    newn_ = multBy * n;
                    qty = newn_ * l * b * h * w;

                    nRow["Num"] = newn_;
                    nRow["Qty"] = qty;
                }
                adp1.Update(ds, "EstItemsQM");
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "makeItemNoMainItem");
            }
        }
        /// <summary>
        /// Sums Qty for each ItemID and Occurs pair under this ItemIN and writes each sum onto the
        /// matching item row.
        /// </summary>
        private void updAllMeasQty2Est(byte ItemIN)
        {
            try
            {
                string ItemId, Occurs;
                decimal qty;

                string oSql = "";
                oSql = "Select ItemID, Occurs, Sum(Qty) TotQty From EstItemsQM ";
                oSql += "Where SubID = @SubEstID And ItemIn = @ItemIn ";
                oSql += "Group By ItemID, Occurs ";

                SqlCeCommand cmd = new SqlCeCommand(oSql, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("SubEstID", GlobalClass.subID);
                cmd.Parameters.AddWithValue("ItemIN", ItemIN);
                
                SqlCeDataReader rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    ItemId = rdr["ItemID"].ToString();
                    Occurs = rdr["Occurs"].ToString();
                    // After uAllRowQtyInMeas has run, every row in a group has a Qty, so TotQty
                    // has a value.
                    qty = Convert.ToDecimal(rdr["TotQty"]);
                    updAllMeasQty2Est1(ItemIN, ItemId, Occurs, qty);
                }
                rdr.Close();
                cmd.Dispose();
            }
            catch (Exception e1)
            {
                // The error is rethrown, and doMultQtyInMeas has no catch, so it reaches the
                // caller of doMultQtyInMeas.
                throw e1;
            }
        }

        /// <summary>
        /// Sets Qty on every item row of the sub-estimate that matches ItemIN, ItemId and Occurs.
        /// Errors are shown per group, and the remaining groups still run.
        /// </summary>
        private void updAllMeasQty2Est1(byte ItemIN, string ItemId, string Occurs, decimal qty)
        {
            try
            {
                string oSql = "";
                oSql = "";
                oSql += "Update " + GlobalClass.tableEstItems + " Set Qty = @qty ";
                oSql += "WHERE SubID = @SubEstID And ItemIN = @ItemIN And ItemId = @ItemId And Occurs = @Occurs";
                SqlCeCommand cmd = new SqlCeCommand(oSql, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("qty", qty);
                cmd.Parameters.AddWithValue("SubEstID", GlobalClass.subID);
                cmd.Parameters.AddWithValue("ItemIN", ItemIN);
                cmd.Parameters.AddWithValue("ItemId", ItemId);
                cmd.Parameters.AddWithValue("Occurs", Occurs);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "updAllMeasQty2Est1");
            }

        }



    }
}
