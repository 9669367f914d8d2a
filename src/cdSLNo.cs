/*
 * Recomputes the display serial numbers of estimate items in the current estimate database. A pass
 * first writes an ItemNo for each group. It then reads the rows back, sorted with ItemNo, and
 * derives a dotted SlNo and a lettered SlNoAbc from the number of dot-separated parts in each
 * ItemID. Changed rows are saved through a command builder. GlobalClass.Order and the target table
 * decide which routines run. Every query uses GlobalClass.cnEstCurrent, which must already be
 * open, and each routine reports its own errors in a message box instead of throwing.
 */
using System;
using System.Data.SqlServerCe;
using System.Data;
using System.Windows.Forms;


namespace Esta12 {
    /// <summary>
    /// Holds counter state between calls, so the order in which the numbering routines run on one
    /// instance matters.
    /// </summary>
    class cdSLNo {
        /// <summary>
        /// L1 to L4 are the lettered-serial counters advanced by getSNoABC; they start at zero and
        /// no method here resets them. The counting routines declare locals with the same names,
        /// which hide these fields inside them. L_2 carries the last top-level count from makeSlNoW
        /// to later makeSlNoWo calls.
        /// </summary>
        int L1; int L2; int L3; int L4; int L_2;
        /// <summary>
        /// Numbers the table named in GlobalClass.tableEstItems for the current sub-estimate. When
        /// subest is set and that table is EstItems1, EstItems is renumbered as well, always for
        /// SubID 1. Each of those doSLNoSub calls also reruns the Occurs numbering for
        /// GlobalClass.subID.
        /// </summary>
        public void EstSLNo() {
            doSLNoSub(GlobalClass.tableEstItems, GlobalClass.subID);
            if (GlobalClass.subest && (GlobalClass.tableEstItems == "EstItems1")) {
                doSLNoSub("EstItems", 1);
            }
        }

        /// <summary>
        /// Chooses the numbering steps for one table and SubID. Every branch that writes ItemNo
        /// does so before SlNo, because the SlNo queries sort by ItemNo. Each called routine
        /// catches its own exceptions, so a failing step shows a message and the remaining steps
        /// still run.
        /// </summary>
        public void doSLNoSub(string toTable, int intSubID) {
            try {
                // With Order "O", ItemNo comes from SortID prefixes and the whole SubID is
                // numbered in one run across all ItemIn values, whatever the table.
                if (GlobalClass.Order.Equals("O")) {
                    makeItemNoMainItem(toTable, intSubID);
                    makeSlNoWoEO(toTable, intSubID);
                }
                else if (toTable == "BillsItems") {
                    makeItemNo(toTable, intSubID, "1");
                    if (GlobalClass.shead) {
                        makeSlNoWo(toTable, intSubID, "1", 0);
                    }
                    else {
                        makeSlNoW(toTable, intSubID, "1");
                    }
                    makeSlNoWo(toTable, intSubID, "2", L_2);
                    makeSlNoWo(toTable, intSubID, "3", L_2);
                }
                else if (toTable == "ExtraItems") {
                    makeSlNoWo(toTable, intSubID, "2", 0);
                }
                else if (toTable == "SubsItems") {
                    makeSlNoWo(toTable, intSubID, "3", 0);
                }
                else {
                    makeItemNo(toTable, intSubID, "1");
                    if (GlobalClass.shead) {
                        makeSlNoWo(toTable, intSubID, "1", 0);
                    }
                    else {
                        makeSlNoW(toTable, intSubID, "1");
                    }
                }
                if (GlobalClass.subest && (GlobalClass.tableEstItems == "EstItems1")) {
                    makeOccursInEstItems(GlobalClass.subID);
                }
            }
            catch (Exception er) {
                MessageBox.Show(er.Message, "doSLNoSub");
            }
        }

