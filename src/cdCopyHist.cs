/*
 * Overwrites the estimate details in the current estimate's History table with those from another
 * estimate database. The first History row of the source file is read, and its description, rate,
 * method, time and cost fields are copied onto the first History row of the current estimate. That
 * row is then saved through a command builder. Unlike the item copier, errors are passed on to the
 * caller.
 */
using System;
using System.Data.SqlServerCe;
using System.Data;
/*
 *  ---------------------------------------Copy History --------------------------------------------
 * 
 */
namespace Esta12
{
    class cdCopyHist
    {
        public void copyHistory(string srcDBName)
        {
            try
            {
                string strSql;
                strSql = "Select * From History";
                SqlCeDataAdapter MyDA = new SqlCeDataAdapter(strSql, GlobalClass.cnsEstCurrent);
                SqlCeCommandBuilder MyCB = new SqlCeCommandBuilder(MyDA);
                DataSet MyDS = new DataSet();
                MyDA.Fill(MyDS, "History");
                // The source file is opened in GlobalClass.EstPath under the given file name with
                // the shared password.
                string dsn = "Data Source=" + GlobalClass.EstPath + "\\" + srcDBName + ";Persist Security Info=False; Password =" + GlobalClass.dbPassword;
                DataSet MyDS1 = new DataSet();
                using (SqlCeConnection cn1 = new SqlCeConnection(dsn))
                using (SqlCeDataAdapter MyDA1 = new SqlCeDataAdapter(strSql, cn1))
                {
                    MyDA1.Fill(MyDS1, "History");
                }
                // Both tables must already hold at least one row; only the first row on each side
                // is used, and any other rows are ignored.
                DataRow srcRow = MyDS1.Tables[0].Rows[0];
                DataRow dstRow = MyDS.Tables[0].Rows[0];
                dstRow["Major"] = srcRow["Major"];
                dstRow["Minor"] = srcRow["Minor"];
                dstRow["DetailHead"] = srcRow["DetailHead"];
                dstRow["PreparedBy"] = srcRow["PreparedBy"];
                dstRow["History"] = srcRow["History"];
                dstRow["Design"] = srcRow["Design"];
                dstRow["Specification"] = srcRow["Specification"];
                dstRow["WCEst"] = srcRow["WCEst"];
                dstRow["TandP"] = srcRow["TandP"];
                dstRow["Land"] = srcRow["Land"];
                dstRow["Rate"] = srcRow["Rate"];
                dstRow["Method"] = srcRow["Method"];
                dstRow["Time"] = srcRow["Time"];
                dstRow["Cost"] = srcRow["Cost"];
                // Only the changed first row is written back; the source database is not modified.
                MyDA.Update(MyDS, "History");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
