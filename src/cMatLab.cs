/*
 * Rebuilds the material and labour quantities of the current sub-estimate (GlobalClass.subID) and
 * their money totals. doMat_Lab sets the order of the steps. Quantities are zeroed, then rebuilt
 * by walking each analysed item's rate analysis recursively and adding into the materials table,
 * then rounded, priced and summed into category and grand-total rows. All steps share
 * GlobalClass.cnEstCurrent and the table names held in GlobalClass. Each step catches and shows
 * its own errors, so later steps still run after an earlier one fails; the exception is rounding,
 * whose error ends the run.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Windows.Forms;

namespace Esta12
{
    class cMatLab
    {
        /// <summary>
        /// The order matters. UpdateQty adds to Qty, so InitML must clear it first or each run
        /// would double the quantities. Pricing follows rounding, so money uses the rounded
        /// quantities. Old total rows are deleted before new ones are inserted, so each category
        /// keeps a single total row.
        /// </summary>
        public void doMat_Lab()
        {
            try
            {
                InitML();           //Make all Qty 0         
                CalcMatLab();
                RoundMatLabQty();
                doTotals();
                delMaterialSums();
                doMaterialSums();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "doMat_Lab");
            }
        }

        /// <summary>
        /// Only rows of the current SubID are reset; other sub-estimates keep their quantities.
        /// </summary>
        private void InitML()
        {
            try
            {
                SqlCeCommand myCommand = new SqlCeCommand();
                myCommand.Connection = GlobalClass.cnEstCurrent;
                myCommand.CommandText = "Update " + GlobalClass.tableMaterials + " Set Qty = 0 Where SubId = @SubID";
                myCommand.Parameters.AddWithValue("SubId",GlobalClass.subID);
                myCommand.ExecuteNonQuery();
                myCommand.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "InitML");
            }
        }

        /// <summary>
        /// Walks every item of the current SubID with GorI = 5 and Analysis = 1, and expands each
        /// one by its Occurs number and estimated quantity. The reader stays open while MatLab1
        /// runs further commands on the same connection.
        /// </summary>
        private void CalcMatLab()
        {
            try
            {
                string strItemId;
                decimal qty;
                int Occurs;


                string strSelect;
                strSelect = "Select ItemId, Occurs, Qty From " + GlobalClass.tableEstItems + 
                    " WHERE SubId = @SubID And GorI = 5 And Analysis = 1";
                
                SqlCeCommand myCommand = new SqlCeCommand(strSelect, GlobalClass.cnEstCurrent);
                myCommand.Parameters.AddWithValue("SubId", GlobalClass.subID);
                SqlCeDataReader myDR;
                myDR = myCommand.ExecuteReader();
                myCommand.Dispose();
                try
                {
                while (myDR.Read())
                {
                    strItemId = myDR["ItemId"].ToString();
                    Occurs = Convert.ToInt32(myDR["Occurs"].ToString());
                    qty = Convert.ToDecimal(myDR["Qty"].ToString());
                    MatLab1(strItemId, Occurs, qty);

                }
                }
                finally
                {
                    myDR.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CalcMatLab");
            }
        }

        /// <summary>
        /// Expands one analysis, found by item id and Occurs, for a given quantity. Each selected
        /// line yields bQty = (line Qty / NUnit) * (qty / NAUnit), rounded to four places; a
        /// missing or empty line Qty counts as zero, and a null unit counts as 1. Example: a line
        /// Qty of 0.5 per NUnit 10, with qty 20 and NAUnit 1, gives 0.05 * 20 = 1.0000.
        /// Sub-analysis lines recurse with MatId as the item, Occurs 1 and bQty as the quantity;
        /// all other lines add bQty to that material.
        /// </summary>
        private void MatLab1(string itemid, int occurs, decimal qty)
        {
            try
            {
                int intOffsetNo = 0;


                String strSelect;
                strSelect = "Select * From " + GlobalClass.tableAnalysis + 
                    " Where SubID = @SubID And ItemId = @itemid And Occurs = @Occurs And Offsetno in (1, 2, 3, 4, 5, 6, 20, 21, 22, 27, 28, 31, 32, 33, 34, 35, 36, 37, 38, 255)";

                SqlCeCommand myCommand = new SqlCeCommand(strSelect, GlobalClass.cnEstCurrent);
                myCommand.Parameters.AddWithValue("SubId", GlobalClass.subID);
                myCommand.Parameters.AddWithValue("itemid", itemid);
                myCommand.Parameters.AddWithValue("Occurs", occurs);
                SqlCeDataReader myDR;

                myDR = myCommand.ExecuteReader();
                myCommand.Dispose();
                try
                {
                while (myDR.Read())
                {
                    // The query keeps only this fixed list of OffsetNo values, so lines with any
                    // other offset never contribute.
                    intOffsetNo = Convert.ToInt16(myDR["OffsetNo"].ToString());
                    string strMatId = myDR["Matid"].ToString();
                    decimal nU, nAU, bQty, aQty;
                    if (myDR["Qty"].Equals(DBNull.Value) || myDR["Qty"].Equals(string.Empty))
                    {
                        aQty = 0;
                    }
                    else
                    {
                        aQty = Convert.ToDecimal(myDR["Qty"].ToString());
                    }
                    nU = myDR["NUnit"].Equals(DBNull.Value) ? 1 : Convert.ToDecimal(myDR["NUnit"].ToString());
                    nAU = myDR["NAUnit"].Equals(DBNull.Value) ? 1 : Convert.ToDecimal(myDR["NAUnit"].ToString());
                    // A zero NUnit or NAUnit throws DivideByZeroException. The catch below shows
                    // it and skips the remaining lines of this analysis, while the caller carries
                    // on with the next item.
                    bQty = (aQty / nU) * (qty / nAU);
                    bQty = Math.Round(bQty, 4);
                    // The two branches differ only for offset 4. When NoCarriageAnal is set,
                    // offset 4 is added as a plain material; otherwise it is expanded like 255 and
                    // offsets 20 to 38.
                    if (GlobalClass.NoCarriageAnal == true)
                    {
                        if (intOffsetNo == 255 || intOffsetNo == 20 || intOffsetNo == 21 || intOffsetNo == 22 || intOffsetNo == 27 || intOffsetNo == 28 || intOffsetNo == 31 || intOffsetNo == 32 || intOffsetNo == 33 || intOffsetNo == 34 || intOffsetNo == 35 || intOffsetNo == 36 || intOffsetNo == 37 || intOffsetNo == 38)
                        {
                            MatLab1(strMatId, 1, bQty);
                        }
                        else
                        {
                            //Execute the simple query
                            UpdateQty(strMatId, bQty);
                        }
                    }
                    else
                    {
                        switch (intOffsetNo)
                        {
                            case 4:
                            case 255:
                                MatLab1(strMatId, 1, bQty);
                                break;
                            default:
                                if(intOffsetNo == 20 || intOffsetNo == 21 || intOffsetNo == 22 || intOffsetNo == 27 || intOffsetNo == 28 || intOffsetNo == 31 || intOffsetNo == 32 || intOffsetNo == 33 || intOffsetNo == 34 || intOffsetNo == 35 || intOffsetNo == 36 || intOffsetNo == 37 || intOffsetNo == 38)
                                {
                                    MatLab1(strMatId, 1, bQty);
                                }
                                else
                                {
                                    UpdateQty(strMatId, bQty);
                                }
                                break;
                        }
                    }
                }
                }
                finally
                {
                    myDR.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "MatLab1");
            }

        }
     
        /// <summary>
        /// Adds Qty to the running quantity of material MatId in the current SubID. If no such
        /// material row exists, the update affects nothing and the amount is dropped without a
        /// message.
        /// </summary>
        public void UpdateQty(string MatId, decimal Qty)
        {
            try
            {
                string strUpdateMatQty;
                strUpdateMatQty = "";
                strUpdateMatQty = "UPDATE " + GlobalClass.tableMaterials + " SET Qty = Qty + @Qty WHERE (SubID = @SubID And MatID = @MatID)";

                SqlCeCommand myCommand = new SqlCeCommand(strUpdateMatQty, GlobalClass.cnEstCurrent);
                myCommand.Parameters.AddWithValue("SubId", GlobalClass.subID);
                myCommand.Parameters.AddWithValue("MatID", MatId);
                myCommand.Parameters.AddWithValue("Qty", Qty);
                myCommand.ExecuteNonQuery();
                myCommand.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "UpdateQty");
            }
        }

		/// <summary>
		/// Recomputes Estimated and Justified for every row of the materials table in all SubIDs,
		/// because there is no WHERE clause. A null price or quantity leaves the product null.
		/// </summary>
		private void doTotals()
		{
			try
			{
				string strTot;
				strTot = "Update " + GlobalClass.tableMaterials + " Set Estimated =[Qty]*[OriginalPrice], Justified = [Qty]*[JustPrice]";
				SqlCeCommand myCommand = new SqlCeCommand(strTot, GlobalClass.cnEstCurrent);
				myCommand.ExecuteNonQuery();
				myCommand.Dispose();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "doTotals");
			}
		}

		/// <summary>
		/// Removes the total rows (Special = 1) that addTotal wrote for this SubID on the previous
		/// run.
		/// </summary>
		private void delMaterialSums()
		{
			try
			{
                string strDelete;
                strDelete = "Delete " + GlobalClass.tableMaterials + " Where SubID = @SubID And Special = 1 ";
				SqlCeCommand myCommand = new SqlCeCommand(strDelete, GlobalClass.cnEstCurrent);
                myCommand.Parameters.AddWithValue("SubID", GlobalClass.subID);
                myCommand.ExecuteNonQuery();
				myCommand.Dispose();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "delMaterialSums");
			}
		}

		/// <summary>
		/// Sums Estimated and Justified per Cat1 over ordinary rows (Special = 0). It writes one
		/// total row per category, then one grand total under Cat1 "z". Example: category A with
		/// 100/120 and category B with 50/60 give rows A_ and B_ labelled "Total", and a row z_
		/// labelled "Grand Total" with 150/180.
		/// </summary>
		private void doMaterialSums()
		{
			try
			{
				decimal EstTotal = 0;
				decimal JustTotal = 0;
				decimal gEstTotal = 0;
				decimal gJustTotal = 0;
				string strMatCat = "";
				string strSelect = "";

				strSelect = "SELECT Cat1, Sum(Estimated) EstTotal, Sum(Justified) JustTotal FROM " + GlobalClass.tableMaterials;
                strSelect += " WHERE SubID = @SubID And Special = 0";
                strSelect += " Group By Cat1";

				SqlCeCommand myCommand = new SqlCeCommand(strSelect, GlobalClass.cnEstCurrent);
                myCommand.Parameters.AddWithValue("SubID", GlobalClass.subID);
				SqlCeDataReader myDR = myCommand.ExecuteReader();
				myCommand.Dispose();

				while (myDR.Read())
				{
					strMatCat = myDR["Cat1"].ToString();
					EstTotal = myDR["EstTotal"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(myDR["EstTotal"].ToString());
					JustTotal = myDR["JustTotal"].Equals(DBNull.Value) ? 0 : Convert.ToDecimal(myDR["JustTotal"].ToString());
					gEstTotal += EstTotal;
					gJustTotal += JustTotal;
					addTotal(strMatCat, EstTotal, JustTotal, "Total");
				}
				myDR.Close();
				addTotal("z", gEstTotal, gJustTotal, "Grand Total");
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "doMaterialSums");
			}
		}

		/// <summary>
		/// Inserts a total row flagged Special = 1, with BillQty 0 and Type 0. MatId is the
		/// category followed by an underscore, so "A" becomes "A_".
		/// </summary>
		private void addTotal (string matCat, decimal EstTotal, decimal JustTotal, string totHead)
		{
			try
			{
				string strInsert = "";
				strInsert = strInsert + "Insert Into " + GlobalClass.tableMaterials;
                strInsert += "(SubID, MatId, MatName, Type, Special, BillQty, Estimated, Justified, Cat1) Values ";
                strInsert += "(@SubID, @MatId, @MatName, @Type, 1,     0,      @Estimated, @Justified, @Cat1)";

				SqlCeCommand myCommand = new SqlCeCommand(strInsert, GlobalClass.cnEstCurrent);
				string nMatCat = matCat + "_";
                myCommand.Parameters.AddWithValue("SubId", GlobalClass.subID);
                myCommand.Parameters.AddWithValue("MatId", nMatCat);
                myCommand.Parameters.AddWithValue("MatName", totHead);
				myCommand.Parameters.AddWithValue("Type", 0);
				myCommand.Parameters.AddWithValue("Estimated", EstTotal);
				myCommand.Parameters.AddWithValue("Justified", JustTotal);
				myCommand.Parameters.AddWithValue("Cat1", matCat);
				myCommand.ExecuteScalar();
				myCommand.Dispose();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "addTotal");
			}
		}

		/// <summary>
		/// Rounds the Qty of every materials row, in all SubIDs, to four decimals through a
		/// DataSet. The command builder derives the UPDATE from this SELECT, which needs ID to be a
		/// primary or unique key. A null Qty is left as it is.
		/// </summary>
		private void RoundMatLabQty()
		{
			try
			{
				string strQty;
				strQty = "Select ID, Qty From " + GlobalClass.tableMaterials;
				DataSet myDS = new DataSet();
				SqlCeDataAdapter myAdapter = new SqlCeDataAdapter(strQty, GlobalClass.cnEstCurrent);
				SqlCeCommandBuilder myBuilder = new SqlCeCommandBuilder(myAdapter);
				myAdapter.Fill(myDS, GlobalClass.tableMaterials);
				foreach (DataRow myDR in myDS.Tables[0].Rows)
				{
					if (myDR["Qty"].Equals(DBNull.Value)) continue;
					decimal tQty;
					tQty = Convert.ToDecimal(	myDR["Qty"]);
					tQty = Math.Round(tQty,4);
					myDR["Qty"] = tQty;
				}
				myAdapter.Update(myDS, GlobalClass.tableMaterials);
				myBuilder.Dispose();
				myAdapter.Dispose();
			}
			catch(Exception)
			{
				throw;
			}
		}
    }
}
