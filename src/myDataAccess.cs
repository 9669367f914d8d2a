/*
 * Reads and changes the rate databases that sit side by side in one master SQL Server Compact
 * store, where each database's tables carry its ID as a suffix (Items, Analysis, Materials,
 * ItemHier, MarketRates, Forms). Most methods build the table name from a passed DBID or from
 * GlobalClass.DBID, then run one command on the shared GlobalClass connections and hand back a
 * scalar, a flag or a DataTable. The ID methods read the current maximum and return the next
 * number. updateAnalLevel rewrites AnalysisLevel in a fixed order of steps. The password methods
 * read and update the Branch table through GlobalClass.cnEstimate, and checkPassword records the
 * matched role in GlobalClass.userType.
 */
using System;
using System.Text;
using System.Data.SqlServerCe;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace Esta12
{
    /// <summary>
    /// Holds no state of its own, and every call creates and disposes its own commands. The
    /// connections it uses come from GlobalClass and must already be open, because no method here
    /// opens or closes them.
    /// </summary>
    class myDataAccess
    {
        /// <summary>
        /// Counts the rows in Analysis plus toDBId whose ItemId matches, and returns true on any
        /// match. Errors are shown in a message box titled "AnalysisExists" and then thrown again,
        /// so callers can tell a failure from "no analysis".
        /// </summary>
        public bool AnalysisExists(string toDBId, string ItemId)
        {
            bool retValue = false;
            try
            {
                string sqlStr = "Select Count(*) RCnt From Analysis" + toDBId + " WHERE ItemId = @ItemId";

                SqlCeCommand cmd = new SqlCeCommand(sqlStr, GlobalClass.cnMaster);
                cmd.Parameters.AddWithValue("ItemId", ItemId);
                object obj = cmd.ExecuteScalar();
                cmd.Dispose();
                // Count(*) arrives boxed, and Convert.ToInt16 turns it into a number for the
                // comparison.
                Int16 iCnt = Convert.ToInt16(obj);
                if (iCnt > 0)
                {
                    retValue = true;
                }

            }
            catch (System.Exception e)
            {
                MessageBox.Show(e.Message, "AnalysisExists");
                throw;
            }

            return retValue;
        }
        /// <summary>
        /// Asks information_schema whether a table named "Forms" followed by DBName exists. For
        /// example, DBName "C2013" looks for the table FormsC2013.
        /// </summary>
        public bool formsExists(string DBName)
        {
            bool retValue = false;
            try
            {
                string mySelectQuery = "";
                mySelectQuery = "Select Count(*) cnt From information_schema.tables Where table_name = 'Forms" + DBName + "'";
                SqlCeCommand cmd = new SqlCeCommand(mySelectQuery, GlobalClass.cnMaster);

                Object obj = cmd.ExecuteScalar();
                cmd.Dispose();

                // ExecuteScalar returns the count as an object, so it goes through its text form
                // before the comparison.
                long cnt = long.Parse(obj.ToString());
                if (cnt >= 1)
                {
                    retValue = true;
                }

            }
            catch (System.Exception e)
            {
                throw e;
            }

            return retValue;
        }
        /// <summary>
        /// Walks every DBID in DBNames and has clDBNames create the Forms table for each one,
        /// skipping every ID whose first letter is "P".
        /// </summary>
        public void doCreateForms()
        {
            try
            {
                string xDBNo = "";
                string mySQL = "Select DBID From DBNames";
                SqlCeCommand cmd = new SqlCeCommand(mySQL, GlobalClass.cnMaster);
                SqlCeDataReader rd = cmd.ExecuteReader();
                clDBNames obj = new clDBNames();
                while (rd.Read())
                {
                    xDBNo = rd["DBID"].ToString();
                    if (!xDBNo.Substring(0, 1).Equals("P"))
                    {
                        obj.doCreateForms(xDBNo);
                    }
                }
                rd.Close();
                cmd.Dispose();

            }
            catch (System.Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Returns MatId and ItemID pairs from the named Analysis table, ordered by SortID. An
        /// empty matID means no filter, so every analysis row comes back.
        /// </summary>
        public DataTable getMaterialsInAnal(string DBName, string matID)
        {
            DataTable dt = new DataTable();
            try
            {
                DataSet ds = new DataSet();
                string mySelect = "";
                mySelect += "SELECT MatId, ItemID ";
                mySelect += "FROM Analysis" + DBName;
                if (!matID.Equals(string.Empty))
                {
                    mySelect += " Where matID = @matID";
                }
                mySelect += " Order By SortID";
                SqlCeDataAdapter adp = new SqlCeDataAdapter(mySelect, GlobalClass.cnsMaster);
                // The parameter is added only when the Where clause above added @matID, so the SQL
                // and the parameter list stay in step.
                if (!matID.Equals(string.Empty))
                {
                    adp.SelectCommand.Parameters.AddWithValue("matID", matID);
                }
                adp.Fill(ds);
                adp.Dispose();
                dt = ds.Tables[0];
            }
            catch (System.Exception e)
            {
                throw e;
            }
            return dt;
        }

        public bool ItemExists(string ItemID, string tab, bool item)
        {
            bool retValue = false;
            try
            {
                string sqlStr = "Select Count(*) Cnt From " + tab + " Where ";
                if (item)
                {
                    sqlStr += "ItemID = @ItemID";
                }
                else
                {
                    sqlStr += "MatID = @ItemID";
                }
                SqlCeCommand cmd = new SqlCeCommand(sqlStr, GlobalClass.cnMaster);
                cmd.Parameters.AddWithValue("ItemID", ItemID);
                object obj = cmd.ExecuteScalar();
                cmd.Dispose();
                int recCnt = int.Parse(obj.ToString());
                if (recCnt > 0)
                {
                    retValue = true;
                }
                cmd.Dispose();
            }
            catch (System.Exception e)
            {
                MessageBox.Show(e.Message, "ItemExists");
                throw;
            }

            return retValue;
        }
        /// <summary>
        /// Returns the DBID that DBNames marks with Defa=1. When no row is marked, ExecuteScalar
        /// yields null and the ToString call throws.
        /// </summary>
        public string GetDefaultDB()
        {
            string retValue = "";
            try
            {
                string sql = "Select DBID From DBNames Where Defa=1";
                SqlCeCommand cmd = new SqlCeCommand(sql, GlobalClass.cnMaster);
                retValue = cmd.ExecuteScalar().ToString();
                cmd.Dispose();
            }
            catch (System.Exception e)
            {
                throw e;
            }
            return retValue;
        }
        /// <summary>
        /// Clears the default flag on every DBNames row and then sets it on the one given. The two
        /// updates must run in this order so that at most one row ends up marked. If DBID matches
        /// no row, no database is left as default.
        /// </summary>
        public void ChangeDefaultDB(string DBID)
        {
            try
            {
                string sql = "Update DBNames Set Defa = 0";
                SqlCeCommand cmd = new SqlCeCommand(sql, GlobalClass.cnMaster);
                cmd.ExecuteNonQuery();
                sql = "Update DBNames Set Defa = 1 Where DBID=@DBID";
                cmd.CommandText = sql;
                // A null DBID is bound as an empty string, which matches no row.
                cmd.Parameters.AddWithValue("DBID", DBID ?? string.Empty);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Returns true when any SortID in the Items table of this database contains a dot.
        /// </summary>
        public bool dotExistsInSortID(string DBName)
        {
            bool retValue = false;
            try
            {
                string mySelectQuery = "";
                mySelectQuery = "Select Count(*) cnt From Items" + DBName + " Where SortID Like '%.%' ";
                SqlCeCommand cmd = new SqlCeCommand(mySelectQuery, GlobalClass.cnMaster);

                Object obj = cmd.ExecuteScalar();
                cmd.Dispose();

                long cnt = long.Parse(obj.ToString());
                if (cnt >= 1)
                {
                    retValue = true;
                }

            }
            catch (System.Exception e)
            {
                throw e;
            }

            return retValue;
        }
        /// <summary>
        /// Rebuilds SortID in the Items table of this database by running clsSortID.SortID on each
        /// distinct ItemID.
        /// </summary>
        public void makeNewSortIDI(string DBID)
        {
            clsSortID so = new clsSortID();
            string xItemID;
            string xSortID;
            string mySQL = "Select Distinct ItemID From Items" + DBID;

            SqlCeCommand cmdX = new SqlCeCommand();
            cmdX.Connection = GlobalClass.cnMaster;

            SqlCeCommand cmd = new SqlCeCommand(mySQL, GlobalClass.cnMaster);

            SqlCeDataReader rd = cmd.ExecuteReader();
            DataTable dt = new DataTable();
            // All IDs are loaded into a DataTable and the reader is closed before any update runs,
            // so the updates never overlap an open reader on the same connection.
            dt.Load(rd);
            rd.Close();
            cmd.Dispose();

            foreach (DataRow row in dt.Rows)
            {
                xItemID = row["ItemID"].ToString();
                xSortID = so.SortID(xItemID);
                cmdX.CommandText = "Update Items" + DBID + " Set SortID=@SortID Where ItemID=@ItemID";
                // The same command is reused for each row, so the parameters from the previous row
                // are cleared first.
                cmdX.Parameters.Clear();
                // A null SortID result is stored as an empty string.
                cmdX.Parameters.AddWithValue("SortID", xSortID ?? string.Empty);
                cmdX.Parameters.AddWithValue("ItemID", xItemID);
                cmdX.ExecuteNonQuery();
            }
            cmdX.Dispose();
        }
        /// <summary>
        /// Does the same as makeNewSortIDI, but takes the ItemIDs from the Analysis table. It
        /// writes each computed SortID to both ItemHier and Analysis, so the two tables keep the
        /// same key for an item.
        /// </summary>
        public void makeNewSortIDA(string DBID)
        {
            clsSortID so = new clsSortID();
            string xItemID;
            string xSortID;
            string mySQL = "Select Distinct ItemID From Analysis" + DBID;

            SqlCeCommand cmdX = new SqlCeCommand();
            cmdX.Connection = GlobalClass.cnMaster;

            SqlCeCommand cmd = new SqlCeCommand(mySQL, GlobalClass.cnMaster);

            SqlCeDataReader rd = cmd.ExecuteReader();
            DataTable dt = new DataTable();
            dt.Load(rd);
            rd.Close();
            cmd.Dispose();

            foreach (DataRow row in dt.Rows)
            {
                xItemID = row["ItemID"].ToString();
                xSortID = so.SortID(xItemID);
                cmdX.Parameters.Clear();
                cmdX.Parameters.AddWithValue("SortID", xSortID ?? string.Empty);
                cmdX.Parameters.AddWithValue("ItemID", xItemID);
                // Both updates share the parameters bound just above, and only CommandText changes
                // between them.
                cmdX.CommandText = "Update ItemHier" + DBID + " Set SortID=@SortID Where ItemID=@ItemID";
                cmdX.ExecuteNonQuery();

                cmdX.CommandText = "Update Analysis" + DBID + " Set SortID=@SortID Where ItemID=@ItemID";
                cmdX.ExecuteNonQuery();
            }
            cmdX.Dispose();
        }
        /// <summary>
        /// Returns true when any row in the Items table of this database has GorI equal to '5'.
        /// </summary>
        public bool gori5Exists(string DBName)
        {
            bool retValue = false;
            try
            {
                string mySelectQuery = "";
                mySelectQuery = "Select Count(*) cnt From Items" + DBName + " Where GorI = '5'";
                SqlCeCommand cmd = new SqlCeCommand(mySelectQuery, GlobalClass.cnMaster);

                Object obj = cmd.ExecuteScalar();
                cmd.Dispose();

                long cnt = long.Parse(obj.ToString());
                if (cnt >= 1)
                {
                    retValue = true;
                }

            }
            catch (System.Exception e)
            {
                throw e;
            }

            return retValue;
        }
        /// <summary>
        /// Returns true when any row in tabName carries a DBID other than GlobalClass.DBID. A null
        /// GlobalClass.DBID is compared as an empty string.
        /// </summary>
        public bool dbidNotOk(string tabName)
        {
            bool retValue = false;
            try
            {
                string mySelectQuery = "";
                mySelectQuery = "Select Count(*) cnt From " + tabName + " Where DBID != @DBID";
                SqlCeCommand cmd = new SqlCeCommand(mySelectQuery, GlobalClass.cnMaster);
                cmd.Parameters.AddWithValue("DBID", GlobalClass.DBID ?? string.Empty);

                Object obj = cmd.ExecuteScalar();
                cmd.Dispose();

                long cnt = long.Parse(obj.ToString());
                if (cnt >= 1)
                {
                    retValue = true;
                }

            }
            catch (System.Exception e)
            {
                throw e;
            }

            return retValue;
        }
        /// <summary>
        /// Stamps every row of tabName with GlobalClass.DBID, so that dbidNotOk returns false
        /// afterwards for that table.
        /// </summary>
        public void makeDBIDOk(string tabName)
        {
            try
            {

                string mySQL = "Update " + tabName + " Set DBID = @DBID";
                SqlCeCommand cmd = new SqlCeCommand(mySQL, GlobalClass.cnMaster);
                cmd.Parameters.AddWithValue("DBID", GlobalClass.DBID ?? string.Empty);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Changes every GorI value of '4' into '5' in the Items table of this database. When DBID
        /// is "C2013" the update is built but never run.
        /// </summary>
        public void doChangeGorI4to5(string DBID)
        {
            try
            {
                SqlCeCommand cmd = new SqlCeCommand();
                cmd.Connection = GlobalClass.cnMaster;
                string sql = "Update Items" + DBID + " Set GorI = '5' Where GorI = '4'";
                cmd.CommandText = sql;
                if (!DBID.Equals("C2013")) cmd.ExecuteNonQuery();
                cmd.Dispose();

            }
            catch (System.Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Adds each DBID in DBNames to the combo box and selects the one whose Defa flag is set.
        /// Sorting by Defa descending puts the default first. Unless boolAll is true, "P2007" is
        /// left out. Items are appended to whatever the combo already holds.
        /// </summary>
        public void loadLvw(ToolStripComboBox cbEst, bool boolAll)
        {
            try
            {
                string sql = "Select DBID, Defa From DBNames ";
                if (!boolAll) sql += "Where DBID != 'P2007' ";
                sql += "Order By Defa Desc";
                SqlCeCommand xCommand = new SqlCeCommand(sql, GlobalClass.cnMaster);
                SqlCeDataReader dr = xCommand.ExecuteReader();
                while (dr.Read())
                {
                    cbEst.Items.Add(dr["DBID"].ToString());
                    if (Convert.ToBoolean(dr["Defa"]))
                    {
                        cbEst.SelectedItem = dr["DBID"].ToString();
                    }
                }
                dr.Close();
                xCommand.Dispose();
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Runs the same query as the combo overload, DBID only, and returns it as a DataTable for
        /// callers that bind it themselves.
        /// </summary>
        public DataTable loadLvw(bool boolAll)
        {
            try
            {
                string sql = "Select DBID From DBNames ";
                if (!boolAll) sql += "Where DBID != 'P2007' ";
                sql += "Order By Defa Desc";
                SqlCeDataAdapter adp = new SqlCeDataAdapter(sql, GlobalClass.cnsMaster);
                DataSet ds = new DataSet();
                adp.Fill(ds);
                return ds.Tables[0];
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Fills the combo with the file names in GlobalClass.EstPath, leaving out the file named
        /// GlobalClass.estName. It selects the first entry when any exist. Errors are shown in a
        /// message box instead of being thrown.
        /// </summary>
        public void loadLvwEst(ToolStripComboBox cbEst)
        {
            try
            {
                DirectoryInfo di = new DirectoryInfo(GlobalClass.EstPath);
                FileInfo[] aryFi = di.GetFiles();
                cbEst.Items.Clear();
                foreach (FileInfo fi in aryFi)
                {
                    if (fi.Name != GlobalClass.estName) cbEst.Items.Add(fi.Name);
                }
                if (cbEst.Items.Count > 0)
                {
                    cbEst.SelectedIndex = 0;
                }
            }
            catch (System.Exception e)
            {
                MessageBox.Show(e.Message, "loadLvw");
            }
        }
        /// <summary>
        /// Returns SuperPW from the first Branch row through cnEstimate. Exceptions are not caught
        /// here.
        /// </summary>
        public string getPassword()
        {
            string retValue = "";
            SqlCeCommand cmd = new SqlCeCommand("Select SuperPW from Branch", GlobalClass.cnEstimate);
            retValue = cmd.ExecuteScalar().ToString();
            cmd.Dispose();
            return retValue;
        }
        /// <summary>
        /// Compares the given text, ignoring case, with SuperPW first and then UserPW. The role
        /// becomes "S" when SuperPW matches, "U" when UserPW matches, and "I" otherwise. Every
        /// Branch row is read, and the last row decides the result. With no rows the role stays
        /// "I". The role is stored in GlobalClass.userType before the method returns, and the
        /// result is false only for "I".
        /// </summary>
        public bool checkPassword(string myPassword)
        {
            string xType = "I";
            try
            {
                SqlCeCommand cmd = new SqlCeCommand("Select SuperPW, UserPW from Branch", GlobalClass.cnEstimate);
                SqlCeDataReader rd = cmd.ExecuteReader();
                while (rd.Read())
                {
                    // Both sides are upper-cased, so "Admin" and "ADMIN" count as equal.
                    if (rd.GetString(0).ToUpper() == myPassword.ToUpper())
                    {
                        xType = "S";
                    }
                    else if (rd.GetString(1).ToUpper() == myPassword.ToUpper())
                    {
                        xType = "U";
                    }
                    else
                    {
                        xType = "I";
                    }
                }
                rd.Close();
                cmd.Dispose();

            }
            catch (System.Exception e)
            {
                throw e;
            }

            GlobalClass.userType = xType;

            if (xType == "I") return false;
            return true;
        }
        /// <summary>
        /// Sets SuperPW on every Branch row, because the update has no Where clause.
        /// </summary>
        public void UpdateAdminPassword(string myPassword)
        {
            try
            {
                SqlCeCommand cmd = new SqlCeCommand("Update Branch Set SuperPW = @myPassword ", GlobalClass.cnEstimate);
                cmd.Parameters.AddWithValue("myPassword", myPassword);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Sets UserPW on every Branch row, just as UpdateAdminPassword does for SuperPW.
        /// </summary>
        public void UpdateUserPassword(string myPassword)
        {
            try
            {
                SqlCeCommand cmd = new SqlCeCommand("Update Branch Set UserPW = @myPassword ", GlobalClass.cnEstimate);
                cmd.Parameters.AddWithValue("myPassword", myPassword);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Lists materials of the current database. When nsOnly is true, only rows with SRItem = 0
        /// come back and Typ is ignored. Otherwise a Typ of 0 returns every type, and any other
        /// value filters on Type. Because Typ is a Byte, only digits reach the SQL.
        /// </summary>
        public DataTable getMaterials(Byte Typ, bool nsOnly)
        {
            DataTable dt = new DataTable();
            try
            {
                DataSet ds = new DataSet();
                string mySelect = "";
                mySelect += "SELECT MatId, MatName, Price, NUnit, Unit, SRItem, Cat ";
                mySelect += "FROM Materials" + GlobalClass.DBID;
                if (nsOnly)
                {
                    mySelect += " Where SRItem = 0 ";
                }
                else
                {
                    if (Typ != 0)
                    {
                        mySelect += " Where Type = " + Typ.ToString();
                    }
                }
                // For "Morth", MatId is sorted as text. For every other database it is cast to
                // int, so that "9" sorts before "10", and every MatId there must hold digits for
                // the cast to work.
                if (GlobalClass.DBID == "Morth")
                {
                    mySelect += " Order By matid ";
                }
                else
                {
                    mySelect += " Order By cast(matid as int)";
                }
                SqlCeDataAdapter adp = new SqlCeDataAdapter(mySelect, GlobalClass.cnMaster);
                adp.Fill(ds);
                adp.Dispose();
                dt = ds.Tables[0];
            }
            catch (System.Exception e)
            {
                throw e;
            }
            return dt;
        }
        /// <summary>
        /// Searches materials of the current database with LIKE. A srchFor of 1 searches MatId and
        /// any other value searches MatName. The results are sorted the same way as in the other
        /// overload.
        /// </summary>
        public DataTable getMaterials(Byte srchFor, string str2Srch4, bool startWith)
        {
            DataTable dt = new DataTable();
            try
            {
                DataSet ds = new DataSet();
                string mySelect = "";
                mySelect += "SELECT MatId, MatName, Price, NUnit, Unit, Cat ";
                mySelect += "FROM Materials" + GlobalClass.DBID + " Where ";
                if (srchFor == 1)
                {
                    mySelect += "MatId Like @str2Srch4";
                }
                else
                {
                    mySelect += "MatName Like @str2Srch4";
                }
                if (GlobalClass.DBID == "Morth")
                {
                    mySelect += " Order By matid";
                }
                else
                {
                    mySelect += " Order By cast(matid as int)";
                }

                SqlCeDataAdapter adp = new SqlCeDataAdapter(mySelect, GlobalClass.cnMaster);
                // When startWith is true, "abc" becomes "abc%", a prefix match. Otherwise it
                // becomes "%abc%", which matches the text anywhere.
                adp.SelectCommand.Parameters.AddWithValue("str2Srch4", startWith ? str2Srch4 + "%" : "%" + str2Srch4 + "%");
                adp.Fill(ds);
                adp.Dispose();
                dt = ds.Tables[0];
            }
            catch (System.Exception e)
            {
                throw e;
            }
            return dt;
        }
        /// <summary>
        /// Proposes the next sub-head number: one more than the highest SortID among rows with Gori
        /// = 1, but never below 50. A maximum of "37" gives 38, which is raised to 50, and "62"
        /// gives 63. When no such row exists, Max returns DBNull, whose text is empty, so
        /// long.Parse throws.
        /// </summary>
        public string NewSubHead()
        {
            try
            {
                string mySQL = "Select Max(Sortid) LastSHead From Items" + GlobalClass.DBID + "  Where Gori = 1";
                SqlCeCommand cmd = new SqlCeCommand(mySQL, GlobalClass.cnMaster);
                object obj = cmd.ExecuteScalar();
                cmd.Dispose();
                string x1 = obj.ToString();
                long x2 = long.Parse(obj.ToString()) + 1;
                if (x2 < 50)
                {
                    x2 = 50;
                }

                return x2.ToString();
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Deletes a sub-head by SortID, but only when no other row shares its prefix. The Like
        /// count includes the sub-head's own row, so a count of 1 means it stands alone. After the
        /// Items row, it deletes the ItemHier row and then calls cEditItem.delAnalysis with the
        /// same SortID.
        /// </summary>
        public void delSHead(string SortID)
        {
            try
            {
                string mySQL = "";
                mySQL = "Select Count(*) cnt From Items" + GlobalClass.DBID + " Where SortID Like @SortIDLike";
                SqlCeCommand cmd = new SqlCeCommand(mySQL, GlobalClass.cnMaster);
                cmd.Parameters.AddWithValue("SortIDLike", SortID + "%");
                object obj = cmd.ExecuteScalar();
                cmd.Dispose();
                long recCnt = long.Parse(obj.ToString());
                if (recCnt > 1)
                {
                    // Throwing here stops the method before any delete runs, so nothing is
                    // removed.
                    throw new System.Exception("Sub-head contains items, you cannot delete");
                }
                mySQL = "Delete From Items" + GlobalClass.DBID + "  Where SortID = @SortID";
                cmd = new SqlCeCommand(mySQL, GlobalClass.cnMaster);
                cmd.Parameters.AddWithValue("SortID", SortID);
                cmd.ExecuteNonQuery();
                mySQL = "Delete From ItemHier" + GlobalClass.DBID + "  Where SortID = @SortID";
                cmd.CommandText = mySQL;
                cmd.ExecuteNonQuery();

                cEditItem x = new cEditItem();
                x.delAnalysis(SortID);
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Inserts a row into Items of the current database with its SortId computed from ItemId by
        /// clsSortID. EFDescr is written to both EFDescr and EBDescr, and CementItem is set to 0.
        /// GorI comes from the caller.
        /// </summary>
        public void addSubHead(string ItemId, string EFDescr, string GroupId, Byte gOrI)
        {
            try
            {
                string DBId = GlobalClass.DBID;
                string mySql = "";
                clsSortID so = new clsSortID();
                string SortId = so.SortID(ItemId);
                mySql = "";
                mySql += " Insert Into Items" + GlobalClass.DBID + " (DBID, ItemId, EFDescr, EBDescr, GroupId, GorI, SortId, CementItem) ";
                mySql += " Values(@DBId, @ItemId, @EFDescr, @EFDescr, @GroupId, @GorI, @SortId, @CementItem)";
                SqlCeCommand cmd = new SqlCeCommand(mySql, GlobalClass.cnMaster);
                cmd.CommandText = mySql;
                cmd.Parameters.AddWithValue("DBId", DBId);
                cmd.Parameters.AddWithValue("ItemId", ItemId);
                cmd.Parameters.AddWithValue("EFDescr", EFDescr);
                cmd.Parameters.AddWithValue("EBDescr", EFDescr);
                cmd.Parameters.AddWithValue("GroupId", GroupId);
                cmd.Parameters.AddWithValue("GorI", gOrI);
                cmd.Parameters.AddWithValue("SortId", SortId);
                cmd.Parameters.AddWithValue("CementItem", 0);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Changes only EFDescr for the matching ItemId within the current DBID. EBDescr keeps the
        /// value it got when the row was inserted.
        /// </summary>
        public void updateSubHead(string ItemId, string EFDescr)
        {
            try
            {
                string DBId = GlobalClass.DBID;
                string mySql = "";
                mySql = "Update Items" + GlobalClass.DBID + " Set EFDescr = @EFDescr Where DBId = @DBId And ItemId = @ItemId";
                SqlCeCommand cmd = new SqlCeCommand(mySql, GlobalClass.cnMaster);
                cmd.CommandText = mySql;
                cmd.Parameters.AddWithValue("DBId", DBId);
                cmd.Parameters.AddWithValue("ItemId", ItemId);
                cmd.Parameters.AddWithValue("EFDescr", EFDescr);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Returns the Items rows of the current database whose GorI is at or below gori, ordered
        /// by SortID. A gori of 1, for example, returns only rows with GorI 1 or lower.
        /// </summary>
        public DataTable getMainSub(Byte gori)
        {
            try
            {
                string mySql = "Select SortID, ItemID, EFDescr, SRItem From Items" + GlobalClass.DBID + " Where GorI <= " + gori.ToString() + " Order By SortID";
                DataSet ds = new DataSet();
                SqlCeDataAdapter adp = new SqlCeDataAdapter(mySql, GlobalClass.cnsMaster);
                adp.Fill(ds);
                adp.Dispose();
                return ds.Tables[0];
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Returns only the last segment of the next child ID under the given parent, not the full
        /// ID. It takes the child with the highest SortID matching under + ".%". For under "3.2"
        /// with top child "3.2.14", ptr is 1, aryItem[2] is "14", and the result is "15". When the
        /// parent has no children, the result is "1". When the parent's SRItem is true, the number
        /// is raised to at least 500 for a one-part parent such as "7", and to at least 50 for
        /// deeper parents.
        /// </summary>
        public string NewItemID(string under)
        {
            try
            {
                long itmno = 1;
                string itemid = "";
                // Line breaks are removed only for the LIKE pattern. The SRItem lookup below uses
                // under exactly as given.
                string mian = under.Replace("\n", string.Empty);
                string SQL = "Select ItemID From Items" + GlobalClass.DBID + " Where ItemID Like @mian Order By SortID Desc";
                SqlCeCommand cmd = new SqlCeCommand(SQL, GlobalClass.cnMaster);
                cmd.Parameters.AddWithValue("mian", mian + ".%");
                SqlCeDataReader rd = cmd.ExecuteReader();
                while (rd.Read())
                {
                    itemid = rd["ItemID"].ToString();
                    // Only the first row matters, because the query is sorted by SortID
                    // descending.
                    break;
                }
                rd.Close();

                SQL = "Select SRItem From Items" + GlobalClass.DBID + " Where ItemID = @under";
                cmd.CommandText = SQL;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("under", under);
                rd = cmd.ExecuteReader();
                bool xSR = false;
                while (rd.Read())
                {
                    // The bit value's text ("True" or "False") is parsed back into a bool. When
                    // the parent row is missing, xSR stays false.
                    xSR = Convert.ToBoolean(rd["SRItem"].ToString());
                }
                rd.Close();
                cmd.Dispose();

                if(!itemid.Equals(string.Empty))
                {
                    string[] aryUnder = under.Split('.');
                    int ptr = aryUnder.Length-1;
                    string[] aryItem = itemid.Split('.');
                    int P = aryItem.Length;
                    string NewN = aryItem[ptr + 1];
                    itmno = long.Parse(NewN) + 1;

                    if (xSR)
                    {
                        if (aryUnder.Length == 1)
                        {
                            if (itmno < 500)
                            {
                                itmno = 500;
                            }
                        }
                        else
                        {
                            if (itmno < 50)
                            {
                                itmno = 50;
                            }
                        }
                    }
                }
                return itmno.ToString();
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Returns one more than the highest numeric MatId, never below 10001. A maximum of 10457
        /// gives 10458, and a maximum of 250 gives 251, which is raised to 10001. An empty
        /// Materials table returns DBNull, whose text is empty, so the start value of 10001 stands.
        /// </summary>
        public string NewMatID()
        {
            try
            {
                string mySql = "Select max(cast(MatId as int)) NextID From Materials" + GlobalClass.DBID + "";
                SqlCeCommand cmd = new SqlCeCommand(mySql, GlobalClass.cnMaster);
                object obj = cmd.ExecuteScalar();
                cmd.Dispose();

                string t1 = obj.ToString();
                long x2 = 10001;
                if (t1 != string.Empty)
                {
                    x2 = long.Parse(obj.ToString()) + 1;
                }
                if (x2 < 10001)
                {
                    x2 = 10001;
                }
                return x2.ToString();
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Returns the rows with GorI = 1, ordered by SortID. Their SortID is the numeric key that
        /// NewSubHead extends.
        /// </summary>
        public DataTable getSubHeads()
        {
            try
            {
                string mySql = "Select SortID, ItemID, EFDescr, SRItem From Items" + GlobalClass.DBID + " Where GorI = 1 Order By SortID";
                DataSet ds = new DataSet();
                SqlCeCommand cmd = new SqlCeCommand(mySql, GlobalClass.cnMaster);
                SqlCeDataAdapter adp = new SqlCeDataAdapter(cmd);
                adp.Fill(ds);
                adp.Dispose();
                return ds.Tables[0];
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Returns the rows of the current Items table with SrItem = 0, ordered by SortID.
        /// </summary>
        public DataTable getNSItems()
        {
            try
            {
                string mySql = "SELECT DBID, ItemId, EFDescr, Price FROM Items" + GlobalClass.DBID + " WHERE SrItem = 0 Order By SortID";
                DataSet ds = new DataSet();
                SqlCeCommand cmd = new SqlCeCommand(mySql, GlobalClass.cnMaster);
                SqlCeDataAdapter adp = new SqlCeDataAdapter(cmd);
                adp.Fill(ds);
                adp.Dispose();
                return ds.Tables[0];
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Returns the items whose ItemID starts with itemIDLike, leaving out rows with GorI 1. A
        /// constant column named Already holds 'A' on every row, so the returned table always has
        /// that column.
        /// </summary>
        public DataTable getItems4AddLike(string itemIDLike)
        {
            try
            {
                string mySql = "";
                mySql += "SELECT DBID, SortID, ItemId, EFDescr, Price, GorI, SRItem, LeadType, 'A' Already ";
                mySql += "FROM Items" + GlobalClass.DBID;
                mySql += " WHERE ItemID Like @itemIDLike and GorI <> 1 ";
                mySql += " Order By SortID";
                DataSet ds = new DataSet();
                SqlCeCommand cmd = new SqlCeCommand(mySql, GlobalClass.cnMaster);
                cmd.Parameters.AddWithValue("itemIDLike", itemIDLike + "%");
                SqlCeDataAdapter adp = new SqlCeDataAdapter(cmd);
                adp.Fill(ds);
                adp.Dispose();
                return ds.Tables[0];
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns the same columns as getItems4AddLike, but selects by GroupID instead of by ID
        /// prefix.
        /// </summary>
        public DataTable getItems4Add(int GroupID)
        {
            try
            {
                string mySql = "";
                mySql += "SELECT DBID, SortID, ItemId, EFDescr, Price, GorI, SRItem, LeadType, 'A' Already ";
                mySql += "FROM Items" + GlobalClass.DBID;
                mySql += " WHERE GroupID = @GroupID And GorI <> 1 ";
                mySql += " Order By SortID";
                DataSet ds = new DataSet();
                SqlCeCommand cmd = new SqlCeCommand(mySql, GlobalClass.cnMaster);
                cmd.Parameters.AddWithValue("GroupID", GroupID);
                SqlCeDataAdapter adp = new SqlCeDataAdapter(cmd);
                adp.Fill(ds);
                adp.Dispose();
                return ds.Tables[0];
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Deletes a material only when no Analysis row of the current database refers to it.
        /// Otherwise it throws before anything is removed. After the Materials row, it also deletes
        /// the material's rows in MarketRates.
        /// </summary>
        public void delMat(string MatID)
        {
            try
            {
                string mySQL = "";
                mySQL = "Select Count(*) cnt From Analysis" + GlobalClass.DBID + " Where MatID = @MatID";
                SqlCeCommand cmd = new SqlCeCommand(mySQL, GlobalClass.cnMaster);
                cmd.Parameters.AddWithValue("MatID", MatID ?? string.Empty);
                object obj = cmd.ExecuteScalar();
                cmd.Dispose();
                long recCnt = long.Parse(obj.ToString());
                if (recCnt > 0)
                {
                    throw new System.Exception("Material has been used in analysis, you cannot delete");
                }
                mySQL = "Delete From Materials" + GlobalClass.DBID + " Where MatID = @MatID";
                cmd = new SqlCeCommand(mySQL, GlobalClass.cnMaster);
                cmd.Parameters.AddWithValue("MatID", MatID);
                cmd.ExecuteNonQuery();
                mySQL = "Delete From MarketRates" + GlobalClass.DBID + " Where MatID = @MatID";
                cmd.CommandText = mySQL;
                cmd.ExecuteNonQuery();
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Recomputes AnalysisLevel for every row in Analysis of this database. The work tables L2
        /// to L5 are emptied first, and every row starts at level 1. Each pass takes the MatIds
        /// referenced with OffSetNo 20 or 21 by rows of the previous level and raises those items'
        /// own analysis rows one level. For example, if A's rows list B and B's rows list C, then B
        /// becomes 2 and C becomes 3. Levels stop at 5. Errors are shown in a message box, and
        /// updates already run stay in place.
        /// </summary>
        public void updateAnalLevel(string DBID)
        {
            try
            {
                string sql = "";
                SqlCeCommand cmd = new SqlCeCommand();

                cmd.Connection = GlobalClass.cnMaster;
                cmd.CommandText = "Delete L2";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "Delete L3";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "Delete L4";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "Delete L5";
                cmd.ExecuteNonQuery();

                sql = "Update Analysis" + DBID + " Set AnalysisLevel = 1 ";
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();

                // The first pass reads every row, since all rows are at level 1 at this point.
                sql = "Insert Into L2 select distinct matid from Analysis" + DBID + " where OffSetNo in (20, 21)";
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
                sql = "Update Analysis" + DBID + " set AnalysisLevel=2 Where ItemId in (Select MatId from L2)";
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();

                sql = "Insert Into L3 select distinct matid from Analysis" + DBID + "  where AnalysisLevel=2 And OffSetNo in (20, 21)";
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
                sql = "Update Analysis" + DBID + " set AnalysisLevel=3 Where ItemId in (Select MatId from L3)";
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();

                sql = "Insert Into L4 select distinct matid from Analysis" + DBID + "  where AnalysisLevel=3 And OffSetNo in (20, 21)";
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
                sql = "Update Analysis" + DBID + "  set AnalysisLevel=4 Where ItemId in (Select MatId from L4)";
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();

                sql = "Insert Into L5 select distinct matid from Analysis" + DBID + "  where AnalysisLevel=4 And OffSetNo in (20, 21)";
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
                sql = "Update Analysis" + DBID + " set AnalysisLevel=5 Where ItemId in (Select MatId from L5)";
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();

                // This runs after the passes, so it overwrites any level from 1 to 5 with 6 for
                // items that are also materials of type 4.
                cmd.CommandText = "Update Analysis" + DBID + " Set AnalysisLevel = 6 Where ItemID In (Select MatID from materials" + DBID + "  where type = 4)";
                cmd.ExecuteNonQuery();

                // The fixed ID lists come last, so levels 7 and 8 take precedence over everything
                // set before them.
                cmd.CommandText = "Update Analysis" + DBID + " Set AnalysisLevel = 7 Where ItemID In ('1.1.X', '1.1.Y', '1.1.Z', '1.2.A', '1.2.B', '1.2.C', '1.2.D')";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "Update Analysis" + DBID + " Set AnalysisLevel = 8 Where ItemID In ('1.1.A', '1.1.B', '1.1.C', '1.1.D', '1.1.E', '1.1.F', '1.1.G', '1.1.H')";
                cmd.ExecuteNonQuery();

                cmd.Dispose();

            }
            catch (System.Exception e)
            {
                MessageBox.Show(e.Message, "updateAnalLevel");
            }
        }
    }
}
