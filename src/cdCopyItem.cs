/*
 * Copies work items from a source table on the master connection into a subhead or line-item table
 * of the current estimate, and answers whether an item already exists there. addSubHead and
 * addItem count matching rows by SubID, DBID and ItemID and then call addSubHead1, which builds
 * the new rows from the source rows. addMissingSHead uses addSubHead to add the parent item for
 * each item in a subhead. Callers must set srcTable before any copy. Every method catches its own
 * errors and shows them in a message box, so callers are never told about a failure.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using System.Data;
using System.Windows.Forms;

/*
 * To copy Item from one DB to another database. It must recorded in the destination DB
 * The source and the destination DB must be opened. its the caller's Resposibility
 * 
 */
namespace Esta12
{
    class cdCopyItem
    {
        /// <summary>
        /// Name of the table read on GlobalClass.cnMaster by addSubHead1; it also chooses whether
        /// quantities and amounts are copied.
        /// </summary>
        public string srcTable;
        /// <summary>
        /// Adds the item to the subhead only when no row with this SubID, the current DBID and this
        /// ItemID exists yet, so a second call for the same item adds nothing.
        /// </summary>
        public void addSubHead(string toTable,long SubID, string ItemID)
        {
            try
            {
                bool FFound = false;
                string strSql = "Select Count(*) Cnt From " + toTable + " Where SubID = @SubID And DBID = @DBID And ItemID = @ItemID";
                SqlCeCommand cmd = new SqlCeCommand(strSql, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("SubID", SubID);
                cmd.Parameters.AddWithValue("DBId", GlobalClass.DBID);
                cmd.Parameters.AddWithValue("ItemId", ItemID);
                object ret = cmd.ExecuteScalar();
                cmd.Dispose();
                int occurs = int.Parse(ret.ToString());
                if (occurs > 0)
                {
                    FFound = true;
                }
                if (!FFound)
                {
                    // occurs is 0 here, so the new row gets Occurs 1.
                    addSubHead1(toTable, SubID, ItemID, ++occurs);
                }
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "addSubHead");
            }
        }
        /*
         * These are the lineitems
         * Same item may be added more than ones.
         * There are chances for one item being added as a lead. So leadType after checking the same ItemID is required
         * 
         */ 
        public void addItem(string toTable, long SubID, string ItemID, byte leadType)
        {
            try
            {
                bool FFound = false;
                // Same count as in addSubHead; the count also sets the Occurs number for a
                // repeated lead item.
                string strSql = "Select Count(*) Cnt From " + toTable + " Where SubID = @SubID And DBID = @DBID And ItemID = @ItemID";
                SqlCeCommand cmd = new SqlCeCommand(strSql, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("SubID", SubID);
                cmd.Parameters.AddWithValue("DBId", GlobalClass.DBID);
                cmd.Parameters.AddWithValue("ItemID", ItemID);
                object ret = cmd.ExecuteScalar();
                cmd.Dispose();
                int occurs = int.Parse(ret.ToString());
                if (occurs > 0)
                {
                    FFound = true;
                }
                // A new item is always added once, even when it is a lead item, with Occurs 1.
                if (!FFound)
                {
                    addSubHead1(toTable, SubID, ItemID, ++occurs);
                }
                /*
                 * If the ItemID is there and the present one is a leadType item also add.
                 * But in this case same leadType should not be added. Because the same item may be used as a lead also.
                 * Component may have this lead. Then this will double the lead
                 * Eg: 8cm bond stone may be used for road section and also for path - the same ItemID
                 */ 
                if (FFound && leadType > 0)
                {
                    addSubHead1(toTable, SubID, ItemID, ++occurs);
                }
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "addItem");
            }
        }