        /// <summary>
        /// Numbers the rows of one ItemIn part by ItemID depth only; the ItemID's own digits are
        /// never used. A new row at one level resets every deeper counter. In query order, the
        /// ItemIDs 5, 5.1, 5.1.1, 5.2, 6 get the SlNo values 1, 1.1, 1.1.1, 1.2, 2.
        /// </summary>
        private void makeSlNoW(string tableName, long SubID, string ItemIn) {
            try {
                string comText = "Select * From " + tableName + " WHERE [SubID] = @SubID And ItemIn = @ItemIn And GorI in (1,2,3,4,5) Order By SubID, DBID, ItemNo, SortID, Occurs";
                DataSet tempDS = new DataSet();
                SqlCeCommand objCmd = new SqlCeCommand(comText, GlobalClass.cnEstCurrent);
                objCmd.Parameters.AddWithValue("SubID", SubID);
                objCmd.Parameters.AddWithValue("ItemIn", ItemIn);
                SqlCeDataAdapter inAda = new SqlCeDataAdapter(objCmd);
                SqlCeCommandBuilder bld = new SqlCeCommandBuilder(inAda);
                inAda.Fill(tempDS, tableName);
                int L1 = 0; int L2 = 0; int L3 = 0; int L4 = 0; int L5 = 0;
                string ItemId; string sNo = "";
                string[] itemSTr; int i;
                foreach (DataRow dr in tempDS.Tables[0].Rows) {
                    ItemId = dr["ItemID"].ToString();
                    itemSTr = ItemId.Split(new char[] { '.' });
                    i = itemSTr.Length - 1;
                    if (i == 0) {
                        L1++;
                        L2 = 0;
                        L3 = 0;
                        L4 = 0;
                        L5 = 0;
                        sNo = L1.ToString();
                    }
                    else if (i == 1) {
                        L2++;
                        L3 = 0;
                        L4 = 0;
                        L5 = 0;
                        sNo = L1.ToString() + "." + L2.ToString();
                    }
                    else if (i == 2) {
                        L3++;
                        L4 = 0;
                        L5 = 0;
                        sNo = L1.ToString() + "." + L2.ToString() + "." + L3.ToString();
                    }
                    else if (i == 3) {
                        L4++;
                        L5 = 0;
                        if (L3.Equals(0)) {
                            sNo = L1.ToString() + "." + L2.ToString() + "." + L4.ToString();
                        }
                        else {
                            sNo = L1.ToString() + "." + L2.ToString() + "." + L3.ToString() + "." + L4.ToString();
                        }
                    }
                    else if (i == 4) {
                        L5++;
                        if (L3.Equals(0)) {
                            sNo = L1.ToString() + "." + L2.ToString() + "." + L4.ToString() + "." + L5.ToString();
                        }
                        else {
                            sNo = L1.ToString() + "." + L2.ToString() + "." + L3.ToString() + "." + L4.ToString() + "." + L5.ToString();
                        }
                    }
                    // Here L1 is the local count. When the loop ends, L_2 holds the number of
                    // top-level rows in this part; if the part has no rows, L_2 keeps its earlier
                    // value.
                    L_2 = L1;
                    dr["SlNo"] = sNo;
                    // getSNoABC counts depth from two parts upward, so single-part top-level rows
                    // here get an empty SlNoAbc. Rows with more than five parts match no branch
                    // above and are saved with the previous row's sNo.
                    dr["SlNoAbc"] = getSNoABC(ItemId);
                }
                // Saves the changed rows through the UPDATE that the command builder derives from
                // the Select * query.
                inAda.Update(tempDS, tableName);

            }
            catch (Exception er) {
                MessageBox.Show(er.Message, "makeSlNoW");
            }
        }

