/*
 * Recomputes the stored totals of an estimate over the shared connection GlobalClass.cnEstCurrent,
 * working from item rows with GorI = 5 in the table named by GlobalClass.tableEstItems or in
 * EstItems. EstSubTotals and EstTotals are the entry points. Lead and quantity data is copied from
 * EstItems1 into EstItems and item amounts are recomputed. Each group then gets a sub-total row
 * (GorI 0) under a sort key ending in 9999, and each sub-estimate gets a total row (GorI 50) under
 * sort key 999999. makeGrandTotal then sums the EstItems amounts, applies the percentages stored
 * in EstNames, and writes the results back to EstNames and to the summary rows tagged GorI 60 to
 * 90. Most helpers catch their own errors and show a message box instead of stopping the caller.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlServerCe;

namespace Esta12
{
	/// <summary>
	/// Holds no state of its own; every method reads and writes through GlobalClass fields, so the
	/// connection, tableEstItems, subID, DBID and the flags must be set before any call.
	/// </summary>
	internal class cEstSubTotals
	{
		/// <summary>
		/// The order of steps matters. The working table's sub-totals come first. For an estimate
		/// with sub-estimates, EstItems is then refreshed from EstItems1 before its amounts are
		/// recomputed, so its sub-totals and total see the new quantities. Sub-total rows are
		/// skipped when GlobalClass.shead is set or Order is "O", and updateGroupTot runs last in
		/// every case.
		/// </summary>
		public void EstSubTotals()
		{
			try
			{
                if (!(GlobalClass.shead || GlobalClass.Order.Equals("O")))
                {
                    // Update HUnit and Insert SubTotal Amt Row
                    addSubHeadTotals(GlobalClass.tableEstItems, GlobalClass.subID);

                    // Make ItemNo and Hunit of SubTotal Rows
                    makeSLNoOfSubTotals(GlobalClass.tableEstItems, GlobalClass.subID);
                }

                if (GlobalClass.subest)
                {
                    // Quantities must be copied before updateAmount below, because the amount is
                    // price times Qty.
                    updateQtyInEstMain();

                    // Update Qty, Lead In EstItems
                    updateLeadQtyInEstMain();

                    // Update Amount in Existing Items
                    updateAmount("EstItems", 1);

                    if (!(GlobalClass.shead || GlobalClass.Order.Equals("O")))
                    {
                        // Update HUnit and Insert SubTotal Amt Row
                        addSubHeadTotals("EstItems", 1);

                        // Make ItemNo and Hunit of SubTotal Rows
                        makeSLNoOfSubTotals("EstItems", 1);
                    }

                    // Add Total
                    addTotal("EstItems", 1);
                }

                // Group Total
                updateGroupTot();
			}
			catch (Exception ex)
			{
				// Helpers that rethrow (updateQtyInEstMain, updateLeadQtyInEstMain,
				// updateGroupTot) end up here, and every step after the failing one is skipped.
				System.Windows.Forms.MessageBox.Show(ex.Message, "doEstSubTotals");
			}
		}

		/// <summary>
		/// The EstItems total is refreshed after the EstItems1 total so both come from the same
		/// pass. makeGrandTotal must come last because it sums the GorI 5 rows of EstItems.
		/// </summary>
		public void EstTotals()
		{
            try
            {
                // Total
                addTotal(GlobalClass.tableEstItems, GlobalClass.subID);
                // if estimate is with subestimate
                if (GlobalClass.subest)
                {
                    if (GlobalClass.tableEstItems == "EstItems1")
                    {
                        addTotal("EstItems", 1);
                    }
                }

                // Grand Total
                makeGrandTotal();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "doEstTotals");
            }
        }

		/// <summary>
		/// Sums the quantities of EstItems1 items with LeadType 0 per SortID and writes each sum to
		/// every EstItems row with that SortID, whatever its SubID or GorI. For example, EstItems1
		/// rows with one SortID and Qty 2.5 and 4 give Qty 6.5 in EstItems. SortIDs found only in
		/// EstItems keep their Qty.
		/// </summary>
		public void updateQtyInEstMain()
		{
			try
			{
                string SortID;
                object TotQty;

                // Fill Existing Items
                string sQry = @"Select SortID, Sum(Qty) TotQty From EstItems1 Where GorI = 5 And LeadType = 0 Group By SortID ";
                SqlCeCommand cmd = new SqlCeCommand(sQry, GlobalClass.cnEstCurrent);
                SqlCeDataReader sdr = cmd.ExecuteReader();
                while (sdr.Read())
                {
                    SortID = sdr["SortID"].ToString();
                    // Sum yields DBNull when every Qty in the group is null; 0 is written in that
                    // case.
                    TotQty = sdr["TotQty"].Equals(DBNull.Value) ? (object)0 : sdr["TotQty"];

                    sQry = "Update EstItems Set Qty = @Qty Where SortID = @SortID";
                    cmd.CommandText = sQry;
                    // Parameters are cleared on each pass because the one command object is reused
                    // for every row read.
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("Qty", TotQty);
                    cmd.Parameters.AddWithValue("SortID", SortID);
                    cmd.ExecuteNonQuery();                    
                }

                sdr.Close();
                cmd.Dispose();
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

        /// <summary>
        /// Copies each lead item (LeadType &gt; 0) from EstItems1 to the EstItems row matched by
        /// SortID, Occurs and FromSubID equal to the source SubID. This keeps the same SortID from
        /// different sub-estimates or occurrences apart. Price, quantity and lead are copied as
        /// stored, nulls included, and EstItems rows with no match are left unchanged.
        /// </summary>
        public void updateLeadQtyInEstMain()
        {
            try
            {
                string SortID;
                object SubID, Occurs, Lead, Qty, OriginalPrice;

                // Fill Existing Items
                string sQry = @"Select SubID, SortID, Occurs, Lead, Qty, OriginalPrice From EstItems1 Where GorI = 5 And LeadType > 0 ORDER BY SortId, Occurs ";
                SqlCeCommand cmd = new SqlCeCommand(sQry, GlobalClass.cnEstCurrent);
                SqlCeDataReader sdr = cmd.ExecuteReader();
                while (sdr.Read())
                {
                    SubID = sdr["SubID"];
                    SortID = sdr["SortID"].ToString();
                    Occurs = sdr["occurs"];
                    Qty = sdr["Qty"];
                    Lead = sdr["Lead"];
                    OriginalPrice = sdr["OriginalPrice"];
                    
                    sQry = "Update EstItems Set OriginalPrice = @OriginalPrice, Qty = @Qty, Lead = @Lead Where SortID = @SortID And Occurs = @Occurs And FromSubID = @FromSubID";
                    cmd.CommandText = sQry;
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("OriginalPrice", OriginalPrice);
                    cmd.Parameters.AddWithValue("Qty", Qty);
                    cmd.Parameters.AddWithValue("Lead", Lead);
                    cmd.Parameters.AddWithValue("SortID", SortID);
                    cmd.Parameters.AddWithValue("Occurs", Occurs);
                    cmd.Parameters.AddWithValue("FromSubID", SubID);
                    cmd.ExecuteNonQuery();
                }
              
                sdr.Close();
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

		/// <summary>
		/// Recomputes every item row of one sub-estimate as OriginalPrice × Qty ÷ NUnit, rounded by
		/// clsRoundAmt.RoundedToRupees, and stores the result in the original, justified and agreed
		/// amount columns. The command builder generates the update from the Select *, which needs
		/// a primary key or unique column in the table. Example: price 250, Qty 12, NUnit 10 gives
		/// 300 before rounding.
		/// </summary>
		public void updateAmount(string tabName, long SubEstID)
		{
			try
			{
				string sQry = "Select * From " + tabName + " WHERE [SubID] = @SubEstID And GorI = 5 ";
				DataSet ds = new DataSet();
				SqlCeCommand cmd = new SqlCeCommand(sQry, GlobalClass.cnEstCurrent);
				cmd.Parameters.AddWithValue("SubEstID", SubEstID);
				SqlCeDataAdapter sqlSec = new SqlCeDataAdapter(cmd);
				SqlCeCommandBuilder cmdBuilder = new SqlCeCommandBuilder(sqlSec);
				sqlSec.Fill(ds, tabName);

				// For Each Row Update Amount
				foreach (DataRow drw in ds.Tables[0].Rows)
				{
					decimal OriginalPrice, Qty, NUnit, Amount;
					// A null price makes Convert.ToDecimal throw. The catch then shows the error,
					// and because Update runs after the loop, no row of this call is saved.
					OriginalPrice = Convert.ToDecimal(drw["OriginalPrice"]);
					Qty = drw["Qty"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(drw["Qty"]);
					NUnit = drw["NUnit"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(drw["NUnit"]);
                    // A missing or zero NUnit counts as 1, so the division never divides by zero;
                    // for example, NUnit 0, price 80 and Qty 3 give 240.
                    NUnit = NUnit.Equals(0) ? 1 : NUnit;
					Amount = OriginalPrice * Qty / NUnit;

					clsRoundAmt rndAmt = new clsRoundAmt();
					Amount = rndAmt.RoundedToRupees(Amount);

					drw["OriginalAmount"] = Amount;
					drw["JustAmount"] = Amount;
					drw["AgreedAmount"] = Amount;

                    cNum2Words n = new cNum2Words();
                    // HFDescr receives the unit price in words, not the computed amount.
                    string hText = n.DoConvert(OriginalPrice);
                    drw["HFDescr"] = hText;
				}
				// All row changes stay in the DataSet until this single call writes them back.
				sqlSec.Update(ds, tabName);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "updateAmount");
			}
		}

		/// <summary>
		/// Labels item rows whose OrgAmtText is still null as SR when SRItem is 1 and as MR when
		/// SRItem is 0. Rows already labelled keep their text, so a second call changes nothing,
		/// and rows with any other SRItem value stay null.
		/// </summary>
		public void updateSRMR(string tabName, long SubEstID)
		{
			try
			{
				// OrgAmtText - SR Items 
				string sQry = "";
				sQry = "Update " + tabName + " Set OrgAmtText='SR' WHERE [SubID] = @SubEstID And GorI = 5 And SRItem = 1 And OrgAmtText is null";
				SqlCeCommand cmd = new SqlCeCommand(sQry, GlobalClass.cnEstCurrent);
				cmd.Parameters.AddWithValue("SubEstID", SubEstID);
				cmd.ExecuteNonQuery();

				// OrgAmtText - MR Items 
				sQry = "Update " + tabName + " Set OrgAmtText='MR' WHERE [SubID] = @SubEstID And GorI = 5 And SRItem = 0 And OrgAmtText is null ";
				// The SubEstID parameter stays on the reused command; only the statement text
				// changes.
				cmd.CommandText = sQry;
				cmd.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "updateSRMR");
			}
		}

		/// <summary>
		/// For each GroupID among the item rows of one sub-estimate, sums the five amount columns
		/// and keeps one GorI 0 sub-total row per group, updating it if present and inserting it
		/// otherwise. The sort key is the group ID, padded to two characters, followed by 9999.
		/// Group 3 gives 039999 and group 12 gives 129999; a longer ID is not padded.
		/// </summary>
		public void addSubHeadTotals(string tabName, int subid)
		{
			try
			{
                // Sum Amounts And Insert SubTotal Row
                // for Each SubHead Row
                string sQry = "Select GroupID, Sum(OriginalAmount) TotAmt, Sum(JustAmount) TotJAmt, Sum(AhrAlrJustAmount) TotAhrAlrJAmt, Sum(AgreedAmount) TotAAmt, Sum(QuotAmount) TotQuotAmt " +
                    "From " + tabName + " Where SubId = @SubID And GorI = 5 Group By GroupID";
                SqlCeCommand cmd = new SqlCeCommand(sQry, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("SubID", subid);
                SqlCeDataReader sdr = cmd.ExecuteReader();
                cmd.Dispose();

                string sGId = "";
                decimal Amt, JAmt, AhrAlrJAmt, AAmt, QAmt;
                string nSearchStr = "";
                while (sdr.Read())
                {
                    sGId = sdr["GroupID"].ToString();
                    // A Sum is DBNull when every value in the group is null, and such a total
                    // counts as 0. Values pass through their string form, so they are parsed with
                    // the current culture's number format.
                    Amt = sdr["TotAmt"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(sdr["TotAmt"].ToString());
                    JAmt = sdr["TotJAmt"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(sdr["TotJAmt"].ToString());
                    AhrAlrJAmt = sdr["TotAhrAlrJAmt"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(sdr["TotAhrAlrJAmt"].ToString());
                    AAmt = sdr["TotAAmt"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(sdr["TotAAmt"].ToString());
                    QAmt = sdr["TotQuotAmt"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(sdr["TotQuotAmt"].ToString());

                    nSearchStr = sGId;
                    // Only a one-character group ID gets the leading zero, so one- and
                    // two-character IDs yield keys of equal length.
                    if (nSearchStr.Length == 1)
                    {
                        nSearchStr = "0" + sGId;
                    }
                    nSearchStr = nSearchStr + "9999";

                    // Both the look-up and the write use GorI 0, so only the sub-total row is
                    // touched, never the group's items.
                    bool isFound = subTotalFound(nSearchStr, tabName, subid, 0);

                    if (isFound)
                    {
                        // If Found Update
                        updateSHeadTotal(tabName, subid, nSearchStr, Amt, JAmt, AhrAlrJAmt, AAmt, QAmt, 0);
                    }
                    else
                    {
                        // If Not Found then Insert
                        insertSHeadTotal(tabName, subid, sGId, nSearchStr, Amt, JAmt, AhrAlrJAmt, AAmt, QAmt, 0, "Sub-Total");
                    }

                }
                sdr.Close();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "addSubHeadTotals");
			}
		}

		/// <summary>
		/// Copies each group header's SLNo onto its sub-total row. For every GorI 1 row of the
		/// sub-estimate, the row whose SortId is the header's SortID plus 9999 gets ItemNo = SLNo
		/// and HUnit = SLNo padded to two characters plus 9999. For example, header SortID 03 with
		/// SLNo 4 updates row 039999 with ItemNo 4 and HUnit 049999. This must run after
		/// addSubHeadTotals, which resets HUnit to the sort key plus .0.
		/// </summary>
		public void makeSLNoOfSubTotals(string tabName, long SubEstID)
		{
			try
			{
				// Make SLNo of Subtotals
				string sQry = "";
				sQry = sQry + "Select SLNo, GroupID, SortId From " + tabName;
				sQry = sQry + " WHERE SubID = @SubEstID And GOrI = 1 ";
				DataSet ds = new DataSet();
				SqlCeCommand cmd = new SqlCeCommand(sQry, GlobalClass.cnEstCurrent);
				cmd.Parameters.AddWithValue("SubEstID", SubEstID);
				SqlCeDataAdapter sqlSec = new SqlCeDataAdapter(cmd);
				sqlSec.Fill(ds, tabName);

				SqlCeCommand uCmd = new SqlCeCommand();
				uCmd.Connection = GlobalClass.cnEstCurrent;

				string SNo = "";
				string SorID = "";
                
                foreach (DataRow drw in ds.Tables[0].Rows)
				{
					SNo = drw["SLNo"].ToString();
					SorID = drw["SortID"].ToString();
                    if (SNo.Length == 1)
                    {
                        SNo = "0" + SNo;
                    }

                    // The update matches by SortId within this sub-estimate only.
                    sQry = "Update " + tabName + " Set HUnit = @HUnit, ItemNo = @ItemNo Where SortId = @SortId And SubID = @SubID";

                    uCmd.CommandText = sQry;
                    uCmd.Parameters.Clear();
                    uCmd.Parameters.AddWithValue("HUnit", SNo + "9999");
                    // ItemNo gets the raw SLNo, without the padding used for HUnit.
                    uCmd.Parameters.AddWithValue("ItemNo", drw["SLNo"]);
                    uCmd.Parameters.AddWithValue("SortId", SorID + "9999");
                    uCmd.Parameters.AddWithValue("SubID", SubEstID);
					uCmd.ExecuteNonQuery();
				}

                ds.Dispose();
                sqlSec.Dispose();
                cmd.Dispose();
                uCmd.Dispose();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "makeSLNoOfSubTotals");
			}
		}

		/// <summary>
		/// Sums the five amount columns over the item rows of one sub-estimate and stores them in
		/// its total row (GorI 50, SortID 999999), inserting the row if missing. An aggregate with
		/// no Group By returns exactly one row, so the loop runs once even with no items, and the
		/// sums are then 0. For EstItems1, a second row under SubID 89000 + GlobalClass.subID
		/// carries the same sums.
		/// </summary>
		public void addTotal(string tabName, int subid)
		{
			try
			{
                string sQry = @"Select Sum(OriginalAmount) TotAmt, Sum(JustAmount) TotJAmt, Sum(AhrAlrJustAmount) TotAhrAlrJAmt, Sum(AgreedAmount) TotAAmt, Sum(QuotAmount) TotQuotAmt " +
                    "From " + tabName + " Where SubId = @SubID And GorI = 5 ";
                SqlCeCommand cmd = new SqlCeCommand(sQry, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("SubID", subid);
                SqlCeDataReader sdr = cmd.ExecuteReader();
                cmd.Dispose();

                decimal Amt = 0;
                decimal JAmt = 0;
                decimal AAmt = 0;
                decimal QAmt = 0;
                decimal AhrAlrJAmt = 0;

                // Appendix (EstItems1 only)
                int tSubID = 89000 + GlobalClass.subID;

                while (sdr.Read())
                {
                    Amt = sdr["TotAmt"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(sdr["TotAmt"].ToString());
                    JAmt = sdr["TotJAmt"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(sdr["TotJAmt"].ToString());
                    AAmt = sdr["TotAAmt"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(sdr["TotAAmt"].ToString());
                    QAmt = sdr["TotQuotAmt"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(sdr["TotQuotAmt"].ToString());
                    AhrAlrJAmt = sdr["TotAhrAlrJAmt"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(sdr["TotAhrAlrJAmt"].ToString());

                    bool isFound = subTotalFound("999999", tabName, subid, 50);

                    if (isFound)
                    {
                        // If Found Update
                        updateSHeadTotal(tabName, subid, "999999", Amt, JAmt, AhrAlrJAmt, AAmt, QAmt, 50);
                        // Only the first row's presence is checked. If it exists, the second
                        // EstItems1 row is updated too, but if only the second one is missing it
                        // is not created.
                        if (tabName == "EstItems1")
                        {
                            updateSHeadTotal(tabName, tSubID, "999999", Amt, JAmt, AhrAlrJAmt, AAmt, QAmt, 50);
                        }
                    }
                    else
                    {
                        // If Not Found then Insert
                        if (tabName == "EstItems1")
                        {
                            string report = "Appendix ";
                            char ch;
                            // The letter comes from the sub-estimate number: 64 + 1 is 'A', so
                            // sub-estimate 1 gives "Total Appendix A" on the first row and
                            // "APPENDIX A" on the second, and sub-estimate 3 gives C.
                            ch = (char)(64 + GlobalClass.subID);
                            report = report + ch;
                            insertSHeadTotal(tabName, subid, "99", "999999", Amt, JAmt, AhrAlrJAmt, AAmt, QAmt, 50, "Total " + report);
                            insertSHeadTotal(tabName, tSubID, "99", "999999", Amt, JAmt, AhrAlrJAmt, AAmt, QAmt, 50, report.ToUpper());
                        }
                        else
                        {
                            // Normal Estimate
                            insertSHeadTotal(tabName, subid, "99", "999999", Amt, JAmt, AhrAlrJAmt, AAmt, QAmt, 50, "Total");
                        }
                    }
                }
                sdr.Close();

                // The check is against GlobalClass.tableEstItems rather than tabName, and the sums
                // handed to cExtra.updateExtra are the ones just read.
                if (GlobalClass.tableEstItems == "ExtraItems")
                {
                    cExtra Ex = new cExtra();
                    Ex.updateExtra(Amt, GlobalClass.subID);
                }
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "addTotal");
			}
		}

		/// <summary>
		/// Adds one summary row by loading the whole table into a DataSet, appending a row and
		/// letting the command builder insert it; columns not set here are left unset. ItemNo is
		/// GorI × 100000, so a total row (GorI 50) gets 5000000. HUnit is the sort key, a dot and
		/// GorI, for example 999999.50.
		/// </summary>
		public void insertSHeadTotal(string tabName, int subid, string sGroupID, string sortID, decimal Amt, decimal JAmt, decimal AhrAlrJAmt, decimal AAmt, decimal QAmt, int intGorI, string descr)
		{
			try
			{
				string sQry = "Select * From " + tabName;
				// This opens through GlobalClass.cnsEstCurrent, whereas the other methods use
				// GlobalClass.cnEstCurrent.
				SqlCeDataAdapter sqlSec = new SqlCeDataAdapter(sQry, GlobalClass.cnsEstCurrent);
				SqlCeCommandBuilder cmdBuilder = new SqlCeCommandBuilder(sqlSec);
				DataSet ds = new DataSet();
				sqlSec.Fill(ds, tabName);

				int ItemNo = intGorI * 100000;
				DataRow drwP = ds.Tables[0].NewRow();

				drwP["DBID"] = GlobalClass.DBID;
				drwP["SubID"] = subid;

				drwP["EBDescr"] = descr;
				drwP["EFDescr"] = descr;

				drwP["GroupId"] = sGroupID;
				drwP["GorI"] = intGorI;
				drwP["ItemNo"] = ItemNo;
				drwP["Special"] = 1;

				drwP["SortId"] = sortID;
				drwP["HUnit"] = sortID + "." + intGorI.ToString();

				drwP["LeadType"] = 0;
				drwP["L1Amount"] = Amt;
				drwP["OriginalAmount"] = Amt;
				drwP["JustAmount"] = JAmt;
                drwP["AhrAlrJustAmount"] = AhrAlrJAmt;
				drwP["AgreedAmount"] = AAmt;
				drwP["QuotAmount"] = QAmt;
				
                ds.Tables[0].Rows.Add(drwP);
				sqlSec.Update(ds, tabName);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "insertSHeadTotal");
			}
		}

		/// <summary>
		/// Overwrites the amounts of summary rows that match SubID, SortID and GorI, writing Amt to
		/// both L1Amount and OriginalAmount. HUnit is reset to the same sortID.GorI form that
		/// insertSHeadTotal uses. When no row matches, nothing changes and no error is raised.
		/// </summary>
		public void updateSHeadTotal(string tabName, int subid, string sortID, decimal Amt, decimal JAmt, decimal AhrAlrJAmt, decimal AAmt, decimal QAmt, int intGorI)
		{
			try
			{
				string sQry = "";
				sQry = sQry + "Update " + tabName + " Set L1Amount = @Amt, ";
				sQry = sQry + "OriginalAmount = @Amt, JustAmount = @JAmt, AhrAlrJustAmount = @AhrAlrJAmt,";
				sQry = sQry + "AgreedAmount = @AAmt, QuotAmount = @QAmt, HUnit = @HUnit ";
				sQry = sQry + "Where SubID = @SubID And SortID = @SortID And GorI = @GorI";
				SqlCeCommand cmd = new SqlCeCommand(sQry, GlobalClass.cnEstCurrent);
				cmd.Parameters.AddWithValue("SubID", subid);
				cmd.Parameters.AddWithValue("SortID", sortID);
				cmd.Parameters.AddWithValue("Amt", Amt);
				cmd.Parameters.AddWithValue("JAmt", JAmt);
				cmd.Parameters.AddWithValue("AhrAlrJAmt", AhrAlrJAmt);
				cmd.Parameters.AddWithValue("AAmt", AAmt);
				cmd.Parameters.AddWithValue("QAmt", QAmt);
				cmd.Parameters.AddWithValue("GorI", intGorI);
				cmd.Parameters.AddWithValue("HUnit", sortID + "." + intGorI.ToString());
				cmd.ExecuteNonQuery();
				cmd.Dispose();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "updateSHeadTotal");
			}
		}

		/// <summary>
		/// Works on EstItems across all its SubIDs: GTot sums every item and SRTot only the SRItem
		/// 1 items. Worked example with GTot 1000000, SRTot 600000, cost index 10% on SR,
		/// contingency 5% on SR, department 2% and Round 0: CostIndxVal = 60000 and GTotal =
		/// 1060000. Then ContVal = (600000 + 60000) × 5% = 33000, GTotalAfterCI = 1093000, DeptVal
		/// = 21860, and GTotalAfterDept = 1114860.
		/// </summary>
		public void makeGrandTotal()
		{
			try
			{
				decimal CostIndxPerc = 0;
				decimal ContPerc = 0;
				decimal DeptPerc = 0;
				decimal CostIndxVal = 0;
				decimal ContVal = 0;
				decimal DeptVal = 0;
				string CostIndxOn = "SR";
				string ContOn = "SR";
				decimal GTot = 0;
				decimal SRTot = 0;
				decimal GTotal = 0;
				int Round = 0;
				decimal GtotalRound = 0;
				decimal gTotalRound = 0;
				string strsql = "";

                strsql = "Select Sum(OriginalAmount) From EstItems Where GorI=5 and SrItem = 1 ";
                object z1;
                SqlCeCommand cmd1 = new SqlCeCommand(strsql, GlobalClass.cnEstCurrent);
                z1 = cmd1.ExecuteScalar();
                // A sum over no rows returns DBNull, and the total then stays 0.
                if (!z1.Equals(DBNull.Value))
                {
                    SRTot = Convert.ToDecimal(z1);
                }

                strsql = "Select Sum(OriginalAmount) From EstItems Where GorI=5 ";
                object z;
                SqlCeCommand cmd = new SqlCeCommand(strsql, GlobalClass.cnEstCurrent);
                z = cmd.ExecuteScalar();
                if (!z.Equals(DBNull.Value))
                {
                    GTot = Convert.ToDecimal(z);
                }

                // With no Where clause, every EstNames row receives these totals; the later read
                // and update treat the table as holding one estimate.
                strsql = " Update EstNames Set GTotal = @GTotal, SRValue = @SRTotal";
                cmd = new SqlCeCommand(strsql, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("GTotal", GTot);
                cmd.Parameters.AddWithValue("SRTotal", SRTot);
                cmd.ExecuteNonQuery();

				strsql = "Select CostIndxOn, ContOn, CostIndxPerc, ContPerc, ContVal, DeptPerc, Round From EstNames";
                cmd = new SqlCeCommand(strsql, GlobalClass.cnEstCurrent);
                SqlCeDataReader sdr = cmd.ExecuteReader();
				// With several EstNames rows the last one read wins. With none, the defaults above
				// apply: SR basis, zero percentages and Round 0.
				while (sdr.Read())
				{
					CostIndxOn = sdr["CostIndxOn"].ToString();
					ContOn = sdr["ContOn"].ToString();
					// These columns must be non-null, because Convert.ToDecimal throws on DBNull
					// and the catch below rethrows.
					CostIndxPerc = Convert.ToDecimal(sdr["CostIndxPerc"]);
					ContPerc = Convert.ToDecimal(sdr["ContPerc"]);
					ContVal = Convert.ToDecimal(sdr["ContVal"]);
					DeptPerc = Convert.ToDecimal(sdr["DeptPerc"]);
					Round = Convert.ToInt16(sdr["Round"]);
				}
				sdr.Close();

				// Any CostIndxOn value other than exactly "SR" bases the cost index on GTot.
				if (CostIndxOn == "SR")
				{
					CostIndxVal = (SRTot * CostIndxPerc) * .01M;
				}
				else
				{
					CostIndxVal = (GTot * CostIndxPerc) * .01M;
				}

                CostIndxVal = Math.Round(CostIndxVal, 2);

                // GTotal is the total after cost index. The contingency step below computes a new
                // ContVal only when ContPerc is non-zero; otherwise the ContVal read from EstNames
                // is used as a fixed amount.
                GTotal = GTot + CostIndxVal;

                // If Contingency Percentage is Entered
                // Calculation Started    Dt: 01/03/2008
                if (!ContPerc.Equals(0))
                {
                    // This Method Returns Contingency Amount
                    ContVal = ContAmt(ContPerc, GTotal, ContOn, SRTot, CostIndxVal);
                }
                // Calculation End

				decimal GTotalAfterCI = GTotal + ContVal;

				// The department charge is a percentage of the total after contingency, rounded to
				// 2 decimals before it is added.
				DeptVal = (GTotalAfterCI * DeptPerc) * .01M;
                
                DeptVal = Math.Round(DeptVal, 2);

				decimal GTotalAfterDept = GTotalAfterCI + DeptVal;
				
                // A negative Round is handled by clsRoundAmt.doMinusRnd. Zero or positive is the
                // number of decimals for Math.Round, which rounds midpoints to even: 1114860.5
                // with Round 0 gives 1114860.
                if (Round < 0)
                {
                    clsRoundAmt rAmt = new clsRoundAmt();
                    GtotalRound = rAmt.doMinusRnd(GTotalAfterDept, Round);
                    // gTotalRound rounds the bare item total GTot, without any charges.
                    gTotalRound = rAmt.doMinusRnd(GTot, Round);
                }
                else
                {
                    GtotalRound = Math.Round(GTotalAfterDept, Round);
                    gTotalRound = Math.Round(GTot, Round);
                }

                cNum2Words n = new cNum2Words();
                string strWords = n.DoConvert(GtotalRound);
                // strWords spells out the rounded final total; strWords1 spells out the unrounded
                // GTot and is stored in strCIndex.
                string strWords1 = n.DoConvert(GTot);

                strsql = " Update EstNames Set CostIndxVal = @CostIndxVal,";
                strsql = strsql + " TotAftCI = @GTotalAfterCI,";
                strsql = strsql + " ContVal = @ContVal, ";
                strsql = strsql + " TotAftCont = @GTotalAfterCont,";
                strsql = strsql + " DeptVal = @DeptVal,	";
                strsql = strsql + " TotAftDept = @GTotalAfterDept, ";
                strsql = strsql + " TotAfterRound = @GTotalAfterDeptRound, ";
                strsql = strsql + " GTotalRound = @gTotalRound, ";
                strsql = strsql + " strWords = @GTotalAfterDeptinwords, ";
                strsql = strsql + " strCIndex = @GTotalinwords";

                cmd = new SqlCeCommand(strsql, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("CostIndxVal", CostIndxVal);
                // The names cross over here: GTotal (after cost index) is stored as TotAftCI, and
                // GTotalAfterCI (after contingency) as TotAftCont.
                cmd.Parameters.AddWithValue("GTotalAfterCI", GTotal);
                cmd.Parameters.AddWithValue("ContVal", ContVal);
                cmd.Parameters.AddWithValue("GTotalAfterCont", GTotalAfterCI);
                cmd.Parameters.AddWithValue("DeptVal", DeptVal);
                cmd.Parameters.AddWithValue("GTotalAfterDept", GTotalAfterDept);
                cmd.Parameters.AddWithValue("GTotalAfterDeptRound", GtotalRound);
                cmd.Parameters.AddWithValue("gTotalRound", gTotalRound);
                cmd.Parameters.AddWithValue("GTotalAfterDeptinwords", strWords);
                cmd.Parameters.AddWithValue("GTotalinwords", strWords1);

                cmd.ExecuteNonQuery();
                cmd.Dispose();

                // Copies each figure into the EstItems summary row of sub-estimate 1 with sort key
                // 999999 and the matching GorI: 60 cost index, 61 after index, 70 contingency, 71
                // after contingency, 80 department, 81 after department, 90 rounded total. These
                // rows are only updated, never inserted, so a figure whose row is absent is not
                // written to EstItems.
                updateSHeadTotal("EstItems", 1, "999999", CostIndxVal, 0, 0, 0, 0, 60);
                updateSHeadTotal("EstItems", 1, "999999", GTotal, 0, 0, 0, 0, 61);
                updateSHeadTotal("EstItems", 1, "999999", ContVal, 0, 0, 0, 0, 70);
                updateSHeadTotal("EstItems", 1, "999999", GTotalAfterCI, 0, 0, 0, 0, 71);
                updateSHeadTotal("EstItems", 1, "999999", DeptVal, 0, 0, 0, 0, 80);
                updateSHeadTotal("EstItems", 1, "999999", GTotalAfterDept, 0, 0, 0, 0, 81);
                updateSHeadTotal("EstItems", 1, "999999", GtotalRound, 0, 0, 0, 0, 90);
			}
			catch (Exception ex)
			{
				// Rethrown so that EstTotals shows the message under its own caption.
				throw ex;
			}
		}

		/// <summary>
		/// Writes each group's summed item amount, taken over all SubIDs of EstItems, into L1Amount
		/// of that group's GorI 1 rows. Groups with no items keep their previous L1Amount.
		/// </summary>
		public void updateGroupTot()
		{
			try
			{
                string sQry = "Select GroupID, Sum(OriginalAmount) TotAmt From EstItems Where GorI = 5 Group By GroupID";
                SqlCeCommand cmd = new SqlCeCommand(sQry, GlobalClass.cnEstCurrent);
                SqlCeDataReader sdr = cmd.ExecuteReader();
                cmd.Dispose();

                while (sdr.Read())
                {
                    string sGId = sdr["GroupID"].ToString();
                    decimal Amt = sdr["TotAmt"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(sdr["TotAmt"]);
                    SqlCeCommand uCmd = new SqlCeCommand();
                    uCmd.Connection = GlobalClass.cnEstCurrent;
                    uCmd.CommandText = "Update EstItems Set L1Amount = @Amt Where GroupID = @grpID And GorI = 1";
                    uCmd.Parameters.AddWithValue("grpID", sGId);
                    uCmd.Parameters.AddWithValue("Amt", Amt);
                    uCmd.ExecuteNonQuery();
                }
                sdr.Close();
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Deletes summary rows by SubID, sort key and GorI; for example ("999999", tab, 1, 50)
		/// removes the total row of sub-estimate 1.
		/// </summary>
		public void subTotalDel(string SortID, string tab, int subID, int intGorI)
		{
			try
			{
				string sStr;
                sStr = "Delete " + tab + " Where SubID = @SubID And SortID = @SortID And GorI = @GorI";
                SqlCeCommand uCmd = new SqlCeCommand(sStr, GlobalClass.cnEstCurrent);
                uCmd.Parameters.AddWithValue("SubId", subID);
                uCmd.Parameters.AddWithValue("SortId", SortID);
                uCmd.Parameters.AddWithValue("GorI", intGorI);
                uCmd.ExecuteNonQuery();
                uCmd.Dispose();
                uCmd.Dispose();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "subTotalDel");
			}
		}

        /// <summary>
        /// Removes every sub-total (GorI 0) and total (GorI 50) row of a sub-estimate, so the next
        /// addSubHeadTotals and addTotal calls insert them afresh. It then removes the GorI 60 to
        /// 90 rows whose DBID equals GlobalClass.DBID.
        /// </summary>
        public void subTotalDelAll(string tab, int subID)
        {
            try
            {
                string sStr;
                //if page item      
                sStr = "Update " + tab + " Set DBID = @DBID Where SubID = @SubID And DBID='DBID'";
                SqlCeCommand uCmd = new SqlCeCommand(sStr, GlobalClass.cnEstCurrent);
                uCmd.Parameters.AddWithValue("SubId", subID);
                uCmd.Parameters.AddWithValue("DBID", GlobalClass.DBID);
                uCmd.ExecuteNonQuery();
                uCmd.Parameters.RemoveAt("DBID");

                sStr = "Delete " + tab + " Where SubID = @SubID And GorI In (0, 50)";
                uCmd.CommandText = sStr;
                uCmd.ExecuteNonQuery();

                // if EstItem, And ExtraItem -- Special Code Only in EstItems
                sStr = "Delete " + tab + " Where SubID = @SubID And DBID = @DBID And GorI In (60, 61, 70, 71, 80, 81, 90)";
                uCmd.CommandText = sStr;
                // DBID is added only now, because the first delete's statement does not use it.
                uCmd.Parameters.AddWithValue("DBID", GlobalClass.DBID);
                uCmd.ExecuteNonQuery();
                
                uCmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "subTotalDel");
            }
        }

		/// <summary>
		/// Reports whether at least one row has this SubID, sort key and GorI. On any error it
		/// shows the message and returns false, so addSubHeadTotals and addTotal then insert a new
		/// row.
		/// </summary>
		public bool subTotalFound(string SortID, string tab, int subID, int intGorI)
		{
			bool aBoolean = false;
			try
			{
				string sStr;
				sStr = "Select Count(*) Cnt From " + tab + " Where SubID = @SubID And SortID = @SortID And GorI = @GorI";
				SqlCeCommand cmd = new SqlCeCommand(sStr, GlobalClass.cnEstCurrent);
				cmd.Parameters.AddWithValue("SubId", subID);
				cmd.Parameters.AddWithValue("SortId", SortID);
				cmd.Parameters.AddWithValue("GorI", intGorI);
                object cnt = cmd.ExecuteScalar();
				cmd.Dispose();
				int iCnt = int.Parse(cnt.ToString());
				if (iCnt > 0)
				{
					aBoolean = true;
				}
				cmd.Dispose();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "subTotalFound");
			}
			return aBoolean;
		}

        // dt:01/03/2008
        public decimal ContAmt(decimal contPerc, decimal GTotalAfterCI, string contOn, decimal SRTotal, decimal CostIndxVal)
        {
            // On the SR basis, contingency is a percentage of the SR items plus the cost-index
            // charge; otherwise it is a percentage of the total after cost index. The result is
            // rounded to 2 decimals and then raised to at least 500000 when the total after cost
            // index exceeds 10000000, on either basis. For example, 5% of 11000000 is 550000 and
            // stays, while 2% gives 220000 and becomes 500000.
            decimal ContVal = 0;

            // Check the Condition if 'ContOn' = SR Then Calculate On SR Amount
            //  Else Calculate On Total Amount  

            if (contOn == "SR")
            {
                ContVal = ((SRTotal + CostIndxVal) * contPerc) * .01M;
            }
            else
            {
                ContVal = (GTotalAfterCI * contPerc) * .01M;
            }

            ContVal = Math.Round(ContVal, 2);
            
            // If The Total Estimate Value is Greater than One Crore
            // and the ContVal is Less than Five Lakhs
            // Dt: 23/05/2008
            if (GTotalAfterCI > 10000000 && ContVal < 500000)
            {
                ContVal = 500000;
            }

            return ContVal;
        }

        /// <summary>
        /// Sets ItemNo of every row above GorI 5 in the working table to GorI × 100000, the same
        /// scheme insertSHeadTotal uses; GorI 50 gives 5000000 and GorI 90 gives 9000000, while
        /// GorI 0 and 1 rows keep theirs.
        /// </summary>
        public void makeItemNo1()
        {
            try
            {
                string sQry = "Update " + GlobalClass.tableEstItems + " Set ItemNo = GorI*100000 WHERE SubID = @SubEstID And GorI > 5";
                SqlCeCommand cmd = new SqlCeCommand(sQry, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("SubEstID", GlobalClass.subID);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "makeItemNo1");
            }
        }

        /// <summary>
        /// Rounds the stored quantities of the working sub-estimate's items to 2 decimals in SQL,
        /// so amounts computed after this call use the rounded Qty; for example, 3.456 becomes
        /// 3.46.
        /// </summary>
        public void rndQty2Dec()
        {
            try
            {
                string sQry = "Update " + GlobalClass.tableEstItems + " Set Qty = Round(Qty, 2) WHERE SubID = @SubEstID And GorI = 5";
                SqlCeCommand cmd = new SqlCeCommand(sQry, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("SubEstID", GlobalClass.subID);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "rndQty2Dec");
            }
        }
	}
}
