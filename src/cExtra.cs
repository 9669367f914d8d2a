/*
 * Reads and writes the extra-item header table named by GlobalClass.tableExtraSubs and the line
 * items linked to it by SubID. It uses the shared connection objects held in GlobalClass. A new
 * header gets its SubID from newSubID and is inserted by addExtra. Its authority, amount and
 * closed flag are then changed through the update methods, matched by ID or by SubID, and isClosed
 * reads the flag for the SubID held in GlobalClass.subID. Each method catches exceptions from its
 * database work and shows the message in a box instead of rethrowing.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Data.Common;
using System.Windows.Forms;

namespace Esta12
{
    class cExtra
    {
        /// <summary>
        /// Returns one row per header with ID, SubID, Authority, Amount and Closed, in no set order
        /// because the query has no ORDER BY. It fills through GlobalClass.cnsEstCurrent, while
        /// every other method here runs on GlobalClass.cnEstCurrent.
        /// </summary>
        public DataTable getExtraList()
        {
            DataSet ds = new DataSet();
            try
            {
                string strSQL = "";
                strSQL += "SELECT ID, SubID, Authority, Amount, Closed FROM " + GlobalClass.tableExtraSubs; ;
                SqlCeDataAdapter da = new SqlCeDataAdapter(strSQL, GlobalClass.cnsEstCurrent);
                da.Fill(ds);
                da.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "getExtraList");
            }
            return (ds.Tables.Count > 0 ? ds.Tables[0] : new DataTable());
        }

        /// <summary>
        /// The next SubID is the current maximum plus one, so with SubIDs 3, 5 and 7 stored it
        /// returns 8, and gaps left by deletes are not reused. On an empty table Max yields DBNull,
        /// and the starting value of 1 is kept.
        /// </summary>
        public int newSubID()
        {
            int nID = 1;
            try
            {
                // Get max of SubID and add 1
                string strSQL = "SELECT Max(SubID) LastID FROM " + GlobalClass.tableExtraSubs;
                // The command does not open cnEstCurrent itself, so that connection must already
                // be open when this runs.
                SqlCeCommand cmd = new SqlCeCommand(strSQL, GlobalClass.cnEstCurrent);
                object o = cmd.ExecuteScalar();
                cmd.Dispose();
                if (!o.Equals(System.DBNull.Value))
                {
                    // Convert.ToInt32 matches the int range used for SubID elsewhere in this class.
                    nID = System.Convert.ToInt32(o) + 1;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "newSubID");
            }
            return nID;
        }

        /// <summary>
        /// Loads the line items of one SubID from the table named by tab, leaving out rows whose
        /// ItemID is '-'. GlobalClass.Order picks the tie-break after ItemNo: "O" orders by ID and
        /// any other value orders by SortID, with Special last in both cases.
        /// </summary>
        public DataTable getExtraItems(long SubEstID, string tab)
        {
            DataSet ds = new DataSet();
            try
            {
                string strSQL = "";

                strSQL += " SELECT SLNo, ItemId, EFDescr, Lead, LeadUnit, NUnit, EUnit, Qty, OriginalPrice, JustPrice, AgreedPrice, AgreedAmount, Special, GorI, LeadType, ID, SubID, SortID, DBID, Occurs, HBDescr ";
                strSQL += " FROM " + tab;
                strSQL += " WHERE [SubID] = @SubEstID And ItemID != '-'";
                if (GlobalClass.Order.Equals("O"))
                {
                    strSQL += " ORDER BY ItemNo, ID, Special ";
                }
                else
                {
                    strSQL += " ORDER BY ItemNo, SortID, Special ";
                }
                SqlCeCommand cmd = new SqlCeCommand(strSQL, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("SubEstID", SubEstID);
                // The adapter wraps the parameterised command, so the SubEstID value travels with
                // the select when Fill runs.
                SqlCeDataAdapter da = new SqlCeDataAdapter(cmd);
                da.Fill(ds);
                da.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "getExtraItems");
            }
            return (ds.Tables.Count > 0 ? ds.Tables[0] : new DataTable());
        }

        /// <summary>
        /// Deletes a whole extra statement for one SubID. It first deletes the rows in tableName,
        /// then the matching EstItems2 rows only when tableName is "SubsItems", and last the header
        /// row. Each delete runs on its own with no transaction, so an exception midway leaves the
        /// earlier deletes done and skips the later ones.
        /// </summary>
        public void delExtraItemStmt(long SubID, string tableName)
        {
            try
            {
                string strSQL = "Delete " + tableName + " WHERE SubID = @SubID";
                SqlCeCommand cmd = new SqlCeCommand(strSQL, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("SubID", SubID);
                cmd.ExecuteNonQuery();
                // string.Equals is ordinal and case-sensitive, so any other spelling or casing
                // skips the EstItems2 delete.
                if (tableName.Equals("SubsItems"))
                {
                    // The same command and its SubID parameter are reused; only CommandText
                    // changes between the deletes.
                    cmd.CommandText = "Delete EstItems2 WHERE SubID = @SubID";
                    cmd.ExecuteNonQuery();
                }
                cmd.CommandText = "Delete " + GlobalClass.tableExtraSubs + " WHERE SubID = @SubID";
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "delExtraItemStmt");
            }
        }

        /// <summary>
        /// Sets the Closed flag on the header with this SubID; isClosed reads it back for
        /// GlobalClass.subID.
        /// </summary>
        public void updateClosed(long SubID, bool Closed)
        {
            try
            {
                string strSQL = "";
                strSQL = "Update " + GlobalClass.tableExtraSubs + " Set Closed = @Closed WHERE SubID = @SubID";

                SqlCeCommand cmd = new SqlCeCommand(strSQL, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("SubID", SubID);
                cmd.Parameters.AddWithValue("Closed", Closed);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "delExtraItemStmt");
            }
        }

        /// <summary>
        /// Inserts a header with only Authority and SubID. The SubID is taken as given, so a caller
        /// wanting a fresh one gets it from newSubID first. Amount and Closed are written by the
        /// Amount overload of updateExtra and by updateClosed.
        /// </summary>
        public void addExtra(string Authority, int SubID)
        {
            try
            {
                string strSQL = "";
                SqlCeCommand cmd;
                // Create the Insert command using named parameters
                strSQL = "Insert Into " + GlobalClass.tableExtraSubs + " (Authority, SubID) Values (@Authority, @SubID)";

                cmd = new SqlCeCommand(strSQL, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("Authority", Authority);
                cmd.Parameters.AddWithValue("SubID", SubID);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "addExtra");
            }
        }

        /// <summary>
        /// Changes the authority of one header, matched on its ID column rather than SubID;
        /// getExtraList returns both values.
        /// </summary>
        public void updateExtra(string Authority, int rID)
        {
            try
            {
                string strSQL = "";
                SqlCeCommand cmd;
                strSQL = "Update " + GlobalClass.tableExtraSubs + " Set Authority = @Auth Where ID = @rID";
                cmd = new SqlCeCommand(strSQL, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("Auth", Authority);
                cmd.Parameters.AddWithValue("rID", rID);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "updateExtra");
            }
        }

        /// <summary>
        /// Stores the amount for the header with this SubID. Unlike the Authority overload it
        /// matches on SubID, and if no header has that SubID no row changes.
        /// </summary>
        public void updateExtra(decimal Amount, int SubID)
        {
            try
            {
                string strSQL = "";
                strSQL = "Update " + GlobalClass.tableExtraSubs + " Set Amount = @Amount Where SubID = @SubID";
                SqlCeCommand cmd = new SqlCeCommand(strSQL, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("Amount", Amount);
                cmd.Parameters.AddWithValue("SubID", SubID);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "updateExtra");
            }
        }

        /// <summary>
        /// Reads Closed for GlobalClass.subID rather than for a parameter, so that shared value
        /// must be set to the wanted statement first. A missing row gives null and a NULL column
        /// gives DBNull, and both leave the result false.
        /// </summary>
        public bool isClosed()
        {
            bool Closed = false;
            try
            {
                string strSQL = "SELECT closed FROM " + GlobalClass.tableExtraSubs + " Where SubID = @SubID";
                SqlCeCommand cmd = new SqlCeCommand(strSQL, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("SubID", GlobalClass.subID);
                object o = cmd.ExecuteScalar();
                cmd.Dispose();
                if (o != null && !o.Equals(System.DBNull.Value))
                {
                    Closed = (bool)o;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "newSubID");
            }
            return Closed;
        }

    }
}