        /// <summary>
        /// Uses the same depth numbering as makeSlNoW, shifted one level down: two-part ItemIDs are
        /// the top level. Single-part rows are not counted and keep the previous row's sNo, or an
        /// empty one if first. Counting starts after slno2from, so with slno2from 7 the ItemIDs
        /// 2.1, 2.1.1, 2.2 become 8, 8.1, 9.
        /// </summary>
        private void makeSlNoWo(string tableName, long SubID, string ItemIn, int slno2from) {
            try {
                string comText = "";
                comText = comText + " Select * From " + tableName;
                comText = comText + " WHERE [SubID] = @SubID And ItemIn = @ItemIn And GorI in (1,2,3,4,5) ";
                comText = comText + " Order By SubID, DBID, ItemNo, SortID, Occurs";

                DataSet tempDS = new DataSet();
                SqlCeCommand objCmd = new SqlCeCommand(comText, GlobalClass.cnEstCurrent);
                objCmd.Parameters.AddWithValue("SubID", SubID);
                objCmd.Parameters.AddWithValue("ItemIn", ItemIn);
                SqlCeDataAdapter inAda = new SqlCeDataAdapter(objCmd);
                SqlCeCommandBuilder bld = new SqlCeCommandBuilder(inAda);
                inAda.Fill(tempDS, tableName);

                int L0 = 0;
                int L1 = 0; int L2 = 0; int L3 = 0; int L4 = 0;

                L0 = slno2from;

                string ItemId; string sNo = "";
                string[] itemSTr; int i;
                foreach (DataRow dr in tempDS.Tables[0].Rows) {
                    ItemId = dr["ItemID"].ToString();
                    itemSTr = ItemId.Split(new char[] { '.' });
                    i = itemSTr.Length - 1;
                    if (i == 1) {
                        L0++;
                        L1 = 0;
                        L2 = 0;
                        L3 = 0;
                        sNo = L0.ToString();
                    }
                    else if (i == 2) {
                        L1++;
                        L2 = 0;
                        L3 = 0;
                        sNo = L0.ToString() + "." + L1.ToString();
                    }
                    else if (i == 3) {
                        L2++;
                        L3 = 0;
                        if (L1.Equals(0)) {
                            sNo = L0.ToString() + "." + L2.ToString();
                        }
                        else {
                            sNo = L0.ToString() + "." + L1.ToString() + "." + L2.ToString();
                        }
                    }
                    else if (i == 4) {
                        L3++;
                        if (L1.Equals(0)) {
                            sNo = L0.ToString() + "." + L2.ToString() + "." + L3.ToString();
                        }
                        else {
                            sNo = L0.ToString() + "." + L1.ToString() + "." + L2.ToString() + "." + L3.ToString();
                        }
                    }
                    dr["SlNo"] = sNo;
                    dr["SlNoAbc"] = getSNoABC(ItemId);
                }
                inAda.Update(tempDS, tableName);

            }
            catch (Exception er) {
                MessageBox.Show(er.Message, "makeSlNoW");
            }
        }

        /// <summary>
        /// Gives each GOrI 1 row of one ItemIn part a running number, sorted by ID when Order is
        /// "E" and by SortID otherwise. That number is written as ItemNo to every row with the same
        /// SubID, ItemIn and GroupID. If two counted rows share a GroupID, the later number wins
        /// for the whole group.
        /// </summary>
        public void makeItemNo(string tabName, long SubEstID, string ItemIn) {
            try {
                string comText = "";
                comText = comText + "Select GroupID From " + tabName;
                comText = comText + " WHERE SubID = @SubEstID And ItemIn = @ItemIn And GOrI = 1";
                comText = comText + " Order By ";
                if (GlobalClass.Order == "E") {
                    comText = comText + "ID";
                }
                else {
                    comText = comText + "SortID";
                }

                DataSet tempDS = new DataSet();
                SqlCeCommand objCmd = new SqlCeCommand(comText, GlobalClass.cnEstCurrent);
                objCmd.Parameters.AddWithValue("SubEstID", SubEstID);
                objCmd.Parameters.AddWithValue("ItemIn", ItemIn);
                SqlCeDataAdapter inAda = new SqlCeDataAdapter(objCmd);
                inAda.Fill(tempDS, tabName);

                // This command is reused for every update. Fill opens the connection when needed,
                // but ExecuteNonQuery needs cnEstCurrent already open.
                SqlCeCommand objCmd1 = new SqlCeCommand(comText, GlobalClass.cnEstCurrent);
                objCmd1.Parameters.AddWithValue("SubEstID", SubEstID);
                objCmd1.Parameters.AddWithValue("ItemIn", ItemIn);
                objCmd1.Parameters.AddWithValue("GroupID", "");
                int sNo = 0;
                string GrpId;
                foreach (DataRow dr in tempDS.Tables[0].Rows) {
                    sNo++;
                    GrpId = dr["GroupID"].ToString();
                    comText = "";
                    comText = comText + "Update " + tabName + " Set ItemNo = " + sNo.ToString();
                    comText = comText + " WHERE SubID = @SubEstID And ItemIn = @ItemIn And GroupID = @GroupID";
                    objCmd1.CommandText = comText;
                    objCmd1.Parameters["GroupID"].Value = GrpId;
                    objCmd1.ExecuteNonQuery();
                }
            }
            catch (Exception er) {
                MessageBox.Show(er.Message, "makeItemNo");
            }
        }

