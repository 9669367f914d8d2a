/*
 * Reads and writes the Bills and BillsItems tables of the open estimate through GlobalClass
 * connections, and treats GlobalClass.subID as the number of the bill being worked on. A new bill
 * gets its number from newBillNo. It is then created either by makeFirstBill, which takes the
 * deduction percentages from Forms, or by makeNextBill, which carries the previous bill's totals
 * forward and copies its item rows. copyItem2Bill adds an item by first inserting any missing
 * parent heading rows from srcTable and then the item itself, so srcTable must be set first.
 * Amounts are recomputed through the shared dsDest set and deductions by calcBillDedns, while the
 * getBill* methods return tables for grids and reports. Every method catches its own errors, shows
 * them in a message box and returns a default value instead of throwing.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Windows.Forms;
namespace Esta12
{
    /// <summary>
    /// Has no constructor logic; its only state is srcTable and dsDest, so one instance can be
    /// reused for several bills as long as GlobalClass.subID is set before each call.
    /// </summary>
    class cBill
    {
        /// <summary>
        /// Returns every bill header, ordered by bill number, for choosing a bill. Only the list
        /// columns are read, not the amounts.
        /// </summary>
        public DataTable getBillList()
        {
            DataSet dsBills = new DataSet();
            try
            {
                // The query has no parameters, so the adapter fills a single unnamed table, which
                // is the one returned as Tables[0].
                string qry = "";
                qry = "SELECT BillNo, BillDate, Final, CommDate, ComplDate " +
                    "FROM Bills Order By BillNo" ;
                SqlCeDataAdapter da = new SqlCeDataAdapter(qry, GlobalClass.cnsEstCurrent);
                da.Fill(dsBills);
                da.Dispose();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "getBillList");
            }
            return dsBills.Tables[0];
        }
        /// <summary>
        /// Reports whether any bill has been marked final. The first row is enough, so the reader
        /// is not walked past one Read.
        /// </summary>
        public bool finalBill()
        {
            bool fn = false;
            try
            {
                string qry = "";
                qry = "SELECT BillNo FROM Bills Where Final=1";
                SqlCeCommand cmd = new SqlCeCommand(qry, GlobalClass.cnEstCurrent);
                SqlCeDataReader r = cmd.ExecuteReader();
                if (r.Read())
                {
                    fn = true;
                }
                cmd.Dispose();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "finalBill");
            }
            return fn;
        }
        /// <summary>
        /// Returns the number of the bill marked final, or 0 when none is. ExecuteScalar yields
        /// null when no row matches, which leaves bstno at 0.
        /// </summary>
        public int finalBillNo()
        {
            int bstno = 0;
            try
            {
                string qry = "";
                qry = "SELECT BillNo FROM Bills Where Final=1";
                SqlCeCommand cmd = new SqlCeCommand(qry, GlobalClass.cnEstCurrent);
                object ob = cmd.ExecuteScalar ();
                if (ob != null)
                {
                    bstno = Convert.ToInt16(ob.ToString());
                }
                cmd.Dispose();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "finalBill");
            }
            return bstno;
        }

        /// <summary>
        /// Proposes the next bill number as one more than the highest in Bills. For example, with
        /// bills 1, 2 and 3 it returns 4.
        /// </summary>
        public int newBillNo()
        {
            int newId = 1;
            try
            {
                string qry = "";
                qry = "SELECT Max(BillNo) LastID FROM Bills";
                SqlCeCommand cmd = new SqlCeCommand(qry, GlobalClass.cnEstCurrent);
                object ob = cmd.ExecuteScalar();
                cmd.Dispose();
                // Max over an empty table still returns one row holding DBNull, so the first bill
                // of an estimate keeps the default of 1. A failed query also returns 1 after the
                // message box.
                if (ob != System.DBNull.Value)
                {
                    newId = Convert.ToInt16(ob) + 1;
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "newBillNo");
            }
            return newId;
        }

        /// <summary>
        /// Removes a bill header and all its item rows. Items are matched on BillID, which holds
        /// the bill number.
        /// </summary>
        public void deleteBill(long BillNo)
        {
            try
            {
                string qry = "";
                SqlCeCommand cmd = new SqlCeCommand();
                cmd.Connection = GlobalClass.cnEstCurrent;
                // The parameter stays on the command, so both DELETE statements below reuse the
                // same @BillNo value.
                cmd.Parameters.AddWithValue("BillNo", BillNo); 
                qry = "Delete Bills WHERE BillNo = @BillNo";
                cmd.CommandText = qry;
                cmd.ExecuteNonQuery();
                qry = "Delete BillsItems WHERE BillID = @BillNo";
                cmd.CommandText = qry;
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "deleteBill");
            }
        }
        /// <summary>
        /// Creates the header row for bill GlobalClass.subID, seeding its deduction percentages and
        /// EMD from the estimate's Forms row. The bill number is written into the SQL text, and one
        /// Bills row is inserted for each Forms row.
        /// </summary>
        public void makeFirstBill()
        {
            try
            {
                string qry = "";
                qry = "Insert Into Bills (BillNo, SD_P, ST_P, IT_P, SCIT_P, EDCess_P, OtherDed1_P, OtherDed2_P, OtherDed3_P, OtherDed4_P, OtherDed5_P, EMD) ";
                qry += "(Select ";
                qry += GlobalClass.subID.ToString () + " , ";
                qry += "SDDeduc, TaxVAT, TaxIT, TaxSCIT, TaxCess, BillDedn1Perc, BillDedn2Perc, BillDedn3Perc, BillDedn4Perc, BillDedn5Perc, EMD ";
                qry += "FROM Forms) ";
                SqlCeCommand cmd = new SqlCeCommand(qry, GlobalClass.cnEstCurrent);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "makeFirstBill");
            }
        }
        /// <summary>
        /// Saves the date fields and the final flag of the current bill. Amounts and deductions are
        /// not touched here.
        /// </summary>
        public void UpdateBill(string billDate, bool final, string commDate, string complDate)
        {
            try
            {
                string qry = "";
                qry = "Update Bills Set BillDate = @BillDate, Final = @Final, CommDate = @commDate, ComplDate= @complDate Where BillNo = @BillNo";
                SqlCeCommand cmd = new SqlCeCommand(qry, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("BillNo", GlobalClass.subID); ;
                cmd.Parameters.AddWithValue("BillDate", billDate); ;
                cmd.Parameters.AddWithValue("Final", final); ;
                cmd.Parameters.AddWithValue("CommDate", commDate); ;
                cmd.Parameters.AddWithValue("ComplDate", complDate); ;
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "UpdateBill");
            }
        }
        /// <summary>
        /// Stores GlobalClass.subID as LastBillNo. With no WHERE clause every EstNames row in the
        /// open database is set. GetLatestBillNo reads the value back.
        /// </summary>
        public void UpdateLatestBillNo()
        {
            try
            {
                string qry = "";
                qry = "Update EstNames Set LastBillNo = @BillNo";
                SqlCeCommand cmd = new SqlCeCommand(qry, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("BillNo", GlobalClass.subID); ;
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "UpdateLastBillNo");
            }
        }
        /// <summary>
        /// Copies each item's AgrPrice into AgreedPrice for the current bill. The amount columns
        /// keep their old values until updateBillAmountAll or updateBillAmount recomputes them.
        /// </summary>
        public void PutAgreedRate4FinalBill()
        {
            try
            {
                string qry = "";
                qry = "Update BillsItems Set AgreedPrice = AgrPrice Where [BillID] = @BillNo";
                SqlCeCommand cmd = new SqlCeCommand(qry, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("BillNo", GlobalClass.subID); ;
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "UpdateLastBillNo");
            }
        }
        /// <summary>
        /// Returns the stored LastBillNo, or 0 when it is DBNull or when the query fails (after the
        /// message box).
        /// </summary>
        public int GetLatestBillNo()
        {
            int lastID = 0;
            try
            {
                string qry = "";
                qry = "Select LastBillNo From EstNames ";
                SqlCeCommand cmd = new SqlCeCommand(qry, GlobalClass.cnEstCurrent);
                object data = cmd.ExecuteScalar();
                if (data.Equals(DBNull.Value) == false)
                {
                    lastID = Convert.ToInt16(data.ToString());
                }
                cmd.Dispose();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "GetLatestBillNo");
            }
            return lastID;
        }

        /// <summary>
        /// Returns the current bill's items for the edit grid. The serial column is always named
        /// SLNo, whichever numbering GlobalClass.Abc selects.
        /// </summary>
        public DataTable getBillItems()
        {
            DataSet dsBillItems = new DataSet();
            try
            {
                string qry = "";
                if (GlobalClass.Abc)
                {
                    qry = "SELECT SLNoAbc SLNo, "; ;
                }
                else
                {
                    qry = "SELECT SLNo, "; ;
                }
                // Src turns ItemIn into a letter: 1 gives 'E', 2 gives 'X', 3 gives 'U', and any
                // other value gives null.
                qry += "EstSlNo, EFDescr, AgrPrice, Qty, AgreedPrice, AgreedAmount, NetAmount, NUnit, EUnit, GorI, ID, Case ItemIn When 1 Then 'E' When 2 Then 'X' When 3 Then 'U' End Src, Lead, LeadUnit, DBID, ItemId, Occurs ";
                qry += "FROM BillsItems ";
                qry += "Where BillID = @BillNo ";
                // With GlobalClass.shead set, or with Order "O", rows whose GorI is 1 are left
                // out.
                if (GlobalClass.shead || GlobalClass.Order.Equals("O"))
                {
                    qry += " And GorI > 1 ";
                }
                // Order "O" sorts within each group by ID, the row's insertion order; otherwise it
                // sorts by SortID. Special rows always come after the rest, grouped by ItemIn.
                if (GlobalClass.Order.Equals("O"))
                {
                    qry += " ORDER BY Special, ItemIn, ItemNo, ID ";
                }
                else
                {
                    qry += " ORDER BY Special, ItemIn, ItemNo, SortID ";
                }
                SqlCeCommand cmd = new SqlCeCommand(qry, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("BillNo", GlobalClass.subID);
                SqlCeDataAdapter da = new SqlCeDataAdapter(cmd);
                da.Fill(dsBillItems);
                da.Dispose();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "getBillItems");
            }
            return dsBillItems.Tables[0];
        }
        /// <summary>
        /// Returns the current bill's items for the bill report, with derived columns for the part
        /// done since the last bill. billSchd false leaves out rows whose Special is not 0.
        /// </summary>
        public DataTable getBillItemsC(bool billSchd)
        {
            DataSet dsBillItems = new DataSet();
            try
            {
                string qry = "";
                if (GlobalClass.Abc)
                {
                    // In Abc mode GorI 1 rows get an empty BSLNo, and other rows join the bill and
                    // estimate serials as "bill / estimate".
                    qry = "SELECT Case GorI When 1 Then '' Else SLNoAbc  + ' / ' + EstSLNoAbc End AS BSLNo, ";
                }
                else
                {
                    qry = "SELECT SLNo + ' / ' + EstSLNo AS BSLNo, ";
                }

                // Qty and QtyAgr are cast to nVarChar, so callers receive them as text rather than
                // numbers.
                qry += "BillID, EFDescr AS Descr, Cast(Qty As nVarChar) Qty, ";
                // PQtySP is Qty minus PQtyLB, the part done since the previous bill. For example,
                // Qty 12 with PQtyLB 8 gives 4. AmountSP is the same difference taken on the
                // amount. DevLimit is renamed NetDev.
                qry += "AgreedAmount, NUnit, GorI, AgreedPrice, EUnit, NetAmount, AgrPrice, DBID, SortId, Special,  Cast(QtyAgr As nVarChar) QtyAgr, AmtAgr, Excess, Savings, ItemIn, Case ItemIn When 1 Then 'E' When 2 Then 'X' When 3 Then 'U' End Src, AmountP, DevLimit NetDev, Qty-PQtyLB PQtySP, PQtyLB, AgreedAmount-AmountP AmountSP, SLNo  ";
                qry += "FROM BillsItems ";
                qry += "Where BillID = @BillNo ";
                if (GlobalClass.shead || GlobalClass.Order.Equals("O"))
                {
                    qry += " And GorI > 1 ";
                }
                if (!billSchd)
                {
                    qry += " And Special = 0 ";
                }
                if (GlobalClass.Order.Equals("O"))
                {
                    qry += " ORDER BY Special, ItemIn, ItemNo, ID ";
                }
                else
                {
                    qry += " ORDER BY Special, ItemIn, ItemNo, SortID ";
                }
                SqlCeCommand cmd = new SqlCeCommand(qry, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("BillNo", GlobalClass.subID);
                SqlCeDataAdapter da = new SqlCeDataAdapter(cmd);
                da.Fill(dsBillItems);
                da.Dispose();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "getBillItemsC");
            }
            return dsBillItems.Tables[0];
        }

        /// <summary>
        /// Same selection as getBillItemsC without the since-last-bill columns, for the deviation
        /// statement.
        /// </summary>
        public DataTable getBillItemsDev(bool billSchd)
        {
            DataSet dsBillItems = new DataSet();
            try
            {
                string qry = "";
                if (GlobalClass.Abc)
                {
                    qry = "SELECT Case GorI When 1 Then '' Else SLNoAbc  + ' / ' + EstSLNoAbc End AS BSLNo, ";
                }
                else
                {
                    qry = "SELECT SLNo + ' / ' + EstSLNo AS BSLNo, ";
                }

                qry += "BillID, EFDescr AS Descr, Cast(Qty As nVarChar) Qty, ";
                qry += "AgreedAmount, NUnit, GorI, AgreedPrice, EUnit, NetAmount, AgrPrice, DBID, SortId, Special, ";
                qry += "Cast(QtyAgr As nVarChar) QtyAgr, ";
                qry += "AmtAgr, Excess, Savings, ItemIn,  ";
                qry += "Case ItemIn When 1 Then 'E' When 2 Then 'X' When 3 Then 'U' End Src, AmountP, DevLimit NetDev  ";
                qry += "FROM BillsItems ";
                qry += "Where BillID = @BillNo ";
                if (GlobalClass.shead || GlobalClass.Order.Equals("O"))
                {
                    qry += " And GorI > 1 ";
                }
                if (!billSchd)
                {
                    qry += " And Special = 0 ";
                }
                // Unlike the other item queries, Special is not the first sort key here, so
                // special rows are mixed in by ItemIn and ItemNo.
                if (GlobalClass.Order.Equals("O"))
                {
                    qry += " ORDER BY ItemIn, ItemNo, ID ";
                }
                else
                {
                    qry += " ORDER BY ItemIn, ItemNo, SortID ";
                }
                SqlCeCommand cmd = new SqlCeCommand(qry, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("BillNo", GlobalClass.subID);
                SqlCeDataAdapter da = new SqlCeDataAdapter(cmd);
                da.Fill(dsBillItems);
                da.Dispose();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "getBillItemsC");
            }
            return dsBillItems.Tables[0];
        }

        /// <summary>
        /// Returns only rows with CementItem = 1, with cement consumption per row. For example, Qty
        /// 10 with Cement 0.3 gives a cQty of 3.0, and WcQty uses wCement in the same way. All of
        /// these are returned as text.
        /// </summary>
        public DataTable getBillCement()
        {
            DataSet dsBillItems = new DataSet();
            try
            {
                string qry = "";
                if (GlobalClass.Abc)
                {
                    qry = "SELECT SLNoAbc SLNo, ";
                }
                else
                {
                    qry = "SELECT SLNo, ";
                }
                qry += "BillID, EFDescr Descr, NUnit, EUnit, HFDescr, Cast(Qty As nVarChar) Qty, ";
                qry += "Cast(Cement As nVarChar) Cement, Cast((Qty * Cement) As nVarChar) As cQty, Cast(wCement As nVarChar) Wcement, Cast((Qty * wCement) As nVarChar) As WcQty, DBID, SortId, Special, GorI ";
                qry += "FROM BillsItems AS I ";
                qry += "Where BillID = @BillNo And (CementItem = 1) ";
                // GlobalClass.Order and GlobalClass.shead do not affect this report; it always
                // sorts by SortId and then Special.
                qry += "ORDER BY SortId, Special ";
                SqlCeCommand cmd = new SqlCeCommand(qry, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("BillNo", GlobalClass.subID);
                SqlCeDataAdapter da = new SqlCeDataAdapter(cmd);
                da.Fill(dsBillItems);
                da.Dispose();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "getBillCement");
            }
            return dsBillItems.Tables[0];
        }

        /// <summary>
        /// Returns one header row for the current bill, joined to its estimate (EstNames) and form
        /// settings (Forms) through EstID, as used by report headers and abstracts.
        /// </summary>
        public DataTable getBillHeadC()
        {
            DataSet dsBillHead = new DataSet();
            try
            {
                string qry = "";
                qry += "SELECT B.EstID, B.BillNo BillID, B.BillNo, B.BillDate, B.BillType, B.SDAmt, B.STAmt, B.ITAmt, B.SCAmt, B.CessAmt, B.OtherDed1, B.OtherDed2, B.OtherDed3, B.OtherDed4, ";
                qry += "B.OtherDed5, B.TotDed, B.LastBillAmt, B.SinceLastBillAmt, B.UptoDateAmt, B.LastBillAmtD, B.SinceLastBillAmtD, B.UptoDateAmtD, B.LastBillAmtAD, ";
                // EMDDeducted is negated here, so the report shows it with the opposite sign to
                // the one calcBillDedns stores.
                qry += "B.SinceLastBillAmtAD, B.UptoDateAmtAD, B.TotNet, B.BillTotal, B.Final, -B.EMDDeducted EMDDeducted, B.SD_P, B.ST_P, B.IT_P, B.SCIT_P, B.EDCess_P, B.OtherDed1_P, ";
                qry += "B.OtherDed2_P, B.OtherDed3_P, B.OtherDed4_P, B.OtherDed5_P, F.BillDedn1Des, F.BillDedn2Des, F.BillDedn3Des, F.BillDedn4Des, F.BillDedn5Des, E.EstName, ";
                // Payable is UptoDateAmt less TotDed, SinceLastBillAmt and SinceLastBillAmtD. For
                // example, 100000 - 8000 - 60000 - 5000 gives 27000.
                qry += "E.EstDesc, E.Tenderer, E.DiscPerc, E.AgreeNo, (B.UptoDateAmt-TotDed-SinceLastBillAmt-SinceLastBillAmtD) Payable, F.Misc1Text1, B.CommDate, B.ComplDate ";
                qry += "FROM Bills AS B INNER JOIN ";
                qry += "EstNames AS E ON B.EstID = E.EstID INNER JOIN ";
                qry += "Forms AS F ON B.EstID = F.EstID ";
                qry += "Where BillNo = @BillNo ";
                SqlCeCommand cmd = new SqlCeCommand(qry, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("BillNo", GlobalClass.subID);
                SqlCeDataAdapter da = new SqlCeDataAdapter(cmd);
                da.Fill(dsBillHead);
                da.Dispose();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "getBillHeadC");
            }
            return dsBillHead.Tables[0];
        }
        /// <summary>
        /// Returns UptoDateAmt of the current bill. When no row exists ExecuteScalar gives null,
        /// which Convert.ToDecimal turns into 0.
        /// </summary>
        public decimal getUptoDateAmt()
        {
            decimal dcTotal = 0;
            try
            {
                object ob;
                string qry = "SELECT UptoDateAmt FROM Bills Where BillNo = @BillNo";
                SqlCeCommand cmd = new SqlCeCommand(qry, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("BillNo", GlobalClass.subID);
                ob = cmd.ExecuteScalar();
                dcTotal  = Convert.ToDecimal(ob);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "getBillTotal");
            }
            return dcTotal;
        }

        /// <summary>
        /// Returns the deduction amounts stored on the given bill. The result is null when the bill
        /// does not exist or the query fails, so callers must check it before reading fields.
        /// </summary>
        public DataRow getLastBillDedns(int lastBillNo)
        {
           DataRow drtDed = null ;
            DataSet dsDed = new DataSet();
            try
            {
                string qry = "" ;
                qry += "SELECT SDAmt, EMDDeducted, STAmt, ITAmt, SCAmt, CessAmt, OtherDed1, OtherDed2, OtherDed3, OtherDed4, OtherDed5 FROM Bills ";
                qry += "Where BillNo = @BillNo ";
                SqlCeCommand cmd = new SqlCeCommand(qry, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("BillNo", lastBillNo);
                SqlCeDataAdapter da = new SqlCeDataAdapter(cmd);
                // Rows[0] throws when the bill number has no row; the catch then leaves drtDed
                // null.
                da.Fill(dsDed, "Bill");
                drtDed = dsDed.Tables[0].Rows[0];
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "getLastBillDedns");
            }
            return drtDed;
        }


        /// <summary>
        /// Saves a new quantity and agreed price for one BillsItems row, then recomputes that row's
        /// derived amounts. The update must run first because updateBillAmount reloads the row from
        /// the database.
        /// </summary>
        public void updateBillSubItem(long rID,decimal Qty, decimal agreedPrice)
        {
            try
            {
                string qry = "UPDATE BillsItems SET Qty = @Qty, AgreedPrice = @agreedPrice WHERE (ID = @ID) ";
                SqlCeCommand cmd = new SqlCeCommand(qry, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("ID", rID);
                cmd.Parameters.AddWithValue("Qty", Qty);
                cmd.Parameters.AddWithValue("AgreedPrice", agreedPrice);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
                updateBillAmount(rID);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "updateBillSubItem");
            }
        }
        /// <summary>
        /// Adds a source item to the current bill. Its parent headings go in first so that the
        /// heading rows exist before the item row. srcTable names the table both steps read from.
        /// </summary>
        public void copyItem2Bill(byte itemIn,int FromSubId,string EstSlNo, long rID,string ItemID)
        {
            try
            {
                addSubHead2Bill(ItemID, itemIn);
                copyThisItem2Bill(rID);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "copyItem2Bill");
            }
        }


        /// <summary>
        /// Inserts the srcTable row with the given ID into BillsItems under bill GlobalClass.subID.
        /// </summary>
        private void copyThisItem2Bill(long rID)
        {
            try
            {
                string qry = "";
                SqlCeCommand cmd;
                int intBillno = GlobalClass.subID;
                string strBillno = intBillno.ToString();
                qry += "Insert Into BillsItems (BillID, SubID, ";
                    qry += "DBID, ItemId, EBDescr, EFDescr, EUnit, NUnit, GroupId, GorI, Special, SortId, Cement, Wcement, Bitumen, LeadUnit, LeadType, Qty, PQty, AgreedPrice, AgreedAmount, GroupNo, GroupSLNo, EstSLNo, Lead, CementItem, Occurs, EstRate, EstAmount, AgrPrice,            ItemIn, FromSubID, QtyAgr, AmtAgr, EstSLNoAbc, ItemNo, SourceRow, NetAmount, Analysis) ";
                    // The bill number goes into the SQL text as a literal and fills both BillID
                    // and SubID.
                    qry += "Select " + GlobalClass.subID + " BillID, " + GlobalClass.subID + " SubID, "; 
                    // The mapping snapshots the source at copy time. SLNo goes to EstSLNo,
                    // OriginalPrice and OriginalAmount to EstRate and EstAmount, AgreedPrice to
                    // AgrPrice as well, and Qty and AgreedAmount to QtyAgr and AmtAgr. The source
                    // SubID goes to FromSubID and the source ID to SourceRow. NetAmount starts
                    // equal to AgreedAmount.
                    qry += "DBID, ItemId, EBDescr, EFDescr, EUnit, NUnit, GroupId, GorI, Special, SortId, Cement, Wcement, Bitumen, LeadUnit, LeadType, Qty, PQty, AgreedPrice, AgreedAmount, GroupNo, GroupSLNo, SLNo, Lead, CementItem, Occurs, OriginalPrice, OriginalAmount, AgreedPrice, ItemIn, SubID, " +
                    "    Qty, AgreedAmount, SLNoAbc, ItemNo, ID, AgreedAmount, Analysis ";
                    qry += "From " + srcTable ;
                    qry += " Where ID = @ID" ;
                cmd = new SqlCeCommand(qry, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("ID", rID);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "copyThisItem2Bill");
            }
        }
        /// <summary>
        /// Ensures every ancestor heading of ItemID is present in the current bill. An ItemID with
        /// no dot makes the loop run zero times, so no heading is added.
        /// </summary>
        private void addSubHead2Bill(string ItemID,byte ItemIn)
        {
            try
            {
                string skey = "";
                string[] arrNo = ItemID.Split('.');
                //to break the id into array of string , each representing the hierarchy
                //eg 5.17.32 -> 5 17 and 32 and to add the required row for 5,5.17
                //but not for 5.17.32
                for (int i = 0; i <= arrNo.Length - 2; i++)
                {
                    // The dot goes only between parts, so the keys are built as "5", then "5.17",
                    // and never with a leading or trailing dot.
                    if (i > 0)
                    {
                        skey += ".";
                    }
                    skey += arrNo[i];
                    // Each prefix is checked and added separately, so a missing middle heading is
                    // filled in even when its parent already exists.
                    addSubHead2Bill1(GlobalClass.subID, skey,ItemIn);
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "addSubHead2Bill");
            }
        }
        /// <summary>
        /// Adds one heading row only if the bill has no row yet with this ItemID and ItemIn. This
        /// keeps repeated copies under the same heading from creating duplicate headings.
        /// </summary>
        private void addSubHead2Bill1(long BillNo, string ItemID, byte ItemIn)
        {
            try
            {
                bool blnNew = false;
                string qry = "Select Count(*) Cnt From BillsItems Where BillID = @BillNo And ItemID = @ItemID And ItemIn = @ItemIn";
                SqlCeCommand cmd = new SqlCeCommand(qry, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("BillNo", BillNo);
                cmd.Parameters.AddWithValue("ItemID", ItemID);
                cmd.Parameters.AddWithValue("ItemIn", ItemIn);
                object obj = cmd.ExecuteScalar();
                cmd.Dispose();
                // Despite its name, blnNew becomes true when a matching row already exists, and
                // the insert is skipped in that case.
                int vnt = int.Parse(obj.ToString());
                if (vnt > 0)
                {
                    blnNew = true;
                }
                if (!blnNew)
                {
                    // ItemIn is not passed on, so addSubHead1 copies every srcTable row with this
                    // ItemID, whatever its ItemIn.
                    addSubHead1(BillNo, ItemID);
                }
                cmd.Dispose();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "addSubHead2Bill1");
            }
        }
        /// <summary>
        /// Copies the srcTable rows whose ItemID equals the given key into BillsItems as heading
        /// rows for bill BillNo. The parameter named SortID is matched against ItemID.
        /// </summary>
        private void addSubHead1(long BillNo, string SortID)
        {
                try
                {
                    // The whole of BillsItems is filled here. This gives NewRow the table's schema
                    // and gives the command builder the columns it needs to generate the INSERT
                    // that da.Update runs.
                    string qry = "Select * From BillsItems";
                    SqlCeDataAdapter da = new SqlCeDataAdapter(qry, GlobalClass.cnEstCurrent);
                    SqlCeCommandBuilder cb = new SqlCeCommandBuilder(da);
                    DataSet SDS = new DataSet();
                    da.Fill(SDS, "BillsItems");
                    qry = "Select * From " + srcTable + " Where ItemID = @ItemID";
                    SqlCeCommand cmd = new SqlCeCommand(qry, GlobalClass.cnEstCurrent);
                    cmd.Parameters.AddWithValue("ItemID", SortID);
                    SqlCeDataReader drT = cmd.ExecuteReader();
                    while (drT.Read())
                    {
                        // Only descriptive and grouping columns are set. Quantities, rates and
                        // amounts are left unset in heading rows.
                        DataRow drN = SDS.Tables[0].NewRow();
                        drN["BillID"] = BillNo; ;
                        drN["SubID"] = BillNo;
                        drN["ItemNo"] = drT["ItemNo"];
                        drN["ItemIn"] = drT["ItemIn"];
                        drN["SourceRow"] = drT["ID"];
                            drN["EstSLNo"] = drT["SLNo"];
                            drN["EstSLNoAbc"] = drT["SLNoAbc"];
                        drN["DBID"] = drT["DBID"];
                        drN["ItemId"] = drT["ItemId"];
                        drN["EBDescr"] = drT["EBDescr"];
                        drN["EFDescr"] = drT["EFDescr"];
                        drN["EUnit"] = drT["EUnit"];
                        drN["HBDescr"] = drT["HBDescr"];
                        drN["HFDescr"] = drT["HFDescr"];
                        drN["HUnit"] = drT["HUnit"];
                        drN["NUnit"] = drT["NUnit"];
                        drN["GroupId"] = drT["GroupId"];
                        drN["GorI"] = drT["GorI"];
                        drN["Special"] = drT["Special"];
                        drN["SortId"] = drT["SortId"];
                        drN["LeadUnit"] = drT["LeadUnit"];
                        drN["LeadType"] = drT["LeadType"];
                        SDS.Tables[0].Rows.Add(drN);
                    }
                    // da.Update sends only the rows added above, because the filled rows are
                    // unchanged. The reader is closed after the update.
                    da.Update(SDS, "BillsItems");
                    drT.Close();
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message, "addSubHead1");
                }
        }
        /// <summary>
        /// Recomputes the derived amounts of every GorI 5 row in the current bill and writes them
        /// back in one adapter update.
        /// </summary>
        public void updateBillAmountAll()
        {
            try
            {
                string qry = "Select * From BillsItems Where BillID = @BillNo And GorI = 5";
                SqlCeCommand cmd = new SqlCeCommand(qry, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("BillNo", GlobalClass.subID);
                SqlCeDataAdapter da = new SqlCeDataAdapter(cmd);
                SqlCeCommandBuilder cb = new SqlCeCommandBuilder(da);
                // dsDest is emptied first, so updateBillAmount1 walks only the rows just read.
                dsDest.Clear();
                da.Fill(dsDest, "BillsItems");
                updateBillAmount1();
                da.Update(dsDest, "BillsItems");
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "updateBillAmountAll");
            }
            
            
        }
        /// <summary>
        /// Shared work set for updateBillAmount and updateBillAmountAll. Each empties it and fills
        /// it with BillsItems rows, updateBillAmount1 edits them in place, and the caller's adapter
        /// then saves the changes.
        /// </summary>
        private DataSet dsDest = new DataSet();
        /// <summary>
        /// Recomputes one BillsItems row, selected by ID. The SELECT * with a key column is what
        /// lets the command builder generate the UPDATE.
        /// </summary>
        private void updateBillAmount(long rID)
        {
            try
            {
                string qry = "Select * From BillsItems WHERE ID = @ID";
                SqlCeCommand cmd = new SqlCeCommand(qry, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("ID", rID);
                SqlCeDataAdapter da = new SqlCeDataAdapter(cmd);
                SqlCeCommandBuilder cb = new SqlCeCommandBuilder(da);
                dsDest.Clear();
                da.Fill(dsDest, "BillsItems");
                updateBillAmount1();
                da.Update(dsDest, "BillsItems");
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "updateBillAmount");
            }
        }
        /// <summary>
        /// Derives the amounts for every row in dsDest from its quantities and rates. A worked case
        /// for an ItemIn 1 row: AgrPrice 250 × QtyAgr 40 / NUnit 10 gives AmtAgr 1000, and
        /// AgreedPrice 260 × Qty 50 / 10 gives AgreedAmount 1300. The deviation is -300, so Excess
        /// is 300 and Savings 0. With AmountP 800, NetAmount is 500, all figures taken before
        /// rounding.
        /// </summary>
        private void updateBillAmount1()
        {
                try
                {
                    clsRoundAmt objRound = new clsRoundAmt();
                    decimal dcNCrAmt, dcAmtAgr, dcAmtP, dcPrate, dcArate, dcaqty, dcaqtyAgr, dcNUnit, dcNetAmt, dcDev;
                    byte biTin;
                    clsRoundAmt obj ;
                    foreach (DataRow dr in dsDest.Tables[0].Rows)
                    {
                        // ItemIn 1 rows have an agreed baseline (AgrPrice × QtyAgr); other rows
                        // get an agreed amount of 0.
                        biTin = Convert.ToByte(dr["ItemIn"]); 
                        dcaqty = dr["Qty"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(dr["Qty"]); ;
                        dcaqtyAgr = dr["QtyAgr"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(dr["QtyAgr"]); ;
                        dcArate = dr["AgreedPrice"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(dr["AgreedPrice"]);
                        dcPrate = dr["AgrPrice"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(dr["AgrPrice"]); 
                        dcAmtP = dr["AmountP"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(dr["AmountP"]); 
                        dcNUnit = Convert.ToDecimal(dr["NUnit"].ToString());
                        // NUnit is the divisor for each rate, so 0 is treated as 1 to avoid a
                        // division by zero.
                        if (dcNUnit == 0 ) { dcNUnit = 1; };
                        if (biTin.Equals((Byte)1))
                        {
                            dcAmtAgr = dcPrate * dcaqtyAgr / dcNUnit;
                            dcAmtAgr = objRound.RoundedToRupees(dcAmtAgr);
                        }
                        else
                        {
                            dcAmtAgr = 0;
                        };
                        // The amount at the current rate and quantity is rounded with
                        // RoundedTo1Paisa, while AmtAgr and NetAmount use RoundedToRupees.
                        dcNCrAmt = dcArate * dcaqty/dcNUnit;
                            dcNCrAmt = objRound.RoundedTo1Paisa (dcNCrAmt);                               
                        // NetAmount is the part of the amount not covered by AmountP, which
                        // copyLastBillDet fills with the previous bill's AgreedAmount.
                        dcNetAmt = dcNCrAmt - dcAmtP;
                        dcDev = dcAmtAgr - dcNCrAmt;
                        // Only one of Savings and Excess is non-zero, and DevLimit always holds
                        // the size of the deviation as a non-negative value.
                        if (dcDev >= 0)
                        {
                            dr["Savings"] = dcDev;
                            dr["Excess"] = 0;
                            dr["DevLimit"] = dcDev;
                        }
                        else
                        {
                            dr["Savings"] = 0;
                            dr["Excess"] = -dcDev;
                            dr["DevLimit"] = -dcDev;
                        }
                        obj = new clsRoundAmt();
                           dr["NetAmount"] = obj.RoundedToRupees(dcNetAmt);
                        dr["AgreedAmount"] = dcNCrAmt;
                        dr["AmtAgr"] = dcAmtAgr;
                        // Non-ItemIn 1 rows have AmtAgr and QtyAgr reset to 0, so a stale agreed
                        // quantity never feeds a later deviation.
                        if (!biTin.Equals((Byte)1))
                        {
                            dr["AmtAgr"] = 0;
                            dr["QtyAgr"] = 0;
                        }
                    }
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message, "updateBillAmount1");
                }
        }
        /// <summary>
        /// Computes the statutory and other deductions for the current bill from its own
        /// percentages and UptoDateAmt, and saves them to the same row. A worked case, with other
        /// percentages 0: a base of 200000 and SD 5% gives 10000. EMD 4000 makes EMDDeducted 4000.
        /// IT 2% gives 4000, SCIT 10% of 4000 gives 400, and cess 3% of 4400 gives 132. TotDed is
        /// then -4000 + 10000 + 4000 + 400 + 132 = 10532.
        /// </summary>
        public void calcBillDedns()
        {
            try
            {
                decimal dcSD_P = 0;
                decimal dcST_P = 0;
                decimal dcIT_P = 0;
                decimal dcSCIT_P = 0;
                decimal dcEDCess_P = 0;
                decimal dcOtherDed1_P = 0;
                decimal dcOtherDed2_P = 0;
                decimal dcOtherDed3_P = 0;
                decimal dcOtherDed4_P = 0;
                decimal dcOtherDed5_P = 0;
                decimal dcSD_A = 0;
                decimal dcST_A = 0;
                decimal dcIT_A = 0;
                decimal dcSCIT_A = 0;
                decimal dcEDCess_A = 0;
                decimal dcOtherDed1_A = 0;
                decimal dcOtherDed2_A = 0;
                decimal dcOtherDed3_A = 0;
                decimal dcOtherDed4_A = 0;
                decimal dcOtherDed5_A = 0;
                decimal dcInstBillAmt = 0;
                decimal dcEMD = 0;
                decimal dcEMD_A = 0;
                decimal dcAmtPBase = 0;
                string qry;
                qry = "SELECT * FROM Bills Where BillNo = @BillNo";
                SqlCeCommand cmd = new SqlCeCommand(qry, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("BillNo", GlobalClass.subID);
                SqlCeDataAdapter da = new SqlCeDataAdapter(cmd);
                SqlCeCommandBuilder cb = new SqlCeCommandBuilder(da);
                DataSet dsDedns = new DataSet();
                da.Fill(dsDedns, "Bills");
                // Rows[0] throws when the current bill has no row, so nothing is saved and only
                // the message box appears.
                DataRow drt = dsDedns.Tables[0].Rows[0];
                // Each DBNull percentage stays at 0, so its deduction comes out as 0.
                if (!drt["SD_P"].Equals(DBNull.Value))
                {
                    dcSD_P = Convert.ToDecimal(drt["SD_P"].ToString());
                }
                if (!drt["ST_P"].Equals(DBNull.Value))
                {
                    dcST_P = Convert.ToDecimal(drt["ST_P"].ToString());
                }
                if (!drt["IT_P"].Equals(DBNull.Value))
                {
                    dcIT_P = Convert.ToDecimal(drt["IT_P"].ToString());
                }
                if (!drt["SCIT_P"].Equals(DBNull.Value))
                {
                    dcSCIT_P = Convert.ToDecimal(drt["SCIT_P"].ToString());
                }
                if (!drt["EDCess_P"].Equals(DBNull.Value))
                {
                    dcEDCess_P = Convert.ToDecimal(drt["EDCess_P"].ToString());
                }
                if (!drt["OtherDed1_P"].Equals(DBNull.Value))
                {
                    dcOtherDed1_P = Convert.ToDecimal(drt["OtherDed1_P"].ToString());
                }
                if (!drt["OtherDed2_P"].Equals(DBNull.Value))
                {
                    dcOtherDed2_P = Convert.ToDecimal(drt["OtherDed2_P"].ToString());
                }
                if (!drt["OtherDed3_P"].Equals(DBNull.Value))
                {
                    dcOtherDed3_P = Convert.ToDecimal(drt["OtherDed3_P"].ToString());
                }
                if (!drt["OtherDed4_P"].Equals(DBNull.Value))
                {
                    dcOtherDed4_P = Convert.ToDecimal(drt["OtherDed4_P"].ToString());
                }
                if (!drt["OtherDed5_P"].Equals(DBNull.Value))
                {
                    dcOtherDed5_P = Convert.ToDecimal(drt["OtherDed5_P"].ToString());
                }
                if (!drt["EMD"].Equals(DBNull.Value))
                {
                    dcEMD = Convert.ToDecimal(drt["EMD"].ToString());
                }
                if (!drt["UptoDateAmt"].Equals(DBNull.Value))
                {
                    dcInstBillAmt = Convert.ToDecimal(drt["UptoDateAmt"].ToString());
                }
                // dcAmtPBase is never changed from 0 here, so the base is UptoDateAmt alone.
                dcInstBillAmt += dcAmtPBase;
                // Math.Round with no mode rounds halves to even, so 2.5 becomes 2 and 3.5 becomes
                // 4.
                dcSD_A = Math.Round ((dcInstBillAmt * dcSD_P * 0.01m),0);
                // The EMD set off is the smaller of the security deduction and the EMD held, so it
                // never exceeds either figure.
                if (dcSD_A > dcEMD)
                {
                    dcEMD_A = dcEMD;
                }
                else
                {
                    dcEMD_A = dcSD_A;
                };
                dcST_A = Math.Round ((dcInstBillAmt * dcST_P * 0.01m),0);
                dcIT_A = Math.Round ((dcInstBillAmt * dcIT_P * 0.01m),0);
                dcOtherDed1_A = Math.Round ((dcInstBillAmt * dcOtherDed1_P * 0.01m),0);
                dcOtherDed2_A = Math.Round ((dcInstBillAmt * dcOtherDed2_P * 0.01m),0);
                dcOtherDed3_A = Math.Round ((dcInstBillAmt * dcOtherDed3_P * 0.01m),0);
                dcOtherDed4_A = Math.Round ((dcInstBillAmt * dcOtherDed4_P * 0.01m),0);
                dcOtherDed5_A = Math.Round ((dcInstBillAmt * dcOtherDed5_P * 0.01m),0);
                // The surcharge is taken on the IT amount, and the cess on IT plus surcharge, each
                // rounded after its own step. This chain is why the IT amount must be computed
                // first.
                dcSCIT_A = dcIT_A * dcSCIT_P * 0.01m;
                    dcSCIT_A = Math.Round (dcSCIT_A,0);
                dcEDCess_A = (dcIT_A + dcSCIT_A) * dcEDCess_P * 0.01m;
                    dcEDCess_A = Math.Round (dcEDCess_A,0);
                // The EMD set off counts against the other deductions, which lowers TotDed.
                decimal dcTDed = - dcEMD_A + dcSD_A + dcST_A + dcIT_A + dcSCIT_A + dcEDCess_A + dcOtherDed1_A + dcOtherDed2_A + dcOtherDed3_A + dcOtherDed4_A + dcOtherDed5_A;
                drt["SDAmt"] = dcSD_A;
                drt["EMDDeducted"] = dcEMD_A;  
                drt["STAmt"] = dcST_A;
                drt["ITAmt"] = dcIT_A;
                drt["OtherDed1"] = dcOtherDed1_A;
                drt["OtherDed2"] = dcOtherDed2_A;
                drt["OtherDed3"] = dcOtherDed3_A;
                drt["OtherDed4"] = dcOtherDed4_A;
                drt["OtherDed5"] = dcOtherDed5_A;
                drt["SCAmt"] = dcSCIT_A;
                drt["ITAmt"] = dcIT_A;
                drt["CessAmt"] = dcEDCess_A;
                drt["TotDed"] = dcTDed;
                da.Update(dsDedns, "Bills");
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "calcBillDedns");
            }
        } 
        /// <summary>
        /// Creates bill GlobalClass.subID as a copy of bill lastBillNo with its running totals
        /// shifted forward, then copies the item rows. A worked case: old BillTotal 500000,
        /// LastBillAmt 300000 and UptoDateAmt 200000 give new LastBillAmt 500000, SinceLastBillAmt
        /// 200000 and UptoDateAmt 200000.
        /// </summary>
        public void makeNextBill(long lastBillNo)
        {
            try
            {
                // Filling all of Bills provides the schema for NewRow and the columns the command
                // builder needs to generate the INSERT.
                string qry = "Select * From Bills";
                SqlCeDataAdapter da = new SqlCeDataAdapter(qry, GlobalClass.cnsEstCurrent);
                SqlCeCommandBuilder cb = new SqlCeCommandBuilder(da);
                DataSet SDS = new DataSet();
                da.Fill(SDS, "Bills");
                DataRow drN;
                qry = "Select * From Bills Where BillNo = @lastBillNo";
                SqlCeCommand cmd = new SqlCeCommand(qry, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("lastBillNo", lastBillNo);
                SqlCeDataReader drT = cmd.ExecuteReader();
                while (drT.Read())
                {
                    drN = SDS.Tables[0].NewRow();
                    int ictr = 0;
                    foreach (DataColumn dc in SDS.Tables[0].Columns)
                    {
                        // Columns are copied by position. This works because both sides come from
                        // SELECT * on the same Bills table.
                        drN[ictr] = drT[ictr];
                        ictr++;
                    }
                    drN["BillNo"] = GlobalClass.subID;; 
                    drN["LastBillAmt"] =drT["BillTotal"];
                    // Convert.ToDecimal throws on DBNull. A previous bill with null UptoDateAmt,
                    // BillTotal, LastBillAmt, TotDed or UptoDateAmtD therefore stops the copy, and
                    // no new header is saved.
                    drN["SinceLastBillAmt"] = Convert.ToDecimal (drT["UptoDateAmt"]);
                    drN["UptoDateAmt"] = Convert.ToDecimal(drT["BillTotal"]) - Convert.ToDecimal(drT["LastBillAmt"]);
                    drN["EMDDeducted"] = drT["EMDDeducted"];
                    // Deductions shift in the same way: the old TotDed becomes LastBillAmtD and is
                    // added to the old UptoDateAmtD. For example, 8000 + 12000 gives 20000.
                    drN["LastBillAmtD"] = drT["TotDed"];
                    drN["UptoDateAmtD"] = Convert.ToDecimal(drT["TotDed"]) + Convert.ToDecimal(drT["UptoDateAmtD"]);
                    drN["SinceLastBillAmtD"] = drT["UptoDateAmtD"];
                    SDS.Tables[0].Rows.Add(drN);
                }
                // The header is saved before the items are copied, and an exception here skips
                // copyLastBillDet, so no items are written without a header.
                da.Update(SDS, "Bills");
                copyLastBillDet(lastBillNo);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "makeNextBill");
            }
        }
        /// <summary>
        /// Copies every item row of bill lastBillID into the current bill in one INSERT … SELECT.
        /// Both bill numbers are written into the SQL text.
        /// </summary>
        private void copyLastBillDet( long lastBillID)
        {
            try
            {
                string qry = "";
            SqlCeCommand cmd;
            int intBillno = (GlobalClass.subID);
            string strBillno = intBillno.ToString();
            qry += "Insert Into BillsItems (BillID, SubID, ItemIn, Source, DBID, ItemId, SortId, EBDescr, EFDescr, EUnit, HBDescr, HFDescr, HUnit, NUnit, Cement, Wcement, Bitumen, EstRate, EstAmount, QtyAgr, AmtAgr, Qty, PQty, PQtyLB, PQtySP, AgrPrice, AgreedPrice, AgreedAmount, AmountP,      GroupId, GorI, Special, GroupNo, GroupSLNo, SLNo, Final, EstSLNo, DevLimit, DevLimitQty, DevLimitAmt, ExcesDevLim, MktRate, ExcesAmtMkt, ExcesAmtAgr, ExtraImpl, TotalExecAmt, Excess, Savings, CementItem, Occurs, LeadUnit, Lead, LeadType, NetAmount, SourceRow, FromSubID, EstSLNoAbc, Analysis) ";
            qry += "Select " + (strBillno) + " BillID, " + strBillno + " SubID, ";
            // The previous figures are shifted forward. The old Qty fills both Qty and PQtyLB, and
            // the old AgreedAmount fills both AgreedAmount and AmountP. For example, an item with
            // Qty 50 starts the new bill with PQtyLB 50, so its PQtySP is 0 until its quantity is
            // edited. NetAmount starts at 0 for GorI 4 rows and null otherwise.
            qry += "                                       ItemIn, Source, DBID, ItemId, SortId, EBDescr, EFDescr, EUnit, HBDescr, HFDescr, HUnit, NUnit, Cement, Wcement, Bitumen, EstRate, EstAmount, QtyAgr, AmtAgr, Qty, PQty, Qty,    PQtySP, AgrPrice, AgreedPrice, AgreedAmount, AgreedAmount, GroupId, GorI, Special, GroupNo, GroupSLNo, SLNo, Final, EstSLNo, DevLimit, DevLimitQty, DevLimitAmt, ExcesDevLim, MktRate, ExcesAmtMkt, ExcesAmtAgr, ExtraImpl, TotalExecAmt, Excess, Savings, CementItem, Occurs, LeadUnit, Lead, LeadType, Case Gori When 4 Then 0 Else null End As A, SourceRow, FromSubID, EstSLNoAbc, Analysis  ";
            qry += "FROM BillsItems ";
            qry += "Where BillID = " + lastBillID.ToString();
            cmd = new SqlCeCommand(qry, GlobalClass.cnEstCurrent);
            cmd.ExecuteNonQuery();
            cmd.Dispose();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "copyLastBillDet");
            }
            }
        /// <summary>
        /// Name of the table that items and headings are copied from. It is placed into the SQL
        /// text as is and starts empty, so it must be set before copyItem2Bill is called.
        /// </summary>
        public string srcTable = "";
    }
}
