/*
 * Re-posts every analysis of the current sub-estimate in the tables GlobalClass routes to, the
 * deepest sub-analyses first (highest AnalysisLevel), so each parent takes its sub-analyses' new
 * rates; each item goes through cPostAnal in estimate mode. Then each item's justified amount
 * follows its new rate (JustPrice x Qty / NUnit, to the rupee when GlobalClass.roundJustAmount),
 * and the sub-totals and total are added again from them (cEstSubTotals).
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Windows.Forms;

namespace Esta12
{
    class cPostAnalEst
    {
        public void UpdateAnal(bool postAboveOnes)
        {
            try
            {
                string strSql = "Select Distinct AnalysisLevel, ItemId, Occurs From " + GlobalClass.tableAnalysis;
                strSql = strSql + " WHERE SubID = @SubID Order By AnalysisLevel Desc, ItemId";
                SqlCeCommand cmd = new SqlCeCommand(strSql, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("SubID", GlobalClass.subID);
                DataTable dt = new DataTable();
                dt.Load(cmd.ExecuteReader());
                cmd.Dispose();

                foreach (DataRow dr in dt.Rows)
                {
                    cPostAnal obj = new cPostAnal();
                    obj.blnEstAnalysis = true;
                    obj.tabAnalysis = GlobalClass.tableAnalysis;
                    obj.tabItems = GlobalClass.tableEstItems;
                    obj.tabMaterials = GlobalClass.tableMaterials;
                    byte occurs = dr["Occurs"].Equals(DBNull.Value) ? (byte)1 : Convert.ToByte(dr["Occurs"]);
                    obj.UpdateAnal(GlobalClass.cnEstCurrent, GlobalClass.cnEstCurrent, GlobalClass.subID, dr["ItemId"].ToString(), occurs, postAboveOnes);
                }

                strSql = "Update " + GlobalClass.tableEstItems + " Set JustAmount = Round(JustPrice * Qty / ";
                strSql += "(Case When NUnit > 0 Then NUnit Else 1 End), " + (GlobalClass.roundJustAmount ? "0" : "2") + ") ";
                strSql += "WHERE SubID = @SubID And GorI = 5";
                cmd = new SqlCeCommand(strSql, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("SubID", GlobalClass.subID);
                cmd.ExecuteNonQuery();
                cmd.Dispose();

                cEstSubTotals st = new cEstSubTotals();
                if (!(GlobalClass.shead || GlobalClass.Order.Equals("O")))
                {
                    st.addSubHeadTotals(GlobalClass.tableEstItems, GlobalClass.subID);
                }
                st.addTotal(GlobalClass.tableEstItems, GlobalClass.subID);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "UpdateAnal");
            }
        }
    }
}
