/*
 * Recomputes the summary rows at the foot of one bill in BillsItems, keyed by GlobalClass.subID on
 * the shared connection GlobalClass.cnEstCurrent. addTotals is the entry point: it sums the rows
 * with GorI 5 and writes a "Total" row. It then has calcDiscEnh turn the percentage from EstNames
 * into adjustment amounts held in the class fields, writes the adjusted amount to Bills, and
 * writes the adjustment, "Net Amount" and "Say" rows. Every summary row has sort ID "999999" and
 * is told apart by GorI 6 to 9, so ItemFound decides for each one whether updateSHeadTotal or
 * insertSHeadTotal runs. Each method shows its own error in a message box and returns instead of
 * throwing.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.Data;

namespace Esta12
{
    class cdBillSubTotals
    {
        /// <summary>
        /// Adjustment amounts and the percentage, set by calcDiscEnh and read by addTotals. They
        /// are cleared at the start of each calcDiscEnh call, so if it fails after its message box,
        /// addTotals uses no adjustment.
        /// </summary>
        decimal toAddA, toAddNet, toAddSavings, toAddExcess, toAddAmtAgr, dDiscPerc;
        /// <summary>
        /// Column totals after the adjustment, computed in addTotals and reused for both the
        /// net-amount row and the rounded row.
        /// </summary>
        decimal AAmtAfter, AgrAmtAfter, NetAmtAfter, SavingsAfter, ExcessAfter;

        /// <summary>
        /// Sets AmtAgr to zero on this bill's rows with GorI 5 and Itemin 2. It returns nothing,
        /// and a failed update only shows a message box.
        /// </summary>
        private void makeOrig2ZeroforExtra()
        {
            try
            {
                string strCmd = "Update BillsItems Set AmtAgr = 0 Where SubId = @SubID And Itemin = 2 And GorI = 5";
                SqlCeCommand cmd = new SqlCeCommand(strCmd, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("SubID", GlobalClass.subID);
                cmd.ExecuteNonQuery();
                cmd.Dispose();

            }
            catch (Exception exp) { MessageBox.Show(exp.Message, "makeOrig2ZeroforExtra"); }
        }

        public void addTotals()
        {
            try
            {
                // An aggregate without GROUP BY returns exactly one row. With no matching rows
                // each Sum is DBNull, which the reads below turn into 0.
                string strCmd = "Select Sum(Excess) TotExcess, Sum(Savings) TotSavings, Sum(AmtAgr) TotAmtAgr, Sum(AgreedAmount) TotAAmt, Sum(NetAmount) TotNet ";
                strCmd += "From BillsItems Where SubId = @SubID And GorI = 5 ";
                SqlCeCommand cmd = new SqlCeCommand(strCmd, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("SubID", GlobalClass.subID);

                SqlCeDataReader drd = cmd.ExecuteReader();
                cmd.Dispose();
                decimal TotNet = 0, TotAmount = 0, TotAmtAgr = 0, TotSavings = 0, TotExcess = 0;
                while (drd.Read())
                {
                    TotNet = drd["TotNet"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(drd["TotNet"]);
                    TotAmount = drd["TotAAmt"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(drd["TotAAmt"]);
                    TotAmtAgr = drd["TotAmtAgr"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(drd["TotAmtAgr"]);
                    TotSavings = drd["TotSavings"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(drd["TotSavings"]);
                    TotExcess = drd["TotExcess"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(drd["TotExcess"]);
                }
                drd.Close();

                // The total row uses GorI 6. Looking for it first keeps a single total row per
                // bill instead of adding another on each run.
                bool bItemFound = ItemFound("999999", GlobalClass.tableEstItems, 6);
                if (bItemFound)
                {
                    updateSHeadTotal("999999", TotNet, TotAmount, 6, TotAmtAgr, TotSavings, TotExcess);
                }
                else
                {
                    insertSHeadTotal("99", "999999", TotNet, TotAmount, 6, "Total", TotAmtAgr, TotSavings, TotExcess);
                }


                // Must run before the sums below because it fills toAddA and the other adjustment
                // fields. The total row above was already written with the unadjusted sums.
                calcDiscEnh();
                // With TotAmount 10,000 and a percentage of 5, toAddA is 500 and AAmtAfter is
                // 10,500; with -5, toAddA is -500 and AAmtAfter is 9,500.
                AAmtAfter = TotAmount + toAddA;
                AgrAmtAfter = TotAmtAgr + toAddAmtAgr;
                NetAmtAfter = TotNet + toAddNet;
                SavingsAfter = TotSavings + toAddSavings;
                ExcessAfter = TotExcess + toAddExcess;


                // Bills receives the agreed amount after adjustment before any of the remaining
                // summary rows are written.
                UpdateuptoDateAmt(AAmtAfter);


                // Only the sign of toAddA chooses the branch. When it is zero, any existing GorI 7
                // and GorI 8 rows are removed.
                if (toAddA > 0)
                {

                    bItemFound = ItemFound("999999", GlobalClass.tableEstItems, 7);
                    if (bItemFound)
                    {
                        updateSHeadTotal("999999", toAddNet, toAddA, 7, toAddAmtAgr, toAddSavings, toAddExcess);
                        updateSHeadDescr("999999", 7, "Enhancement @" + dDiscPerc.ToString() + "%");
                    }
                    else
                    {
                        // The label carrying the percentage is written on insert and again by
                        // updateSHeadDescr when an existing row is updated.
                        insertSHeadTotal("99", "999999", toAddNet, toAddA, 7, "Enhancement @" + dDiscPerc.ToString() + "%", toAddAmtAgr, toAddSavings, toAddExcess);
                    }

                    bItemFound = ItemFound("999999", GlobalClass.tableEstItems, 8);
                    if (bItemFound)
                    {
                        updateSHeadTotal("999999", NetAmtAfter, AAmtAfter, 8, AgrAmtAfter, SavingsAfter, ExcessAfter);
                    }
                    else
                    {
                        insertSHeadTotal("99", "999999", NetAmtAfter, AAmtAfter, 8, "Net Amount", AgrAmtAfter, SavingsAfter, ExcessAfter);
                    }
                }


                // In this case the GorI 7 row stores positive amounts under a "Discount" label,
                // while the After values were already computed from the negative amounts.
                if (toAddA < 0)
                {
                    // For example, toAddA of -500 becomes 500 for the GorI 7 row while AAmtAfter
                    // stays 9,500. dDiscPerc also stays positive in the field until the next
                    // calcDiscEnh call.
                    toAddA = Math.Abs(toAddA);
                    toAddNet = Math.Abs(toAddNet);
                    toAddAmtAgr = Math.Abs(toAddAmtAgr);
                    toAddSavings = Math.Abs(toAddSavings);
                    toAddExcess = Math.Abs(toAddExcess);
                    dDiscPerc = Math.Abs(dDiscPerc);

                    bItemFound = ItemFound("999999", GlobalClass.tableEstItems, 7);
                    if (bItemFound)
                    {
                        updateSHeadTotal("999999", toAddNet, toAddA, 7, toAddAmtAgr, toAddSavings, toAddExcess);
                        updateSHeadDescr("999999", 7, "Discount @" + dDiscPerc.ToString() + "%");
                    }
                    else
                    {
                        insertSHeadTotal("99", "999999", toAddNet, toAddA, 7, "Discount @" + dDiscPerc.ToString() + "%", toAddAmtAgr, toAddSavings, toAddExcess);
                    }

                    bItemFound = ItemFound("999999", GlobalClass.tableEstItems, 8);
                    if (bItemFound)
                    {
                        updateSHeadTotal("999999", NetAmtAfter, AAmtAfter, 8, AgrAmtAfter, SavingsAfter, ExcessAfter);
                    }
                    else
                    {
                        insertSHeadTotal("99", "999999", NetAmtAfter, AAmtAfter, 8, "Net Amount", AgrAmtAfter, SavingsAfter, ExcessAfter);
                    }
                }

                if (toAddA == 0)
                {
                    cEstSubTotals st = new cEstSubTotals();
                    st.subTotalDel("999999", "BillsItems", GlobalClass.subID, 7);
                    st.subTotalDel("999999", "BillsItems", GlobalClass.subID, 8);
                }

                // The GorI 9 row stores the rounded net amount in NetAmount, while its other
                // columns carry the adjusted totals.
                clsRoundAmt rndAmt = new clsRoundAmt();
                decimal dRounded = rndAmt.RoundedToRupees(NetAmtAfter);

                bItemFound = ItemFound("999999", GlobalClass.tableEstItems, 9);
                if (bItemFound)
                {
                    updateSHeadTotal("999999", dRounded, AAmtAfter, 9, AgrAmtAfter, SavingsAfter, ExcessAfter);
                }
                else
                {
                    insertSHeadTotal("99", "999999", dRounded, AAmtAfter, 9, "Say", AgrAmtAfter, SavingsAfter, ExcessAfter);
                }


            }
            catch (Exception et) { MessageBox.Show(et.Message, "addTotals"); }
        }





        /// <summary>
        /// Adds a summary row by filling the whole BillsItems table into a DataSet and building the
        /// row from that schema. SqlCeCommandBuilder then generates the INSERT that da.Update sends
        /// for the one added row.
        /// </summary>
        private void insertSHeadTotal(string sGroupID, string sortID, decimal Amt, decimal AAmt, int intGorI, string descr, decimal AgrAmt, decimal SavingsAmt, decimal ExcessAmt)
        {

            try
            {
                string strsql = "Select * From BillsItems";
                SqlCeDataAdapter da = new SqlCeDataAdapter(strsql, GlobalClass.cnEstCurrent);
                SqlCeCommandBuilder cb = new SqlCeCommandBuilder(da);
                DataSet ds = new DataSet();
                da.Fill(ds, "BillsItems");
                DataRow drSD = ds.Tables[0].NewRow();

                // BillID and SubID both take GlobalClass.subID, which is the key updateSHeadTotal
                // and ItemFound match on.
                drSD["BillID"] = GlobalClass.subID;
                drSD["SubID"] = GlobalClass.subID;
                drSD["DBID"] = GlobalClass.DBID;

                drSD["EBDescr"] = descr;
                drSD["EFDescr"] = descr;

                drSD["GroupId"] = sGroupID;

                drSD["GorI"] = intGorI;
                drSD["Special"] = 1;
                drSD["ItemIn"] = 4;
                // ItemNo repeats the GorI value.
                drSD["ItemNo"] = intGorI;

                drSD["SortId"] = sortID;
                drSD["LeadType"] = 0;
                drSD["NetAmount"] = Amt;
                drSD["AgreedAmount"] = AAmt;
                drSD["AmtAgr"] = AgrAmt;

                // A zero savings or excess amount leaves the column without a value from this
                // code. updateSHeadTotal, by contrast, writes the zero.
                if (SavingsAmt != 0)
                {
                    drSD["Savings"] = SavingsAmt;
                }

                if (ExcessAmt != 0)
                {
                    drSD["Excess"] = ExcessAmt;
                }


                ds.Tables[0].Rows.Add(drSD);
                da.Update(ds, "BillsItems");


            }
            catch (Exception exp) { MessageBox.Show(exp.Message, "insertSHeadTotal"); }
        }

        /// <summary>
        /// Overwrites the five amount columns of the row that matches this bill, sort ID and GorI,
        /// leaving the description and all other columns unchanged. If no row matches, nothing
        /// changes and no error is raised.
        /// </summary>
        private void updateSHeadTotal(string sortID, decimal Amt, decimal AAmt, int intGorI, decimal AgrAmt, decimal SavingsAmt, decimal ExcessAmt)
        {
            try
            {
                string strCmd = "";
                strCmd += "Update BillsItems Set NetAmount = @Amt, AgreedAmount = @AAmt, AmtAgr = @AgrAmt, ";
                strCmd += "Savings = @SavingsAmt, Excess = @ExcessAmt ";
                strCmd += "Where SubID = @SubID And SortID = @SortID And GorI = @GorI";                

                SqlCeCommand cmd = new SqlCeCommand(strCmd, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("SubID", GlobalClass.subID);
                cmd.Parameters.AddWithValue("SortID", sortID);
                cmd.Parameters.AddWithValue("GorI", intGorI);
                cmd.Parameters.AddWithValue("Amt", Amt);
                cmd.Parameters.AddWithValue("AAmt", AAmt);
                cmd.Parameters.AddWithValue("AgrAmt", AgrAmt);
                cmd.Parameters.AddWithValue("SavingsAmt", SavingsAmt);
                cmd.Parameters.AddWithValue("ExcessAmt", ExcessAmt);

                cmd.ExecuteNonQuery();
                cmd.Dispose();

            }
            catch (Exception exp) { MessageBox.Show(exp.Message, "updateSHeadTotal"); }
        }

        private void updateSHeadDescr(string sortID, int intGorI, string descr)
        {
            try
            {
                string strCmd = "Update BillsItems Set EBDescr = @EBDescr, EFDescr = @EFDescr Where SubID = @SubID And SortID = @SortID And GorI = @GorI";
                SqlCeCommand cmd = new SqlCeCommand(strCmd, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("SubID", GlobalClass.subID);
                cmd.Parameters.AddWithValue("SortID", sortID);
                cmd.Parameters.AddWithValue("GorI", intGorI);
                cmd.Parameters.AddWithValue("EBDescr", descr);
                cmd.Parameters.AddWithValue("EFDescr", descr);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception exp) { MessageBox.Show(exp.Message, "updateSHeadDescr"); }
        }

        /// <summary>
        /// Reads the percentage and turns it into whole-number adjustment amounts. It sums only the
        /// rows with GorI 5 and ItemIn 1, so the adjustment base can be smaller than the totals in
        /// addTotals.
        /// </summary>
        private void calcDiscEnh()
        {
            try
            {

                toAddA = 0; toAddNet = 0; toAddAmtAgr = 0; toAddSavings = 0; toAddExcess = 0; dDiscPerc = 0;

                // The query has no Where clause, so ExecuteScalar returns the first row's
                // DiscPerc. With no rows it returns null, which Convert.ToDecimal turns into 0,
                // giving no adjustment.
                string strCmd = "Select DiscPerc From EstNames";
                SqlCeCommand cmd = new SqlCeCommand(strCmd, GlobalClass.cnEstCurrent);
                object obj = cmd.ExecuteScalar();
                dDiscPerc = (obj == null || obj.Equals(DBNull.Value)) ? 0 : Convert.ToDecimal(obj);
                cmd.Dispose();                


                strCmd = "";
                strCmd += "Select Sum(Excess) TotExcess, Sum(Savings) TotSavings, Sum(AmtAgr) TotAmtAgr, Sum(AgreedAmount) TotAAmt, Sum(NetAmount) TotNet ";
                strCmd += "From BillsItems Where SubId = @SubID And GorI = 5 And ItemIn = 1 ";
                cmd = new SqlCeCommand(strCmd, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("SubID", GlobalClass.subID);
                

                SqlCeDataReader drd = cmd.ExecuteReader();
                cmd.Dispose();
                decimal TotNet = 0, TotAmount = 0, TotAmtAgr = 0, TotSavings = 0, TotExcess = 0;
                while (drd.Read())
                {
                    TotNet = drd["TotNet"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(drd["TotNet"]);
                    TotAmount = drd["TotAAmt"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(drd["TotAAmt"]);
                    TotAmtAgr = drd["TotAmtAgr"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(drd["TotAmtAgr"]);
                    TotSavings = drd["TotSavings"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(drd["TotSavings"]);
                    TotExcess = drd["TotExcess"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(drd["TotExcess"]);
                }
                drd.Close();


                // 0.01m turns the percentage into a fraction. Math.Round to 0 places uses banker's
                // rounding: 12,345 at 5% is 617.25 and gives 617, while 12,350 at 5% is 617.5 and
                // gives 618, the nearest even number.
                toAddA = Math.Round(TotAmount * dDiscPerc * 0.01m, 0);
                toAddNet = Math.Round(TotNet * dDiscPerc * 0.01m, 0);
                toAddAmtAgr = Math.Round(TotAmtAgr * dDiscPerc * 0.01m, 0);
                toAddSavings = Math.Round(TotSavings * dDiscPerc * 0.01m, 0);
                toAddExcess = Math.Round(TotExcess * dDiscPerc * 0.01m, 0);
                

            }
            catch (Exception et) { MessageBox.Show(et.Message, "calcDiscEnh"); }
        }

        /// <summary>
        /// Stores the amount in the Bills row whose BillNo equals GlobalClass.subID. It is public,
        /// so other code can also call it on its own.
        /// </summary>
        public void UpdateuptoDateAmt(decimal uptoDateAmt)
        {
            try
            {
                string strCmd;
                strCmd = "Update Bills Set UptoDateAmt = @uptoDateAmt Where BillNo = @BillNo";
                SqlCeCommand cmd = new SqlCeCommand(strCmd, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("BillNo", GlobalClass.subID);
                cmd.Parameters.AddWithValue("uptoDateAmt", uptoDateAmt);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception ext)
            {
                MessageBox.Show(ext.Message, "UpdateLastBillNo");
            }
        }

        /// <summary>
        /// Counts rows in the named table that have this bill, sort ID and GorI. The table name is
        /// concatenated into the SQL, while the other values are passed as parameters. On any error
        /// it returns false after the message box, and addTotals then inserts a row.
        /// </summary>
        private bool ItemFound(string SortID, string tab, int GorI)
        {
            bool bItemFound = false;

            try
            {

                string pstrCmd;


                pstrCmd = "Select Count(*) Cnt From " + tab + " Where SubID = @SubID And SortID = @SortID And GOrI = @GorI";
                SqlCeCommand pCmd = new SqlCeCommand(pstrCmd, GlobalClass.cnEstCurrent);
                pCmd.Parameters.AddWithValue("SubId", GlobalClass.subID);
                pCmd.Parameters.AddWithValue("SortId", SortID);
                pCmd.Parameters.AddWithValue("GorI", GorI);
                object obj = pCmd.ExecuteScalar();
                pCmd.Dispose();
                // Count(*) always yields one value, so obj is not null on success.
                int curRec = int.Parse(obj.ToString());

                if (curRec > 0)
                {
                    bItemFound = true;
                }

                pCmd.Dispose();


            }
            catch (Exception exp) { MessageBox.Show(exp.Message, "ItemFound"); }

            return bItemFound;
        }
    }
}
