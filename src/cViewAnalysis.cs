/*
 * Reads rate-analysis data for the current sub-estimate (GlobalClass.subID): the serial numbers of
 * items that have an analysis, one analysis's material rows, and the item hierarchy under a serial
 * number. Table names, the serial-number column and the sort order come from GlobalClass settings
 * and are concatenated into the SQL. The sub-estimate and serial values are passed as parameters.
 * Each method shows a message box and returns an empty DataTable if its query fails.
 */
namespace Esta12 {
    using System;
    using System.Data;
    using System.Data.SqlServerCe;
    using System.Linq;
    using System.Windows.Forms;

    class cViewAnalysis {
        public DataTable GetAnalysisSlNo() {
            DataTable dtAnalysisSlNo = new DataTable();
            try {
                string strSql = "Select ";
                // The result always has a column named SLNoAbc, either the real column or SLNo
                // under that alias, so callers can bind a single name.
                if (GlobalClass.Abc) {
                    strSql += " SLNoAbc, ";
                } else {
                    strSql += " SLNo SLNoAbc, ";
                }
                strSql += " SLNo From " + GlobalClass.tableEstItems;
                strSql += " WHERE SubID = @SubID And Analysis = 1 ";
                // The Just = 1 filter applies only when the analysis table is EstAnalysis.
                if (GlobalClass.tableAnalysis.Equals("EstAnalysis")) {
                    strSql += " And Just = 1 ";
                }
                strSql += "And GorI = 5 ";
                // Order "O" sorts by ID; any other value sorts by SortID.
                if (GlobalClass.Order.Equals("O")) {
                    strSql += " ORDER BY ItemNo, ID";
                } else {
                    strSql += " ORDER BY ItemNo, SortID";
                }
                SqlCeCommand cmd = new SqlCeCommand(strSql, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("SubID", GlobalClass.subID);
                DataSet dsAnalysisSlNo = new DataSet();
                SqlCeDataAdapter da = new SqlCeDataAdapter(cmd);
                da.Fill(dsAnalysisSlNo);
                da.Dispose();
                dtAnalysisSlNo = dsAnalysisSlNo.Tables[0];
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, "GetAnalysisSlNo");
            }
            return dtAnalysisSlNo;
        }

        public DataTable ShowAnalysis(string SlNo, bool blnSLNo, int Occurs) {
            DataTable dtAnalysis = new DataTable();
            try {
                String strSql = "";
                strSql += "Select SrNo, MatId, MatDesc Description, cQty, Price Rate, NUnit, PUnit, Total ";
                strSql += " from " + GlobalClass.tableAnalysis;
                strSql += " Where SubID = @SubID ";
                // When blnSLNo is false, the SlNo argument is matched against ItemId, and Occurs
                // tells apart repeated uses of that item.
                if (blnSLNo) {
                    strSql += " And SLNo = @SlNo ";
                } else {
                    strSql += " And ItemId = @SlNo And Occurs = @Occurs";
                }
                strSql += " And MatDesc is not null ";
                strSql += " Order By SrNo ";
                SqlCeCommand cmd = new SqlCeCommand(strSql, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("SubID", GlobalClass.subID);
                // A single SLNo parameter supplies the @SlNo placeholder in both query forms.
                // Occurs is added only when the query uses it.
                cmd.Parameters.AddWithValue("SLNo", SlNo);
                if (!blnSLNo) {
                    cmd.Parameters.AddWithValue("Occurs", Occurs);
                }
                DataSet dsAnalysis = new DataSet();
                SqlCeDataAdapter da = new SqlCeDataAdapter(cmd);
                da.Fill(dsAnalysis);
                da.Dispose();
                dtAnalysis = dsAnalysis.Tables[0];
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, "ShowAnalysis");
            }
            return dtAnalysis;
        }

        public DataTable ShowHier(string SlNo) {
            DataTable dtHier = new DataTable();
            try {
                string strSql = "";
                strSql += "select h.SLNo, h.hierid ItemID, i.efdescr Description ";
                // Each hierarchy row is joined to its item's description through matching item id
                // and subid.
                strSql += "from " + GlobalClass.tableAnalHier + " h inner join " + GlobalClass.tableAnalItems + " i On h.hierid = i.itemid  And h.subid = i.subid ";
                strSql += "Where H.SubID = @SubID And h.SLNo = @SlNo ";
                strSql += "Order By HierID";
                SqlCeCommand cmd = new SqlCeCommand(strSql, GlobalClass.cnEstCurrent);
                cmd.Parameters.AddWithValue("SubID", GlobalClass.subID);
                cmd.Parameters.AddWithValue("SLNo", SlNo);
                DataSet dsHier = new DataSet();
                SqlCeDataAdapter da = new SqlCeDataAdapter(cmd);
                da.Fill(dsHier);
                da.Dispose();
                dtHier = dsHier.Tables[0];
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, "ShowHier");
            }
            return dtHier;
        }
    }
}
