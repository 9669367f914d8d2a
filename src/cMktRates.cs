/*
 * Reads and writes location rows and their per-material market rates in SQL Server Compact tables
 * whose names end in GlobalClass.DBID. Most calls go through the shared GlobalClass.cnMaster
 * connection. Adding a location inserts it, finds its LocID again by name, then seeds one
 * MarketRates row per material at that material's Price. Deleting removes the location row and
 * then its rate rows. Callers list locations, pick a LocID, list its rates (optionally by material
 * type) and write edited values back by rate row ID. Only locationExists catches errors itself;
 * every other method rethrows them to the caller.
 */
using System;

using System.Data;
using System.Data.SqlServerCe;
using System.Windows.Forms;


namespace Esta12
{
    class cMktRates
    {
        /// <summary>
        /// Counts rows whose name matches exactly, and any count above zero gives true. If anything
        /// fails, the message appears in a box titled LocationExists and false is returned, so a
        /// failed check looks like a missing location.
        /// </summary>
        public bool locationExists(string locName)
        {
            bool tReturn = false;
            try
            {
                string strQuerry = "Select Count(*) CustCnt From Locations" + GlobalClass.DBID + " Where LocName = @LocName";
                SqlCeCommand cmd = new SqlCeCommand(strQuerry, GlobalClass.cnMaster);

                cmd.Parameters.AddWithValue("LocName", locName);
                object cnt = cmd.ExecuteScalar();
                cmd.Dispose();

                if (Convert.ToInt16(cnt.ToString()) > 0)
                {
                    tReturn = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "LocationExists");
            }

            return tReturn;
        }

