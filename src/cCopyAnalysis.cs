/*
 * Copies the rate analysis for the current estimate's items from the master database
 * (GlobalClass.cnMaster, with tables suffixed by GlobalClass.DBID) into the current estimate
 * database, then builds the hierarchy, item, description, serial-number and level data that go
 * with it. doCopyAnalysis is the single entry point and fixes the order: it tags lead items,
 * copies their analyses, copies plain items, makes six passes of sub-analyses, then adds the
 * carriage blocks, items, descriptions, serial numbers and levels. New analysis rows are staged in
 * the shared dsDest DataSet and written by daDest.Update, but hierarchy and item rows are written
 * at once with commands, so every Update must come before any query that needs the staged rows.
 * All work is scoped by GlobalClass.subID. Most methods catch their own exceptions and show a
 * message box, so a failing step usually lets the later steps run.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlServerCe;
using System.Windows.Forms;

namespace Esta12
{
    /// <summary>
    /// One instance carries the state of a copy run: the staged analysis rows, the adapter that
    /// writes them, the lead counts and the option flags that callers set before calling
    /// doCopyAnalysis.
    /// </summary>
    class cCopyAnalysis
    {
        /// <summary>
        /// Runs the whole copy in a fixed order, because each step reads what the earlier steps
        /// wrote to the database. The analysis rows that addAnalysis stages in dsDest reach the
        /// database only at the daDest.Update calls. Hierarchy rows go straight to the database.
        /// </summary>
        public void doCopyAnalysis()
        {
            try
            {
                // The select has no SubID filter, so dsDest receives the analysis rows of every
                // SubID. Rows that addAnalysis adds are appended to this table and are written
                // only by daDest.Update.
                strCmd = "Select * From " + GlobalClass.tableAnalysis;
                daDest = new SqlCeDataAdapter(strCmd, GlobalClass.cnsEstCurrent);
                // The builder supplies the insert command that daDest.Update uses for the added
                // rows. It is kept in a field so it stays attached to daDest for the whole run.
                cmdBldr = new SqlCeCommandBuilder(daDest);
                daDest.Fill(dsDest, GlobalClass.tableAnalysis);

                // Tagging LeadType must come first, because CopyLeadAnal, CopyLeadItem2Hier and
                // CopyNonLeadAnal all select on it.
                SegrLeadItems();
                // CopyLeadAnal must run before CopyLeadItem2Hier. Its AnalysisExists check looks
                // for hierarchy rows, and CopyLeadItem2Hier is the step that writes them. In
                // reverse order every lead item would look already copied and none would be
                // copied.
                CopyLeadAnal();
                CopyLeadItem2Hier();

                // CopyNonLeadAnal skips items that already have hierarchy rows, so an item
                // recorded in an earlier step is not copied a second time.
                CopyNonLeadAnal();
                // Writes the staged rows so that the first CopySubAnalNew query, which reads the
                // database, can see their MatID values.
                daDest.Update(dsDest, GlobalClass.tableAnalysis);
                
                // Sub-analysis passes for levels 0 to 5. Each pass queries the database, so the
                // Update after it makes the rows just copied visible to the next pass. A material
                // reached only below level 5 gets no analysis of its own.
                CopySubAnalNew(0);
                daDest.Update(dsDest, GlobalClass.tableAnalysis);

                CopySubAnalNew(1);
                daDest.Update(dsDest, GlobalClass.tableAnalysis);

                CopySubAnalNew(2);
                daDest.Update(dsDest, GlobalClass.tableAnalysis);

                CopySubAnalNew(3);
                daDest.Update(dsDest, GlobalClass.tableAnalysis);

                CopySubAnalNew(4);
                daDest.Update(dsDest, GlobalClass.tableAnalysis);

                CopySubAnalNew(5);
                daDest.Update(dsDest, GlobalClass.tableAnalysis);

                 bool foundCarr;
                // When GlobalClass.NoCarriageAnal is set, carriage rows are not looked for, and
                // only lead items of type 1 can bring in the 1.1. block.
                if (GlobalClass.NoCarriageAnal)
                {
                    foundCarr = false;
                }
                else
                {
                    foundCarr = foundCarriage();
                }
                // The 1.1. carriage block is copied when carriage rows (OffSetNo 4) exist or a
                // type 1 lead item had a nonzero lead. It is copied only if the hierarchy has no
                // "1.1.A" row with Occurs 1, so a repeated run does not add it twice.
                if (foundCarr || lead1Count > 0)
                {
                    if (!AnalysisExists("1.1.A", 1))
                    {
                        CopyCarrAnal("1.1.");
                        daDest.Update(dsDest, GlobalClass.tableAnalysis);
                    }
                }
                // The 1.2. block depends only on type 2 lead items with a nonzero lead, counted by
                // CopyLeadAnal. It has the same "1.2.A" guard against a repeated copy.
                if (lead2Count > 0)
                {
                    if (!AnalysisExists("1.2.A", 1))
                    {
                        CopyCarrAnal("1.2.");
                        daDest.Update(dsDest, GlobalClass.tableAnalysis);
                    }
                }

                // Must run after every hierarchy row exists and before the description steps.
                // updEstItemDescr only updates rows that are already in the items table, so
                // descriptions for rows added later would be lost.
                add2EstAnalItems();

                if (foundCarr || lead1Count > 0)
                {
                    copyLeadItemDescr("1.1.");
                    copyCarrMatDescr();
                }
                if (lead2Count > 0)
                {
                    copyLeadItemDescr("1.2.");
                }
                // Runs after the LeadHier descriptions. It fills only dotted IDs that still have
                // no description, so the ones just set are kept.
                copyItemDescr();
                // GetAnalysisSlNo numbers the items. copyAnalysisLevel then sets SortID and level,
                // and resets the level of numbered hierarchy rows to 0. updateSLNo1 runs last
                // because it overwrites the DBID that copyAnalysisLevel gives to unnumbered rows.
                GetAnalysisSlNo();
                copyAnalysisLevel();
                copyAnalysisLevel();
                updateSLNo1();

                // The cEstMakeMat calls run last, once all analysis and hierarchy data is written.
                cEstMakeMat x = new cEstMakeMat();
                x.doMatTypefor();
                x.doML();

            }
            catch (Exception exc)
            {
                // Any exception that reaches this handler ends the run here: one rethrown by
                // SegrLeadItems, or one raised by add2EstAnalItems, which has no handler of its
                // own. None of the steps that follow it are run.
                MessageBox.Show(exc.Message, "doCopyAnalysis");
            }
        }
        /// <summary>
        /// Copies the analysis of every plain (LeadType 0) item that has no hierarchy row yet, and
        /// records each one in the hierarchy with Occurs 1.
        /// </summary>
        private void CopyNonLeadAnal()
        {
            try
            {
                strCmd = "Select ItemId From " + GlobalClass.tableEstItems;
                strCmd += " WHERE SubID = @SubID And GorI = 5 And LeadType = 0 ";
                // The flag column depends on the table: Just for the table named EstItems,
                // Analysis for any other items table.
                if (GlobalClass.tableEstItems.Equals("EstItems"))
                {
                    strCmd += " And Just = 1 ";
                }
                else
                {
                    strCmd += " And Analysis = 1 ";
                }

                // Leaving out items already in the hierarchy keeps lead items, and items copied in
                // an earlier run, from being copied again.
                strCmd += " And ItemID Not In (Select Distinct ItemID From " + GlobalClass.tableAnalHier +
                    " WHERE SubID = @SubID)";
                string itemID;
                SqlCeCommand cmd = new SqlCeCommand(strCmd, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("SubID", GlobalClass.subID);
                SqlCeDataReader dr = cmd.ExecuteReader();
                cmd.Dispose();

                rowsFound = false;
                while (dr.Read())
                {
                    rowsFound = true;
                    itemID = dr["ItemId"].ToString();
                    // When blnCopyAnalysisRqd is false, only the hierarchy rows are written and no
                    // analysis rows are staged.
                    if (blnCopyAnalysisRqd)
                    {
                        // A lead of 0 goes into PQty, and Occurs is always 1 here, whatever the
                        // item's own Occurs value is.
                        addAnalysis(itemID, 0, 1, 1);
                    }
                    add2EstAnalHier(itemID, 1);
                }
                dr.Close();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "CopyNonLeadAnal");
            }
        }
        private void CopyMatAnal()
        {
            try
            {
                strCmd = "Select Distinct MatID ItemID From " + GlobalClass.tableAnalysis;
                strCmd += " WHERE SubID = @SubID And SubAnalysis = 1 ";

                strCmd += " And MatID Not In (Select Distinct ItemID From " + GlobalClass.tableAnalHier +
                    " WHERE SubID = @SubID)";
                string itemID;
                SqlCeCommand cmd = new SqlCeCommand(strCmd, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("SubID", GlobalClass.subID);
                SqlCeDataReader dr = cmd.ExecuteReader();
                cmd.Dispose();

                rowsFound = false;
                while (dr.Read())
                {
                    rowsFound = true;
                    itemID = dr["ItemId"].ToString();
                    if (blnCopyAnalysisRqd)
                    {
                        addAnalysis(itemID, 0, 1, 0);
                    }
                    add2EstAnalHier(itemID, 1);
                }
                dr.Close();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "CopySubAnal");
            }
        }
        /// <summary>
        /// Stages one item's master analysis rows in dsDest. SrNo is renumbered from 1, and lead
        /// goes into PQty. When the item has master rows with OffSetNo 230 or 250 and exclVatLCess
        /// is false, blank rows are inserted around two offsets. The caller must run daDest.Update
        /// to write the rows.
        /// </summary>
        private void addAnalysis(string ItemID, decimal lead, int occurs, byte ItemIn)
        {
            try
            {
                int offSetNo = 0, srNo = 0;
                anyAnalysisCopied = true;
                decimal NAUnit;
                bool foundOH = OHCPExistsInAnalysis(ItemID);
                // Both flags start from exclVatLCess. When it is true, neither block of extra rows
                // is inserted. When it is false, each block is inserted at most once per call,
                // because its flag is set straight after it.
                bool analVat = exclVatLCess;
                bool analCess = exclVatLCess;

                // Rows are read in their master SrNo order, but the stored SrNo is the running
                // count srNo and not the master value.
                strCmd = "Select * From Analysis" + GlobalClass.DBID + " Where ItemID = @ItemID Order By SrNo";
                SqlCeCommand cmd = new SqlCeCommand(strCmd, GlobalClass.cnMaster);
                // A null ItemID is sent as DBNull, which matches no row, so nothing is staged.
                cmd.Parameters.AddWithValue("ItemID", (object)ItemID ?? DBNull.Value);
                SqlCeDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    // A null OffSetNo counts as 0, so such a row never triggers an insertion.
                    if (!dr["OffSetNo"].Equals(DBNull.Value))
                    {
                        offSetNo = Convert.ToInt16(dr["OffSetNo"]);
                    }
                    else
                    {
                        offSetNo = 0;
                    }
                    // NAUnit is used only for the inserted rows, with 1 when the master value is
                    // null. The copied row keeps the master column as it is, null included.
                    NAUnit = dr["NAUnit"].Equals(DBNull.Value) ? 1 : Convert.ToDecimal(dr["NAUnit"]);
                    srNo++;
                    // The two rows go in just before the first row with OffSetNo of 300 or more.
                    // Example: master offsets 10, 230, 300 with foundOH true give 10→SrNo 1,
                    // 230→2, 291→3, 292→4 and 300→5.
                    if (foundOH && offSetNo >= 300 && !analCess)
                    {
                        addNewRow(occurs, ItemIn, 291, srNo, dr, "", NAUnit);
                        srNo++;
                        addNewRow(occurs, ItemIn, 292, srNo, dr, "", NAUnit);
                        srNo++;
                        analCess = true;
                    }
                    // A full copy of the master row. Only the estimate identity columns, SrNo and
                    // PQty (set from lead) are replaced.
                    DataRow nr = dsDest.Tables[0].NewRow();
                    nr["ITEMIN"] = ItemIn;
                    nr["EstID"] = 1;
                    nr["Occurs"] = occurs;
                    nr["SubID"] = GlobalClass.subID;
                    nr["DBID"] = GlobalClass.DBID;
                    nr["ItemId"] = dr["ItemId"];
                    nr["SrNo"] = srNo;
                    nr["MatDesc"] = dr["MatDesc"];
                    nr["MatId"] = dr["MatId"];
                    nr["Qty"] = dr["Qty"];
                    nr["PQty"] = lead;
                    nr["QUnit"] = dr["QUnit"];
                    nr["Price"] = dr["Price"];
                    nr["NUnit"] = dr["NUnit"];
                    nr["PUnit"] = dr["PUnit"];
                    nr["OffSetNo"] = dr["OffSetNo"];
                    nr["Equation"] = dr["Equation"];
                    nr["Total"] = dr["Total"];
                    nr["RoundOn"] = dr["RoundOn"];
                    nr["Round5"] = dr["Round5"];
                    nr["SortId"] = dr["SortId"];
                    nr["AnalysisLevel"] = dr["AnalysisLevel"];
                    nr["SubAnalysis"] = dr["SubAnalysis"];
                    nr["NAUnit"] = dr["NAUnit"];
                    nr["cQty"] = dr["cQty"];
                    dsDest.Tables[0].Rows.Add(nr);

                    // After the first row with OffSetNo 100, five rows with offsets 101 to 105 are
                    // added, and srNo moves past them for the rows that follow.
                    if (foundOH && offSetNo == 100 && !analVat)
                    {
                        srNo++;
                        addNewRow(occurs, ItemIn, 101, srNo, dr, "", NAUnit);
                        srNo++;
                        addNewRow(occurs, ItemIn, 102, srNo, dr, "", NAUnit);
                        srNo++;
                        addNewRow(occurs, ItemIn, 103, srNo, dr, "", NAUnit);
                        srNo++;
                        addNewRow(occurs, ItemIn, 104, srNo, dr, "", NAUnit);
                        srNo++;
                        addNewRow(occurs, ItemIn, 105, srNo, dr, "", NAUnit);
                        analVat = true;
                    }
                }
                dr.Close();
                cmd.Dispose();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "addAnalysis");
            }
        }
        /// <summary>
        /// Stages an extra row that takes only ItemId, Round5, SortId, AnalysisLevel and
        /// SubAnalysis from the current master row dr. Qty, Price, Equation, Total and the unit
        /// columns stay null, and MatDesc is descr, which is empty in every call shown.
        /// </summary>
        private void addNewRow(int occurs, byte ItemIn, int offSetNo, int srNo, SqlCeDataReader dr, string descr,
            decimal NAUnit)
        {
            try
            {
                DataRow nr = dsDest.Tables[0].NewRow();
                nr["ITEMIN"] = ItemIn;
                nr["EstID"] = 1;
                nr["Occurs"] = occurs;
                nr["SubID"] = GlobalClass.subID;
                nr["DBID"] = GlobalClass.DBID;
                nr["ItemId"] = dr["ItemId"];
                nr["SrNo"] = srNo;
                nr["NAUnit"] = NAUnit;
                nr["MatDesc"] = descr;
                nr["OffSetNo"] = offSetNo;
                nr["Round5"] = dr["Round5"];
                nr["SortId"] = dr["SortId"];
                nr["AnalysisLevel"] = dr["AnalysisLevel"];
                nr["SubAnalysis"] = dr["SubAnalysis"];
                dsDest.Tables[0].Rows.Add(nr);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "addVatnCess");
            }
        }
        /// <summary>
        /// Records an item under each of its dotted prefixes. Example: "1.2.3" writes HierIDs "1.2"
        /// and "1.2.3"; "M7", with no dot, writes "M7". The first segment alone is never recorded
        /// for a dotted ID. The full ID is always the last HierID, which is what AnalysisExists
        /// looks for.
        /// </summary>
        public void add2EstAnalHier(string ItemID, int Occurs)
        {
            try
            {
                string[] itemChanges = ItemID.Split('.');
                string lItemId = itemChanges[0];
                if (itemChanges.Length == 1)
                {
                    add2EstAnalHier1(ItemID, ItemID, Occurs);
                }
                else
                {
                    // The loop starts at index 1, so the accumulated prefix always holds at least
                    // two segments.
                    for (int cntr = 1; cntr < itemChanges.Length; cntr++)
                    {
                        lItemId += "." + itemChanges[cntr];
                        add2EstAnalHier1(ItemID, lItemId, Occurs);
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "add2EstAnalItems");
            }
        }
        /// <summary>
        /// Inserts one hierarchy row unless foundHier finds the same SubID, ItemID, HierID and
        /// Occurs, which keeps repeated calls from making duplicates. The DBID written here is
        /// replaced later by updateSLNo, copyAnalysisLevel or updateSLNo1.
        /// </summary>
        private void add2EstAnalHier1(string ItemID, string HierID, int Occurs)
        {
            try
            {
                if (!foundHier(ItemID, HierID, Occurs))
                {
                    strCmd = "Insert Into " + GlobalClass.tableAnalHier + "(DBID, ItemID, HierID, Occurs, SubID) ";
                    strCmd += "Values (@DBID, @ItemID, @HierID, @Occurs, @SubID)";
                    SqlCeCommand cmd = new SqlCeCommand(strCmd, GlobalClass.cnEstCurrent);
                 cmd.Parameters.AddWithValue("SubID", GlobalClass.subID);
                 cmd.Parameters.AddWithValue("DBID", GlobalClass.DBID);
                 cmd.Parameters.AddWithValue("ItemID", ItemID);
                 cmd.Parameters.AddWithValue("HierID", HierID);
                 cmd.Parameters.AddWithValue("Occurs", Occurs);
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "add2EstAnalHier1");
            }
        }
        /// <summary>
        /// Returns true when a matching hierarchy row exists. On any error it returns false, so the
        /// caller goes on and tries the insert.
        /// </summary>
        private bool foundHier(string ItemID, string HierID, int Occurs)
        {
            bool foundHier1 = false;
            try
            {
                string strCmd = "";
                strCmd += "Select count(*) HierCnt From " + GlobalClass.tableAnalHier;
                strCmd += " WHERE SubID = @SubID And ItemID = @ItemID And HierID = @HierID And Occurs = @Occurs ";
                SqlCeCommand cmd = new SqlCeCommand(strCmd, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("SubID", GlobalClass.subID);
                cmd.Parameters.AddWithValue("ItemID", ItemID);
                cmd.Parameters.AddWithValue("HierID", HierID);
                cmd.Parameters.AddWithValue("Occurs", Occurs);
                object ob = cmd.ExecuteScalar();
                cmd.Dispose();
                int aa = Convert.ToInt16(ob.ToString());
                if (aa > 0)
                {
                    foundHier1 = true;
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "foundHier");
            }
            return foundHier1;
        }
        /// <summary>
        /// Returns true when the estimate's analysis rows for the current SubID include any with
        /// OffSetNo 4. It reads the database, so it sees staged rows only after daDest.Update. It
        /// returns false on error.
        /// </summary>
        private bool foundCarriage()
        {
            bool aa = false;
            try
            {
                string strCmd = "";
                strCmd += "Select count(*) CarrCnt From " + GlobalClass.tableAnalysis;
                strCmd += " WHERE SubID = @SubID And OffSetNo = 4";
                SqlCeCommand cmd = new SqlCeCommand(strCmd, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("SubID", GlobalClass.subID);
                object ob = cmd.ExecuteScalar();
                cmd.Dispose();
                int cc = Convert.ToInt16(ob);
                if (cc > 0)
                {
                    aa = true;
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "foundCarriage");
            }
            return aa;
        }
        /// <summary>
        /// Copies the master LeadHier items whose ID starts with the given text, with lead 5 and
        /// Occurs 1, and records each one in the hierarchy. The text is a prefix: "1.1." matches
        /// "1.1.A" and any other ID starting with it. Repeats are guarded only by the caller's
        /// AnalysisExists check.
        /// </summary>
        private void CopyCarrAnal(string ItemIDLike)
        {
            try
            {
                strCmd = "Select ItemId From LeadHier WHERE ItemID Like @ItemIDLike";
                string itemID;

                SqlCeCommand cmd = new SqlCeCommand(strCmd, GlobalClass.cnMaster);
                cmd.Parameters.AddWithValue("ItemIDLike", ItemIDLike + "%");
                SqlCeDataReader dr = cmd.ExecuteReader();
                cmd.Dispose();

                rowsFound = false;
                while (dr.Read())
                {
                    itemID = dr["ItemId"].ToString();
                    if (blnCopyAnalysisRqd)
                    {
                        addAnalysis(itemID, 5, 1, 1);
                    }
                    add2EstAnalHier(itemID, 1);
                }
                dr.Close();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "CopyCarrAnal");
            }
        }
        /// <summary>
        /// Copies EFDescr from master LeadHier for every ID starting with the given prefix into the
        /// estimate's items table. IDs that have no row there are left out without notice.
        /// </summary>
        public void copyLeadItemDescr(string ItemID)
        {
            try
            {
                strCmd = "Select ItemId, EFDescr From LeadHier WHERE ItemID Like @ItemIDLike";
                string itemID;
                string EFDescr;

                SqlCeCommand ocmd = new SqlCeCommand(strCmd, GlobalClass.cnMaster);
                ocmd.Parameters.AddWithValue("ItemIDLike", ItemID + "%");
                SqlCeDataReader dr = ocmd.ExecuteReader();
                ocmd.Dispose();

                rowsFound = false;
                while (dr.Read())
                {
                    itemID = dr["ItemId"].ToString();
                    EFDescr = dr["EFDescr"].ToString();
                    updEstItemDescr(itemID, EFDescr);
                }
                dr.Close();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "copyLeadItemDescr");
            }
        }
        /// <summary>
        /// Treats every item ID without a dot as a material ID and sets its description to the
        /// master MatName. The reader's command is reused for the lookup, with its connection and
        /// parameters switched. When no material matches, ExecuteScalar returns null and the
        /// description stays as it was.
        /// </summary>
        public void copyCarrMatDescr()
        {
            string itemID = "";
            try
            {
                strCmd = "Select ItemId From " + GlobalClass.tableAnalItems + " WHERE SubID = @SubID And ItemID Not Like '%.%' ";
                string EFDescr;
                SqlCeCommand cmd = new SqlCeCommand(strCmd, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("SubID", GlobalClass.subID);
                SqlCeDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    itemID = dr["ItemId"].ToString();
                    strCmd = "Select MatName From Materials" + GlobalClass.DBID + " Where MatId = @MatId";
                    cmd.CommandText = strCmd;
                    cmd.Connection = GlobalClass.cnMaster;
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("MatId", itemID);
                    object ob = cmd.ExecuteScalar();
                    if (ob != null)
                    {
                        EFDescr = ob.ToString();
                        updEstItemDescr(itemID, EFDescr);
                    }
                }
                dr.Close();
                cmd.Dispose();
            }
            catch (Exception exc)
            {
                // The message names the last item ID read, which points to the row being handled
                // when the error occurred.
                MessageBox.Show(exc.Message + " : " + itemID, "copyCarrMatDescr");
            }
        }
        /// <summary>
        /// Fills descriptions from the master Items table for dotted item IDs that still have none.
        /// No match leaves the row unchanged, and the row is picked again on the next run.
        /// </summary>
        public void copyItemDescr()
        {
            try
            {
                strCmd = "Select ItemId From " + GlobalClass.tableAnalItems + " Where SubID = @SubID And ItemID Like '%.%' And EFdescr Is Null";
                string itemID;
                string EFDescr;
                SqlCeCommand cmd = new SqlCeCommand(strCmd, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("SubID", GlobalClass.subID);
                SqlCeDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    itemID = dr["ItemId"].ToString();
                    strCmd = "Select EFDescr From Items" + GlobalClass.DBID + " Where ItemID = @ItemID";
                    cmd.CommandText = strCmd;
                    cmd.Connection = GlobalClass.cnMaster;
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("ItemID", itemID);
                    object ob = cmd.ExecuteScalar();
                    if (ob != null)
                    {
                        EFDescr = ob.ToString();
                        updEstItemDescr(itemID, EFDescr);
                    }
                }
                dr.Close();
                cmd.Dispose();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "copyItemDescr");
            }
        }
        /// <summary>
        /// Only updates. If the item has no row in the items table for this SubID, nothing is
        /// written and no error is raised.
        /// </summary>
        private void updEstItemDescr(string ItemID, string EFDescr)
        {
            try
            {
                strCmd = "Update " + GlobalClass.tableAnalItems + " Set EFDescr = @EFDescr WHERE SubID = @SubID And ItemID = @ItemID";
                SqlCeCommand ucmd = new SqlCeCommand(strCmd, GlobalClass.cnEstCurrent);
                ucmd.Parameters.AddWithValue("SubID", GlobalClass.subID);
                ucmd.Parameters.AddWithValue("ItemID", ItemID);
                ucmd.Parameters.AddWithValue("EFDescr", EFDescr);
                ucmd.ExecuteNonQuery();
                ucmd.Dispose();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "updEstItemDescr");
            }
        }
        /// <summary>
        /// Gives each item with Analysis = 1 a running number from 1, in ItemNo order with ties
        /// broken by ID when GlobalClass.Order is "O" and by SortID otherwise. updateSLNo stores
        /// the number in the hierarchy DBID and the item's SlNo in the analysis and hierarchy rows.
        /// </summary>
        public void GetAnalysisSlNo()
        {
            try
            {
                int SRNo = 0;
                string strCmd = "";
                strCmd += "Select HUnit, ItemId, Occurs, SLNo, SLNoAbc ";
                strCmd += " From " + GlobalClass.tableEstItems;
                strCmd += " WHERE SubID = @SubID And Analysis = 1 ";
                if (GlobalClass.Order.Equals("O"))
                {
                    strCmd += " Order By ItemNo, ID";
                }
                else
                {
                    strCmd += " Order By ItemNo, SortID";
                }
                SqlCeCommand cmd = new SqlCeCommand(strCmd, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("SubID", GlobalClass.subID);
                SqlCeDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    SRNo += 1;
                    // Occurs has to fit in a byte (0 to 255). A larger value throws, which ends
                    // the loop and leaves the remaining items unnumbered.
                    updateSLNo(dr["HUnit"].ToString(), dr["ItemID"].ToString(), Convert.ToByte(dr["Occurs"].ToString()),
                        dr["SlNo"].ToString(), dr["SlNoAbc"].ToString(), SRNo);
                }
                cmd.Dispose();
                dr.Close();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "GetAnalysisSlNo");
            }
        }
        /// <summary>
        /// Writes the item's SlNo to its analysis rows for that Occurs. It then sets SLNo, SLNoAbc,
        /// DBID and AnalysisLevel 0 on the matching hierarchy rows. DBID gets the running number
        /// padded to eight digits: 7 → "00000007", 123 → "00000123". Both statements share one
        /// parameter set, so every parameter is added before the first run.
        /// </summary>
        private void updateSLNo(string hunit, string ItemID, byte bOccurs, string SlNo, string SlNoAbc, int aSRNo)
        {
            try
            {
                string srNo = aSRNo.ToString("D8");
                string strCmd = "Update " + GlobalClass.tableAnalysis + " Set SLNo = @SLNo ";
                strCmd += "Where SubID = @SubID And ItemID = @ItemId And Occurs = @Occurs ";
                SqlCeCommand ucmd = new SqlCeCommand(strCmd, GlobalClass.cnEstCurrent);
                ucmd.Parameters.AddWithValue("SubID", GlobalClass.subID);
                ucmd.Parameters.AddWithValue("ItemID", ItemID);
                ucmd.Parameters.AddWithValue("Occurs", bOccurs);
                ucmd.Parameters.AddWithValue("SlNo", SlNo);
                ucmd.Parameters.AddWithValue("SlNoAbc", SlNoAbc);
                ucmd.Parameters.AddWithValue("aSRNo", srNo);
                ucmd.Parameters.AddWithValue("hunit", " " + hunit);
                ucmd.ExecuteNonQuery();

                strCmd = "Update " + GlobalClass.tableAnalHier;
                strCmd += " Set SLNo = @SLNo, SLNoAbc = @SLNoAbc, DBID = @aSRNo, AnalysisLevel = 0 ";
                strCmd += "Where SubID = @SubID And ItemID = @ItemId And Occurs = @Occurs ";
                ucmd.CommandText = strCmd;
                ucmd.ExecuteNonQuery();
                ucmd.Dispose();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message + " " + hunit, "updateSLNo");
            }
        }
        /// <summary>
        /// For hierarchy rows that GetAnalysisSlNo did not number (SLNo null) but that have a
        /// SortID, DBID takes the SortID. This must follow copyAnalysisLevel, which sets SortID and
        /// resets DBID for exactly these rows.
        /// </summary>
        private void updateSLNo1()
        {
            try
            {
                string strCmd = "";
                strCmd += "Update " + GlobalClass.tableAnalHier + " Set DBID = SortID ";
                strCmd += "Where SubID = @SubID And SLNo is null And SortID is not null";
                SqlCeCommand ucmd = new SqlCeCommand(strCmd, GlobalClass.cnEstCurrent);
                ucmd.Parameters.AddWithValue("SubID", GlobalClass.subID);
                ucmd.ExecuteNonQuery();
                ucmd.Dispose();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "updateSLNo1");
            }
        }
        /// <summary>
        /// For each distinct ItemId and AnalysisLevel pair in the estimate's analysis, sets SortID
        /// and AnalysisLevel on all of that item's hierarchy rows. If an item has rows at several
        /// levels, each pair updates the same rows, so the level of the last pair read stays.
        /// Numbered rows then get level 0, and unnumbered rows get DBID = GlobalClass.DBID.
        /// </summary>
        public void copyAnalysisLevel()
        {
            try
            {
                string itemID;
                int analysisLevel;
                string sortID;
                // clsSortID.SortID derives a sort key from the item ID. A null result is stored as
                // an empty string.
                clsSortID fSortID = new clsSortID();
                strCmd = "Select Distinct ItemId, AnalysisLevel From " + GlobalClass.tableAnalysis + " WHERE SubID = @SubID ";
                SqlCeCommand cmd = new SqlCeCommand(strCmd, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("SubID", GlobalClass.subID);
                SqlCeDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    itemID = dr["ItemId"].ToString();
                    analysisLevel = Convert.ToInt16(dr["AnalysisLevel"].ToString());
                    sortID = fSortID.SortID(itemID);
                    strCmd = "";
                    strCmd += "Update " + GlobalClass.tableAnalHier + " Set SortID = @SortID, ";
                    // The level is put into the SQL text as an integer. Only numbers that passed
                    // Convert.ToInt16 reach it.
                    strCmd += " AnalysisLevel = " + analysisLevel.ToString();
                    strCmd += " WHERE SubID = @SubID And ItemID = @ItemID";
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("SubID", GlobalClass.subID);
                    cmd.Parameters.AddWithValue("SortID", sortID ?? "");
                    cmd.Parameters.AddWithValue("ItemID", itemID);
                    cmd.CommandText = strCmd;
                    cmd.ExecuteNonQuery();
                }
                dr.Close();
                // cmd still carries @SubID, from its setup or from the last pass of the loop, so
                // the two statements that follow need no new parameters.
                strCmd = "Update " + GlobalClass.tableAnalHier + " Set AnalysisLevel = 0 WHERE SubID = @SubID And SLNo is not null";
                cmd.CommandText = strCmd;
                cmd.ExecuteNonQuery();
                strCmd = "";
                // For rows with no SLNo, the DBID is set to GlobalClass.DBID. updateSLNo1 later
                // replaces it with the SortID wherever one is set.
                strCmd += "Update " + GlobalClass.tableAnalHier + " Set DBID = '" + GlobalClass.DBID + "' ";
                strCmd += "WHERE SubID = @SubID And SLNo is null";
                cmd.CommandText = strCmd;
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "copyAnalysisLevel");
            }
        }
        /// <summary>
        /// Adds a row to the estimate's items table for every distinct HierID of the current SubID
        /// that has none yet. Only SubID, DBID and ItemID are filled in; the description steps fill
        /// the rest later. There is no handler here, so an error ends doCopyAnalysis.
        /// </summary>
        public void add2EstAnalItems()
        {
            string strCmd = "Select * From " + GlobalClass.tableAnalItems + " WHERE SubID = @SubID";
            SqlCeDataAdapter da = new SqlCeDataAdapter(strCmd, GlobalClass.cnEstCurrent);
            da.SelectCommand.Parameters.AddWithValue("SubID", GlobalClass.subID);
            SqlCeCommandBuilder cmdBldr = new SqlCeCommandBuilder(da);
            DataSet ds = new DataSet();
            da.Fill(ds, "EstAnalItems");
            DataRow nr;
            DataRow[] foundRows = null;
            bool foundItem = true;
            strCmd = "Select Distinct HierID From " + GlobalClass.tableAnalHier + " WHERE SubID = @SubID ";
            string HierID;
            SqlCeCommand cmd = new SqlCeCommand(strCmd, GlobalClass.cnEstCurrent);
            cmd.Parameters.AddWithValue("SubID", GlobalClass.subID);
            SqlCeDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                HierID = dr["HierID"].ToString();
                // Quotes are doubled for the DataTable filter, so an ID holding a single quote
                // matches itself and does not break the expression.
                foundRows = ds.Tables[0].Select("ItemID='" + HierID.Replace("'", "''") + "'");
                if (foundRows != null && foundRows.Length > 0)
                {
                    foundItem = true;
                }
                else
                {
                    foundItem = false;
                }
                if (!foundItem)
                {
                    nr = ds.Tables[0].NewRow();
                    nr["SubID"] = GlobalClass.subID;
                    nr["DBID"] = GlobalClass.DBID;
                    nr["ItemID"] = dr["HierID"].ToString();
                    ds.Tables[0].Rows.Add(nr);
                }
            }
            dr.Close();
            cmd.Dispose();
            // The command builder supplies the insert command for the new rows. Rows that already
            // existed are not changed.
            da.Update(ds, "EstAnalItems");
            cmdBldr.Dispose();
            da.Dispose();
        }
        /// <summary>
        /// Counts hierarchy rows for the HierId and Occurs. Passing a full item ID works as a check
        /// for a copied item, because add2EstAnalHier always writes the full ID as a HierID.
        /// </summary>
        private bool AnalysisExists(string HierId, int occurs)
        {
            bool AnalysisExists1 = false;
            try
            {
                string strCmd = "Select Count(*) RCnt From " + GlobalClass.tableAnalHier + 
                    " WHERE SubID = @SubID And HierId = @HierId And Occurs = @Occurs";
                SqlCeCommand cmd = new SqlCeCommand(strCmd, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("SubID", GlobalClass.subID);
                cmd.Parameters.AddWithValue("HierId", HierId);
                cmd.Parameters.AddWithValue("Occurs", occurs);
                object ob = cmd.ExecuteScalar();
                cmd.Dispose();
                int cc = Convert.ToInt16(ob);
                if (cc > 0)
                {
                    AnalysisExists1 = true;
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "AnalysisExists");
            }
            return AnalysisExists1;
        }
        /// <summary>
        /// Returns true when the item's master analysis has any row with OffSetNo 230 or 250. This
        /// decides whether addAnalysis inserts extra rows. On error it returns false, so no extra
        /// rows are inserted.
        /// </summary>
        private bool OHCPExistsInAnalysis(string ItemID)
        {
            bool OHCPFound = false;
            try
            {
                string strCmd = "";
                strCmd += "Select Count(*) RCnt From Analysis" + GlobalClass.DBID;
                strCmd += " WHERE ItemID = @ItemID And OffSetNo In (230, 250)";
                SqlCeCommand cmd = new SqlCeCommand(strCmd, GlobalClass.cnMaster);
                cmd.Parameters.AddWithValue("ItemID", ItemID);
                object ob = cmd.ExecuteScalar();
                cmd.Dispose();
                int cc = Convert.ToInt16(ob);
                if (cc > 0)
                {
                    OHCPFound = true;
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "OHCPExistsInAnalysis");
            }
            return OHCPFound;
        }
        /// <summary>
        /// Copies the analysis of each lead item that has a nonzero lead, with its own lead and
        /// Occurs. It counts such items per LeadType in lead1Count and lead2Count, which later
        /// decide whether the carriage blocks are copied.
        /// </summary>
        private void CopyLeadAnal()
        {
            try
            {
                string itemID;
                int leadType;
                int occurs;
                decimal lead;
                string strCmd = "";
                strCmd += "Select ItemId, LeadType, Lead, Occurs From " + GlobalClass.tableEstItems;
                strCmd += " WHERE SubID = @SubID And GorI = 5 And LeadType > 0 ";
                if (GlobalClass.tableEstItems.Equals("EstItems"))
                {
                    strCmd += " And Just = 1 ";
                }
                else
                {
                    strCmd += " And Analysis = 1 ";
                }
                SqlCeCommand cmd = new SqlCeCommand(strCmd, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("SubID", GlobalClass.subID);
                SqlCeDataReader dr = cmd.ExecuteReader();
                cmd.Dispose();
                while (dr.Read())
                {
                    itemID = dr["ItemId"].ToString();
                    leadType = Convert.ToInt16(dr["LeadType"].ToString());
                    // A null lead counts as 0, and such an item is neither counted nor copied.
                    lead = dr["lead"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(dr["lead"].ToString());
                    occurs = Convert.ToInt16(dr["occurs"].ToString());
                    if (!lead.Equals((decimal)0))
                    {
                        if (leadType == 1)
                        {
                            lead1Count++;
                        }
                        else if (leadType == 2)
                        {
                            lead2Count++;
                        }
                        // The check is made per Occurs, so the same item ID with two Occurs values
                        // is copied twice, once for each.
                        if (!AnalysisExists(itemID, occurs) && blnCopyAnalysisRqd)
                        {
                            addAnalysis(itemID, lead, occurs, 1);
                        }
                    }
                }
                dr.Close();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "CopyLeadAnal");
            }
        }
        /// <summary>
        /// Writes hierarchy rows for every lead item with Analysis = 1, whatever the table name.
        /// There is no check on the lead, so lead items with a zero lead still get hierarchy rows
        /// even though no analysis was copied for them.
        /// </summary>
        private void CopyLeadItem2Hier()
        {
            try
            {
                string itemID;
                int occurs;

                string strCmd = "";
                strCmd += "Select Distinct ItemId, Occurs From " + GlobalClass.tableEstItems;
                strCmd += " WHERE SubID = @SubID And GorI = 5 ";
                strCmd += " And Analysis = 1 ";
                strCmd += " And LeadType > 0";
                SqlCeCommand cmd = new SqlCeCommand(strCmd, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("SubID", GlobalClass.subID);
                SqlCeDataReader dr = cmd.ExecuteReader();
                cmd.Dispose();
                while (dr.Read())
                {
                    itemID = dr["ItemId"].ToString();
                    occurs = Convert.ToInt16(dr["Occurs"].ToString());
                    add2EstAnalHier(itemID, occurs);
                }
                dr.Close();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "CopyLeadItem2Hier");
            }
        }
        /// <summary>
        /// Deletes the analysis and hierarchy rows of the current SubID whose SortID begins with
        /// the given text. For example, "0102" removes "0102" and every longer SortID that starts
        /// with it. The items table is left as it is.
        /// </summary>
        public void deleteAnalysis(string SortID)
        {
            try
            {
                string strCmd = "Delete " + GlobalClass.tableAnalysis + 
                    " WHERE SubID = @SubID And SortID Like @SortID";
                SqlCeCommand del_cmd = new SqlCeCommand(strCmd, GlobalClass.cnEstCurrent);
                del_cmd.Parameters.AddWithValue("SubID", GlobalClass.subID);
                del_cmd.Parameters.AddWithValue("SortID", SortID + "%");
                del_cmd.ExecuteNonQuery();
                strCmd = "Delete " + GlobalClass.tableAnalHier + 
                    " WHERE SubID = @SubID And SortID Like @SortID";
                del_cmd.CommandText = strCmd;
                del_cmd.ExecuteNonQuery();
                del_cmd.Dispose();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "deleteAnalysis");
            }
        }
        /// <summary>
        /// Deletes one item occurrence's analysis and hierarchy rows for the current SubID, matched
        /// exactly on ItemId and Occurs. Its row in the items table stays.
        /// </summary>
        public void deleteAnalysis(string ItemId, string occurs)
        {
            try
            {
                string strCmd = "Delete " + GlobalClass.tableAnalysis +
                    " WHERE SubID = @SubID And ItemId = @ItemId And Occurs = @Occurs";
                SqlCeCommand del_cmd = new SqlCeCommand(strCmd, GlobalClass.cnEstCurrent);
                del_cmd.Parameters.AddWithValue("SubID", GlobalClass.subID);
                del_cmd.Parameters.AddWithValue("ItemId", ItemId);
                del_cmd.Parameters.AddWithValue("Occurs", occurs);
                del_cmd.ExecuteNonQuery();

                strCmd = "Delete " + GlobalClass.tableAnalHier +
                    " WHERE SubID = @SubID And ItemId = @ItemId And Occurs = @Occurs";
                del_cmd.CommandText = strCmd;
                del_cmd.ExecuteNonQuery();
                del_cmd.Dispose();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "deleteAnalysis");
            }
        }
        private void delAnyUnwAnalysis()
        {
            try
            {
                string strCmd = "Select Count(*) RCnt From " + GlobalClass.tableAnalHier + 
                    " WHERE SubID = @SubID And SLNo Is Not Null";
                SqlCeCommand cmd = new SqlCeCommand(strCmd, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("SubID", GlobalClass.subID);
                object ob = cmd.ExecuteScalar();
                int cc = Convert.ToInt16(ob);
                if (cc <= 0)
                {
                    strCmd = "Delete From " + GlobalClass.tableAnalysis + 
                        " WHERE SubID = @SubID ";
                    cmd.CommandText = strCmd;
                    cmd.ExecuteNonQuery();
                    strCmd = "Delete From " + GlobalClass.tableAnalHier + 
                        " WHERE SubID = @SubID ";
                    cmd.CommandText = strCmd;
                    cmd.ExecuteNonQuery();
                    strCmd = "Delete From " + GlobalClass.tableAnalItems + 
                        " WHERE SubID = @SubID ";
                    cmd.CommandText = strCmd;
                    cmd.ExecuteNonQuery();

                    strCmd = "Delete From " + GlobalClass.tableMaterials +
                        " WHERE SubID = @SubID ";
                    cmd.CommandText = strCmd;
                    cmd.ExecuteNonQuery();
                }
                cmd.Dispose();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "delAnyUnwAnalysis");
            }
        }
        public void initAnalysis()
        {
            try
            {
                string strCmd = "";
                SqlCeCommand del_cmd = new SqlCeCommand();
                del_cmd.Connection = GlobalClass.cnEstCurrent;
                del_cmd.Parameters.AddWithValue("SubID", GlobalClass.subID);
                strCmd = "Delete From " + GlobalClass.tableAnalysis + " WHERE SubID = @SubID ";
                del_cmd.CommandText = strCmd;
                del_cmd.ExecuteNonQuery();

                strCmd = "Delete From " + GlobalClass.tableAnalHier + " WHERE SubID = @SubID ";
                del_cmd.CommandText = strCmd;
                del_cmd.ExecuteNonQuery();

                strCmd = "Delete From " + GlobalClass.tableAnalItems + " WHERE SubID = @SubID ";
                del_cmd.CommandText = strCmd;
                del_cmd.ExecuteNonQuery();

                strCmd = "Delete From " + GlobalClass.tableMaterials + " WHERE SubID = @SubID ";
                del_cmd.CommandText = strCmd;
                del_cmd.ExecuteNonQuery();

                del_cmd.Dispose();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "initAnalysis");
            }
        }
        /// <summary>
        /// Recomputes LeadType on the items table. The first update has no WHERE, so it resets
        /// LeadType to 0 on every row of the table, whatever its SubID. Errors are rethrown, so a
        /// failure here stops doCopyAnalysis before any copying begins.
        /// </summary>
        private void SegrLeadItems()
        {
            try
            {
                SqlCeCommand cmd = new SqlCeCommand();
                cmd.Connection = GlobalClass.cnEstCurrent;

                string strCmd = "Update " + GlobalClass.tableEstItems + " Set LeadType = 0 ";
                cmd.CommandText = strCmd;
                cmd.ExecuteNonQuery();

                // Only items of the three listed DBID values with GorI 5 are tagged. "1.1.3" gets
                // 1 and "1.2.4" gets 2. "1.10.1" gets neither, because it does not begin with the
                // text "1.1.".
                strCmd = "Update " + GlobalClass.tableEstItems + " Set LeadType = 1 Where " + 
                    "DBID in ('C2007', 'C2012', 'C2013') And GorI=5 and itemid like '1.1.%'";
                cmd.CommandText = strCmd;
                cmd.ExecuteNonQuery();

                strCmd = "Update " + GlobalClass.tableEstItems + " Set LeadType = 2 Where " + 
                    "DBID in ('C2007', 'C2012', 'C2013') And GorI=5 and itemid like '1.2.%'";
                cmd.CommandText = strCmd;
                cmd.ExecuteNonQuery();

                cmd.Dispose();
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
        /// <summary>
        /// Finds materials that rows at the given AnalysisLevel refer to, through the listed
        /// OffsetNo values, and that have no hierarchy row yet. Each one's master analysis is
        /// copied and recorded in the hierarchy. The copied rows keep their master AnalysisLevel,
        /// which decides which later pass reads their MatIDs.
        /// </summary>
        private void CopySubAnalNew(int Analysislevel)
        {
            try
            {
                strCmd = "Select Distinct MatID ItemID From " + GlobalClass.tableAnalysis;
                // The level is put into the SQL text as an integer. The offset list drops 4 when
                // GlobalClass.NoCarriageAnal is set.
                strCmd += " WHERE SubID = @SubID And AnalysisLevel = " + Analysislevel.ToString() + " And ";
                if (GlobalClass.NoCarriageAnal)
                {
                    strCmd += " OffsetNo In (20, 21, 22, 255) ";
                }
                else
                {
                    strCmd += " OffsetNo In (4, 20, 21, 22, 255) ";
                }

                strCmd += " And MatID Not In (Select Distinct ItemID From " + GlobalClass.tableAnalHier +
                    " WHERE SubID = @SubID)";
                string itemID;
                SqlCeCommand cmd = new SqlCeCommand(strCmd, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("SubID", GlobalClass.subID);
                SqlCeDataReader dr = cmd.ExecuteReader();
                cmd.Dispose();

                rowsFound = false;
                while (dr.Read())
                {
                    rowsFound = true;
                    itemID = dr["ItemId"].ToString();
                    // This copy does not check blnCopyAnalysisRqd: sub-analyses are staged with
                    // lead 5 and Occurs 1 whenever the method runs.
                    addAnalysis(itemID, 5, 1, 1);
                    add2EstAnalHier(itemID, 1);
                }
                dr.Close();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "CopySubAnal");
            }
        }

        #region De-clarations
        /// <summary>
        /// Holds the analysis table filled by doCopyAnalysis as Tables[0]; addAnalysis and
        /// addNewRow stage their rows there. It lives as long as the instance, so rows stay in it
        /// between calls.
        /// </summary>
        private DataSet dsDest = new DataSet();

        /// <summary>
        /// When false, the lead, plain-item and carriage steps write only hierarchy rows and stage
        /// no analysis rows.
        /// </summary>
        public bool blnCopyAnalysisRqd = true;
        /// <summary>
        /// When true, addAnalysis inserts none of the extra offset rows.
        /// </summary>
        public bool exclVatLCess;
        private bool anyAnalysisCopied;
        private bool rowsFound;
        /// <summary>
        /// Set by CopyLeadAnal and read by doCopyAnalysis for the carriage blocks. Nothing in this
        /// class resets them, so a second run on the same instance adds to the earlier counts.
        /// </summary>
        private int lead1Count = 0;
        private int lead2Count = 0;

        /// <summary>
        /// Shared SQL text for the methods that do not declare their own local strCmd. Its value is
        /// rebuilt before each use.
        /// </summary>
        private string strCmd;
        /// <summary>
        /// Adapter over the analysis table that writes the rows staged in dsDest back to the
        /// database.
        /// </summary>
        private SqlCeDataAdapter daDest;
        private SqlCeCommandBuilder cmdBldr;
        #endregion
    }
}
