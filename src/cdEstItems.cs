/*
 * Writes the summed quantity of an item's measurement sheet onto its row in the item table that
 * GlobalClass.tableEstItems names.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace Esta12
{
    class cdEstItems
    {
        public void updateQty(long rID, decimal qty)
        {
            try
            {
                string oSql = "UPDATE " + GlobalClass.tableEstItems + " SET Qty = @qty WHERE ID = @ID";
                SqlCeCommand cmd = new SqlCeCommand(oSql, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("qty", qty);
                cmd.Parameters.AddWithValue("ID", rID);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "updateQty");
            }
        }
    }
}
