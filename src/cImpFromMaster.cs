/*
 * Copies rate items, their analysis lines and materials from a password-protected Access (Jet)
 * file into the SQL Server Compact tables whose names end in GlobalClass.DBID, then rewrites
 * material codes and offsets in those tables. doImport runs the steps in a fixed order. It opens
 * the Access connection, loads the destination Analysis and ItemHier tables into DataSets and
 * builds the code-to-item map. It then imports materials, imports items under one of two numbering
 * schemes and imports sub-analyses. Finally it pushes the buffered rows with saveDest and runs SQL
 * updates on the saved tables. Item rows and materials are written at once, but analysis lines
 * stay in dsAnalysis until saveDest. The shared reader rdrSrc carries the current source item row
 * from the item loops into impItemRow.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.Data.OleDb;
using System.Data;

using System.IO;

namespace Esta12
{
    /// <summary>
    /// One instance serves one import. Its connection, DataSets, adapters and code map are filled
    /// by doImport and never reset, so calling doImport twice on the same instance would add every
    /// pair to arrIDs a second time.
    /// </summary>
    class cImpFromMaster
    {
        /// <summary>
        /// Maps six-character source material codes to destination item IDs. initItemIDs fills it,
        /// and getItemId and domatid1 read it.
        /// </summary>
        private NameValueCollection arrIDs = new NameValueCollection();
        private cEditItem e = new cEditItem();
        private myDataAccess dbaccess = new myDataAccess();
        private clsSortID s = new clsSortID();

        /// <summary>
        /// The single Access connection used by every source read. OpenAccess opens it, and
        /// doImport closes it after saveDest.
        /// </summary>
        private OleDbConnection conAcc = new OleDbConnection();

        private DataSet dsItemHier = new DataSet();
        /// <summary>
        /// Receives every imported analysis line in its first table. The rows stay in memory until
        /// saveDest writes them through daAnalysis. openDest replaces the instance created here.
        /// </summary>
        private DataSet dsAnalysis = new DataSet();

        private string strCmd = "";

        /// <summary>
        /// Reader over the source Items rows. impItemRow reads the columns of whatever row it
        /// currently points at, so impItemRow must only be called from inside the item loops.
        /// </summary>
        private OleDbDataReader rdrSrc;

        /// <summary>
        /// The adapters and command builders are kept as fields because the builders generate the
        /// commands each adapter uses later in saveDest.
        /// </summary>
        private SqlCeDataAdapter daItemHier;
        private SqlCeCommandBuilder cmdBldrItemHier;

        private SqlCeDataAdapter daAnalysis;
        private SqlCeCommandBuilder cmdBldrAnalysis;

        /// <summary>
        /// impAnalAccess sets this to true when at least one analysis line was copied for the
        /// current item, and impItemRow stores it in the Analysis column. The item loops reset it
        /// to false before each item.
        /// </summary>
        private bool analysisExists;

        /// <summary>
        /// Builds a Jet 4.0 connection string for GlobalClass.selectedFile and opens conAcc. Open
        /// throws if the file cannot be opened, and doImport's catch reports that before any other
        /// step runs.
        /// </summary>
        private void OpenAccess()
        {
            string connStr = "";

            connStr += "Provider=Microsoft.Jet.OLEDB.4.0;";
            connStr += "Persist Security Info=False;";
            connStr += "Data Source=" + GlobalClass.selectedFile + ";";
            connStr += "Jet OLEDB:Database Password=<password>";

            conAcc.ConnectionString = connStr;
            conAcc.Open();
        }

        /// <summary>
        /// An exception that reaches this catch stops all remaining steps and is shown once. Most
        /// steps catch their own errors, show a message and let the import go on to the next step.
        /// </summary>
        public void doImport()
        {
            try
            {
                OpenAccess();

                //Open the Dest DBID
                openDest(GlobalClass.DBID);

                // Must run before impSubAnal and domatid1, which both read arrIDs.
                initItemIDs();
                

                //First transfer the Materials
                impMatAccess(conAcc);

                // Only the two 2012 schedules renumber items that already exist in the
                // destination. Every other DBID keeps the source IDs and skips existing items.
                if (GlobalClass.DBID == "C2012" || GlobalClass.DBID == "E2012")
                {
                    impItemsAccess2007to2012();
                }
                else
                {
                    impItemsAccess2007to2007();
                }

                // Needs both conAcc and arrIDs, so it runs before the Access connection is closed.
                impSubAnal();

                // Must come before domatid1 and updateOffsetNo, because those run SQL on the
                // Analysis table and only see rows already written.
                saveDest();

                conAcc.Close();



                // Rewriting material codes to item IDs first lets updateOffsetNo's dotted-MatID
                // patterns match the rewritten rows as well.
                domatid1();
                updateOffsetNo(GlobalClass.DBID);
                // impAnalAccess gives every imported line level 1, and dbaccess.updateAnalLevel
                // runs last, on the fully saved and rewritten table.
                dbaccess.updateAnalLevel(GlobalClass.DBID);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "doImport");
            }
        }
        
        /// <summary>
        /// Copies every source item with SRItem 0, in SortId order, whose ItemId is not already in
        /// the destination Items table, and keeps the ID unchanged. GroupId is the number before
        /// the first dot, so "12.4.1" gives 12. If the first segment is not a number,
        /// Convert.ToInt16 throws and the catch ends the whole loop.
        /// </summary>
        private void impItemsAccess2007to2007()
        {
            try
            {
                clsSortID sortID = new clsSortID();

                String OldID;
                String FirstTwo = "";
                String NewSortID = "";
                int GroupID = 0;
                //Open File and Read Rows
                //Check if Rate Exists in Current
                //If not exists create new ItemID

                strCmd = "Select * From Items Where SRItem = 0 Order By SortId";
                OleDbCommand cmdAccess = new OleDbCommand(strCmd, conAcc);
                // Stored in the rdrSrc field rather than a local so impItemRow can read the same
                // row.
                rdrSrc = cmdAccess.ExecuteReader();

                while (rdrSrc.Read())
                {
                    OldID = rdrSrc["ItemId"].ToString();
                    //Check if Rate already exists in main database
                    if (!dbaccess.ItemExists(OldID, "Items" + GlobalClass.DBID, true))
                    {
                        //Calc Hier ID
                        string[] arrID = OldID.Split('.');
                        FirstTwo = arrID[0];
                        GroupID = Convert.ToInt16(FirstTwo);

                        analysisExists = false;
                        // The sort key is computed from the old ID because this path never
                        // renumbers.
                        NewSortID = sortID.SortID(OldID);
                        //Now import the Analysis of these rates
                        if (rdrSrc["GorI"].ToString().Equals("5")) //Only get Analysis if it is an item, not if it is a heading
                        {
                            // Analysis is imported before the item row so that analysisExists
                            // already holds the right value when impItemRow stores it. Headings
                            // keep the false set just above.
                            impAnalAccess(OldID, OldID, NewSortID);
                        }
                        impItemRow(OldID, GroupID, NewSortID);

                        if (rdrSrc["GorI"].ToString().Equals("5"))
                        {
                            // Called only after the item row has been inserted.
                            e.doMakeHier(OldID);
                        }
                    }
                }
                rdrSrc.Close();
                cmdAccess.Dispose();
            }
            catch (Exception ex)
            {
                if (rdrSrc != null && !rdrSrc.IsClosed) rdrSrc.Close();
                MessageBox.Show(ex.Message, "impAccess2007to2007");
            }
        }

        /// <summary>
        /// Inserts one destination item straight into Items+DBID through cnMaster. The ID, group
        /// and sort key come from the arguments, and most other columns come from rdrSrc's current
        /// row. Special, SRItem and LeadType are fixed at 0. If the insert fails, it shows a
        /// message and returns, so the caller goes on to the next item while that item's analysis
        /// lines stay buffered in dsAnalysis.
        /// </summary>
        private void impItemRow(string ItemId, int GroupID, string NewSortID)
        {
            try
            {
                string strCmd = "";

                strCmd += "Insert Into Items" + GlobalClass.DBID;
                strCmd += "(DBID, ItemId, EFDescr, EUnit, NUnit, Price, Analysis, GroupId, GorI, Special, SortId, SRItem, Cement, Wcement, Bitumen, LeadUnit, LeadType, ";
                strCmd += "R1, R2, R3, R4, R5, R10, R20, R21, R500, R550) ";
                strCmd += "Values ";
                strCmd += "(@DBID, @ItemId, @EFDescr, @EUnit, @NUnit, @Price, @Analysis, @GroupId, @GorI, @Special, @SortId, @SRItem, @Cement, @Wcement, @Bitumen, @LeadUnit, @LeadType, ";
                strCmd += "@R1, @R2, @R3, @R4, @R5, @R10, @R20, @R21, @R500, @R550)";

                //Open the Destination DB
                SqlCeCommand cmdInsert = new SqlCeCommand(strCmd, GlobalClass.cnMaster);

                cmdInsert.Parameters.AddWithValue("DBID", GlobalClass.DBID);
                cmdInsert.Parameters.AddWithValue("ItemId", ItemId);
                cmdInsert.Parameters.AddWithValue("EFDescr", rdrSrc["EFDescr"]);
                cmdInsert.Parameters.AddWithValue("EUnit", rdrSrc["EUnit"]);
                cmdInsert.Parameters.AddWithValue("NUnit", rdrSrc["NUnit"]);
                cmdInsert.Parameters.AddWithValue("NAUnit", rdrSrc["NAUnit"]);
                cmdInsert.Parameters.AddWithValue("Price", rdrSrc["Price"]);
                cmdInsert.Parameters.AddWithValue("Analysis", analysisExists);
                cmdInsert.Parameters.AddWithValue("GroupId", GroupID);
                cmdInsert.Parameters.AddWithValue("GorI", rdrSrc["GorI"]);
                cmdInsert.Parameters.AddWithValue("Special", 0);
                cmdInsert.Parameters.AddWithValue("SortId", NewSortID);
                cmdInsert.Parameters.AddWithValue("SRItem", 0);
                cmdInsert.Parameters.AddWithValue("Cement", rdrSrc["Cement"]);
                cmdInsert.Parameters.AddWithValue("Wcement", rdrSrc["Wcement"]);
                cmdInsert.Parameters.AddWithValue("Bitumen", rdrSrc["Bitumen"]);
                cmdInsert.Parameters.AddWithValue("LeadUnit", rdrSrc["LeadUnit"]);
                cmdInsert.Parameters.AddWithValue("LeadType", 0);
                cmdInsert.Parameters.AddWithValue("R1", rdrSrc["R1"]);
                cmdInsert.Parameters.AddWithValue("R2", rdrSrc["R2"]);
                cmdInsert.Parameters.AddWithValue("R3", rdrSrc["R3"]);
                cmdInsert.Parameters.AddWithValue("R4", rdrSrc["R4"]);
                cmdInsert.Parameters.AddWithValue("R5", rdrSrc["R5"]);
                cmdInsert.Parameters.AddWithValue("R10", rdrSrc["R10"]);
                cmdInsert.Parameters.AddWithValue("R20", rdrSrc["R20"]);
                cmdInsert.Parameters.AddWithValue("R21", rdrSrc["R21"]);
                cmdInsert.Parameters.AddWithValue("R500", rdrSrc["R500"]);
                cmdInsert.Parameters.AddWithValue("R550", rdrSrc["R550"]);

                cmdInsert.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "impItemRow");
            }
        }

        /// <summary>
        /// Reads every source Analysis line of ItemID and appends a copy to dsAnalysis under
        /// NewItemID and NewSortID. This lets an item be filed under a new number while its lines
        /// are read from the old one. Nothing is written to the database here; saveDest does that.
        /// </summary>
        private void impAnalAccess(string ItemID, string NewItemID, string NewSortID)
        {
            try
            {
                string matID;
                // Looked up once per item and put on every line of it.
                string NAUnit = getAnalNAUnit(ItemID);

                //Import
                OleDbCommand cmdAccess = new OleDbCommand();
                OleDbDataReader tmpRdr;
                int rows = 0;


                cmdAccess.Connection = conAcc;

                string strCmd = "Select * From Analysis Where ItemID = ?";

                cmdAccess.CommandText = strCmd;
                cmdAccess.Parameters.AddWithValue("ItemID", ItemID);
                tmpRdr = cmdAccess.ExecuteReader();

                while (tmpRdr.Read())
                {
                    DataRow row = dsAnalysis.Tables[0].NewRow();


                    row["DBID"] = GlobalClass.DBID;
                    row["ItemId"] = NewItemID;

                    row["SrNo"] = tmpRdr["SrNo"];
                    row["MatDesc"] = tmpRdr["MatDesc"];

                    // A null MatId becomes an empty string rather than null, unless it is one of
                    // the two codes below.
                    matID = tmpRdr["MatId"].Equals(System.DBNull.Value) ? "" : tmpRdr["MatId"].ToString();

                    // impMatAccess skips these same two codes, so they are stored as null here
                    // instead of as a material reference.
                    if (matID.Equals("990000") || matID.Equals("990001"))
                    {
                        row["MatId"] = DBNull.Value;
                    }
                    else
                    {
                        row["MatId"] = matID;
                    }

                    row["Qty"] = tmpRdr["Qty"];
                    row["PQty"] = tmpRdr["PQty"];
                    row["Price"] = tmpRdr["Price"];
                    row["NUnit"] = tmpRdr["NUnit"];

                    row["NAUnit"] = NAUnit;
                    row["PUnit"] = tmpRdr["PUnit"];

                    // A positive offset is scaled by ten, so source 4 becomes 40. Zero or null
                    // leaves the column unset. Convert.ToInt16 throws above 32767, and the catch
                    // then ends this item's remaining lines.
                    int offsetNo = tmpRdr["OffSetNo"].Equals(System.DBNull.Value) ? 0 : Convert.ToInt16(tmpRdr["OffSetNo"]);

                    if (offsetNo > 0)
                    {
                        offsetNo = offsetNo * 10;
                        row["OffSetNo"] = offsetNo;
                    }

                    row["Equation"] = tmpRdr["Equation"];
                    row["Total"] = tmpRdr["Total"];
                    row["RoundOn"] = tmpRdr["RoundOn"];
                    row["Round5"] = tmpRdr["Round5"];
                    row["SortId"] = NewSortID;
                    // CQty keeps the quantity as text.
                    row["CQty"] = tmpRdr["Qty"].ToString();

                    row["AnalysisLevel"] = 1;

                    dsAnalysis.Tables[0].Rows.Add(row);
                    rows++;
                    // Set on each line read, so any item with one or more lines is flagged.
                    analysisExists = true;
                }

                //If there are more than 5 rows, then analysis exists
                if (rows > 5)
                {
                    analysisExists = true;
                }

                tmpRdr.Close();
                cmdAccess.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "impAnalAccess");
            }
        }

        /// <summary>
        /// Returns the Equation text of the item's source line whose OffSetNo is 40. If several
        /// lines match, the last one read wins; if none match or the query fails, the result stays
        /// "1". The filter uses the source's unscaled offset, before impAnalAccess multiplies it by
        /// ten.
        /// </summary>
        private string getAnalNAUnit(string ItemID)
        {
            string equation = "";
            string na_unit = "1";

            try
            {
                string myCmd = "Select Equation From Analysis Where ItemID = ? And OffSetNo = 40 ";

                OleDbCommand cmdAccess = new OleDbCommand(myCmd, conAcc);
                cmdAccess.Parameters.AddWithValue("ItemID", ItemID);

                OleDbDataReader newRdr = cmdAccess.ExecuteReader();

                while (newRdr.Read())
                {
                    na_unit = newRdr["equation"].ToString();
                }
                newRdr.Close();
                cmdAccess.Dispose();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message + equation, "getAnalNAUnit");
            }

            return na_unit;

        }
        
        /// <summary>
        /// Sets OffsetNo on saved Analysis lines from their MatID, in a fixed order where a later
        /// statement overrides an earlier one on rows both match. For example, MatID "3.4" first
        /// gets 20 through '%.%' and then 21 through '3.%', while "1.1.A" gets 20 and then 31. The
        /// type-based rules run first, so their value is overwritten whenever the MatID also
        /// contains a dot.
        /// </summary>
        private void updateOffsetNo(string DBID)
        {
            try
            {
                SqlCeCommand cmdUpdate = new SqlCeCommand();
                
                cmdUpdate.Connection = GlobalClass.cnMaster;

                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set OffsetNo = 5 Where MatID In (Select MatID from materials" + DBID + "  where type = 5)";
                cmdUpdate.ExecuteNonQuery();

                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set OffsetNo = 1 Where MatID In (Select MatID from materials" + DBID + "  where type = 1)";
                cmdUpdate.ExecuteNonQuery();

                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set OffsetNo = 2 Where MatID In (Select MatID from materials" + DBID + "  where type = 2)";
                cmdUpdate.ExecuteNonQuery();

                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set OffsetNo = 4 Where MatID In (Select MatID from materials" + DBID + " where type = 4)";
                cmdUpdate.ExecuteNonQuery();

                // This covers every code that domatid1 rewrote into an item ID.
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set OffsetNo = 20 Where MatID Like '%.%'";
                cmdUpdate.ExecuteNonQuery();

                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set OffsetNo = 21 Where MatID Like '3.%'";
                cmdUpdate.ExecuteNonQuery();

                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set OffsetNo = 27 Where MatID In ('1.2.A', '1.2.C')";
                cmdUpdate.ExecuteNonQuery();

                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set OffsetNo = 28 Where MatID In ('1.2.B', '1.2.D')";
                cmdUpdate.ExecuteNonQuery();

                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set OffsetNo = 31 Where MatID = '1.1.A'";
                cmdUpdate.ExecuteNonQuery();

                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set OffsetNo = 32 Where MatID = '1.1.B'";
                cmdUpdate.ExecuteNonQuery();

                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set OffsetNo = 33 Where MatID = '1.1.C'";
                cmdUpdate.ExecuteNonQuery();

                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set OffsetNo = 34 Where MatID = '1.1.D'";
                cmdUpdate.ExecuteNonQuery();

                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set OffsetNo = 35 Where MatID = '1.1.E'";
                cmdUpdate.ExecuteNonQuery();

                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set OffsetNo = 36 Where MatID = '1.1.X'";
                cmdUpdate.ExecuteNonQuery();

                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set OffsetNo = 37 Where MatID = '1.1.Y'";
                cmdUpdate.ExecuteNonQuery();

                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set OffsetNo = 38 Where MatID = '1.1.Z'";
                cmdUpdate.ExecuteNonQuery();


                // impAnalAccess turns a source offset of 23 into 230. This maps the lines still
                // holding 230 to 39, after the MatID rules have run.
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set OffsetNo = 39 Where OffsetNo = 230";
                cmdUpdate.ExecuteNonQuery();

                if (DBID.Substring(0, 1).Equals("E"))
                {
                    cmdUpdate.CommandText = "Update Analysis" + DBID + " Set OffsetNo = 255 Where MatID Like '%.%'";
                    cmdUpdate.ExecuteNonQuery();
                }

                cmdUpdate.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "updateOffsetNo");
            }
        }

        /// <summary>
        /// Works like the 2007 path for source items not yet in the destination, which keep their
        /// IDs. Items that already exist are renumbered instead: groups 24 and above move to new
        /// group numbers starting at 50, and lower groups get a new heading or item number from
        /// dbaccess.NewItemID. NewGroupID, ThirdLoc and NewHierID persist across iterations, so the
        /// result depends on the SortId order of the source rows.
        /// </summary>
        private void impItemsAccess2007to2012()
        {
        
        string OldID = "";
            
        try
            {
   // Starts one below the first new group, so the first GorI 1 row in the renumbered range raises
   // it to 50.
   Int32 NewGroupID = 49;

                string NoHierID = "";
                string NewHierID = "";
                string FirstTwo = "";
                string OldFirstLetter = "";
                string NewID = "";

                string ThirdLoc = "";

                string NoHierItemID;

                string NewSortID;

                int GroupID = 0;

                strCmd = "Select * From Items Where SRItem = 0 Order By SortId";

                OleDbCommand cmdAccess = new OleDbCommand(strCmd, conAcc);

                rdrSrc = cmdAccess.ExecuteReader();

                while (rdrSrc.Read())
                {
                    OldID = rdrSrc["ItemId"].ToString();
                    

                    //Calc Hier ID
                    string[] arrID = OldID.Split('.');
                    FirstTwo = arrID[0];
                    OldFirstLetter = arrID[0];

                    GroupID = Convert.ToInt16(FirstTwo);

                    // Reset before each row so impItemRow never carries over the previous item's
                    // flag.
                    analysisExists = false;

                    //Check if Rate already exists in main database
                    if (!dbaccess.ItemExists(OldID, "Items" + GlobalClass.DBID, true))
                    {
                        NewSortID = s.SortID(OldID);
                        //Now import the Analysis of these rates
                        if (rdrSrc["GorI"].ToString().Equals("5")) //Only get Analysis if it is an item, not if it is a heading
                        {
                            impAnalAccess(OldID, OldID, NewSortID);
                        }

                        impItemRow(OldID, GroupID, NewSortID);

                        if (rdrSrc["GorI"].ToString().Equals("5"))
                        {
                            e.doMakeHier(OldID);

                        }
                    }
                    else //Check for the valid 2012 first two numbers
                {
                        // Example: after one GorI 1 row, NewGroupID is 50 and old "24.3.1" becomes
                        // "50.3.1". Rows that are not GorI 1 reuse the current NewGroupID, so a
                        // second GorI 1 row switches to 51 and every row after it follows.
                        if (GroupID >= 24) //Allowed Range for New Headings
                        { //New Heading Like New Road, New Bridge, New Building
                            if (rdrSrc["GorI"].ToString().Equals("1"))
                            {
                            
                            NewGroupID +=1;
                            }
                            GroupID = NewGroupID;
                            FirstTwo = GroupID.ToString();
                            NewID = FirstTwo;

                            // Every segment after the first is kept unchanged.
                            for (int x = 1; x < arrID.Length; x++)

                            {
                                NewID = NewID + "." + arrID[x];

                            }




                            NewSortID = s.SortID(NewID);

                            if (rdrSrc["GorI"].ToString().Equals("5"))
                            { //Change ID from 1.1 to 1.1.19.1
                                // Lines are read under the old ID and stored under the new one.
                                impAnalAccess(OldID, NewID, NewSortID);
                            }
                            impItemRow(NewID, GroupID, NewSortID);

                            if (rdrSrc["GorI"].ToString().Equals("5"))
                            {
                                e.doMakeHier(NewID);
                            }
                        }
                        else
                        {
                            // A GorI 2 row gets a new number under its group: "1." followed by
                            // whatever NewItemID returns for "1". ThirdLoc remembers the old ID so
                            // the items that follow under it can be moved along.
                            if (rdrSrc["GorI"].ToString().Equals("2"))
                            {
                                ThirdLoc = rdrSrc["ItemId"].ToString();
                                NewHierID = FirstTwo + "." + dbaccess.NewItemID(FirstTwo);  //Changes 1.2
                                NewSortID = s.SortID(NewHierID);

                                impItemRow(NewHierID, GroupID, NewSortID);
                            }
                            else if (rdrSrc["GorI"].ToString().Equals("5"))
                            {
                                // Builds the parent of the old item ID, so "1.2.3" gives "1.2".
                                NoHierID = FirstTwo; //1
                                for (int x = 1; x < arrID.Length - 1; x++)
                                {
                                    NoHierID = NoHierID + "." + arrID[x];
                                }
                                // Items whose old parent is the last GorI 2 row seen go under that
                                // row's new ID. Other items stay under their old parent and only
                                // take a new last segment. Rows with other GorI values in this
                                // branch are not imported.
                                if (NoHierID.Equals(ThirdLoc))
                                {
                                    NoHierItemID = NewHierID + "." + dbaccess.NewItemID(NewHierID);     //Changes the ID "1.1.37.1")
                                }
                                else
                                {
                                    NoHierItemID = NoHierID + "." + dbaccess.NewItemID(NoHierID);     //Changes the ID "1.1.37.1")
                                }
                                NewSortID = s.SortID(NoHierItemID);

                                impAnalAccess(OldID, NoHierItemID, NewSortID);

                                impItemRow(NoHierItemID, GroupID, NewSortID);

                                e.doMakeHier(NoHierItemID);
                            }
                        }
                    } //Else
                    
                    
                }//While r.Read
                rdrSrc.Close();
                
                cmdAccess.Dispose();
                
                
            }
            catch (Exception)
            {
             // Any exception ends the loop, and only the ID of the row being processed is shown.
             MessageBox.Show(OldID);
                
            }
      
        }


        /// <summary>
        /// For every destination material with SrItem 1, copies its Price onto all saved Analysis
        /// lines that use that MatID. The reader from getMaterialRates stays open while the updates
        /// run and is closed at the end.
        /// </summary>
        private void doMatPriceInAnal()
        {
            SqlCeDataReader tmpRdr = getMaterialRates(GlobalClass.DBID);

            while (tmpRdr.Read())
            {
                string matID = tmpRdr["MatID"].ToString();
                // Convert.ToDecimal throws on a null Price, which stops the loop.
                decimal price = System.Convert.ToDecimal(tmpRdr["Price"]);
                bool forPurchase = Convert.ToBoolean(tmpRdr["ForPurchase"]);

                updatePriceInAnal(matID, price);

            }
            tmpRdr.Close();
        }

        /// <summary>
        /// A parameterized update of Price on every Analysis+DBID line with this MatID. Zero
        /// matching rows is not an error, and exceptions go back to the caller.
        /// </summary>
        private void updatePriceInAnal(string matID, decimal price)
        {
            try
            {
                string strCmd = "";

                strCmd += "Update Analysis" + GlobalClass.DBID + " Set Price = @Price ";
                strCmd += "Where MatID = @MatId";

                //Open the Destination DB
                SqlCeCommand cmdUpd = new SqlCeCommand(strCmd, GlobalClass.cnMaster);
                cmdUpd.Parameters.AddWithValue("MatID", matID);
                cmdUpd.Parameters.AddWithValue("Price", price);

                cmdUpd.ExecuteNonQuery();

                cmdUpd.Dispose();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns an open reader on cnMaster, ordered by MatID. The caller owns the reader and
        /// must close it.
        /// </summary>
        private SqlCeDataReader getMaterialRates(string DBID)
        {
            try
            {
                string strCmd = "SELECT MatId, Price, ForPurchase FROM Materials" + DBID + " Where SrItem = 1 Order By MatID";

                SqlCeCommand cmdSrc = new SqlCeCommand(strCmd, GlobalClass.cnMaster);

                SqlCeDataReader tmpRdr = cmdSrc.ExecuteReader();

                cmdSrc.Dispose();

                return tmpRdr;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Adds source materials whose MatID has no dot to the destination through e.addMat,
        /// skipping any that are already there. A null NUnit becomes 1, a null Price becomes 0 and
        /// the type argument is fixed at 5. analysisExists is passed as it stands; in doImport's
        /// order it still holds its initial false, because no item has been imported yet.
        /// </summary>
        private void impMatAccess(OleDbConnection cn)
        {
            try
            {
                string matID;

                //Import
                string strCmd = "Select * From Materials Order By MatID";

                OleDbCommand cmdAccess = new OleDbCommand(strCmd, cn);

                OleDbDataReader tmpRdr = cmdAccess.ExecuteReader();

                while (tmpRdr.Read())
                {
                    //Read the materials from access
                    matID = tmpRdr["MatID"].ToString();


                    // Dotted IDs such as "1.2" are items, not materials, and are not imported here.
                    if (matID.IndexOf(".") == -1 && !matID.Equals("990000") && !matID.Equals("990001"))
                    {
                        if (!dbaccess.ItemExists(matID, "Materials" + GlobalClass.DBID, false))
                        {
                            e.addMat(matID, tmpRdr["MatName"].ToString(), 
                                Convert.ToDecimal(tmpRdr["NUnit"].Equals(System.DBNull.Value) ? 1 : tmpRdr["NUnit"]),
                                tmpRdr["Unit"].ToString(), 
                                Convert.ToDecimal(tmpRdr["Price"].Equals(System.DBNull.Value) ? 0 : tmpRdr["Price"]), 5, false, 
                                analysisExists);
                        }
                    }

                }
                tmpRdr.Close();
                cmdAccess.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "impMatAccess");
            }
        }

        //Check if analysis is based on an existing item
        public void impSubAnal()
        {
            //step 1 - Get Distinct ItemId from Analysis
            //step 2 - use select insert to Insert into ItemHier

            try
            {
                // Walks the distinct source Analysis ItemIDs that contain no dot and handles only
                // those of exactly six characters. A code found in arrIDs counts as an existing
                // item: Analysis lines using it as MatID are pointed at the item ID, and the
                // material is deleted. A code not in arrIDs and not yet in the destination
                // Analysis table becomes a sub-analysis. Its lines are imported, its material is
                // deleted, a heading is added and an ItemHier row is inserted.
                string strID;

                //Get results from Analysis table
                string strCmd = "Select Distinct ItemID From Analysis Where ItemId Not Like '%.%'";
                string newItemId;

                SqlCeCommand cmdInsert = new SqlCeCommand();
                cmdInsert.Connection = GlobalClass.cnMaster;

                OleDbCommand cmdAccess = new OleDbCommand(strCmd, conAcc);
                OleDbDataReader tmpRdr = cmdAccess.ExecuteReader();

                while (tmpRdr.Read())
                {
                    newItemId = "";
                    strID = tmpRdr["ItemID"].ToString();

                    if (strID.Length.Equals(6))
                    {
                        //This ID is a material ID, not a sub analysis
                        
                        newItemId = getItemId(strID);

                        // getItemId returns an empty string for any code that is not in arrIDs.
                        if (newItemId == "")
                        {
                            //if we are here, means, this is a sub-analysis
                            //Make sub-analysis here
                            if (!dbaccess.ItemExists(strID, "Analysis" + GlobalClass.DBID, true))
                            {
                                // The item ID, new ID and sort key are all the code itself. This
                                // also changes analysisExists, but no item row follows.
                                impAnalAccess(strID, strID, strID);

                                dbaccess.delMat(strID);
                                e.addSubHead(strID, "Sub Analysis", "99", 4);

                                strCmd = "Insert Into ItemHier" + GlobalClass.DBID + " (DBID, SortID, ItemID, HierID) Values (@DBID, @SortID, @ItemID, @HierID)";

                                cmdInsert.CommandText = strCmd;
                                // The parameters are cleared because cmdInsert is reused for each
                                // sub-analysis.
                                cmdInsert.Parameters.Clear();
                                cmdInsert.Parameters.AddWithValue("DBID", GlobalClass.DBID);
                                cmdInsert.Parameters.AddWithValue("SortID", strID);
                                cmdInsert.Parameters.AddWithValue("ItemID", strID);
                                cmdInsert.Parameters.AddWithValue("HierID", strID);
                                cmdInsert.ExecuteNonQuery();
                            }
                        }
                        else
                        {
                            // Lines imported in this run are still only in dsAnalysis at this
                            // point, so this update reaches rows saved earlier. domatid1 repeats
                            // the rewrite for every code after saveDest.
                            doChangeMatID(newItemId, strID);
                            dbaccess.delMat(strID);
                        }

                    }

                }

                tmpRdr.Close();
                cmdAccess.Dispose();


                cmdInsert.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "impSubAnal");
            }
        }

        /// <summary>
        /// Loads the whole ItemHier and Analysis tables for DBID into fresh DataSets, naming each
        /// table from DBID, and attaches command builders so saveDest can write added rows back.
        /// Must run before any impAnalAccess call, because that method adds to
        /// dsAnalysis.Tables[0]. If loading fails, impAnalAccess and saveDest later throw and
        /// report their own messages.
        /// </summary>
        private void openDest(string DBID)
        {
            try
            {
                strCmd = "Select * From ItemHier" + DBID;
                daItemHier = new SqlCeDataAdapter(strCmd, GlobalClass.cnsMaster);
                cmdBldrItemHier = new SqlCeCommandBuilder(daItemHier);
                dsItemHier = new DataSet();
                daItemHier.Fill(dsItemHier, "ItemHier" + DBID);

                strCmd = "Select * From Analysis" + DBID;
                daAnalysis = new SqlCeDataAdapter(strCmd, GlobalClass.cnsMaster);
                cmdBldrAnalysis = new SqlCeCommandBuilder(daAnalysis);
                dsAnalysis = new DataSet();
                daAnalysis.Fill(dsAnalysis, "Analysis" + DBID);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "openDest");
            }
        }

        /// <summary>
        /// Writes rows added since openDest back through the builder-generated commands, ItemHier
        /// first and then Analysis. If the first update throws, Analysis is not saved. The table
        /// names must match the ones used in Fill.
        /// </summary>
        private void saveDest()
        {
            try
            {
              daItemHier.Update(dsItemHier, "ItemHier" + GlobalClass.DBID);
                daAnalysis.Update(dsAnalysis, "Analysis" + GlobalClass.DBID);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "saveDest");
            }
        }

        /// <summary>
        /// Sets Price to OPrice on destination items with GorI 5 and SRItem 1 whose prices differ.
        /// Rows with a null OPrice fail the &lt;&gt; test in SQL and keep their Price. It uses the
        /// DBID argument, not GlobalClass.DBID.
        /// </summary>
        public void copyOprice(string DBID)
        {
            try
            {
                SqlCeCommand cmdUpd = new SqlCeCommand();
                cmdUpd.Connection = GlobalClass.cnMaster;

                strCmd = " Update Items" + DBID + " Set Price = OPrice ";
                strCmd += "Where GorI = 5 And SRItem = 1  And Price <> OPrice ";

                cmdUpd.CommandText = strCmd;
                cmdUpd.ExecuteNonQuery();
                cmdUpd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "copyOprice");
            }
        }

        /// <summary>
        /// Fills arrIDs with fixed pairs of source material code and destination item ID, and
        /// several codes may map to the same item ID. NameValueCollection.Add appends to an
        /// existing key instead of replacing it, so each key must appear only once. getItemId takes
        /// the first value, but Get in domatid1 joins multiple values with commas.
        /// </summary>
        private void initItemIDs()
        {
           arrIDs.Add("901771", "16.52");
            arrIDs.Add("902061", "2.6.1");
            arrIDs.Add("902072", "2.7.2");
            arrIDs.Add("902102", "2.10.1.2"); 
            arrIDs.Add("902135", "2.13.2.2"); 
            arrIDs.Add("902271", "2.26.1"); 
            arrIDs.Add("902272", "2.26.2"); 
            arrIDs.Add("904101", "4.4.1"); 

            arrIDs.Add("904505", "4.1.5"); 
            arrIDs.Add("904508", "4.1.8"); 
            arrIDs.Add("904510", "4.1.10"); 

            arrIDs.Add("904511", "4.1.11"); 
            arrIDs.Add("905013", "5.1.3"); 
            arrIDs.Add("905022", "5.2.2"); 
            arrIDs.Add("905023", "5.2.3"); 
            arrIDs.Add("905030", "5.3"); 
            arrIDs.Add("905047", "5.37"); 
            arrIDs.Add("905141", "5.9.15"); 
            arrIDs.Add("905142", "5.9.2"); 
            arrIDs.Add("905143", "5.9.3"); 
            arrIDs.Add("905147", "5.9.7"); 
            arrIDs.Add("905190", "5.12"); 
            arrIDs.Add("905200", "5.13"); 
            arrIDs.Add("905260", "5.19"); 
            arrIDs.Add("905291", "5.22.1"); 
            arrIDs.Add("905310", "5.23"); 
            arrIDs.Add("905421", "5.33"); 
            arrIDs.Add("905442", "5.34.2"); 
            arrIDs.Add("906012", "6.1.2"); 
            arrIDs.Add("906041", "6.4.1"); 
            arrIDs.Add("906183", "6.12.1"); 
            arrIDs.Add("907121", "7.12.1.1"); 
            arrIDs.Add("907122", "7.12.1.2"); 
            arrIDs.Add("908811", "8.8.1.1"); 
            arrIDs.Add("909510", "9.32"); 
            arrIDs.Add("909671", "9.41.1"); 
            arrIDs.Add("910030", "10.2"); 
            arrIDs.Add("911130", "11.7"); 
            arrIDs.Add("911151", "11.9.1"); 
            arrIDs.Add("911161", "11.10.1"); 
            arrIDs.Add("911171", "11.11.1"); 
            arrIDs.Add("911181", "11.12.1.1"); 
            arrIDs.Add("912732", "12.39.1"); 
            arrIDs.Add("912733", "12.39.2"); 
            arrIDs.Add("913102", "13.6.1"); 
            arrIDs.Add("913112", "13.4.1"); 
            arrIDs.Add("913161", "13.9.2"); 
            arrIDs.Add("913260", "13.18"); 
            arrIDs.Add("913571", "13.35.1"); 
            arrIDs.Add("913811", "13.50.1"); 
            arrIDs.Add("913814", "13.50.4"); 
            arrIDs.Add("913821", "13.52.1"); 
            arrIDs.Add("913881", "13.57.1"); 
            arrIDs.Add("913931", "13.61.1"); 
            arrIDs.Add("914932", "14.54.1"); 
            arrIDs.Add("915022", "15.2.2"); 
            arrIDs.Add("915030", "15.3"); 
            arrIDs.Add("915122", "15.12.2"); 
            arrIDs.Add("917151", "16.8.1"); 
            arrIDs.Add("917250", "16.16"); 
            
            arrIDs.Add("918171", "23.17.1"); 
            arrIDs.Add("918181", "23.18.1");

            arrIDs.Add("920190", "18.23"); 
            arrIDs.Add("920471", "18.30.1"); 
            arrIDs.Add("920472", "18.30.2"); 
            arrIDs.Add("920473", "18.30.3"); 
            arrIDs.Add("920474", "18.30.4"); 
            arrIDs.Add("920475", "18.30.5"); 
            arrIDs.Add("920476", "18.30.6"); 
            arrIDs.Add("920477", "18.30.7"); 
            arrIDs.Add("920781", "18.40.1"); 
            arrIDs.Add("920782", "18.40.2"); 
            arrIDs.Add("920791", "18.79.1"); 
            arrIDs.Add("921244", "19.24.4"); 
            arrIDs.Add("922150", "18.78"); 
            arrIDs.Add("922232", "18.83.2"); 

            arrIDs.Add("922234", "18.83.4"); 

            arrIDs.Add("940226", "2.25"); 
            arrIDs.Add("940281", "2.8.1"); 
            arrIDs.Add("940291", "2.9.1"); 
            arrIDs.Add("940292", "2.9.2"); 
            arrIDs.Add("940293", "2.9.3"); 
            arrIDs.Add("940416", "4.5.1"); 
            arrIDs.Add("940452", "4.1.2"); 
            arrIDs.Add("940453", "4.1.3"); 
            arrIDs.Add("940456", "4.1.6"); 
            arrIDs.Add("940465", "4.2.5"); 
            arrIDs.Add("940491", "4.3.1"); 

            arrIDs.Add("940514", "5.9.5"); 
            arrIDs.Add("940601", "6.1.1"); 
            arrIDs.Add("940607", "6.7"); 
            arrIDs.Add("940615", "6.9"); 
            arrIDs.Add("940650", "6.36.1"); 
            arrIDs.Add("940652", "6.37"); 
            
            
            arrIDs.Add("941011", "10.1"); 
            arrIDs.Add("941317", "13.9.1"); 
            arrIDs.Add("941359", "13.59"); 

            arrIDs.Add("941397", "13.65.1"); 
            arrIDs.Add("941521", "15.2.1"); 
            arrIDs.Add("941574", "15.7.4"); 
            arrIDs.Add("941708", "16.3.10"); 
            arrIDs.Add("941743", "16.3.3"); 

            arrIDs.Add("941771", "16.52"); 
            arrIDs.Add("941790", "16.3.8"); 
            arrIDs.Add("942020", "18.24"); 
            arrIDs.Add("950463", "4.2.3"); 

            arrIDs.Add("950514", "5.9.9"); 
            arrIDs.Add("951002", "10.1"); 
            arrIDs.Add("951112", "11.1.2"); 
            arrIDs.Add("951324", "13.16.1"); 
            arrIDs.Add("951761", "16.42"); 

            arrIDs.Add("960001", "S.1");
            arrIDs.Add("960002", "S.2");

            arrIDs.Add("960514", "5.9.1"); 

            arrIDs.Add("961381", "13.50.3"); 
            arrIDs.Add("962106", "3.2"); 
            arrIDs.Add("962107", "3.3"); 
            arrIDs.Add("962108", "3.4"); 

            arrIDs.Add("962110", "3.6"); 
            arrIDs.Add("962111", "3.7"); 
            arrIDs.Add("962112", "3.8"); 
            arrIDs.Add("962113", "3.9"); 
            arrIDs.Add("962114", "3.1"); 
            arrIDs.Add("962115", "3.11"); 

            arrIDs.Add("962116", "3.12"); 
            arrIDs.Add("962128", "3.15"); 
            arrIDs.Add("962129", "3.16"); 
            arrIDs.Add("962131", "3.18"); 
        }

        /// <summary>
        /// GetValues returns null for an unknown code, so indexing it throws, and the empty catch
        /// turns that into an empty string.
        /// </summary>
        private string getItemId(string matID)
        {
            string item = "";

            try
            {
                string[] results = arrIDs.GetValues(matID);
                item = results[0];
            }
            catch
            {
            }

            return item;
        }

        /// <summary>
        /// Rewrites MatID from code to item ID on the saved Analysis table for every pair in
        /// arrIDs, in the order they were added. Any exception silently stops the remaining pairs.
        /// </summary>
        private void domatid1()
        {
            try
            {   string MatID;
                string NewID;

                for (int i = 0; i < arrIDs.Count; i++)
                {
                    MatID = arrIDs.GetKey(i);
                    NewID = arrIDs.Get(i);
                    doChangeMatID(NewID, MatID);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The new item ID comes first and the old code second. There is no catch here, so errors
        /// reach the caller: impSubAnal shows them and domatid1 swallows them. A code that is
        /// absent from the table changes nothing.
        /// </summary>
        private void doChangeMatID(string NewID, string MatID)
        {
            SqlCeCommand cmdUpdate = new SqlCeCommand();
            cmdUpdate.Connection = GlobalClass.cnMaster;

            string strCmd = "";


            //Update the Analysis

            strCmd = strCmd + "Update Analysis" + GlobalClass.DBID + " Set Matid = @NewID ";
            strCmd = strCmd + "Where MatID = @MatID";

            cmdUpdate.CommandText = strCmd;
            cmdUpdate.Parameters.AddWithValue("NewID", NewID);
            cmdUpdate.Parameters.AddWithValue("MatID", MatID);
            cmdUpdate.ExecuteNonQuery();

            cmdUpdate.Dispose();
        }


    }


}
