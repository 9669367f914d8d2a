/*
 * Builds the row sets behind the printed reports by composing SQL text and filling DataSets from
 * two SQL Server Compact sources: a master database whose table names end in a schedule
 * identifier, and the current estimate database. Most estimate queries share three switches.
 * GlobalClass.Abc picks which serial number column is shown as SLNo. Order equal to "O" sorts by
 * ItemNo then ID instead of SortID. The sub-head flag read by showSubHead narrows which GorI
 * values are kept. Every public method catches its own exceptions, shows the message in a box
 * titled with a method name, and returns the DataSet as it stands, which may be empty. JustStatus
 * is the only calculation; it fills the public decimal fields and overallText as side effects, so
 * those fields hold meaningful values only after it has run.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;

namespace Esta12
{
    /// <summary>
    /// Opens no connection of its own. Each call reads GlobalClass for connection strings, the open
    /// estimate connection, the current estimate and sub-estimate, and the table names, so a result
    /// depends on what those globals hold at the moment of the call.
    /// </summary>
    class cReport
    {
        /// <summary>
        /// Formula text for the overall justified amount. It stays empty until JustStatus reaches
        /// its last step, and an exception earlier in JustStatus leaves it unchanged.
        /// </summary>
        public string overallText = "";
        /// <summary>
        /// Cost index percentage, copied by JustStatus from the CostIndxPerc column of the
        /// formatting row.
        /// </summary>
        public decimal pCIPerc;
        /// <summary>
        /// Cost index amount that JustStatus adds to both the estimated total and the GorI 5 total.
        /// </summary>
        public decimal pCIPart;
        /// <summary>
        /// TotAftCI exactly as stored in the formatting row, kept beside pTotAftCIPart, which
        /// JustStatus computes from item sums.
        /// </summary>
        public decimal pTotAftCI;
        /// <summary>
        /// Estimated total of items with Special = 0 and Just = 1, plus the cost index amount; for
        /// example, 95,000 plus 5,000 gives 100,000.
        /// </summary>
        public decimal pTotAftCIPart;
        /// <summary>
        /// Sum of JustAmount over items with Special = 0 and Just = 1, set by JustStatus and used
        /// as the numerator of both its percentage and its overall formula.
        /// </summary>
        public decimal curJustTot;
        /// <summary>
        /// Sum of OriginalAmount over the same items as curJustTot, saved before the cost index is
        /// added.
        /// </summary>
        public decimal curEstTotOnly;

        /// <summary>
        /// Reads master items with SRItem = 0 from the Items table of the given schedule, in SortID
        /// order, with the narrow column set. DBID is joined straight onto the table name. A value
        /// that names no table makes Fill fail; the message is shown and an empty DataSet is
        /// returned.
        /// </summary>
        public DataSet GetMasterNSItems2XL(string DBID)
        {
            DataSet retDS = new DataSet();

            try
            {
                 string selectSql = "SELECT ItemID, EFDescr, NUnit, EUnit, Price, GOrI FROM Items" + DBID ;
                 selectSql += " Where SRItem = 0 ";
                 selectSql += " Order By SortID";

                // The adapter is given a connection string rather than a connection, so it opens
                // and closes its own connection around Fill.
                SqlCeDataAdapter objCommand = new SqlCeDataAdapter(selectSql, GlobalClass.cnsMaster);
                objCommand.Fill(retDS, "Items");
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "GetMasterNSItems2XL");
            }
            return retDS;
        }

        /// <summary>
        /// Selects the same SRItem = 0 rows with more columns and no ORDER BY, so row order is
        /// whatever the engine returns. The constant 'N.S.Items' in pHead labels every row with the
        /// same heading.
        /// </summary>
        public DataSet GetMasterNSItems(string DBID)
        {
            DataSet retDS = new DataSet();

            try
            {
                string selectSql = "SELECT DBID, SortID, ItemID, EFDescr, NUnit, EUnit, Price, GroupID, 'N.S.Items' pHead FROM Items" + DBID ;
                selectSql += " Where SRItem = 0";
                SqlCeDataAdapter objCommand = new SqlCeDataAdapter(selectSql, GlobalClass.cnsMaster);
                objCommand.Fill(retDS, "Items");
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "GetMasterNSItems");
            }
            return retDS;
        }

        /// <summary>
        /// Reads master items labelled 'S.R.Items': either all of them, or those whose SortID lies
        /// between idFrom and idTo, both ends included. When showAll is true the bounds are ignored
        /// and no parameters are added. A null bound is sent as an empty string.
        /// </summary>
        public DataSet GetMasterItems(string DBID, string idFrom, string idTo, bool showAll)
        {
            DataSet retDS = new DataSet();

            try
            {
                string selectSql = "SELECT DBID, SortID, ItemID, EFDescr, NUnit, EUnit, Price, GroupID, 'S.R.Items' pHead FROM Items" + DBID ;
                // The WHERE clause here and the parameters below are guarded by the same flag.
                // Changing one without the other leaves the query with a placeholder that has no
                // value, or a value that has no placeholder.
                if (! showAll)
                { selectSql += " Where SortID >= @idFrom And SortID <= @idTo"; }
                SqlCeDataAdapter objCommand = new SqlCeDataAdapter(selectSql, GlobalClass.cnsMaster);
                if (! showAll)
                {
                    objCommand.SelectCommand.Parameters.AddWithValue("@idFrom", idFrom ?? string.Empty);
                    objCommand.SelectCommand.Parameters.AddWithValue("@idTo", idTo ?? string.Empty);
                }
                objCommand.Fill(retDS, "Items");
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "GetMasterItems");
            }
            return retDS;
        }

        /// <summary>
        /// Joins master materials to their market rates for one location. Because of the inner
        /// join, only materials that have a rate row appear. The location filter always applies;
        /// the MatID range, inclusive at both ends, applies only when showAll is false.
        /// </summary>
        public DataSet GetMasterMktRates(string DBID, string LocID, string idFrom, string idTo, bool showAll)
        {
            DataSet retDS = new DataSet();

            try
            {
                string selectSql = ""; 
                selectSql += "Select R.DBID, R.MatID, M.MatName, M.NUnit, M.Unit, M.Price, R.MktPrice, R.BP, R.Discount, R.ED, R.VAT ";
                selectSql += "From Materials" + DBID + " M Inner Join MarketRates" + DBID + " R On R.MatID = M.MatID ";
                selectSql += " Where LocID = @LocID"; 

                if (! showAll)
                { selectSql += " And R.MatID between @idFrom and @idTo"; }
                SqlCeDataAdapter objCommand = new SqlCeDataAdapter(selectSql, GlobalClass.cnsMaster);
                // LocID is bound unconditionally because its clause is always in the text; a null
                // LocID is sent as an empty string.
                objCommand.SelectCommand.Parameters.AddWithValue("@LocID", LocID ?? string.Empty);
                if (! showAll)
                {
                    objCommand.SelectCommand.Parameters.AddWithValue("@idFrom", idFrom ?? string.Empty);
                    objCommand.SelectCommand.Parameters.AddWithValue("@idTo", idTo ?? string.Empty);
                }
                objCommand.Fill(retDS, "Materials");
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "GetMasterMktRates");
            }
            return retDS;
        }

        /// <summary>
        /// Reads master materials, optionally limited to a MatID range, ordered by MatID. For the
        /// "Morth" schedule MatID is compared and sorted as text. For every other schedule it is
        /// cast to int, so IDs come out as 2, 9, 10 rather than the text order 10, 2, 9. A MatID
        /// that cannot be cast makes the query fail, and the catch returns an empty DataSet.
        /// </summary>
        public DataSet GetMasterMaterials(string DBID, string idFrom, string idTo, bool showAll)
        {
            DataSet retDS = new DataSet();

            try
            {
                string selectSql = "SELECT DBID, MatID, MatName, NUnit, Unit, Price, Type, SRItem, NAUnit From Materials" + DBID;
                if (!showAll)
                {
                    // The branch tests GlobalClass.DBID, not the DBID argument used in the table
                    // name. The range clause and the ORDER BY below test the same global, so text
                    // comparison and text ordering always go together.
                    if (GlobalClass.DBID == "Morth")
                    { selectSql += " Where MatID between @idFrom and @idTo"; }
                    else
                    { selectSql += " Where Cast(MatID as int) between @idFrom and @idTo"; }                    
                }

                if (GlobalClass.DBID == "Morth")
                { selectSql += " Order By matid "; }
                else
                { selectSql += " Order By cast(matid as int)"; }

                SqlCeDataAdapter objCommand = new SqlCeDataAdapter(selectSql, GlobalClass.cnsMaster);
                // Bound only when the range clause was added above, with nulls sent as empty
                // strings.
                if (!showAll)
                {
                    objCommand.SelectCommand.Parameters.AddWithValue("@idFrom", idFrom ?? string.Empty);
                    objCommand.SelectCommand.Parameters.AddWithValue("@idTo", idTo ?? string.Empty);
                }
                objCommand.Fill(retDS, "Materials");
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "GetMasterMaterials");
            }
            return retDS;
        }

        /// <summary>
        /// Reads SHead from EstNames on cnEstCurrent, which must already be open because
        /// ExecuteReader is called on it directly. Returns the value from the last row read. It
        /// returns false when the table has no rows or when reading fails; a failure also shows a
        /// message.
        /// </summary>
        private bool showSubHead(long EstID)
        {
            bool retBool = false;
            try
            {
                string selectSql = "Select SHead From EstNames";
                SqlCeDataReader objReader;
                using (SqlCeCommand objCommand = new SqlCeCommand(selectSql, GlobalClass.cnEstCurrent))
                using (objReader = objCommand.ExecuteReader())
                {
                    while (objReader.Read())
                    {
                        // The cast needs a non-null boolean. A NULL value throws, retBool keeps its
                        // earlier value, and the catch shows the message.
                        retBool = (bool)objReader["SHead"];
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "showSubHead");
            }
            return retBool;
        }

        /// <summary>
        /// Builds the agreement schedule from EstItems joined to EstNames. AgreedPrice and
        /// AgreedAmount are returned under the names OriginalPrice and OriginalAmount, so the rows
        /// carry the same column names as the estimate queries. GorI 0 and 1 are dropped when the
        /// sub-head flag is set or the order mode is "O"; otherwise 0 to 5 and 50 are kept.
        /// </summary>
        public DataSet GetSchd4Agreement()
        {
            DataSet retDS = new DataSet();

            try
            {
                long EstID = GlobalClass.EstID;
                bool SHead = showSubHead(EstID);

                string selectSql = "";

                // SLNoAbc is renamed to SLNo, so the result always has one SLNo column whatever
                // the Abc setting.
                if (GlobalClass.Abc)
                { selectSql += "SELECT I.SLNoAbc SLNo, "; }
                else
                { selectSql += "SELECT I.SLNo, "; }

                selectSql += "N.EstID, N.EstName, N.EstDesc, I.ItemId, EFDescr Descr, I.NUnit, I.EUnit, I.Qty, I.AgreedPrice OriginalPrice, I.AgreedAmount OriginalAmount,  ";
                selectSql += "I.SortId, I.DBID, I.Special, I.GorI, I.Lead, I.LeadUnit ";
                selectSql += "FROM EstItems AS I INNER JOIN ";
                selectSql += "EstNames AS N ON I.EstID = N.EstID ";
                if (SHead || GlobalClass.Order.Equals("O"))
                { selectSql += " Where GorI in (2,3,4,5,50) "; }
                else 
                { selectSql += " Where GorI in (0,1,2,3,4,5,50) "; }
              
                // In order mode "O", rows within an ItemNo follow the row ID instead of SortID.
                if (GlobalClass.Order.Equals("O"))
                { selectSql += " ORDER BY ItemNo, ID"; }
                else                
                { selectSql += " ORDER BY ItemNo, SortID"; }

                SqlCeDataAdapter objCommand = new SqlCeDataAdapter(selectSql, GlobalClass.cnsEstCurrent);
                objCommand.Fill(retDS, "vDetEst");

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "GetSchd4Agreement");
            }
            return retDS;
        }
        /// <summary>
        /// Detailed estimate: item rows together with the totals chain from EstNames (cost index,
        /// contingency, department charge, rounded total and amount in words). The join repeats
        /// these totals on every row. Without the sub-head flag and outside order mode "O" there is
        /// no WHERE clause, so every item row is returned.
        /// </summary>
        public DataSet GetDetEst()
        {
            DataSet retDS = new DataSet();

            try
            {
                long EstID = GlobalClass.EstID;
                bool SHead = showSubHead(EstID);

                string selectSql = "";

                if (GlobalClass.Abc)
                { selectSql += "SELECT I.SLNoAbc SLNo, "; }
                else
                { selectSql += "SELECT I.SLNo, "; }


                selectSql += "N.EstName, N.EstDesc, I.ItemId, EFDescr Descr, I.NUnit, I.EUnit, I.Qty, I.OriginalPrice, I.OriginalAmount, N.CostIndxPerc, N.CostIndxVal, N.TotAftCI, N.ContPerc, N.ContVal, N.TotAftCont, ";
                selectSql += "N.DeptPerc, N.DeptVal, N.WCText, strWords InWords, I.SortId, I.DBID, I.Special, I.GorI, N.TotAftDept, N.TotAfterRound, I.Lead, I.LeadUnit, I.OrgAmtText ";
                selectSql += "FROM EstItems AS I INNER JOIN ";
                selectSql += "EstNames AS N ON I.EstID = N.EstID ";
                // GorI greater than 1 drops both 0 and 1 in one test.
                if (SHead || GlobalClass.Order.Equals("O"))
                { selectSql += " Where GorI > 1 "; }

                if (GlobalClass.Order.Equals("O"))
                { selectSql += " ORDER BY ItemNo, ID"; }
                else                
                { selectSql += " ORDER BY ItemNo, SortID"; }

                SqlCeDataAdapter objCommand = new SqlCeDataAdapter(selectSql, GlobalClass.cnsEstCurrent);
                objCommand.Fill(retDS, "vDetEst");

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "GetDetEst");
            }
            return retDS;
        }

        /// <summary>
        /// Same columns as GetDetEst, read from EstItems1 and limited to the current sub-estimate.
        /// GlobalClass.subID is written into the SQL text rather than bound as a parameter.
        /// </summary>
        public DataSet GetSubEst()
        {
            DataSet retDS = new DataSet();

            try
            {
                long EstID = GlobalClass.EstID;
                bool SHead = showSubHead(EstID);

                string selectSql = "";

                if (GlobalClass.Abc)
                { selectSql += "SELECT I.SLNoAbc SLNo, "; }
                else
                { selectSql += "SELECT I.SLNo, "; }


                selectSql += "N.EstName, N.EstDesc, I.ItemId, EFDescr Descr, I.NUnit, I.EUnit, I.Qty, I.OriginalPrice, I.OriginalAmount, N.CostIndxPerc, N.CostIndxVal, N.TotAftCI, N.ContPerc, N.ContVal, N.TotAftCont, ";
                selectSql += "N.DeptPerc, N.DeptVal, N.WCText, strWords InWords, I.SortId, I.DBID, I.Special, I.GorI, N.TotAftDept, N.TotAfterRound, I.Lead, I.LeadUnit, I.OrgAmtText ";
                selectSql += "FROM EstItems1 AS I INNER JOIN ";
                selectSql += "EstNames AS N ON I.EstID = N.EstID ";
                selectSql += "Where I.SubID = " + GlobalClass.subID;
                // Begins with And because the sub-estimate filter has already opened the WHERE
                // clause.
                if (SHead || GlobalClass.Order.Equals("O"))
                { selectSql += " And GorI > 1 "; }
		
                // Same ordering rule as the other estimate queries: ItemNo first, then ID in order
                // mode "O" or SortID otherwise.
                if (GlobalClass.Order.Equals("O"))
                { selectSql += " ORDER BY ItemNo, ID"; }
                else                
                { selectSql += " ORDER BY ItemNo, SortID"; }

                SqlCeDataAdapter objCommand = new SqlCeDataAdapter(selectSql, GlobalClass.cnsEstCurrent);
                objCommand.Fill(retDS, "vDetEst");

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "GetSubEst");
            }
            return retDS;
        }

        /// <summary>
        /// Sub-estimate items from EstItems1 with their measurement lines from EstItemsQM, matched
        /// on SubID, ItemID and ItemIn. The left join keeps an item that has no measurement lines,
        /// with its M columns null. An item with several lines appears once for each line. M.Qty is
        /// renamed MQty to keep it apart from the item quantity.
        /// </summary>
        public DataSet GetSubEstA()
        {
            DataSet retDS = new DataSet();

            try
            {
                long EstID = GlobalClass.EstID;
                bool SHead = showSubHead(EstID);

                string selectSql = "";

                if (GlobalClass.Abc)
                { selectSql += "SELECT I.SLNoAbc SLNo, "; }
                else
                { selectSql += "SELECT I.SLNo, "; }


                selectSql += "N.EstName, N.EstDesc, I.ItemId, EFDescr Descr, I.NUnit, I.EUnit, I.Qty, I.OriginalPrice, I.OriginalAmount,  ";
                selectSql += "I.SortId, I.DBID, I.Special, I.GorI,  ";
                selectSql += "I.Lead, I.LeadUnit, I.OrgAmtText, M.Descr MDescr, M.L, M.B, M.H, M.W, M.Qty MQty, I.SubID, M.Num, I.MeasurYN ";
                selectSql += "FROM EstItems1 AS I INNER JOIN  ";
                selectSql += "EstNames AS N ON I.EstID = N.EstID Left JOIN EstItemsQM M On ";
                selectSql += "I.SubID = M.SubID And I.ItemID = M.ItemID And I.ItemIn = M.ItemIN ";
                if (SHead || GlobalClass.Order.Equals("O"))
                { selectSql += " Where I.GorI > 1 "; }

                if (GlobalClass.Order.Equals("O"))
                { selectSql += " ORDER BY I.ItemNo, I.ID"; }
                else                
                { selectSql += " ORDER BY I.ItemNo, I.SortID"; }

                SqlCeDataAdapter objCommand = new SqlCeDataAdapter(selectSql, GlobalClass.cnsEstCurrent);
                objCommand.Fill(retDS, "vDetEst");

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "GetSubEstA");
            }
            return retDS;
        }

        /// <summary>
        /// Item rows carrying HFDescr as PriceInWords, StrCIndex as InWords and the rounded grand
        /// total GTotalRound. GorI above 60 is always excluded. GorI 0 and 1 are excluded as well
        /// when the sub-head flag is set or the order mode is "O".
        /// </summary>
        public DataSet GetDetNit()
        {
            DataSet retDS = new DataSet();

            try
            {
                long EstID = GlobalClass.EstID;
                bool SHead = showSubHead(EstID);

                string selectSql = "";

                if (GlobalClass.Abc)
                { selectSql += "SELECT I.SLNoAbc SLNo, "; }
                else
                { selectSql += "SELECT I.SLNo, "; }


                selectSql += "N.EstID, N.EstName, N.EstDesc, I.ItemId, I.EFDescr Descr, I.NUnit, I.EUnit, I.Qty, ";
                selectSql += "I.OriginalPrice, HFDescr PriceInWords, I.OriginalAmount, StrCIndex AS InWords, I.SortId, I.DBID, I.Special, I.GorI, N.GTotalRound, I.Lead, I.LeadUnit ";
                selectSql += "FROM EstItems AS I INNER JOIN EstNames AS N ON I.EstID = N.EstID";
                if (SHead || GlobalClass.Order.Equals("O"))
                { selectSql += " Where GorI > 1 And GorI <= 60 "; }
                else
                { selectSql += " Where GorI <= 60 "; }


                if (GlobalClass.Order.Equals("O"))
                { selectSql += " ORDER BY ItemNo, ID"; }
                else                
                { selectSql += " ORDER BY ItemNo, SortID"; }

                SqlCeDataAdapter objCommand = new SqlCeDataAdapter(selectSql, GlobalClass.cnsEstCurrent);
                objCommand.Fill(retDS, "vDetNit");


            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "GetDetNit");
            }
            return retDS;
        }

        /// <summary>
        /// Per-item breakdown columns Material, Labour, Machinery, Carriage, Others, A to E and
        /// TotalML. The rows go into a table named vDetTender, the same name GetDetTender uses.
        /// </summary>
        public DataSet GetMLSummary()
        {
            DataSet retDS = new DataSet();

            try
            {
                string selectSql = "";

                if (GlobalClass.Abc)
                { selectSql += "SELECT I.SLNoAbc SLNo, "; }
                else
                { selectSql += "SELECT I.SLNo, "; }


                selectSql += "N.EstID, N.EstName, N.EstDesc, I.ItemId, I.EFDescr AS Descr, I.NUnit, I.EUnit, I.Qty,  I.SortId, I.DBID, I.Special, I.GorI, I.Lead, I.LeadUnit, I.Material, I.Labour, I.Machinery, I.Carriage, I.Others, I.A, I.B, I.C, I.D, I.E, I.TotalML ";
                selectSql += "FROM EstItems AS I INNER JOIN EstNames AS N ON I.EstID = N.EstID";
                long EstID = GlobalClass.EstID;
                // Only the sub-head flag chooses the GorI set here: 2 to 5 with it, 1 to 5
                // without. The order mode still affects the sort.
                Boolean SHead = showSubHead(EstID);

                if (SHead)
                { selectSql += " Where GorI In (2,3,4,5) "; }
                else
                { selectSql += " Where GorI In (1,2,3,4,5) "; }

                if (GlobalClass.Order.Equals("O"))
                { selectSql += " ORDER BY ItemNo, ID"; }
                else                
                { selectSql += " ORDER BY ItemNo, SortID"; }

                SqlCeDataAdapter objCommand = new SqlCeDataAdapter(selectSql, GlobalClass.cnsEstCurrent);
                objCommand.Fill(retDS, "vDetTender");


            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "GetMLSummary");
            }
            return retDS;
        }

        /// <summary>
        /// Tender schedule rows with quantities but no prices. GorI is limited to 50 and below, and
        /// to values above 1 when the sub-head flag is set or the order mode is "O".
        /// </summary>
        public DataSet GetDetTender()
        {
            DataSet retDS = new DataSet();

            try
            {
                string selectSql = "";

                if (GlobalClass.Abc)
                { selectSql += "SELECT I.SLNoAbc SLNo, "; }
                else
                { selectSql += "SELECT I.SLNo, "; }


                selectSql += "N.EstID, N.EstName, N.EstDesc, I.ItemId, I.EFDescr AS Descr, I.NUnit, I.EUnit, I.Qty,  I.SortId, I.DBID, I.Special, I.GorI, I.Lead, I.LeadUnit ";
                selectSql += "FROM EstItems AS I INNER JOIN EstNames AS N ON I.EstID = N.EstID";
                long EstID = GlobalClass.EstID;
                Boolean SHead = showSubHead(EstID);

                if (SHead || GlobalClass.Order.Equals("O"))
                { selectSql += " Where GorI > 1 And GorI <= 50 "; }
                else
                { selectSql += " Where GorI <= 50 "; }

                if (GlobalClass.Order.Equals("O"))
                { selectSql += " ORDER BY ItemNo, ID"; }
                else                
                { selectSql += " ORDER BY ItemNo, SortID"; }

                SqlCeDataAdapter objCommand = new SqlCeDataAdapter(selectSql, GlobalClass.cnsEstCurrent);
                objCommand.Fill(retDS, "vDetTender");


            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "GetDetTender");
            }
            return retDS;
        }

        /// <summary>
        /// Measurement lines for one ItemIN within the current sub-estimate, read from the item
        /// table named by GlobalClass.tableEstItems. Measurements are matched on DBID, ItemID and
        /// Occurs. Only rows with MeasurYN = 1 and Special = 0 are kept. Numeric measurement values
        /// are cast to nvarchar so every dimension arrives as text, and M.Qty becomes Qty1 beside
        /// the item's Qty.
        /// </summary>
        public DataSet GetMeasure(byte ItemIN)
        {
            DataSet retDS = new DataSet();

            try
            {
                long EstID = GlobalClass.EstID;
                bool SHead = showSubHead(EstID);
                string selectSql = "";

                if (GlobalClass.Abc)
                { selectSql += "SELECT I.SLNoAbc SLNo, "; }
                else
                { selectSql += "SELECT I.SLNo, "; }

                selectSql += "N.EstID, N.EstName, N.EstDesc, I.ItemId, I.HFDescr AS Descr, I.NUnit, I.EUnit, I.Qty, ";

                // In order mode "O" the DBID column carries ItemNo, so the column set stays the
                // same while its content changes.
                if (GlobalClass.Order.Equals("O"))
                { selectSql += "I.SortId SortId, I.ItemNo DBID, "; }
                else
                { selectSql += "I.SortId, I.DBID, "; }

                selectSql += "I.Special, I.GorI, M.Descr, Cast(M.Num As nVarChar) Num, Cast(M.L As nVarChar) L, Cast(M.B As nVarChar) B, Cast(M.H As nVarChar) H, Cast(M.W As nVarChar) W, Cast(M.Qty As nVarChar) Qty1, I.Occurs ";
                selectSql += "FROM " + GlobalClass.tableEstItems + " AS I INNER JOIN EstNames AS N ON I.EstID = N.EstID " +
                    "left JOIN EstItemsQM As M On I.DBID = M.DBID And I.ItemID = M.ItemID And I.Occurs = M.Occurs ";

                // Both subID and the byte ItemIN are written into the text. The fragment ends in
                // And, which one of the two branches below always completes.
                selectSql += "WHERE I.SubID = " + GlobalClass.subID + " And M.ItemIN = " + ItemIN + " And ";
                if (SHead || GlobalClass.Order.Equals("O"))
                { selectSql += "I.GorI > 1 And I.MeasurYN = 1 And Special = 0 "; }
                else
                { selectSql += "I.MeasurYN = 1 And Special = 0 "; }

                SqlCeDataAdapter objCommand = new SqlCeDataAdapter(selectSql, GlobalClass.cnsEstCurrent);
                objCommand.Fill(retDS, "DataTable1");


            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "GetMeasure");
            }
            return retDS;
        }

        /// <summary>
        /// Abstract of cost: one line per item whose GorI is not 0, 2, 3, 4 or 5, with the EstNames
        /// totals chain on every row. It always uses SLNo and always sorts by ItemNo then SortID,
        /// whatever the Abc and order settings.
        /// </summary>
        public DataSet GetAbsofCost()
        {
            DataSet retDS = new DataSet();

            try
            {
                // Appending to a null string works in C#, because null is treated as empty in
                // concatenation, so the first += yields just the SELECT text.
                string selectSql=null;
                selectSql += "SELECT N.EstID, N.EstName, N.EstDesc, I.ItemId, I.EFDescr, I.L1Amount, N.CostIndxPerc, N.CostIndxVal, N.TotAftCI, N.ContPerc, N.ContVal, N.TotAftCont, N.DeptPerc, ";
                selectSql += "N.DeptVal, N.TotAftDept, N.WCText, strWords AS InWords, I.DBID, I.SLNo, I.SortId, I.Special, N.TotAfterRound ";
                selectSql += "FROM EstItems AS I INNER JOIN EstNames AS N ON I.EstID = N.EstID ";
                selectSql += "WHERE (I.GorI Not IN (0, 2, 3, 4, 5)) ";
                selectSql += "ORDER BY ItemNo, SortID";

                SqlCeDataAdapter objCommand = new SqlCeDataAdapter(selectSql, GlobalClass.cnsEstCurrent);
                objCommand.Fill(retDS, "vAbsofCost");


            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "GetAbsofCost");
            }
            return retDS;
        }


        /// <summary>
        /// Abstract rows for GorI 1 and 50, with L1Amount, StrCIndex as InWords and GTotalRound.
        /// Unlike GetAbsofCost, it honours Abc but still ignores the order mode.
        /// </summary>
        public DataSet GetAbsNit()
        {
            DataSet retDS = new DataSet();

            try
            {
                string selectSql = "";
                long EstID = GlobalClass.EstID;

                if (GlobalClass.Abc)
                { selectSql += "SELECT I.SLNoAbc SLNo, "; }
                else
                { selectSql += "SELECT I.SLNo, "; }

                selectSql += "N.EstID, N.EstName, N.EstDesc, I.ItemId, I.EFDescr, I.L1Amount, N.StrCIndex InWords, I.DBID, I.SortId, I.Special, N.GTotalRound ";
                selectSql += "FROM EstItems AS I INNER JOIN EstNames AS N ON I.EstID = N.EstID ";
                selectSql += "WHERE (I.GorI IN (1, 50)) ";
                selectSql += "ORDER BY ItemNo, SortID";

                SqlCeDataAdapter objCommand = new SqlCeDataAdapter(selectSql, GlobalClass.cnsEstCurrent);
                objCommand.Fill(retDS, "vAbsNit");


            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "GetAbsNit");
            }
            return retDS;
        }

        /// <summary>
        /// The same GorI 1 and 50 abstract rows with descriptions only and no amounts.
        /// </summary>
        public DataSet GetAbsTender()
        {
            DataSet retDS = new DataSet();

            try
            {
                string selectSql = null;
                long EstID = GlobalClass.EstID;
                selectSql = "";
                if (GlobalClass.Abc)
                { selectSql += "SELECT I.SLNoAbc SLNo, "; }
                else
                { selectSql += "SELECT I.SLNo, "; }

                selectSql += "N.EstID, N.EstName, N.EstDesc, I.ItemId, ";
                selectSql += "I.EFDescr, I.DBID, I.SortId, I.Special ";
                selectSql += "FROM EstItems AS I INNER JOIN EstNames AS N ON I.EstID = N.EstID ";
                selectSql += "WHERE (I.GorI IN (1, 50)) ";
                selectSql += "ORDER BY ItemNo, SortID";

                SqlCeDataAdapter objCommand = new SqlCeDataAdapter(selectSql, GlobalClass.cnsEstCurrent);
                objCommand.Fill(retDS, "vAbsTender");


            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "GetAbsTender");
            }
            return retDS;
        }


        /// <summary>
        /// Returns the estimate name and description with every History column. EstNames and
        /// History are listed without a join condition, so each EstNames row is paired with each
        /// History row; one row in each gives one result row.
        /// </summary>
        public DataSet GetHistory()
        {
            DataSet retDS = new DataSet();

            try
            {
                string selectSql = null;
                long EstID = GlobalClass.EstID;
                selectSql = "";
                selectSql += "SELECT E.EstName, E.EstDesc, H.Major, H.Minor, H.DetailHead, H.Detail, ";
                selectSql += "H.PreparedBy, H.History, H.Design, H.Specification, H.WCEst, H.TandP, H.Land, H.Rate, H.Method, H.Time, H.Cost, H.PDes, H.PSpec, H.PWc, H.PTP, H.PLand, ";
                selectSql += "H.PRate, H.PMeth, H.PTime, H.PCost, H.QuotHead, H.QuotCond, H.PN1Head1, H.PN1Head2, H.PN2Head1, H.PN2Head2 ";
                selectSql += "FROM EstNames AS E, History AS H ";

                SqlCeDataAdapter objCommand = new SqlCeDataAdapter(selectSql, GlobalClass.cnsEstCurrent);
                objCommand.Fill(retDS, "vHistory");
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "GetHistory");
            }
            return retDS;
        }

        /// <summary>
        /// Quotation rows: item quantities with form texts QTText1, QTText2 and QTText4 and the
        /// Branch Govt and Dept values. The four tables are listed without join conditions, so each
        /// item row is combined with every row of EstNames, Branch and Forms. One row in each of
        /// those gives one result row per item.
        /// </summary>
        public DataSet GetQuot()
        {
            DataSet retDS = new DataSet();

            try
            {
                string selectSql = "";

                if (GlobalClass.Abc)
                { selectSql += "SELECT I.SLNoAbc SLNo, "; }
                else
                { selectSql += "SELECT I.SLNo, "; }


                selectSql += "N.EstID, N.EstName, N.EstDesc, I.ItemId, I.EFDescr Descr, I.NUnit, I.EUnit, I.Qty, I.SortId, I.DBID, I.Special, I.GorI, F.QTText1, F.QTText2, F.QTText4, B.Govt, B.Dept, I.Lead, I.LeadUnit ";
                selectSql += "FROM EstItems AS I, ";
                selectSql += "EstNames AS N, ";
                selectSql += "Branch AS B, Forms AS F ";

                long EstID = GlobalClass.EstID;
                Boolean SHead = showSubHead(EstID);

                // With the sub-head flag or order mode "O", GorI 1 is dropped and only 2 to 5
                // remain.
                if (SHead || GlobalClass.Order.Equals("O"))
                { selectSql += " Where GorI In (2,3,4,5)"; }
                else
                { selectSql += " Where GorI In (1,2,3,4,5)"; }

                if (GlobalClass.Order.Equals("O"))
                { selectSql += " ORDER BY ItemNo, ID"; }
                else                
                { selectSql += " ORDER BY ItemNo, SortID"; }

                SqlCeDataAdapter objCommand = new SqlCeDataAdapter(selectSql, GlobalClass.cnsEstCurrent);
                objCommand.Fill(retDS, "vQuot");

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "GetQuot");
            }
            return retDS;
        }

        /// <summary>
        /// Item rows priced with JustPrice and JustAmount in place of the estimated price. GorI is
        /// limited to 50 and below, and to values above 1 under the sub-head flag or order mode
        /// "O".
        /// </summary>
        public DataSet GetDetMR()
        {
            DataSet retDS = new DataSet();

            try
            {
                long EstID = GlobalClass.EstID;
                bool SHead = showSubHead(EstID);

                string selectSql = "";

                if (GlobalClass.Abc)
                { selectSql += "SELECT I.SLNoAbc SLNo, "; }
                else
                { selectSql += "SELECT I.SLNo, "; }


                selectSql += "N.EstID, N.EstName, N.EstDesc, I.ItemId, ";
                selectSql += "EFDescr  AS Descr, I.NUnit, I.EUnit, I.Qty, I.JustPrice, I.JustAmount, ";
                selectSql += "I.SortId, I.DBID, I.Special, I.GorI, I.Lead, I.LeadUnit ";
                selectSql += "FROM EstItems AS I INNER JOIN EstNames AS N ON I.EstID = N.EstID ";
                if (SHead || GlobalClass.Order.Equals("O"))
                { selectSql += " Where GorI > 1 And GorI <= 50 "; }
                else
                { selectSql += " Where GorI <= 50 "; }

                if (GlobalClass.Order.Equals("O"))
                { selectSql += " ORDER BY ItemNo, ID"; }
                else                
                { selectSql += " ORDER BY ItemNo, SortID"; }

                SqlCeDataAdapter objCommand = new SqlCeDataAdapter(selectSql, GlobalClass.cnsEstCurrent);
                objCommand.Fill(retDS, "vDetEstMR");

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "GetDetMR");
            }
            return retDS;
        }

        /// <summary>
        /// Materials of the estimate with both OriginalPrice and JustPrice, keeping Special at or
        /// below zero, ordered by Cat1, then Special, then MatID. There is no sub-estimate filter,
        /// so every sub-estimate's materials are included.
        /// </summary>
        public DataSet GetEstMatRate()
        {
            DataSet retDS = new DataSet();

            try
            {
                string selectSql = "";

                selectSql += "SELECT E.EstName, E.EstDesc, M.DBID, M.MatID, M.MatName, M.OriginalPrice, M.JustPrice, M.NUnit, M.Unit, M.Type, M.Special, M.ITEMIN, M.EstID ";
                selectSql += "FROM  EstNames AS E INNER JOIN EstMaterials AS M ON E.EstID = M.EstID ";
                selectSql += "Where Special <=0 ";
                selectSql += "Order By Cat1, Special, MatID";

                SqlCeDataAdapter objCommand = new SqlCeDataAdapter(selectSql, GlobalClass.cnsEstCurrent);
                objCommand.Fill(retDS, "vEstMat");
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "GetEstMatRate");
            }
            return retDS;
        }

        /// <summary>
        /// Justification statement rows for the current sub-estimate, read from the table named by
        /// GlobalClass.tableEstItems and limited to CementItem = 1. When blnForEstimate is true,
        /// the GorI set depends on the sub-head flag and the order mode. When it is false, the set
        /// is always 2 to 5 and 50.
        /// </summary>
        public DataSet GetEstJust(bool blnForEstimate)
        {
            DataSet retDS = new DataSet();

            try
            {
                long EstID = GlobalClass.EstID;
                bool SHead = showSubHead(EstID);

                string selectSql = "";

                if (GlobalClass.Abc)
                { selectSql += "SELECT I.SLNoAbc SLNo, "; }
                else
                { selectSql += "SELECT I.SLNo, "; }

                selectSql += "N.EstID, N.EstName, N.EstDesc, I.ItemId, ";
                selectSql += "I.EFDescr Descr, I.NUnit, I.EUnit, I.Qty, I.OriginalPrice, I.OriginalAmount, i.JustPrice, i.JustAmount, ";
                selectSql += "I.SortId, I.DBID, I.Special, I.GorI, I.Lead, I.LeadUnit, I.HUnit ";
                selectSql += "FROM " + GlobalClass.tableEstItems + " AS I INNER JOIN EstNames AS N ON I.EstID = N.EstID ";
                selectSql += "Where I.SubId = " + GlobalClass.subID;
                if (blnForEstimate)
                {
                    if (SHead || GlobalClass.Order.Equals("O"))
                    { selectSql += " And GorI IN (2,3,4,5,50) "; }
                    else
                    { selectSql += " And GorI IN (0,1,2,3,4,5,50) "; }
                }
                else 
                { selectSql += " And GorI IN (2,3,4,5,50) "; }

                // Added after every branch, so the CementItem limit applies to both report kinds.
                selectSql += " And CementItem = 1 ";

                if (GlobalClass.Order.Equals("O"))
                { selectSql += " ORDER BY ItemNo, ID"; }
                else                
                { selectSql += " ORDER BY ItemNo, SortID"; }

                SqlCeDataAdapter objCommand = new SqlCeDataAdapter(selectSql, GlobalClass.cnsEstCurrent);
                objCommand.Fill(retDS, "vDetJustStmt");

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "GetEstJust");
            }
            return retDS;
        }

        /// <summary>
        /// Same columns as GetEstJust, read from EstItems with no sub-estimate or CementItem
        /// filter. The GorI set depends on GlobalClass.shead and the order mode. Both are plain
        /// reads, so the non-short-circuit | gives the same result as ||.
        /// </summary>
        public DataSet GetEstJust1()
        {
            DataSet retDS = new DataSet();

            try
            {
                long EstID = GlobalClass.EstID;
                showSubHead(EstID);

                string selectSql = "";

                if (GlobalClass.Abc)
                { selectSql += "SELECT I.SLNoAbc SLNo, "; }
                else
                { selectSql += "SELECT I.SLNo, "; }


                selectSql += "N.EstID, N.EstName, N.EstDesc, I.ItemId, ";
                selectSql += "I.EFDescr Descr, I.NUnit, I.EUnit, I.Qty, I.OriginalPrice, I.OriginalAmount, i.JustPrice, i.JustAmount, ";
                selectSql += "I.SortId, I.DBID, I.Special, I.GorI, I.Lead, I.LeadUnit, I.HUnit ";
                selectSql += "FROM EstItems AS I INNER JOIN EstNames AS N ON I.EstID = N.EstID ";
                if (GlobalClass.shead | GlobalClass.Order.Equals("O"))
                { selectSql += "Where I.GorI In (2,3,4,5,50) "; }
                else
                { selectSql += "Where I.GorI In (1,2,3,4,5,50) "; }

                if (GlobalClass.Order.Equals("O"))
                { selectSql += " ORDER BY ItemNo, ID"; }
                else                
                { selectSql += " ORDER BY ItemNo, SortID"; }

                SqlCeDataAdapter objCommand = new SqlCeDataAdapter(selectSql, GlobalClass.cnsEstCurrent);
                objCommand.Fill(retDS, "vDetJustStmt");

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "GetEstJust");
            }
            return retDS;
        }

        /// <summary>
        /// Compares the justified total with the estimated total including the cost index, and
        /// returns a sentence giving the percentage above or below. It also stores the intermediate
        /// totals in the public fields and builds overallText. The current estimate connection must
        /// be open because the commands are executed on it directly.
        /// </summary>
        public String JustStatus()
        {
            // Returned unchanged when the two totals are equal, when the estimated total is zero,
            // or when an exception stops the method early.
            string retStr = "Justified amount is at par the Estimated amount";
            SqlCeCommand objCommand = null;
            SqlCeDataReader objReader = null;
            SqlCeDataReader objRR = null;

            try
            {
                decimal curEstTot = 0;
                decimal 
             curEstTenderFee = 0;

                // The aggregate query returns one row. If no items match, the sums are NULL and
                // cannot be parsed, so decimal.Parse throws and the catch leaves the default
                // sentence.
                string selectSql = "SELECT SUM(JustAmount) AS JustTotal, SUM(OriginalAmount) AS OriginalTotal, SUM(QuotAmount) AS QuotTotal FROM EstItems Where Special=0 And Just = 1";
                objCommand = new SqlCeCommand(selectSql, GlobalClass.cnEstCurrent);                
                objReader = objCommand.ExecuteReader();

                while (objReader.Read())
                {
                    curJustTot = decimal.Parse(objReader["JustTotal"].ToString());
                    curEstTot = decimal.Parse(objReader["OriginalTotal"].ToString());

                    // Keeps the item total before the cost index is added below.
                    curEstTotOnly = curEstTot;
                }
                objReader.Close();



                //For Cost Index Values
                cdFormat objFormat = new cdFormat();
                // Reads the first row from getFormat for the current estimate. Its CostIndxVal,
                // CostIndxPerc and TotAftCI columns feed the totals below.
                objRR = objFormat.getFormat(GlobalClass.EstID);
                objRR.Read();
                decimal CindxVal = System.Convert.ToDecimal(objRR["CostIndxVal"]);
                decimal pCindxPerc = System.Convert.ToDecimal(objRR["CostIndxPerc"]);
                decimal CindxValue = CindxVal;
                decimal pTotAftCIRaw = System.Convert.ToDecimal(objRR["TotAftCI"]);

                // The same command object is reused with new text, after the first reader has been
                // closed.
                selectSql = "SELECT SUM(OriginalAmount) AS OriginalTotal FROM EstItems Where GorI=5 ";
                objCommand.CommandText = selectSql;
                objReader = objCommand.ExecuteReader();

                while (objReader.Read())
                {
                    // Sums OriginalAmount over all GorI 5 rows, without the Special and Just
                    // conditions used for the first total.
                    if (objReader["OriginalTotal"] != DBNull.Value)
                    { curEstTenderFee = decimal.Parse(objReader["OriginalTotal"].ToString()); }
                }
                objReader.Close();

                objCommand.Dispose();

                // The cost index amount is added to both the estimated total and the GorI 5 total
                // before either is used.
                curEstTot = curEstTot + CindxValue;
                curEstTenderFee = curEstTenderFee + CindxVal;

                pCIPerc = pCindxPerc;
                pCIPart = CindxValue;
                pTotAftCIPart = curEstTot;
                pTotAftCI = pTotAftCIRaw;

                // For example, justified 110,000 against an estimate of 95,000 plus a cost index
                // of 5,000 leaves a difference of 10,000 on 100,000, which is 10.00% above. A
                // justified total of 90,000 gives -10, reported as 10.00% below.
                decimal curDiffPerc = curJustTot - curEstTot;
                decimal percDiff = 0;

                // A zero estimated total leaves percDiff at 0, so no division happens and the
                // at-par sentence is kept.
                if (curEstTot != 0)
                { percDiff = (curDiffPerc / curEstTot) * 100; }

                if (percDiff > 0)
                { retStr = "Justification is " + percDiff.ToString("N2") + "% above the Estimated Cost "; }
                if (percDiff < 0)
                {
                    percDiff = Math.Abs(percDiff);
                    retStr = "Justification is " + percDiff.ToString("N2") + "% below the Estimated Cost "; 
                }

                // Scales the GorI 5 total by the ratio of justified to estimated total, and stays
                // 0 when the estimate is zero. With the example above and a GorI 5 total of 20,000
                // plus 5,000 cost index, 1.1 × 25,000 = 27,500.
                decimal justifiedTotal = 0;
                //For Tender Fee
                
                if(curEstTot != 0)                
                { justifiedTotal = (curJustTot / curEstTot) * curEstTenderFee; }

                // Writes the formula with N2 formatting, for example "( 110,000.00 / 100,000.00) X
                // 25,000.00 = 27,500.00". Group and decimal separators follow the current culture.
                overallText = "Overall Justified Amount = ( " + curJustTot.ToString("N2") + " / " + curEstTot.ToString("N2") + ") X " + curEstTenderFee.ToString("N2") + " = " + justifiedTotal.ToString("N2");

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "JustStatus");
            }
            finally
            {
                if (objRR != null) { objRR.Close(); }
                if (objReader != null) { objReader.Close(); }
                if (objCommand != null) { objCommand.Dispose(); }
            }
            return retStr;
        }

         /// <summary>
         /// Materials and labour of the current sub-estimate from the table named by
         /// GlobalClass.tableMaterials, with Qty also returned as text in cQty. When bill is true,
         /// those of the sub-estimates the current bill's items come from (their FromSubID, where
         /// cBillMatLab stores the bill's quantities), and rows with Special above zero are
         /// dropped. Ordered by Cat1, Special, MatID.
         /// </summary>
         public DataSet GetEstMatLab(bool bill)
        {
            DataSet retDS = new DataSet();

            try
            {
                string selectSql = "";

                selectSql += "SELECT  M.EstID, M.ITEMIN, M.DBID, M.MatID, M.MatName, M.Qty, cast(m.qty as nvarchar(25)) cQty, M.NUnit, M.Unit, M.OriginalPrice, M.Estimated, M.JustPrice, M.Type, ";
                selectSql += "M.Justified, M.Special, E.EstName, E.EstDesc ";
                selectSql += "FROM " + GlobalClass.tableMaterials +  " AS M INNER JOIN ";
                selectSql += "EstNames AS E ON M.EstID = E.EstID ";

                if (bill)
                { selectSql += "Where M.SubID In (Select FromSubID From BillsItems Where SubID = @SubID) "; }
                else
                { selectSql += "Where M.SubID = " + GlobalClass.subID + " "; }

                if (bill)                
                { selectSql += " And Special <= 0 "; }

                selectSql += " ORDER BY M.Cat1, M.Special, M.MatID";

                SqlCeDataAdapter objCommand = new SqlCeDataAdapter(selectSql, GlobalClass.cnsEstCurrent);
                if (bill)
                { objCommand.SelectCommand.Parameters.AddWithValue("SubID", GlobalClass.subID); }
                objCommand.Fill(retDS, "DataTable1");


            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "GetEstMatLab");
            }
            return retDS;
        }

         /// <summary>
         /// Each material of the current sub-estimate with the items that use it, reached through
         /// tableMatItems, tableAnalHier and tableAnalItems. The later joins are inner joins on
         /// I.ItemID, so a material with no matching item row does not appear. An item listed
         /// several times in the hierarchy repeats the material row.
         /// </summary>
         public DataSet GetEstMatLabItem(bool bill)
         {
             DataSet retDS = new DataSet();

             try
             {
                 string selectSql = "";

                 selectSql += "SELECT  M.EstID, M.ITEMIN, M.DBID, M.MatID, M.MatName, M.Qty, cast(m.qty as nvarchar(25)) cQty, M.NUnit, M.Unit, M.OriginalPrice, M.Estimated, M.JustPrice, M.Type, ";
                 selectSql += "M.Justified, M.Special, E.EstName, E.EstDesc, I.ItemId, I.Qty IQty, I.Qty ciQty, H.HierID, F.EFDescr, H.SortID ";
                 selectSql += "FROM " + GlobalClass.tableMaterials + " AS M INNER JOIN EstNames AS E ON M.EstID = E.EstID LEFT JOIN " + GlobalClass.tableMatItems + " I On M.MatID = I.MatID ";
                 selectSql += "INNER JOIN " + GlobalClass.tableAnalHier + " As H On I.ItemID = H.ItemID ";
                 selectSql += "INNER JOIN " + GlobalClass.tableAnalItems + " As F On I.ItemID = F.ItemID ";

                 selectSql += "Where M.SubID = " + GlobalClass.subID; 

                 if (bill)
                 { selectSql += " And Special <= 0 "; }

                 // A nonempty GlobalClass.ItemID limits the result to that MatID. The placeholder
                 // and its parameter are guarded by the same test. A null ItemID throws at Equals
                 // and ends in the catch.
                 if (!GlobalClass.ItemID.Equals(""))
                 { selectSql += " And M.MatID = @ItemID "; }

                 selectSql += " ORDER BY M.Type, M.Special, M.MatID";

                 SqlCeDataAdapter objCommand = new SqlCeDataAdapter(selectSql, GlobalClass.cnsEstCurrent);
                 if (!GlobalClass.ItemID.Equals(""))
                 { objCommand.SelectCommand.Parameters.AddWithValue("@ItemID", GlobalClass.ItemID); }
                 objCommand.Fill(retDS, "DataTable1");


             }
             catch (Exception ex)
             {
                 System.Windows.Forms.MessageBox.Show(ex.Message, "GetEstMatLab");
             }
             return retDS;
         }

         /// <summary>
         /// Works from the item side: each item of the current sub-estimate with Special = 0, with
         /// every material it uses. The left joins keep items without materials, leaving their
         /// material columns null. Qty comes from the item-material link, while cQty is the text of
         /// the material's own Qty. There is no ORDER BY.
         /// </summary>
         public DataSet GetEstMatLabMat(bool bill)
         {
             DataSet retDS = new DataSet();

             try
             {
                 string selectSql = "";

                 selectSql += "SELECT  I.EstID, I.ItemIn, I.DBID, I.SortID, I.ItemID, I.EFDescr, I.EUnit, M.MatID, M.Qty, cast(mm.qty as nvarchar(25)) cQty, MM.MatName, MM.Unit, MM.NUnit, MM.OriginalPrice, MM.Estimated, MM.JustPrice, MM.Type, MM.Justified, E.EstName, E.EstDesc ";
                 selectSql += "From " + GlobalClass.tableEstItems + " I ";
                 selectSql += "Left Join " + GlobalClass.tableMatItems + " M On I.ItemId = M.ItemID ";
                 selectSql += "Left Join " + GlobalClass.tableMaterials + "  MM On M.MatID = MM.MatID ";
                 selectSql += "Left Join EstNames E On I.EstID = E.EstID ";

                 selectSql += "Where I.SubID = " + GlobalClass.subID ;

                 selectSql += " And I.Special = 0";

                 SqlCeDataAdapter objCommand = new SqlCeDataAdapter(selectSql, GlobalClass.cnsEstCurrent);
                 objCommand.Fill(retDS, "DataTable1");


             }
             catch (Exception ex)
             {
                 System.Windows.Forms.MessageBox.Show(ex.Message, "GetEstMatLab");
             }
             return retDS;
         }

        /// <summary>
        /// Lists each tenderer with Total, Perc, Enhance, Net and Rank, joined to its estimate for
        /// the name and the rounded grand total. The Name column is returned as CompanyName.
        /// </summary>
        public DataSet getCompPercRate()
        {
            DataSet retDS = new DataSet();

            try
            {
                string selectSql = "";
                selectSql += "SELECT T.EstID,  T.Total, T.Perc, T.Enhance, T.Net, T.Name CompanyName, T.Address, T.Phone, T.ID, T.Rank, E.EstName, E.EstDesc, E.GTotalRound ";
                selectSql += "FROM Tenderer AS T INNER JOIN EstNames AS E ON T.EstID = E.EstID";

                SqlCeDataAdapter objCommand = new SqlCeDataAdapter(selectSql, GlobalClass.cnsEstCurrent);
                objCommand.Fill(retDS, "vCompPercRate");
                objCommand.Dispose();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "getCompPercRate");
            }
            return retDS;
        }

        /// <summary>
        /// Rate analysis hierarchy of the current sub-estimate, from tableAnalHier joined to
        /// tableAnalItems on hierid = itemid within the same subid. A nonempty forSlNo limits the
        /// rows to that SLNo and skips the level test. Otherwise PrintCarrAnal chooses levels 6 and
        /// above, or levels below 6. Sorted by analysis level, then DBID.
        /// </summary>
        public DataSet GetEstAnalHier(string forSlNo)
        {
            DataSet retDS = new DataSet();

            try
            {
                string selectSql = "";

                selectSql = "";

                selectSql += "select h.estid, H.DBID, h.itemid, h.sortid, h.hierid, i.efdescr, ";
                if (GlobalClass.Abc)
                { selectSql += "h.SLNoAbc SLNo, "; }
                else
                { selectSql += "h.SLNo, "; }

                selectSql += "h.analysislevel, h.subid, i.itemin, h.occurs ";

                selectSql += "from " + GlobalClass.tableAnalHier + " h inner join " + GlobalClass.tableAnalItems + " i On h.hierid = i.itemid And h.subid = i.subid " ;

                selectSql += " Where h.SubID = @SubID " ;

                // A null forSlNo throws at Equals inside the try, so the caller gets an empty
                // DataSet after the message.
                if (!forSlNo.Equals(string.Empty))
                { selectSql += " And SLNo = @SLNo "; }

                else if (GlobalClass.PrintCarrAnal)
                { selectSql += " And AnalysisLevel >= 6"; }
                else
                { selectSql += " And AnalysisLevel < 6"; }

                selectSql += " Order By h.analysislevel, h.DBID ";

                // The command uses the shared estimate connection. Fill opens that connection if
                // it is closed and closes it again afterwards; an already open connection stays
                // open.
                SqlCeCommand objCommand = new SqlCeCommand(selectSql, GlobalClass.cnEstCurrent);                                
                objCommand.Parameters.AddWithValue("SubID", GlobalClass.subID);
                if (!forSlNo.Equals(string.Empty))
                { objCommand.Parameters.AddWithValue("@SLNo", forSlNo); }
                SqlCeDataAdapter objadapter = new SqlCeDataAdapter(objCommand);                
                objadapter.Fill(retDS, "EstAnalHier");
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "GetEstAnalHier");
            }
            return retDS;
        }

        /// <summary>
        /// Analysis lines of the current sub-estimate from the table named by
        /// GlobalClass.tableAnalysis, keeping only lines with a MatDesc. Here a nonempty forSlNo is
        /// combined with the level filter, whereas in GetEstAnalHier it replaces the level filter.
        /// There is no ORDER BY.
        /// </summary>
        public DataSet GetEstAnalysis(string forSlNo)
        {
            DataSet retDS = new DataSet();

            try
            {
                string selectSql = null;
                selectSql = "SELECT EstID, DBID, ItemId, Occurs, MatId, MatDesc, Price, NUnit, QUnit, Qty, cQty, PUnit, Total, ITEMIN, SrNo, SubID, SortId, OffSetNo, RType ";
                selectSql += "from " + GlobalClass.tableAnalysis + " Where SubID = @SubID And MatDesc Is Not Null " ;

                if (!forSlNo.Equals(string.Empty))
                { selectSql += " And SLNo = @SLNo "; }

                // PrintCarrAnal splits the lines at analysis level 6: levels 6 and above when it
                // is set, lower levels otherwise.
                if (GlobalClass.PrintCarrAnal)
                { selectSql += " And AnalysisLevel >= 6"; }
                else
                { selectSql += " And AnalysisLevel < 6"; }
                               

                SqlCeCommand objCommand = new SqlCeCommand(selectSql, GlobalClass.cnEstCurrent);
                objCommand.Parameters.AddWithValue("SubID", GlobalClass.subID);
                if (!forSlNo.Equals(string.Empty))
                { objCommand.Parameters.AddWithValue("@SLNo", forSlNo); }
                SqlCeDataAdapter objadapter = new SqlCeDataAdapter(objCommand);                
                objadapter.Fill(retDS, "vEstAnalysis");
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "GetEstAnalysis");
            }
            return retDS;
        }

        /// <summary>
        /// Cement items with derived cement and bitumen quantities, each computed as item quantity
        /// × rate / NUnit. For example, Qty 50 with Cement 0.4 per NUnit 10 gives cQty 2; bQty uses
        /// Bitumen the same way.
        /// </summary>
        public DataSet GetBitumen()
        {
            DataSet retDS = new DataSet();

            try
            {
                long EstID = GlobalClass.EstID;
                bool SHead = showSubHead(EstID);
                string selectSql = "";

                if (GlobalClass.Abc)
                { selectSql += "SELECT I.SLNoAbc SLNo, "; }
                else
                { selectSql += "SELECT I.SLNo, "; }

                selectSql += "N.EstID, N.EstName, N.EstDesc, I.ItemId, I.EFDescr Descr, I.NUnit, I.EUnit, I.Qty, I.OriginalPrice, I.OriginalAmount, I.SortId, I.DBID, I.Special, I.GorI, I.Cement, I.Qty * I.Cement / I.NUnit AS cQty, ";
                selectSql += "I.Bitumen, I.Qty * I.Bitumen / I.NUnit AS bQty, I.GroupId ";
                selectSql += "FROM EstItems AS I INNER JOIN ";
                selectSql += "EstNames AS N ON I.EstID = N.EstID ";
                selectSql += "WHERE CementItem = 1 ";
                // Without the sub-head flag or order mode "O", all CementItem rows are kept
                // whatever their GorI.
                if (SHead || GlobalClass.Order.Equals("O"))
                { selectSql += " And GorI > 1 "; }

                if (GlobalClass.Order.Equals("O"))
                { selectSql += " ORDER BY ItemNo, ID"; }
                else                
                { selectSql += " ORDER BY ItemNo, SortID"; }

                SqlCeDataAdapter objCommand = new SqlCeDataAdapter(selectSql, GlobalClass.cnsEstCurrent);
                objCommand.Fill(retDS, "vBitumen");

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "GetBitumen");
            }
            return retDS;
        }

        /// <summary>
        /// Extra items of the current sub-estimate from ExtraItems, with agreed prices and the
        /// estimate's tender number, tenderer and agreement number. GorI above 1 is always
        /// required, whatever the sub-head flag.
        /// </summary>
        public DataSet GetExtraC()
        {
            DataSet retDS = new DataSet();
        
            try
            {
                long EstID = GlobalClass.EstID;
                bool SHead = showSubHead(EstID);
                
                string selectSql = "";

                if (GlobalClass.Abc)
                { selectSql += "SELECT I.SLNoAbc SLNo, "; }
                else
                { selectSql += "SELECT I.SLNo, "; }
              
                
                selectSql += "N.EstID, N.EstName, N.EstDesc, I.ItemId, I.EFDescr Descr, I.NUnit, I.EUnit, I.Qty, I.AgreedPrice, I.AgreedAmount, I.SortId, I.DBID, I.Special, I.GorI, N.TenderNo, I.SubID, N.Tenderer, N.AgreeNo, I.HBDescr ";
                selectSql += "FROM ExtraItems AS I INNER JOIN EstNames AS N ON I.EstID = N.EstID ";
                selectSql += "Where I.SubId = " + GlobalClass.subID;
                
                selectSql += " And GorI > 1 ";
                
                if (GlobalClass.Order.Equals("O"))
                { selectSql += " ORDER BY ItemNo, ID"; }
                else                
                { selectSql += " ORDER BY ItemNo, SortID"; }

                SqlCeDataAdapter objCommand = new SqlCeDataAdapter(selectSql, GlobalClass.cnsEstCurrent);
                objCommand.Fill(retDS, "vExtra");

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "GetExtraC");
            }
            return retDS;
        }

        /// <summary>
        /// Shapes type 4 master materials like hierarchy rows: MatID fills ItemId, Hierid and
        /// SortId, MatName becomes efdescr and GroupID is the constant 1. The rows go into a table
        /// named AnalHier, the same name and column set that GetMastHier produces. The table suffix
        /// comes from GlobalClass.DBID.
        /// </summary>
        public DataSet GetMastHierMat(string forItemID)
        {
            DataSet retDS = new DataSet();

            try
            {
                string selectSql = "";

                selectSql += "Select MatID ItemId, MatID Hierid, dbid, MatID SortId, MatName efdescr, 1 GroupID ";
                selectSql += "from  Materials" + GlobalClass.DBID ;
                selectSql += " Where Type = 4 ";
                if (!forItemID.Equals(string.Empty))
                { selectSql += " And MatID = @ItemID "; }

                // No leading space is needed, because both clauses before it end with a space.
                selectSql += "Order By Matid";

                SqlCeDataAdapter objCommand = new SqlCeDataAdapter(selectSql, GlobalClass.cnsMaster);
                if (!forItemID.Equals(string.Empty))
                { objCommand.SelectCommand.Parameters.AddWithValue("@ItemID", forItemID); }
                objCommand.Fill(retDS, "AnalHier");
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "GetMastHierMat");
            }
            return retDS;
        }

        /// <summary>
        /// Master item hierarchy: each ItemHier row joined to the Items row named by its hierid,
        /// for the description and group. Optionally limited to one parent ItemID, and sorted by
        /// the hierarchy's SortID.
        /// </summary>
        public DataSet GetMastHier(string forItemID)
        {
            DataSet retDS = new DataSet();

            try
            {
                string selectSql = "";

                selectSql += "Select H.itemid, H.Hierid, H.dbid, H.sortid, I.efdescr, I.GroupID ";
                selectSql += "from  ItemHier" + GlobalClass.DBID + " H inner join Items" + GlobalClass.DBID + " I On h.hierid = i.itemid ";

                if (!forItemID.Equals(string.Empty))
                { selectSql += " Where H.ItemID = @ItemID "; }

                selectSql += "Order By h.sortid";

                SqlCeDataAdapter objCommand = new SqlCeDataAdapter(selectSql, GlobalClass.cnsMaster);
                if (!forItemID.Equals(string.Empty))
                { objCommand.SelectCommand.Parameters.AddWithValue("@ItemID", forItemID); }
                objCommand.Fill(retDS, "AnalHier");
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "GetMastHier");
            }
            return retDS;
        }

        /// <summary>
        /// Master analysis lines that have a MatDesc, optionally for one item, ordered by ItemID
        /// then SrNo, with the quantity also returned as text in cQty.
        /// </summary>
        public DataSet GetMastAnal(string forItemID)
        {
            DataSet retDS = new DataSet();

            try
            {
                string selectSql = "";
                selectSql += "SELECT DBID, ItemId, MatId, MatDesc, Price, NUnit, QUnit, Qty, cast(qty as nvarchar(25)) cQty, PUnit, Total, SrNo, SortId, OffSetNo ";
                selectSql += "from Analysis" + GlobalClass.DBID ;
                if (!forItemID.Equals(string.Empty))
                { selectSql += " Where ItemID = @ItemID And MatDesc Is Not Null "; }
                else
                { selectSql += " Where MatDesc Is Not Null "; }

                selectSql += "Order By ItemID, SrNo";

                // The parameter below is added only when the ItemID clause was chosen above,
                // matching the same empty-string test.
                SqlCeDataAdapter objCommand = new SqlCeDataAdapter(selectSql, GlobalClass.cnsMaster);
                if (!forItemID.Equals(string.Empty))
                { objCommand.SelectCommand.Parameters.AddWithValue("@ItemID", forItemID); }
                objCommand.Fill(retDS, "Analysis");
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "GetMastAnal");
            }
            return retDS;
        }
    }
}