        /// <summary>
        /// Counts the non-Special rows whose SortID is six or seven characters long, in ItemIn then
        /// ID order. Each count becomes the ItemNo of every row in the SubID whose SortID starts
        /// with that SortID. Updates run in loop order, so rows matching two selected prefixes end
        /// with the later number.
        /// </summary>
        public void makeItemNoMainItem(string tabName, long SubEstID) {
            try {
                string comText = "";
                comText = comText + "Select SortID From " + tabName;
                comText = comText + " WHERE SubID = @SubEstID And (Len(SortID) = 6 or Len(SortID) = 7) And Special = 0 ";
                comText = comText + " Order By ItemIn, ID";

                DataSet tempDS = new DataSet();
                SqlCeCommand objCmd = new SqlCeCommand(comText, GlobalClass.cnEstCurrent);
                objCmd.Parameters.AddWithValue("SubEstID", SubEstID);
                SqlCeDataAdapter inAda = new SqlCeDataAdapter(objCmd);
                inAda.Fill(tempDS, tabName);

                SqlCeCommand objCmd1 = new SqlCeCommand(comText, GlobalClass.cnEstCurrent);
                objCmd1.Parameters.AddWithValue("SubEstID", SubEstID);
                objCmd1.Parameters.AddWithValue("SortPrefix", "");
                int sNo = 0;
                string GrpId;
                foreach (DataRow dr in tempDS.Tables[0].Rows) {
                    sNo++;
                    GrpId = dr["SortID"].ToString();
                    comText = "";
                    comText = comText + "Update " + tabName + " Set ItemNo = " + sNo.ToString();
                    comText = comText + " WHERE SubID = @SubEstID And SortID Like @SortPrefix";
                    objCmd1.CommandText = comText;
                    objCmd1.Parameters["SortPrefix"].Value = GrpId + "%";
                    objCmd1.ExecuteNonQuery();
                }
            }
            catch (Exception er) {
                MessageBox.Show(er.Message, "makeItemNoMainItem");
            }
        }

        /// <summary>
        /// Counterpart of makeSlNoWo for Order "O". It numbers the whole SubID regardless of
        /// ItemIn, takes only GorI 2 to 5, sorts by the ItemNo from makeItemNoMainItem and then ID,
        /// and always starts the top level at 1.
        /// </summary>
        private void makeSlNoWoEO(string tableName, long SubID) {
            try {
                string comText = "";
                comText = comText + "Select * From " + tableName + " WHERE [SubID] = @SubID And GorI in (2,3,4,5) ";
                comText = comText + "Order By ItemNo, ID";
                DataSet tempDS = new DataSet();
                SqlCeCommand objCmd = new SqlCeCommand(comText, GlobalClass.cnEstCurrent);
                objCmd.Parameters.AddWithValue("SubID", SubID);
                SqlCeDataAdapter inAda = new SqlCeDataAdapter(objCmd);
                SqlCeCommandBuilder bld = new SqlCeCommandBuilder(inAda);
                inAda.Fill(tempDS, tableName);
                int L0 = 0;
                int L1 = 0; int L2 = 0; int L3 = 0;

                string ItemId; string sNo = "";
                string[] itemSTr; int i;
                foreach (DataRow dr in tempDS.Tables[0].Rows) {
                    ItemId = dr["ItemID"].ToString();
                    itemSTr = ItemId.Split(new char[] { '.' });
                    i = itemSTr.Length - 1;
                    if (i == 1) {
                        L0++;
                        L1 = 0;
                        L2 = 0;
                        L3 = 0;
                        sNo = L0.ToString();
                    }
                    else if (i == 2) {
                        L1++;
                        L2 = 0;
                        L3 = 0;
                        sNo = L0.ToString() + "." + L1.ToString();
                    }
                    else if (i == 3) {
                        L2++;
                        L3 = 0;
                        if (L1.Equals(0)) {
                            sNo = L0.ToString() + "." + L2.ToString();
                        }
                        else {
                            sNo = L0.ToString() + "." + L1.ToString() + "." + L2.ToString();
                        }
                    }
                    else if (i == 4) {
                        L3++;
                        if (L1.Equals(0)) {
                            sNo = L0.ToString() + "." + L2.ToString() + "." + L3.ToString();
                        }
                        else {
                            sNo = L0.ToString() + "." + L1.ToString() + "." + L2.ToString() + "." + L3.ToString();
                        }
                    }
                    dr["SlNo"] = sNo;
                    dr["SlNoAbc"] = getSNoABC(ItemId);
                }
                inAda.Update(tempDS, tableName);

            }
            catch (Exception er) {
                MessageBox.Show(er.Message, "makeSlNoWoEO");
            }
        }