        /*
         * same item can have many occurences within a same subhead. Here Occurs is given a value
         * This occurs is handled by the form independently
         
         */ 
        void addSubHead1(string toTable, long SubID, string ItemID, int occurs)
        {
            try
            {
                // The whole destination table is loaded to get its schema for NewRow and to let
                // the command builder write the inserts.
                string strSql = "Select * From " + toTable;
                SqlCeDataAdapter MyDA = new SqlCeDataAdapter(strSql, GlobalClass.cnEstCurrent);
                SqlCeCommandBuilder MyCB = new SqlCeCommandBuilder(MyDA);
                DataSet MyDS = new DataSet();
                MyDA.Fill(MyDS,toTable);
                
                strSql = "Select * From " + this.srcTable + " Where ItemId = @ItemId";
                SqlCeCommand cmd = new SqlCeCommand(strSql, GlobalClass.cnMaster);
                cmd.Parameters.AddWithValue("ItemId", ItemID);
                using (cmd)
                using (SqlCeDataReader rst = cmd.ExecuteReader())
                {
                while (rst.Read())
                {
                    DataRow theRow = MyDS.Tables[0].NewRow();
                    
                    theRow["SubID"] = SubID;
                    // DBID is taken from the source row, while the existence checks in the callers
                    // use GlobalClass.DBID.
                    theRow["DBID"] = rst["DBID"];
                    theRow["ItemId"] = rst["ItemId"];
                    theRow["EBDescr"] = rst["EBDescr"];
                    theRow["EFDescr"] = rst["EFDescr"];
                    theRow["EUnit"] = rst["EUnit"];
                    theRow["HFDescr"] = rst["HFDescr"];
                    theRow["HUnit"] = rst["HUnit"];
                    theRow["NUnit"] = rst["NUnit"];
                    theRow["NAUnit"] = rst["NAUnit"];
                    theRow["Price"] = rst["Price"];
                    // When AAESNO is "KERALA", the three prices are left empty; otherwise all
                    // three start from the source Price.
                    if (GlobalClass.AAESNO.Equals("KERALA"))
                    {
                        theRow["OriginalPrice"] = DBNull.Value;
                        theRow["JustPrice"] = DBNull.Value;
                        theRow["AgreedPrice"] = DBNull.Value;
                    }
                    else
                    {
                        theRow["OriginalPrice"] = rst["Price"];
                        theRow["JustPrice"] = rst["Price"];
                        theRow["AgreedPrice"] = rst["Price"];
                    }
                    theRow["Analysis"] = rst["Analysis"];
                    theRow["GroupId"] = rst["GroupId"];
                    theRow["GorI"] = rst["GorI"];
                    theRow["Special"] = 0;
                    theRow["SortId"] = rst["SortId"];
                    theRow["SRItem"] = rst["SRItem"];
                    // Only GorI 5 items get a rate text: SR when SRItem is true, otherwise MR. A
                    // Special item becomes DR and has SRItem set to 1, which overrides both.
                    if (rst["GorI"].ToString().Equals("5"))
                    {
                        if (Convert.ToBoolean(rst["SRItem"]))
                        {
                            theRow["OrgAmtText"] = "SR";
                        }
                        else
                        {
                            theRow["OrgAmtText"] = "MR";
                        }
                        if (Convert.ToBoolean(rst["Special"]))
                        {
                            theRow["SRItem"] = 1;
                            theRow["OrgAmtText"] = "DR";
                        }
                    }
                    theRow["Cement"] = rst["Cement"];
                    theRow["Wcement"] = rst["Wcement"];
                    theRow["Bitumen"] = rst["Bitumen"];
                    theRow["LeadUnit"] = rst["LeadUnit"];
                    theRow["LeadType"] = rst["LeadType"];
                    theRow["R1"] = rst["R1"];
                    theRow["R2"] = rst["R2"];
                    theRow["R3"] = rst["R3"];
                    theRow["R4"] = rst["R4"];
                    theRow["R5"] = rst["R5"];
                    theRow["R10"] = rst["R10"];
                    theRow["R20"] = rst["R20"];
                    theRow["R21"] = rst["R21"];
                    theRow["R500"] = rst["R500"];
                    theRow["R550"] = rst["R550"];
                    theRow["CementItem"] = rst["CementItem"];
                    theRow["Occurs"] = occurs;
                    /*
                     * Added to be same in Subhead and Lineitem
                     * Later while updating the changes are reflected separately
                     */
                    if (this.srcTable == "EstItems")
                    {
                        theRow["Qty"] = rst["Qty"];
                        theRow["Lead"] = rst["Lead"];
                        theRow["OriginalPrice"] = rst["OriginalPrice"];
                        theRow["OriginalAmount"] = rst["OriginalAmount"];
                        theRow["JustAmount"] = rst["JustAmount"];
                        theRow["AgreedAmount"] = rst["AgreedAmount"];
                    }
                    if(toTable == "EstItems")
                    {
                        // Line items record the subhead they came from, which is the global
                        // current subhead and not the SubID argument.
                        theRow["FromSubID"] = GlobalClass.subID;
                        if (rst["GorI"].ToString().Equals("5"))
                        {
                            theRow["Just"] = 1;
                        }
                    }
                    MyDS.Tables[0].Rows.Add(theRow);
                }
                }
                // The rows are inserted only here, so an error while reading leaves the
                // destination table unchanged.
                MyDA.Update(MyDS, toTable);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "addSubHead1");
            }
        }
        /// <summary>
        /// Adds the parent item of every GorI 5 item in the subhead, where the parent is the ItemID
        /// up to the first dot; for example, "12.3.4" gives "12".
        /// </summary>
        public void addMissingSHead(string tableName, long SubID)
        {
            try
            {
                string strSql = "";
                strSql = strSql + "Select ItemID From " + tableName;
                // The items are looked up with the SubID argument, and their parents are added
                // under the same SubID.
                strSql = strSql + " WHERE SubID = @SubID And GorI = 5 ";
                strSql = strSql + " ORDER BY ID";
                SqlCeCommand aCMD = new SqlCeCommand(strSql, GlobalClass.cnEstCurrent);
                aCMD.Parameters.AddWithValue("SubID", SubID);
                DataTable theTab = new DataTable();
                using (aCMD)
                using (SqlCeDataReader aRST = aCMD.ExecuteReader())
                {
                // The reader is loaded into a table and closed before any inserts, so addSubHead
                // can use the same connection.
                theTab.Load(aRST);
                aRST.Close();
                }

                string lItemID, rItemID;
                string[] itemIDs;
                foreach (DataRow aRow in theTab.Rows)
                {
                    lItemID = aRow["ItemID"].ToString();
                    itemIDs = lItemID.Split('.');
                    rItemID = itemIDs[0];
                    // Each parent is written before the next row is handled, so a second child of
                    // the same parent finds the parent and adds nothing.
                    addSubHead(tableName, SubID, rItemID);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "addMissingSHead");
            }
        }

        #region To check if Item exists
        /*
         * in EstCurrent
         */
        public bool ItemFound(string SortID, string tab)
        {
            // Counts rows of tab in the current subhead and DBID with this SortID. It returns
            // false when there is no match and also when the query fails.
            bool FFound = false;
            try
            {
                string strSql = "Select Count(*) Cnt From " + tab + " Where SubID = @SubID And DBID = @DBID And SortID = @SortID";
                SqlCeCommand cmd = new SqlCeCommand(strSql, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("SubId", GlobalClass.subID);
                cmd.Parameters.AddWithValue("DBId", GlobalClass.DBID);
                cmd.Parameters.AddWithValue("SortId", SortID);
                object ret = cmd.ExecuteScalar();
                cmd.Dispose();
                int occurs = int.Parse(ret.ToString());
                if (occurs > 0)
                {
                    FFound = true;
                }
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ItemFound");
            }
            return FFound;
        }

        #endregion
    }
}