        /// <summary>
        /// ExecuteScalar returns null when no row matches, so LocID.ToString() then throws. Callers
        /// should confirm the name with locationExists first.
        /// </summary>
        public Int64 getLocationID(string locName)
        {
            try
            {
                DataSet dsData = new DataSet();
                string strQuerry = "SELECT LocID FROM Locations" + GlobalClass.DBID + " Where LocName = @locName";

                SqlCeCommand cmd = new SqlCeCommand(strQuerry, GlobalClass.cnMaster);
                cmd.Parameters.AddWithValue("LocName", locName);
                object LocID = cmd.ExecuteScalar();
                cmd.Dispose();

                Int64 tReturn = 0;
                tReturn = Convert.ToInt64(LocID.ToString());

                return tReturn;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Returns the first table of a fresh DataSet with LocID and LocName sorted by name; it has
        /// no rows when no locations exist.
        /// </summary>
        public DataTable getLocations()
        {
            try
            {
                DataSet dsData = new DataSet();
                string cmdSel = "SELECT [LocID], [LocName] FROM Locations" + GlobalClass.DBID + " ORDER BY [LocName]";
                SqlCeDataAdapter addItm = new SqlCeDataAdapter(cmdSel, GlobalClass.cnMaster);
                addItm.Fill(dsData);
                addItm.Dispose();

                return dsData.Tables[0];
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Renames by LocID only. An unknown ID changes no rows, and this method does not check
        /// whether the new name is already used.
        /// </summary>
        public void updateLoc(Int64 locID, string locName)
        {
            try
            {
                SqlCeCommand cmd;
                string strQuerry = "Update Locations" + GlobalClass.DBID + " Set LocName = @LocName Where LocID = @LocID";

                cmd = new SqlCeCommand(strQuerry, GlobalClass.cnMaster);
                cmd.Parameters.AddWithValue("LocID", locID);
                cmd.Parameters.AddWithValue("LocName", locName);
                cmd.ExecuteNonQuery();
                cmd.Dispose();


            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The new LocID is found by selecting on the name just inserted. Names must be unique for
        /// that lookup to return the new row and not an older one.
        /// </summary>
        public void addLoc(string locName)
        {
            try
            {
                SqlCeCommand cmd;
                string strQuerry = "Insert Into Locations" + GlobalClass.DBID + " (LocName) Values (@LocName)";
                cmd = new SqlCeCommand(strQuerry, GlobalClass.cnMaster);
                cmd.Parameters.AddWithValue("LocName", locName);
                cmd.ExecuteNonQuery();
                cmd.Dispose();

                //Get the locID
                strQuerry = "Select LocID From Locations" + GlobalClass.DBID + " Where LocName = @LocName";
                cmd = new SqlCeCommand(strQuerry, GlobalClass.cnMaster);
                cmd.Parameters.AddWithValue("LocName", locName);
                object val = cmd.ExecuteScalar();
                Int64 LocID = Int64.Parse(val.ToString());
                cmd.Dispose();

                // Seeds the rate rows for the new location. If seeding throws, the inserted
                // location row remains.
                addMktRates(LocID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs the location delete and then the MarketRates delete as two separate commands with
        /// no transaction, always in that order.
        /// </summary>
        public void delLoc(Int64 LocID)
        {
            try
            {
                SqlCeCommand cmd;
                string strQuerry = "Delete From Locations" + GlobalClass.DBID + " Where LocID = @LocID";
                cmd = new SqlCeCommand(strQuerry, GlobalClass.cnMaster);
                cmd.Parameters.AddWithValue("LocID", LocID);
                cmd.ExecuteNonQuery();
                cmd.Dispose();

                //Delete MarketRates Also
                strQuerry = "Delete From MarketRates" + GlobalClass.DBID + " Where LocID = @LocID";
                cmd = new SqlCeCommand(strQuerry, GlobalClass.cnMaster);
                cmd.Parameters.AddWithValue("LocID", LocID);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Joins each rate row to its material, so one row holds the material name, units and base
        /// Price beside this location's MktPrice, BP, Discount, ED, VAT and rate row ID. Typ 0
        /// returns every type; Typ 2 adds "And Type = 2".
        /// </summary>
        public DataTable getMarketRates(Int64 locID, byte Typ)
        {
            DataTable result;

            try
            {
                DataSet dsData = new DataSet();

                string cmdSel;
                cmdSel = "";
                cmdSel += "Select R.MatID, M.MatName, M.NUnit, M.Unit, M.Price, R.MktPrice, R.ID, R.BP, R.Discount, R.ED, R.VAT ";
                cmdSel += "From Materials" + GlobalClass.DBID + " M Inner Join MarketRates" + GlobalClass.DBID + " R On R.MatID = M.MatID ";

                // locID and Typ are numeric types, so their text is added to the query directly
                // rather than as parameters.
                cmdSel += "Where LocID =" + locID.ToString();

                if (Typ > 0)
                    cmdSel += " And Type = " + Typ.ToString();

                // For DBID "Morth", MatIDs sort as stored. Otherwise they are cast to int, so for
                // example 10 sorts after 9, not before it.
                if (GlobalClass.DBID == "Morth")
                    cmdSel += " Order By R.matid ";
                else
                    cmdSel += " Order By cast(R.matid as int)";

                SqlCeDataAdapter addItm = new SqlCeDataAdapter(cmdSel, GlobalClass.cnMaster);
                addItm.Fill(dsData);
                addItm.Dispose();

                result = dsData.Tables[0];
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return result;
        }

        /// <summary>
        /// Adds one MarketRates row for every material, setting LocID and copying DBID and MatId,
        /// with both MktPrice and BP starting at the material's Price. Discount, ED, VAT and ID are
        /// not set here. Filling the adapter first loads the table's columns and this location's
        /// rows, so the command builder can build the insert and Update sends only the new rows.
        /// </summary>
        private void addMktRates(Int64 LocID)
        {
            try
            {
                string cmdSel = "Select * From MarketRates" + GlobalClass.DBID + " Where LocID = " + LocID.ToString();
                // This adapter runs on GlobalClass.cnsMaster, while the material reader below uses
                // GlobalClass.cnMaster.
                SqlCeDataAdapter addItm = new SqlCeDataAdapter(cmdSel, GlobalClass.cnsMaster);
                SqlCeCommandBuilder makeCmd = new SqlCeCommandBuilder(addItm);

                DataSet dsmktData = new DataSet();
                addItm.Fill(dsmktData, "MarketRates");

                cmdSel = "Select DBID, MatID, Price From Materials" + GlobalClass.DBID;

                using (SqlCeCommand cmdGetMatRate = new SqlCeCommand(cmdSel, GlobalClass.cnMaster))
                using (SqlCeDataReader dbData = cmdGetMatRate.ExecuteReader())
                while (dbData.Read())
                {
                    //Add new Rows
                    DataRow drx = dsmktData.Tables[0].NewRow();
                    drx["LocID"] = LocID;
                    drx["DBID"] = dbData["DBID"];
                    drx["MatId"] = dbData["MatId"];
                    drx["MktPrice"] = dbData["Price"];
                    drx["BP"] = dbData["Price"];
                    dsmktData.Tables[0].Rows.Add(drx);
                }

                addItm.Update(dsmktData, "MarketRates");
                addItm.Dispose();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Overwrites all five editable values of one MarketRates row, chosen by its ID (the R.ID
        /// column from getMarketRates). An ID with no matching row changes nothing.
        /// </summary>
        public void updateMktPrice(Int64 rID, decimal mktPrice, decimal BP, decimal Discount, decimal ED, decimal VAT)
        {
            try
            {
                SqlCeCommand cmd;
                string strQuerry = "Update MarketRates" + GlobalClass.DBID + " Set MktPrice = @mktPrice, BP = @BP, Discount = @Discount, ED = @ED, VAT = @VAT Where ID = @rID";

                cmd = new SqlCeCommand(strQuerry, GlobalClass.cnMaster);
                cmd.Parameters.AddWithValue("rID", rID);
                cmd.Parameters.AddWithValue("mktPrice", mktPrice);
                cmd.Parameters.AddWithValue("BP", BP);
                cmd.Parameters.AddWithValue("Discount", Discount);
                cmd.Parameters.AddWithValue("ED", ED);
                cmd.Parameters.AddWithValue("VAT", VAT);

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
