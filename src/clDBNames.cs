/*
 * Brings the master SQL Server Compact database up to its current layout and content, and answers
 * lookups on the DBNames registry of rate schedules. Every query runs on the shared
 * GlobalClass.cnMaster connection, which must already be open. doDBNames runs the steps in a fixed
 * order: DBNames columns are added first, then rows get their names and paths, then those paths
 * become folders, and the price and text fixes for each schedule run only where their tables
 * exist. Adding a schedule inserts its DBNames row and then builds its data tables, and
 * doCreateForms builds a form table with one seeded row.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Windows.Forms;

namespace Esta12
{
    /// <summary>
    /// Keeps no state of its own. Everything it reads or writes lives in the master database
    /// reached through GlobalClass, so an instance can be created wherever a method is needed.
    /// </summary>
    class clDBNames
    {
        /// <summary>
        /// The order of the steps matters. Both alterDBNames calls must come before updateDBID,
        /// which writes DisplayName and Path. updateDBID must come before createFolders, which
        /// reads Path. Each step catches its own exceptions, so one failing step does not stop the
        /// steps after it.
        /// </summary>
        public void doDBNames()
        {
            alterDBNames();
            alterDBNames1();
            updateDBID();
            createFolders();
            // The C2013 fixes run only when ItemsC2013 has at least one column. updateDBID above
            // also writes to ItemsC2013, but any error it hits is caught without a message.
            if (tableCheck("ItemsC2013"))
            {
                updateC2013();
                // Runs after the price fixes and sets the long description of item 5.37. Since it
                // runs on every call, an edited description for that item is written back to this
                // text each time.
                updateC2013_537();

                // Adds item 9.27.1 only if no row with that ItemId exists, so repeated runs add it
                // at most once.
                add9271toC2013();
            }
            if (tableCheck("ItemsE2013"))
            {
                updateE2013();
            }
            // Every statement in updateC2012 either sets a fixed value or inserts behind a count
            // check, so running it on each start leaves the table the same after the first run.
            updateC2012();
            // The column checks that follow run against the estimate database, so they are given
            // GlobalClass.cnEstimate rather than the master connection.
            cdFormat CdFormat = new cdFormat();
            CdFormat.quaryColCheck(GlobalClass.cnEstimate);
            CdFormat.BOMColCheck(GlobalClass.cnEstimate);
            CdFormat.OHMorthColCheck(GlobalClass.cnEstimate); 
            CdFormat.contOnCheck(GlobalClass.cnEstimate);
            CdFormat.stamp4Check(GlobalClass.cnEstimate); 
        }

        /// <summary>
        /// Counts the rows in information_schema.columns that carry the given table name, so a
        /// table counts as present when it has at least one column. Returns false both when the
        /// table is absent and when the query fails. A failure also shows a message box titled
        /// tableCheck.
        /// </summary>
        public bool tableCheck(string tableName)
        {
            bool bCheck = false;
            try
            {
                string SqlQuery = "select count(*) a from information_schema.columns where table_name=@TableName";
                SqlCeCommand cmd = new SqlCeCommand(SqlQuery, GlobalClass.cnMaster);
                // The name is passed as a parameter, so it is compared as a value and may contain
                // any characters.
                cmd.Parameters.AddWithValue("TableName", tableName);
                object result = cmd.ExecuteScalar();
                cmd.Dispose();
                if (Convert.ToInt16(result.ToString()) > 0)
                {
                    bCheck = true;
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "tableCheck");
            }
            return bCheck;
        }

        /// <summary>
        /// Returns the Path stored for one DBID. A NULL Path gives an empty string, because DBNull
        /// converts to empty text. If no row matches, ExecuteScalar returns null and the ToString
        /// call throws. The catch then shows a message box, and the empty initial value is
        /// returned.
        /// </summary>
        public string getEstPath(string mDBID)
        {
            string estPath = "";
            try
            {
                string SqlQuery = "Select Path From DBNames Where DBID = @DBID";
                SqlCeCommand cmd = new SqlCeCommand(SqlQuery, GlobalClass.cnMaster);
                cmd.Parameters.AddWithValue("DBID", mDBID);
                estPath = cmd.ExecuteScalar().ToString();
                cmd.Dispose();
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "getEstPath");
            }
            return estPath;
        }

        /// <summary>
        /// Works like getEstPath, but for UpdtUpto. A missing row ends in a message box and an
        /// empty result. A NULL value also comes back as an empty string.
        /// </summary>
        public string getUpdtUpto(string mDBID)
        {
            string UpdtUpto = "";
            try
            {
                string SqlQuery = "Select UpdtUpto From DBNames Where DBID = @DBID";
                SqlCeCommand cmd = new SqlCeCommand(SqlQuery, GlobalClass.cnMaster);
                cmd.Parameters.AddWithValue("DBID", mDBID);
                UpdtUpto = cmd.ExecuteScalar().ToString();
                cmd.Dispose();
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "getUpdtUpto");
            }
            return UpdtUpto;
        }

        /// <summary>
        /// A null UpdtUpto is stored as database NULL, which getUpdtUpto later reads back as an
        /// empty string. An unknown DBID matches no row, so nothing is written and no error is
        /// raised.
        /// </summary>
        public void saveUpdtUpto(string mDBID, string UpdtUpto)
        {
            try
            {
                string SqlQuery = "Update DBNames Set UpdtUpto = @UpdtUpto Where DBID = @DBID";
                SqlCeCommand cmd = new SqlCeCommand(SqlQuery, GlobalClass.cnMaster);
                cmd.Parameters.AddWithValue("UpdtUpto", (object)UpdtUpto ?? DBNull.Value);
                cmd.Parameters.AddWithValue("DBID", mDBID);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "saveUpdtUpto");
            }
        }

        /// <summary>
        /// Loads DBID and DisplayName for every schedule. Rows with the larger Defa value come
        /// first, and ties fall back to DBID order. On failure the caller still gets a DataTable,
        /// possibly with no rows or columns, never null.
        /// </summary>
        public DataTable getDBNames()
        {
            DataTable dbdt = new DataTable();
            try
            {
                string SqlQuery = "Select DBID, DisplayName From DBNames Order By Defa desc, DBID";
                SqlCeCommand cmd = new SqlCeCommand(SqlQuery, GlobalClass.cnMaster);
                SqlCeDataReader readEstCost = cmd.ExecuteReader();
                dbdt.Load(readEstCost);
                readEstCost.Close();
                cmd.Dispose();
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "getDBNames");
            }
            return dbdt;
        }

        /// <summary>
        /// Only the Path column is tested, and DisplayName and Path are added in one statement. A
        /// table lacking Path therefore gains both columns together, and a second run finds Path
        /// and changes nothing.
        /// </summary>
        private void alterDBNames()
        {
            try
            {
                string SqlQuery = "select count(*) a from information_schema.columns where table_name='DBNames' and column_name='Path'";
                SqlCeCommand cmd = new SqlCeCommand(SqlQuery, GlobalClass.cnMaster);
                object result = cmd.ExecuteScalar();
                // A count of zero means the column is absent, so the same command object is reused
                // to add it.
                if (Convert.ToInt16(result.ToString()) <= 0)
                {
                    cmd.CommandText = "Alter Table DBNames Add DisplayName nVarchar(50), Path nVarchar(100)";
                    cmd.ExecuteNonQuery();
                }
                cmd.Dispose();
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "alterDBNames");
            }
        }

        /// <summary>
        /// Adds UpdtUpto as nvarchar(10) when it is missing. saveUpdtUpto writes to this column, so
        /// stored values are limited to ten characters by the database.
        /// </summary>
        private void alterDBNames1()
        {
            try
            {
                string SqlQuery = "select count(*) a from information_schema.columns where table_name='DBNames' and column_name='UpdtUpto'";
                SqlCeCommand cmd = new SqlCeCommand(SqlQuery, GlobalClass.cnMaster);
                object result = cmd.ExecuteScalar();
                if (Convert.ToInt16(result.ToString()) <= 0)
                {
                    cmd.CommandText = "Alter Table DBNames Add UpdtUpto nVarchar(10)";
                    cmd.ExecuteNonQuery();
                }
                cmd.Dispose();
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "alterDBNames1");
            }
        }

        /// <summary>
        /// Registers a DBID with no display name or path and builds its tables, but only when no
        /// row with that DBID exists. Calling it again for the same DBID does nothing. Until
        /// updateDBID or another update fills them, DisplayName and Path stay NULL.
        /// </summary>
        private void addDBID(string mDBID)
        {
            try
            {
                string SqlQuery = "Select Count(*) dbCnt From DBNames Where DBID = @DBID";
                SqlCeCommand cmd = new SqlCeCommand(SqlQuery, GlobalClass.cnMaster);
                cmd.Parameters.AddWithValue("DBID", mDBID);
                object result = cmd.ExecuteScalar();
                if (Convert.ToInt16(result.ToString()) <= 0)
                {
                    SqlQuery = "Insert into DBNames(DBID) Values (@DBID)";
                    cmd.CommandText = SqlQuery;
                    cmd.ExecuteNonQuery();

                    // Table creation follows the insert. If createTables throws, the catch reports
                    // it and the DBNames row remains, so a later call finds the row and skips
                    // creating the tables.
                    createTables(mDBID);
                }
                cmd.Dispose();
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "addDBID");
            }
        }

        /// <summary>
        /// Registers a schedule with its display name and folder name, then creates its tables. A
        /// DBID that already exists is skipped without a message, and its stored name and path are
        /// kept. No folder is made here; createFolders makes one from Path on the next doDBNames
        /// run.
        /// </summary>
        public void addDBID(string mDBID, string displayName, string mPath)
        {
            try
            {
                string SqlQuery = "Select Count(*) dbCnt From DBNames Where DBID = @DBID";
                SqlCeCommand cmd = new SqlCeCommand(SqlQuery, GlobalClass.cnMaster);
                cmd.Parameters.AddWithValue("DBID", mDBID);
                object result = cmd.ExecuteScalar();
                if (Convert.ToInt16(result.ToString()) <= 0)
                {
                    SqlQuery = "Insert into DBNames(DBID, DisplayName, Path) Values (@DBID, @DisplayName, @Path)";
                    cmd.CommandText = SqlQuery;
                    // These parameters are added only now because the count query used just @DBID.
                    // The command keeps that DBID parameter, which the insert reuses.
                    cmd.Parameters.AddWithValue("DisplayName", displayName);
                    cmd.Parameters.AddWithValue("Path", mPath);
                    cmd.ExecuteNonQuery();
                    createTables(mDBID);
                }
                cmd.Dispose();
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "addDBID");
            }
        }

        /// <summary>
        /// Gives each known DBID a fixed display name and folder path. An update for a DBID that
        /// has no row affects nothing. All statements share one try, so the first failure skips the
        /// rest, and the empty catch shows no message.
        /// </summary>
        private void updateDBID()
        {
            try
            {
                string SqlQuery = "";
                SqlCeCommand cmd = new SqlCeCommand(SqlQuery, GlobalClass.cnMaster);

                SqlQuery = "Update DBNames Set DisplayName='Civil 2007', Path ='Civil 2007' Where DBID = 'C2007'";
                cmd.CommandText = SqlQuery;
                cmd.ExecuteNonQuery();

                SqlQuery = "Update DBNames Set DisplayName='Civil 2012', Path ='Civil 2012' Where DBID = 'C2012'";
                cmd.CommandText = SqlQuery;
                cmd.ExecuteNonQuery();

                SqlQuery = "Update DBNames Set DisplayName='Civil 2013', Path ='Civil 2013' Where DBID = 'C2013'";
                cmd.CommandText = SqlQuery;
                cmd.ExecuteNonQuery(); 

                SqlQuery = "Update DBNames Set DisplayName='Electrical 2007', Path ='Electrical 2007' Where DBID = 'E2007'";
                cmd.CommandText = SqlQuery;
                cmd.ExecuteNonQuery();

                SqlQuery = "Update DBNames Set DisplayName='Electrical 2012', Path ='Electrical 2012' Where DBID = 'E2012'";
                cmd.CommandText = SqlQuery;
                cmd.ExecuteNonQuery();

                SqlQuery = "Update DBNames Set DisplayName='Electrical 2013', Path ='Electrical 2013' Where DBID = 'E2013'";
                cmd.CommandText = SqlQuery;
                cmd.ExecuteNonQuery(); 

                // For the preliminary schedules the folder path differs from the display name. For
                // example, DBID P2012 shows as PAR 2012 but uses the folder Preliminary Estimate
                // 2012.
                SqlQuery = "Update DBNames Set DisplayName='PAR 2007', Path ='Preliminary Estimate' Where DBID = 'P2007'";
                cmd.CommandText = SqlQuery;
                cmd.ExecuteNonQuery();

                SqlQuery = "Update DBNames Set DisplayName='PAR 2012', Path ='Preliminary Estimate 2012' Where DBID = 'P2012'";
                cmd.CommandText = SqlQuery;
                cmd.ExecuteNonQuery(); 

                // Rows whose DBID is NULL are not matched, because != against NULL is never true
                // in SQL. Only rows that hold some other non-null DBID are set to C2013.
                SqlQuery = "Update ItemsC2013 Set DBID = 'C2013' Where DBID != 'C2013'";
                cmd.CommandText = SqlQuery;
                cmd.ExecuteNonQuery();

                cmd.Dispose();
            }
            catch (Exception)
            {            }
        }

        /// <summary>
        /// Sets fixed prices on listed ItemsC2013 items and renames one material id in
        /// AnalysisC2013. It runs on every doDBNames call, so a price later edited for these items
        /// is set back to these values. A failing statement skips the remaining ones and shows a
        /// message box.
        /// </summary>
        private void updateC2013()
        {
            try
            {
                SqlCeCommand cmd = new SqlCeCommand();
                cmd.Connection = GlobalClass.cnMaster;

                cmd.CommandText = "Update ItemsC2013 Set Price = 135 Where Itemid ='2.11'";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "Update ItemsC2013 Set Price = 348 Where Itemid ='2.12'";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "Update ItemsC2013 Set Price = 105 Where Itemid ='2.14'";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "Update ItemsC2013 Set Price = 264 Where Itemid ='2.15'";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "Update ItemsC2013 Set Price = 20 Where Itemid ='2.24.1'";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "Update ItemsC2013 Set Price = 25 Where Itemid ='2.24.2'";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "Update ItemsC2013 Set Price = 20 Where Itemid ='5.9.14'";
                cmd.ExecuteNonQuery();

                // Only rows that still hold the old MatID match, so after the first successful run
                // this statement changes nothing.
                cmd.CommandText = "Update AnalysisC2013 Set MatID = '16.43B' Where MatID = '16.43.B'";
                cmd.ExecuteNonQuery();
                cmd.Dispose();                            
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "updateC2013");
            }
        }

        /// <summary>
        /// Writes the same descriptions twice: first into MaterialsE2013.MatName, then into
        /// AnalysisE2013.MatDesc for the same MatIDs, so analysis lines carry the material text.
        /// MatIDs with no row are skipped without error. The first failing statement ends the
        /// sequence in the catch.
        /// </summary>
        private void updateE2013()
        {
            try
            {
                SqlCeCommand cmd = new SqlCeCommand();
                cmd.Connection = GlobalClass.cnMaster;

                cmd.CommandText = "Update MaterialsE2013 Set MatName = 'Expanded polystrene insulation of thickness 75 mm on existing pipe' Where MatID = '4037'";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "Update MaterialsE2013 Set MatName = 'Expanded polystrene insulation of thickness 50 mm on existing pipe' Where MatID = '4038'";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "Update MaterialsE2013 Set MatName = 'Powder coated extruded aluminium Supply Air Grills with aluminium volume control dampers' Where MatID = '3066'";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "Update MaterialsE2013 Set MatName = 'Powder coated extruded aluminium Return Air Grills with louvers but  without volume control dampers' Where MatID = '3067'";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "Update MaterialsE2013 Set MatName = 'Supply air diffusers of powder coated aluminium with aluminium volume control dampers with anti smudge ring & removable core.' Where MatID = '3068'";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "Update MaterialsE2013 Set MatName = 'Return  air diffusers of powder coated aluminium without volume control dampers with anti smudge ring & removable core.' Where MatID = '3069'";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "Update MaterialsE2013 Set MatName = 'Thermal insulated flexible duct- 200 mm dia' Where MatID = '3070'";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "Update MaterialsE2013 Set MatName = 'Fire damper in supply air duct/main branch and return air path with inbuilt mechanism of spring return action' Where MatID = '3071'";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "Update MaterialsE2013 Set MatName = 'Actuator in supply air duct/main branch and return air path with inbuilt mechanism of spring return action' Where MatID = '3072'";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "Update MaterialsE2013 Set MatName = '25 mm thick resin bonded glass wool having density of  32 kg/m³,' Where MatID = '3073'";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "Update MaterialsE2013 Set MatName = '50mm thick, density 32 kg/cu.m resin bonded glass fiber insulation' Where MatID = '3074'";
                cmd.ExecuteNonQuery();
                //=================================
                cmd.CommandText = "Update AnalysisE2013 Set MatDesc = 'Expanded polystrene insulation of thickness 75 mm on existing pipe' Where MatID = '4037'";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "Update AnalysisE2013 Set MatDesc = 'Expanded polystrene insulation of thickness 50 mm on existing pipe' Where MatID = '4038'";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "Update AnalysisE2013 Set MatDesc = 'Powder coated extruded aluminium Supply Air Grills with aluminium volume control dampers' Where MatID = '3066'";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "Update AnalysisE2013 Set MatDesc = 'Powder coated extruded aluminium Return Air Grills with louvers but  without volume control dampers' Where MatID = '3067'";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "Update AnalysisE2013 Set MatDesc = 'Supply air diffusers of powder coated aluminium with aluminium volume control dampers with anti smudge ring & removable core.' Where MatID = '3068'";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "Update AnalysisE2013 Set MatDesc = 'Return  air diffusers of powder coated aluminium without volume control dampers with anti smudge ring & removable core.' Where MatID = '3069'";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "Update AnalysisE2013 Set MatDesc = 'Thermal insulated flexible duct- 200 mm dia' Where MatID = '3070'";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "Update AnalysisE2013 Set MatDesc = 'Fire damper in supply air duct/main branch and return air path with inbuilt mechanism of spring return action' Where MatID = '3071'";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "Update AnalysisE2013 Set MatDesc = 'Actuator in supply air duct/main branch and return air path with inbuilt mechanism of spring return action' Where MatID = '3072'";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "Update AnalysisE2013 Set MatDesc = '25 mm thick resin bonded glass wool having density of  32 kg/m³' Where MatID = '3073'";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "Update AnalysisE2013 Set MatDesc = '50mm thick, density 32 kg/cu.m resin bonded glass fiber insulation' Where MatID = '3074'";
                cmd.ExecuteNonQuery();


                cmd.Dispose();

            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "updateC2013");
            }
        }

        /// <summary>
        /// Builds the full description of item 5.37 from two parts and stores it in EFDescr: the
        /// main specification and a note on cement content.
        /// </summary>
        private void updateC2013_537()
        {
            try
            {
                string EFDesc = "";
                EFDesc += "Providing and laying in position ready mixed M-25 grade concrete for reinforced cement concrete work, using cement content as per approved design mix, manufactured in fully automatic batching plant and transported to site of work in transit mixer for all leads, having continuous agitated mixer, manufactured as per mix design of specified grade for reinforced cement concrete work, including pumping of R.M.C. from transit mixer to site of laying , excluding the cost of centering, shuttering finishing and reinforcement, including cost of admixtures in recommended proportions as per IS : 9103 to accelerate/ retard setting of concrete,improve workability without impairing strength and durability as per direction of the Engineer-in-charge.";
                // CR LF puts the note on its own line within the stored description.
                EFDesc += "\r\n";
                EFDesc += "(Note :- Cement content considered in this item is @ 330 kg/cum.Excess/less cement used as per design mix is payable/recoverable separately).";
                string SqlQuery = "Update ItemsC2013 Set EFDescr = '" + EFDesc + "' Where Itemid ='5.37'";
                SqlCeCommand cmd = new SqlCeCommand(SqlQuery, GlobalClass.cnMaster);
                cmd.CommandText = SqlQuery;
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "updateC2013_537");
            }
        }

        /// <summary>
        /// Corrects the unit, price and cement values of listed ItemsC2012 items, and adds item
        /// 9.11 if it is missing. Each update sets a constant, so a repeated run gives the same
        /// result.
        /// </summary>
        private void updateC2012()
        {
            try
            {
                SqlCeCommand cmd = new SqlCeCommand();
                cmd.Connection = GlobalClass.cnMaster;

                cmd.CommandText = "Update ItemsC2012 Set EUnit='meter' Where Itemid in ('2.35.1.1', '2.35.2.1')";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "Update ItemsC2012 Set Price = 64.65 Where Itemid = '13.41.1'";
                cmd.ExecuteNonQuery();
                // One statement sets Cement on both listed items, since Itemid in (...) matches
                // each of them.
                cmd.CommandText = "Update ItemsC2012 Set Cement = 3.3 Where Itemid in ('5.33.1', '5.33.2')";
                cmd.ExecuteNonQuery();

                // The count guards the insert below, so item 9.11 is added once even though this
                // method runs at every start.
                cmd.CommandText = "Select count(*) a From ItemsC2012 Where Itemid = '9.11'";
                object countNo = cmd.ExecuteScalar();
                int iCount = Convert.ToInt16(countNo);
                if (iCount <= 0)
                {
                    string sqlQuery = "";
                    // Only these columns are given. All others, such as Price, take their column
                    // default or NULL in the new row.
                    sqlQuery += "Insert into ItemsC2012(GroupID, SRItem, LeadType, DBID, ItemID, SortId, GorI, EFDescr) Values ";
                    sqlQuery += "(9, 1, 0, 'C2012', '9.11', '090011', 2, ";
                    sqlQuery += "'Extra for providing heavy sheet float glass panes instead of ordinary float glass in glazed doors, windows and clerestory window shutters. (Area of opening for glass panes excluding portion inside rebate shall be measured)')";
                    cmd.CommandText = sqlQuery;
                    cmd.ExecuteNonQuery();
                }
                cmd.Dispose();
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "updateC2012");
            }
        }

        /// <summary>
        /// Adds item 9.27.1 to ItemsC2013 when a count finds none. The guard makes repeated runs
        /// leave the table unchanged.
        /// </summary>
        private void add9271toC2013()
        {
            try
            {
                SqlCeCommand cmd = new SqlCeCommand();
                cmd.Connection = GlobalClass.cnMaster;

                cmd.CommandText = "Select count(*) a From ItemsC2013 Where Itemid = '9.27.1'";
                object countNo = cmd.ExecuteScalar();
                int iCount = Convert.ToInt16(countNo);
                if (iCount <= 0)
                {
                    string sqlQuery = "";
                    sqlQuery += "Insert into ItemsC2013(GroupID, SRItem, LeadType, DBID, ItemID, SortId, GorI, EFDescr) Values ";
                    sqlQuery += "(9, 1, 0, 'C2013', '9.27.1', '09002701', 3, '35 mm thick shutters')";
                    cmd.CommandText = sqlQuery;
                    cmd.ExecuteNonQuery();
                }
                cmd.Dispose();
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "updateC2012");
            }
        }


        /// <summary>
        /// Reads every DBNames row and ensures a folder exists for its Path. A NULL Path reads as
        /// an empty string, so makePath4Est then only makes the UserData folder itself.
        /// </summary>
        private void createFolders()
        {
            string sFolder = "";
            SqlCeDataReader LDataReader = null;
            try
            {
                string query = "Select * From DBNames";
                SqlCeCommand LCmd = new SqlCeCommand(query, GlobalClass.cnMaster);
                LDataReader = LCmd.ExecuteReader();
                while (LDataReader.Read())
                {
                    sFolder = LDataReader["Path"].ToString();
                    makePath4Est(sFolder);
                }
                LDataReader.Close();
                LCmd.Dispose();
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, "createFolders");
            }
        }

        /// <summary>
        /// Picks the base folder. Normally this is the executable's folder, but it is C:\Esta12
        /// whenever a LastPath.txt file sits beside the executable. The schedule folder goes under
        /// UserData in that base. For example, Path Civil 2012 with no LastPath.txt gives a Civil
        /// 2012 folder under UserData in the program's folder.
        /// </summary>
        private void makePath4Est(string pName)
        {
            try
            {
                string sPath = Path.GetDirectoryName(Application.ExecutablePath);
                // Only the presence of LastPath.txt is tested; its contents are not read here.
                if (File.Exists(sPath + "\\LastPath.txt"))
                {
                    sPath = @"C:\Esta12";
                }
                sPath = sPath + "\\UserData\\" + pName;
                bool bexist = Directory.Exists(sPath);
                // Directory.CreateDirectory also creates any missing parent folders, so UserData
                // does not need to exist beforehand.
                if (!bexist)// if not exist
                {
                    Directory.CreateDirectory(sPath);// If the folder not exist, it will create the folder
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message, "makePath4Est");
            }
        }

        /// <summary>
        /// Builds the tables for one new schedule, naming each by appending the DBID; for example,
        /// DBID C2013 gives ItemsC2013 and MaterialsC2013. No exception is caught here, so a
        /// failure goes to the calling addDBID, whose catch shows it. Tables created before the
        /// failure remain.
        /// </summary>
        private void createTables(string newDBID)
        {
            string strSql = "";
            strSql += "CREATE TABLE [Items" + newDBID + "] (";
            strSql += "[DBID] nvarchar(15) NULL";
            strSql += ", [ItemId] nvarchar(15) NULL";
            strSql += ", [EBDescr] nvarchar(250) NULL";
            strSql += ", [EFDescr] ntext NULL";
            strSql += ", [EUnit] nvarchar(150) NULL";
            strSql += ", [HBDescr] nvarchar(250) NULL";
            strSql += ", [HFDescr] ntext NULL";
            strSql += ", [HUnit] nvarchar(150) NULL";
            strSql += ", [NUnit] int NULL";
            strSql += ", [NAUnit] float NULL";
            strSql += ", [Price] money NULL";
            strSql += ", [Analysis] bit NOT NULL DEFAULT 0";
            strSql += ", [GroupId] nvarchar(15) NULL";
            strSql += ", [GorI] nvarchar(1) NULL";
            strSql += ", [Special] bit NOT NULL DEFAULT 0";
            // SortId is the only NOT NULL column in Items without a default, so every insert must
            // supply it. It becomes the primary key below, so its values must also be unique
            // within a schedule.
            strSql += ", [SortId] nvarchar(15) NOT NULL";
            strSql += ", [SRItem] bit NOT NULL DEFAULT 0";
            strSql += ", [Cement] float NULL";
            strSql += ", [Wcement] float NULL";
            strSql += ", [Bitumen] float NULL";
            strSql += ", [LeadUnit] nvarchar(5) NULL";
            strSql += ", [LeadType] float NULL";
            strSql += ", [R1] money NULL";
            strSql += ", [R2] money NULL";
            strSql += ", [R3] money NULL";
            strSql += ", [R4] money NULL";
            strSql += ", [R5] money NULL";
            strSql += ", [R10] money NULL";
            strSql += ", [R20] money NULL";
            strSql += ", [R21] money NULL";
            strSql += ", [R500] money NULL";
            strSql += ", [R550] money NULL";
            strSql += ", [CementItem] bit NULL";
            // Both date columns default to the time the row is inserted, so inserts may leave them
            // out.
            strSql += ", [LastDate] datetime NOT NULL DEFAULT GetDate()";
            strSql += ", [LastDateAnal] datetime NOT NULL DEFAULT GetDate()";
            strSql += ", [oPrice] numeric(10,2) NULL";
            strSql+=")";
            SqlCeCommand cmd = new SqlCeCommand(strSql, GlobalClass.cnMaster);
            cmd.ExecuteNonQuery();
            // The primary key is added by a separate ALTER statement that reuses the same command
            // object.
            cmd.CommandText = "ALTER TABLE [Items" + newDBID + "] ADD CONSTRAINT [PK__Items" + newDBID + "'__000000000000023C3] PRIMARY KEY ([SortId])";
            cmd.ExecuteNonQuery();

            // A DBID that starts with P, such as P2007 or P2012, gets only an Items table. An
            // empty DBID would make Substring throw at this point.
            if (!newDBID.Substring(0, 1).Equals("P"))
            {
                strSql = "";
                strSql += "CREATE TABLE [Materials" + newDBID + "] (";
                strSql += "[DBID] nvarchar(15) NOT NULL";
                strSql += ", [MatId] nvarchar(15) NOT NULL";
                strSql += ", [MatName] ntext NULL";
                strSql += ", [NUnit] int NULL";
                strSql += ", [Unit] nvarchar(25) NULL";
                strSql += ", [Price] float NULL";
                strSql += ", [NAUnit] float NULL";
                strSql += ", [ForPurchase] bit NOT NULL DEFAULT 0";
                strSql += ", [Type] int NOT NULL";
                strSql += ", [LastDate] datetime NOT NULL DEFAULT GetDate()";
                strSql += ", [SRItem] bit NOT NULL DEFAULT 0";
                strSql += ", [Cat] nvarchar(1)";
                strSql += ")";
                cmd.CommandText = strSql;
                cmd.ExecuteNonQuery();
                // The key combines DBID and MatId, so a MatId may repeat only under different
                // DBIDs.
                cmd.CommandText = "ALTER TABLE [Materials" + newDBID + "] ADD CONSTRAINT [PK__Materials" + newDBID + "__000000000000020111] PRIMARY KEY ([DBID],[MatId])";
                cmd.ExecuteNonQuery();

                strSql = "";
                strSql += "CREATE TABLE [Locations" + newDBID + "] (";
                // LocID is numbered automatically from 1. The unique index added below rejects a
                // second location with the same LocName.
                strSql += "[LocID] int NOT NULL  IDENTITY (1,1)";
                strSql += ", [LocName] nvarchar(100) NOT NULL";
                strSql += ")";
                cmd.CommandText = strSql;
                cmd.ExecuteNonQuery();
                cmd.CommandText = "ALTER TABLE [Locations" + newDBID + "] ADD CONSTRAINT [PK__Locations" + newDBID + "__0000000000000D4A56] PRIMARY KEY ([LocID])";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "CREATE UNIQUE INDEX [UQ__Locations__00000000000004DD] ON [Locations" + newDBID + "] ([LocName] ASC)";
                cmd.ExecuteNonQuery();

                strSql = "";
                // MarketRates has no key on LocID or MatId, so the same material can have several
                // prices at one location. Each row is told apart only by its identity ID, and
                // MktPrice defaults to 0.
                strSql += "CREATE TABLE [MarketRates" + newDBID + "] (";
                strSql += "[LocID] int NULL";
                strSql += ", [DBID] nvarchar(15) NULL";
                strSql += ", [MatId] nvarchar(10) NULL";
                strSql += ", [MktPrice] float NOT NULL DEFAULT 0";
                strSql += ", [ID] int NOT NULL  IDENTITY (1,1)";
                strSql += ")";
                cmd.CommandText = strSql;
                cmd.ExecuteNonQuery();
                cmd.CommandText = "ALTER TABLE [MarketRates" + newDBID + "] ADD CONSTRAINT [PK__MarketRates" + newDBID + "__00000000000004FC79] PRIMARY KEY ([ID])";
                cmd.ExecuteNonQuery();

                // ItemHier gets no primary key or index. Duplicate ItemId and HierId pairs are
                // therefore allowed.
                strSql = "";
                strSql += "CREATE TABLE [ItemHier" + newDBID + "] (";
                strSql += "[DBID] nvarchar(50) NOT NULL";
                strSql += ", [ItemId] nvarchar(15) NOT NULL";
                strSql += ", [HierId] nvarchar(15) NOT NULL";
                strSql += ", [SortId] nvarchar(15) NULL";
                strSql += ", [lastdate] datetime NOT NULL DEFAULT getdate()";
                strSql += ")";
                cmd.CommandText = strSql;
                cmd.ExecuteNonQuery();

                strSql = "";
                // Each analysis line is keyed by an automatic bigint ID. Round5 is NOT NULL
                // without a default, so every insert must supply it. NAUnit defaults to 1.
                strSql += "CREATE TABLE [Analysis" + newDBID + "] (";
                strSql += "[DBID] nvarchar(15) NULL";
                strSql += ", [ItemId] nvarchar(15) NULL";
                strSql += ", [SrNo] smallint NULL";
                strSql += ", [MatDesc] ntext NULL";
                strSql += ", [MatId] nvarchar(15) NULL";
                strSql += ", [Qty] float NULL";
                strSql += ", [PQty] nvarchar(15) NULL";
                strSql += ", [QUnit] nvarchar(25) NULL";
                strSql += ", [Price] money NULL";
                strSql += ", [NUnit] int NULL";
                strSql += ", [PUnit] nvarchar(25) NULL";
                strSql += ", [OffSetNo] smallint NULL";
                strSql += ", [Equation] nvarchar(250) NULL";
                strSql += ", [Total] money NULL";
                strSql += ", [RoundOn] int NULL";
                strSql += ", [Round5] bit NOT NULL";
                strSql += ", [SortId] nvarchar(15) NULL";
                strSql += ", [AnalysisLevel] int NULL";
                strSql += ", [SubAnalysis] bit NULL";
                strSql += ", [ID] bigint NOT NULL  IDENTITY (1,1)";
                strSql += ", [NAUnit] float NOT NULL DEFAULT 1";
                strSql += ", [cQty] nvarchar(25) NULL";
                strSql += ", [G8] money NULL";
                strSql += ", [LastDate] datetime NULL";
                strSql+=")";
                cmd.CommandText = strSql;
                cmd.ExecuteNonQuery();

                cmd.CommandText = "ALTER TABLE [Analysis" + newDBID + "] ADD CONSTRAINT [PK__Analysis" + newDBID + "__000000000000027A1] PRIMARY KEY ([ID])";
                cmd.ExecuteNonQuery();

                // The two indexes cover lookups of analysis lines by material and by item.
                cmd.CommandText = "CREATE INDEX [iAnalMatID] ON [Analysis" + newDBID + "] ([MatId] ASC)";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "CREATE INDEX [iAnalysis] ON [Analysis" + newDBID + "] ([ItemId] ASC)";
                cmd.ExecuteNonQuery();
            }
            cmd.Dispose();
        }

        /// <summary>
        /// Creates the Forms table for one DBID and seeds a single row with EstId 1. That row
        /// starts with defaults such as Water 1, EMD 0, quary, soil, flyash, preCast and BOM 5,
        /// OHMorth 10 and Misc3Text4 15. All other columns start as NULL. There is no try here, so
        /// if the table already exists the CREATE throws to the caller.
        /// </summary>
        public void doCreateForms(string newDBID)
        {
            string strSql = "";
            strSql += "CREATE TABLE [Forms" + newDBID + "] (";
            strSql += "[QTText1] ntext NULL";
            strSql += ", [QTText2] ntext NULL";
            strSql += ", [QTText3] ntext NULL";
            strSql += ", [QTText4] ntext NULL";
            strSql += ", [NITText1] ntext NULL";
            strSql += ", [NITText2] ntext NULL";
            strSql += ", [NITText3] float NULL";
            strSql += ", [NITText4] float NULL";
            strSql += ", [NITText5] float NULL";
            strSql += ", [NITText6] nvarchar(100) NULL";
            strSql += ", [NITText7] nvarchar(100) NULL";
            strSql += ", [NITText8] nvarchar(100) NULL";
            strSql += ", [NITText9] nvarchar(100) NULL";
            strSql += ", [NITText10] nvarchar(100) NULL";
            strSql += ", [NITText11] nvarchar(100) NULL";
            strSql += ", [NITText12] nvarchar(100) NULL";
            strSql += ", [NITText13] nvarchar(100) NULL";
            strSql += ", [NITText14] nvarchar(100) NULL";
            strSql += ", [NITText15] nvarchar(100) NULL";
            strSql += ", [NITText16] nvarchar(100) NULL";
            strSql += ", [NITText17] nvarchar(100) NULL";
            strSql += ", [NITText18] nvarchar(100) NULL";
            strSql += ", [NITText19] nvarchar(50) NULL";
            strSql += ", [NITText20] nvarchar(50) NULL";
            strSql += ", [NITText21] nvarchar(50) NULL";
            strSql += ", [NITText22] nvarchar(50) NULL";
            strSql += ", [NITText23] nvarchar(50) NULL";
            strSql += ", [NITText24] nvarchar(10) NULL";
            strSql += ", [PQText1] ntext NULL";
            strSql += ", [PQText2] ntext NULL";
            strSql += ", [PQText3] ntext NULL";
            strSql += ", [PQText4] ntext NULL";
            strSql += ", [TSText1] nvarchar(100) NULL";
            strSql += ", [TSText2] ntext NULL";
            strSql += ", [TSText3] ntext NULL";
            strSql += ", [TSText4] ntext NULL";
            strSql += ", [AwardText1] nvarchar(100) NULL";
            strSql += ", [AwardText2] ntext NULL";
            strSql += ", [AwardText3] ntext NULL";
            strSql += ", [AwardText4] ntext NULL";
            strSql += ", [AwardText5] float NULL";
            strSql += ", [AwardText6] float NULL";
            strSql += ", [AwardText7] float NULL";
            strSql += ", [AwardText8] nvarchar(100) NULL";
            strSql += ", [AwardText9] nvarchar(100) NULL";
            strSql += ", [AwardText10] nvarchar(100) NULL";
            strSql += ", [AwardText11] nvarchar(100) NULL";
            strSql += ", [AwardText12] nvarchar(100) NULL";
            strSql += ", [AwardText13] nvarchar(100) NULL";
            strSql += ", [AwardText14] nvarchar(100) NULL";
            strSql += ", [AwardText15] nvarchar(100) NULL";
            strSql += ", [AwardText16] nvarchar(100) NULL";
            strSql += ", [AwardText17] nvarchar(100) NULL";
            strSql += ", [AwardText18] nvarchar(100) NULL";
            strSql += ", [AwardText19] nvarchar(100) NULL";
            strSql += ", [TEXText1] ntext NULL";
            strSql += ", [TEXText2] ntext NULL";
            strSql += ", [TEXText3] ntext NULL";
            strSql += ", [TEXText4] ntext NULL";
            strSql += ", [SCNText1] ntext NULL";
            strSql += ", [SCNText2] ntext NULL";
            strSql += ", [SCNText3] ntext NULL";
            strSql += ", [SCNText4] ntext NULL";
            strSql += ", [FNText1] ntext NULL";
            strSql += ", [FNText2] ntext NULL";
            strSql += ", [FNText3] ntext NULL";
            strSql += ", [FNText4] ntext NULL";
            strSql += ", [Misc1Text1] ntext NULL";
            strSql += ", [Misc1Text2] ntext NULL";
            strSql += ", [Misc1Text3] ntext NULL";
            strSql += ", [Misc1Text4] ntext NULL";
            strSql += ", [Misc2Text1] float NULL";
            strSql += ", [Misc2Text2] float NULL";
            strSql += ", [Misc2Text3] float NULL";
            strSql += ", [Misc2Text4] float NULL";
            strSql += ", [Misc3Text1] float NULL";
            strSql += ", [Misc3Text2] float NULL";
            strSql += ", [Misc3Text3] float NULL";
            // Misc3Text4 is the only Misc column with a default.
            strSql += ", [Misc3Text4] float NULL DEFAULT 15";
            strSql += ", [DevLimit] float NULL";
            strSql += ", [TaxIT] float NULL";
            strSql += ", [TaxSCIT] float NULL";
            strSql += ", [TaxVAT] float NULL";
            strSql += ", [TaxServ] float NULL";
            strSql += ", [TaxCess] float NULL";
            strSql += ", [TaxESI] float NULL";
            strSql += ", [TaxEPF] float NULL";
            strSql += ", [SDDeduc] float NULL";
            strSql += ", [Water] float NOT NULL DEFAULT 1";
            strSql += ", [BillDedn1Des] nvarchar(100) NULL";
            strSql += ", [BillDedn2Des] nvarchar(100) NULL";
            strSql += ", [BillDedn3Des] nvarchar(100) NULL";
            strSql += ", [BillDedn4Des] nvarchar(100) NULL";
            strSql += ", [BillDedn5Des] nvarchar(100) NULL";
            strSql += ", [BillDedn1Perc] float NULL";
            strSql += ", [BillDedn2Perc] float NULL";
            strSql += ", [BillDedn3Perc] float NULL";
            strSql += ", [BillDedn4Perc] float NULL";
            strSql += ", [BillDedn5Perc] float NULL";
            strSql += ", [EMD] float NOT NULL DEFAULT 0";
            strSql += ", [WCText] nvarchar(50) NULL";
            // EstId defaults to 1 and becomes the primary key below, so each EstId value can
            // appear in only one row.
            strSql += ", [EstId] smallint NOT NULL DEFAULT 1";
            strSql += ", [quary] float NOT NULL DEFAULT 5";
            strSql += ", [soil] float NOT NULL DEFAULT 5";
            strSql += ", [flyash] float NOT NULL DEFAULT 5";
            strSql += ", [preCast] float NOT NULL DEFAULT 5";
            strSql += ", [BOM] float NOT NULL DEFAULT 5";
            strSql += ", [OHMorth] float NOT NULL DEFAULT 10";
            strSql+=")";
            SqlCeCommand cmd = new SqlCeCommand(strSql, GlobalClass.cnMaster);
            cmd.ExecuteNonQuery();
            cmd.CommandText = "ALTER TABLE [Forms" + newDBID + "] ADD CONSTRAINT [PK__Forms__0000000000000441] PRIMARY KEY ([EstId])";
            cmd.ExecuteNonQuery();
            // Only EstId is given, so every other column of the seeded row takes its default or
            // NULL.
            cmd.CommandText = "Insert Into Forms" + newDBID + " (EstId) Values (1)";
            cmd.ExecuteNonQuery();
            cmd.Dispose();
        }
    }
}
