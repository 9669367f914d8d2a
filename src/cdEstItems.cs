/*
 * Writes the summed quantity of an item's measurement sheet onto its row in the item table that
 * GlobalClass.tableEstItems names, with the amounts that follow from it as that table's totals
 * reckon them: a substitute's (SubsItems) agreed amount as cSubs prices it, the amounts of the
 * other item tables through cEstSubTotals.updateAmount.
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
                if (GlobalClass.tableEstItems.Equals("SubsItems"))
                {
                    oSql = "UPDATE SubsItems SET Qty = @qty, AgreedAmount = Round(((AgreedPrice * @qty)/NUnit), 0) WHERE ID = @ID";
                }
                SqlCeCommand cmd = new SqlCeCommand(oSql, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("qty", qty);
                cmd.Parameters.AddWithValue("ID", rID);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
                if (!GlobalClass.tableEstItems.Equals("SubsItems"))
                {
                    new cEstSubTotals().updateAmount(GlobalClass.tableEstItems, GlobalClass.subID);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "updateQty");
            }
        }
    }
}
