/*
 * Builds a substituted-item statement: addThisItem copies one item, found by its SortId in a
 * source table on the given connection, into GlobalClass.tableEstItems under the statement
 * GlobalClass.subID. The estimate item being replaced goes from EstItems into EstItems2 (with its
 * quantity, prices and serial number) and the substitute from the schedule's Items table into
 * SubsItems (priced at the schedule rate, as cdCopyItem prices a new item); both rows carry the
 * same EstItemID, which pairs them in cSubs.getSubsItems. doSlNo then numbers the substitutes
 * once, after all the adds.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Windows.Forms;

namespace Esta12
{
    class cSubsItemAdd
    {
        /// <summary>
        /// sDBID is written as the row's DBID: the schedule, or the estimate's name for an item
        /// taken from the estimate. sOccurs "0" takes every occurrence of the item; maxSLNo becomes
        /// the EstItemID of the pair.
        /// </summary>
        public void addThisItem(string sDBID, string srcTable, string sortID, string sOccurs, string maxSLNo, SqlCeConnection cn)
        {
            try
            {
                string toTable = GlobalClass.tableEstItems;
                SqlCeDataAdapter MyDA = new SqlCeDataAdapter("Select * From " + toTable, GlobalClass.cnEstCurrent);
                SqlCeCommandBuilder MyCB = new SqlCeCommandBuilder(MyDA);
                DataSet MyDS = new DataSet();
                MyDA.Fill(MyDS, toTable);
                DataTable dest = MyDS.Tables[0];

                string strSql = "Select * From " + srcTable + " Where SortId = @SortId";
                if (sOccurs != "0")
                {
                    strSql += " And Occurs = @Occurs";
                }
                SqlCeCommand cmd = new SqlCeCommand(strSql, cn);
                cmd.Parameters.AddWithValue("SortId", sortID);
                cmd.Parameters.AddWithValue("Occurs", sOccurs);
                SqlCeDataReader rst = cmd.ExecuteReader();
                while (rst.Read())
                {
                    DataRow theRow = dest.NewRow();
                    // Every column the two tables share, except the row key.
                    for (int i = 0; i < rst.FieldCount; i++)
                    {
                        string col = rst.GetName(i);
                        if (dest.Columns.Contains(col) && col != "ID")
                        {
                            theRow[col] = rst[i];
                        }
                    }
                    // The schedule's items carry only Price: the new item starts at it.
                    if (theRow["OriginalPrice"] == DBNull.Value)
                    {
                        theRow["OriginalPrice"] = theRow["Price"];
                        theRow["JustPrice"] = theRow["Price"];
                        theRow["AgreedPrice"] = theRow["Price"];
                    }
                    if (theRow["Occurs"] == DBNull.Value)
                    {
                        theRow["Occurs"] = 1;
                    }
                    theRow["DBID"] = sDBID;
                    theRow["SubID"] = GlobalClass.subID;
                    theRow["Special"] = 0;
                    theRow["EstItemID"] = maxSLNo;
                    dest.Rows.Add(theRow);
                }
                rst.Close();
                cmd.Dispose();
                MyDA.Update(MyDS, toTable);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "addThisItem");
            }
        }

        /// <summary>
        /// Serial numbers of the substitutes (SubsItems) of statement GlobalClass.subID; the
        /// EstItems2 rows keep the estimate's.
        /// </summary>
        public void doSlNo()
        {
            new cdSLNo().doSLNoSub("SubsItems", GlobalClass.subID);
        }
    }
}
