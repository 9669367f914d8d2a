/*
 * Imports one older cost-estimating database file into the master database and returns a text
 * summary of the rows it inserted. doUpgrade opens the source file, registers its DBID, then walks
 * every DBID in the source's DBNames table. For each one it adjusts master schema details and
 * calls doImports, which deletes the master rows whose keys appear in the source and then inserts
 * every source row. The shared reader field rdrSrc and the four counters are instance state that
 * the delete, add and copy helpers read and update in turn. AnalysisCalcutta is replaced as a
 * whole after all DBIDs, and the master file is shrunk last.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.Data;

namespace Esta12
{
    class cUpgradeData
    {
        /// <summary>
        /// Connection to the source file, opened by doUpgrade and used by every delete and add
        /// helper until it is closed at the end of doUpgrade.
        /// </summary>
        SqlCeConnection connSrc;
        /// <summary>
        /// Shared reader: each delete helper and most add helpers assign their source query to it,
        /// and copyMatRow reads the current row from it, so copyMatRow is only valid inside
        /// addMat's read loop.
        /// </summary>
        SqlCeDataReader rdrSrc;
        string src = "";
        /// <summary>
        /// Counters of rows inserted into Items, Materials, Analysis and ItemHier tables. They are
        /// not reset in doUpgrade, so they total across every call on the same instance.
        /// </summary>
        int i = 0;
        int m = 0;
        int a = 0;
        int h = 0;

        /// <summary>
        /// Returns the summary text after a full run. Any exception is shown in a message box and
        /// an empty string is returned, because the summary is built only after every step has
        /// succeeded.
        /// </summary>
        public string doUpgrade(string strSrcFileName)
        {
            String strReturn = "";
            try
            {
                cKolkata objKol = new cKolkata();
                // Runs before the source is opened, so its effect on the master comes ahead of
                // every import below.
                objKol.doAnalysisCalcutta();
                // The password is the value held in GlobalClass.dbPassword.
                src = "Data Source=" + strSrcFileName + ";Persist Security Info=False; Password = " + GlobalClass.dbPassword;
                connSrc = new SqlCeConnection(src);
                connSrc.Open();
                // Called before the DBID loop, so the source's DBID is registered before its
                // tables are imported.
                addDBNames(connSrc);

                cBSNL objBSNL = new cBSNL();
                String strDBID = "";
                String sql = "Select DBID From DBNames";
                SqlCeCommand cmd = new SqlCeCommand(sql, connSrc);
                SqlCeDataReader rdr = cmd.ExecuteReader(); cmd.Dispose();
                while (rdr.Read())
                {
                    strDBID = rdr["DBID"].ToString();
                    // Rows with DBID "Morth" are skipped completely, so no schema check and no
                    // import runs for them.
                    if (!strDBID.Equals("Morth"))
                    {

                        objBSNL.origPriceColCheck("Items" + strDBID, GlobalClass.cnMaster);

                        // Only DBIDs whose first letter is not "P" get the MatDesc type check. An
                        // empty DBID makes Substring throw, which ends the run through the catch
                        // below.
                        if (!strDBID.Substring(0, 1).Equals("P"))
                        {
                            chkMatDescTypeInAnal(strDBID);
                        }

                        doImports(strDBID);
                    }
                }
                rdr.Close();

                // Deletes every AnalysisCalcutta row before adding the source's rows, so that
                // table ends up holding exactly what the source holds. Existing rows are not
                // merged.
                delCalcutta();
                addCalcutta();

                connSrc.Close();

                // The master file is at DBPath\master. Shrink reclaims the space left by all the
                // deletions above.
                SqlCeEngine en = new SqlCeEngine("Data Source=" + GlobalClass.DBPath + "\\master; Password = " + GlobalClass.dbPassword);
                en.Shrink();
                en.Dispose();

                strReturn = strReturn + "Rows affected \r\n";
                strReturn = strReturn + "       Items   : " + i.ToString() + "\r\n";
                strReturn = strReturn + "     Materials : " + m.ToString() + "\r\n";
                strReturn = strReturn + "      Analysis : " + a.ToString() + "\r\n";
                strReturn = strReturn + "      Hier : " + h.ToString() + "\r\n";

            }
            catch (Exception e)
            {
                if (connSrc != null) connSrc.Close();
                MessageBox.Show(e.Message, "doUpgrade");
            }
            return strReturn;
        }

        /// <summary>
        /// Both paths delete before they add, so rows that come in again replace the old ones
        /// instead of adding duplicates. Master rows whose keys are not in the source are kept. For
        /// P2007 and P2012 only Items is refreshed. Other DBIDs also refresh Materials, Analysis
        /// and ItemHier.
        /// </summary>
        private void doImports(String dbid)
        {
            if (dbid.Equals("P2007") || dbid.Equals("P2012"))
            {
                delItems(dbid);
                addItems(dbid);
            }
            else
            {
                delMat(dbid);
                delItems(dbid);
                delAnalysis(dbid);
                delHier(dbid);
                addMat(dbid);
                addItems(dbid);
                addAnalysis(dbid);
                addHier(dbid);
            }
        }

        /// <summary>
        /// Fill loads the master table's existing rows, which gives the DataSet its schema. Rows
        /// added afterwards have the Added state, so Update sends inserts built by the command
        /// builder only for them and leaves the loaded rows unchanged.
        /// </summary>
        public void addItems(String DBID)
        {
            cCopyItemRow objItem = new cCopyItemRow();

            String sql = "Select * From " + quoteName("Items" + DBID);
            SqlCeDataAdapter daDest = new SqlCeDataAdapter(sql, GlobalClass.cnsMaster);
            new SqlCeCommandBuilder(daDest);
            DataSet ds = new DataSet();
            daDest.Fill(ds, "Items" + DBID);

            sql = "Select * From " + quoteName("Items" + DBID);
            DataRow dr;
            SqlCeCommand cmd = new SqlCeCommand(sql, connSrc);
            rdrSrc = cmd.ExecuteReader();
            while (rdrSrc.Read())
            {
                // Counts each source row before its copy, so a failed copy or insert has already
                // been counted, although the summary is then never returned.
                i++;
                dr = ds.Tables[0].NewRow();
                objItem.copyItemRow(dr, rdrSrc, false);
                ds.Tables[0].Rows.Add(dr);
            }
            rdrSrc.Close(); cmd.Dispose();
            daDest.Update(ds, "Items" + DBID);
        }

        /// <summary>
        /// Works like addItems for ItemHier. Its stale rows were removed beforehand by delHier,
        /// keyed on the ItemIDs of the source's Items table.
        /// </summary>
        private void addHier(String DBID)
        {
            cCopyItemRow objItem = new cCopyItemRow();

            String sql = "Select * From " + quoteName("ItemHier" + DBID);
            SqlCeDataAdapter daDest = new SqlCeDataAdapter(sql, GlobalClass.cnsMaster);
            new SqlCeCommandBuilder(daDest);
            DataSet ds = new DataSet();
            daDest.Fill(ds, "ItemHier" + DBID);

            sql = "Select * From " + quoteName("ItemHier" + DBID);
            DataRow dr;
            SqlCeCommand cmd = new SqlCeCommand(sql, connSrc);
            rdrSrc = cmd.ExecuteReader();
            while (rdrSrc.Read())
            {
                h++;
                String x = rdrSrc["ItemID"].ToString();
                dr = ds.Tables[0].NewRow();
                objItem.copyItemHierRow(dr, rdrSrc, false);
                ds.Tables[0].Rows.Add(dr);
            }
            rdrSrc.Close(); cmd.Dispose();
            daDest.Update(ds, "ItemHier" + DBID);
        }

        /// <summary>
        /// Uses its own local reader and passes it to copyAnalysisRow, so the shared rdrSrc field
        /// is not involved here.
        /// </summary>
        private void addAnalysis(String DBID)
        {
            String sql = "Select * From " + quoteName("Analysis" + DBID);
            SqlCeDataAdapter daRest = new SqlCeDataAdapter(sql, GlobalClass.cnsMaster);
            new SqlCeCommandBuilder(daRest);
            DataSet ds = new DataSet();
            daRest.Fill(ds, "Analysis" + DBID);

            sql = "Select * From " + quoteName("Analysis" + DBID);
            DataRow dr;
            SqlCeCommand cmd = new SqlCeCommand(sql, connSrc);
            SqlCeDataReader rdr = cmd.ExecuteReader();
            while (rdr.Read())
            {
                a++;
                dr = ds.Tables[0].NewRow();
                copyAnalysisRow(dr, rdr);
                ds.Tables[0].Rows.Add(dr);
            }
            rdr.Close(); cmd.Dispose();
            daRest.Update(ds, "Analysis" + DBID);
        }

        /// <summary>
        /// Inserts each source Materials row through copyMatRow. That helper reads the shared
        /// rdrSrc, which is why the reader is stored in the field and not in a local.
        /// </summary>
        private void addMat(String DBID)
        {
            String sql = "Select * From " + quoteName("Materials" + DBID);
            SqlCeDataAdapter daDest = new SqlCeDataAdapter(sql, GlobalClass.cnsMaster);

            new SqlCeCommandBuilder(daDest);
            DataSet ds = new DataSet();
            daDest.Fill(ds, "Materials" + DBID);

            sql = "Select * From " + quoteName("Materials" + DBID);
            DataRow dr;
            SqlCeCommand cmdSrc = new SqlCeCommand(sql, connSrc);
            rdrSrc = cmdSrc.ExecuteReader();
            while (rdrSrc.Read())
            {
                m++;
                dr = ds.Tables[0].NewRow();
                copyMatRow(dr);
                ds.Tables[0].Rows.Add(dr);
            }
            rdrSrc.Close(); cmdSrc.Dispose();
            daDest.Update(ds, "Materials" + DBID);
        }

        /// <summary>
        /// Copies eleven named columns from the row rdrSrc is positioned on. Any other destination
        /// columns keep their defaults.
        /// </summary>
        private void copyMatRow(DataRow drDest)
        {
            drDest["DBID"] = rdrSrc["DBID"];
            drDest["MatId"] = rdrSrc["MatId"];
            drDest["MatName"] = rdrSrc["MatName"];
            drDest["NUnit"] = rdrSrc["NUnit"];
            drDest["Unit"] = rdrSrc["Unit"];
            drDest["Price"] = rdrSrc["Price"];
            drDest["NAUnit"] = rdrSrc["NAUnit"];
            drDest["ForPurchase"] = rdrSrc["ForPurchase"];
            drDest["Type"] = rdrSrc["Type"];
            drDest["LastDate"] = rdrSrc["LastDate"];
            drDest["SRItem"] = rdrSrc["SRItem"];
        }

        /// <summary>
        /// Copies twenty-two named columns by name from the given reader. A column missing on
        /// either side throws and ends the upgrade through doUpgrade's catch.
        /// </summary>
        private void copyAnalysisRow(DataRow drDest, SqlCeDataReader drAnal)
        {
            drDest["DBID"] = drAnal["DBID"];
            drDest["ItemId"] = drAnal["ItemId"];
            drDest["SrNo"] = drAnal["SrNo"];
            drDest["MatDesc"] = drAnal["MatDesc"];
            drDest["MatId"] = drAnal["MatId"];
            drDest["Qty"] = drAnal["Qty"];
            drDest["PQty"] = drAnal["PQty"];
            drDest["QUnit"] = drAnal["QUnit"];
            drDest["Price"] = drAnal["Price"];
            drDest["NUnit"] = drAnal["NUnit"];
            drDest["PUnit"] = drAnal["PUnit"];
            drDest["OffSetNo"] = drAnal["OffSetNo"];
            drDest["Equation"] = drAnal["Equation"];
            drDest["Total"] = drAnal["Total"];
            drDest["RoundOn"] = drAnal["RoundOn"];
            drDest["Round5"] = drAnal["Round5"];
            drDest["SortId"] = drAnal["SortId"];
            drDest["AnalysisLevel"] = drAnal["AnalysisLevel"];
            drDest["SubAnalysis"] = drAnal["SubAnalysis"];
            drDest["NAUnit"] = drAnal["NAUnit"];
            drDest["cQty"] = drAnal["cQty"];
            drDest["G8"] = drAnal["G8"];
        }

        /// <summary>
        /// Deletes by SortID, not ItemID. For example, source SortIDs "A1" and "A2" run two
        /// parameterised deletes, and master rows with other SortIDs stay. One command object is
        /// reused, so its parameters are cleared before each value is added.
        /// </summary>
        private void delItems(String DBID)
        {
            SqlCeCommand cmdDest = new SqlCeCommand();
            cmdDest.Connection = GlobalClass.cnMaster;

            String strSortID = "";
            String sql = "Select SortID From " + quoteName("Items" + DBID);
            SqlCeCommand cmdSrc = new SqlCeCommand(sql, connSrc);
            rdrSrc = cmdSrc.ExecuteReader();
            while (rdrSrc.Read())
            {
                strSortID = rdrSrc["SortID"].ToString();
                sql = "Delete " + quoteName("Items" + DBID) + " Where SortID  = @SortID";
                cmdDest.CommandText = sql;
                cmdDest.Parameters.Clear();
                cmdDest.Parameters.AddWithValue("@SortID", strSortID);
                cmdDest.ExecuteNonQuery();
            }
            rdrSrc.Close(); cmdSrc.Dispose(); cmdDest.Dispose();
        }

        /// <summary>
        /// Takes its keys from the source's Items table, not from ItemHier. This removes every
        /// hierarchy row for any item that addItems is about to insert again.
        /// </summary>
        private void delHier(String DBID)
        {
            SqlCeCommand cmdDest = new SqlCeCommand();
            cmdDest.Connection = GlobalClass.cnMaster;

            String strItemID = "";
            String sql = "Select ItemID From " + quoteName("Items" + DBID);
            SqlCeCommand cmdSrc = new SqlCeCommand(sql, connSrc);
            rdrSrc = cmdSrc.ExecuteReader();
            while (rdrSrc.Read())
            {
                strItemID = rdrSrc["ItemID"].ToString();
                sql = "Delete " + quoteName("ItemHier" + DBID) + " Where ItemID = @ItemID";
                cmdDest.CommandText = sql;
                cmdDest.Parameters.Clear();
                cmdDest.Parameters.AddWithValue("@ItemID", strItemID);
                cmdDest.ExecuteNonQuery();
            }
            rdrSrc.Close(); cmdSrc.Dispose(); cmdDest.Dispose();
        }

        private void delAnalysis(String DBID)
        {
            SqlCeCommand cmdDest = new SqlCeCommand();
            cmdDest.Connection = GlobalClass.cnMaster;
            String strItemID = "";
            // Distinct sends one delete per item. Each delete removes all of that item's analysis
            // rows in the master at once.
            String sql = "Select Distinct ItemID From " + quoteName("Analysis" + DBID);
            SqlCeCommand cmdSrc = new SqlCeCommand(sql, connSrc);
            rdrSrc = cmdSrc.ExecuteReader();
            while (rdrSrc.Read())
            {
                strItemID = rdrSrc["ItemID"].ToString();
                sql = "Delete " + quoteName("Analysis" + DBID) + " Where ItemID = @ItemID";
                cmdDest.CommandText = sql;
                cmdDest.Parameters.Clear();
                cmdDest.Parameters.AddWithValue("@ItemID", strItemID);
                cmdDest.ExecuteNonQuery();
            }
            rdrSrc.Close(); cmdSrc.Dispose(); cmdDest.Dispose();
        }

        /// <summary>
        /// Removes each master material whose MatID appears in the source, so addMat can insert the
        /// source version without duplicating it.
        /// </summary>
        private void delMat(String DBID)
        {
            SqlCeCommand cmdDest = new SqlCeCommand();
            cmdDest.Connection = GlobalClass.cnMaster;

            String strMatID = "";
            String sql = "Select MatID From " + quoteName("Materials" + DBID);
            SqlCeCommand cmdSrc = new SqlCeCommand(sql, connSrc);
            rdrSrc = cmdSrc.ExecuteReader();
            while (rdrSrc.Read())
            {
                strMatID = rdrSrc["MatID"].ToString();
                sql = "Delete " + quoteName("Materials" + DBID) + " Where MatID = @MatID";
                cmdDest.CommandText = sql;
                cmdDest.Parameters.Clear();
                cmdDest.Parameters.AddWithValue("@MatID", strMatID);
                cmdDest.ExecuteNonQuery();
            }
            rdrSrc.Close(); cmdSrc.Dispose(); cmdDest.Dispose();
        }

        /// <summary>
        /// Copies only ItemId, MatId and Qty for each source row. Its counter is not kept, so these
        /// rows are left out of the summary.
        /// </summary>
        private void addCalcutta()
        {
            String sql = "Select * From AnalysisCalcutta";
            SqlCeDataAdapter daRest = new SqlCeDataAdapter(sql, GlobalClass.cnsMaster);
            new SqlCeCommandBuilder(daRest);
            DataSet ds = new DataSet();
            daRest.Fill(ds, "AnalysisCalcutta");

            sql = "Select * From AnalysisCalcutta";
            DataRow dr;
            SqlCeCommand cmd = new SqlCeCommand(sql, connSrc);
            rdrSrc = cmd.ExecuteReader();

            while (rdrSrc.Read())
            {
                dr = ds.Tables[0].NewRow();
                dr["ItemId"] = rdrSrc["ItemId"];
                dr["MatId"] = rdrSrc["MatId"];
                dr["Qty"] = rdrSrc["Qty"];
                ds.Tables[0].Rows.Add(dr);
            }

            daRest.Update(ds, "AnalysisCalcutta");
        }

        private void delCalcutta()
        {
            // Has no Where clause, so every row of the master's AnalysisCalcutta is removed.
            string sql = "Delete AnalysisCalcutta";
            SqlCeCommand cmd = new SqlCeCommand(sql, GlobalClass.cnMaster);
            cmd.ExecuteNonQuery(); cmd.Dispose();
        }

        /// <summary>
        /// Reads the master column type from information_schema and changes MatDesc to ntext only
        /// when it is something else, so later runs make no change. If the table or column is
        /// missing, ExecuteScalar returns null and s.ToString() throws.
        /// </summary>
        private void chkMatDescTypeInAnal(String DBID)
        {
            String sql = "";
            sql = sql + "Select data_type From information_schema.columns ";
            sql = sql + "Where table_name=@TableName and column_name = 'MatDesc'";
            SqlCeCommand cmd = new SqlCeCommand(sql, GlobalClass.cnMaster);
            cmd.Parameters.AddWithValue("@TableName", "Analysis" + DBID);
            object s = cmd.ExecuteScalar();
            if (!s.ToString().Equals("ntext"))
            {
                sql = "Alter Table " + quoteName("Analysis" + DBID) + " Alter Column MatDesc ntext";
                // The Alter statement takes no parameters, so the @TableName value is cleared
                // before the same command is reused.
                cmd.Parameters.Clear();
                cmd.CommandText = sql; cmd.ExecuteNonQuery();
            }
            cmd.Dispose();
        }

        /// <summary>
        /// Sets OffsetNo for fixed MatId values on rows with AnalysisLevel below 6. The statements
        /// run in order on one command, and a failure shows a message box and skips the rest.
        /// </summary>
        public void UpdateOffsetNoinAnal(String tableName, SqlCeConnection cn)
        {
            try
            {
                string strSql = "";
                SqlCeCommand cmd = new SqlCeCommand(strSql, cn);

                strSql = "update " + tableName + " set offsetno = 27 where matid in ('1.2.a', '1.2.c') And AnalysisLevel < 6";
                cmd.CommandText = strSql; cmd.ExecuteNonQuery();

                strSql = "update " + tableName + " set offsetno = 28 where matid in ('1.2.b', '1.2.d') And AnalysisLevel < 6";
                cmd.CommandText = strSql; cmd.ExecuteNonQuery();

                strSql = "update " + tableName + " set offsetno = 31 where matid = '1.1.A' And AnalysisLevel < 6";
                cmd.CommandText = strSql; cmd.ExecuteNonQuery();

                strSql = "update " + tableName + " set offsetno = 32 where matid = '1.1.b' And AnalysisLevel < 6";
                cmd.CommandText = strSql; cmd.ExecuteNonQuery();

                strSql = "update " + tableName + " set offsetno = 33 where matid = '1.1.c' And AnalysisLevel < 6";
                cmd.CommandText = strSql; cmd.ExecuteNonQuery();

                strSql = "update " + tableName + " set offsetno = 34 where matid = '1.1.d' And AnalysisLevel < 6";
                cmd.CommandText = strSql; cmd.ExecuteNonQuery();

                strSql = "update " + tableName + " set offsetno = 35 where matid = '1.1.e' And AnalysisLevel < 6";
                cmd.CommandText = strSql; cmd.ExecuteNonQuery();

                strSql = "update " + tableName + " set offsetno = 36 where matid = '1.1.x' And AnalysisLevel < 6";
                cmd.CommandText = strSql; cmd.ExecuteNonQuery();

                strSql = "update " + tableName + " set offsetno = 37 where matid = '1.1.y' And AnalysisLevel < 6";
                cmd.CommandText = strSql; cmd.ExecuteNonQuery();

                strSql = "update " + tableName + " set offsetno = 38 where matid = '1.1.z' And AnalysisLevel < 6";
                cmd.CommandText = strSql; cmd.ExecuteNonQuery();

                // Has to run after the '1.1.e' update above. For the row with SrNo 5 in item
                // '1.1.x', the earlier statement sets OffsetNo 35 when its AnalysisLevel is below
                // 6, and this one then sets 20, Qty -1 and cQty '-1.00'. In the reverse order, 35
                // would overwrite 20.
                strSql = "update " + tableName + " set offsetno = 20, qty=-1, cQty='-1.00' where matid = '1.1.e' And SrNo = 5 And ItemID='1.1.x'";
                cmd.CommandText = strSql; cmd.ExecuteNonQuery();

                cmd.Dispose();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "UpdateOffsetNoinAnal");
            }
        }

        /// <summary>
        /// Keeps only the DBID of the last row read and passes that value for all three arguments.
        /// For example, rows "P2007" then "R2012" register "R2012" three times, and an empty
        /// DBNames table passes three empty strings.
        /// </summary>
        private void addDBNames(SqlCeConnection cn)
        {
            clDBNames objDBIDs = new clDBNames();

            String strMainDBID = "";
            String strLabourDBID = "";
            String strMatDBID = "";

            String sql = "Select * From DBNames";
            SqlCeCommand cmdSrc = new SqlCeCommand(sql, cn);
            SqlCeDataReader rdrSrc = cmdSrc.ExecuteReader(); cmdSrc.Dispose();
            while (rdrSrc.Read())
            {
                strMainDBID = rdrSrc["DBID"].ToString();
                strLabourDBID = rdrSrc["DBID"].ToString();
                strMatDBID = rdrSrc["DBID"].ToString();
            }
            rdrSrc.Close(); cmdSrc.Dispose();

            objDBIDs.addDBID(strMainDBID, strLabourDBID, strMatDBID);
        }

        /// <summary>
        /// Wraps a table name in brackets and doubles any closing bracket inside it, so "Items]x"
        /// becomes "[Items]]x]". This keeps a DBID from ending the identifier early when it is
        /// joined into SQL text.
        /// </summary>
        private static string quoteName(string name)
        {
            return "[" + name.Replace("]", "]]") + "]";
        }

    }
}
