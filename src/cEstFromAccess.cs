/*
 * Copies one estimate from a password-protected Access file into the current SQL Server Compact
 * estimate database, then aligns the copied analysis data with the codes, types and levels held in
 * the master database. add2EstFromAccess is the only public sequence. It opens the OLE DB
 * connection and copies the single-row header tables (title, branch, forms). It then copies
 * tenderers with their rates, and bills with their items. After that it runs the same item,
 * material and analysis pipeline three times, for the estimate, substituted and extra tables,
 * switching the GlobalClass table-name fields before each pass. Each copy step reads Access rows
 * with a data reader and inserts through a SqlCeDataAdapter with a command builder, or issues
 * direct UPDATE statements. Fields of this class carry values from one step to a later one, so the
 * call order in add2EstFromAccess has to be kept.
 */
using System;
using System.Data.OleDb;
using System.Data.SqlServerCe;
using System.Windows.Forms;
using System.Data;

namespace Esta12
{
    /// <summary>
    /// The fields below keep values produced by earlier steps: the tax percentages, the agreed
    /// tender number and the open Access connection. A second import on the same instance therefore
    /// starts with whatever the first one left, unless Forms and Title overwrite those values.
    /// </summary>
    class cEstFromAccess
    {
        #region Variables
            /// <summary>
            /// This single cCopyAnalysis instance is shared by makeHier and by all three passes in
            /// add2EstFromAccess, so every analysis-hierarchy call in one import goes through the
            /// same object.
            /// </summary>
            cCopyAnalysis c = new cCopyAnalysis();
            /// <summary>
            /// Opened once by OpenAccess and read by every copy step. Each step closes its reader
            /// before the next step runs, so only one reader is open on this connection at a time.
            /// </summary>
            OleDbConnection conAcc = new OleDbConnection();
            /// <summary>
            /// Scratch SQL text shared by every method. Each method assigns it before use, so the
            /// value left behind by one call means nothing to the next.
            /// </summary>
            string strCmd;
            /// <summary>
            /// These hold percentages as text. They keep "0.00" when Forms has no row.
            /// add2EstFromForms overwrites them from SDDeduc, TaxVAT and TaxIT, and add2EstFromBill
            /// writes them into every bill, which is why Forms must be copied before Bills.
            /// </summary>
            string sd_p = "0.00", st_p = "0.00", it_p = "0.00";
            /// <summary>
            /// These take TaxSCIT and TaxCess by the same route as the three above. A DBNull source
            /// value becomes an empty string, not "0.00", because DBNull.ToString returns empty
            /// text.
            /// </summary>
            string scit_p = "0.00",edcess_p = "0.00";
            /// <summary>
            /// Set by add2EstFromTitle from Title.TenderNo, with DBNull turned into empty text.
            /// add2EstTenderRates compares it with each Tenderer Rank, so while it is empty only a
            /// tenderer whose Rank text is also empty can match.
            /// </summary>
            string agreedTendererNo = "";
        #endregion
        #region OpenAccess
            /// <summary>
            /// Builds the connection string for the Jet OLE DB provider and opens conAcc.
            /// GlobalClass.selectedFile must already name the Access file before add2EstFromAccess
            /// is called.
            /// </summary>
            private void OpenAccess()
            {
                string strCn = "";
                strCn += "Provider=Microsoft.Jet.OLEDB.4.0;Persist Security Info=False;";
                strCn += "Data Source=" + GlobalClass.selectedFile + ";";
                strCn += "Jet OLEDB:Database Password=<database-password>";
                conAcc.ConnectionString = strCn;
                // Open throws if the file is missing, locked or the password is refused. Because
                // this is the first call inside add2EstFromAccess's try block, such a failure
                // skips every copy step and shows a single message.
                conAcc.Open();
            }
        #endregion
        #region CloseAccess
            /// <summary>
            /// Reached only at the end of the successful path of add2EstFromAccess.
            /// </summary>
            private void ClosAccess()
            {
                conAcc.Close();
            }
        #endregion
        #region EstFromAccess
            /// <summary>
            /// Runs the whole import in a fixed order. Every copy step catches its own exceptions
            /// and shows a message box captioned with its name, so one failing step does not stop
            /// the steps after it; nothing already written is undone. Only exceptions from code
            /// without its own handler here, such as OpenAccess or the final EstNames update, reach
            /// the catch at the end.
            /// </summary>
            public void add2EstFromAccess()
            {
                cEstSubTotals d = new cEstSubTotals();
                cdCopyItem s = new cdCopyItem();
                cCopyAnalysis copyA = new cCopyAnalysis();
                cCopyAnalMissing copyAm = new cCopyAnalMissing();
                try
                {
                    // Must come first, because every add2EstFrom method reads through conAcc.
                    OpenAccess();
                    // Title has to be copied before add2EstTenderRates, since this step sets
                    // agreedTendererNo.
                    add2EstFromTitle();
                    add2EstFromBranch();
                    // The signs are cleared, and getStmpBrn is called on the current estimate
                    // connection, only after add2EstFromBranch has saved the copied Branch row.
                    cRepSigns signs = new cRepSigns();
                    signs.delAllSigns();
                    signs.getStmpBrn(GlobalClass.cnEstCurrent);
                    // Forms fills sd_p, st_p, it_p, scit_p and edcess_p, which add2EstFromBill
                    // reads, so this call must stay ahead of add2EstFromBill.
                    add2EstFromForms();
                    // Tenderers are inserted before their rates, because add2EstTenderRates reads
                    // back the new Tenderer rows to get each generated ID and the Access TenderNo
                    // stored in Rank.
                    add2EstTenderers();
                    add2EstTenderRates();
                    // updateTendererRank is called only after add2EstTenderRates has used Rank as
                    // the link to the Access TenderSub rows.
                    cTenderers tr = new cTenderers();
                    tr.updateTendererRank();
                    // Bills are inserted before bill items, and both take their values straight
                    // from Access.
                    add2EstFromBill();
                    add2EstFromBillItems();
                    // The first pass targets the estimate tables. Methods in this class that take
                    // no table argument read these GlobalClass names, so the assignments must
                    // precede the pipeline calls below.
                    GlobalClass.tableAnalysis = "EstAnalysis";
                    GlobalClass.tableMaterials = "EstMaterials";
                    GlobalClass.tableAnalHier = "EstAnalHier";
                    GlobalClass.tableAnalItems = "EstAnalItems";
                    GlobalClass.tableMatItems = "EstMatItems";
                    // add2EstFromItems inserts into GlobalClass.tableEstItems as it stands on
                    // entry, because the assignments above leave that field untouched in this
                    // first pass; the Access source is EstItems.
                    add2EstFromItems(GlobalClass.DBID, "EstItems");
                    add2EstFromMat("EstMaterials");
                    // add2EstFromMat stamps Type = 1 on every material, so this call must follow
                    // it to replace that value with the master type.
                    copyMatTypeFromMaster();
                    // ItemIn 1 marks estimate analyses. The other passes use 3 for substituted and
                    // 2 for extra, the same values add2EstFromBillItems gives to Source SB and EX.
                    add2EstFromAnalysis("EstAnalysis", 1);
                    // Codes are remapped in MatId and then in ItemId before makeHier reads the
                    // distinct ItemIDs. The hierarchy is therefore built on the new dotted codes,
                    // and updateOffsetNo can match those codes by their dots.
                    updateItemIdSubAnal("MatId");
                    updateItemIdSubAnal("ItemId");
                    // makeHier runs first, and the steps on c follow in this order over the
                    // current analysis tables.
                    makeHier();
                    c.add2EstAnalItems();
                    c.copyItemDescr();
                    c.copyCarrMatDescr();
                    c.copyLeadItemDescr("1.1.");
                    c.copyLeadItemDescr("1.2.");
                    c.copyAnalysisLevel();
                    c.GetAnalysisSlNo();
                    // updateOffsetNo runs after the code remap and the type copy, because it
                    // matches on dotted MatIDs and on material Type.
                    updateOffsetNo();
                    // This runs last in the pass, so master AnalysisLevel and NaUnit override the
                    // level of 1 set during the copy, for items the master knows.
                    copyALevelFromMaster();
                    // The second pass targets the substituted tables. tableExtraSubs and
                    // tableEstItems are switched here as well, because the substituted items are
                    // built through other classes that are given no table name.
                    GlobalClass.tableExtraSubs = "Subs";
                    GlobalClass.tableEstItems = "SubsItems";
                    GlobalClass.tableAnalysis = "SubsAnalysis";
                    GlobalClass.tableMaterials = "SubsMaterials";
                    GlobalClass.tableAnalHier = "SubsAnalHier";
                    GlobalClass.tableAnalItems = "SubsAnalItems";
                    GlobalClass.tableMatItems = "SubsMatItems";
                    // Substituted items are not copied row by row. add2EstFromSubsItems builds
                    // them through cSubsItemAdd, and add2EstFromSubsItems1 then patches EstItemID
                    // and Qty on the result.
                    add2EstFromSubsItems();
                    add2EstFromSubsItems1();
                    // Reads the Access SubsMaterials table into GlobalClass.tableMaterials, now
                    // SubsMaterials.
                    add2EstFromMat("SubsMaterials");
                    copyMatTypeFromMaster();
                    // ItemIn 3 marks substituted analyses.
                    add2EstFromAnalysis("SubsAnalysis", 3);
                    updateItemIdSubAnal("MatId");
                    updateItemIdSubAnal("ItemId");
                    makeHier();
                    c.add2EstAnalItems();
                    c.copyItemDescr();
                    c.copyCarrMatDescr();
                    c.copyLeadItemDescr("1.1.");
                    c.copyLeadItemDescr("1.2.");
                    c.copyAnalysisLevel();
                    c.GetAnalysisSlNo();
                    updateOffsetNo();
                    copyALevelFromMaster();
                    // The third pass targets the extra tables, using Ext-prefixed target names.
                    GlobalClass.tableExtraSubs = "Extra";
                    GlobalClass.tableEstItems = "ExtraItems";
                    GlobalClass.tableAnalysis = "ExtAnalysis";
                    GlobalClass.tableMaterials = "ExtMaterials";
                    GlobalClass.tableAnalHier = "ExtAnalHier";
                    GlobalClass.tableAnalItems = "ExtAnalItems";
                    GlobalClass.tableMatItems = "ExtMatItems";
                    cExtra cEx = new cExtra();
                    // cExtra.addExtra("1", 1) runs with the extra table names already set and
                    // before any extra items are copied.
                    cEx.addExtra("1", 1);
                    // The same row copier is reused; it reads the Access ExtraItems table and
                    // writes into GlobalClass.tableEstItems, which is now ExtraItems.
                    add2EstFromItems(GlobalClass.DBID, "ExtraItems");
                    // The Access source is named ExtraMaterials, while the target set above is
                    // ExtMaterials.
                    add2EstFromMat("ExtraMaterials");
                    copyMatTypeFromMaster();
                    // ItemIn 2 marks extra analyses.
                    add2EstFromAnalysis("ExtraAnalysis",2);
                    updateItemIdSubAnal("MatId");
                    updateItemIdSubAnal("ItemId");
                    makeHier();
                    c.add2EstAnalItems();
                    c.copyItemDescr();
                    c.copyCarrMatDescr();
                    c.copyLeadItemDescr("1.1.");
                    c.copyLeadItemDescr("1.2.");
                    c.copyAnalysisLevel();
                    c.GetAnalysisSlNo();
                    updateOffsetNo();
                    copyALevelFromMaster();
                    // Has no Where clause, so EstimteNo is cleared on every EstNames row once all
                    // three passes are done.
                    strCmd = "Update estnames set EstimteNo=null";
                    SqlCeCommand cmd = new SqlCeCommand(strCmd, GlobalClass.cnEstCurrent);
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();
                    // Closes the Access file only after the last step that reads it.
                    ClosAccess();
                }
                catch (Exception err)
                {
                    // Shows only the message text, with the method name as caption. Rows saved by
                    // earlier steps stay in the estimate database.
                    MessageBox.Show(err.Message, "add2EstFromAccess");
                }
            }
        #endregion
        #region add2EstFromItems
            /// <summary>
            /// Appends one row to GlobalClass.tableEstItems for each row of the Access table
            /// fromTable. The DBID argument goes into every row, and SubID comes from
            /// GlobalClass.subID. Rows already in the target are loaded by Fill but left unchanged,
            /// so Update inserts only the new ones.
            /// </summary>
            public void add2EstFromItems(string DBID, string fromTable)
            {
                OleDbDataReader rs = null;
                try
                {
                    // Loads the whole target table so that the DataSet has its schema and NewRow
                    // returns a row with every column. All existing rows come along with it.
                    strCmd = "Select * From " + GlobalClass.tableEstItems;
                    SqlCeDataAdapter daItem = new SqlCeDataAdapter(strCmd, GlobalClass.cnsEstCurrent);
                    // The command builder supplies the INSERT that daItem.Update runs for each
                    // added row. Without it, Update has no insert command for them.
                    SqlCeCommandBuilder cbItem = new SqlCeCommandBuilder(daItem);
                    DataSet estItems = new DataSet();
                    daItem.Fill(estItems,GlobalClass.tableEstItems);
                    // Ordering by SortId makes rows get added and inserted in SortId order.
                    strCmd = "Select * From " + fromTable + " Order By SortId";
                    OleDbCommand AccCmd = new OleDbCommand(strCmd, conAcc);
                    rs = AccCmd.ExecuteReader();
                    // Every column is read by name. A column missing from the Access table throws
                    // at the first row and the catch below takes over, so none of this table's
                    // rows are saved, because Update comes only after the loop.
                    while (rs.Read())
                    {
                        DataRow rw = estItems.Tables[0].NewRow();
                        rw["SubID"] = GlobalClass.subID;
                        // Occurs = 1 and Special = 0 are fixed for every imported row and do not
                        // come from Access.
                        rw["Occurs"] = 1;
                        rw["SLNo"] = rs["SLNo"];
                        // DBID comes from the parameter, not from the Access row.
                        rw["DBID"] = DBID;
                        rw["ItemId"] = rs["ItemId"];
                        rw["EBDescr"] = rs["EBDescr"];
                        rw["EFDescr"] = rs["EFDescr"];
                        rw["EUnit"] = rs["EUnit"];
                        rw["HBDescr"] = rs["HBDescr"];
                        rw["HFDescr"] = rs["EBDescr"];
                        rw["HUnit"] = rs["SLNo"];
                        rw["NUnit"] = rs["NUnit"];
                        rw["Qty"] = rs["Qty"];
                        rw["Lead"] = rs["Lead"];
                        rw["OriginalPrice"] = rs["OriginalPrice"];
                        rw["OriginalAmount"] = rs["OriginalAmount"];
                        rw["JustPrice"] = rs["JustPrice"];
                        rw["JustAmount"] = rs["JustAmount"];
                        rw["AgreedPrice"] = rs["AgreedPrice"];
                        rw["AgreedAmount"] = rs["AgreedAmount"];
                        rw["Analysis"] = rs["Analysis"];
                        rw["Just"] = rs["Analysis"];
                        rw["GroupId"] = rs["GroupId"];
                        rw["GorI"] = rs["GorI"];
                        rw["Special"] = 0;
                        rw["SortId"] = rs["SortId"];
                        rw["SRItem"] = rs["SRItem"];
                        rw["Cement"] = rs["Cement"];
                        rw["Wcement"] = rs["Wcement"];
                        rw["Bitumen"] = rs["Bitumen"];
                        rw["LeadUnit"] = rs["LeadUnit"];
                        // A null LeadType becomes 0. Every other column is copied as it stands, so
                        // a DBNull source value stays DBNull and the target column has to allow
                        // it.
                        if (rs["LeadType"].Equals(DBNull.Value))
                        {
                            rw["LeadType"] = 0;
                        }
                        else
                        {
                            rw["LeadType"] = rs["LeadType"];
                        }
                        rw["R1"] = rs["R1"];
                        rw["R2"] = rs["R2"];
                        rw["R3"] = rs["R3"];
                        rw["R4"] = rs["R4"];
                        rw["R5"] = rs["R5"];
                        rw["R10"] = rs["R10"];
                        rw["R20"] = rs["R20"];
                        rw["R21"] = rs["R21"];
                        rw["R500"] = rs["R500"];
                        rw["R550"] = rs["R550"];
                        rw["Occurs"] = 1;
                        // The row joins the table in the Added state and reaches the database only
                        // at Update.
                        estItems.Tables[0].Rows.Add(rw);
                    }
                    rs.Close();
                    AccCmd.Dispose();
                    // One Update after the loop writes all the added rows. Rows inserted before a
                    // failing one stay in the table, and the catch below reports the failure.
                    daItem.Update(estItems, GlobalClass.tableEstItems);
                }
                catch (Exception err)
                {
                    if (rs != null && !rs.IsClosed) rs.Close();
                    MessageBox.Show(err.Message, "add2EstFromItems");
                }
            }
        #endregion
        #region Title
            /// <summary>
            /// Overwrites the first row of EstNames with the Access Title values and records the
            /// agreed tender number.
            /// </summary>
            private void add2EstFromTitle()
            {
                try
                {
                    strCmd = "Select * From EstNames";
                    SqlCeDataAdapter daEstName = new SqlCeDataAdapter(strCmd, GlobalClass.cnsEstCurrent);
                    SqlCeCommandBuilder cbEstName = new SqlCeCommandBuilder(daEstName);
                    DataSet estName = new DataSet();
                    daEstName.Fill(estName, "EstNames");
                    strCmd = "Select * From Title";
                    OleDbCommand AccCmd = new OleDbCommand(strCmd, conAcc);
                    OleDbDataReader rs = AccCmd.ExecuteReader();
                    while (rs.Read())
                    {
                        // Assumes EstNames already holds a row. With an empty table, Rows[0]
                        // throws, the catch reports it, and agreedTendererNo stays empty. If Title
                        // holds several rows, each one overwrites the same row and the last one
                        // wins.
                        DataRow rw = estName.Tables[0].Rows[0];
                        rw["EstName"] = rs["BName"];
                        rw["EstDesc"] = rs["FName"];
                        rw["CostIndxOn"] = rs["CostIndxOn"];
                        rw["CostIndxPerc"] = rs["CostIndxPerc"];
                        rw["ContPerc"] = rs["ContPerc"];
                        rw["DeptPerc"] = rs["DeptPerc"];
                        rw["TSNo"] = rs["TSNo"];
                        rw["Tenderer"] = rs["Tenderer"];
                        rw["AgreeNo"] = rs["AgreeNo"];
                        rw["DiscPerc"] = rs["DiscPerc"];
                        rw["SHead"] = rs["SHead"];
                        rw["CostFactor"] = rs["CostFactor"];
                        // The Access Duration column lands in WCText.
                        rw["WCText"] = rs["Duration"];
                        // Kept as text for add2EstTenderRates, which compares it with Rank
                        // strings. For example, TenderNo 2 becomes "2" and matches a tenderer
                        // whose Rank reads "2".
                        agreedTendererNo = (rs["TenderNo"].Equals(DBNull.Value)) ? "" : rs["TenderNo"].ToString();
                        // Every imported estimate is marked Locked = 1.
                        rw["Locked"] = 1;
                    }
                    rs.Close();
                    AccCmd.Dispose();
                    // The row was modified, not added, so Update sends it back as an UPDATE built
                    // by the command builder from the key of EstNames.
                    daEstName.Update(estName, "EstNames");
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message, "add2EstFromTitle");
                }
            }
        #endregion
        #region Forms
            /// <summary>
            /// Overwrites the first Forms row with the Access form texts and tax settings, and
            /// copies five of those settings into the percentage fields for the bills. It uses the
            /// same single-row pattern as Title, so an empty target table makes Rows[0] throw and
            /// the fields keep their earlier values.
            /// </summary>
            private void add2EstFromForms()
            {
                try
                {
                    strCmd = "Select * From Forms";
                    SqlCeDataAdapter da = new SqlCeDataAdapter(strCmd, GlobalClass.cnsEstCurrent);
                    SqlCeCommandBuilder cb = new SqlCeCommandBuilder(da);
                    DataSet forms = new DataSet();
                    da.Fill(forms, "Forms");
                    strCmd = "Select * From Forms";
                    OleDbCommand AccCmd = new OleDbCommand(strCmd, conAcc);
                    OleDbDataReader rs = AccCmd.ExecuteReader();
                    while (rs.Read())
                    {
                        // When Access Forms has several rows, the last one read decides both the
                        // saved texts and the percentage fields.
                        DataRow rw = forms.Tables[0].Rows[0];
                        rw["QTText1"] = rs["QTText1"];
                        rw["QTText2"] = rs["QTText2"];
                        rw["QTText3"] = rs["QTText3"];
                        rw["QTText4"] = rs["QTText4"];
                        rw["NITText1"] = rs["NITText1"];
                        rw["NITText2"] = rs["NITText2"];
                        rw["NITText3"] = rs["NITText3"];
                        rw["NITText4"] = rs["NITText4"];
                        rw["NITText5"] = rs["NITText5"];
                        rw["NITText6"] = rs["NITText6"];
                        rw["NITText7"] = rs["NITText7"];
                        rw["NITText8"] = rs["NITText8"];
                        rw["NITText9"] = rs["NITText9"];
                        rw["NITText10"] = rs["NITText10"];
                        rw["NITText11"] = rs["NITText11"];
                        rw["NITText12"] = rs["NITText12"];
                        rw["NITText13"] = rs["NITText13"];
                        rw["NITText14"] = rs["NITText14"];
                        rw["NITText15"] = rs["NITText15"];
                        rw["NITText16"] = rs["NITText16"];
                        rw["NITText17"] = rs["NITText17"];
                        rw["NITText18"] = rs["NITText18"];
                        rw["NITText19"] = rs["NITText19"];
                        rw["NITText20"] = rs["NITText20"];
                        rw["NITText21"] = rs["NITText21"];
                        rw["NITText22"] = rs["NITText22"];
                        rw["NITText23"] = rs["NITText23"];
                        rw["NITText24"] = rs["NITText24"];
                        rw["PQText1"] = rs["PQText1"];
                        rw["PQText2"] = rs["PQText2"];
                        rw["PQText3"] = rs["PQText3"];
                        rw["PQText4"] = rs["PQText4"];
                        rw["TSText1"] = rs["TSText1"];
                        rw["TSText2"] = rs["TSText2"];
                        rw["TSText3"] = rs["TSText3"];
                        rw["TSText4"] = rs["TSText4"];
                        rw["AwardText1"] = rs["AwardText1"];
                        rw["AwardText2"] = rs["AwardText2"];
                        rw["AwardText3"] = rs["AwardText3"];
                        rw["AwardText4"] = rs["AwardText4"];
                        rw["AwardText5"] = rs["AwardText5"];
                        rw["AwardText6"] = rs["AwardText6"];
                        rw["AwardText7"] = rs["AwardText7"];
                        rw["AwardText8"] = rs["AwardText8"];
                        rw["AwardText9"] = rs["AwardText9"];
                        rw["AwardText10"] = rs["AwardText10"];
                        rw["AwardText11"] = rs["AwardText11"];
                        rw["AwardText12"] = rs["AwardText12"];
                        rw["AwardText13"] = rs["AwardText13"];
                        rw["AwardText14"] = rs["AwardText14"];
                        rw["AwardText15"] = rs["AwardText15"];
                        rw["AwardText16"] = rs["AwardText16"];
                        rw["AwardText17"] = rs["AwardText17"];
                        rw["AwardText18"] = rs["AwardText18"];
                        rw["AwardText19"] = rs["AwardText19"];
                        rw["TEXText1"] = rs["TEXText1"];
                        rw["TEXText2"] = rs["TEXText2"];
                        rw["TEXText3"] = rs["TEXText3"];
                        rw["TEXText4"] = rs["TEXText4"];
                        rw["SCNText1"] = rs["SCNText1"];
                        rw["SCNText2"] = rs["SCNText2"];
                        rw["SCNText3"] = rs["SCNText3"];
                        rw["SCNText4"] = rs["SCNText4"];
                        rw["FNText1"] = rs["FNText1"];
                        rw["FNText2"] = rs["FNText2"];
                        rw["FNText3"] = rs["FNText3"];
                        rw["FNText4"] = rs["FNText4"];
                        rw["Misc1Text1"] = rs["Misc1Text1"];
                        rw["Misc1Text2"] = rs["Misc1Text2"];
                        rw["Misc1Text3"] = rs["Misc1Text3"];
                        rw["Misc1Text4"] = rs["Misc1Text4"];
                        rw["Misc2Text1"] = rs["Misc2Text1"];
                        rw["Misc2Text2"] = rs["Misc2Text2"];
                        rw["Misc2Text3"] = rs["Misc2Text3"];
                        rw["Misc2Text4"] = rs["Misc2Text4"];
                        rw["Misc3Text1"] = rs["Misc3Text1"];
                        rw["Misc3Text2"] = rs["Misc3Text2"];
                        rw["Misc3Text3"] = rs["Misc3Text3"];
                        rw["Misc3Text4"] = rs["Misc3Text4"];
                        rw["DevLimit"] = rs["DevLimit"];
                        rw["TaxIT"] = rs["TaxIT"];
                        rw["TaxSCIT"] = rs["TaxSCIT"];
                        rw["TaxVAT"] = rs["TaxVAT"];
                        rw["TaxServ"] = rs["TaxServ"];
                        rw["TaxCess"] = rs["TaxCess"];
                        rw["TaxESI"] = rs["TaxESI"];
                        rw["TaxEPF"] = rs["TaxEPF"];
                        rw["SDDeduc"] = rs["SDDeduc"];
                        // These are read as text through ToString. A null source value gives an
                        // empty string, which add2EstFromBill then writes into every bill instead
                        // of "0.00".
                        sd_p = rs["SDDeduc"].ToString();
                        st_p = rs["TaxVAT"].ToString();
                        it_p = rs["TaxIT"].ToString();
                        scit_p = rs["TaxSCIT"].ToString();
                        edcess_p = rs["TaxCess"].ToString();
                    }
                    rs.Close();
                    AccCmd.Dispose();
                    // Writes the modified first row back as an UPDATE.
                    da.Update(forms, "Forms");
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message, "add2EstFromForms");
                }
            }
        #endregion
        #region Branch
            /// <summary>
            /// Overwrites the first Branch row with the Access Branch values, using the same
            /// single-row pattern as Title and Forms.
            /// </summary>
            private void add2EstFromBranch()
            {
                try
                {
                    strCmd = "Select * From Branch";
                    SqlCeDataAdapter daBr = new SqlCeDataAdapter(strCmd, GlobalClass.cnsEstCurrent);
                    SqlCeCommandBuilder cbBr = new SqlCeCommandBuilder(daBr);
                    DataSet br = new DataSet();
                    daBr.Fill(br, "Branch");
                    strCmd = "Select * From Branch";
                    OleDbCommand AccCmd = new OleDbCommand(strCmd, conAcc);
                    OleDbDataReader rs = AccCmd.ExecuteReader();
                    while (rs.Read())
                    {
                        DataRow rw = br.Tables[0].Rows[0];
                        rw["State"] = rs["State"];
                        rw["Branch"] = rs["Branch"];
                        rw["Division"] = rs["Division"];
                        rw["SubDivision"] = rs["SubDivision"];
                        rw["Govt"] = rs["Govt"];
                        rw["Dept"] = rs["Dept"];
                        rw["Stamp1"] = rs["Stamp1"];
                        rw["Stamp2"] = rs["Stamp2"];
                        rw["Stamp3"] = rs["Stamp3"];
                        // Stamp4 and Stamp5 are not read from Access; they are always reset to
                        // empty text.
                        rw["Stamp4"] = "";
                        rw["Stamp5"] = "";
                        rw["Doc"] = rs["Doc"];
                        rw["Label1"] = rs["Label1"];
                        rw["Label2"] = rs["Label2"];
                    }
                    rs.Close();
                    AccCmd.Dispose();
                    daBr.Update(br, "Branch");
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message, "add2EstFromBranch");
                }
            }
        #endregion
        #region add2EstFromMat
            /// <summary>
            /// Appends materials from the Access table fromTable to GlobalClass.tableMaterials for
            /// the current DBID and SubID. Type starts at 1 and BillQty at 0, and
            /// copyMatTypeFromMaster later replaces Type where the master knows the MatId.
            /// </summary>
            private void add2EstFromMat(string fromTable)
            {
                try
                {
                    strCmd = "Select * From " + GlobalClass.tableMaterials;
                    SqlCeDataAdapter da = new SqlCeDataAdapter(strCmd, GlobalClass.cnsEstCurrent);
                    SqlCeCommandBuilder cb = new SqlCeCommandBuilder(da);
                    DataSet estItems = new DataSet();
                    da.Fill(estItems, GlobalClass.tableMaterials);
                    strCmd = "Select * From " + fromTable;
                    OleDbCommand AccCmd = new OleDbCommand(strCmd, conAcc); 
                    OleDbDataReader rs = AccCmd.ExecuteReader();
                    while (rs.Read())
                    {
                        // Only MatIds of at most five characters are copied. For example, "12345"
                        // is kept and "901771" is skipped. A null MatId gives empty text of length
                        // 0, so it passes. Six-digit codes therefore never become materials here,
                        // though analysis rows that use them are kept and remapped by
                        // updateItemIdSubAnal.
                        if (rs["MatId"].ToString().Length <= 5)
                        {
                            DataRow rw = estItems.Tables[0].NewRow();
                            rw["DBID"] = GlobalClass.DBID;
                            rw["MatId"] = rs["MatId"];
                            rw["MatName"] = rs["MatName"];
                            rw["NUnit"] = rs["NUnit"];
                            rw["Unit"] = rs["Unit"];
                            // Access Price becomes OriginalPrice, and EstPrice becomes JustPrice.
                            rw["OriginalPrice"] = rs["Price"];
                            rw["JustPrice"] = rs["EstPrice"];
                            rw["HL"] = rs["HL"];
                            rw["Wastage"] = rs["Wastage"];
                            rw["Exl"] = rs["Exl"];
                            // This is a placeholder type that copyMatTypeFromMaster overwrites for
                            // MatIds found in the master Materials table.
                            rw["Type"] = 1;
                            rw["BillQty"] = 0;
                            rw["SubId"] = GlobalClass.subID;
                            // Lead and LeadUnit are read only when the source table has more than
                            // 13 columns. With 13 or fewer they keep their defaults, and
                            // copyMatTypeFromMaster later sets Lead to 5 for type-4 materials
                            // still without one.
                            if (rs.FieldCount > 13)
                            {
                                rw["Lead"] = rs["Lead"];
                                rw["LeadUnit"] = rs["LeadUnit"];
                            }
                            estItems.Tables[0].Rows.Add(rw);
                        }
                    }
                    rs.Close();
                    AccCmd.Dispose();
                    da.Update(estItems, GlobalClass.tableMaterials);
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message, "add2EstFromMat");
                }
            }
        #endregion
        #region makeHier
            /// <summary>
            /// Calls c.add2EstAnalHier once for each distinct ItemID in the current analysis table,
            /// passing 1 as the second argument. Distinct collapses the one-row-per-SrNo layout to
            /// one call per item, and the reader stays open on cnEstCurrent while the calls run.
            /// </summary>
            private void makeHier()
            {
                try
                {
                    strCmd = "Select Distinct ItemID From " + GlobalClass.tableAnalysis;
                    SqlCeCommand cmdEstMat = new SqlCeCommand(strCmd, GlobalClass.cnEstCurrent);
                    SqlCeDataReader rs = cmdEstMat.ExecuteReader();
                    while (rs.Read())
                    {
                        string ItemID = rs["ItemID"].ToString();
                        c.add2EstAnalHier(ItemID, 1);
                    }
                    rs.Close();
                    cmdEstMat.Dispose();
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message, "makeHier");
                }
            }
        #endregion
        #region add2EstFromAnalysis
            /// <summary>
            /// Appends the Access analysis rows of fromTable to GlobalClass.tableAnalysis. Each row
            /// is tagged with the current SubID and DBID, Occurs 1, AnalysisLevel 1 and the ItemIn
            /// value bytItemIn, which add2EstFromAccess passes as 1, 3 or 2 for estimate,
            /// substituted or extra.
            /// </summary>
            private void add2EstFromAnalysis(string fromTable, byte bytItemIn)
            {
                try
                {
                    strCmd = "Select * From " + GlobalClass.tableAnalysis;
                    SqlCeDataAdapter daEstMat = new SqlCeDataAdapter(strCmd, GlobalClass.cnsEstCurrent);
                    SqlCeCommandBuilder cbEstMat = new SqlCeCommandBuilder(daEstMat);
                    DataSet estMat = new DataSet();
                    daEstMat.Fill(estMat, GlobalClass.tableAnalysis);
                    strCmd = "Select * From " + fromTable;
                    OleDbCommand AccCmd = new OleDbCommand(strCmd, conAcc);
                    OleDbDataReader rs = AccCmd.ExecuteReader();
                    while (rs.Read())
                    {
                        DataRow rw = estMat.Tables[0].NewRow();
                        rw["SubId"] = GlobalClass.subID;
                        // The byte is stored as given and is how rows of the three passes are told
                        // apart later.
                        rw["ItemIn"] = bytItemIn;
                        rw["Occurs"] = 1;
                        rw["DBID"] = GlobalClass.DBID;
                        rw["ItemId"] = rs["ItemId"];
                        rw["SrNo"] = rs["SrNo"];
                        rw["MatDesc"] = rs["MatDesc"];
                        rw["MatId"] = rs["MatId"];
                        // Qty is parsed with the current culture. A non-numeric or null Qty (null
                        // gives empty text) leaves both Qty and cQty unset, so they keep the
                        // column default. For example, "2.5" stores 2.5 in both.
                        decimal dc;
                        if (decimal.TryParse(rs["Qty"].ToString(), out dc))
                        {
                            rw["Qty"] = dc;
                            rw["cQty"] = dc;
                        }
                        // The Access NQty column is stored as PQty.
                        rw["PQty"] = rs["NQty"];
                        rw["QUnit"] = rs["QUnit"];
                        rw["Price"] = rs["Price"];
                        rw["NUnit"] = rs["NUnit"];
                        rw["PUnit"] = rs["PUnit"];
                        rw["OffSetNo"] = rs["OffSetNo"];
                        rw["Equation"] = rs["Equation"];
                        rw["Total"] = rs["Total"];
                        rw["RoundOn"] = rs["RoundOn"];
                        rw["Round5"] = rs["Round5"];
                        rw["SortId"] = rs["SortId"];
                        // This is a placeholder level that copyALevelFromMaster replaces for items
                        // found in the master analysis.
                        rw["AnalysisLevel"] = 1;
                        rw["HL"] = rs["HL"];
                        rw["Wastage"] = rs["Wastage"];
                        rw["Exl"] = rs["Exl"];
                        estMat.Tables[0].Rows.Add(rw);
                    }
                    rs.Close();
                    AccCmd.Dispose();
                    // Inserts all added rows at once, after the reader has been closed.
                    daEstMat.Update(estMat, GlobalClass.tableAnalysis);
                } 
                catch (Exception err)
                {
                    MessageBox.Show(err.Message, "add2EstFromAnalysis");
                }
            }
        #endregion
        #region updateOffsetNo
            /// <summary>
            /// Rewrites OffsetNo across the current analysis table through a fixed series of
            /// UPDATEs, where each later statement overrides the earlier ones on the rows it
            /// matches. It depends on updateItemIdSubAnal having already produced dotted codes and
            /// on copyMatTypeFromMaster having set material types.
            /// </summary>
            private void updateOffsetNo()
            {
                try
                {
                    SqlCeCommand cmd = new SqlCeCommand();
                    cmd.Connection = GlobalClass.cnEstCurrent;
                    // These two MatIDs are nulled first, so no later MatID rule can match those
                    // rows.
                    cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set MatID = null Where MatID In ('990000', '990001')";
                    cmd.ExecuteNonQuery();
                    // Every stored offset is scaled by ten first, so an untouched original 3 ends
                    // as 30. The rules below then replace it where they match.
                    cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set OffsetNo = OffsetNo*10";
                    cmd.ExecuteNonQuery();
                    // The type lookups read GlobalClass.tableMaterials, the materials of the
                    // current pass. If one MatID has rows of several types, the last matching
                    // statement here wins.
                    cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set OffsetNo = 5 Where MatID In (Select MatID From " + GlobalClass.tableMaterials + " Where type = 5)";
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set OffsetNo = 1 Where MatID In (Select MatID From " + GlobalClass.tableMaterials + " Where type = 1)";
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set OffsetNo = 2 Where MatID In (Select MatID From " + GlobalClass.tableMaterials + " Where type = 2)";
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set OffsetNo = 4 Where MatID In (Select MatID From " + GlobalClass.tableMaterials + " Where type = 4)";
                    cmd.ExecuteNonQuery();
                    // Any MatID containing a dot, including codes produced by updateItemIdSubAnal,
                    // gets 20. This overrides the type-based values set above.
                    cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set OffsetNo = 20 Where MatID Like '%.%'";
                    cmd.ExecuteNonQuery();
                    // This must follow the 20 rule, because '3.%' rows also match '%.%'. For
                    // example, '3.2' goes to 20 and then to 21.
                    cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set OffsetNo = 21 Where MatID Like '3.%'";
                    cmd.ExecuteNonQuery();
                    // Only rows that still hold 230 change. A row whose original OffsetNo was 23
                    // and whose MatID matched no rule above goes 23 to 230 to 39, while the same
                    // row with a dotted MatID already holds 20 and stays at 20.
                    cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set OffsetNo = 39 Where OffsetNo=230";
                    cmd.ExecuteNonQuery();
                    // Substring(1) is everything after the first character, so this holds only for
                    // a two-character DBID ending in E, such as "KE" but not "KEX". An empty DBID
                    // makes Substring throw, and the catch below reports it after the earlier
                    // updates have already run.
                    if (GlobalClass.DBID.Substring(1).Equals("E"))
                    {
                        // Overrides both 20 and 21 with 255 for every dotted MatID.
                        cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set OffsetNo = 255 Where MatID Like '%.%'";
                        cmd.ExecuteNonQuery();
                    }
                    cmd.Dispose();

                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message, "updateOffsetNo");
                }

            }
        #endregion
        #region updateItemIdSubAnal
        /// <summary>
        /// Rewrites fixed six-digit codes to dotted codes in one column of
        /// GlobalClass.tableAnalysis. fldName is placed into the SQL as the column name and is
        /// called only with "MatId" and "ItemId". Each statement runs on its own and commits at
        /// once, and the catch stops the rest after a failure.
        /// </summary>
        private void updateItemIdSubAnal(string fldName)
        {
            try
            {
                SqlCeCommand cmd = new SqlCeCommand(); 
                cmd.Connection = GlobalClass.cnEstCurrent;

                // Each UPDATE changes only rows holding that exact old code. Every new code
                // contains a dot, so no result can equal a later old code, which means each row
                // changes at most once and the statement order does not matter. For example, a row
                // with '902061' becomes '2.6.1' and later gets OffsetNo 20.
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '16.52' Where " + fldName + " = '901771'";
                cmd.ExecuteNonQuery();

                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '2.6.1' Where " + fldName + " = '902061'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '2.7.2' Where " + fldName + " = '902072'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '2.10.1.2' Where " + fldName + " = '902102'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '2.13.2.2' Where " + fldName + " = '902135'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '2.26.1' Where " + fldName + " = '902271'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '2.26.2' Where " + fldName + " = '902272'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '4.4.1' Where " + fldName + " = '904101'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '4.1.5' Where " + fldName + " = '904505'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '4.1.8' Where " + fldName + " = '904508'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '4.1.10' Where " + fldName + " = '904510'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '4.1.11' Where " + fldName + " = '904511'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '5.1.3' Where " + fldName + " = '905013'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '5.2.2' Where " + fldName + " = '905022'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '5.2.3' Where " + fldName + " = '905023'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '5.3' Where " + fldName + " = '905030'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '5.37' Where " + fldName + " = '905047'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '5.9.15' Where " + fldName + " = '905141'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '5.9.2' Where " + fldName + " = '905142'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '5.9.3' Where " + fldName + " = '905143'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '5.9.7' Where " + fldName + " = '905147'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '5.12' Where " + fldName + " = '905190'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '5.13' Where " + fldName + " = '905200'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '5.19' Where " + fldName + " = '905260'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '5.22.1' Where " + fldName + " = '905291'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '5.23' Where " + fldName + " = '905310'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '5.33' Where " + fldName + " = '905421'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '5.34.2' Where " + fldName + " = '905442'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '6.1.2' Where " + fldName + " = '906012'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '6.4.1' Where " + fldName + " = '906041'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '6.12.1' Where " + fldName + " = '906183'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '7.12.1.1' Where " + fldName + " = '907121'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '7.12.1.2' Where " + fldName + " = '907122'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '8.8.1.1' Where " + fldName + " = '908811'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '9.32' Where " + fldName + " = '909510'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '9.41.1' Where " + fldName + " = '909671'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '10.2' Where " + fldName + " = '910030'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '11.7' Where " + fldName + " = '911130'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '11.9.1' Where " + fldName + " = '911151'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '11.10.1' Where " + fldName + " = '911161'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '11.11.1' Where " + fldName + " = '911171'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '11.12.1.1' Where " + fldName + " = '911181'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '12.39.1' Where " + fldName + " = '912732'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '12.39.2' Where " + fldName + " = '912733'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '13.6.1' Where " + fldName + " = '913102'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '13.4.1' Where " + fldName + " = '913112'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '13.9.2' Where " + fldName + " = '913161'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '13.18' Where " + fldName + " = '913260'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '13.35.1' Where " + fldName + " = '913571'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '13.50.1' Where " + fldName + " = '913811'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '13.50.4' Where " + fldName + " = '913814'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '13.52.1' Where " + fldName + " = '913821'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '13.57.1' Where " + fldName + " = '913881'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '13.61.1' Where " + fldName + " = '913931'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '14.54.1' Where " + fldName + " = '914932'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '15.2.2' Where " + fldName + " = '915022'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '15.3' Where " + fldName + " = '915030'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '15.12.2' Where " + fldName + " = '915122'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '16.8.1' Where " + fldName + " = '917151'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '16.16' Where " + fldName + " = '917250'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '23.17.1' Where " + fldName + " = '918171'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '23.18.1' Where " + fldName + " = '918181'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '18.23' Where " + fldName + " = '920190'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '18.30.1' Where " + fldName + " = '920471'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '18.30.2' Where " + fldName + " = '920472'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '18.30.3' Where " + fldName + " = '920473'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '18.30.4' Where " + fldName + " = '920474'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '18.30.5' Where " + fldName + " = '920475'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '18.30.6' Where " + fldName + " = '920476'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '18.30.7' Where " + fldName + " = '920477'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '18.40.1' Where " + fldName + " = '920781'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '18.40.2' Where " + fldName + " = '920782'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '18.79.1' Where " + fldName + " = '920791'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '19.24.4' Where " + fldName + " = '921244'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '18.78' Where " + fldName + " = '922150'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '18.83.2' Where " + fldName + " = '922232'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '18.83.4' Where " + fldName + " = '922234'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '2.25' Where " + fldName + " = '940226'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '2.8.1' Where " + fldName + " = '940281'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '2.9.1' Where " + fldName + " = '940291'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '2.9.2' Where " + fldName + " = '940292'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '2.9.3' Where " + fldName + " = '940293'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '4.5.1' Where " + fldName + " = '940416'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '4.1.2' Where " + fldName + " = '940452'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '4.1.3' Where " + fldName + " = '940453'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '4.1.6' Where " + fldName + " = '940456'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '4.2.5' Where " + fldName + " = '940465'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '4.3.1' Where " + fldName + " = '940491'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '5.9.5' Where " + fldName + " = '940514'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '6.1.1' Where " + fldName + " = '940601'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '6.7' Where " + fldName + " = '940607'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '6.9' Where " + fldName + " = '940615'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '6.36.1' Where " + fldName + " = '940650'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '6.37' Where " + fldName + " = '940652'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '10.10' Where " + fldName + " = '941011'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '13.9.1' Where " + fldName + " = '941317'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '13.59' Where " + fldName + " = '941359'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '13.65.1' Where " + fldName + " = '941397'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '15.2.1' Where " + fldName + " = '941521'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '15.7.4' Where " + fldName + " = '941574'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '16.3.10' Where " + fldName + " = '941708'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '16.3.3' Where " + fldName + " = '941743'";
                cmd.ExecuteNonQuery();
                // '941771' maps to the same '16.52' as '901771' above, so both old codes end up as
                // one code.
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '16.52' Where " + fldName + " = '941771'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '16.3.8' Where " + fldName + " = '941790'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '18.24' Where " + fldName + " = '942020'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '4.2.3' Where " + fldName + " = '950463'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '5.9.9' Where " + fldName + " = '950514'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '10.1' Where " + fldName + " = '951002'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '11.1.2' Where " + fldName + " = '951112'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '13.16.1' Where " + fldName + " = '951324'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '16.42' Where " + fldName + " = '951761'";
                cmd.ExecuteNonQuery();
                // S.1 and S.2 contain a dot, so updateOffsetNo later gives these rows 20, or 255
                // under the DBID rule.
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = 'S.1' Where " + fldName + " = '960001'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = 'S.2' Where " + fldName + " = '960002'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '5.9.1' Where " + fldName + " = '960514'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '13.50.3' Where " + fldName + " = '961381'";
                cmd.ExecuteNonQuery();
                // The codes beginning '3.' set from here on later receive OffsetNo 21 through the
                // '3.%' rule, unless the DBID rule sets 255.
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '3.2' Where " + fldName + " = '962106'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '3.3' Where " + fldName + " = '962107'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '3.4' Where " + fldName + " = '962108'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '3.6' Where " + fldName + " = '962110'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '3.7' Where " + fldName + " = '962111'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '3.8' Where " + fldName + " = '962112'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '3.9' Where " + fldName + " = '962113'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '3.10' Where " + fldName + " = '962114'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '3.11' Where " + fldName + " = '962115'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '3.12' Where " + fldName + " = '962116'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '3.15' Where " + fldName + " = '962128'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '3.16' Where " + fldName + " = '962129'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '3.18' Where " + fldName + " = '962131'";
                cmd.ExecuteNonQuery();
                // These 1.1.A to 1.1.H codes, and 1.1.X to 1.1.Z below, share the "1.1." prefix
                // that add2EstFromAccess later passes to copyLeadItemDescr.
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '1.1.A' Where " + fldName + " = '963001'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '1.1.B' Where " + fldName + " = '963002'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '1.1.C' Where " + fldName + " = '963003'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '1.1.D' Where " + fldName + " = '963004'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '1.1.E' Where " + fldName + " = '963005'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '1.1.F' Where " + fldName + " = '963010'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '1.1.G' Where " + fldName + " = '963020'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '1.1.H' Where " + fldName + " = '963030'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '1.1.X' Where " + fldName + " = '962901'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '1.1.Y' Where " + fldName + " = '962902'";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "Update " + GlobalClass.tableAnalysis + " Set " + fldName + " = '1.1.Z' Where " + fldName + " = '962903'";
                cmd.ExecuteNonQuery();
                // Disposed only on the success path; after an exception the catch reports it and
                // the command is left to the garbage collector.
                cmd.Dispose();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "updateItemIdSubAnal");
            }

        }
        #endregion
        #region copyPAndU
            /// <summary>
            /// Reads, from the master table Analysis plus DBID, the first line (SrNo = 1) of every
            /// item. It copies that line's AnalysisLevel and NaUnit onto all rows of the same item
            /// in GlobalClass.tableAnalysis for the current SubID and DBID. Items the master does
            /// not list keep the level they already have.
            /// </summary>
            private void copyALevelFromMaster()
            {
                try
                {
                    // Only the SrNo = 1 row of each master analysis is used, so each item is
                    // updated once.
                    strCmd = "Select ItemId, NAUnit, AnalysisLevel From Analysis" + GlobalClass.DBID + " Where SrNo=1 Order By ItemID";
                    SqlCeCommand rsItems = new SqlCeCommand(strCmd, GlobalClass.cnMaster);
                    // One UPDATE command is reused for every item on the estimate connection,
                    // while the reader stays open on the master connection.
                    SqlCeCommand UpdtCmd = new SqlCeCommand();
                    UpdtCmd.Connection = GlobalClass.cnEstCurrent;
                    SqlCeDataReader reader = rsItems.ExecuteReader();
                    while (reader.Read())
                    {
                        string strItemID = reader["ItemId"].ToString();
                        // Both values go through ToString before conversion. A DBNull gives empty
                        // text, Convert throws FormatException, and the catch ends the loop, so
                        // items after that one are not updated.
                        Int16 al = Convert.ToInt16(reader["AnalysisLevel"].ToString());
                        decimal NaUnit = Convert.ToDecimal(reader["NaUnit"].ToString());
                        strCmd = "Update " + GlobalClass.tableAnalysis;
                        strCmd = strCmd + " Set AnalysisLevel = " + al.ToString();
                        // Level, NaUnit and SubID are written into the SQL text, while DBID and
                        // ItemID go in as parameters. NaUnit is formatted with the invariant
                        // culture's decimal separator.
                        strCmd = strCmd + ", NaUnit = " + NaUnit.ToString(System.Globalization.CultureInfo.InvariantCulture);
                        strCmd = strCmd + " WHERE SubID = " + GlobalClass.subID.ToString();
                        strCmd = strCmd + " And DBID = @DBID";
                        strCmd = strCmd + " And ItemID = @ItemID";
                        UpdtCmd.CommandText = strCmd;
                        // The parameters are cleared on each turn, so the reused command never
                        // carries the previous item's values.
                        UpdtCmd.Parameters.Clear();
                        UpdtCmd.Parameters.AddWithValue("@DBID", GlobalClass.DBID);
                        UpdtCmd.Parameters.AddWithValue("@ItemID", strItemID);
                        UpdtCmd.ExecuteNonQuery();
                    }
                    reader.Close();
                    rsItems.Dispose();
                    UpdtCmd.Dispose();
                }
                catch (Exception err)
                {
                    // The caption reads copyAnalysisLevel, not this method's name, so a message
                    // with that caption can come from here.
                    MessageBox.Show(err.Message, "copyAnalysisLevel");
                }
            }
        #endregion
        #region copyMatTypeFromMaster
            /// <summary>
            /// Copies material Type from the master table Materials plus DBID onto every matching
            /// MatId in GlobalClass.tableMaterials, replacing the Type = 1 set by add2EstFromMat.
            /// It then gives a default Lead of 5 to type-4 materials that have none.
            /// </summary>
            private void copyMatTypeFromMaster()
            {
                try
                {
                    strCmd = "Select MatId, Type From Materials" + GlobalClass.DBID;
                    SqlCeCommand rsAnalMat = new SqlCeCommand(strCmd, GlobalClass.cnMaster);
                    SqlCeCommand UpdtCmd = new SqlCeCommand();
                    UpdtCmd.Connection = GlobalClass.cnEstCurrent;
                    SqlCeDataReader reader = rsAnalMat.ExecuteReader();
                    while (reader.Read())
                    {
                        string strMatID = reader["MatId"].ToString();
                        // A null Type gives empty text and Convert throws. The catch then ends the
                        // loop, and the Lead default below is skipped as well.
                        Int16 iType = Convert.ToInt16(reader["Type"].ToString());
                        // Matches on MatID alone, so every row with that MatID is updated whatever
                        // its SubID or DBID.
                        strCmd = "Update " + GlobalClass.tableMaterials + " Set Type = " + iType.ToString() + " WHERE MatID = @MatID";
                        UpdtCmd.CommandText = strCmd;
                        UpdtCmd.Parameters.Clear();
                        UpdtCmd.Parameters.AddWithValue("@MatID", strMatID);
                        UpdtCmd.ExecuteNonQuery();
                    }
                    reader.Close();
                    rsAnalMat.Dispose();
                    // Runs after the loop so it sees the final types. For example, a type-4
                    // material copied from a source without Lead columns ends with Lead 5, while
                    // one with Lead 8 keeps 8.
                    strCmd = "Update " + GlobalClass.tableMaterials + " Set Lead = " + Convert.ToString(5) + " Where Type = 4 And Lead Is Null";
                    UpdtCmd.CommandText = strCmd;
                    UpdtCmd.Parameters.Clear();
                    UpdtCmd.ExecuteNonQuery();
                    UpdtCmd.Dispose();

                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message, "copyMatTypeFromMaster");
                }
            }
        #endregion
        #region add2EstTenderers
            /// <summary>
            /// Inserts one Tenderer row per Access Tenders row, in TenderNo order. It keeps the
            /// Access TenderNo in Rank so that add2EstTenderRates can find each tenderer's rates.
            /// </summary>
            private void add2EstTenderers()
            {
                try
                {
                    string strAddress = "";
                    // Tenderer Creation
                    strCmd = "Select * From Tenderer";
                    SqlCeDataAdapter da = new SqlCeDataAdapter(strCmd, GlobalClass.cnsEstCurrent);
                    SqlCeCommandBuilder cb = new SqlCeCommandBuilder(da);
                    DataSet ds = new DataSet();
                    da.Fill(ds, "Tenderer");
                    // Ordering by TenderNo decides the insert order of the new rows.
                    strCmd = "Select * From Tenders Order By TenderNo";
                    OleDbCommand AccCmd = new OleDbCommand(strCmd, conAcc);
                    OleDbDataReader rs = AccCmd.ExecuteReader();
                    while (rs.Read())
                    {
                        DataRow rw = ds.Tables[0].NewRow();
                        rw["Total"] = rs["GTotal"];
                        rw["Perc"] = rs["DiscPerc"];
                        rw["Net"] = rs["NetAmt"];
                        rw["Name"] = rs["Name"];
                        // The three address lines are joined with single spaces. Null lines become
                        // empty text, so "A", null, "C" gives "A  C" with two spaces.
                        strAddress = "";
                        strAddress = strAddress + rs["Address1"].ToString() + " ";
                        strAddress = strAddress + rs["Address2"].ToString() + " ";
                        strAddress = strAddress + rs["Address3"].ToString();
                        rw["Address"] = strAddress;
                        rw["Phone"] = rs["Phone"];
                        // Rank temporarily carries the Access TenderNo; add2EstTenderRates reads
                        // it back as the key into TenderSub.
                        rw["Rank"] = rs["TenderNo"];
                        ds.Tables[0].Rows.Add(rw);
                    }
                    rs.Close();
                    AccCmd.Dispose();
                    // Inserts the new rows; their ID values come from the estimate database and
                    // are read back by add2EstTenderRates.
                    da.Update(ds, "Tenderer");
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message, "add2EstTenderers");
                }
            }
        #endregion
        #region add2EstTenderRates
            /// <summary>
            /// Walks every Tenderer row in the estimate database and copies that tenderer's Access
            /// rates under its new ID. When the Rank text equals agreedTendererNo, it records that
            /// tenderer as agreed. The reader stays open on cnEstCurrent throughout.
            /// </summary>
            private void add2EstTenderRates()
            {
                try
                {
                    strCmd = "Select * From Tenderer";
                    SqlCeCommand cmd = new SqlCeCommand(strCmd, GlobalClass.cnEstCurrent);
                    SqlCeDataReader rs = cmd.ExecuteReader();
                    while (rs.Read())
                    {
                        // ID is the key generated when add2EstTenderers inserted the row, and it
                        // links the copied rates to the tenderer.
                        string ID = rs["ID"].ToString();
                        string tenderNo = rs["Rank"].ToString();
                        add2EstTenderRates1(tenderNo, ID);
                        // Plain text comparison: a Rank of "3" matches only the string "3". If
                        // several tenderers share a matching Rank, each updates EstNames in turn
                        // and the last one wins.
                        if (rs["Rank"].ToString().Equals(agreedTendererNo))
                        {
                            // The tenderer's ID, not its tender number, is what gets stored in
                            // EstNames.TenderNo. An exception from this call ends the loop through
                            // the catch below.
                            updateAgreedTenderer(ID);
                        }
                    }
                    rs.Close();
                    cmd.Dispose();
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message, "add2EstTenderRates");
                }
            }
            private void getAgreedTenderer()
            {
                
            }
            /// <summary>
            /// Inserts one TendererRatesV row per Access TenderSub row of the given tender number,
            /// tagged with the tenderer's new ID and the current DBID.
            /// </summary>
            private void add2EstTenderRates1(string tenderNo, string ID)
            {
                try
                {
                    strCmd = "Select * From TendererRatesV";
                    SqlCeDataAdapter da = new SqlCeDataAdapter(strCmd, GlobalClass.cnsEstCurrent);
                    SqlCeCommandBuilder cb = new SqlCeCommandBuilder(da);
                    DataSet ds = new DataSet();
                    da.Fill(ds, "TendererRatesV");
                    // tenderNo goes into the SQL without quotes, so Rank "3" gives "Where TenderNo
                    // = 3". An empty Rank leaves the clause incomplete, Jet throws, and the catch
                    // below skips that tenderer's rates.
                    strCmd = "Select * From TenderSub Where TenderNo = " + tenderNo;
                    OleDbCommand AccCmd = new OleDbCommand(strCmd, conAcc);
                    OleDbDataReader rs = AccCmd.ExecuteReader();
                    while (rs.Read())
                    {
                        DataRow rw = ds.Tables[0].NewRow();
                        rw["ContractorID"] = ID;
                        rw["DBID"] = GlobalClass.DBID;
                        rw["ItemId"] = rs["ItemId"];
                        // Occurs is fixed at 1, and the Access TenderRate becomes Rate.
                        rw["Occurs"] = 1;
                        rw["Rate"] = rs["TenderRate"];
                        ds.Tables[0].Rows.Add(rw);
                    }
                    rs.Close();
                    AccCmd.Dispose();
                    // One Update per tenderer inserts that tenderer's rates.
                    da.Update(ds, "TendererRatesV");
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message, "add2EstTenderRates1");
                }
            }
        #endregion
        #region add2EstFromBill
            /// <summary>
            /// Inserts one Bills row per Access Bills row, copying the amounts as they stand. Each
            /// bill also receives the five percentages that add2EstFromForms read, or "0.00" for
            /// any that Forms never set.
            /// </summary>
            private void add2EstFromBill()
            {
                try
                {
                    strCmd = "Select * From Bills";
                    SqlCeDataAdapter da = new SqlCeDataAdapter(strCmd, GlobalClass.cnsEstCurrent);
                    SqlCeCommandBuilder cb = new SqlCeCommandBuilder(da);
                    DataSet theBills = new DataSet();
                    da.Fill(theBills, "Bills");
                    strCmd = "Select * From Bills";
                    OleDbCommand AccCmd = new OleDbCommand(strCmd, conAcc);
                    OleDbDataReader rs = AccCmd.ExecuteReader();
                    while (rs.Read())
                    {
                        DataRow rw = theBills.Tables[0].NewRow();
                        rw["BillNo"] = rs["BillNo"];
                        rw["BillDate"] = rs["BillDate"];
                        rw["BillType"] = rs["BillType"];
                        rw["Condition"] = rs["Condition"];
                        rw["SDAmt"] = rs["SDAmt"];
                        rw["STAmt"] = rs["STAmt"];
                        rw["ITAmt"] = rs["ITAmt"];
                        rw["SCAmt"] = rs["SCAmt"];
                        rw["CessAmt"] = rs["CessAmt"];
                        rw["TotDed"] = rs["TotDed"];
                        rw["LastBillAmt"] = rs["LastBillAmt"];
                        rw["SinceLastBillAmt"] = rs["SinceLastBillAmt"];
                        rw["UptoDateAmt"] = rs["UptoDateAmt"];
                        rw["LastBillAmtD"] = rs["LastBillAmtD"];
                        rw["SinceLastBillAmtD"] = rs["SinceLastBillAmtD"];
                        rw["UptoDateAmtD"] = rs["UptoDateAmtD"];
                        rw["LastBillAmtAD"] = rs["LastBillAmtAD"];
                        rw["SinceLastBillAmtAD"] = rs["SinceLastBillAmtAD"];
                        rw["UptoDateAmtAD"] = rs["UptoDateAmtAD"];
                        rw["TotNet"] = rs["TotNet"];
                        // The comparison is exact and case-sensitive. Only BillType "Final" sets
                        // Final to 1; every other bill leaves the column at its default.
                        if(rs["BillType"].ToString().Equals("Final"))
                        {
                            rw["Final"] = 1;
                        }
                        // These are string values; the DataTable converts them to the column types
                        // when they are assigned.
                        rw["SD_P"] = sd_p;
                        rw["ST_P"] = st_p;
                        rw["IT_P"] = it_p;
                        rw["SCIT_P"] = scit_p;
                        rw["EDCESS_P"] = edcess_p;
                        theBills.Tables[0].Rows.Add(rw);
                    }
                    rs.Close();
                    AccCmd.Dispose();
                    da.Update(theBills, "Bills");
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message, "add2EstFromBill");
                }
            }
        #endregion
        #region add2EstFromBillItems
            /// <summary>
            /// Inserts one BillsItems row per Access BillsItems row. Access BillNo fills both
            /// BillID and SubID, and Source is turned into the ItemIn code used by the analysis
            /// passes.
            /// </summary>
            private void add2EstFromBillItems()
            {
                try
                {
                    strCmd = "Select * From BillsItems";
                    SqlCeDataAdapter da = new SqlCeDataAdapter(strCmd, GlobalClass.cnsEstCurrent);
                    SqlCeCommandBuilder cb = new SqlCeCommandBuilder(da);
                    DataSet theBills = new DataSet();
                    da.Fill(theBills, "BillsItems");
                    strCmd = "Select * From BillsItems";
                    OleDbCommand AccCmd = new OleDbCommand(strCmd, conAcc);
                    OleDbDataReader rs = AccCmd.ExecuteReader();
                    while (rs.Read())
                    {
                        DataRow rw = theBills.Tables[0].NewRow();
                        // The bill number is used both as the bill link and as the SubID of the
                        // item.
                        rw["BillID"] = rs["BillNo"];
                        rw["SubID"] = rs["BillNo"];
                        rw["DBID"] = GlobalClass.DBID;
                        rw["ItemId"] = rs["ItemId"];
                        rw["SortId"] = rs["SortId"];
                        rw["Occurs"] = 1;
                        string Source = rs["Source"].ToString();
                        rw["Source"] = Source;
                        // EX gives ItemIn 2 and SB gives 3, matching the codes add2EstFromAnalysis
                        // uses for extra and substituted. Anything else, including a null Source
                        // (empty text) or a lowercase value, gives 1.
                        if (Source.Equals("EX"))
                        {
                            rw["ItemIn"] = 2;
                        }
                        else if (Source.Equals("SB"))
                        {
                            rw["ItemIn"] = 3;
                        }
                        else
                        {
                            rw["ItemIn"] = 1;
                        }
                        rw["EBDescr"] = rs["EBDescr"];
                        rw["EFDescr"] = rs["EFDescr"];
                        rw["EUnit"] = rs["EUnit"];
                        rw["HBDescr"] = rs["HBDescr"];
                        rw["HFDescr"] = rs["HFDescr"];
                        rw["HUnit"] = rs["HUnit"];
                        rw["NUnit"] = rs["NUnit"];
                        rw["Cement"] = rs["Cement"];
                        rw["Wcement"] = rs["Wcement"];
                        rw["Bitumen"] = rs["Bitumen"];
                        rw["EstRate"] = rs["EstRate"];
                        rw["EstAmount"] = rs["EstAmount"];
                        rw["QtyAgr"] = rs["QtyAgr"];
                        rw["AmtAgr"] = rs["AmtAgr"];
                        rw["Qty"] = rs["Qty"];
                        rw["PQty"] = rs["PQty"];
                        rw["PQtyLB"] = rs["PQtyLB"];
                        rw["AgrPrice"] = rs["AgrPrice"];
                        rw["AgreedPrice"] = rs["AgreedPrice"];
                        rw["AgreedAmount"] = rs["AgreedAmount"];
                        rw["AmountSP"] = rs["AmountSP"];
                        rw["NetAmount"] = rs["NetAmount"];
                        rw["GroupId"] = rs["GroupId"];
                        rw["GorI"] = rs["GorI"];
                        rw["Special"] = rs["Special"];
                        rw["GroupNo"] = rs["GroupNo"];
                        rw["GroupSLNo"] = rs["GroupSLNo"];
                        rw["SLNo"] = rs["SLNo"];
                        // Final is taken per item from Access, independent of the bill-level flag
                        // set in add2EstFromBill.
                        rw["Final"] = rs["Final"];
                        rw["EstSLNo"] = rs["EstSLNo"];
                        rw["DevLimit"] = rs["DevLimit"];
                        rw["DevLimitQty"] = rs["DevLimitQty"];
                        rw["DevLimitAmt"] = rs["DevLimitAmt"];
                        rw["ExcesDevLim"] = rs["ExcesDevLim"];
                        rw["MktRate"] = rs["MktRate"];
                        rw["ExcesAmtMkt"] = rs["ExcesAmtMkt"];
                        rw["ExcesAmtAgr"] = rs["ExcesAmtAgr"];
                        rw["ExtraImpl"] = rs["ExtraImpl"];
                        rw["TotalExecAmt"] = rs["TotalExecAmt"];
                        rw["Excess"] = rs["Excess"];
                        rw["Savings"] = rs["Savings"];
                        theBills.Tables[0].Rows.Add(rw);
                    }
                    rs.Close();
                    AccCmd.Dispose();
                    da.Update(theBills, "BillsItems");
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message, "add2EstFromBillItems");
                }
            }
        #endregion
        #region AddSubsItems
            /// <summary>
            /// For each Access SubsItems row with GorI '5', calls cSubsItemAdd.addThisItem twice,
            /// switching GlobalClass.tableEstItems before each call, then numbers the result with
            /// doSlNo. No item rows are written directly here.
            /// </summary>
            private void add2EstFromSubsItems()
            {
                try
                {
                    cSubsItemAdd sIA = new cSubsItemAdd();
                    clsSortID sID = new clsSortID();
                    string b_sortID;
                    string b_Sl;
                    string b_eSlNo;
                    string strMaxSL = "";
                    // GorI is compared as quoted text, and only group-5 rows are processed.
                    strCmd = "Select * From SubsItems Where GorI = '5'";
                    OleDbCommand AccCmd = new OleDbCommand(strCmd, conAcc);
                    OleDbDataReader rs = AccCmd.ExecuteReader();
                    while (rs.Read())
                    {
                        b_sortID = rs["SortId"].ToString();
                        b_Sl = rs["EstItemId"].ToString();
                        // EstItemId is converted by clsSortID.SortID before it is passed on; the
                        // raw SortId goes to the second call.
                        b_eSlNo = sID.SortID(b_Sl);
                        strMaxSL = rs["SLNO"].ToString();
                        // Each addThisItem call sees a different GlobalClass.tableEstItems. The
                        // second assignment also restores "SubsItems", which the substituted pass
                        // set before this method and the later steps expect.
                        GlobalClass.tableEstItems = "EstItems2";
                        // The first call uses the estimate name, the "EstItems" source, the
                        // converted number and the current estimate connection. The second uses
                        // DBID, the master table "Items" plus DBID, the raw SortId and the master
                        // connection. Both calls receive the same SLNO.
                        sIA.addThisItem(GlobalClass.estName, "EstItems", b_eSlNo, "0", strMaxSL, GlobalClass.cnEstCurrent);
                        GlobalClass.tableEstItems = "SubsItems";
                        sIA.addThisItem(GlobalClass.DBID, "Items" + GlobalClass.DBID, b_sortID, "0", strMaxSL, GlobalClass.cnMaster);
                    }
                    rs.Close();
                    AccCmd.Dispose();
                    // doSlNo runs once, after every item has been added.
                    sIA.doSlNo();
                    // Leaves tableExtraSubs at "Subs", the same value add2EstFromAccess set for
                    // this pass.
                    GlobalClass.tableExtraSubs = "Subs";
                    cExtra cEx = new cExtra();
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message, "add2EstFromSubsItems");
                }
            }
            /// <summary>
            /// Patches the substituted items that add2EstFromSubsItems created. It first sets each
            /// item's EstItemID from the SLNo of the Access EstItems row with the same ItemId, then
            /// copies Qty from Access SubsItems. Both loops are limited to GorI '5'.
            /// </summary>
            private void add2EstFromSubsItems1()
            {
                try
                {
                    strCmd = "Select ItemId, SLNo From EstItems Where GorI = '5'";
                    OleDbCommand AccCmd = new OleDbCommand(strCmd, conAcc);
                    OleDbDataReader rs = AccCmd.ExecuteReader();
                    SqlCeCommand SqlCmd = new SqlCeCommand();
                    SqlCmd.Connection = GlobalClass.cnEstCurrent;
                    while (rs.Read())
                    {
                        string b_ItemId = rs["ItemId"].ToString();
                        string b_Sl = rs["SLNO"].ToString();
                        // Every SubsItems row with that ItemId is updated, so if Access holds the
                        // same ItemId twice, the later row wins.
                        strCmd = "Update SubsItems Set EstItemID=@EstItemID Where ItemId = @ItemId";
                        SqlCmd.CommandText = strCmd;
                        SqlCmd.Parameters.Clear();
                        SqlCmd.Parameters.AddWithValue("@EstItemID", b_Sl);
                        SqlCmd.Parameters.AddWithValue("@ItemId", b_ItemId);
                        SqlCmd.ExecuteNonQuery();
                    }
                    // The first reader is closed before AccCmd runs again, because conAcc serves
                    // one open reader at a time.
                    rs.Close();
                    strCmd = "Select ItemId, Qty From SubsItems Where GorI = '5'";
                    AccCmd.CommandText = strCmd;
                    rs = AccCmd.ExecuteReader();
                    while (rs.Read())
                    {
                        string b_ItemId = rs["ItemId"].ToString();
                        string b_qty = rs["Qty"].ToString();
                        strCmd = "Update SubsItems Set Qty=@Qty Where ItemId = @ItemId";
                        SqlCmd.CommandText = strCmd;
                        SqlCmd.Parameters.Clear();
                        // Qty is passed as text; a null source gives empty text, and SQL Server
                        // Compact converts the value to the column type.
                        SqlCmd.Parameters.AddWithValue("@Qty", b_qty);
                        SqlCmd.Parameters.AddWithValue("@ItemId", b_ItemId);
                        SqlCmd.ExecuteNonQuery();

                    }
                    rs.Close();
                    AccCmd.Dispose();
                    SqlCmd.Dispose();
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message, "add2EstFromSubsItems1");
                }
            }
        #endregion
        #region UpdateAgreedTenderer
            /// <summary>
            /// Writes the given tenderer ID into TenderNo on every EstNames row, since the
            /// statement has no Where clause. Any exception is rethrown, so add2EstTenderRates
            /// reports it and stops processing the remaining tenderers.
            /// </summary>
            private void updateAgreedTenderer(string TenderNo)
            {
                
                try
                {
                    String str_sql;
                    SqlCeCommand cmd_sql;
                    str_sql = "Update EstNames Set TenderNo = @TenderNo";
                    cmd_sql = new SqlCeCommand(str_sql, GlobalClass.cnEstCurrent);
                    cmd_sql.Parameters.AddWithValue("TenderNo", TenderNo);                   
                    cmd_sql.ExecuteNonQuery();
                    cmd_sql.Dispose();
                }
                catch(Exception err)
                {
                    throw err;
                }
            
            }
        #endregion
    }
}
