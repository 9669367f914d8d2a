/*
 * Copies one cost item and its rate-analysis rows from an OLE DB source into SQL Server Compact
 * tables, then rewrites the copied analysis rows in place. Each table name is a base name with
 * GlobalClass.DBID (or the DBID argument) appended, and every write to the local database goes
 * through the shared GlobalClass.cnMaster connection, which must already be open. addItemRow
 * inserts the item straight into the Items table, while importAnalAccess only adds the analysis
 * rows to an in-memory DataSet that the caller must save. After that save, updateItemIdSubAnal
 * should run before updateOffsetNo, because the category rules match dotted schedule codes that
 * exist only after the old six-digit MatIDs are recoded. updateAnalNAUnit copies one analysis
 * value per item onto all of that item's rows.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using System.Data.SqlServerCe;
using Excel = Microsoft.Office.Interop.Excel;
using System.Data.Odbc;


namespace Esta12
{
    /// <summary>
    /// Has no fields, so each call depends only on its arguments, GlobalClass.DBID and the open
    /// GlobalClass.cnMaster connection. Every method can be called on a fresh instance.
    /// </summary>
    class clsImpAccess
    {
        /// <summary>
        /// Inserts one row into Items+DBID from the row that rdrSrc is currently on, so the caller
        /// must have called Read() and got true. Most columns come straight from the source row,
        /// read by column name; a missing column throws, and nothing here catches it. GroupId,
        /// SortId and DBID come from the arguments and globals instead. Special, SRItem and
        /// LeadType are always inserted as 0, whatever the source holds.
        /// </summary>
        public void addItemRow(string ItemId, int GroupID, OleDbDataReader rdrSrc)
        {

            // The value clsSortID.SortID returns for ItemId is stored as SortId. The source row's
            // own sort value is never read here.
            clsSortID oSortId = new clsSortID();
            string SID = oSortId.SortID(ItemId); // Sort Order Id

            string SQL = "";

            // The target table is Items with the DBID suffix, for example Items1E when
            // GlobalClass.DBID is "1E". The DBID column is also filled from the same global, so
            // the suffix and the column always agree.
            SQL = SQL + "Insert Into Items" + GlobalClass.DBID;

            SQL = SQL + "(DBID, ItemId, EFDescr, EUnit, NUnit, Price, Analysis, GroupId, GorI, Special, SortId, SRItem, Cement, Wcement, Bitumen, LeadUnit, LeadType, ";
            SQL = SQL + "R1, R2, R3, R4, R5, R10, R20, R21, R500, R550) ";
            SQL = SQL + "Values ";
            SQL = SQL + "(@DBID, @ItemId, @EFDescr, @EUnit, @NUnit, @Price, @Analysis, @GroupId, @GorI, @Special, @SortId, @SRItem, @Cement, @Wcement, @Bitumen, @LeadUnit, @LeadType, ";
            SQL = SQL + "@R1, @R2, @R3, @R4, @R5, @R10, @R20, @R21, @R500, @R550)";

            // The command runs on the shared master connection, outside any transaction, so each
            // insert commits on its own.
            SqlCeCommand cmdAddItem2 = new SqlCeCommand(SQL, GlobalClass.cnMaster);

            // Parameters are bound by name against the @-placeholders in the SQL. The order in
            // which they are added does not matter here, unlike the OLE DB query in
            // importAnalAccess.
            cmdAddItem2.Parameters.AddWithValue("DBID", GlobalClass.DBID);
               cmdAddItem2.Parameters.AddWithValue("ItemId",ItemId);
            cmdAddItem2.Parameters.AddWithValue("EFDescr", rdrSrc["EFDescr"]);
            cmdAddItem2.Parameters.AddWithValue("EUnit", rdrSrc["EUnit"]);
            cmdAddItem2.Parameters.AddWithValue("NUnit", rdrSrc["NUnit"]);
            cmdAddItem2.Parameters.AddWithValue("NAUnit", rdrSrc["NAUnit"]);
            cmdAddItem2.Parameters.AddWithValue("Price", rdrSrc["Price"]);
            cmdAddItem2.Parameters.AddWithValue("Analysis", rdrSrc["Analysis"]);
            // GroupId comes from the caller, not from the source row, so the item can be placed in
            // a group of the local database.
            cmdAddItem2.Parameters.AddWithValue("GroupId", GroupID);
            cmdAddItem2.Parameters.AddWithValue("GorI", rdrSrc["GorI"]);
            // These flag columns are reset to 0 on every imported item rather than copied, so no
            // imported item starts as special or as an SR item.
            cmdAddItem2.Parameters.AddWithValue("Special", 0);
            cmdAddItem2.Parameters.AddWithValue("SortId", SID);
            cmdAddItem2.Parameters.AddWithValue("SRItem", 0);
            cmdAddItem2.Parameters.AddWithValue("Cement", rdrSrc["Cement"]);
            cmdAddItem2.Parameters.AddWithValue("Wcement", rdrSrc["Wcement"]);
            cmdAddItem2.Parameters.AddWithValue("Bitumen", rdrSrc["Bitumen"]);
            cmdAddItem2.Parameters.AddWithValue("LeadUnit", rdrSrc["LeadUnit"]);
            // LeadType is fixed at 0, while LeadUnit is still copied from the source.
            cmdAddItem2.Parameters.AddWithValue("LeadType", 0);
               cmdAddItem2.Parameters.AddWithValue("R1",rdrSrc["R1"]);
               cmdAddItem2.Parameters.AddWithValue("R2",rdrSrc["R2"]);
               cmdAddItem2.Parameters.AddWithValue("R3",rdrSrc["R3"]);
               cmdAddItem2.Parameters.AddWithValue("R4",rdrSrc["R4"]);
               cmdAddItem2.Parameters.AddWithValue("R5",rdrSrc["R5"]);
               cmdAddItem2.Parameters.AddWithValue("R10",rdrSrc["R10"]);
               cmdAddItem2.Parameters.AddWithValue("R20",rdrSrc["R20"]);
               cmdAddItem2.Parameters.AddWithValue("R21",rdrSrc["R21"]);
               cmdAddItem2.Parameters.AddWithValue("R500",rdrSrc["R500"]);
               cmdAddItem2.Parameters.AddWithValue("R550",rdrSrc["R550"]);

               // A duplicate key or a type mismatch in any copied value throws here and goes
               // straight to the caller, because this method has no try/catch.
               cmdAddItem2.ExecuteNonQuery();


        }


        /// <summary>
        /// Reads every analysis row for ItemID from the OLE DB source connection cn and appends a
        /// converted copy to the first table of dsAnalysis. Nothing is written to the database
        /// here; the rows stay in the DataSet until the caller saves them. The DataSet's first
        /// table must already have every column assigned below, or the assignment throws.
        /// </summary>
        public void importAnalAccess(OleDbConnection cn, string ItemID, DataSet dsAnalysis)
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = cn;

            OleDbDataReader rdr;
            // OLE DB uses positional ? markers, so the name given to the parameter is ignored and
            // only its position counts. This query has a single marker, bound to ItemID.
            string SQL = "Select * From Analysis Where ItemID = ?";
            cmd.CommandText = SQL;
            cmd.Parameters.AddWithValue("ItemID", ItemID);
            rdr = cmd.ExecuteReader();
            while (rdr.Read())
            {
                // NewRow builds the row from the target table's schema. Any column not assigned
                // below keeps the table's default value, which is DBNull unless the schema says
                // otherwise.
                DataRow drNew = dsAnalysis.Tables[0].NewRow();

                // The copy is stamped with the local DBID rather than any value from the source.
                // ItemId, MatId and the other columns are copied as they are.
                drNew["DBID"] = GlobalClass.DBID;
                drNew["ItemId"] = rdr["ItemId"];
                drNew["SrNo"] = rdr["SrNo"];
                drNew["MatDesc"] = rdr["MatDesc"];
                drNew["MatId"] = rdr["MatId"];
                drNew["Qty"] = rdr["Qty"];
                drNew["PQty"] = rdr["PQty"];
                drNew["QUnit"] = rdr["QUnit"];
                drNew["Price"] = rdr["Price"];
                drNew["NUnit"] = rdr["NUnit"];
                drNew["PUnit"] = rdr["PUnit"];
                // A null OffSetNo becomes 0, and a non-null one goes through Convert.ToInt16. A
                // source value outside the Int16 range therefore throws before the row is added.
                int iTmp = 0;
                if (!rdr["OffSetNo"].Equals(DBNull.Value))
                {
                    iTmp = Convert.ToInt16(rdr["OffSetNo"]);
                }
                else
                {
                    iTmp = 0;
                }
                int nono = iTmp;
                nono = nono * 10;
                // Only a positive OffSetNo is copied, scaled by ten: a source value of 3 gives 30;
                // 0, null or a negative value leaves the column unset in the new row.
                // updateOffsetNo later assigns categories to most rows anyway.
                if (nono > 0)
                {
                    drNew["OffSetNo"] = nono;
                }
                // Equation is copied as stored. updateAnalNAUnit later parses it as a decimal on
                // rows whose OffSetNo is 400.
                drNew["Equation"] = rdr["Equation"];
                drNew["Total"] = rdr["Total"];
                drNew["RoundOn"] = rdr["RoundOn"];
                drNew["Round5"] = rdr["Round5"];
                drNew["SortId"] = rdr["SortId"];
                // CQty gets the text form of the source Qty, so a Qty of 2.5 becomes "2.5", and a
                // null Qty becomes an empty string, since DBNull.ToString() returns "".
                drNew["CQty"] = rdr["Qty"].ToString();
                // Every imported row is placed at analysis level 1, whatever the source held.
                drNew["AnalysisLevel"] = 1;

                // The row is only added to the in-memory table. Its RowState is Added, so an
                // adapter Update on this table would insert it.
                dsAnalysis.Tables[0].Rows.Add(drNew);

            }

            // The reader must be closed before another command runs on the same OLE DB connection.
            rdr.Close();
            cmd.Dispose();

        }

        /// <summary>
        /// For each analysis row of ItemID whose OffsetNo is 400, parses its Equation text as a
        /// decimal and writes that number into NaUnit on every analysis row of the same item. If
        /// several rows have OffsetNo 400, the last one read sets the final value. If there are
        /// none, nothing changes. Any failure is shown in a message box instead of being thrown.
        /// </summary>
        public void updateAnalNAUnit(string DBID, string ItemID)
        {
            string sItem = "";
            try
            {
                decimal NewNaUnit;

                // The table name is analysis with the DBID argument appended. The filter selects
                // only the rows of this item whose OffSetNo is 400.
                string SQLStrF1 = "Select Itemid, Equation From analysis" + DBID + " Where ItemID = @ItemID And OffSetNo = 400 ";
                SqlCeCommand cmdFND1 = new SqlCeCommand(SQLStrF1, GlobalClass.cnMaster);
                cmdFND1.Parameters.AddWithValue("ItemID", ItemID);
                SqlCeDataReader rdrFND1;
                rdrFND1 = cmdFND1.ExecuteReader();
                // The update runs on a command of its own while the reader stays open.
                while (rdrFND1.Read())
                {
                    sItem = rdrFND1["ItemId"].ToString();
                    // Convert.ToDecimal(string) uses the current culture. An Equation of "12.5"
                    // gives 12.5m, while a null Equation becomes "" and throws a FormatException,
                    // which ends the loop and goes to the catch.
                    NewNaUnit = Convert.ToDecimal(rdrFND1["equation"].ToString());

                    // The update is not limited to the OffsetNo 400 row. Every row of the item
                    // receives the same NaUnit.
                    SQLStrF1 = "Update Analysis" + DBID + " Set NaUnit = @NaUnit Where ItemId = @ItemID";
                    SqlCeCommand cmdUpd = new SqlCeCommand(SQLStrF1, GlobalClass.cnMaster);
                    cmdUpd.Parameters.AddWithValue("NaUnit", NewNaUnit);
                    cmdUpd.Parameters.AddWithValue("ItemID", sItem);
                    cmdUpd.ExecuteNonQuery();
                    cmdUpd.Dispose();

                }
                rdrFND1.Close();
                cmdFND1.Dispose();
            }
            catch (Exception e)
            {
                // sItem holds the last item read, or "" if the failure came before the first read,
                // so the message ends with the item being processed.
                MessageBox.Show(e.Message + sItem, "updateAnalNAUnit");
            }



        }

        /// <summary>
        /// Sets each analysis row's OffsetNo category for ItemID through a fixed sequence of
        /// updates. A later statement overwrites an earlier one whenever both match a row, so the
        /// order of the statements decides the final value. It expects MatIDs to be already recoded
        /// by updateItemIdSubAnal. Errors are shown in a message box, and the statements that
        /// already ran stay applied.
        /// </summary>
        public void updateOffsetNo(string DBID, string ItemID)
        {
            try
            {
                // One command is reused for every statement. The ItemID parameter is added once
                // and stays bound while CommandText changes.
                SqlCeCommand cmdUpdate = new SqlCeCommand();
                cmdUpdate.Connection = GlobalClass.cnMaster;
                cmdUpdate.Parameters.AddWithValue("ItemID", ItemID);
                // MatIDs 990000 and 990001 are set to null first. A null MatID never matches the
                // IN subqueries or the LIKE patterns below, so these rows keep whatever OffsetNo
                // they already had.
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set Matid = null Where ItemID = @ItemID And MatID In ('990000', '990001')";
                cmdUpdate.ExecuteNonQuery();
                // Update OffsetNo to 5 where types is 5 for analysis table
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set OffsetNo = 5 Where ItemID = @ItemID And MatID In (Select MatID from materials" + DBID + "  where type = 5)";
                cmdUpdate.ExecuteNonQuery();
                // The statements for types 5, 1, 2 and 4 run in that order. If a MatID appears in
                // the materials table with more than one type, the last matching statement wins;
                // for example, a MatID listed as both type 2 and type 4 ends with OffsetNo 4.
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set OffsetNo = 1 Where ItemID = @ItemID And MatID In (Select MatID from materials" + DBID + "  where type = 1)";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set OffsetNo = 2 Where ItemID = @ItemID And MatID In (Select MatID from materials" + DBID + "  where type = 2)";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set OffsetNo = 4 Where ItemID = @ItemID And MatID In (Select MatID from materials" + DBID + " where type = 4)";
                cmdUpdate.ExecuteNonQuery();
                // Any MatID containing a dot is set to 20, even if a type statement above already
                // set it. For example, '5.9.2' ends as 20, even if materials lists it as type 5.
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set OffsetNo = 20 Where ItemID = @ItemID And MatID Like '%.%'";
                cmdUpdate.ExecuteNonQuery();
                // This runs after the dot rule, so codes starting '3.' move from 20 to 21. For
                // example, '3.10' ends as 21 and '13.9.1' stays 20, because '3.%' only matches at
                // the start.
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set OffsetNo = 21 Where ItemID = @ItemID And MatID Like '3.%'";
                cmdUpdate.ExecuteNonQuery();
                // Rows still holding 230 are moved to 39. This depends on no earlier statement in
                // this method having changed that row, which holds for rows whose MatID is null,
                // does not contain a dot and is not listed in the materials table under types 1,
                // 2, 4 or 5.
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set OffsetNo = 39 Where ItemID = @ItemID And OffsetNo=230";
                cmdUpdate.ExecuteNonQuery();
                // Substring(1) returns everything after the first character, so this is true only
                // for a two-character DBID ending in E, such as "1E". A one-character DBID gives
                // "" and fails the test, and an empty DBID throws, which the catch reports.
                if (DBID.Substring(1).Equals("E"))
                {
                    // For such a database, every dotted MatID, including the '3.' codes already
                    // set to 21, ends as 255.
                    cmdUpdate.CommandText = "Update Analysis" + DBID + " Set OffsetNo = 255 Where ItemID = @ItemID And MatID Like '%.%'";
                    cmdUpdate.ExecuteNonQuery();
                }
                cmdUpdate.Dispose();

            }
            catch (Exception e)
            {
                // The message names the item, so the user can tell which item's category update
                // stopped partway.
                MessageBox.Show(e.Message + " -: " + ItemID, "updateOffsetNo");
            }
        }
        /// <summary>
        /// Recodes the old six-digit MatIDs of ItemID's analysis rows to dotted schedule codes, one
        /// update per mapping. Each update only matches its exact old code, and no new code is a
        /// six-digit old code, so the order of the mappings does not change the result. Rows whose
        /// MatID is not in the list keep it unchanged. Errors are shown in a message box, and the
        /// mappings already applied stay in place.
        /// </summary>
        public void updateItemIdSubAnal(string DBID, string ItemID)
        {
            try
            {
                SqlCeCommand cmdUpdate = new SqlCeCommand();
                cmdUpdate.Connection = GlobalClass.cnMaster;
                cmdUpdate.Parameters.AddWithValue("ItemID", ItemID);
                // The same nulling of 990000 and 990001 as in updateOffsetNo. Running it in both
                // methods gives the same result whichever runs first.
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set Matid = null Where ItemID = @ItemID And MatID In ('990000', '990001')";
                cmdUpdate.ExecuteNonQuery();
                // Old code 901771 maps to '16.52'. Old code 941771 further down maps to the same
                // new code, so two old codes can end up sharing one new MatID within an item.
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '16.52' Where ItemID = @ItemID And MatId = '901771'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '2.6.1' Where ItemID = @ItemID And MatId = '902061'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '2.7.2' Where ItemID = @ItemID And MatId = '902072'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '2.10.1.2' Where ItemID = @ItemID And MatId = '902102'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '2.13.2.2' Where ItemID = @ItemID And MatId = '902135'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '2.26.1' Where ItemID = @ItemID And MatId = '902271'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '2.26.2' Where ItemID = @ItemID And MatId = '902272'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '4.4.1' Where ItemID = @ItemID And MatId = '904101'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '4.1.5' Where ItemID = @ItemID And MatId = '904505'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '4.1.8' Where ItemID = @ItemID And MatId = '904508'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '4.1.10' Where ItemID = @ItemID And MatId = '904510'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '4.1.11' Where ItemID = @ItemID And MatId = '904511'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '5.1.3' Where ItemID = @ItemID And MatId = '905013'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '5.2.2' Where ItemID = @ItemID And MatId = '905022'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '5.2.3' Where ItemID = @ItemID And MatId = '905023'";
                cmdUpdate.ExecuteNonQuery();
                // Some old codes map to two-part codes such as '5.3'. These still contain a dot,
                // so updateOffsetNo gives them category 20 like the longer codes.
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '5.3' Where ItemID = @ItemID And MatId = '905030'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '5.37' Where ItemID = @ItemID And MatId = '905047'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '5.9.15' Where ItemID = @ItemID And MatId = '905141'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '5.9.2' Where ItemID = @ItemID And MatId = '905142'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '5.9.3' Where ItemID = @ItemID And MatId = '905143'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '5.9.7' Where ItemID = @ItemID And MatId = '905147'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '5.12' Where ItemID = @ItemID And MatId = '905190'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '5.13' Where ItemID = @ItemID And MatId = '905200'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '5.19' Where ItemID = @ItemID And MatId = '905260'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '5.22.1' Where ItemID = @ItemID And MatId = '905291'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '5.23' Where ItemID = @ItemID And MatId = '905310'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '5.33' Where ItemID = @ItemID And MatId = '905421'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '5.34.2' Where ItemID = @ItemID And MatId = '905442'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '6.1.2' Where ItemID = @ItemID And MatId = '906012'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '6.4.1' Where ItemID = @ItemID And MatId = '906041'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '6.12.1' Where ItemID = @ItemID And MatId = '906183'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '7.12.1.1' Where ItemID = @ItemID And MatId = '907121'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '7.12.1.2' Where ItemID = @ItemID And MatId = '907122'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '8.8.1.1' Where ItemID = @ItemID And MatId = '908811'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '9.32' Where ItemID = @ItemID And MatId = '909510'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '9.41.1' Where ItemID = @ItemID And MatId = '909671'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '10.2' Where ItemID = @ItemID And MatId = '910030'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '11.7' Where ItemID = @ItemID And MatId = '911130'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '11.9.1' Where ItemID = @ItemID And MatId = '911151'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '11.10.1' Where ItemID = @ItemID And MatId = '911161'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '11.11.1' Where ItemID = @ItemID And MatId = '911171'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '11.12.1.1' Where ItemID = @ItemID And MatId = '911181'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '12.39.1' Where ItemID = @ItemID And MatId = '912732'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '12.39.2' Where ItemID = @ItemID And MatId = '912733'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '13.6.1' Where ItemID = @ItemID And MatId = '913102'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '13.4.1' Where ItemID = @ItemID And MatId = '913112'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '13.9.2' Where ItemID = @ItemID And MatId = '913161'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '13.18' Where ItemID = @ItemID And MatId = '913260'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '13.35.1' Where ItemID = @ItemID And MatId = '913571'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '13.50.1' Where ItemID = @ItemID And MatId = '913811'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '13.50.4' Where ItemID = @ItemID And MatId = '913814'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '13.52.1' Where ItemID = @ItemID And MatId = '913821'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '13.57.1' Where ItemID = @ItemID And MatId = '913881'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '13.61.1' Where ItemID = @ItemID And MatId = '913931'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '14.54.1' Where ItemID = @ItemID And MatId = '914932'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '15.2.2' Where ItemID = @ItemID And MatId = '915022'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '15.3' Where ItemID = @ItemID And MatId = '915030'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '15.12.2' Where ItemID = @ItemID And MatId = '915122'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '16.8.1' Where ItemID = @ItemID And MatId = '917151'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '16.16' Where ItemID = @ItemID And MatId = '917250'";
                cmdUpdate.ExecuteNonQuery();
                // The target code is not always derived from the old number's digits. For example,
                // 918171 becomes '23.17.1', so each mapping has to be read as a fixed pair.
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '23.17.1' Where ItemID = @ItemID And MatId = '918171'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '23.18.1' Where ItemID = @ItemID And MatId = '918181'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '18.23' Where ItemID = @ItemID And MatId = '920190'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '18.30.1' Where ItemID = @ItemID And MatId = '920471'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '18.30.2' Where ItemID = @ItemID And MatId = '920472'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '18.30.3' Where ItemID = @ItemID And MatId = '920473'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '18.30.4' Where ItemID = @ItemID And MatId = '920474'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '18.30.5' Where ItemID = @ItemID And MatId = '920475'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '18.30.6' Where ItemID = @ItemID And MatId = '920476'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '18.30.7' Where ItemID = @ItemID And MatId = '920477'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '18.40.1' Where ItemID = @ItemID And MatId = '920781'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '18.40.2' Where ItemID = @ItemID And MatId = '920782'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '18.79.1' Where ItemID = @ItemID And MatId = '920791'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '19.24.4' Where ItemID = @ItemID And MatId = '921244'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '18.78' Where ItemID = @ItemID And MatId = '922150'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '18.83.2' Where ItemID = @ItemID And MatId = '922232'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '18.83.4' Where ItemID = @ItemID And MatId = '922234'";
                cmdUpdate.ExecuteNonQuery();
                // The 94xxxx, 95xxxx and 96xxxx blocks map into the same code families as the
                // 90xxxx and 91xxxx blocks above, so different old ranges can lead to one family,
                // such as the '2.' codes.
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '2.25' Where ItemID = @ItemID And MatId = '940226'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '2.8.1' Where ItemID = @ItemID And MatId = '940281'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '2.9.1' Where ItemID = @ItemID And MatId = '940291'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '2.9.2' Where ItemID = @ItemID And MatId = '940292'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '2.9.3' Where ItemID = @ItemID And MatId = '940293'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '4.5.1' Where ItemID = @ItemID And MatId = '940416'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '4.1.2' Where ItemID = @ItemID And MatId = '940452'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '4.1.3' Where ItemID = @ItemID And MatId = '940453'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '4.1.6' Where ItemID = @ItemID And MatId = '940456'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '4.2.5' Where ItemID = @ItemID And MatId = '940465'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '4.3.1' Where ItemID = @ItemID And MatId = '940491'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '5.9.5' Where ItemID = @ItemID And MatId = '940514'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '6.1.1' Where ItemID = @ItemID And MatId = '940601'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '6.7' Where ItemID = @ItemID And MatId = '940607'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '6.9' Where ItemID = @ItemID And MatId = '940615'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '6.36.1' Where ItemID = @ItemID And MatId = '940650'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '6.37' Where ItemID = @ItemID And MatId = '940652'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '10.10' Where ItemID = @ItemID And MatId = '941011'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '13.9.1' Where ItemID = @ItemID And MatId = '941317'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '13.59' Where ItemID = @ItemID And MatId = '941359'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '13.65.1' Where ItemID = @ItemID And MatId = '941397'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '15.2.1' Where ItemID = @ItemID And MatId = '941521'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '15.7.4' Where ItemID = @ItemID And MatId = '941574'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '16.3.10' Where ItemID = @ItemID And MatId = '941708'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '16.3.3' Where ItemID = @ItemID And MatId = '941743'";
                cmdUpdate.ExecuteNonQuery();
                // Old code 941771 goes to '16.52', the same target as 901771 near the top of the
                // list.
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '16.52' Where ItemID = @ItemID And MatId = '941771'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '16.3.8' Where ItemID = @ItemID And MatId = '941790'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '18.24' Where ItemID = @ItemID And MatId = '942020'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '4.2.3' Where ItemID = @ItemID And MatId = '950463'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '5.9.9' Where ItemID = @ItemID And MatId = '950514'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '10.1' Where ItemID = @ItemID And MatId = '951002'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '11.1.2' Where ItemID = @ItemID And MatId = '951112'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '13.16.1' Where ItemID = @ItemID And MatId = '951324'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '16.42' Where ItemID = @ItemID And MatId = '951761'";
                cmdUpdate.ExecuteNonQuery();
                // Codes 960001 and 960002 become 'S.1' and 'S.2'. They contain a dot but do not
                // start with '3.', so updateOffsetNo gives them 20, or 255 for a DBID like "1E".
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = 'S.1' Where ItemID = @ItemID And MatId = '960001'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = 'S.2' Where ItemID = @ItemID And MatId = '960002'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '5.9.1' Where ItemID = @ItemID And MatId = '960514'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '13.50.3' Where ItemID = @ItemID And MatId = '961381'";
                cmdUpdate.ExecuteNonQuery();
                // Old codes 962106 to 962131 become '3.' codes, so updateOffsetNo later gives them
                // category 21 instead of 20, unless the DBID test makes them 255.
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '3.2' Where ItemID = @ItemID And MatId = '962106'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '3.3' Where ItemID = @ItemID And MatId = '962107'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '3.4' Where ItemID = @ItemID And MatId = '962108'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '3.6' Where ItemID = @ItemID And MatId = '962110'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '3.7' Where ItemID = @ItemID And MatId = '962111'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '3.8' Where ItemID = @ItemID And MatId = '962112'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '3.9' Where ItemID = @ItemID And MatId = '962113'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '3.10' Where ItemID = @ItemID And MatId = '962114'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '3.11' Where ItemID = @ItemID And MatId = '962115'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '3.12' Where ItemID = @ItemID And MatId = '962116'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '3.15' Where ItemID = @ItemID And MatId = '962128'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '3.16' Where ItemID = @ItemID And MatId = '962129'";
                cmdUpdate.ExecuteNonQuery();
                cmdUpdate.CommandText = "Update Analysis" + DBID + " Set MatID = '3.18' Where ItemID = @ItemID And MatId = '962131'";
                cmdUpdate.ExecuteNonQuery();

                // The command is disposed only when every update has succeeded. On an exception,
                // control jumps to the catch and this line is skipped.
                cmdUpdate.Dispose();

            }

            catch (Exception e)
            {
                // Unlike the other methods, this message does not include the item ID, so only the
                // error text identifies the failure.
                MessageBox.Show(e.Message, "updateItemIdSubAnal");
            }



        }


    }

}
