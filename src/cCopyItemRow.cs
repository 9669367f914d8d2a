/*
 * Copies column values from the current row of a SQL Server Compact reader into a DataRow. There
 * is one method per table layout: items, materials, item hierarchy links and item analysis lines.
 * Each method takes a bImport flag. When it is true, DBID is taken from GlobalClass.DBID, and for
 * the three item-keyed layouts SortId is computed by the clsSortID instance from the source
 * ItemId. When it is false, both values are copied through from the source. The caller must
 * already have advanced the reader to a row, and nothing is caught here, so a column missing on
 * either side throws to the caller.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using System.Data;

namespace Esta12
{
    class cCopyItemRow
    {
        #region Variables
        private clsSortID s = new clsSortID();
        /// <summary>
        /// Holds the last SortId computed during an import; every import call overwrites it, so
        /// after a call it only reflects that call's ItemId.
        /// </summary>
        private string sID = "";
        #endregion Variables
        
        #region Process
        /// <summary>
        /// Values are assigned as objects straight from the reader, so a null database value
        /// arrives in the destination as DBNull rather than as an empty string or zero.
        /// </summary>
        public void copyItemRow(DataRow drDest, SqlCeDataReader rdrSrc, Boolean bImport)
        {
            if (bImport)
            {
                // The key is computed from the string form of ItemId, so the reader's ItemId must
                // be readable as text at this point.
                sID = s.SortID(rdrSrc["ItemId"].ToString());
                drDest["DBID"] = GlobalClass.DBID;
                drDest["SortId"] = sID ;
            }
            else
            {
                drDest["DBID"] = rdrSrc["DBID"];
                drDest["SortId"] = rdrSrc["SortId"];
            }

            drDest["ItemId"] = rdrSrc["ItemId"];
            drDest["EBDescr"] = rdrSrc["EBDescr"];
            drDest["EFDescr"] = rdrSrc["EFDescr"];
            drDest["EUnit"] = rdrSrc["EUnit"];
            drDest["HBDescr"] = rdrSrc["HBDescr"];
            drDest["HFDescr"] = rdrSrc["HFDescr"];
            drDest["HUnit"] = rdrSrc["HUnit"];
            drDest["NUnit"] = rdrSrc["NUnit"];
            drDest["NAUnit"] = rdrSrc["NAUnit"];
            drDest["Price"] = rdrSrc["Price"];
            // OrigPrice is filled from the source Price column, not from a source OrigPrice, so
            // right after the copy both destination columns hold the same value.
            drDest["OrigPrice"] = rdrSrc["Price"];
            drDest["Analysis"] = rdrSrc["Analysis"];
            drDest["GroupId"] = rdrSrc["GroupId"];
            drDest["GorI"] = rdrSrc["GorI"];
            drDest["Special"] = rdrSrc["Special"];
            drDest["SRItem"] = rdrSrc["SRItem"];
            drDest["Cement"] = rdrSrc["Cement"];
            drDest["Wcement"] = rdrSrc["Wcement"];
            drDest["Bitumen"] = rdrSrc["Bitumen"];
            drDest["LeadUnit"] = rdrSrc["LeadUnit"];
            drDest["LeadType"] = rdrSrc["LeadType"];
            drDest["R1"] = rdrSrc["R1"];
            drDest["R2"] = rdrSrc["R2"];
            drDest["R3"] = rdrSrc["R3"];
            drDest["R4"] = rdrSrc["R4"];
            drDest["R5"] = rdrSrc["R5"];
            drDest["R10"] = rdrSrc["R10"];
            drDest["R20"] = rdrSrc["R20"];
            drDest["R21"] = rdrSrc["R21"];
            drDest["R500"] = rdrSrc["R500"];
            drDest["R550"] = rdrSrc["R550"];
            drDest["CementItem"] = rdrSrc["CementItem"];
            drDest["LastDate"] = rdrSrc["LastDate"];
            drDest["LastDateAnal"] = rdrSrc["LastDateAnal"];
        }
        /// <summary>
        /// SortId is never written here, so on import only DBID differs from the source values; the
        /// remaining columns are copied one for one.
        /// </summary>
        public void copyMatRow(DataRow drDest, SqlCeDataReader rdrSrc, Boolean bImport)
        {
            if (bImport)
            {
                drDest["DBID"] = GlobalClass.DBID;
            }
            else
            {
                drDest["DBID"] = rdrSrc["DBID"];
            }
            drDest["MatId"] = rdrSrc["MatId"];
            drDest["MatName"] = rdrSrc["MatName"];
            drDest["NUnit"] = rdrSrc["NUnit"];
            drDest["Unit"] = rdrSrc["Unit"];
            drDest["Price"] = rdrSrc["Price"];
            drDest["NAUnit"] = rdrSrc["NAUnit"];
            drDest["ForPurchase"] = rdrSrc["ForPurchase"];
            drDest["Type"] = rdrSrc["Type"];
            drDest["SRItem"] = rdrSrc["SRItem"];
            drDest["LastDate"] = rdrSrc["LastDate"];
        }
        /// <summary>
        /// Copies one link between an item and a hierarchy entry; DBID and SortId are handled
        /// exactly as in copyItemRow, keyed on the link's ItemId.
        /// </summary>
        public void copyItemHierRow(DataRow drDest, SqlCeDataReader rdrSrc, Boolean bImport)
        {
            if (bImport)
            {
                sID = s.SortID(rdrSrc["ItemId"].ToString());
                drDest["DBID"] = GlobalClass.DBID;
                drDest["SortId"] = sID ;
            }
            else
            {
                drDest["DBID"] = rdrSrc["DBID"];
                drDest["SortId"] = rdrSrc["SortId"];
            }
            drDest["ItemId"] = rdrSrc["ItemId"];
            drDest["HierId"] = rdrSrc["HierId"];
        }
        /// <summary>
        /// The reader parameter here is named drAnal; the import branch matches copyItemRow and
        /// derives SortId from the analysis line's ItemId.
        /// </summary>
        public void copyAnalysisRow(DataRow drDest, SqlCeDataReader drAnal, Boolean bImport)
        {
            if (bImport)
            {
                sID = s.SortID(drAnal["ItemId"].ToString());
                drDest["DBID"] = GlobalClass.DBID;
                drDest["SortId"] = sID ;
            }
            else
            {
                drDest["DBID"] = drAnal["DBID"];
                drDest["SortId"] = drAnal["SortId"];
            }
            drDest["ItemId"] = drAnal["ItemId"];
            drDest["SrNo"] = drAnal["SrNo"];
            drAnal["MatDesc"].ToString() ; 
            drDest["MatDesc"] = drAnal["MatDesc"];
            drDest["MatId"] = drAnal["MatId"];
            drDest["Qty"] = drAnal["Qty"];
            drDest["PQty"] = drAnal["PQty"];
            drDest["QUnit"] = drAnal["QUnit"];
            drDest["Price"] = drAnal["Price"];
            drDest["NUnit"] = drAnal["NUnit"];
            drDest["PUnit"] = drAnal["PUnit"];
            drDest["OffSetNo"] = drAnal["OffSetNo"];
            drDest["Equation"] = drAnal["Equation"];
            drDest["Total"] = drAnal["Total"];
            drDest["RoundOn"] = drAnal["RoundOn"];
            drDest["Round5"] = drAnal["Round5"];
            drDest["AnalysisLevel"] = drAnal["AnalysisLevel"];
            drDest["SubAnalysis"] = drAnal["SubAnalysis"];
            drDest["NAUnit"] = drAnal["NAUnit"];
        }
        #endregion Process
    }
}
