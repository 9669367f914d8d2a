/*
 * Reads and edits signature stamps in a local SQL Server Compact database. Signs holds each
 * designation (Desig) with its stamp, Reps lists representatives, and RepsSigns assigns a
 * designation to each of a rep's report cells. The get methods fill DataTables for lookups, and
 * getRepsStamps joins RepsSigns to Signs to give each cell its stamp. The other methods insert,
 * update, delete or count rows through parameterized commands. Every method uses an open
 * connection from the caller and catches its own errors, showing a message box and returning an
 * empty table or false instead of throwing.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.Data;

namespace Esta12
{
    class cRepsSigns
    {

        public DataTable getSigns(SqlCeConnection cn)
        {
            DataTable dtb = new DataTable();
            try
            {
                string strSql; 
                DataSet tds = new DataSet(); 
                SqlCeDataAdapter cda; 

                strSql = "SELECT * FROM Signs ORDER BY Desig";
                cda = new SqlCeDataAdapter(strSql, cn);
                cda.Fill(tds);
                cda.Dispose();
                // On failure dtb stays the new empty table with no columns, so a caller binding to
                // it gets no rows rather than an exception.
                dtb = tds.Tables[0];

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "getSigns");
            }
            return dtb;
        }

        public DataTable getReps(SqlCeConnection cn)
        {
            DataTable dtb = new DataTable();
            try
            {
                string strSql;
                DataSet tds = new DataSet();
                SqlCeDataAdapter cda;

                strSql = "SELECT RepID, RepName FROM Reps ORDER BY RepName";
                cda = new SqlCeDataAdapter(strSql, cn);
                cda.Fill(tds);
                cda.Dispose();
                dtb = tds.Tables[0];

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "getReps");
            }
            return dtb;
        }

        public DataTable getRepsStamps(SqlCeConnection cn, string repNo)
        {
            DataTable dtb = new DataTable();
            try
            {
                string strSql;
                DataSet tds = new DataSet();
                SqlCeDataAdapter cda;

                // The inner join drops any cell whose Desig has no row in Signs, so such a cell is
                // missing from the result rather than returned with an empty stamp.
                strSql = "Select CellNo, Stamp From RepsSigns R Inner Join Signs S on R.Desig = S.Desig Where Repid = @RepID";
                cda = new SqlCeDataAdapter(strSql, cn);
                // A null repNo is sent as DBNull. Because RepID = NULL is never true in SQL, the
                // query then returns no rows.
                cda.SelectCommand.Parameters.AddWithValue("RepID", (object)repNo ?? DBNull.Value);
                cda.Fill(tds);
                cda.Dispose();
                dtb = tds.Tables[0];

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "getRepsStamps");
            }
            return dtb;
        }

        public void deleteDesig(SqlCeConnection cn, string desig)
        {
            try
            {
                string strSql;
                SqlCeCommand cda;

                // Removes only the Signs row; RepsSigns rows naming the same Desig are left
                // unchanged, and desigExistsInReps can detect them beforehand.
                strSql = "Delete From Signs Where Desig = @Desig";
                cda = new SqlCeCommand(strSql, cn);
                cda.Parameters.AddWithValue("Desig", desig);
                cda.ExecuteNonQuery();
                cda.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "deleteDesig");
            }

        }


        public void updateDesig(SqlCeConnection cn, string desig, string stamp)
        {
            try
            {
                string strSql;
                SqlCeCommand cda;

                // Changes the stamp of an existing designation. If Desig matches no row, nothing
                // is written and no error is raised.
                strSql = "update Signs Set Stamp = @Stamp Where Desig = @Desig";
                cda = new SqlCeCommand(strSql, cn);
                cda.Parameters.AddWithValue("Desig", desig);
                cda.Parameters.AddWithValue("Stamp", stamp);
                cda.ExecuteNonQuery();
                cda.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "updateDesig");
            }
        }

        /// <summary>
        /// Only reassigns a cell row that already exists for the rep. If no row has this RepID and
        /// CellNo, nothing is inserted.
        /// </summary>
        public void updateRepsSign(SqlCeConnection cn, string repID, string cellNo, string desig)
        //
        // update the REP's cellNo khank stamp (desig)
        //
        {
            try
            {
                string strSql;
                SqlCeCommand cda;

                strSql = "Update RepsSigns Set Desig = @Desig Where RepID = @RepID And CellNo = @CellNo";
                cda = new SqlCeCommand(strSql, cn);
                cda.Parameters.AddWithValue("RepID", repID);
                cda.Parameters.AddWithValue("CellNo", cellNo);
                cda.Parameters.AddWithValue("Desig", desig);
                cda.ExecuteNonQuery();
                cda.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "updateRepsSign");
            }
        }

        public void addDesig(SqlCeConnection cn, string desig, string stamp)
        {
            try
            {
                string strSql;
                SqlCeCommand cda;

                // There is no existence check here; desigExists lets a caller test for the Desig
                // first.
                strSql = "Insert Into Signs (Desig, Stamp) Values (@Desig, @Stamp)";
                using (cda = new SqlCeCommand(strSql, cn))
                {
                    cda.Parameters.AddWithValue("Desig", desig);
                    cda.Parameters.AddWithValue("Stamp", stamp);
                    cda.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "addDesig");
            }
        }


        public bool desigExists(SqlCeConnection cn, string desig)
        {
            bool blnExists = false;
            Int16 intCnt = 0;
            try
            {
                string strSql;
                SqlCeCommand cda;

                strSql = "Select Count(*) Cnt From Signs Where Desig = @Desig";
                cda = new SqlCeCommand(strSql, cn);
                cda.Parameters.AddWithValue("Desig", desig);
                // Count(*) is converted to Int16, so a count above 32767 throws, is caught, and
                // the method returns false. A false result can therefore mean either no match or a
                // failed query.
                intCnt = Convert.ToInt16(cda.ExecuteScalar());
                cda.Dispose();
                if (intCnt > 0)
                { blnExists = true; }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "desigExists");
            }
            return blnExists;
        }

        public bool desigExistsInReps(SqlCeConnection cn, string desig)
        {
            bool blnExists = false;
            Int16 intCnt = 0;
            try
            {
                string strSql;
                SqlCeCommand cda;

                // Counts the same way as desigExists but over rep cell assignments, showing
                // whether any cell still uses the designation.
                strSql = "Select Count(*) Cnt From RepsSigns Where Desig = @Desig";
                cda = new SqlCeCommand(strSql, cn);
                cda.Parameters.AddWithValue("Desig", desig);
                intCnt = Convert.ToInt16(cda.ExecuteScalar());
                cda.Dispose();
                if (intCnt > 0)
                { blnExists = true; }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "desigExistsInReps");
            }
            return blnExists;
        }
    }
}
