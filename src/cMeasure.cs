/*
 * Recomputes the MeasurYN flag on EstItems from the measurement rows in EstItemsQM. First every
 * flag is cleared. Then each distinct ItemId found in EstItemsQM is set to 1, together with each
 * of its dot-separated ancestor ids. All commands run on the shared GlobalClass.cnEstCurrent
 * connection, which must already be open.
 */
using System;

using System.Data.SqlServerCe;

namespace Esta12
{
    class cMeasure
    {
        #region Functions and Subroutines

        public void doMeasureItems()
        {
            try
            {
                string sql = "";
                SqlCeCommand cmdMEAS = new SqlCeCommand();
                cmdMEAS.Connection = GlobalClass.cnEstCurrent;

                // Clearing every flag first means items whose measurements were removed end at 0.
                // The reset and the later updates share no transaction, so a failure partway
                // leaves only some flags set.
                sql = "Update EstItems Set MeasurYN = 0";
                cmdMEAS.CommandText = sql;
                cmdMEAS.ExecuteNonQuery();

                sql = "Select Distinct ItemId From EstItemsQM";
                cmdMEAS.CommandText = sql;
                SqlCeDataReader rdrMEAS = cmdMEAS.ExecuteReader();
                while (rdrMEAS.Read())
                {
                    string itemID = "";
                    string pItemID = rdrMEAS["ItemId"].ToString();

                    //Update the Measured item
                    updateMeasureItem(pItemID);

                    //Update the parents of the measured item
                    string[] tmpIDX = pItemID.Split('.');
                    // The loop stops before the last segment, because the item itself is already
                    // flagged, and builds each ancestor prefix. For "1.2.3" it flags "1" and then
                    // "1.2"; an id with no dot flags no ancestors.
                    for (int i = 0; i <= tmpIDX.Length - 2; i++)
                    {
                        if (i > 0) { itemID = itemID + "."; }
                        itemID = itemID + tmpIDX[i];
                        updateMeasureItem(itemID);
                    }
                }
                rdrMEAS.Close();
            }
            catch (Exception excp)
            {
                throw excp;
            }
        }



        private void updateMeasureItem(string ItemID)
        {
            try
            {
                string sql = "";
                SqlCeCommand cmdMEASUR = new SqlCeCommand();
                // The id is bound as a parameter, so its dots are never parsed as SQL; an id with
                // no matching row changes nothing.
                sql = "Update EstItems Set MeasurYN = 1 Where ItemID = @ItemID";
                cmdMEASUR.Parameters.AddWithValue("ItemID", ItemID);
                cmdMEASUR.Connection = GlobalClass.cnEstCurrent;
                cmdMEASUR.CommandText = sql;
                cmdMEASUR.ExecuteNonQuery();
                cmdMEASUR.Dispose();
            }
            catch (Exception excp)
            {
                throw excp;
            }
        }

        #endregion


    }
}
