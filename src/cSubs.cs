/*
 * Reads and writes the supplementary item rows kept in SubsItems alongside their matching
 * EstItems2 rows, all keyed by SubID. Queries and updates run either through the shared open
 * connection GlobalClass.cnEstCurrent or through adapters that take the connection string
 * GlobalClass.cnsEstCurrent. Several methods read the current SubID from GlobalClass.subID rather
 * than taking it as an argument, so that value must be set first. updateLeadPriceAmount turns each
 * haulage row's lead into a price, stores the rounded amounts through a command builder, and
 * passes their sum to cExtra.updateExtra.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Windows.Forms;

namespace Esta12
{
    class cSubs
    {
        /// <summary>
        /// Returns one row per distinct SubID found in SubsItems; an empty table yields an empty
        /// DataTable.
        /// </summary>
        public DataTable getSubsList()
        {
            DataSet dSet = new DataSet();

            string sql = "";
            sql += "SELECT Distinct SubID FROM SubsItems";

            // The adapter is built from the connection string, so it opens and closes its own
            // connection for the Fill.
            SqlCeDataAdapter DataComm = new SqlCeDataAdapter(sql, GlobalClass.cnsEstCurrent);

            DataComm.Fill(dSet);
            DataComm.Dispose();
            return dSet.Tables[0];
        }

        /// <summary>
        /// Proposes the next SubID as the current maximum plus one, for example 8 when the highest
        /// stored SubID is 7.
        /// </summary>
        public int newSubID()
        {
            
            string sql = "SELECT Max(SubID) LastID FROM SubsItems";
            SqlCeCommand temp = new SqlCeCommand(sql, GlobalClass.cnEstCurrent);
            // ExecuteScalar needs GlobalClass.cnEstCurrent to be open already; on an empty table
            // Max returns DBNull.
            Object Result = temp.ExecuteScalar();
            temp.Dispose();

            // Stays 1 when no SubID exists yet.
            int SubsID = 1;

            if (!Result.Equals(System.DBNull.Value))
            {
                SubsID = Convert.ToInt16(Result) + 1;
            }

            return (SubsID);
        }

        /// <summary>
        /// Lists the EstItems2 rows of one SubID, each paired with the SubsItems row that shares
        /// its SubID, EstID, EstItemID and GorI; the left join keeps estimate rows that have no
        /// partner, with the S columns null.
        /// </summary>
        public DataTable getSubsItems(long SubEstID)
        {
            DataSet dSet = new DataSet();
            string sql = "";

            sql += "SELECT E.pQty, E.ID EID, E.SLNo, E.EFDescr, E.Qty, E.AgreedPrice, E.NUnit, E.EUnit AS Unit, E.AgreedAmount, E.ItemId, ";
            sql += "S.EFDescr SEFDescr, S.Qty AS SQty, S.OriginalPrice SOriginalPrice, S.JustPrice SJustPrice, S.AgreedPrice AS SAgreedPrice, S.NUnit AS SNUnit, S.EUnit AS SUnit, S.AgreedAmount AS SAgreedAmount, S.ItemId AS SItemId, ";
            sql += "S.GorI SGorI, S.LeadType SLeadType, S.Lead SLead, S.LeadUnit SLeadUnit, S.ID ID, E.EstItemId EstItemId, S.SubID SubID, S.SLNo SSLNo, S.HBDescr SHBDescr ";
            sql += "FROM EstItems2 AS E LEFT OUTER JOIN SubsItems AS S ON E.SubID = S.SubID AND E.EstID = S.EstID AND E.EstItemID = S.EstItemID And E.GOrI = S.GorI ";
            // Rows where both the estimate item and the supplementary item carry '-' as ItemID are
            // left out.
            sql += "WHERE E.SubID = @SubEstID And Not(E.ItemID = '-' And S.ItemID = '-')";
            sql += "ORDER BY E.EstItemId, E.GorI";

            SqlCeCommand cmd = new SqlCeCommand(sql, GlobalClass.cnEstCurrent);
            cmd.Parameters.AddWithValue("SubEstID", SubEstID);
            SqlCeDataAdapter DataComm = new SqlCeDataAdapter(cmd);
            
            DataComm.Fill(dSet);
            DataComm.Dispose();
            return dSet.Tables[0];
        }

        /// <summary>
        /// Gives the same pairing for report use, but takes the SubID from GlobalClass.subID, joins
        /// without EstID and keeps the '-' rows.
        /// </summary>
        public DataTable getSubsItemsCry()
        {
            DataSet dSet = new DataSet();
            string sql = "";

            sql += "SELECT E.EstID, E.pQty, E.SLNo, E.EFDescr, E.Qty, E.AgreedPrice, E.NUnit, E.EUnit AS Unit, E.AgreedAmount, E.ItemId, ";
            sql += "S.EFDescr SEFDescr, S.Qty AS SQty, S.OriginalPrice SOriginalPrice, S.JustPrice SJustPrice, S.AgreedPrice AS SAgreedPrice, S.NUnit AS SNUnit, S.EUnit AS SUnit, S.AgreedAmount AS SAgreedAmount, S.ItemId AS SItemId, S.SubID, S.GorI, S.HBDescr SHBDescr ";
            sql += "FROM EstItems2 AS E LEFT OUTER JOIN SubsItems AS S ON E.SubID = S.SubID And E.EstItemID = S.EstItemID And E.GOrI = S.GorI ";
            sql += "WHERE E.SubID = @SubEstID ";
            sql += "ORDER BY E.EstItemId, E.GorI";

            SqlCeCommand cmd = new SqlCeCommand(sql, GlobalClass.cnEstCurrent);
            cmd.Parameters.AddWithValue("SubEstID", GlobalClass.subID);
            SqlCeDataAdapter DataComm = new SqlCeDataAdapter(cmd);

            DataComm.Fill(dSet);
            DataComm.Dispose();
            return dSet.Tables[0];
        }

        /// <summary>
        /// Removes every row of the given SubID from both tables, using one command whose text is
        /// swapped while the SubID parameter stays attached.
        /// </summary>
        public void delSubsItemStmt(long SubID)
        {
            SqlCeCommand cmd = new SqlCeCommand();
            cmd.Connection = GlobalClass.cnEstCurrent;
            cmd.Parameters.AddWithValue("SubID", SubID);

            cmd.CommandText = "Delete SubsItems WHERE SubID = @SubID";
            cmd.ExecuteNonQuery();
            cmd.CommandText = "Delete EstItems2 WHERE SubID = @SubID";
            cmd.ExecuteNonQuery();

            cmd.Dispose();

        }

        /// <summary>
        /// Writes lead, quantity, agreed price and remark to one SubsItems row by ID; AgreedAmount
        /// is not touched here, and for GorI 5 rows updateLeadPriceAmount recomputes it.
        /// </summary>
        public void updateSubsSubItem(long rID, decimal Lead, decimal Qty, decimal agreedPrice, string rem)
        {
            string sql = "UPDATE SubsItems SET Lead = @Lead, Qty = @Qty, AgreedPrice = @agreedPrice, HBDescr = @HBDescr WHERE (ID = @ID) ";
            SqlCeCommand cmd = new SqlCeCommand(sql, GlobalClass.cnEstCurrent);
            cmd.Parameters.AddWithValue("ID", rID);
            cmd.Parameters.AddWithValue("Lead", Lead);
            cmd.Parameters.AddWithValue("Qty", Qty);
            cmd.Parameters.AddWithValue("AgreedPrice", agreedPrice);
            cmd.Parameters.AddWithValue("HBDescr", rem);

            cmd.ExecuteNonQuery();
            cmd.Dispose();

        }

        /// <summary>
        /// Sets a new quantity on one EstItems2 row and recomputes its amount in the same statement
        /// from the stored AgreedPrice and NUnit, for example price 250, quantity 3 and NUnit 10
        /// give 75; NUnit must be non-zero.
        /// </summary>
        public void updateSubsEstItem(long rID, decimal Qty)
        {
            string sql = "UPDATE EstItems2 SET Qty = @Qty, AgreedAmount = Round(((AgreedPrice * @Qty)/NUnit), 0) WHERE (ID = @ID) ";
            SqlCeCommand cmd = new SqlCeCommand(sql, GlobalClass.cnEstCurrent);
            cmd.Parameters.AddWithValue("ID", rID);
            cmd.Parameters.AddWithValue("Qty", Qty);

            cmd.ExecuteNonQuery();
            cmd.Dispose();

        }

        /// <summary>
        /// Reprices every GorI 5 row of the given SubID from its lead, stores price and rounded
        /// amount, and hands the total to the extra.
        /// </summary>
        public void updateLeadPriceAmount(long SubEstID)
        {
            string sql = "Select * From SubsItems WHERE [SubID] = @SubEstID And GorI = 5 ";
            DataSet dSet = new DataSet();

            SqlCeCommand cmd = new SqlCeCommand(sql, GlobalClass.cnEstCurrent);
            cmd.Parameters.AddWithValue("SubEstID", SubEstID);

            SqlCeDataAdapter DataComm = new SqlCeDataAdapter(cmd);
            // The builder derives the update command that DataComm.Update uses below from this
            // SELECT.
            SqlCeCommandBuilder cb = new SqlCeCommandBuilder(DataComm);

            DataComm.Fill(dSet, "SubsItems");

            decimal agreedPrice, r550, lead, r1500, r5, r10, r20, r21, extraL, lAdded, remLoad, Qty, nUnit, TagreedAmount;
            decimal agreedAmount = 0;

            foreach (DataRow rw in dSet.Tables[0].Rows)
            {
                agreedPrice = 0;

                // For LeadType 2, the value read from column R500 covers the first 50 of lead, and
                // each further started block of 50 adds R550.
                if (rw["LeadType"].ToString() == "2")
                {
                    lead = Convert.ToDecimal(rw["Lead"]);
                    r1500 = Convert.ToDecimal(rw["R500"]);
                    r550 = Convert.ToDecimal(rw["R550"]);

                    if (lead <= 50)
                    {
                        agreedPrice = r1500;
                    }
                    else
                    {
                        // Worked case for lead 130: extraL becomes 80, remLoad 30, whole blocks 1,
                        // so the price is R500 plus R550 plus one more R550 for the part block.
                        extraL = lead - 50;
                        remLoad = extraL % 50;
                        extraL -= remLoad;
                        extraL = extraL / 50;

                        agreedPrice = r1500 + (extraL * r550);
                        if (remLoad > 0) agreedPrice += r550;

                    }


                }
                else if (rw["LeadType"].ToString() == "1")
                {
                    lead = Convert.ToDecimal(rw["Lead"]);
                    r5 = Convert.ToDecimal(rw["R5"]);
                    r10 = Convert.ToDecimal(rw["R10"]);
                    r20 = Convert.ToDecimal(rw["R20"]);
                    r21 = Convert.ToDecimal(rw["R21"]);
                    agreedPrice = 0;

                    if (lead == 1)
                    {
                        agreedPrice = Convert.ToDecimal(rw["R1"]);

                    }
                    else if (lead == 2)
                    {
                        agreedPrice = Convert.ToDecimal(rw["R2"]);
                    }
                    else if (lead == 3)
                    {
                        agreedPrice = Convert.ToDecimal(rw["R3"]);
                    }
                    else if (lead == 4)
                    {
                        agreedPrice = Convert.ToDecimal(rw["R4"]);
                    }
                    else if (lead == 5)
                    {
                        agreedPrice = Convert.ToDecimal(rw["R5"]);
                    }
                    else if (lead > 5 && lead <= 10)
                    {
                        lAdded = lead - 5;
                        agreedPrice = r5 + (lAdded * r10);

                    }
                    else if (lead > 10 && lead <= 20)
                    {
                        lAdded = lead - 10;

                        agreedPrice = r5 + 5 * r10 + (lAdded * r20);

                    }
                    else if (lead > 20)
                    {
                        lAdded = lead - 20;

                        agreedPrice = r5 + r10 * 5 + r20 * 10 + (r21 * lAdded);

                    }





                }

                else
                {
                    agreedPrice = Convert.ToDecimal(rw["AgreedPrice"]);
                }

                // A LeadType 1 lead that matches no branch, such as 0 or 2.5, leaves the price at
                // 0.
                rw["AgreedPrice"] = agreedPrice;

                Qty = Convert.ToDecimal(rw["Qty"]);
                nUnit = Convert.ToDecimal(rw["NUnit"]);
                // Same formula as updateSubsEstItem, so NUnit must be non-zero; for example price
                // 120, quantity 5 and NUnit 2 give 300.
                TagreedAmount = (agreedPrice * Qty) / nUnit;
                // Math.Round on a decimal rounds halves to the even neighbour, so 2.5 becomes 2
                // and 3.5 becomes 4.
                TagreedAmount = Math.Round(TagreedAmount, 0);
                // The total sums the already rounded row amounts, so it equals the sum of the
                // stored AgreedAmount values.
                agreedAmount += TagreedAmount;
                rw["AgreedAmount"] = TagreedAmount;

            }

            // Only after every row is changed are the edits written back in one Update call.
            DataComm.Update(dSet, "SubsItems");

            cExtra ext = new cExtra();
            // The total goes to the SubID in GlobalClass.subID, not the SubEstID argument, so the
            // two should match.
            ext.updateExtra(agreedAmount, GlobalClass.subID);



        }

        /// <summary>
        /// Writes EstItemId into SubsItems and SubsItemID into EstItems2, running one command twice
        /// with new text; all three parameters stay attached to it.
        /// </summary>
        public void updateEstItemIDSubs(string EstItemId, string SubsItemID)
        {
            string sql;
            SqlCeCommand cmd = new SqlCeCommand();
            cmd.Connection = GlobalClass.cnEstCurrent;
            cmd.Parameters.AddWithValue("SubID", GlobalClass.subID);
            cmd.Parameters.AddWithValue("EstItemId", EstItemId);
            cmd.Parameters.AddWithValue("SubsItemID", SubsItemID);

            //-- Update ID in SubsItems
            sql = "UPDATE SubsItems SET EstItemID = @EstItemId WHERE SubID = @SubID ";
            cmd.CommandText = sql;
            cmd.ExecuteNonQuery();

            //-- Update ID in EstItems2
            sql = "UPDATE EstItems2 SET EstItemID = @SubsItemID WHERE SubID = @SubID ";
            cmd.CommandText = sql;
            cmd.ExecuteNonQuery();

            cmd.Dispose();
        }

        /// <summary>
        /// Deletes one item's rows from both tables within the current SubID from
        /// GlobalClass.subID.
        /// </summary>
        public void delSubsItem(string EstItemId)
        {
            string sql;
            SqlCeCommand cmd = new SqlCeCommand();
            cmd.Connection = GlobalClass.cnEstCurrent;
            cmd.Parameters.AddWithValue("SubID", GlobalClass.subID);
            cmd.Parameters.AddWithValue("EstItemId", EstItemId);

            //--- SubsItems
            sql = "Delete SubsItems WHERE SubID = @SubID And EstItemId = @EstItemId";
            cmd.CommandText = sql;
            cmd.ExecuteNonQuery();


            //--- EstItems2
            sql = "Delete EstItems2 WHERE SubID = @SubID And EstItemId = @EstItemId ";
            cmd.CommandText = sql;
            cmd.ExecuteNonQuery();
            cmd.Dispose();
        }



        /// <summary>
        /// Returns every row of EstNames through its own connection opened from the connection
        /// string.
        /// </summary>
        public DataTable getEstDet()
        {
            DataSet dSet = new DataSet();

            string sql = "";
            sql += "SELECT * FROM EstNames";

            SqlCeDataAdapter DataComm = new SqlCeDataAdapter(sql, GlobalClass.cnsEstCurrent);

            DataComm.Fill(dSet);
            DataComm.Dispose();
            return dSet.Tables[0];
        }


    }
}
