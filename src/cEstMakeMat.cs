/*
 * Builds an estimate's materials list for the current SubID. doML runs CopyMat, which, for each
 * distinct DBID among the estimate items with GorI = 5, copies into tableMaterials every material
 * the analysis rows reference from that DBID's master Materials table, then adds one heading row
 * per Cat1 code; afterwards doML empties tableMatItems. MatExists guards both kinds of insert, so
 * repeated passes never add the same MatId twice within a SubID. All work goes through the shared
 * GlobalClass connections and table names, and failures are shown in a message box rather than
 * thrown to the caller. doMatTypefor is a separate public step that settles Type 0 rows.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.Data;
namespace Esta12
{
    class cEstMakeMat
    {
        public void doML()
        {
            try
            {          
                // CopyMat catches and reports its own errors, so the delete still runs after it
                // fails; DeleteMatItems has no try block of its own, so its errors are caught and
                // shown here.
                CopyMat();
                  DeleteMatItems();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "doML");
            }
        }
        private void CopyMat()
        {
            try
            {
                string ssql = @"Select Distinct DBID From " +
                GlobalClass.tableEstItems;

                ssql += @" WHERE SubID = @SubID And GorI = 5 ";

                SqlCeCommand scmd = new SqlCeCommand(ssql, GlobalClass.cnEstCurrent);
                scmd.Parameters.AddWithValue("SubID", GlobalClass.subID);
                SqlCeDataReader drd = scmd.ExecuteReader(); scmd.Dispose();

                // Each distinct DBID triggers a full pass of CopyMaterials, from that DBID's
                // master materials, and MaterialHeads for the same SubID; later passes add
                // nothing that MatExists already finds.
                while (drd.Read())
                {

                    string DB = drd["DBID"].ToString();
                    CopyMaterials(DB);
                    MaterialHeads();
                }
                drd.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CopyMat");
            }
        }
        private void CopyMaterials(string DB)
        {
            try
            {
                string MatID;

                string ssql = "";

                ssql += "SELECT DISTINCT MatId FROM " + GlobalClass.tableAnalysis;
                // Analysis rows with these OffSetNo values or with no MatId are skipped; DISTINCT
                // means each MatId is checked once per pass.
                ssql += @" WHERE SubID = @SubID And (OffSetNo NOT IN (20, 21, 22, 255)) AND (MatId IS NOT NULL)";

                SqlCeCommand scmd = new SqlCeCommand(ssql, GlobalClass.cnEstCurrent);
                scmd.Parameters.AddWithValue("SubID", GlobalClass.subID);
                SqlCeDataReader drd = scmd.ExecuteReader(); scmd.Dispose();

                while (drd.Read())
                {
                    MatID = drd["MatId"].ToString();

                    // Only materials not yet in this SubID's list are copied, so a rerun does not
                    // duplicate rows.
                    if (!MatExists(MatID))
                    {
                        addMaterial(MatID, DB);
                    }

                }

                drd.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CopyMaterials");
            }
        }
        private void addMaterial(string MatID, string DB)
        {
            try
            {
                string ExcludeCat = "12345ABCDE";
                string catCode; string ssql = "";

                // The whole materials table is loaded so the command builder can generate the
                // INSERT that daTab.Update uses; the loaded rows are unchanged, so only the rows
                // added below are sent.
                ssql = "Select * From " + GlobalClass.tableMaterials;
                SqlCeDataAdapter daTab = new SqlCeDataAdapter(ssql, GlobalClass.cnsEstCurrent);
                SqlCeCommandBuilder cmdbDoi = new SqlCeCommandBuilder(daTab);
                DataSet dsaTab = new DataSet();
                daTab.Fill(dsaTab, GlobalClass.tableMaterials);

                // Reads the master table of the DBID given; if the MatID is not there, no row is
                // added and Update has nothing to send.
                ssql = "Select * From Materials" + DB + " Where MatID = @MatID";
                SqlCeCommand scmd = new SqlCeCommand(ssql, GlobalClass.cnMaster);
                scmd.Parameters.AddWithValue("SubID", GlobalClass.subID);
                scmd.Parameters.AddWithValue("MatID", MatID);

                SqlCeDataReader drd = scmd.ExecuteReader();
                while (drd.Read())
                {
                    DataRow drTab = dsaTab.Tables[0].NewRow();
                    drTab["DBID"] = drd["DBID"];
                    drTab["MatId"] = drd["MatId"];
                    drTab["MatName"] = drd["MatName"];
                    drTab["NUnit"] = drd["NUnit"];
                    drTab["Unit"] = drd["Unit"];
                    // The master Price seeds all three price columns, so they start out equal.
                    drTab["OriginalPrice"] = drd["Price"];
                    drTab["JustPrice"] = drd["Price"];
                    drTab["BP"] = drd["Price"];
                    drTab["ForPurchase"] = drd["ForPurchase"];
                    drTab["Type"] = drd["Type"];
                    drTab["BillQty"] = 0;
                    drTab["SubId"] = GlobalClass.subID;
                    // Type 0 from the master is stored as 5, the same value doMatTypefor assigns
                    // later; Type 4 rows keep Type 4 and get lead 5.
                    if (drd["Type"].ToString() == "0")
                    {
                        drTab["Type"] = 5;
                    }
                    if (drd["Type"].ToString() == "4")
                    {
                        drTab["lead"] = 5;
                    }
                    drTab["Cat"] = drd["Cat"];
                    catCode = drd["Cat"].ToString();
                    // Any category outside the known set is grouped under E: Cat "7" gives Cat1
                    // "E", while Cat "A" stays "A". Cat itself keeps the master value.
                    if (catCode.Length == 0 || ExcludeCat.IndexOf(catCode) < 0)
                    {
                        catCode = "E";
                    }

                    drTab["Cat1"] = catCode;

                    dsaTab.Tables[0].Rows.Add(drTab);
                }
                drd.Close(); scmd.Dispose();
                daTab.Update(dsaTab, GlobalClass.tableMaterials);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "addMaterial");
            }
        }
        private void DeleteMatItems()
        {
            // There is no WHERE clause, so this clears tableMatItems for every SubID, not only the
            // current one.
            string ssql = "Delete " + GlobalClass.tableMatItems;
            SqlCeCommand scmd1 = new SqlCeCommand(ssql, GlobalClass.cnEstCurrent);
            scmd1.ExecuteNonQuery(); scmd1.Dispose();
        }
        /// <summary>
        /// A heading row uses its category code as MatId, so MatExists on the code tells whether
        /// the heading exists. Heading rows carry their own code in Cat1 and come back in this
        /// query, but they are then skipped.
        /// </summary>
        private void MaterialHeads()
        {
            try
            {
                string catCode = "";
                string ssql = "SELECT DISTINCT Cat1 FROM " +
                GlobalClass.tableMaterials;
                ssql += " WHERE SubID = @SubID";
                SqlCeCommand scmd = new SqlCeCommand(ssql, GlobalClass.cnEstCurrent);
                scmd.Parameters.AddWithValue("SubID", GlobalClass.subID);
                SqlCeDataReader drd = scmd.ExecuteReader(); scmd.Dispose();
                while (drd.Read())
                {
                    catCode = drd["Cat1"].ToString();
                    if (!MatExists(catCode))
                    {
                        addHead(catCode);
                    }
                }
                drd.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "MaterialHeads");
            }
        }
        private void addHead(string matCat)
        {
            byte matType = 5;
            try
            {
                string hName = "";

                // Codes 1 to 6 give their own Type, while A to D and the catch-all E are all Type
                // 5. An unmatched code still gets a row, with Type 5 and the initial name.
                if (matCat.Equals("1")) { hName = "MACHINERY"; matType = 1; }
                else if (matCat.Equals("2")) { hName = "L A B O U R"; matType = 2; }
                else if (matCat.Equals("3")) { hName = "L A B O U R  C H A R G E S"; matType = 3; }
                else if (matCat.Equals("4")) { hName = "C A R R I A G E"; matType = 4; }
                else if (matCat.Equals("5")) { hName = "M A T E R I A L S"; matType = 5; }
                else if (matCat.Equals("6")) { hName = "L A B O U R (Elec)"; matType = 6; }
                else if (matCat.Equals("A")) { hName = "CEMENT"; matType = 5; }
                else if (matCat.Equals("B")) { hName = "BITUMEN"; matType = 5; }
                else if (matCat.Equals("C")) { hName = "DIESEL & POL"; matType = 5; }
                else if (matCat.Equals("D")) { hName = "IRON & STEEL"; matType = 5; }
                else if (matCat.Equals("E")) { hName = "OTHERS"; matType = 5; }
                string ssql = "";
                ssql = ssql + "Insert Into " + GlobalClass.tableMaterials + " (SubID, DBID, MatId, MatName, Type, Special, BillQty, Lead, Cat1) Values ";
                // Special -1 sets heading rows apart from copied materials, and doMatTypefor's
                // delete matches on it. Lead is left null and BillQty is 0.
                ssql += "(@SubID, @DBID, @MatId, @MatName, @Type, -1, 0, null, @Cat1)";

                SqlCeCommand scmd = new SqlCeCommand(ssql, GlobalClass.cnEstCurrent);
                scmd.Parameters.AddWithValue("SubId", GlobalClass.subID);
                scmd.Parameters.AddWithValue("DBID", GlobalClass.DBID);
                scmd.Parameters.AddWithValue("MatId", matCat);
                scmd.Parameters.AddWithValue("MatName", hName);
                scmd.Parameters.AddWithValue("Type", matType);

                scmd.Parameters.AddWithValue("Cat1", matCat);

                scmd.ExecuteScalar();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "addHead");
            }
        }
        /// <summary>
        /// Counts the rows with this MatId for the current SubID. If the query fails, it shows the
        /// message and returns false, so the caller goes on to insert.
        /// </summary>
        private bool MatExists(string MatId)
        {
            bool rt = false;
            try
            {
                string ssql = "Select Count(*) RCnt From " + GlobalClass.tableMaterials;
                ssql += " WHERE SubID = @SubID And MatId = @MatId";

                SqlCeCommand scmd = new SqlCeCommand(ssql, GlobalClass.cnEstCurrent);
                scmd.Parameters.AddWithValue("SubID", GlobalClass.subID);
                scmd.Parameters.AddWithValue("MatId", MatId);

                object retVal = scmd.ExecuteScalar(); scmd.Dispose();
                int RecCnt = Convert.ToInt16(retVal);
                if (RecCnt > 0) { rt = true; }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "MatExists");
            }
            return rt;
        }
        /// <summary>
        /// doML never calls this. It first turns Type 0 rows with Special = 0 into Type 5, then
        /// deletes Type 0 rows with Special = -1. Rows whose Special is NULL match neither
        /// condition and are left alone.
        /// </summary>
        public void doMatTypefor()
        {
            try
            {
                string ssql = "";
                ssql = ssql + "Update " + GlobalClass.tableMaterials + " Set Type = 5 ";
                ssql += " WHERE SubID = @SubID ";
                ssql += " And Type = 0 And Special = 0";

                SqlCeCommand scmd = new SqlCeCommand(ssql, GlobalClass.cnEstCurrent);
                scmd.Parameters.AddWithValue("SubID", GlobalClass.subID);
                scmd.ExecuteNonQuery();

                ssql = "";
                ssql = ssql + "Delete " + GlobalClass.tableMaterials;
                ssql += " WHERE SubID = @SubID ";
                ssql += " And Type = 0 And Special = -1";

                // Reuses the same command and its SubID parameter for the delete.
                scmd.CommandText = ssql; scmd.ExecuteNonQuery(); scmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "doMatTypefor");
            }

        }  // doMatTypefor
    }  //cEstMakeMat
}
