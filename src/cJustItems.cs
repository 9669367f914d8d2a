/*
 * Recomputes the CementItem flag in the estimate items table through the shared connection
 * GlobalClass.cnEstCurrent, which must already be open. doJustItems clears the flag on every row.
 * It then sets the flag on each GorI 5 item whose Just is 1 and on every dotted-prefix parent of
 * that item. Last, it clears the flag again on rows whose GorI is outside 1 to 5.
 * updateJust4ExtSubs sets Just on all GorI 1 to 5 rows, so running it first makes every GorI 5
 * item count.
 */
using System;
using System.Data.SqlServerCe;

namespace Esta12
{
    class cJustItems
    {
        public void doJustItems()
        {
            try
            {
                string ParentId = "";
                string ItemID = "";
                string szSQL = "";

                SqlCeCommand cmd = new SqlCeCommand();
                cmd.Connection = GlobalClass.cnEstCurrent;

                // Clearing every row first stops flags left by an earlier run from surviving.
                szSQL = "Update "+GlobalClass.tableEstItems+" Set CementItem=0";
                cmd.CommandText = szSQL;
                cmd.ExecuteNonQuery();

                szSQL = "Select ItemId From "+GlobalClass.tableEstItems+" Where GorI = 5 And Just = 1";
                cmd.CommandText = szSQL;
                SqlCeDataReader dr = cmd.ExecuteReader();
                try
                {
                while (dr.Read())
                {
                    // ParentId must be cleared for each row, or prefixes from the previous item
                    // would carry over.
                    ParentId = "";
                    ItemID = dr["ItemId"].ToString();
                    updateJustItem(ItemID);
                    String[] ss = ItemID.Split('.');
                    // The loop stops before the last segment, because the item itself was already
                    // flagged. For example, "3.2.7" splits into three parts and the loop flags "3"
                    // and then "3.2". An ID with no dot gives one part, so the loop does not run.
                    for (int i = 0; i <= ss.Length - 2; i++)
                    {
                        if (i > 0)
                            ParentId += ".";
                        ParentId += ss[i];
                        // A parent shared by several items is updated once for each of them, which
                        // does no harm because the value written is always 1.
                        updateJustItem(ParentId);
                    }
                }
                }
                finally
                {
                // The reader is closed before the final update runs on the same connection.
                dr.Close();
                cmd.Dispose();
                }
                //For all items whose GorI is not 1 to 5, label them as notCement Items (0)
                updateJustItemHeads();

            }
            catch (Exception ex)
            {
	            throw ex;
            }
        }
        private void updateJustItem(string ItemID)
        {
            try
            {
                string szSQL = "";
                SqlCeCommand cmd = new SqlCeCommand();
                szSQL = "Update "+GlobalClass.tableEstItems+" Set CementItem = 1 Where ItemID = @ItemID";
                cmd.Parameters.AddWithValue("ItemID", ItemID);
                cmd.Connection = GlobalClass.cnEstCurrent;
                cmd.CommandText = szSQL;
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception ex)
            {
	            throw ex;
            }
        }
        private void updateJustItemHeads()
        {
            try
            {
                string szSQL = "";
                SqlCeCommand cmd = new SqlCeCommand();
                // This runs after the parent loop, so it takes the flag back from any parent row
                // whose GorI is outside 1 to 5.
                szSQL = "Update "+GlobalClass.tableEstItems+" Set CementItem = 0 Where GorI Not In (1,2,3,4,5)";
                cmd.Connection = GlobalClass.cnEstCurrent;
                cmd.CommandText = szSQL;
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public void updateJust4ExtSubs()
        {
            try
            {
                string szSQL = "";
                SqlCeCommand cmd = new SqlCeCommand();
                // Only GorI 5 rows affect doJustItems, because it selects GorI 5 rows with Just
                // set to 1.
                szSQL = "Update " + GlobalClass.tableEstItems + " Set Just = 1 Where GorI In (1,2,3,4,5)";
                cmd.Connection = GlobalClass.cnEstCurrent;
                cmd.CommandText = szSQL;
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
