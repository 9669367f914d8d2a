/*
 * Reads and writes the settings row of the EstNames table, and brings older databases up to the
 * current schema. Most methods use the current estimate connection (GlobalClass.cnEstCurrent), the
 * master estimate connection (GlobalClass.cnEstimate), the master connection
 * (GlobalClass.cnMaster) or a connection passed in, and these must already be open. Only
 * getDBIDInEst opens and closes its own. Most schema upgrades follow one pattern: count a marker
 * column in information_schema.columns and, only when the count is zero, add that column and its
 * companions, so repeated calls do nothing. Almost every method shows errors in a message box and
 * swallows them, so callers get a default value instead of an exception; the sort-key methods are
 * the exception and let errors reach the caller.
 */
using System;
using System.Data.SqlServerCe;
using System.Windows.Forms;
namespace Esta12
{
    /// <summary>
    /// Holds no fields, so any instance behaves the same; every method builds its own SqlCeCommand
    /// on a shared or passed-in connection.
    /// </summary>
    class cdFormat
    {
        #region ---------------------------------Format------------------------------------
        /// <summary>
        /// Opens a private connection from the given connection string, so it can read an estimate
        /// file other than the current one. Returns the DBID of the first EstItems row whose GorI
        /// is 1. It returns an empty string when no row matches or an error occurs.
        /// </summary>
        public string getDBIDInEst(string cns)
        {
            string ret = "";
            SqlCeConnection cn = null;
            SqlCeCommand cmd = null;
            SqlCeDataReader dr = null;
            try
            {
                cn = new SqlCeConnection(cns);
                cn.Open();

                string strSQL = "Select DBID From EstItems Where GorI = 1";
                cmd = new SqlCeCommand(strSQL, cn);
                dr = cmd.ExecuteReader();
                // The break means the loop body runs at most once, so only the first matching row
                // the engine returns is used.
                while (dr.Read())
                {
                    ret = dr["DBID"].ToString();
                    break;
                }
                dr.Close();
                cmd.Dispose();
                cn.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "getDBIDInEst");
            }
            finally
            {
                if (dr != null) dr.Close();
                if (cmd != null) cmd.Dispose();
                if (cn != null) cn.Dispose();
            }
            return ret;
        }
        /// <summary>
        /// Returns EstimteNo from EstNames on the current estimate. If the table has no rows,
        /// ExecuteScalar returns null and ToString throws; the catch then shows the message and the
        /// method returns an empty string.
        /// </summary>
        public string getEstimteNo()
        {
            string ret = "";
            try
            {
                string SQLStr = "Select EstimteNo From EstNames";
                SqlCeCommand cmd;
                cmd = new SqlCeCommand(SQLStr, GlobalClass.cnEstCurrent);
                ret = cmd.ExecuteScalar().ToString();
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "getEstimteNo");
            }
            return ret;
        }
        /// <summary>
        /// The update has no Where clause, so every EstNames row receives the number; with the
        /// usual single settings row, that is the row written.
        /// </summary>
        public void saveEstimteNo(string EstimteNo)
        {
            try
            {
                string SQLStr = "Update EstNames Set EstimteNo = @EstimteNo";
                SqlCeCommand cmd;
                cmd = new SqlCeCommand(SQLStr, GlobalClass.cnEstCurrent);
                // A null argument is stored as an empty string, so this method never writes a null
                // into EstimteNo.
                cmd.Parameters.AddWithValue("EstimteNo", (object)EstimteNo ?? "");
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "saveEstimteNo");
            }
        }
        /// <summary>
        /// Returns false when the current estimate connection is not open, when Locked holds
        /// DBNull, or when any error occurs. Only a stored non-null value is converted to bool.
        /// </summary>
        public bool lockedEstimate()
        {
            bool ret = false;
            try
            {
                // Checking the state first means asking before any estimate is open just returns
                // false instead of raising an error and a message box.
                if (GlobalClass.cnEstCurrent.State == System.Data.ConnectionState.Open)
                {
                    string strSQL = "Select Locked From EstNames ";
                    SqlCeCommand cmd = new SqlCeCommand(strSQL, GlobalClass.cnEstCurrent);
                    Object obj;
                    obj = cmd.ExecuteScalar();
                    // With no EstNames rows, ExecuteScalar returns null rather than DBNull, so
                    // this Equals call throws; the catch then leaves the result false.
                    if (!obj.Equals(System.DBNull.Value))
                    {
                        ret = Convert.ToBoolean(obj);
                    }
                    cmd.Dispose();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "lockedEstimate");
            }
            return ret;
        }
        /// <summary>
        /// Writes the integer straight into the statement text for every EstNames row.
        /// lockedEstimate reads it back through Convert.ToBoolean, so 0 reads as unlocked and 1 as
        /// locked.
        /// </summary>
        public void lockEstimate(int locked)
        {
            try
            {
                string strSQL = "Update EstNames Set Locked = " + locked.ToString();
                SqlCeCommand cmd = new SqlCeCommand(strSQL, GlobalClass.cnEstCurrent);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "UpdateLastBillNo");
            }

        }
        /// <summary>
        /// Returns an open reader over EstNames on the current estimate. The caller must call Read
        /// before taking values and must close the reader, because this method neither reads nor
        /// closes anything. On error it returns null, so callers need a null check before use.
        /// </summary>
        public SqlCeDataReader getFormat(Int64 EstID)
        {
            SqlCeDataReader pSqlCeDataReader = null;
            try
            {
                string strSQL="";
                // Callers read these columns back by name. If the file lacks any listed column,
                // ExecuteReader fails, so on older files contOnCheck, slnoABCCheck and
                // billDiscCheck must run first to add ContOn, Abc and BillDiscOnTotal.
                strSQL = strSQL + "SELECT EstName, EstDesc, SRValue, GTotal, CostIndxOn, ContOn, CostIndxPerc, CostIndxVal, ContPerc, ContVal, DeptPerc, DeptVal, TSNo, AgreeNo, TenderNo, Tenderer, SHead, TenderType, MinAmt4Purchase, [Round], TotAfterRound, WcText, ";
                strSQL = strSQL + "GTotalRound, TotAftCI, TotAftCont, TotAftDept, SubEst, PrintOR, Hindi, ItemOrder, strCond, Abc, strDC, BillDiscOnTotal ";
                strSQL = strSQL + "FROM EstNames";
                SqlCeCommand cmd = new SqlCeCommand(strSQL, GlobalClass.cnEstCurrent);
                pSqlCeDataReader = cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "getFormat");
            }
            return pSqlCeDataReader;
        }
        /// <summary>
        /// Same contract as getFormat, but on the master estimate connection. It selects exactly
        /// the columns saveMasterFormat writes, so those defaults round-trip; it has no names,
        /// tender numbers or totals.
        /// </summary>
        public SqlCeDataReader getMastFormat()
        {
            SqlCeDataReader pSqlCeDataReader = null;
            try
            {
                string strSQL = "";
                strSQL = strSQL + "SELECT CostIndxOn, ContOn, CostIndxPerc, ContPerc, DeptPerc, SHead, TenderType, [Round], WcText, ";
                strSQL = strSQL + "SubEst, PrintOR, Hindi, strCond, ItemOrder ";
                strSQL = strSQL + "FROM EstNames";
                SqlCeCommand cmd = new SqlCeCommand(strSQL, GlobalClass.cnEstimate);
                pSqlCeDataReader = cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "getMastFormat");
            }
            return pSqlCeDataReader;
        }
        
        /// <summary>
        /// Writes a cFormat back over EstNames on the current estimate. Several properties land in
        /// columns with other names, and code reading getFormat must use the column names:
        /// NoRounding goes to PrintOR, NoCarriageAnal to Hindi, and RoundJustAmt to strCond. The
        /// three bool properties are sent as 1 or 0.
        /// </summary>
        public void saveFormat(cFormat pCF)
        {
            try
            {
                string SQLStr = "";
                // EstId is set to 1 on every save, whatever it held before.
                SQLStr = SQLStr + "Update EstNames Set EstId = 1, ";
                SQLStr = SQLStr + "EstName= @EstName, EstDesc= @EstDesc, CostIndxOn = @CostIndxOn, ContOn = @ContOn, CostIndxPerc = @CostIndxPerc,";
                SQLStr = SQLStr + "ContPerc = @ContPerc, ContVal = @ContVal, DeptPerc = @DeptPerc, TSNo = @TSNo, AgreeNo = @AgreeNo, SHead = @SHead, TenderType = @TenderType, TenderNo = @TenderNo,";
                SQLStr = SQLStr + "Round = @Round,	WCText = @WCText, SubEst = @SubEst, PrintOR = @PrintOR, Hindi = @NoCarriageAnal, ItemOrder = @ItemOrder, strCond = @strCond, abc = @abc, strDC = @strDC, BillDiscOnTotal = @BillDiscOnTotal ";
                SqlCeCommand cmd;

                cmd = new SqlCeCommand(SQLStr, GlobalClass.cnEstCurrent);

                cmd.Parameters.AddWithValue("EstName", pCF.EstName);
                cmd.Parameters.AddWithValue("EstDesc", pCF.EstDesc);
                
                cmd.Parameters.AddWithValue("CostIndxOn", pCF.CostIndxOn);
                cmd.Parameters.AddWithValue("ContOn", pCF.ContOn);
                cmd.Parameters.AddWithValue("CostIndxPerc", pCF.CostIndxPerc);
                cmd.Parameters.AddWithValue("ContPerc", pCF.ContPerc);
                cmd.Parameters.AddWithValue("ContVal", pCF.ContVal);
                cmd.Parameters.AddWithValue("DeptPerc", pCF.DeptPerc);

                cmd.Parameters.AddWithValue("TSNo", pCF.TSNo);
                cmd.Parameters.AddWithValue("AgreeNo", pCF.AgreeNo);
                cmd.Parameters.AddWithValue("SHead", pCF.SHead);
                cmd.Parameters.AddWithValue("TenderType", pCF.TenderType);
                cmd.Parameters.AddWithValue("TenderNo", pCF.TenderNo);

                cmd.Parameters.AddWithValue("Round", pCF.Round);
                cmd.Parameters.AddWithValue("WCText", pCF.WCText);
                // These flags are stored as 1 or 0, so whatever reads them back has to convert the
                // stored value to bool.
                cmd.Parameters.AddWithValue("SubEst", pCF.subEst == true ? 1 : 0);
                cmd.Parameters.AddWithValue("PrintOR", pCF.NoRounding == true ? 1 : 0);
                cmd.Parameters.AddWithValue("NoCarriageAnal", pCF.NoCarriageAnal == true ? 1 : 0);
                cmd.Parameters.AddWithValue("ItemOrder", pCF.ItemOrder);
                // RoundJustAmt is stored under strCond, which is the name getFormat and
                // getMastFormat select it by.
                cmd.Parameters.AddWithValue("strCond", pCF.RoundJustAmt);
                cmd.Parameters.AddWithValue("Abc", pCF.Abc);
                cmd.Parameters.AddWithValue("strDC", pCF.strDC);
                cmd.Parameters.AddWithValue("BillDiscOnTotal", pCF.BillDiscOnTotal);

                cmd.ExecuteNonQuery();
                // The first update never writes Tenderer, so without this step a TenderNo of 0
                // would keep the earlier tenderer's text. The same command is reused with new text
                // that has no placeholders. For example, saving with TenderNo 0 makes getFormat
                // return an empty Tenderer, while TenderNo 3 leaves the stored Tenderer unchanged.
                if (pCF.TenderNo == 0)
                {
                    SQLStr = "Update EstNames Set Tenderer=''";
                    cmd.CommandText = SQLStr;
                    cmd.ExecuteNonQuery();
                }
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "saveFormat");
            }
        }
        /// <summary>
        /// Counterpart of saveFormat for the master estimate connection; it stores the defaults
        /// that getMastFormat reads back. It uses the same column mapping: NoRounding goes to
        /// PrintOR, NoCarriageAnal to Hindi, and RoundJustAmt to strCond. Name, description,
        /// ContVal, TSNo, AgreeNo, TenderNo, Abc, strDC and BillDiscOnTotal are left untouched.
        /// </summary>
        public void saveMasterFormat(cFormat pCF)
        {
            try
            {
                string SQLStr = "";
                SQLStr = SQLStr + "Update EstNames Set EstId = 1, ";
                SQLStr = SQLStr + "CostIndxOn = @CostIndxOn, ContOn = @ContOn, CostIndxPerc = @CostIndxPerc,";
                SQLStr = SQLStr + "ContPerc = @ContPerc, DeptPerc = @DeptPerc, SHead = @SHead, TenderType = @TenderType, ";
                SQLStr = SQLStr + "Round = @Round,	WCText = @WCText, SubEst = @SubEst, PrintOR = @PrintOR, Hindi = @NoCarriageAnal, strCond = @strCond, ItemOrder = @ItemOrder ";
                SqlCeCommand cmd;

                cmd = new SqlCeCommand(SQLStr, GlobalClass.cnEstimate);

                cmd.Parameters.AddWithValue("CostIndxOn", pCF.CostIndxOn);
                cmd.Parameters.AddWithValue("ContOn", pCF.ContOn);
                cmd.Parameters.AddWithValue("CostIndxPerc", pCF.CostIndxPerc);
                cmd.Parameters.AddWithValue("ContPerc", pCF.ContPerc);
                cmd.Parameters.AddWithValue("DeptPerc", pCF.DeptPerc);

                cmd.Parameters.AddWithValue("SHead", pCF.SHead);
                cmd.Parameters.AddWithValue("TenderType", pCF.TenderType);

                cmd.Parameters.AddWithValue("Round", pCF.Round);
                cmd.Parameters.AddWithValue("WCText", pCF.WCText);
                cmd.Parameters.AddWithValue("SubEst", pCF.subEst == true ? 1 : 0);
                cmd.Parameters.AddWithValue("PrintOR", pCF.NoRounding == true ? 1 : 0);
                cmd.Parameters.AddWithValue("NoCarriageAnal", pCF.NoCarriageAnal == true ? 1 : 0);
                cmd.Parameters.AddWithValue("strCond", pCF.RoundJustAmt);
                cmd.Parameters.AddWithValue("ItemOrder", pCF.ItemOrder);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "saveMasterFormat");
            }
        }

        /// <summary>
        /// Renames the current estimate in every EstNames row, then calls
        /// cEstSubTotals.insertSHeadTotal on EstItems with fixed arguments. The second call runs
        /// only if the rename succeeded, because an exception jumps straight to the catch.
        /// </summary>
        public void updateEstName(string EstName)
        {
            try
            {
                string SQLStr = "Update EstNames Set EstName = @EstName";
                SqlCeCommand cmd = new SqlCeCommand(SQLStr, GlobalClass.cnEstCurrent);
                
                cmd.CommandText = SQLStr;
                cmd.Parameters.AddWithValue("EstName", EstName);
                cmd.ExecuteNonQuery();
                cmd.Dispose();

                cEstSubTotals cest = new cEstSubTotals();
                cest.insertSHeadTotal("EstItems", 1, "99", "999999", 0, 0, 0, 0, 0, 90, "Say");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "updateEstName");
            }
        }
        /// <summary>
        /// Records the name as LastEst in the master estimate database rather than the current
        /// estimate, so readLastEst can return it after another estimate is opened.
        /// </summary>
        public void updateLastEst(string EstName)
        {
            try
            {
                string SQLStr = "Update EstNames Set LastEst = @EstName";
                SqlCeCommand cmd = new SqlCeCommand(SQLStr, GlobalClass.cnEstimate);

                cmd.CommandText = SQLStr;
                cmd.Parameters.AddWithValue("EstName", EstName);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "updateLastEst");
            }
        }
        /// <summary>
        /// Reads LastEst from the master estimate database. The loop keeps the value of the last
        /// row read, so with one settings row it returns that row's value. With no rows, a null
        /// value or an error, the result is an empty string.
        /// </summary>
        public string readLastEst()
        {
            string ret = "";
            try
            {
                string strSQL = "Select LastEst From EstNames";
                SqlCeCommand cmd = new SqlCeCommand(strSQL, GlobalClass.cnEstimate);
                SqlCeDataReader pSqlCeDataReader = cmd.ExecuteReader();
                while (pSqlCeDataReader.Read())
                {
                    ret = pSqlCeDataReader["LastEst"].Equals(DBNull.Value) ? "" : pSqlCeDataReader["LastEst"].ToString(); ;
                }
                pSqlCeDataReader.Close();
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "readLastEst");
            }
            return ret;
        }
        /// <summary>
        /// Uses ExtraItems.ItemNo as the single marker for a five-table upgrade. When that column
        /// is missing, itemNoColAdd adds ItemNo everywhere at once.
        /// </summary>
        public void itemNoColCheck()
        {
            try
            {
                string strSQL = "select count(*) a from information_schema.columns where table_name='ExtraItems' and column_name='ItemNo'";
                SqlCeCommand cmd = new SqlCeCommand(strSQL, GlobalClass.cnEstCurrent);
                Object obj;
                obj = cmd.ExecuteScalar();
                cmd.Dispose();
                // The count comes back as an object and is parsed through its text as Int16, so 0
                // means missing and 1 means present. The other check methods below read their
                // counts the same way.
                if (Convert.ToInt16(obj.ToString()) <= 0)
                {
                    itemNoColAdd();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "itemNoColCheck");
            }
        }
        /// <summary>
        /// Adds ItemNo as a nullable int, one table per statement on a single command. If one ALTER
        /// fails, the catch skips the remaining tables in the list. EstItems itself is not in the
        /// list.
        /// </summary>
        private void itemNoColAdd()
        {
            try
            {
                SqlCeCommand cmd; cmd = new SqlCeCommand(); cmd.Connection = GlobalClass.cnEstCurrent;
                cmd.CommandText = "Alter Table ExtraItems Add ItemNo int";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Alter Table BillsItems Add ItemNo int";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Alter Table SubsItems Add ItemNo int";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Alter Table EstItems2 Add ItemNo int";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Alter Table EstItems1 Add ItemNo int";
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "materialColAdd");
            }
        }
        
        /// <summary>
        /// Changes GorI to nVarchar(2) in all six item tables, so that two-character codes such as
        /// '50', which gori4to5Est writes, fit the column. It must run before gori4to5Est on a file
        /// that needs it. There is no schema check before the changes.
        /// </summary>
        public void goriColMod()
        {
            try
            {
                SqlCeCommand cmd;
                cmd = new SqlCeCommand(); cmd.Connection = GlobalClass.cnEstCurrent;
                cmd.CommandText = "Alter Table EstItems Alter Column GorI nVarchar(2)";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Alter Table EstItems1 Alter Column GorI nVarchar(2)";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Alter Table EstItems2 Alter Column GorI nVarchar(2)";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Alter Table ExtraItems Alter Column GorI nVarchar(2)";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Alter Table SubsItems Alter Column GorI nVarchar(2)";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Alter Table BillsItems Alter Column GorI nVarchar(2)";
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "goriColModExtra()");
            }
        }
        /// <summary>
        /// Sets ItemIn to 1 only for BillsItems rows where Special is 0 and ItemIn is still null.
        /// Rows that already have a value, and rows whose Special is not 0, keep what they had, so
        /// calling this again changes nothing further.
        /// </summary>
        public void updateItemInBill()
        {
            try
            {
                SqlCeCommand cmd;
                cmd = new SqlCeCommand(); cmd.Connection = GlobalClass.cnEstCurrent;
                cmd.CommandText = "Update BillsItems Set ItemIn = 1 Where Special=0 And ItemIn is null";
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "updateItemInBill()");
            }
        }
        /// <summary>
        /// Changes MatID to nVarchar(15) in the three analysis tables, with no check of the current
        /// column type first.
        /// </summary>
        public void matIDColModAnal()
        {
            try
            {
                SqlCeCommand cmd;
                cmd = new SqlCeCommand(); cmd.Connection = GlobalClass.cnEstCurrent;
                cmd.CommandText = "Alter Table EstAnalysis Alter Column MatID nVarchar(15)";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Alter Table ExtAnalysis Alter Column MatID nVarchar(15)";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Alter Table SubsAnalysis Alter Column MatID nVarchar(15)";
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "goriColModExtra()");
            }
        }
        /// <summary>
        /// Adds RType as a non-null tinyint defaulting to 0 to the three analysis tables, so
        /// existing rows read 0. There is no existence check. On a file that already has RType, the
        /// first ALTER fails, the message box appears, and the later tables are skipped.
        /// </summary>
        public void rTypecColAddAnal()
        {
            try
            {
                SqlCeCommand cmd; cmd = new SqlCeCommand(); cmd.Connection = GlobalClass.cnEstCurrent;
                cmd.CommandText = "Alter Table EstAnalysis Add RType tinyint Not Null Default 0";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Alter Table ExtAnalysis Add RType tinyint Not Null Default 0";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Alter Table SubsAnalysis Add RType tinyint Not Null Default 0";
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "rTypecColAddAnal");
            }
        }
        /// <summary>
        /// Recodes GorI values in place across the item tables, and the order of the statements
        /// decides the outcome. It assumes goriColMod has already made GorI wide enough for '50'.
        /// Running it twice is not a no-op: rows changed to '5' in the final step that have Special
        /// 1 would then move on to '50', or to '6' in BillsItems.
        /// </summary>
        public void gori4to5Est()
        {
            try
            {
                SqlCeCommand cmd;
                cmd = new SqlCeCommand(); cmd.Connection = GlobalClass.cnEstCurrent;

                // Only in EstItems are '50' rows with Special 0 turned back into '5'. The next
                // statement touches only Special 1 rows, so the two cannot undo each other. For
                // example, '50' with Special 0 becomes '5', and '5' with Special 1 becomes '50'.
                cmd.CommandText = "Update EstItems Set GorI = '5' Where GorI = '50' And Special = 0";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update EstItems Set GorI = '50' Where GorI = '5' And Special = 1";
                cmd.ExecuteNonQuery();


                // EstItems1, EstItems2, ExtraItems and SubsItems get only the Special 1 rule,
                // moving '5' to '50'.
                cmd.CommandText = "Update EstItems1 Set GorI = '50' Where GorI = '5' And Special = 1";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "Update EstItems2 Set GorI = '50' Where GorI = '5' And Special = 1";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "Update ExtraItems Set GorI = '50' Where GorI = '5' And Special = 1";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "Update SubsItems Set GorI = '50' Where GorI = '5' And Special = 1";
                cmd.ExecuteNonQuery();

                // BillsItems differs from the other tables: its Special 1 rows move from '5' to
                // '6' instead of '50'.
                cmd.CommandText = "Update BillsItems Set GorI = '6' Where GorI = '5' And Special = 1";
                cmd.ExecuteNonQuery();


                // This step runs after all the Special remaps, so a row that was '4' becomes '5'
                // here and is not also pushed on to '50' or '6'. Only rows with a non-null EUnit
                // change. For example, a BillsItems row with '4', Special 1 and an EUnit ends as
                // '5', while a row already '5' with Special 1 ended as '6'.
                cmd.CommandText = "Update EstItems Set GorI = '5' Where GorI = '4' And EUnit Is Not Null";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update EstItems1 Set GorI = '5' Where GorI = '4' And EUnit Is Not Null";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update EstItems2 Set GorI = '5' Where GorI = '4' And EUnit Is Not Null";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update ExtraItems Set GorI = '5' Where GorI = '4' And EUnit Is Not Null";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update SubsItems Set GorI = '5' Where GorI = '4' And EUnit Is Not Null";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update BillsItems Set GorI = '5' Where GorI = '4' And EUnit Is Not Null";
                cmd.ExecuteNonQuery();
                cmd.Dispose();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "gori4to5Est()");
            }
        }
        /// <summary>
        /// Uses EstItems.Material as the marker. When it is absent, materialColAdd adds the six
        /// cost columns to all six item tables.
        /// </summary>
        public void materialColCheck()
        {
            try
            {
                string strSQL = "select count(*) a from information_schema.columns where table_name='EstItems' and column_name='Material'";
                SqlCeCommand cmd = new SqlCeCommand(strSQL, GlobalClass.cnEstCurrent);
                Object obj;
                obj = cmd.ExecuteScalar();
                cmd.Dispose();
                if (Convert.ToInt16(obj.ToString()) <= 0)
                {
                    materialColAdd();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "materialColCheck");
            }
        }
        /// <summary>
        /// Each ALTER adds Material, Labour, Carriage, Machinery, Others and TotalML as non-null
        /// money defaulting to 0, so existing rows read 0 rather than null. EstItems goes first, so
        /// once it succeeds the marker exists; if a later table then fails, the check will not try
        /// the remaining tables again.
        /// </summary>
        private void materialColAdd()
        {
            try
            {
                SqlCeCommand cmd; cmd = new SqlCeCommand(); cmd.Connection = GlobalClass.cnEstCurrent;
                cmd.CommandText = "Alter Table EstItems Add Material money Not null Default 0, Labour money Not null Default 0, Carriage money Not null Default 0, Machinery money Not null Default 0, Others money Not null Default 0, TotalML money Not null Default 0";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Alter Table EstItems1 Add Material money Not null Default 0, Labour money Not null Default 0, Carriage money Not null Default 0, Machinery money Not null Default 0, Others money Not null Default 0, TotalML money Not null Default 0";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Alter Table ExtraItems Add Material money Not null Default 0, Labour money Not null Default 0, Carriage money Not null Default 0, Machinery money Not null Default 0, Others money Not null Default 0, TotalML money Not null Default 0";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Alter Table BillsItems Add Material money Not null Default 0, Labour money Not null Default 0, Carriage money Not null Default 0, Machinery money Not null Default 0, Others money Not null Default 0, TotalML money Not null Default 0";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Alter Table SubsItems Add Material money Not null Default 0, Labour money Not null Default 0, Carriage money Not null Default 0, Machinery money Not null Default 0, Others money Not null Default 0, TotalML money Not null Default 0";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Alter Table EstItems2 Add Material money Not null Default 0, Labour money Not null Default 0, Carriage money Not null Default 0, Machinery money Not null Default 0, Others money Not null Default 0, TotalML money Not null Default 0";
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "materialColAdd");
            }
        }
        /// <summary>
        /// Same pattern as materialColCheck, with EstItems.A as the marker for the five money
        /// columns A to E.
        /// </summary>
        public void materialColCheck1()
        {
            try
            {
                string strSQL = "select count(*) a from information_schema.columns where table_name='EstItems' and column_name='A'";
                SqlCeCommand cmd = new SqlCeCommand(strSQL, GlobalClass.cnEstCurrent);
                Object obj;
                obj = cmd.ExecuteScalar();
                cmd.Dispose();
                if (Convert.ToInt16(obj.ToString()) <= 0)
                {
                    materialColAdd1();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "materialColCheck");
            }
        }
        /// <summary>
        /// Adds A to E as non-null money defaulting to 0 to the same six tables, in the same order
        /// as materialColAdd and with the same effect of a mid-list failure.
        /// </summary>
        private void materialColAdd1()
        {
            try
            {
                SqlCeCommand cmd; cmd = new SqlCeCommand(); cmd.Connection = GlobalClass.cnEstCurrent;
                cmd.CommandText = "Alter Table EstItems Add A money Not null Default 0, B money Not null Default 0, C money Not null Default 0, D money Not null Default 0, E money Not null Default 0";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Alter Table EstItems1 Add A money Not null Default 0, B money Not null Default 0, C money Not null Default 0, D money Not null Default 0, E money Not null Default 0";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Alter Table ExtraItems Add A money Not null Default 0, B money Not null Default 0, C money Not null Default 0, D money Not null Default 0, E money Not null Default 0";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Alter Table BillsItems Add A money Not null Default 0, B money Not null Default 0, C money Not null Default 0, D money Not null Default 0, E money Not null Default 0";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Alter Table SubsItems Add A money Not null Default 0, B money Not null Default 0, C money Not null Default 0, D money Not null Default 0, E money Not null Default 0";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Alter Table EstItems2 Add A money Not null Default 0, B money Not null Default 0, C money Not null Default 0, D money Not null Default 0, E money Not null Default 0";
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "materialColAdd1");
            }
        }
        

        /// <summary>
        /// Works on whichever connection is passed, so the same check serves estimate files and the
        /// master estimate. A missing ContOn is added as a non-null nVarchar(15) defaulting to
        /// 'All', so rows that already existed read 'All'.
        /// </summary>
        public void contOnCheck(SqlCeConnection cn)
        {
            try
            {
                string strSQL = "select count(*) a from information_schema.columns where table_name='EstNames' and column_name='ContOn'";
                SqlCeCommand cmd = new SqlCeCommand(strSQL, cn);
                Object obj;
                obj = cmd.ExecuteScalar();
                if (Convert.ToInt16(obj.ToString()) <= 0)
                {
                    cmd.CommandText = "Alter Table EstNames Add ContOn nVarchar(15) Not Null Default 'All'";
                    cmd.ExecuteNonQuery();
                }
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "contOnCheck");
            }
        }
        /// <summary>
        /// Checks Forms.Quary, and when it is absent adds Quary, Soil and Flyash together as
        /// non-null floats defaulting to 5. The one marker stands for all three columns.
        /// </summary>
        public void quaryColCheck(SqlCeConnection cn)
        {
            try
            {
                string strSQL = "select count(*) a from information_schema.columns where table_name='Forms' and column_name='Quary'";
                SqlCeCommand cmd = new SqlCeCommand(strSQL, cn);
                Object obj;
                obj = cmd.ExecuteScalar();
                if (Convert.ToInt16(obj.ToString()) <= 0)
                {
                    cmd.CommandText = "Alter Table Forms Add Quary Float Not Null Default 5, Soil Float Not Null Default 5, Flyash Float Not Null Default 5";
                    cmd.ExecuteNonQuery();
                }
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "quaryColCheck");
            }

        }
        /// <summary>
        /// Uses BOM as the marker and adds preCast, BOM and OHMorth in a single ALTER. If
        /// OHMorthColCheck has already added OHMorth while BOM is still missing, this ALTER names
        /// OHMorth a second time and raises an error. So when both are missing, this method has to
        /// run before OHMorthColCheck.
        /// </summary>
        public void BOMColCheck(SqlCeConnection cn)
        {
            try
            {
                string strSQL = "select count(*) a from information_schema.columns where table_name='Forms' and column_name='BOM'";
                SqlCeCommand cmd = new SqlCeCommand(strSQL, cn);
                Object obj;
                obj = cmd.ExecuteScalar();
                if (Convert.ToInt16(obj.ToString()) <= 0)
                {
                    cmd.CommandText = "Alter Table Forms Add preCast Float Not Null Default 5, BOM Float Not Null Default 5, OHMorth Float Not Null Default 10";
                    cmd.ExecuteNonQuery();
                }
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "BOMColCheck");
            }

        }
        /// <summary>
        /// Adds only OHMorth, as a non-null float defaulting to 10, the same default BOMColCheck
        /// uses. After BOMColCheck has run, the count here is 1 and nothing happens.
        /// </summary>
        public void OHMorthColCheck(SqlCeConnection cn)
        {
            try
            {
                string strSQL = "select count(*) a from information_schema.columns where table_name='Forms' and column_name='OHMorth'";
                SqlCeCommand cmd = new SqlCeCommand(strSQL, cn);
                Object obj;
                obj = cmd.ExecuteScalar();
                if (Convert.ToInt16(obj.ToString()) <= 0)
                {
                    cmd.CommandText = "Alter Table Forms Add OHMorth Float Not Null Default 10";
                    cmd.ExecuteNonQuery();
                }
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "OHMorthColCheck");
            }

        }

        /// <summary>
        /// Adds a nullable float W to EstItemsQM on the current estimate when it is missing; rows
        /// that existed before stay null.
        /// </summary>
        public void weightColCheck()
        {
            try
            {
                string strSQL = "select count(*) a from information_schema.columns where table_name='EstItemsQM' and column_name='W'";
                SqlCeCommand cmd = new SqlCeCommand(strSQL, GlobalClass.cnEstCurrent);
                Object obj;
                obj = cmd.ExecuteScalar();
                if (Convert.ToInt16(obj.ToString()) <= 0)
                {
                    cmd.CommandText = "Alter Table EstItemsQM Add W float";
                    cmd.ExecuteNonQuery();
                }
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "weightColCheck");
            }
        }
        /// <summary>
        /// Uses EstItems.Just as the marker. When it is absent, justColAdd adds Just to three item
        /// tables and seeds it from Analysis.
        /// </summary>
        public void justColCheck()
        {
            try
            {
                string strSQL = "select count(*) a from information_schema.columns where table_name='EstItems' and column_name='Just'";
                SqlCeCommand cmd = new SqlCeCommand(strSQL, GlobalClass.cnEstCurrent);
                Object obj;
                obj = cmd.ExecuteScalar();
                cmd.Dispose();
                if (Convert.ToInt16(obj.ToString()) <= 0)
                {
                    justColAdd();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "justColCheck");
            }
        }
        /// <summary>
        /// Each table gets a nullable bit column Just, then an update copies every row's Analysis
        /// value into it, so the new flag starts equal to the old one. Each ALTER must come before
        /// the update on the same table, which is why they alternate. BillsItems, EstItems1 and
        /// EstItems2 are not changed here.
        /// </summary>
        private void justColAdd()
        {
            try
            {
                SqlCeCommand cmd; cmd = new SqlCeCommand(); cmd.Connection = GlobalClass.cnEstCurrent;
                cmd.CommandText = "Alter Table EstItems Add Just bit ";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update EstItems Set Just = Analysis";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Alter Table ExtraItems Add Just bit ";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update ExtraItems Set Just = Analysis";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Alter Table SubsItems Add Just bit ";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update SubsItems Set Just = Analysis";
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "justColAdd");
            }
        }

        /// <summary>
        /// One marker, EstItems.SLNoAbc, gates nine ALTERs. They add SLNoAbc to the five item
        /// tables and the three analysis-hierarchy tables, and add Abc to EstNames as a non-null
        /// bit defaulting to 0. getFormat reads Abc and saveFormat writes it, so this must run on
        /// older files before those are used.
        /// </summary>
        public void slnoABCCheck(SqlCeConnection cn)
        {
            try
            {
                string strSQL = "select count(*) a from information_schema.columns where table_name='EstItems' and column_name='SLNoAbc'";
                SqlCeCommand cmd = new SqlCeCommand(strSQL, cn);
                Object obj;
                obj = cmd.ExecuteScalar();
                if (Convert.ToInt16(obj.ToString()) <= 0)
                {
                    cmd.CommandText = "Alter Table EstItems Add SLNoAbc nVarchar(20)";
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = "Alter Table EstItems1 Add SLNoAbc nVarchar(20)";
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = "Alter Table EstItems2 Add SLNoAbc nVarchar(20)";
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = "Alter Table ExtraItems Add SLNoAbc nVarchar(20)";
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = "Alter Table SubsItems Add SLNoAbc nVarchar(20)";
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = "Alter Table EstAnalHier Add SLNoAbc nVarchar(20)";
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = "Alter Table ExtAnalHier Add SLNoAbc nVarchar(20)";
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = "Alter Table SubsAnalHier Add SLNoAbc nVarchar(20)";
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = "Alter Table EstNames Add Abc bit Not Null Default 0";
                    cmd.ExecuteNonQuery();
                }
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "slnoABCCheck");
            }
        }
        
        /// <summary>
        /// Works on the master connection against a table whose name is MarketRates followed by
        /// GlobalClass.DBID, so DBID must be set before calling; with DBID 3 the table is
        /// MarketRates3. When BP is missing, it adds BP, Discount, ED and VAT as non-null floats
        /// defaulting to 0. It then copies MktPrice into BP, so each existing rate starts with BP
        /// equal to its MktPrice.
        /// </summary>
        public void matBPVATMast()
        {
            try
            {
                string strSQL = "select count(*) a from information_schema.columns where table_name='MarketRates" + GlobalClass.DBID + "' and column_name='BP'";
                SqlCeCommand cmd = new SqlCeCommand(strSQL, GlobalClass.cnMaster);
                Object obj;
                obj = cmd.ExecuteScalar();
                if (Convert.ToInt16(obj.ToString()) <= 0)
                {
                    strSQL = "";
                    strSQL = strSQL + "Alter Table MarketRates" + GlobalClass.DBID;
                    strSQL = strSQL + " Add BP float not null default 0, Discount float not null default 0, ";
                    strSQL = strSQL + " ED float not null default 0, VAT float not null default 0 ";
                    cmd.CommandText = strSQL;
                    cmd.ExecuteNonQuery();
                    strSQL = "Update MarketRates" + GlobalClass.DBID + " Set BP = MktPrice";
                    cmd.CommandText = strSQL;
                    cmd.ExecuteNonQuery();
                }
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "matBPVATMast");
            }
        }
        /// <summary>
        /// Uses the same DBID-suffixed naming for the Materials table. A missing Cat is added as a
        /// nullable nVarchar(1) and filled from Type, so every existing row starts with Cat equal
        /// to its Type.
        /// </summary>
        public void matCatMast()
        {
            try
            {
                string strSQL = "select count(*) a from information_schema.columns where table_name='Materials" + GlobalClass.DBID + "' and column_name='Cat'";
                SqlCeCommand cmd = new SqlCeCommand(strSQL, GlobalClass.cnMaster);
                Object obj;
                obj = cmd.ExecuteScalar();
                if (Convert.ToInt16(obj.ToString()) <= 0)
                {
                    strSQL = "";
                    strSQL = strSQL + "Alter Table Materials" + GlobalClass.DBID + " Add Cat NVarchar(1) ";
                    cmd.CommandText = strSQL;
                    cmd.ExecuteNonQuery();
                    strSQL = "Update Materials" + GlobalClass.DBID + " Set Cat = Type";
                    cmd.CommandText = strSQL;
                    cmd.ExecuteNonQuery();

                }
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "matCatMast");
            }
        }
        /// <summary>
        /// Has no existence check: it simply attempts the ALTERs, and the empty catch hides any
        /// error without a message. A failure on one table skips the tables after it. Unlike the
        /// master version, these columns are nullable and are not filled, so existing rows read
        /// null.
        /// </summary>
        public void matBPVATEst()
        {
            try
            {
                string strSQL = "";
                strSQL = "Alter Table EstMaterials Add BP float, Discount float, ED float, VAT float ";
                SqlCeCommand cmd = new SqlCeCommand(strSQL, GlobalClass.cnEstCurrent);
                cmd.ExecuteNonQuery();
                strSQL = "Alter Table ExtMaterials Add BP float, Discount float, ED float, VAT float ";
                cmd.CommandText = strSQL;
                cmd.ExecuteNonQuery();
                strSQL = "Alter Table SubsMaterials Add BP float, Discount float, ED float, VAT float ";
                cmd.CommandText = strSQL;
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Adds Cat and Cat1 to the three material tables and fills both from Type, so each starts
        /// as a copy of Type. ALTER and UPDATE alternate so that each update runs after its own
        /// table has the columns. Errors are dropped silently, as in matBPVATEst.
        /// </summary>
        public void matCatEst()
        {
            try
            {
                string strSQL = "";
                strSQL = "Alter Table EstMaterials Add Cat NVarChar(1), Cat1 NVarChar(1) ";
                SqlCeCommand cmd = new SqlCeCommand(strSQL, GlobalClass.cnEstCurrent);
                cmd.ExecuteNonQuery();
                strSQL = "Update EstMaterials Set Cat = Type,  Cat1 = Type";
                cmd.CommandText = strSQL;
                cmd.ExecuteNonQuery();
                strSQL = "Alter Table ExtMaterials Add Cat NVarChar(1), Cat1 NVarChar(1)  ";
                cmd.CommandText = strSQL;
                cmd.ExecuteNonQuery();
                strSQL = "Update ExtMaterials Set Cat = Type,  Cat1 = Type";
                cmd.CommandText = strSQL;
                cmd.ExecuteNonQuery();
                strSQL = "Alter Table SubsMaterials Add Cat NVarChar(1), Cat1 NVarChar(1) ";
                cmd.CommandText = strSQL;
                cmd.ExecuteNonQuery();
                strSQL = "Update SubsMaterials Set Cat = Type,  Cat1 = Type";
                cmd.CommandText = strSQL;
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Adds BillDiscOnTotal to EstNames on the given connection as a non-null bit defaulting to
        /// 0, so existing settings read 0. getFormat and saveFormat both use this column.
        /// </summary>
        public void billDiscCheck(SqlCeConnection cn)
        {
            try
            {
                string strSQL = "select count(*) a from information_schema.columns where table_name='EstNames' and column_name='BillDiscOnTotal'";
                SqlCeCommand cmd = new SqlCeCommand(strSQL, cn);
                Object obj;
                obj = cmd.ExecuteScalar();
                if (Convert.ToInt16(obj.ToString()) <= 0)
                {
                    cmd.CommandText = "Alter Table EstNames Add BillDiscOnTotal bit Not Null Default 0";
                    cmd.ExecuteNonQuery();
                }
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "billDiscCheck");
            }
        }
        /// <summary>
        /// Stamp4 is the marker. When it is absent, Stamp4 and Stamp5 are added to Branch as two
        /// separate statements, so a failure on the second leaves only Stamp4 in place.
        /// </summary>
        public void stamp4Check(SqlCeConnection cn)
        {
            try
            {
                string strSQL = "select count(*) a from information_schema.columns where table_name='Branch' and column_name='Stamp4'";
                SqlCeCommand cmd = new SqlCeCommand(strSQL, cn);
                Object obj;
                obj = cmd.ExecuteScalar();
                if (Convert.ToInt16(obj.ToString()) <= 0)
                {
                    cmd.CommandText = "Alter Table Branch Add Stamp4 nVarchar(150)";
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = "Alter Table Branch Add Stamp5 nVarchar(150)";
                    cmd.ExecuteNonQuery();
                }
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "stamp4Check");
            }
        }
        
        /// <summary>
        /// CommDate marks both CommDate and ComplDate on Bills. Both are added as nVarchar(150), so
        /// these dates are kept as text, and formatting and parsing are left to the code that reads
        /// them.
        /// </summary>
        public void commDateCheck(SqlCeConnection cn)
        {
            try
            {
                string strSQL = "select count(*) a from information_schema.columns where table_name='Bills' and column_name='CommDate'";
                SqlCeCommand cmd = new SqlCeCommand(strSQL, cn);
                Object obj;
                obj = cmd.ExecuteScalar();
                if (Convert.ToInt16(obj.ToString()) <= 0)
                {
                    cmd.CommandText = "Alter Table Bills Add CommDate nVarchar(150)";
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = "Alter Table Bills Add ComplDate nVarchar(150)";
                    cmd.ExecuteNonQuery();
                }
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "commDateCheck");
            }
        }
        /// <summary>
        /// Covers BillsItems, which slnoABCCheck does not touch, adding SLNoAbc and EstSLNoAbc in
        /// one statement.
        /// </summary>
        public void slnoABCCheckBill(SqlCeConnection cn)
        {
            try
            {
                string strSQL = "select count(*) a from information_schema.columns where table_name='BillsItems' and column_name='SLNoAbc'";
                SqlCeCommand cmd = new SqlCeCommand(strSQL, cn);
                Object obj;
                obj = cmd.ExecuteScalar();
                if (Convert.ToInt16(obj.ToString()) <= 0)
                {
                    cmd.CommandText = "Alter Table BillsItems Add SLNoAbc nVarchar(20),  EstSLNoAbc nVarchar(20)";
                    cmd.ExecuteNonQuery();
                }
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "slnoABCCheckBill");
            }
        }

        /// <summary>
        /// Returns true when at least one EstItems SortID contains a dot, which tells the caller
        /// whether dotSortIDEst has work to do. Only EstItems is inspected, although dotSortIDEst
        /// rewrites twelve tables. Errors are passed up to the caller instead of going to a message
        /// box.
        /// </summary>
        public bool dotInSortIDEst()
        {
            bool ret = false;
            try
            {
                string strSQL = "";
                // In LIKE, '%' matches any run of characters and '.' is literal, so '%.%' matches
                // a SortID with a dot anywhere, including at either end.
                strSQL = "Select Count(*) cnt From EstItems Where SortID Like '%.%' ";
                SqlCeCommand cmd = new SqlCeCommand(strSQL, GlobalClass.cnEstCurrent);
                Object obj;
                obj = cmd.ExecuteScalar();
                cmd.Dispose();
                Int64 res = Int64.Parse(obj.ToString());
                if (res >= 1)
                {
                    ret = true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return ret;
        }
        /// <summary>
        /// Removes dots from SortID in each listed table in turn. There is no try block here or in
        /// doSortIDEst, so an error in one table stops the sequence and reaches the caller. Tables
        /// earlier in the list stay converted and later ones keep their dots.
        /// </summary>
        public void  dotSortIDEst()
        {
            doSortIDEst("BillsItems");
            doSortIDEst("EstAnalHier");
            doSortIDEst("EstAnalysis");
            doSortIDEst("EstItems");
            doSortIDEst("EstItems1");
            doSortIDEst("EstItems2");
            doSortIDEst("ExtAnalHier");
            doSortIDEst("ExtAnalysis");
            doSortIDEst("ExtraItems");
            doSortIDEst("SubsAnalHier");
            doSortIDEst("SubsAnalysis");
            doSortIDEst("SubsItems");
        }
        /// <summary>
        /// Loads the whole table into a DataSet, rewrites SortID in memory, and saves it through
        /// the adapter. SqlCeCommandBuilder generates the update commands, and it can only do that
        /// when the table has a primary key or unique column.
        /// </summary>
        private void doSortIDEst(string tabName)
        {
            string SortIDOld, SortIDNewStr;
            string strSQL = "Select * From " + tabName;
            SqlCeDataAdapter pSqlCeDataAdapter = new SqlCeDataAdapter(strSQL, GlobalClass.cnEstCurrent);
            SqlCeCommandBuilder pSqlCeCommandBuilder = new SqlCeCommandBuilder(pSqlCeDataAdapter);
            System.Data.DataSet pDataSet = new System.Data.DataSet();
            pDataSet.Tables.Clear();
            pSqlCeDataAdapter.Fill(pDataSet, tabName);
            string[] arrSort;
            foreach (System.Data.DataRow dr in pDataSet.Tables[0].Rows)
            {
                SortIDOld = dr["SortID"].ToString();
                // Splitting on '.' and joining the parts with nothing removes every dot. For
                // example, '01.002.3' becomes '010023', and a SortID without a dot comes back
                // unchanged. A null SortID turns into an empty string, because DBNull's ToString
                // is empty.
                arrSort = SortIDOld.Split(new Char[] { '.' });
                SortIDNewStr = "";
                for (int i = 0; i <= arrSort.Length - 1; i++)
                {
                    SortIDNewStr = SortIDNewStr + arrSort[i];
                }
                dr["SortID"] = SortIDNewStr;
            }
            // A single Update call at the end writes all modified rows back, so if the loop
            // throws, none of this table's changes are saved.
            pSqlCeDataAdapter.Update(pDataSet, tabName);
        }

        #endregion
    }
}
