/*
 * Makes sure the master holds the AnalysisCalcutta table (ItemId, MatId, Qty) that a data update
 * replaces with the source's rows.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace Esta12
{
    class cKolkata
    {
        public void doAnalysisCalcutta()
        {
            try
            {
                string strSQL = "Select Count(*) cnt From information_schema.tables Where table_name = 'AnalysisCalcutta'";
                SqlCeCommand cmd = new SqlCeCommand(strSQL, GlobalClass.cnMaster);
                if (Convert.ToInt16(cmd.ExecuteScalar().ToString()) <= 0)
                {
                    cmd.CommandText = "Create Table AnalysisCalcutta (ItemId nvarchar(15), MatId nvarchar(15), Qty float)";
                    cmd.ExecuteNonQuery();
                }
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "doAnalysisCalcutta");
            }
        }
    }
}
