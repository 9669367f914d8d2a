/*
 * Reads and writes the estimating tables whose names are a base name followed by a database
 * identifier, such as Items, Analysis, ItemHier, Materials and MarketRates. Each method appends
 * GlobalClass.DBID, or a DBID argument, to the base name and runs its SQL on the shared
 * GlobalClass.cnMaster connection, or on cnsMaster for some lists, and that connection must
 * already be open. Items get a SortId from clsSortID, and that SortId is copied to their analysis
 * and hierarchy rows. Rate methods push Materials prices into Analysis. Methods that return a
 * SqlCeDataReader leave it open for the caller to close, and every catch rethrows.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Windows.Forms;
using Esta12K1;
using Esta12;

namespace Esta12
{
    /// <summary>
    /// Holds no fields. Each call creates its own commands, adapters and readers, so the only
    /// shared state is what GlobalClass holds: the DBID and the two connections.
    /// </summary>
    class cEditItem
    {
        /// <summary>
        /// Recomputes the sort key of every Items row with SrItem 0 in the current database and
        /// copies it to the matching Analysis and ItemHier rows. Returns the number of items
        /// visited, counted before any update, so a row whose updates change nothing still counts.
        /// </summary>
        public int doSortIDNSItems()
        {
            // Only the four checks below use this local copy; the later SQL reads GlobalClass.DBID
            // again.
            string DBID = GlobalClass.DBID;
            // myDataAccess is used only for the four table checks that follow.
            myDataAccess MyD = new myDataAccess();

            // For each of the four tables, makeDBIDOk runs when dbidNotOk returns true; both take
            // the full table name, which is the base name plus DBID.
            if (MyD.dbidNotOk("Items" + DBID)) {MyD.makeDBIDOk("Items" + DBID);}
            if (MyD.dbidNotOk("ItemHier" + DBID)) {MyD.makeDBIDOk("ItemHier" + DBID);}
            if (MyD.dbidNotOk("Analysis" + DBID)) {MyD.makeDBIDOk("Analysis" + DBID);}
            if (MyD.dbidNotOk("Materials" + DBID)) { MyD.makeDBIDOk("Materials" + DBID); }

            int iCounter = 0;
            clsSortID cSortID = new clsSortID();

            // SrItem 0 selects the rows to rework; all other rows keep their SortId and groupID.
            String sqlstmt = "SELECT ItemId FROM Items" + GlobalClass.DBID + " Where SrItem = 0";
            SqlCeCommand SqlCmd1 = new SqlCeCommand(sqlstmt, GlobalClass.cnMaster);
            SqlCeDataReader SqlRdr1 = SqlCmd1.ExecuteReader();

            // The whole result is loaded into a DataTable and the reader is closed before the
            // loop, so the updates below run on cnMaster without a reader still open over the same
            // Items table.
            DataTable dtbl1 = new DataTable();
            dtbl1.Load(SqlRdr1);
            SqlRdr1.Close(); SqlCmd1.Dispose();

            // One command serves all four statements of each item. Its parameters are cleared and
            // added again for every row, so no value from the previous item is carried over.
            SqlCeCommand SqlCmd2 = new SqlCeCommand();
            SqlCmd2.Connection = GlobalClass.cnMaster;

            String sItemID, sortID, groupID;
            String[] strarr;
            foreach (DataRow rw1 in dtbl1.Rows)
            {
                iCounter++;
                sItemID = rw1["ItemID"].ToString();

                // groupID is the text before the first dot: ItemID "3.2.1" splits into
                // ["3","2","1"] and gives "3". An ID with no dot becomes its own groupID.
                strarr = sItemID.Split('.');
                groupID = strarr[0];

                // The same clsSortID call that the insert methods below use, so refreshed rows and
                // newly added rows get their keys the same way.
                sortID = cSortID.SortID(sItemID);

                SqlCmd2.Parameters.Clear();
                SqlCmd2.Parameters.AddWithValue("SortId", sortID);
                SqlCmd2.Parameters.AddWithValue("GroupId", groupID);
                SqlCmd2.Parameters.AddWithValue("ItemId", sItemID);

                // Items is updated first, then GorI, then the dependent Analysis and ItemHier
                // rows. All four statements match on ItemId rather than on the old SortId, so a
                // stale SortId does not stop the copy.
                sqlstmt = "Update Items" + GlobalClass.DBID + " Set SortId=@SortId, groupID=@GroupId Where ItemId = @ItemId";

                SqlCmd2.CommandText = sqlstmt;
                SqlCmd2.ExecuteNonQuery();

                // GorI becomes '5' only when Price is zero or more. A NULL Price fails the
                // comparison, so such rows keep their old GorI.
                sqlstmt = "Update Items" + GlobalClass.DBID + " Set GorI='5' Where ItemId = @ItemId And Price >= 0";
                SqlCmd2.CommandText = sqlstmt;
                SqlCmd2.ExecuteNonQuery();

                // Every analysis line of the item gets the new SortId. delAnalysis deletes
                // analysis lines by SortId, so these rows must stay in step with Items.
                sqlstmt = "Update Analysis" + GlobalClass.DBID + " Set SortId=@SortId Where ItemId = @ItemId";
                SqlCmd2.CommandText = sqlstmt;
                SqlCmd2.ExecuteNonQuery();

                // The ItemHier rows written by doMakeHier also carry the item's SortId; this keeps
                // them matching after the key changes.
                sqlstmt = "Update ItemHier" + GlobalClass.DBID + " Set SortId=@SortId Where ItemId = @ItemId";
                SqlCmd2.CommandText = sqlstmt;
                SqlCmd2.ExecuteNonQuery();
            }

            SqlCmd2.Dispose();

            return iCounter;
        }        

        /// <summary>
        /// Does the same per-item sort key refresh as doSortIDNSItems, but on the tables named with
        /// toDBID and without the table checks. For each item it then pushes material rates into
        /// the analysis and hands the item to cPostAnal.UpdateAnal. Returns the number of items
        /// processed.
        /// </summary>
        public int MatRate2AnalNSItem(string toDBID)
        {
            int iCounter = 0;
            clsSortID cSortID = new clsSortID();

            String sqlstmt = "SELECT ItemId FROM Items" + toDBID + " Where SrItem = 0";
            SqlCeCommand SqlCmd1 = new SqlCeCommand(sqlstmt, GlobalClass.cnMaster);
            SqlCeDataReader SqlRdr1 = SqlCmd1.ExecuteReader();

            DataTable dtbl1 = new DataTable();
            dtbl1.Load(SqlRdr1);
            SqlRdr1.Close(); SqlCmd1.Dispose();

            SqlCeCommand SqlCmd2 = new SqlCeCommand();
            SqlCmd2.Connection = GlobalClass.cnMaster;

            String sItemID, sortID, groupID;
            String[] strarr;
            foreach (DataRow rw1 in dtbl1.Rows)
            {
                iCounter++;
                sItemID = rw1["ItemID"].ToString();

                strarr = sItemID.Split('.');
                groupID = strarr[0];

                sortID = cSortID.SortID(sItemID);

                SqlCmd2.Parameters.Clear();
                SqlCmd2.Parameters.AddWithValue("SortId", sortID);
                SqlCmd2.Parameters.AddWithValue("GroupId", groupID);
                SqlCmd2.Parameters.AddWithValue("ItemId", sItemID);

                sqlstmt = "Update Items" + toDBID + " Set SortId=@SortId, groupID=@GroupId Where ItemId = @ItemId";

                SqlCmd2.CommandText = sqlstmt;
                SqlCmd2.ExecuteNonQuery();

                sqlstmt = "Update Items" + toDBID + " Set GorI='5' Where ItemId = @ItemId And Price >= 0";
                SqlCmd2.CommandText = sqlstmt;
                SqlCmd2.ExecuteNonQuery();

                sqlstmt = "Update Analysis" + toDBID + " Set SortId=@SortId Where ItemId = @ItemId";
                SqlCmd2.CommandText = sqlstmt;
                SqlCmd2.ExecuteNonQuery();

                sqlstmt = "Update ItemHier" + toDBID + " Set SortId=@SortId Where ItemId = @ItemId";
                SqlCmd2.CommandText = sqlstmt;
                SqlCmd2.ExecuteNonQuery();

                // Runs before UpdateAnal, so the Analysis prices written here are already in place
                // when cPostAnal is called for this item.
                doMatRate2AnalNSItem(toDBID, sItemID);

                // A fresh cPostAnal is created for each item, so no settings carry over between
                // items. Its three table names are built from toDBID, so it points at the same
                // tables updated above.
                cPostAnal cpostanal = new cPostAnal();
                cpostanal.blnEstAnalysis = false; cpostanal.blnPutInMaster = true;
                cpostanal.tabAnalysis = "Analysis" + toDBID;
                cpostanal.tabItems = "Items" + toDBID;
                cpostanal.tabMaterials = "Materials" + toDBID;
                cpostanal.blnDoAsk4Master = false;

                cpostanal.UpdateAnal(GlobalClass.cnMaster, GlobalClass.cnEstimate, 0, sItemID, 0, false);
            }

            SqlCmd2.Dispose();

            return iCounter;
        }

        /// <summary>
        /// Copies the current Materials price of each undotted material that one item's analysis
        /// uses into that item's analysis lines. Rates are read from the tables of the DBID
        /// argument, and each write goes through updateRateInAnal with the same DBID as the
        /// table suffix.
        /// </summary>
        private void doMatRate2AnalNSItem(string DBID, string ItemID)
        {
            SqlCeDataReader SqlRdr1 = getMaterialRates(DBID, ItemID);

            string matid = "";

            // Each row read sends one UPDATE, so an item that uses n such materials costs n
            // statements.
            while (SqlRdr1.Read())
            {
                matid = SqlRdr1["MatID"].ToString();
                // Convert.ToDecimal throws InvalidCastException on a DBNull Price, which ends the
                // whole pass for this item.
                decimal mktprice = Convert.ToDecimal(SqlRdr1["Price"]);

                updateRateInAnal(DBID, ItemID, matid, mktprice);
            }

            SqlRdr1.Close();
        }

        /// <summary>
        /// Same loop as doMatRate2AnalNSItem, but its rows come from getItemRates, which queries
        /// the Items table for MatIDs that contain a dot.
        /// </summary>
        private void doItemRate2AnalNSItem(string DBID, string ItemID)
        {
            SqlCeDataReader SqlRdr1 = getItemRates(DBID, ItemID);

            string matid = "";

            while (SqlRdr1.Read())
            {
                matid = SqlRdr1["MatID"].ToString();
                decimal mktprice = Convert.ToDecimal(SqlRdr1["Price"]);

                updateRateInAnal(GlobalClass.DBID, ItemID, matid, mktprice);
            }

            SqlRdr1.Close();
        }

        /// <summary>
        /// Sets Price on the analysis lines of a single item for a single material. Other items
        /// that use the same MatID are untouched, unlike the public three-argument overload, which
        /// changes every item.
        /// </summary>
        private void updateRateInAnal(string DBID, string ItemId, string MatId, decimal Price)
        {
            try
            {
                string sqlstmt = "Update Analysis" + DBID + " Set Price = @Price Where ItemId = @ItemId And MatID = @MatId";
                SqlCeCommand SqlCmd = new SqlCeCommand(sqlstmt, GlobalClass.cnMaster);

                SqlCmd.Parameters.AddWithValue("ItemId", ItemId);
                SqlCmd.Parameters.AddWithValue("MatId", MatId);
                SqlCmd.Parameters.AddWithValue("Price", Price);

                SqlCmd.ExecuteNonQuery(); SqlCmd.Dispose();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns an open reader of MatId and Price for every material that appears in the given
        /// item's analysis and whose MatID has no dot. IDs that contain a dot are left to
        /// getItemRates. The caller must close the reader.
        /// </summary>
        private SqlCeDataReader getMaterialRates(string DBID, string ItemId)
        {
            try
            {
                string sqlstmt = "";
                sqlstmt += "SELECT MatId, Price FROM Materials" + DBID;
                // Example: if the item's analysis lists MatIDs "12", "12" and "4.1", the subquery
                // gives {"12","4.1"} and only "12" is returned, once.
                sqlstmt += " Where MatID In (Select Distinct MatID From Analysis" + DBID + " Where ItemId = @ItemId) And MatId Not Like '%.%' ";
                sqlstmt += "Order By MatID";

                SqlCeCommand Qcmd1 = new SqlCeCommand(sqlstmt, GlobalClass.cnMaster);
                Qcmd1.Parameters.AddWithValue("ItemId", ItemId);
                SqlCeDataReader Qrd = Qcmd1.ExecuteReader();
                Qcmd1.Dispose();

                return Qrd;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Counterpart of the previous query for MatIDs that contain a dot, looked up in the Items
        /// table instead of Materials. Returns an open reader that the caller must close.
        /// </summary>
        private SqlCeDataReader getItemRates(string DBID, string ItemId)
        {
            try
            {
                string sqlstmt = "";
                sqlstmt += "SELECT ItemId, Price FROM Items" + DBID;
                sqlstmt += " Where MatID In (Select Distinct MatID From Analysis" + DBID + " Where ItemId = @ItemId) And MatId Like '%.%' ";
                sqlstmt += "Order By MatID";

                SqlCeCommand Qcmd1 = new SqlCeCommand(sqlstmt, GlobalClass.cnMaster);
                Qcmd1.Parameters.AddWithValue("ItemId", ItemId);
                SqlCeDataReader Qrd = Qcmd1.ExecuteReader();
                Qcmd1.Dispose();

                return Qrd;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns the Price of one item. When no row matches, ExecuteScalar yields null and
        /// Convert.ToDecimal turns it into 0. A row with a NULL Price yields DBNull, which
        /// Convert.ToDecimal rejects with an InvalidCastException.
        /// </summary>
        private decimal getItemRate(string DBID, string ItemId)
        {
            decimal ItemRate = 0;
            try
            {
                Object object1;

                string sqlstmt = "SELECT Price FROM Items" + DBID + " Where ItemId = @ItemId ";
                SqlCeCommand Qcmd1 = new SqlCeCommand(sqlstmt, GlobalClass.cnMaster);
                Qcmd1.Parameters.AddWithValue("ItemId", ItemId);

                object1 = Qcmd1.ExecuteScalar();

                ItemRate = Convert.ToDecimal(object1);
                Qcmd1.Dispose();
            }
            catch (Exception e)
            {
                throw e;
            }

            return ItemRate;
        }

        /// <summary>
        /// Appends copies of every analysis line of fromItemID to toItemId in the given database's
        /// Analysis table, with SortId recomputed for the target. Lines already on the target are
        /// kept, so copying twice doubles them.
        /// </summary>
        public void copySimilarAnal(string DBID, string fromItemID, string toItemId)
        {
            try
            {
                // The adapter is filled with the target's current lines so the DataSet has the
                // table schema and the command builder can generate the INSERT that Update uses.
                // Only the rows added below are new, so only they are inserted.
                string sqlstmt = "Select * From Analysis" + DBID + " Where ItemId = @ItemId";

                SqlCeDataAdapter QAdapt = new SqlCeDataAdapter(sqlstmt, GlobalClass.cnMaster);
                QAdapt.SelectCommand.Parameters.AddWithValue("ItemId", toItemId);
                SqlCeCommandBuilder QCmd = new SqlCeCommandBuilder(QAdapt);

                DataSet QDs = new DataSet();
                QAdapt.Fill(QDs, "Analysis");

                sqlstmt = "Select * From Analysis" + DBID + " Where ItemId = @ItemId";
                SqlCeCommand SqlCmd1 = new SqlCeCommand(sqlstmt, GlobalClass.cnMaster);
                SqlCmd1.Parameters.AddWithValue("ItemId", fromItemID);
                SqlCeDataReader SqlDtrd1 = SqlCmd1.ExecuteReader();

                clsSortID CSortID = new clsSortID();
                // Computed once from the target ID, because every copied line must sort with its
                // new item rather than with the source.
                string SortID = CSortID.SortID(toItemId);

                DataRow QRow;
                // Each source line becomes one new DataRow of the target table; the reader is
                // consumed once, from first row to last.
                while (SqlDtrd1.Read())
                {
                    QRow = QDs.Tables[0].NewRow();

                    // All other columns are copied as they are, including Price and Total, so the
                    // target starts with the source's amounts until they are recalculated.
                    QRow["DBID"] = DBID;
                    QRow["ItemId"] = toItemId;
                    QRow["SrNo"] = SqlDtrd1["SrNo"];
                    QRow["MatDesc"] = SqlDtrd1["MatDesc"];
                    QRow["MatId"] = SqlDtrd1["MatId"];
                    QRow["Qty"] = SqlDtrd1["Qty"];
                    QRow["cQty"] = SqlDtrd1["cQty"];
                    QRow["PQty"] = SqlDtrd1["PQty"];
                    QRow["QUnit"] = SqlDtrd1["QUnit"];
                    QRow["Price"] = SqlDtrd1["Price"];
                    QRow["NUnit"] = SqlDtrd1["NUnit"];
                    QRow["PUnit"] = SqlDtrd1["PUnit"];
                    QRow["OffSetNo"] = SqlDtrd1["OffSetNo"];
                    QRow["Equation"] = SqlDtrd1["Equation"];
                    QRow["Total"] = SqlDtrd1["Total"];
                    QRow["RoundOn"] = SqlDtrd1["RoundOn"];
                    QRow["Round5"] = SqlDtrd1["Round5"];
                    QRow["SortId"] = SortID;
                    QRow["AnalysisLevel"] = SqlDtrd1["AnalysisLevel"];
                    QRow["SubAnalysis"] = SqlDtrd1["SubAnalysis"];
                    QRow["NAUnit"] = SqlDtrd1["NAUnit"];
                    QDs.Tables[0].Rows.Add(QRow);
                }

                SqlDtrd1.Close(); SqlCmd1.Dispose();

                // A single Update sends all added rows as inserts; if the source item has no
                // lines, nothing is written.
                QAdapt.Update(QDs, "Analysis");
                QAdapt.Dispose();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Lists materials with ForPurchase 1 and returns MatId twice, under the names SortID and
        /// ItemId, so the result has the same column names as getItemIDs.
        /// </summary>
        public DataTable getSubAnalIDs()
        {
            try
            {
                string sqlstmt = "SELECT MatId SortID, MatId ItemId FROM Materials" + GlobalClass.DBID + " Where ForPurchase = 1 ";
                // In the "Morth" database the IDs are ordered as text. Elsewhere they are cast to
                // int and sorted numerically, so "10" follows "9" instead of "1". The cast expects
                // every MatId there to be numeric.
                if (GlobalClass.DBID == "Morth") { sqlstmt += " Order By matid "; }
                else { sqlstmt += " Order By cast(matid as int)"; }

                DataSet QDs = new DataSet();

                // Reads through GlobalClass.cnsMaster rather than cnMaster, as the other
                // adapter-filled lists that name cnsMaster do.
                SqlCeDataAdapter QAdapt = new SqlCeDataAdapter(sqlstmt, GlobalClass.cnsMaster);
                QAdapt.Fill(QDs);

                QAdapt.Dispose();

                return QDs.Tables[0];
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns the distinct item IDs in Analysis that are also MatIds of Type 5 materials, in
        /// no set order.
        /// </summary>
        public DataTable getSubAnalIDs1()
        {
            try
            {
                string sqlstmt = "";

                sqlstmt += "SELECT Distinct ItemId FROM Analysis" + GlobalClass.DBID;
                sqlstmt += " Where ItemId In (Select MatId From Materials" + GlobalClass.DBID + " Where Type = 5)";

                DataSet QDs = new DataSet();

                SqlCeDataAdapter QAdapt = new SqlCeDataAdapter(sqlstmt, GlobalClass.cnsMaster);
                QAdapt.Fill(QDs);

                QAdapt.Dispose();

                return QDs.Tables[0];
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns the IDs of items with GorI 5 and GroupID greater than 1, in SortID order. The
        /// query does not read the Analysis table.
        /// </summary>
        public DataTable getNSItemsWOAnal()
        {
            try
            {
                string sqlstmt = "";

                sqlstmt += "SELECT ItemId FROM Items" + GlobalClass.DBID;
                sqlstmt += " Where GorI = 5 And GroupID > 1 ";
                sqlstmt += " Order By SortID";

                DataSet QDs = new DataSet();

                SqlCeDataAdapter QAdapt = new SqlCeDataAdapter(sqlstmt, GlobalClass.cnsMaster);
                QAdapt.Fill(QDs);

                QAdapt.Dispose();

                return QDs.Tables[0];
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Lists SortID and ItemId of GorI 5 rows in the Items table of the DBID argument. It also
        /// filters the DBID column by the same value, so rows stored with another DBID in that
        /// table are left out.
        /// </summary>
        public DataTable getItemIDs(string DBID)
        {
            try
            {
                string sqlstmt = "SELECT SortID, ItemId FROM Items" + DBID + " Where DBID = @DBID And GorI = 5 Order By SortID";

                DataSet QDs = new DataSet();

                SqlCeDataAdapter QAdapt = new SqlCeDataAdapter(sqlstmt, GlobalClass.cnsMaster);
                QAdapt.SelectCommand.Parameters.AddWithValue("DBID", DBID);
                QAdapt.Fill(QDs);

                QAdapt.Dispose();

                return QDs.Tables[0];
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Same as getItemIDs for the current database but with no GorI filter, so rows of every
        /// GorI value are listed together in SortID order.
        /// </summary>
        public DataTable getAllItemIDs() 
        {
            try
            {
                string sqlstmt = "SELECT SortID, ItemId FROM Items" + GlobalClass.DBID + " Where DBID = @DBID Order By SortID";

                DataSet QDs = new DataSet();

                SqlCeDataAdapter QAdapt = new SqlCeDataAdapter(sqlstmt, GlobalClass.cnsMaster);
                QAdapt.SelectCommand.Parameters.AddWithValue("DBID", GlobalClass.DBID);
                QAdapt.Fill(QDs);

                QAdapt.Dispose();

                return QDs.Tables[0];
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// With NSonly true, returns all items with SRItem 0 and ignores sHead. Otherwise it
        /// returns the rows whose SortID starts with sHead, in SortID order.
        /// </summary>
        public DataTable getItems(string sHead, bool NSonly)
        {
            try
            {
                // A one-character head gets a leading zero: sHead "7" becomes "07" and the pattern
                // "07%". A null sHead throws here even when NSonly is true.
                if (sHead.Length == 1) { sHead = "0" + sHead; }

                string sqlstmt = "";
                sqlstmt += "SELECT ItemId, EFDescr, Price, NUnit, SRItem, Analysis, GorI ";
                sqlstmt += "FROM Items" + GlobalClass.DBID;

                if (NSonly) { sqlstmt += " WHERE SRItem = 0 "; }
                else { sqlstmt += " WHERE SortID Like @sHead"; }

                sqlstmt += " Order By SortID";

                DataSet QDs = new DataSet();

                SqlCeDataAdapter QAdapt = new SqlCeDataAdapter(sqlstmt, GlobalClass.cnMaster);
                // The parameter is added only in the branch whose SQL names @sHead.
                if (!NSonly) { QAdapt.SelectCommand.Parameters.AddWithValue("sHead", sHead + "%"); }
                QAdapt.Fill(QDs);

                QAdapt.Dispose();

                return QDs.Tables[0];
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns items that have at least one analysis line with AnalysisLevel above aLevel and
        /// below 6. aLevel 2 selects items with a line at level 3, 4 or 5; aLevel 5 or more returns
        /// nothing.
        /// </summary>
        public DataTable getItemsFromAnal(byte aLevel)
        {
            try
            {
                string sqlstmt = "";

                sqlstmt += "SELECT ItemId, EFDescr, Price, NUnit, EUnit ";
                sqlstmt += "FROM Items" + GlobalClass.DBID + " Where ItemId In ";
                sqlstmt += "(Select Distinct ItemID From Analysis" + GlobalClass.DBID;
                // aLevel is a byte, so concatenating it into the SQL can only insert a number from
                // 0 to 255.
                sqlstmt += " Where AnalysisLevel > " + (aLevel).ToString();
                sqlstmt += "  And AnalysisLevel < 6)";
                sqlstmt += " Order By SortID ";

                DataSet QDs = new DataSet();

                SqlCeDataAdapter QAdapt = new SqlCeDataAdapter(sqlstmt, GlobalClass.cnMaster);
                QAdapt.Fill(QDs);

                QAdapt.Dispose();

                return QDs.Tables[0];
            }
            catch (Exception e)
            {
                throw e;
            }
        }


        /// <summary>
        /// Searches the current database's items by ID when srchFor is 1 and by description for any
        /// other value. beginWith true matches from the start ("3.2" becomes "3.2%"); false matches
        /// anywhere ("%3.2%"). A percent sign or underscore in the search text acts as a LIKE
        /// wildcard.
        /// </summary>
        public DataTable getItemsDesc(byte srchFor, string str2Srch4, bool beginWith)
        {
            try
            {
                //srchFor = 1, Item No
                //srchfor = 2, Ite Description

                string sqlstmt = "";
                string srchPattern;
                sqlstmt += "SELECT ItemId, EFDescr, Price, NUnit, SRItem, Analysis, GorI ";
                sqlstmt += "FROM Items" + GlobalClass.DBID;
                sqlstmt += " Where DBID = @DBID";

                if (srchFor == 1)
                {
                    if (beginWith) { sqlstmt += " And ItemID Like @Srch "; srchPattern = str2Srch4 + "%"; }
                    else { sqlstmt += " And ItemID Like @Srch "; srchPattern = "%" + str2Srch4 + "%"; }
                }
                else 
                {
                    if (beginWith) { sqlstmt += " And EFDescr Like @Srch "; srchPattern = str2Srch4 + "%"; }
                    else { sqlstmt += " And EFDescr Like @Srch "; srchPattern = "%" + str2Srch4 + "%"; }
                }

                sqlstmt += " Order By SortID";

                DataSet QDs = new DataSet();

                SqlCeDataAdapter QAdapt = new SqlCeDataAdapter(sqlstmt, GlobalClass.cnMaster);
                QAdapt.SelectCommand.Parameters.AddWithValue("DBID", GlobalClass.DBID);
                QAdapt.SelectCommand.Parameters.AddWithValue("Srch", srchPattern);
                QAdapt.Fill(QDs);

                QAdapt.Dispose();

                return QDs.Tables[0];
            }
            catch (Exception e)
            {
                throw e;
            }
        }


        
        /// <summary>
        /// Returns ItemID and a display text made of the ID, ". " and the description, for rows
        /// whose GorI is at most gori, in SortID order. ID "3.2" gives "3.2. " followed by its
        /// description.
        /// </summary>
        public DataTable listMainSubItems(byte gori)
        {
            try
            {
                string sqlstmt = "Select ItemID, ItemID + '. ' + cast(EFDescr as nvarchar(4000)) Descr From Items" + GlobalClass.DBID;
                // gori is a byte concatenated directly into the filter, so only a number reaches
                // the SQL.
                sqlstmt += " Where DBID = @DBID And GorI <= " + gori + " Order By SortID";

                DataSet ds = new DataSet();
                SqlCeDataAdapter adpt = new SqlCeDataAdapter(sqlstmt, GlobalClass.cnMaster);
                adpt.SelectCommand.Parameters.AddWithValue("DBID", GlobalClass.DBID);

                adpt.Fill(ds);

                adpt.Dispose();

                return ds.Tables[0];
            }
            catch (Exception e)
            {
                throw e;
            }
        }


        /// <summary>
        /// Returns an open reader over at most one row, holding the item's description, units,
        /// price, flags and lead distances R1 to R550. The caller must call Read before using it
        /// and close it afterwards; Read returns false when no row matches.
        /// </summary>
        public SqlCeDataReader getItem(string ItemId)
        {
            try
            {
                string sqlstmt = "";
                sqlstmt += "SELECT EFDescr, NUnit, EUnit, NAUnit, Price, SRItem, Cement, Wcement, Bitumen, CementItem, GorI, LeadType, R1, R2, R3, R4, R5, R10, R20, R21, R500, R550, Analysis, LeadUnit, Special ";
                sqlstmt += "FROM Items" + GlobalClass.DBID + " Where DBID = @DBID And ItemId = @ItemId";

                SqlCeCommand SqlCmd1 = new SqlCeCommand(sqlstmt, GlobalClass.cnMaster);

                SqlCmd1.Parameters.AddWithValue("DBID", GlobalClass.DBID);
                SqlCmd1.Parameters.AddWithValue("ItemID", ItemId);

                SqlCeDataReader SqlRdr1 = SqlCmd1.ExecuteReader();

                SqlCmd1.Dispose();

                return SqlRdr1;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Overwrites every editable column of one item in the current database and stamps LastDate
        /// with GetDate(). Zero material quantities, and any lead distances that do not apply to
        /// leadType, are stored as NULL in place of the passed values.
        /// </summary>
        public void updateItem(string ItemId, string EFDescr, decimal nUnit, string eUnit, decimal naUnit, decimal Rate, 
                                    decimal cement, decimal wcement, decimal bitumen, byte leadType, 
                                            decimal R1, decimal R2, decimal R3, decimal R4, decimal R5, decimal R10, 
                                            decimal R20, decimal R21, decimal R500, decimal R550, string leadUnit, bool special)
        {
            try
            {
                string sqlstmt = "";
                sqlstmt += " Update Items" + GlobalClass.DBID + " Set EFDescr = @EFDescr, NUnit = @NUnit, EUnit = @EUnit, NAUnit = @NAUnit, Price = @Price, cement = @cement, wcement = @wcement, bitumen = @bitumen, leadType = @leadType, ";
                sqlstmt += " R1 = @R1, R2 = @R2, R3 = @R3, R4 = @R4, R5 = @R5, R10 = @R10, R20 = @R20, R21 = @R21, R500 = @R500, R550 = @R550, LeadUnit = @LeadUnit, LastDate = GetDate(), Special = @special ";
                sqlstmt += " Where DBID = @DBID And ItemId = @ItemId";

                SqlCeCommand SqlCmd = new SqlCeCommand(sqlstmt, GlobalClass.cnMaster);
                SqlCmd.CommandText = sqlstmt;

                SqlCmd.Parameters.AddWithValue("DBID", GlobalClass.DBID);
                SqlCmd.Parameters.AddWithValue("ItemId", ItemId);
                SqlCmd.Parameters.AddWithValue("Special", special); 
                SqlCmd.Parameters.AddWithValue("EFDescr", EFDescr);
                SqlCmd.Parameters.AddWithValue("nUnit", nUnit);
                SqlCmd.Parameters.AddWithValue("eUnit", eUnit);
                SqlCmd.Parameters.AddWithValue("naUnit", naUnit);
                SqlCmd.Parameters.AddWithValue("Price", Rate);

                SqlCmd.Parameters.AddWithValue("Cement", cement);
                SqlCmd.Parameters.AddWithValue("WCement", wcement);
                SqlCmd.Parameters.AddWithValue("Bitumen", bitumen);
                SqlCmd.Parameters.AddWithValue("LeadType", leadType);

                SqlCmd.Parameters.AddWithValue("R1", R1);
                SqlCmd.Parameters.AddWithValue("R2", R2);
                SqlCmd.Parameters.AddWithValue("R3", R3);
                SqlCmd.Parameters.AddWithValue("R4", R4);
                SqlCmd.Parameters.AddWithValue("R5", R5);
                SqlCmd.Parameters.AddWithValue("R10", R10);
                SqlCmd.Parameters.AddWithValue("R20", R20);
                SqlCmd.Parameters.AddWithValue("R21", R21);
                SqlCmd.Parameters.AddWithValue("R500", R500);
                SqlCmd.Parameters.AddWithValue("R550", R550);

                SqlCmd.Parameters.AddWithValue("LeadUnit", leadUnit);

                // A zero cement, wcement or bitumen value is written as NULL, so readers of these
                // columns see NULL rather than 0.
                if (cement == 0) { SqlCmd.Parameters["Cement"].Value = DBNull.Value; }
                if (wcement == 0) { SqlCmd.Parameters["WCement"].Value = DBNull.Value; }
                if (bitumen == 0) { SqlCmd.Parameters["Bitumen"].Value = DBNull.Value; }

                // leadType 0 clears all ten distance columns. 1 keeps R1 to R21 and clears R500
                // and R550. 2 keeps only R500 and R550. Any other leadType stores all ten as
                // passed.
                if (leadType == 0) // NO Lead
                {
                    SqlCmd.Parameters["R1"].Value = DBNull.Value;
                    SqlCmd.Parameters["R2"].Value = DBNull.Value;
                    SqlCmd.Parameters["R3"].Value = DBNull.Value;
                    SqlCmd.Parameters["R4"].Value = DBNull.Value;
                    SqlCmd.Parameters["R5"].Value = DBNull.Value;
                    SqlCmd.Parameters["R10"].Value = DBNull.Value;
                    SqlCmd.Parameters["R20"].Value = DBNull.Value;
                    SqlCmd.Parameters["R21"].Value = DBNull.Value;
                    SqlCmd.Parameters["R500"].Value = DBNull.Value;
                    SqlCmd.Parameters["R550"].Value = DBNull.Value;
                }
                else if (leadType == 1) // Earth
                {
                    SqlCmd.Parameters["R500"].Value = DBNull.Value;
                    SqlCmd.Parameters["R550"].Value = DBNull.Value;
                }
                else if (leadType == 2) //Metlal
                {
                    SqlCmd.Parameters["R1"].Value = DBNull.Value;
                    SqlCmd.Parameters["R2"].Value = DBNull.Value;
                    SqlCmd.Parameters["R3"].Value = DBNull.Value;
                    SqlCmd.Parameters["R4"].Value = DBNull.Value;
                    SqlCmd.Parameters["R5"].Value = DBNull.Value;
                    SqlCmd.Parameters["R10"].Value = DBNull.Value;
                    SqlCmd.Parameters["R20"].Value = DBNull.Value;
                    SqlCmd.Parameters["R21"].Value = DBNull.Value;
                }

                SqlCmd.ExecuteNonQuery();
                SqlCmd.Dispose();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Changes only the description and LastDate of one row; units, price and sort key stay as
        /// they are.
        /// </summary>
        public void updateSubHead(string ItemId, string EFDescr)
        {
            try
            {
                string sqlstmt = "Update Items" + GlobalClass.DBID + " Set EFDescr = @EFDescr, LastDate = GetDate() Where DBID = @DBID And ItemId = @ItemId";
                SqlCeCommand SqlCmd = new SqlCeCommand(sqlstmt, GlobalClass.cnMaster);
                SqlCmd.CommandText = sqlstmt;

                SqlCmd.Parameters.AddWithValue("DBID", GlobalClass.DBID);
                SqlCmd.Parameters.AddWithValue("ItemId", ItemId);
                SqlCmd.Parameters.AddWithValue("EFDescr", EFDescr);
                
                SqlCmd.ExecuteNonQuery();
                SqlCmd.Dispose();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns the MatIds of the current database, ordered as text for "Morth" and numerically
        /// elsewhere, as getSubAnalIDs does.
        /// </summary>
        public DataTable listMaterialIDs()
        {
            try
            {
                string sqlstmt = "Select MatId From Materials" + GlobalClass.DBID + " Where DBID = @DBID ";
                if (GlobalClass.DBID == "Morth") {sqlstmt += " Order By matid ";}
                else { sqlstmt += " Order By cast(matid as int)"; }

                DataSet ds = new DataSet();
                SqlCeDataAdapter adpt = new SqlCeDataAdapter(sqlstmt, GlobalClass.cnMaster);
                adpt.SelectCommand.Parameters.AddWithValue("DBID", GlobalClass.DBID);

                adpt.Fill(ds);

                adpt.Dispose();

                return ds.Tables[0];
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns materials with ForPurchase 0 as MatId plus a display text of MatId, a space and
        /// MatName. A type of 0 returns every type; any other value keeps only that Type.
        /// </summary>
        public DataTable listMaterials(Byte type)
        {
            try
            {
                string sqlstmt = "";

                sqlstmt += "Select MatId, MatId + ' ' + cast(MatName as nvarchar(500)) Descr From Materials" + GlobalClass.DBID;
                sqlstmt += " Where ForPurchase = 0 ";

                // type is a byte concatenated into the SQL, so only a number can reach the query.
                if (type > 0) { sqlstmt += " And Type = " + type; }
                
                if (GlobalClass.DBID == "Morth") { sqlstmt += " Order By matid "; }
                else { sqlstmt += " Order By cast(matid as int)"; }

                DataSet ds = new DataSet();
                SqlCeDataAdapter adpt = new SqlCeDataAdapter(sqlstmt, GlobalClass.cnMaster);

                adpt.Fill(ds);

                adpt.Dispose();

                return ds.Tables[0];
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Counterpart of listMaterials for ForPurchase 1 rows, with no type filter. It covers the
        /// same set of materials that getSubAnalIDs lists.
        /// </summary>
        public DataTable listSubAnal()
        {
            try
            {
                string sqlstmt = "";

                sqlstmt += "Select MatId, MatId + ' ' + cast(MatName as nvarchar(500)) Descr From Materials" + GlobalClass.DBID;
                sqlstmt += " Where ForPurchase = 1";
                if (GlobalClass.DBID == "Morth") { sqlstmt += " Order By matid "; }
                else { sqlstmt += " Order By cast(matid as int)"; }

                DataSet ds = new DataSet();
                SqlCeDataAdapter adpt = new SqlCeDataAdapter(sqlstmt, GlobalClass.cnMaster);

                adpt.Fill(ds);

                adpt.Dispose();

                return ds.Tables[0];
            }
            catch (Exception e)
            {
                throw e;
            }
        }


        /// <summary>
        /// Returns an open reader over the one material with this MatID in the current database;
        /// the caller reads it and closes it.
        /// </summary>
        public SqlCeDataReader getMaterial(string matID)
        {
            try
            {
                string sqlstmt = "Select MatId, MatName, Price, Type, Unit, NUnit, ForPurchase From Materials" + GlobalClass.DBID + " Where DBID = @DBID And MatID = @MatID";

                SqlCeCommand SqlCmd1 = new SqlCeCommand(sqlstmt, GlobalClass.cnMaster);
                SqlCmd1.Parameters.AddWithValue("DBID", GlobalClass.DBID);
                SqlCmd1.Parameters.AddWithValue("MatID", matID);

                SqlCeDataReader SqlRdr = SqlCmd1.ExecuteReader();

                SqlCmd1.Dispose();

                return SqlRdr;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        
        /// <summary>
        /// Inserts a heading row with no units or price. Analysis, Special, SRItem, LeadType and
        /// CementItem are all set to 0, and EBDescr is cut from EFDescr inside the SQL.
        /// </summary>
        public void addSubHead(string ItemId, string EFDescr, string GroupId, byte gOrI)
        {
            try
            {
                string sqlstmt = "";
                clsSortID clsSortID = new clsSortID();
                // Uses the same clsSortID call as doSortIDNSItems to turn the ItemId into a
                // SortId.
                string SortID = clsSortID.SortID(ItemId);

                sqlstmt = "";
                sqlstmt += " Insert Into Items" + GlobalClass.DBID + "(DBID, ItemId, EFDescr, EBDescr, GroupId, GorI, SortId, CementItem, Analysis, Special, SRItem, LeadType) ";
                // Substring(@EFDescr, 1, 100) stores the first 100 characters of the description
                // in EBDescr; a shorter description is copied whole.
                sqlstmt += " Values(@DBID, @ItemId, @EFDescr, Substring(@EFDescr, 1, 100), @GroupId, @GorI, @SortId, @CementItem, 0, 0, 0, 0)";

                SqlCeCommand SqlCmd = new SqlCeCommand(sqlstmt, GlobalClass.cnMaster);
                SqlCmd.CommandText = sqlstmt;

                SqlCmd.Parameters.AddWithValue("DBID", GlobalClass.DBID);
                SqlCmd.Parameters.AddWithValue("ItemId", ItemId);
                SqlCmd.Parameters.AddWithValue("EFDescr", EFDescr);
                SqlCmd.Parameters.AddWithValue("EBDescr", EFDescr);
                SqlCmd.Parameters.AddWithValue("GroupId", GroupId);
                SqlCmd.Parameters.AddWithValue("GorI", gOrI);
                SqlCmd.Parameters.AddWithValue("SortId", SortID);
                SqlCmd.Parameters.AddWithValue("CementItem", 0);

                SqlCmd.ExecuteNonQuery();
                SqlCmd.Dispose();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Inserts a priced item with its units and lead distances. Analysis and SRItem start at 0,
        /// so the new row falls within the SrItem 0 refreshes of doSortIDNSItems.
        /// </summary>
        public void addItem(string ItemId, string EFDescr, string GroupId, byte gOrI, 
                              decimal nUnit, string eUnit, decimal naUnit, decimal Rate, 
                                decimal cement, decimal wcement, decimal bitumen, byte leadType, 
                                decimal R1, decimal R2, decimal R3, decimal R4, decimal R5, decimal R10, 
                                decimal R20, decimal R21, decimal R500, decimal R550, bool special)
        {
            try
            {
                string sqlstmt = "";
                clsSortID clsSortID = new clsSortID();
                string SortID = clsSortID.SortID(ItemId);

                sqlstmt = "";
                sqlstmt += " Insert Into Items" + GlobalClass.DBID + "(DBID, ItemId, EFDescr, EBDescr, GroupId, GorI, SortId, CementItem, NUnit, EUnit, NAUnit, Price, Analysis, Special, SRItem, leadType, R1, R2, R3, R4, R5, R10, R20, R21, R500, R550, cement, wcement, bitumen) ";
                sqlstmt += " Values(@DBID, @ItemId, @EFDescr, Substring(@EFDescr, 1, 100), @GroupId, @GorI, @SortId, @CementItem, @NUnit, @EUnit, @NAUnit, @Price, 0, @special, 0, @leadType, @R1, @R2, @R3, @R4, @R5, @R10, @R20, @R21, @R500, @R550, @cement, @wcement, @bitumen)";

                SqlCeCommand SqlCmd = new SqlCeCommand(sqlstmt, GlobalClass.cnMaster);
                SqlCmd.CommandText = sqlstmt;

                SqlCmd.Parameters.AddWithValue("DBID", GlobalClass.DBID);
                SqlCmd.Parameters.AddWithValue("ItemId", ItemId);
                SqlCmd.Parameters.AddWithValue("Special", special);
                SqlCmd.Parameters.AddWithValue("EFDescr", EFDescr);
                SqlCmd.Parameters.AddWithValue("EBDescr", EFDescr);
                SqlCmd.Parameters.AddWithValue("GroupId", GroupId);
                SqlCmd.Parameters.AddWithValue("GorI", gOrI);
                SqlCmd.Parameters.AddWithValue("SortId", SortID);
                SqlCmd.Parameters.AddWithValue("CementItem", 0);
                
                SqlCmd.Parameters.AddWithValue("nUnit", nUnit);
                SqlCmd.Parameters.AddWithValue("eUnit", eUnit);
                SqlCmd.Parameters.AddWithValue("naUnit", naUnit);
                SqlCmd.Parameters.AddWithValue("Price", Rate);

                SqlCmd.Parameters.AddWithValue("Cement", cement);
                SqlCmd.Parameters.AddWithValue("WCement", wcement);
                SqlCmd.Parameters.AddWithValue("Bitumen", bitumen);
                SqlCmd.Parameters.AddWithValue("leadType", leadType);

                SqlCmd.Parameters.AddWithValue("R1", R1);
                SqlCmd.Parameters.AddWithValue("R2", R2);
                SqlCmd.Parameters.AddWithValue("R3", R3);
                SqlCmd.Parameters.AddWithValue("R4", R4);
                SqlCmd.Parameters.AddWithValue("R5", R5);
                SqlCmd.Parameters.AddWithValue("R10", R10);
                SqlCmd.Parameters.AddWithValue("R20", R20);
                SqlCmd.Parameters.AddWithValue("R21", R21);
                SqlCmd.Parameters.AddWithValue("R500", R500);
                SqlCmd.Parameters.AddWithValue("R550", R550);

                if (cement == 0) { SqlCmd.Parameters["Cement"].Value = DBNull.Value; }
                if (wcement == 0) { SqlCmd.Parameters["WCement"].Value = DBNull.Value; }
                if (bitumen == 0) { SqlCmd.Parameters["Bitumen"].Value = DBNull.Value; }

                // Applies the same lead rule as updateItem: the distance columns that do not apply
                // to leadType are inserted as NULL.
                if (leadType == 0) // NO Lead
                {
                    SqlCmd.Parameters["R1"].Value = DBNull.Value;
                    SqlCmd.Parameters["R2"].Value = DBNull.Value;
                    SqlCmd.Parameters["R3"].Value = DBNull.Value;
                    SqlCmd.Parameters["R4"].Value = DBNull.Value;
                    SqlCmd.Parameters["R5"].Value = DBNull.Value;
                    SqlCmd.Parameters["R10"].Value = DBNull.Value;
                    SqlCmd.Parameters["R20"].Value = DBNull.Value;
                    SqlCmd.Parameters["R21"].Value = DBNull.Value;
                    SqlCmd.Parameters["R500"].Value = DBNull.Value;
                    SqlCmd.Parameters["R550"].Value = DBNull.Value;
                } 
                else if (leadType == 1) // Earth
                {
                    SqlCmd.Parameters["R500"].Value = DBNull.Value;
                    SqlCmd.Parameters["R550"].Value = DBNull.Value;
                }
                else if (leadType == 2) //Metlal
                {
                    SqlCmd.Parameters["R1"].Value = DBNull.Value;
                    SqlCmd.Parameters["R2"].Value = DBNull.Value;
                    SqlCmd.Parameters["R3"].Value = DBNull.Value;
                    SqlCmd.Parameters["R4"].Value = DBNull.Value;
                    SqlCmd.Parameters["R5"].Value = DBNull.Value;
                    SqlCmd.Parameters["R10"].Value = DBNull.Value;
                    SqlCmd.Parameters["R20"].Value = DBNull.Value;
                    SqlCmd.Parameters["R21"].Value = DBNull.Value;
                }

                SqlCmd.ExecuteNonQuery();
                SqlCmd.Dispose();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Removes every analysis line with the given SortID in the current database and clears the
        /// Analysis flag on the Items row with that SortID. Both statements reuse the same
        /// parameters, so they always act on the same key.
        /// </summary>
        public void delAnalysis(string SortID)
        {
            try
            {
                string sqlstmt = "Delete Analysis" + GlobalClass.DBID + " Where DBID = @DBID And SortID = @SortID ";
                SqlCeCommand SqlCmd = new SqlCeCommand(sqlstmt, GlobalClass.cnMaster);

                SqlCmd.Parameters.AddWithValue("DBID", GlobalClass.DBID);
                SqlCmd.Parameters.AddWithValue("SortID", SortID);

                SqlCmd.ExecuteNonQuery();

                // Runs only after the delete succeeds; if the delete throws, the flag is left
                // unchanged.
                sqlstmt = "Update Items" + GlobalClass.DBID + " Set Analysis = 0 Where DBID = @DBID And SortID = @SortID";
                SqlCmd.CommandText = sqlstmt;
                SqlCmd.ExecuteNonQuery();

                SqlCmd.Dispose();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Appends a blank analysis for an item from a template table, one line per template row,
        /// all at AnalysisLevel 1. Existing lines of the item are kept, so calling it twice doubles
        /// the template.
        /// </summary>
        public void addAnalysis(string ItemID, bool matAnalysis)
        {
            try
            {
                string sqlstmt = "Select * From Analysis" + GlobalClass.DBID + " Where DBID = @DBID And ItemId = @ItemId";

                // Filled with the item's current lines so the command builder can generate the
                // INSERT that Update uses below.
                SqlCeDataAdapter QAdapt = new SqlCeDataAdapter(sqlstmt, GlobalClass.cnMaster);
                QAdapt.SelectCommand.Parameters.AddWithValue("DBID", GlobalClass.DBID);
                QAdapt.SelectCommand.Parameters.AddWithValue("ItemId", ItemID);
                SqlCeCommandBuilder QCmd = new SqlCeCommandBuilder(QAdapt);

                DataSet QDs = new DataSet();
                QAdapt.Fill(QDs, "Analysis");

                // The template depends on the first character of DBID: "C" picks AnalysisNewCivil,
                // and any other character picks AnalysisNewElec.
                if (GlobalClass.DBID.Substring(0, 1).Equals("C"))
                {
                    sqlstmt = "Select * From AnalysisNewCivil Order By SortNo";
                }
                else
                {
                    sqlstmt = "Select * From AnalysisNewElec Order By SortNo";
                }


                SqlCeCommand SqlCmd1 = new SqlCeCommand(sqlstmt, GlobalClass.cnMaster);
                SqlCeDataReader SqlDtrd1 = SqlCmd1.ExecuteReader();

                // SrNo counts every template row, including skipped ones, so the kept lines have
                // gaps where rows are left out: skipping the third of five rows gives SrNo 1, 2,
                // 4, 5.
                Byte SrNo = 0;

                clsSortID clsSortID = new clsSortID();
                string SortID = clsSortID.SortID(ItemID);

                while (SqlDtrd1.Read())
                {
                    SrNo++;
                    string offsetno = SqlDtrd1["OffsetNo"].ToString();

                    // && binds tighter than ||. With matAnalysis false every row is kept; with
                    // matAnalysis true, rows whose OffsetNo is "110", "200" or "250" are left out.
                    if (!offsetno.Equals("110") && !offsetno.Equals("200") && !offsetno.Equals("250") || (!matAnalysis))
                    {
                        DataRow QRow = QDs.Tables[0].NewRow();
                        QRow["DBID"] = GlobalClass.DBID;
                        QRow["ItemId"] = ItemID;
                        QRow["SrNo"] = SrNo;
                        QRow["MatDesc"] = SqlDtrd1["MatDesc"];
                        QRow["OffSetNo"] = SqlDtrd1["OffSetNo"];
                        QRow["Equation"] = SqlDtrd1["Equation"];
                        // The template's Round column is stored as RoundOn. MatId, Qty and Price
                        // are not set here, so they hold the column defaults.
                        QRow["RoundOn"] = SqlDtrd1["Round"];
                        QRow["Round5"] = SqlDtrd1["Round5"];
                        QRow["SortID"] = SortID;
                        QRow["AnalysisLevel"] = 1;
                        QDs.Tables[0].Rows.Add(QRow);
                    }
                }

                SqlDtrd1.Close(); SqlCmd1.Dispose();

                // Inserts all rows added above in one call; the rows loaded earlier are unchanged
                // and are not rewritten.
                QAdapt.Update(QDs, "Analysis");

            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Updates one material of the current database and stamps LastDate. It then sets MktPrice
        /// to the same price on every MarketRates row for that MatId, at every location. Analysis
        /// prices are not touched; updateRateInAnal writes those.
        /// </summary>
        public void updateMat(string MatId, string MatName, decimal nUnit, string eUnit, decimal Rate, byte MatType)
        {
            try
            {
                string sqlstmt;

                sqlstmt = "";
                sqlstmt += " Update Materials" + GlobalClass.DBID + " Set MatName = @MatName, NUnit = @NUnit, Unit = @Unit, Price = @Price, Type = @MatType, LastDate = GetDate() ";
                sqlstmt += " Where DBID = @DBID And MatId = @MatId";

                SqlCeCommand SqlCmd = new SqlCeCommand(sqlstmt, GlobalClass.cnMaster);
                SqlCmd.CommandText = sqlstmt;

                SqlCmd.Parameters.AddWithValue("DBID", GlobalClass.DBID);
                SqlCmd.Parameters.AddWithValue("MatId", MatId);
                SqlCmd.Parameters.AddWithValue("MatName", MatName);
                SqlCmd.Parameters.AddWithValue("nUnit", nUnit);
                SqlCmd.Parameters.AddWithValue("Unit", eUnit);
                SqlCmd.Parameters.AddWithValue("Price", Rate);
                SqlCmd.Parameters.AddWithValue("MatType", MatType);

                SqlCmd.ExecuteNonQuery();

                // The second statement reuses the command and the @Price and @MatId parameters
                // already bound above.
                sqlstmt = "Update MarketRates" + GlobalClass.DBID + " Set MktPrice = @Price Where MatId = @MatId";
                SqlCmd.CommandText = sqlstmt;
                SqlCmd.ExecuteNonQuery();

                SqlCmd.Dispose();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Copies Type into Cat on every material of the current database where Cat is NULL. Rows
        /// that already have a Cat are left alone, so repeated calls change nothing further.
        /// </summary>
        public void updateMatCat4Blnk()
        {

            try
            {
                string sqlstmt;

                sqlstmt = "Update Materials" + GlobalClass.DBID + " Set Cat = Type Where Cat is Null";

                SqlCeCommand SqlCmd = new SqlCeCommand(sqlstmt, GlobalClass.cnMaster);
                SqlCmd.ExecuteNonQuery();
                SqlCmd.Dispose();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Inserts a material with NAUnit 1 and Cat equal to its Type. It then adds one MarketRates
        /// row for the material at each location in the Locations table, copying the new Price as
        /// the market price.
        /// </summary>
        public void addMat(string MatId, string MatName, decimal nUnit, string eUnit, decimal Rate, byte MatType, bool SRItem, bool ForPurchase)
        {
            try
            {
                string sqlstmt = "";

                sqlstmt = "";
                sqlstmt += "Insert Into Materials" + GlobalClass.DBID + " (DBID, MatId, MatName, NUnit, Unit, Price, NAUnit, ForPurchase, Type, SRItem, Cat) ";
                // @Type appears twice, filling both Type and Cat from the same value.
                sqlstmt += "Values (@DBID, @MatId, @MatName, @NUnit, @Unit, @Price, 1, @ForPurchase, @Type, @SRItem, @Type)";

                SqlCeCommand SqlCmd = new SqlCeCommand(sqlstmt, GlobalClass.cnMaster); 
                SqlCmd.CommandText = sqlstmt;

                SqlCmd.Parameters.AddWithValue("DBID", GlobalClass.DBID);
                SqlCmd.Parameters.AddWithValue("MatId", MatId);
                SqlCmd.Parameters.AddWithValue("MatName", MatName);
                SqlCmd.Parameters.AddWithValue("nUnit", nUnit);
                SqlCmd.Parameters.AddWithValue("Unit", eUnit);
                SqlCmd.Parameters.AddWithValue("naUnit", 1);
                SqlCmd.Parameters.AddWithValue("Price", Rate);
                SqlCmd.Parameters.AddWithValue("Type", MatType);
                SqlCmd.Parameters.AddWithValue("SRItem", SRItem);
                SqlCmd.Parameters.AddWithValue("ForPurchase", ForPurchase);

                SqlCmd.ExecuteNonQuery();

                // The command is reused for the location query only after the insert, so the
                // material row exists before addMktMat copies its price.
                sqlstmt = "Select LocID From Locations" + GlobalClass.DBID;

                SqlCmd.CommandText = sqlstmt;

                SqlCeDataReader SqlRdr = SqlCmd.ExecuteReader();

                long iLocID = 0;
                while (SqlRdr.Read())
                {
                    // LocID goes through Convert.ToInt32 and is then widened to long for
                    // addMktMat, so a stored value beyond the int range throws here.
                    iLocID = Convert.ToInt32(SqlRdr["LocID"]);
                    addMktMat(iLocID, MatId);
                }
                SqlRdr.Close();

                SqlCmd.Dispose();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Inserts one MarketRates row for the given location, copying DBID, MatId and Price from
        /// Materials for that MatID. If no material has that ID, nothing is inserted; if several
        /// rows match, one market row is inserted per match.
        /// </summary>
        public void addMktMat(long LocID, string MatID)
        {
            try
            {
                string sqlstmt = "";

                sqlstmt = "";
                sqlstmt += "Insert Into MarketRates" + GlobalClass.DBID + " (DBID, MatId, MktPrice, LocID) ";
                // LocID is a long formatted into the SQL text, so only digits and an optional
                // minus sign reach the statement.
                sqlstmt += "Select DBID, MatId, Price, " + LocID.ToString() + " From Materials" + GlobalClass.DBID;
                sqlstmt += " Where MatID=@MatID";

                SqlCeCommand SqlCmd = new SqlCeCommand(sqlstmt, GlobalClass.cnMaster);
                SqlCmd.Parameters.AddWithValue("MatID", MatID);

                SqlCmd.ExecuteNonQuery();
                SqlCmd.Dispose();
            }
            catch (Exception e)
            {
                // On failure the material ID is shown in a message box before the exception is
                // rethrown. In addMat's loop, the remaining locations are then skipped.
                MessageBox.Show(MatID);

                throw e;
            }
        }

        /// <summary>
        /// Returns an open reader of MatId and Price for all materials of the current database,
        /// ordered as text for "Morth" and numerically elsewhere; the caller closes it.
        /// </summary>
        public SqlCeDataReader getMaterialRates()
        {
            try
            {
                string sqlstmt = "SELECT MatId, Price FROM Materials" + GlobalClass.DBID + " Where DBID = @DBID ";
                if (GlobalClass.DBID == "Morth") {sqlstmt += " Order By matid ";}
                else { sqlstmt += " Order By cast(matid as int)"; }

                SqlCeCommand Qcmd1 = new SqlCeCommand(sqlstmt, GlobalClass.cnMaster);
                Qcmd1.Parameters.AddWithValue("DBID", GlobalClass.DBID);
                SqlCeDataReader Qrd = Qcmd1.ExecuteReader();
                Qcmd1.Dispose();

                return Qrd;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Inserts an item with a price and units. SRItem and leadType are fixed at 0, while
        /// Analysis, the lead distances and the material columns are not set.
        /// </summary>
        public void addItemFromExl(string ItemId, string EFDescr, string GroupId, decimal nUnit, string eUnit, decimal Rate)
        {

            try
            {
                string sqlstmt = "";
                clsSortID clsSortID = new clsSortID();
                string SortID = clsSortID.SortID(ItemId);

                sqlstmt = "";
                sqlstmt += " Insert Into Items" + GlobalClass.DBID + "(DBID, ItemId, EFDescr, EBDescr,  GroupId,  GorI,  SortId,  NUnit,  EUnit,  Price, SRItem, leadType) ";
                // EBDescr is again the first 100 characters of EFDescr, cut inside the SQL.
                sqlstmt += " Values(@DBID, @ItemId, @EFDescr, Substring(@EFDescr, 1, 100), @GroupId, @GorI, @SortId, @NUnit, @EUnit, @Price, 0,     0     )";

                SqlCeCommand SqlCmd = new SqlCeCommand(sqlstmt, GlobalClass.cnMaster);
                SqlCmd.CommandText = sqlstmt;

                SqlCmd.Parameters.AddWithValue("DBID", GlobalClass.DBID);
                SqlCmd.Parameters.AddWithValue("ItemId", ItemId);
                SqlCmd.Parameters.AddWithValue("EFDescr", EFDescr);
                SqlCmd.Parameters.AddWithValue("GroupId", GroupId);
                // GorI is fixed at 5 whatever the caller passes, so rows added here appear in
                // getItemIDs and doMissingHier, which both filter on GorI 5.
                SqlCmd.Parameters.AddWithValue("GorI", 5);
                SqlCmd.Parameters.AddWithValue("SortId", SortID);
                SqlCmd.Parameters.AddWithValue("CementItem", 0);
                SqlCmd.Parameters.AddWithValue("nUnit", nUnit);
                SqlCmd.Parameters.AddWithValue("eUnit", eUnit);
                SqlCmd.Parameters.AddWithValue("Price", Rate);

                SqlCmd.ExecuteNonQuery();
                SqlCmd.Dispose();

            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Inserts a row with only its description, group, GorI and SortId, and no units or price.
        /// GorI arrives as a string and is passed on unchanged for the database to convert.
        /// </summary>
        public void addMainItemFromExl(string ItemId, string EFDescr, string GroupId, string GorI)
        {

            try
            {
                string sqlstmt = "";
                clsSortID clsSortID = new clsSortID();
                string SortID = clsSortID.SortID(ItemId);

                sqlstmt = "";
                sqlstmt += " Insert Into Items" + GlobalClass.DBID + "(DBID, ItemId, EFDescr, EBDescr,  GroupId,  GorI,  SortId, SRItem) ";
                sqlstmt += " Values(@DBID, @ItemId, @EFDescr, Substring(@EFDescr, 1, 100), @GroupId, @GorI, @SortId, 0)";

                SqlCeCommand SqlCmd = new SqlCeCommand(sqlstmt, GlobalClass.cnMaster);
                SqlCmd.CommandText = sqlstmt;

                SqlCmd.Parameters.AddWithValue("DBID", GlobalClass.DBID);
                SqlCmd.Parameters.AddWithValue("ItemId", ItemId);
                SqlCmd.Parameters.AddWithValue("EFDescr", EFDescr);
                SqlCmd.Parameters.AddWithValue("GroupId", GroupId);
                SqlCmd.Parameters.AddWithValue("GorI", GorI);
                SqlCmd.Parameters.AddWithValue("SortId", SortID);

                SqlCmd.ExecuteNonQuery();
                SqlCmd.Dispose();

            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Finds GorI 5 items that have no ItemHier rows and builds their hierarchy with
        /// doMakeHier. Items already in ItemHier are skipped, so running it again adds nothing for
        /// them.
        /// </summary>
        public void doMissingHier()
        {
            try
            {
                string sqlstmt = "Select Itemid From Items" + GlobalClass.DBID + " Where Itemid Not In (Select Distinct Itemid From ItemHier" + GlobalClass.DBID + ") And GorI=5";
                SqlCeCommand SqlCmd = new SqlCeCommand(sqlstmt, GlobalClass.cnMaster);

                // The reader stays open while doMakeHier inserts into ItemHier on the same
                // connection.
                SqlCeDataReader SqlRdr = SqlCmd.ExecuteReader();
                while (SqlRdr.Read())
                { 
                    doMakeHier(SqlRdr[0].ToString()); 
                }
                SqlRdr.Close();
                SqlCmd.Dispose();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Writes one ItemHier row for each ancestor prefix of an item ID beyond the first segment,
        /// plus one for the full ID. For "3.2.1" it inserts HierIDs "3.2" and "3.2.1", each with
        /// ItemID "3.2.1" and the item's SortID; an ID with no dot inserts nothing. It does not
        /// check for existing rows, so calling it twice for one item duplicates its rows.
        /// </summary>
        public void doMakeHier(string ItemID)
        {
            try
            {
                string sqlstmt = "SELECT SortID, ItemId FROM Items" + GlobalClass.DBID + " Where ItemID = @ItemID";
                SqlCeCommand SqlCmd = new SqlCeCommand(sqlstmt, GlobalClass.cnMaster);
                SqlCmd.Parameters.AddWithValue("ItemID", ItemID);

                SqlCeDataReader SqlRdr = SqlCmd.ExecuteReader();
                while (SqlRdr.Read())
                { 
                    string sItemID = SqlRdr["ItemID"].ToString();
                    string sSortID = SqlRdr["SortID"].ToString();

                    string sHierID;
                    int il;

                    string[] splitArr = sItemID.Split('.');
                    // il is the number of dots in the ID: 2 for "3.2.1".
                    il = splitArr.Length - 1;

                    sHierID = splitArr[0];

                    // The prefix grows by one segment per pass, so each inserted row holds a
                    // longer ancestor ID than the last.
                    for (int i = 1; i <= il; i++)
                    {
                        sHierID += "." + splitArr[i];
                        sqlstmt = "Insert Into ItemHier" + GlobalClass.DBID + " (DBID, SortID, ItemID, HierID) Values (@DBID, @SortID, @HierItemID, @HierID)";

                        SqlCmd.CommandText = sqlstmt;
                        // The parameters are cleared on each pass because the same command first
                        // ran the SELECT with only @ItemID bound.
                        SqlCmd.Parameters.Clear();
                        SqlCmd.Parameters.AddWithValue("DBID", GlobalClass.DBID);
                        SqlCmd.Parameters.AddWithValue("SortID", sSortID);
                        SqlCmd.Parameters.AddWithValue("HierItemID", sItemID);
                        SqlCmd.Parameters.AddWithValue("HierID", sHierID);
                        SqlCmd.ExecuteNonQuery();
                    }
                }
                SqlRdr.Close();
                SqlCmd.Dispose();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns an open reader of distinct AnalysisLevel and ItemId pairs at level 5 or below,
        /// highest level first and then by ItemId. An item with lines at two levels appears once
        /// for each level. The caller closes the reader.
        /// </summary>
        public SqlCeDataReader getAnalysisList(string DBID)
        {
            try
            {
                string sqlstmt = "SELECT DISTINCT AnalysisLevel, ItemId FROM Analysis" + DBID + " WHERE AnalysisLevel <=5 ORDER BY AnalysisLevel DESC, ItemId";
                SqlCeCommand Qcmd1 = new SqlCeCommand(sqlstmt, GlobalClass.cnMaster);

                SqlCeDataReader Qrd = Qcmd1.ExecuteReader();
                Qcmd1.Dispose();

                return Qrd;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Clears Price and Total on every analysis line of the given database. Lines whose MatID
        /// gets no later updateRateInAnal call stay NULL.
        /// </summary>
        public void initMatRatesInAnal(string DBID)
        {
            try
            {
                string sqlstmt = "Update Analysis" + DBID + " Set Price = Null, Total = null";

                SqlCeCommand SqlCmd = new SqlCeCommand(sqlstmt, GlobalClass.cnMaster);

                SqlCmd.ExecuteNonQuery();
                SqlCmd.Dispose();
            }
            catch (Exception e)
            {
                throw e;
            }

        }


        /// <summary>
        /// Writes one material price into every analysis line, across all items, that uses this
        /// MatID.
        /// </summary>
        public void updateRateInAnal(string DBID, string MatId, decimal MatPrice)
        {
            try
            {
                string sqlstmt = "Update Analysis" + DBID + " Set Price = @MatPrice Where MatID = @MatId";
                SqlCeCommand SqlCmd = new SqlCeCommand(sqlstmt, GlobalClass.cnMaster);
                SqlCmd.Parameters.AddWithValue("MatID", MatId);
                SqlCmd.Parameters.AddWithValue("MatPrice", MatPrice);

                SqlCmd.ExecuteNonQuery();
                SqlCmd.Dispose();
            }
            catch (Exception e)
            {
                throw e;
            }

        }


        /// <summary>
        /// Returns an open reader over every material of the given database with name, units,
        /// MatIDN and Type. It orders by MatID as text in every database and applies no filter on
        /// the DBID column.
        /// </summary>
        public SqlCeDataReader getMaterialRates(string DBID)
        {
            try
            {
                string sqlstmt = "SELECT MatId, MatName, Price, NUnit, Unit, MatIDN, Type FROM Materials" + DBID + " Order By MatID";
                SqlCeCommand Qcmd1 = new SqlCeCommand(sqlstmt, GlobalClass.cnMaster);

                SqlCeDataReader Qrd = Qcmd1.ExecuteReader();
                Qcmd1.Dispose();

                return Qrd;
            }
            catch (Exception e)
            {
                throw e;
            }

        }

        /// <summary>
        /// Returns SortID and ItemId of GorI 5 items with LeadType 0, in SortID order. The using
        /// block disposes the adapter even if Fill throws, and the exception still reaches the
        /// catch.
        /// </summary>
        public DataTable getAnalItemIDs()
        {
            try
            {
                string sqlstmt = "SELECT SortID, ItemId FROM Items" + GlobalClass.DBID + " Where GorI = 5 And LeadType = 0 Order By SortID";

                DataSet QDs = new DataSet();

                using (SqlCeDataAdapter QAdapt = new SqlCeDataAdapter(sqlstmt, GlobalClass.cnsMaster))
                { QAdapt.Fill(QDs); }

                return QDs.Tables[0];
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
