/*
 * Reads and writes the estimate database's settings and company register through SQL Server
 * Compact commands, and shows any failure in a message box instead of throwing it. Quotation
 * texts, analysis constants and bill constants are all columns of the Forms table. They are saved
 * with UPDATEs that have no WHERE clause, so every Forms row gets the same values; office headings
 * are saved the same way on Branch. Getter methods return an open SqlCeDataReader that the caller
 * must read and close, or null when the query fails. Quotation, heading and constant methods take
 * their connection from the caller, while market rates and the company register use connections
 * held in GlobalClass.
 */
using System;
using System.Linq;
using System.Data.SqlServerCe;
using System.Windows.Forms;
using System.Data;

namespace Esta12
{
    class myDataAccessEst
    {
        #region quotations
        /// <summary>
        /// Returns a reader over the three quotation text columns of every Forms row. The caller
        /// owns the reader and must close it. A failed query shows the error and returns null, so
        /// callers must check before calling Read.
        /// </summary>
        public SqlCeDataReader getQuot(SqlCeConnection con)
        {
            SqlCeDataReader cDR = null;

            try
            {
                string strSelect;
                SqlCeCommand myCommand;

                strSelect = "SELECT QTText1, QTText2, QTText4 FROM  Forms";
                myCommand = new SqlCeCommand(strSelect, con);
                cDR = myCommand.ExecuteReader();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "getQuot");
            }
            return cDR;
        }
        /// <summary>
        /// Writes the three texts into every Forms row, because the statement has no WHERE clause.
        /// </summary>
        public void saveQuot(SqlCeConnection con, string qtText1, string qtText2, string qtText4)
        {
            try
            {
                string strSaveQuot = "UPDATE Forms";
                strSaveQuot += " Set QTText1 = @QTText1, QTText2= @QTText2, ";
                strSaveQuot += "QTText4 = @QTText4";
                SqlCeCommand myCommand = new SqlCeCommand(strSaveQuot, con);

                myCommand.Parameters.AddWithValue("QtText1", qtText1);
                myCommand.Parameters.AddWithValue("QtText2", qtText2);
                myCommand.Parameters.AddWithValue("QtText4", qtText4);

                myCommand.ExecuteNonQuery();
                myCommand.Dispose();
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "saveQuot");
            }


        }

        /// <summary>
        /// Sets the market price of one row, found by ID, in a rate table named MarketRates
        /// followed by DBID. It runs on the shared GlobalClass.cnMaster connection, not on a
        /// connection passed in.
        /// </summary>
        public void updateMktPrice(long rID, decimal mktPrice, string DBID)
        {
            try
            {
                SqlCeCommand myCmd;

                // Table names cannot be SQL parameters, so DBID is joined into the command text;
                // allowing only letters and digits keeps spaces, quotes and separators out of it.
                // A null DBID counts as empty and passes the check, because All is true when there
                // are no characters, and the command then targets MarketRates itself.
                if (!(DBID ?? "").All(char.IsLetterOrDigit))
                {
                    MessageBox.Show("Invalid rate table.", "updateMktPrice");
                    return;
                }

                string strUpd;
                string UpdDB;
                UpdDB = "MarketRates" + DBID;
                // Example: DBID "2" and rID 17 give "Update MarketRates2 Set MktPrice = @mktPrice
                // Where ID = @rID" with rID bound to 17. An ID that matches nothing changes no row
                // and shows no message.
                strUpd = "Update " + UpdDB + " Set MktPrice = @mktPrice Where ID = @rID";
                myCmd = new SqlCeCommand(strUpd, GlobalClass.cnMaster);
                myCmd.Parameters.AddWithValue("rID", rID);
                myCmd.Parameters.AddWithValue("mktPrice", mktPrice);
                myCmd.ExecuteNonQuery();
                myCmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "updateMktPrice");
            }
        }

        #endregion

        #region Consts
        #region Branch/Division
        /// <summary>
        /// Returns a reader over all columns of all Branch rows. The caller closes it, and null
        /// comes back if the query fails.
        /// </summary>
        public SqlCeDataReader getBranch(SqlCeConnection con)
        {
            SqlCeDataReader cDR = null;

            try
            {
                string strSelect;
                strSelect = "Select * from Branch";
                SqlCeCommand myCommand = new SqlCeCommand(strSelect, con);
                cDR = myCommand.ExecuteReader();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "getBranch");
            }
            return cDR;

        }
        /// <summary>
        /// Copies every heading field from cb into the Branch table. With no WHERE clause, each
        /// existing row receives the same values, and an empty table stays empty because nothing is
        /// inserted.
        /// </summary>
        public void updateBranch(SqlCeConnection con, clsBranch cb)
        {
            try
            {
                string strUpdate = "";
                strUpdate += "Update Branch Set ";
                strUpdate += "State = @State, ";
                strUpdate += "Branch = @Branch, ";
                strUpdate += "Division = @Division, ";
                strUpdate += "SubDivision = @SubDivision, ";
                strUpdate += "Govt = @Govt, ";
                strUpdate += "Dept = @Dept, ";
                strUpdate += "Doc = @Doc, ";
                strUpdate += "Label1 = @Label1, ";
                strUpdate += "Label2 = @Label2, ";
                // The ShowHeader flag is stored in the UserType column, so code that reads Branch
                // must look for it there.
                strUpdate += "UserType = @ShowHeader ";

                SqlCeCommand myUpdCom = new SqlCeCommand(strUpdate, con);
                myUpdCom.Parameters.AddWithValue("State", cb.State);
                myUpdCom.Parameters.AddWithValue("Branch", cb.Branch);
                myUpdCom.Parameters.AddWithValue("Division", cb.Division);
                myUpdCom.Parameters.AddWithValue("SubDivision", cb.SubDivision);
                myUpdCom.Parameters.AddWithValue("Govt", cb.Govt);
                myUpdCom.Parameters.AddWithValue("Dept", cb.Dept);
                myUpdCom.Parameters.AddWithValue("Doc", cb.Doc);
                myUpdCom.Parameters.AddWithValue("Label1", cb.Label1);
                myUpdCom.Parameters.AddWithValue("Label2", cb.Label2);
                myUpdCom.Parameters.AddWithValue("ShowHeader", cb.ShowHeader);
                myUpdCom.ExecuteNonQuery();
                myUpdCom.Dispose();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "updateBranch");
            }


        }
        #endregion
        #region Analysis Constants
        /// <summary>
        /// Returns a reader over the rate-analysis constants held in Forms. The caller closes it,
        /// and null comes back on failure.
        /// </summary>
        public SqlCeDataReader getAnalConst(SqlCeConnection con)
        {
            SqlCeDataReader cDR = null;

            try
            {
                string strSelect;
                strSelect = "";
                strSelect += "SELECT Misc1Text2, Misc1Text3, ";
                strSelect += "Misc2Text1, Misc2Text2, Misc2Text3, Misc2Text4, ";
                strSelect += "Misc3Text1, Misc3Text2, Misc3Text3, Misc3Text4, ";
                strSelect += "Water, quary, soil, flyash, NITText3, NITText4, preCast, BOM, OHMorth FROM Forms";

                SqlCeCommand myCommand = new SqlCeCommand(strSelect, con);
                cDR = myCommand.ExecuteReader();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "getAnalConst");
            }
            return cDR;
        }
        /// <summary>
        /// Writes the analysis constants from cAC into every Forms row. The two Misc1 values go in
        /// as text and the rest are parsed to decimal first. One unparsable entry therefore throws
        /// before ExecuteNonQuery runs, the message box appears, and none of the constants are
        /// saved.
        /// </summary>
        public void saveAnalConst(SqlCeConnection con, cAnalConst cAC)
        {
            try
            {
                string strUpdate;
                strUpdate = "";
                strUpdate += "Update Forms Set ";
                strUpdate += "Misc1Text2 = @Misc1Text2, ";
                strUpdate += "Misc1Text3 = @Misc1Text3, ";
                strUpdate += "Misc2Text1 = @Misc2Text1, ";
                strUpdate += "Misc2Text2 = @Misc2Text2, ";

                strUpdate += "Misc2Text4 = @Misc2Text4, ";
                strUpdate += "Misc3Text1 = @Misc3Text1, ";
                strUpdate += "Misc3Text2 = @Misc3Text2, ";
                strUpdate += "Misc3Text3 = @Misc3Text3, ";
                strUpdate += "Misc3Text4 = @Misc3Text4, ";
                strUpdate += "NITText3 = @NITText3, ";
                strUpdate += "NITText4 = @NITText4, ";
                strUpdate += "quary = @quary, ";
                strUpdate += "soil = @soil, ";
                strUpdate += "flyash = @flyash, ";
                strUpdate += "preCast = @preCast, ";
                strUpdate += "BOM = @BOM, ";
                strUpdate += "OHMorth = @OHMorth, ";
                strUpdate += "Water = @Water ";


                SqlCeCommand myCommand = new SqlCeCommand(strUpdate, con);
                myCommand.Parameters.AddWithValue("Misc1Text2", cAC.M1T2);
                myCommand.Parameters.AddWithValue("Misc1Text3", cAC.M1T3);
                // decimal.Parse follows the current culture, so the decimal separator typed must
                // match the Windows regional settings.
                myCommand.Parameters.AddWithValue("Misc2Text1", decimal.Parse(cAC.M2T1));
                myCommand.Parameters.AddWithValue("Misc2Text2", decimal.Parse(cAC.M2T2));
                myCommand.Parameters.AddWithValue("Misc2Text4", decimal.Parse(cAC.M2T4));
                myCommand.Parameters.AddWithValue("Misc3Text1", decimal.Parse(cAC.M3T1));
                myCommand.Parameters.AddWithValue("Misc3Text2", decimal.Parse(cAC.M3T2));
                myCommand.Parameters.AddWithValue("Misc3Text3", decimal.Parse(cAC.M3T3));
                myCommand.Parameters.AddWithValue("Misc3Text4", decimal.Parse(cAC.M3T4));
                myCommand.Parameters.AddWithValue("NITText3", decimal.Parse(cAC.NITText3));
                myCommand.Parameters.AddWithValue("NITText4", decimal.Parse(cAC.NITText4));
                // The "0" prefix lets a blank field save as zero: "" is parsed as "0", and "12.5"
                // as "012.5", which is 12.5. A leading minus, as in "-3", becomes "0-3", fails to
                // parse and abandons the whole save. Fields without the prefix still need
                // non-empty numeric text.
                myCommand.Parameters.AddWithValue("quary", decimal.Parse("0" + cAC.quary));
                myCommand.Parameters.AddWithValue("soil", decimal.Parse("0" + cAC.soil));
                myCommand.Parameters.AddWithValue("flyash", decimal.Parse("0" + cAC.flyash));
                myCommand.Parameters.AddWithValue("preCast", decimal.Parse("0" + cAC.preCast));
                myCommand.Parameters.AddWithValue("BOM", decimal.Parse("0" + cAC.BOM));
                myCommand.Parameters.AddWithValue("OHMorth", decimal.Parse("0" + cAC.OHMorth));
                myCommand.Parameters.AddWithValue("Water", decimal.Parse(cAC.Water));

                myCommand.ExecuteNonQuery();
                myCommand.Dispose();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "saveAnalConst");
            }
        }
        #endregion
        #region BillConstants
        /// <summary>
        /// Returns a reader over the bill constants in Forms: SDDeduc, the four Tax columns, five
        /// deduction descriptions with matching percentages, EMD and Misc1Text1. The caller closes
        /// it; null comes back on failure.
        /// </summary>
        public SqlCeDataReader getBillConst(SqlCeConnection con)
        {
            SqlCeDataReader cDR = null;

            try
            {
                string strSelect;

                strSelect = "";
                strSelect += "SELECT SDDeduc, TaxVAT, TaxIT, TaxSCIT, TaxCess, BillDedn1Des, BillDedn2Des, BillDedn3Des, BillDedn4Des, BillDedn5Des, BillDedn1Perc, BillDedn2Perc, BillDedn3Perc, BillDedn4Perc, BillDedn5Perc, EMD, Misc1Text1 ";
                strSelect += "FROM Forms";
                SqlCeCommand myCommand = new SqlCeCommand(strSelect, con);
                cDR = myCommand.ExecuteReader();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "getBillConst");
            }
            return cDR;
        }
        /// <summary>
        /// Saves the bill constants into every Forms row. Descriptions and Misc1Text1 are stored as
        /// text. Every tax, percentage and EMD value goes through decimal.Parse with no default, so
        /// a blank or non-numeric entry raises a FormatException, shows the message and leaves all
        /// columns unchanged.
        /// </summary>
        public void saveBillConst(SqlCeConnection con, clsBillConst cBC)
        {
            try
            {
                string strUpdate;
                strUpdate = "";
                strUpdate += "Update Forms Set ";
                strUpdate += "SDDeduc = @SDDeduc, ";
                strUpdate += "TaxVAT = @TaxVAT, ";
                strUpdate += "TaxIT = @TaxIT, ";
                strUpdate += "TaxSCIT = @TaxSCIT, ";
                strUpdate += "TaxCess = @TaxCess, ";
                strUpdate += "BillDedn1Des = @BillDedn1Des, ";
                strUpdate += "BillDedn2Des = @BillDedn2Des, ";
                strUpdate += "BillDedn3Des = @BillDedn3Des, ";
                strUpdate += "BillDedn4Des = @BillDedn4Des, ";
                strUpdate += "BillDedn5Des = @BillDedn5Des, ";
                strUpdate += "BillDedn1Perc = @BillDedn1Perc, ";
                strUpdate += "BillDedn2Perc = @BillDedn2Perc, ";
                strUpdate += "BillDedn3Perc = @BillDedn3Perc, ";
                strUpdate += "BillDedn4Perc = @BillDedn4Perc, ";
                strUpdate += "BillDedn5Perc = @BillDedn5Perc, ";
                strUpdate += "Misc1Text1 = @Misc1Text1, ";
                strUpdate += "EMD = @EMD ";

                SqlCeCommand myCommand = new SqlCeCommand(strUpdate, con);
                myCommand.Parameters.AddWithValue("SDDeduc", decimal.Parse(cBC.SDDeduc));
                myCommand.Parameters.AddWithValue("TaxVAT", decimal.Parse(cBC.TaxVAT));
                myCommand.Parameters.AddWithValue("TaxIT", decimal.Parse(cBC.TaxIT));
                myCommand.Parameters.AddWithValue("TaxSCIT", decimal.Parse(cBC.TaxSCIT));
                myCommand.Parameters.AddWithValue("TaxCess", decimal.Parse(cBC.TaxCess));
                myCommand.Parameters.AddWithValue("BillDedn1Des", cBC.BillDedn1Des);
                myCommand.Parameters.AddWithValue("BillDedn2Des", cBC.BillDedn2Des);
                myCommand.Parameters.AddWithValue("BillDedn3Des", cBC.BillDedn3Des);
                myCommand.Parameters.AddWithValue("BillDedn4Des", cBC.BillDedn4Des);
                myCommand.Parameters.AddWithValue("BillDedn5Des", cBC.BillDedn5Des);
                myCommand.Parameters.AddWithValue("BillDedn1Perc", decimal.Parse(cBC.BillDedn1Perc));
                myCommand.Parameters.AddWithValue("BillDedn2Perc", decimal.Parse(cBC.BillDedn2Perc));
                myCommand.Parameters.AddWithValue("BillDedn3Perc", decimal.Parse(cBC.BillDedn3Perc));
                myCommand.Parameters.AddWithValue("BillDedn4Perc", decimal.Parse(cBC.BillDedn4Perc));
                myCommand.Parameters.AddWithValue("BillDedn5Perc", decimal.Parse(cBC.BillDedn5Perc));
                myCommand.Parameters.AddWithValue("EMD", decimal.Parse(cBC.EMD));
                myCommand.Parameters.AddWithValue("Misc1Text1", cBC.Misc1Text1);
                myCommand.ExecuteNonQuery();
                myCommand.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "saveBillConst");
            }
        }
        #endregion
        #endregion

        #region Company/Publisher Registration

        /// <summary>
        /// Loads the whole Companies table, sorted by name, into a DataTable held in memory, so the
        /// caller has no reader to close. On failure the message is shown and an empty table with
        /// no columns is returned, never null.
        /// </summary>
        public DataTable getCompanies()
        {
            DataTable cComp = new DataTable();
            try
            {
                DataSet cDS = new DataSet();
                string strSelect;

                strSelect = "SELECT * FROM Companies ORDER BY CompanyName";
                SqlCeDataAdapter myAdapter = new SqlCeDataAdapter(strSelect, GlobalClass.cnsEstimate);
                myAdapter.Fill(cDS);
                myAdapter.Dispose();
                cComp = cDS.Tables[0];
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "getCompanies");
            }
            return cComp;
        }
        /// <summary>
        /// Removes the company with this CompanyID. An unknown ID removes nothing and shows no
        /// message.
        /// </summary>
        public void deleteCompany(long CompanyID)
        {
            try
            {
                string strDel;
                SqlCeCommand myDel;
                strDel = "Delete From Companies Where CompanyID = @CompanyID";

                myDel = new SqlCeCommand(strDel, GlobalClass.cnEstimate);
                myDel.Parameters.AddWithValue("CompanyID", CompanyID);
                myDel.ExecuteNonQuery();
                myDel.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "deleteCompany");
            }
        }

        /// <summary>
        /// Returns a reader over the matching company row, if there is one. Read returns false when
        /// the ID does not exist, and null is returned if the query fails. The caller closes the
        /// reader.
        /// </summary>
        public SqlCeDataReader getCompany(long CompanyID)
        {
            SqlCeDataReader cDR = null;
            try
            {
                SqlCeCommand myComp;
                string strComp;

                strComp = "Select * From Companies Where CompanyID = @CompanyID";
                myComp = new SqlCeCommand(strComp, GlobalClass.cnEstimate);
                myComp.Parameters.AddWithValue("CompanyID", CompanyID);
                cDR = myComp.ExecuteReader();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "getCompany");
            }
            return cDR;
        }
        /// <summary>
        /// Changes the name, address and phone of the company with this CompanyID. CompanyType and
        /// any other columns keep their values.
        /// </summary>
        public void updateCompany(cCompany compny, long CompanyID)
        {
            try
            {
                string strSave;
                SqlCeCommand myUpd;

                strSave = "update Companies Set CompanyName = @CompanyName, Address = @Address, Phone = @Phone " +
                    " Where CompanyID = @CompanyID";
                myUpd = new SqlCeCommand(strSave, GlobalClass.cnEstimate);
                myUpd.Parameters.AddWithValue("CompanyID", CompanyID);
                myUpd.Parameters.AddWithValue("CompanyName", compny.CompanyName);
                myUpd.Parameters.AddWithValue("Address", compny.CompanyAddress);
                myUpd.Parameters.AddWithValue("Phone", compny.CompanyPhone);
                myUpd.ExecuteNonQuery();
                myUpd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "updateCompany");
            }
        }
        /// <summary>
        /// Inserts a company with CompanyType fixed to "C"; no CompanyID value is supplied by this
        /// statement.
        /// </summary>
        public void addCompany(cCompany compny)
        {
            try
            {
                string strSave;
                SqlCeCommand myCom;

                strSave = "Insert Into Companies (CompanyName, Address, Phone, CompanyType) Values " +
                    " (@CompanyName, @Address, @phone, @CompanyType)";
                myCom = new SqlCeCommand(strSave, GlobalClass.cnEstimate);
                myCom.Parameters.AddWithValue("CompanyName", compny.CompanyName);
                myCom.Parameters.AddWithValue("Address", compny.CompanyAddress);
                myCom.Parameters.AddWithValue("Phone", compny.CompanyPhone);
                myCom.Parameters.AddWithValue("CompanyType", "C");
                myCom.ExecuteNonQuery();
                myCom.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "addCompany");
            }
        }
        /// <summary>
        /// Counts the companies whose name equals compny.CompanyName and returns true when there is
        /// at least one. Any error shows a message and returns false, so a failed check looks the
        /// same as an unused name.
        /// </summary>
        public bool CompanyExists(cCompany compny)
        {
            bool blnExists = false;

            try
            {
                int i = 0;
                string strCheck = "Select Count(*) Cnt From Companies ";

                strCheck += "Where CompanyName = @Name ";
                SqlCeCommand myCheck = new SqlCeCommand(strCheck, GlobalClass.cnEstimate);
                myCheck.Parameters.AddWithValue("Name", compny.CompanyName);
                i = Convert.ToInt16(myCheck.ExecuteScalar());
                myCheck.Dispose();
                if (i > 0) { blnExists = true; }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CompanyExists");
            }
            return blnExists;
        }
        #endregion
    }
}