        /// <summary>
        /// Builds the lettered serial from ItemID depth using the shared field counters, so calls
        /// must follow the same row order as SlNo. Two parts give a number, three a bracketed
        /// letter, and four or five the letter plus dotted numbers. A single-part ItemID returns an
        /// empty string and leaves the counters unchanged.
        /// </summary>
        private string getSNoABC(string ItemId) {
            string NoABC = "";
            string[] itemSTr; int i;
            itemSTr = ItemId.Split(new char[] { '.' });
            i = itemSTr.Length - 1;
            if (i.Equals(1)) {
                L1++;
                L2 = 0;
                L3 = 0;
                L4 = 0;
                NoABC = L1.ToString();
            }
            else if (i.Equals(2)) {
                L2++;
                L3 = 0;
                L4 = 0;
                // Letters go past z with an "a" prefix. L2 = 1 gives (a) and L2 = 26 gives (z). L2
                // = 27 gives x = 1 and y = 1, so (aa), and L2 = 28 gives (ab).
                int x = (L2 - 1) / 26;
                int y = (L2 - 1) % 26 + 1;
                if (x > 0) {
                    NoABC = "(" + "a" + (char)(y + 96) + ")";
                }
                else {
                    NoABC = "(" + (char)(L2 + 96) + ")";
                }
            }
            else if (i.Equals(3)) {
                L3++;
                L4 = 0;
                // The second lettered row's first child, with L2 = 2 and L3 = 1, reads (b.1).
                NoABC = "(" + ((L2 - 1) / 26 > 0 ? "a" : "") + (char)((L2 - 1) % 26 + 97) + "." + L3.ToString() + ")";
            }
            else if (i.Equals(4)) {
                L4++;
                NoABC = "(" + ((L2 - 1) / 26 > 0 ? "a" : "") + (char)((L2 - 1) % 26 + 97) + "." + L3.ToString() + "." + L4.ToString() + ")";
            }
            return NoABC;
        }

        /// <summary>
        /// Renumbers Occurs in EstItems for GorI 5 rows with LeadType above zero whose FromSubID is
        /// subID. Rows are sorted by SortID and then their existing Occurs, and each run of equal
        /// SortID is counted from 1, which keeps their earlier relative order. SortIDs X, X, Y get
        /// 1, 2, 1.
        /// </summary>
        private void makeOccursInEstItems(int subID) {
            try {
                string comText = "Select * From EstItems WHERE (FromSubID = " + subID.ToString() + " And GorI = 5 And LeadType > 0) Order By SortID, Occurs";
                DataSet tempDS = new DataSet();
                SqlCeDataAdapter inAda = new SqlCeDataAdapter(comText, GlobalClass.cnEstCurrent);
                SqlCeCommandBuilder bld = new SqlCeCommandBuilder(inAda);
                inAda.Fill(tempDS, "EstItems");
                int oCcur = 0;
                string SortD = "";
                foreach (DataRow dr in tempDS.Tables[0].Rows) {
                    // "sortID" still finds the SortID column, because DataRow column lookup falls
                    // back to a case-insensitive match.
                    if (dr["sortID"].ToString() == SortD) {
                        oCcur++;
                    }
                    else {
                        oCcur = 1;
                    }
                    dr["Occurs"] = oCcur;
                    SortD = dr["sortID"].ToString();
                }
                inAda.Update(tempDS, "EstItems");
            }
            catch (Exception er) {
                MessageBox.Show(er.Message, "makeOccursInEstItems");
            }
        }
    }
}
