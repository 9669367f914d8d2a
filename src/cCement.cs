/*
 * Marks the rows the cement and bitumen statements print. The statements read the rows whose
 * CementItem is 1: report 22 from EstItems (sDest "E", cReport.GetBitumen) and report 21 from the
 * current bill's BillsItems (sDest "B", cBill.getBillCement), and work out each row's cement,
 * white cement and bitumen quantity from its Qty. CementItem is also the justification flag
 * (cJustItems), so doCementItems sets it again: on every item with a Cement, Wcement or Bitumen
 * content and on the item's dotted-prefix headings, then takes it back from rows whose GorI is
 * outside 1 to 5 (total rows).
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Windows.Forms;

namespace Esta12
{
    class cCement
    {
        /// <summary>
        /// "E" for the estimate, "B" for the bill GlobalClass.subID.
        /// </summary>
        public string sDest = "";

        public void doCementItems()
        {
            try
            {
                string table = "EstItems";
                string inDest = "";
                if (sDest == "B")
                {
                    table = "BillsItems";
                    inDest = " And BillID = @SubID";
                }
                SqlCeCommand cmd = new SqlCeCommand("Update " + table + " Set CementItem = 0 Where 1 = 1" + inDest, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("SubID", GlobalClass.subID);
                cmd.ExecuteNonQuery();

                cmd.CommandText = "Select ItemId From " + table + " Where GorI = 5 And (Cement > 0 Or Wcement > 0 Or Bitumen > 0)" + inDest;
                DataTable items = new DataTable();
                SqlCeDataReader dr = cmd.ExecuteReader();
                items.Load(dr);
                dr.Close();

                // "4.1.1" flags "4", "4.1" and "4.1.1".
                cmd.CommandText = "Update " + table + " Set CementItem = 1 Where ItemId = @ItemId" + inDest;
                cmd.Parameters.AddWithValue("ItemId", "");
                foreach (DataRow row in items.Rows)
                {
                    string id = "";
                    foreach (string part in row["ItemId"].ToString().Split('.'))
                    {
                        id += (id.Length > 0 ? "." : "") + part;
                        cmd.Parameters["ItemId"].Value = id;
                        cmd.ExecuteNonQuery();
                    }
                }

                cmd.CommandText = "Update " + table + " Set CementItem = 0 Where GorI Not In (1,2,3,4,5)" + inDest;
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "doCementItems");
            }
        }
    }
}
