/*
 * Adds the OrigPrice column to a schedule's Items table when it lacks it, before a data update
 * copies items (cCopyItemRow writes OrigPrice).
 */
using System;
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace Esta12
{
    class cBSNL
    {
        public void origPriceColCheck(string tableName, SqlCeConnection cn)
        {
            try
            {
                string strSQL = "select count(*) a from information_schema.columns where table_name=@TableName and column_name='OrigPrice'";
                SqlCeCommand cmd = new SqlCeCommand(strSQL, cn);
                cmd.Parameters.AddWithValue("TableName", tableName);
                if (Convert.ToInt16(cmd.ExecuteScalar().ToString()) <= 0)
                {
                    cmd.Parameters.Clear();
                    cmd.CommandText = "Alter Table " + tableName + " Add OrigPrice money";
                    cmd.ExecuteNonQuery();
                }
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "origPriceColCheck");
            }
        }
    }
}
