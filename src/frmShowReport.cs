/*
 * Shows one printable report chosen by GlobalClass.ReportNo. On load, a switch picks the .rpt
 * layout file and loads it into the shared ReportDocument r. It binds the report's data from
 * cReport or another data class, then fills header, heading and total parameters through the
 * setParameters helpers. After the switch, the signature stamps for that report number are read
 * into the stamp fields and written as pStamp parameters, and only then is r handed to the viewer.
 * Each helper catches its own errors and shows them in a message box so loading goes on, but an
 * error in the switch or in loadStamps ends the load before the viewer gets the report.
 */
using CrystalDecisions.CrystalReports.Engine;
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace Esta12
{
    public partial class frmShowReport : Form
    {
        /// <summary>
        /// Single report document shared by every helper below. All parameters are written into it,
        /// and it becomes the viewer's source at the end of Load.
        /// </summary>
        ReportDocument r = new ReportDocument();
        /// <summary>
        /// Default data source for most cases. Some cases build their own cReport or another data
        /// object instead.
        /// </summary>
        cReport reportData = new cReport();

        /// <summary>
        /// Filters for the master-list reports. locid and locName are used by the rate lists 801
        /// and 8010, and the id range and showAll by 800 to 802. These fields are read only in
        /// Load, so they must hold their values before the form is shown.
        /// </summary>
        public string locid;
        public string idFrom;
        public string idTo;
        public string locName;
        public bool showAll;
        /// <summary>
        /// When true, report 802 binds GetMasterNSItems and sets pNS true. Otherwise it binds the
        /// ranged master items and sets pNS false.
        /// </summary>
        public bool showNS;
        /// <summary>
        /// Used only by report 12001, both as pJustPerc and inside the pJustStatus text.
        /// </summary>
        public decimal justPerc;
        /// <summary>
        /// Selects the statement heading of report 1001: 3, 2 and 1 give the substituted, extra and
        /// estimate headings, and any other value leaves pStmtOf unset. It is also passed to the
        /// measurement data calls.
        /// </summary>
        public byte ItemIN;

        /// <summary>
        /// Stamp texts, one per signature cell. They stay empty until loadStamps fills them after
        /// the switch, so a case that writes a stamp parameter inside the switch writes an empty
        /// string, which setStamps1to3 or setStamps4to6 may later replace.
        /// </summary>
        string stamp1 = "";
        string stamp3 = "";
        string stamp6 = "";
        string stamp2 = "";
        string stamp4 = "";
        string stamp5 = "";
        /// <summary>
        /// Text values passed unchanged to report 803 as pDiscText, pDiscAmt, pNetAmt and
        /// pNetInWords.
        /// </summary>
        public string discText = "";
        public string discAmt = "";
        public string netAmt = "";
        public string netInWords = "";

        /// <summary>
        /// Chooses the layout of report 12 and whether its footer parameters are written. Defaults
        /// to true.
        /// </summary>
        public bool showJustFooter = true;
        /// <summary>
        /// Drives the pShowHeader parameter. setParameters overwrites it from the branch record's
        /// UserType, so it must be read after that call; cases that skip setParameters get the
        /// initial true.
        /// </summary>
        bool bShowHeader = true;
        public frmShowReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs when the form is first shown. Every case follows the same order: load the .rpt
        /// file, bind its data, then set parameters, with pShowHeader written only after
        /// setParameters has refreshed bShowHeader.
        /// </summary>
        private void frmShowReport_Load(object sender, EventArgs e)
        {
            try
            {
                // Paths are relative, so they resolve against the process's current directory and
                // need a Reports folder there.
                string ReportFile = "";
                // There is no default branch. A number with no case loads no file into r, yet the
                // stamp code after the switch still runs.
                switch (GlobalClass.ReportNo)
                {
                    // Material and labour summary. setPMatSumm adds the percentage and label
                    // parameters after the common header.
                    case 600:
                        ReportFile = @"Reports\estMatLabSumm.rpt";
                        r.Load(ReportFile);
                        r.SetDataSource(reportData.GetMLSummary());
                        setParameters();
                        r.SetParameterValue("pShowHeader", bShowHeader);
                        setPMatSumm();
                        this.Text = "Material & Labour Summary";
                        break;
                    // pStamp2 here gets the still-empty stamp2, and setStamps1to3 after the switch
                    // sets it again from the loaded stamps.
                    case 803:
                        ReportFile = @"Reports\estAgreeSchd.rpt";
                        r.Load(ReportFile);
                        r.SetDataSource(reportData.GetSchd4Agreement());
                        setParameters();
                        r.SetParameterValue("pShowHeader", bShowHeader);
                        r.SetParameterValue("pStamp2", stamp2);
                        r.SetParameterValue("pDiscText",discText);
                        r.SetParameterValue("pDiscAmt", discAmt);
                        r.SetParameterValue("pNetAmt", netAmt);
                        r.SetParameterValue("pNetInWords", netInWords);
                        this.Text = "Schedule for Agreement";
                        break;
                    // Master item list: no header parameters are set here, and stamps are skipped
                    // after the switch.
                    case 802:
                        ReportFile = @"Reports\MasterItems.rpt";
                        r.Load(ReportFile);
                        if (showNS)
                        {
                            r.SetDataSource(reportData.GetMasterNSItems(GlobalClass.DBID));
                            r.SetParameterValue("pNS", true);
                        }
                        else
                        {
                            r.SetDataSource(reportData.GetMasterItems(GlobalClass.DBID, idFrom, idTo, showAll));
                            r.SetParameterValue("pNS", false);
                        }
                        this.Text = "Master Items";
                        break;
                    // Reports 801 and 8010 bind the same rate data for locid and the id range and
                    // differ only in the layout file. Station shows locName.
                    case 801:
                        ReportFile = @"Reports\MasterMatRatesL.rpt";
                        r.Load(ReportFile);
                        r.SetDataSource(reportData.GetMasterMktRates(GlobalClass.DBID, locid, idFrom, idTo, showAll));
                        r.SetParameterValue("Station", locName);
                        this.Text = "Rate list of master materials";
                        break;
                    case 8010:
                        ReportFile = @"Reports\MasterMatRates.rpt";
                        r.Load(ReportFile);
                        r.SetDataSource(reportData.GetMasterMktRates(GlobalClass.DBID, locid, idFrom, idTo, showAll));
                        r.SetParameterValue("Station", locName);
                        this.Text = "Rate list of master materials";
                        break;
                    case 800:
                        ReportFile = @"Reports\MasterMaterials.rpt";
                        r.Load(ReportFile);
                        r.SetDataSource(reportData.GetMasterMaterials(GlobalClass.DBID,idFrom, idTo,showAll));
                        this.Text = "Rate list of master materials";
                        break;
                    // Reports 900 and 901 share AnalMaster.rpt and the same subreport analysis
                    // data for GlobalClass.ItemID. They differ only in the main hierarchy query,
                    // GetMastHier or GetMastHierMat.
                    case 900:
                        ReportFile = @"Reports\AnalMaster.rpt";
                        r.Load(ReportFile);
                        cReport rMastHierarchy = new cReport();
                        r.SetDataSource(rMastHierarchy.GetMastHier(GlobalClass.ItemID));
                        // Subreports[0] is the first subreport in the layout. Its data is bound
                        // separately from the main report's data.
                        r.Subreports[0].SetDataSource(rMastHierarchy.GetMastAnal(GlobalClass.ItemID));
                        this.Text = "Analysis of Rates";
                        break;
                    case 901:
                        ReportFile = @"Reports\AnalMaster.rpt";
                        r.Load(ReportFile);
                        cReport MastRateHierarchy = new cReport();
                        r.SetDataSource(MastRateHierarchy.GetMastHierMat(GlobalClass.ItemID));
                        r.Subreports[0].SetDataSource(MastRateHierarchy.GetMastAnal(GlobalClass.ItemID));
                        this.Text = "Analysis of Rates";
                        break;
                    // Estimate analysis uses the same main and subreport split as 900, and NW
                    // receives the name of work.
                    case 1000:
                        ReportFile = @"Reports\Anal.rpt";
                        r.Load(ReportFile);
                        cReport EstRateHierarchy = new cReport();
                        r.SetDataSource(EstRateHierarchy.GetEstAnalHier(GlobalClass.ItemID));
                        r.Subreports[0].SetDataSource(EstRateHierarchy.GetEstAnalysis(GlobalClass.ItemID));
                        r.SetParameterValue("NW", GlobalClass.NameOfWork);
                        this.Text = "Analysis of Rates";
                        break;
                    // The measure and full-description steps run before GetMeasure reads the
                    // report data.
                    case 1001:
                        cMeasure m = new cMeasure();
                        m.doMeasureItems();
                        //do making full description for measurements
                        cdEstItemsM em = new cdEstItemsM();
                        em.doMakeFullDesc4Meas(GlobalClass.tableEstItems,GlobalClass.subID, ItemIN);

                        ReportFile = @"Reports\estItemMeas.rpt";
                        r.Load(ReportFile);
                        r.SetDataSource(reportData.GetMeasure(ItemIN));
                        setParameters();
                        r.SetParameterValue("pShowHeader", bShowHeader);
                        // Example: with ItemIN 2 and subID 4 the heading becomes "Extra Items
                        // Stmt.No.4".
                        if (ItemIN.Equals(3))
                        {
                            r.SetParameterValue("pStmtOf", "Substituted Items Stmt.No." + GlobalClass.subID);
                        }
                        else if (ItemIN.Equals(2))
                        {
                            r.SetParameterValue("pStmtOf", "Extra Items Stmt.No." + GlobalClass.subID);
                        }
                        else if (ItemIN.Equals(1))
                        {
                            r.SetParameterValue("pStmtOf", "Estimate Items");
                        }
                        this.Text = "DETAILS OF MEASUREMENTS";
                        break;
                    // rFormat1 switches to the alternative layout whose name ends in 1. The data
                    // and parameters stay the same.
                    case 1:
                        if (GlobalClass.rFormat1)
                        {
                            ReportFile = @"Reports\estDetIteme1.rpt";
                        }
                        else
                        ReportFile = @"Reports\estDetIteme.rpt";
                        r.Load(ReportFile);
                        r.SetDataSource(reportData.GetDetEst());
                        setParameters();
                        r.SetParameterValue("pShowHeader", bShowHeader);
                        // These stamp values are still empty here. Cases 1, 4, 8, 9, 10008 and
                        // 10009 later get all six stamps from setStamps1to3 and setStamps4to6,
                        // which replace them.
                        r.SetParameterValue("pStamp2", stamp2);
                        r.SetParameterValue("pStamp4", stamp4);
                        r.SetParameterValue("pStamp5", stamp5);
                        // Only these two DBID values give the preliminary heading, and every other
                        // value gives the original-estimate heading. The window title keeps the
                        // original wording in both cases.
                        if (GlobalClass.DBID == "P2007" || GlobalClass.DBID == "P2012")
                        {
                            r.SetParameterValue("pHead", "Abstract of Cost-Preliminary Estimate");
                        }
                        else
                        {
                            r.SetParameterValue("pHead", "Abstract of Cost-Original Estimate");
                        }
                        this.Text = "Abstract of Cost-Original Estimate";
                        break;
                    // pHead appends subID, so subID 3 gives "Sub Estimate No. 3", or "Preliminary
                    // Sub Estimate No. 3" for the two listed DBID values.
                    case 10009:
                        //sub estimate
                        ReportFile = @"Reports\estDetSub.rpt";
                        r.Load(ReportFile);
                        r.SetDataSource(reportData.GetSubEst());
                        setParameters();
                        r.SetParameterValue("pShowHeader", bShowHeader);
                        r.SetParameterValue("pStamp2", stamp2);
                        r.SetParameterValue("pStamp4", stamp4);
                        r.SetParameterValue("pStamp5", stamp5);
                        if (GlobalClass.DBID == "P2007" || GlobalClass.DBID == "P2012")
                        {
                            r.SetParameterValue("pHead", "Preliminary Sub Estimate No. " + GlobalClass.subID);
                        }
                        else
                        {
                            r.SetParameterValue("pHead", "Sub Estimate No. " + GlobalClass.subID);
                        }
                        this.Text = "Sub Estimate";
                        break;
                    // Unlike 10009, the non-preliminary heading here carries no subID.
                    case 10008:
                        //Detailed Estimate
                        ReportFile = @"Reports\estDetSubA.rpt";
                        r.Load(ReportFile);
                        r.SetDataSource(reportData.GetSubEstA());
                        setParameters();
                        r.SetParameterValue("pShowHeader", bShowHeader);
                        r.SetParameterValue("pStamp2", stamp2);
                        r.SetParameterValue("pStamp4", stamp4);
                        r.SetParameterValue("pStamp5", stamp5);
                        if (GlobalClass.DBID == "P2007" || GlobalClass.DBID == "P2012")
                        {
                            r.SetParameterValue("pHead", "Preliminary Sub Estimate No. " + GlobalClass.subID);
                        }
                        else
                        {
                            r.SetParameterValue("pHead", "Detailed Estimate");
                        }
                        this.Text = "Detailed Estimate";
                        break;
                    // setParametersNit adds the total and its amount in words after the common
                    // header.
                    case 2:
                        ReportFile = @"Reports\estDetNit.rpt";
                        r.Load(ReportFile);
                        r.SetDataSource(reportData.GetDetNit());
                        setParameters();
                        r.SetParameterValue("pShowHeader", bShowHeader);
                        setParametersNit();
                        this.Text = "Schedule of Work";
                        break;
                    case 3:
                        //USED FOR TENDER ONLY
                        //Schedule of Work
                        if (GlobalClass.rFormat1)
                        {
                            ReportFile = @"Reports\estDetTender1.rpt";
                        }
                        else
                        ReportFile = @"Reports\estDetTender.rpt";
                        r.Load(ReportFile);
                        r.SetDataSource(reportData.GetDetTender());
                        setParameters();
                        r.SetParameterValue("pShowHeader", bShowHeader);
                        this.Text = "Schedule of Work";
                        break;
                    case 4:
                        if (GlobalClass.rFormat1)
                        {
                            ReportFile = @"Reports\estAbsOfCost1.rpt";
                        }
                        else
                            ReportFile = @"Reports\estAbsOfCost.rpt";
                        r.Load(ReportFile);
                        r.SetDataSource(reportData.GetAbsofCost());
                        setParameters();
                        r.SetParameterValue("pShowHeader", bShowHeader);
                        if (GlobalClass.DBID == "P2007" || GlobalClass.DBID == "P2012")
                        {
                            r.SetParameterValue("pHead", "Abstract of Cost-Preliminary Estimate");
                        }
                        else
                        {
                            r.SetParameterValue("pHead", "Abstract of Cost-Original Estimate");
                        }
                        this.Text = "Abstract of Cost-Original Estimate";
                        break;
                    case 5:
                        //USED FOR ESTIMATE ONLY
                        //Abstract of Cost
                        if (GlobalClass.rFormat1)
                        {
                            ReportFile = @"Reports\estAbsNit1.rpt";
                        }
                        else
                        ReportFile = @"Reports\estAbsNit.rpt";


                        r.Load(ReportFile);
                        r.SetDataSource(reportData.GetAbsNit());
                        setParameters();
                        r.SetParameterValue("pShowHeader", bShowHeader);
                        this.Text = "Abstract of Cost-Original Estimate";
                        break;
                    case 6:
                        //USED FOR TENDER ONLY
                        //Abstract of Cost
                        ReportFile = @"Reports\estAbsTender.rpt";
                        r.Load(ReportFile);
                        r.SetDataSource(reportData.GetAbsTender());
                        setParameters();
                        r.SetParameterValue("pShowHeader", bShowHeader);
                        this.Text = "Abstract of Cost-Original Estimate";
                        break;
                    // Quotation sets the common header parameters but not pShowHeader.
                    case 7:
                        if (GlobalClass.rFormat1)
                        {
                            ReportFile = @"Reports\Quot1.rpt";
                        }
                        else
                        ReportFile = @"Reports\Quot.rpt";
                        r.Load(ReportFile);
                        r.SetDataSource(reportData.GetQuot());
                        setParameters();
                        this.Text = "Quotation";
                        break;
                    case 8:
                        ReportFile = @"Reports\estDetMR.rpt";
                        r.Load(ReportFile);
                        r.SetDataSource(reportData.GetDetMR());
                        this.Text = "Estimate Market Rates";
                        setParameters();
                        r.SetParameterValue("pShowHeader", bShowHeader);
                        break;
                    // setParametersHist does not update bShowHeader, so pShowHeader here is the
                    // field's initial true.
                    case 9:
                        ReportFile = @"Reports\History.rpt";
                        r.Load(ReportFile);
                        r.SetDataSource(reportData.GetHistory());
                        this.Text = "History";
                        setParametersHist();
                        r.SetParameterValue("pShowHeader", bShowHeader);
                        break;
                    // Reports 10 and 11 bind the same material-rate data into different layouts
                    // and set only pDoc.
                    case 10:
                        ReportFile = @"Reports\EstMaterial.rpt";
                        r.Load(ReportFile);
                        r.SetDataSource(reportData.GetEstMatRate());
                        this.Text = "Estimate Materials Rates";
                        setParameters1();
                        break;
                    case 11:
                        ReportFile = @"Reports\EstMaterialSR.rpt";
                        r.Load(ReportFile);
                        r.SetDataSource(reportData.GetEstMatRate());
                        this.Text = "Estimate Materials Rates";
                        setParameters1();
                        break;
                    // doJustItems runs before GetEstJust reads the justification data.
                    case 12:
                        cJustItems j = new cJustItems();
                        j.doJustItems();
                        if (showJustFooter)
                        {
                            ReportFile = @"Reports\JustStatEst.rpt";
                        }
                        else
                        {
                            ReportFile = @"Reports\JustStatWO.rpt";
                        }
                        r.Load(ReportFile);
                        r.SetDataSource(reportData.GetEstJust(true));
                        //change the pCIOnDet
                        cdFormat f = new cdFormat();
                        // Reads the first row of the format record for GlobalClass.EstID. If there
                        // is no row, the column reads below throw and the outer catch ends the
                        // load.
                        SqlCeDataReader dr = f.getFormat(GlobalClass.EstID);
                        dr.Read();
                        string pCIOnDet = "";

                        // CostIndxOn picks which base total is shown. For example, "SR" with
                        // SRValue 250000 gives " (SR&DR Total 250000)", while any other value uses
                        // GTotal, e.g. " (Estimate Total 310000)"; the number's text comes from
                        // ToString on the stored value.
                        if (dr["CostIndxOn"].ToString() == "SR")
                        {
                            pCIOnDet = " (SR&DR Total " + dr["SRValue"].ToString() + ")";
                        }
                        else
                        {
                            pCIOnDet = " (Estimate Total " + dr["GTotal"].ToString() + ")";
                        }
                        dr.Close();
                        string JustStatus = reportData.JustStatus();
                        // JustStatus and the cost-index values held by reportData are written only
                        // for the footer layout JustStatEst.rpt. JustStatWO.rpt gets only the
                        // common header and pShowHeader.
                        if (showJustFooter)
                        {
                            r.SetParameterValue("pJustStatus", JustStatus);
                            r.SetParameterValue("overall", reportData.overallText);
                            r.SetParameterValue("pCIPerc", reportData.pCIPerc);
                            r.SetParameterValue("pCIPart", reportData.pCIPart);
                            r.SetParameterValue("pTotAftCIPart", reportData.pTotAftCIPart);
                            r.SetParameterValue("pTotAftCI", reportData.pTotAftCI);
                            r.SetParameterValue("pCIText", GlobalClass.ciText);
                            r.SetParameterValue("pCIOnDet", pCIOnDet);
                        }
                        this.Text = "Justification Statement";
                        setParameters();
                        r.SetParameterValue("pShowHeader", bShowHeader);
                        break;
                    // pJustStatus is built from justPerc, so 1.5 gives "Justification is 1.5 times
                    // the Estimated Amount".
                    case 12001:
                        //create estJust and related tables
                        cJustItems jp = new cJustItems();
                        jp.doJustItems();
                        ReportFile = @"Reports\JustStatPerc.rpt";
                        r.Load(ReportFile);
                        r.SetDataSource(reportData.GetEstJust(true));
                        r.SetParameterValue("pJustPerc", justPerc);
                        r.SetParameterValue("pJustStatus", "Justification is " + justPerc.ToString() + " times the Estimated Amount");
                        this.Text = "Justification Statement";
                        setParameters();
                        r.SetParameterValue("pShowHeader", bShowHeader);
                        break;
                    // updateJust4ExtSubs runs before doJustItems, and both run before
                    // GetEstJust(false) reads the data.
                    case 120:
                        // Ext / Subs Justification
                        cJustItems ej = new cJustItems();
                        ej.updateJust4ExtSubs();
                        ej.doJustItems();

                        if (GlobalClass.rFormat1)
                        {
                            ReportFile = @"Reports\JustStat1.rpt";
                        }
                        else
                        ReportFile = @"Reports\JustStat.rpt";
                        r.Load(ReportFile);
                        r.SetDataSource(reportData.GetEstJust(false));

                        // A tableAnalysis of "ExtAnalysis" labels an extra-item statement, and any
                        // other value labels it a substituted-item statement, followed by subID.
                        if (GlobalClass.tableAnalysis.Equals("ExtAnalysis"))
                        {
                            r.SetParameterValue("pJustOf", "Extra Item Statement " + GlobalClass.subID.ToString());
                        }
                        else
                        {
                            r.SetParameterValue("pJustOf", "Subs Item Statement " + GlobalClass.subID.ToString());
                        }
                        this.Text = "Justification Statement";
                        setParameters();
                        r.SetParameterValue("pShowHeader", bShowHeader);
                        break;
                    // Reports 13, 14 and 141 bind the material and labour data grouped three ways
                    // and set only pDoc.
                    case 14:
                        ReportFile = @"Reports\MaterialLabItem.rpt";
                        r.Load(ReportFile);
                        r.SetDataSource(reportData.GetEstMatLabItem(false));
                        this.Text = "Estimate Materials & Labour(By Item Id)";
                        setParameters1();
                        break;
                    case 13:
                        ReportFile = @"Reports\MaterialLab.rpt";
                        r.Load(ReportFile);
                        r.SetDataSource(reportData.GetEstMatLab(false));
                        this.Text = "Estimate Materials & Labour";
                        setParameters1();
                        break;
                    case 141:
                        ReportFile = @"Reports\MaterialLabMatP.rpt";
                        r.Load(ReportFile);
                        r.SetDataSource(reportData.GetEstMatLabMat(false));
                        this.Text = "Estimate Materials & Labour(By Item MatId)";
                        setParameters1();
                        break;
                    // An Extra1.rpt file, when present, overrides Extra.rpt. Cases 17, 19 and 24
                    // use the same file-exists override instead of rFormat1.
                    case 15:
                        //extra cost
                        if (System.IO.File.Exists(@"Reports\Extra1.rpt"))
                        {
                            ReportFile = @"Reports\Extra1.rpt";
                        }
                        else
                            ReportFile = @"Reports\Extra.rpt";
                        r.Load(ReportFile);
                        r.SetDataSource(reportData.GetExtraC());
                        this.Text = "Extra Item Statement";
                        setParameters();
                        break;
                    case 17:
                        //sub cost
                        cSubs s = new cSubs();
                        if (System.IO.File.Exists(@"Reports\Substd1.rpt"))
                        {
                            ReportFile = @"Reports\Substd1.rpt"; 
                        }
                        else
                            ReportFile = @"Reports\Substd.rpt";
                        r.Load(ReportFile);
                        // The two tables are bound by index, so Tables[0] and Tables[1] must match
                        // the order of tables in the layout file.
                        r.Database.Tables[0].SetDataSource(s.getSubsItemsCry());
                        r.Database.Tables[1].SetDataSource(s.getEstDet());
                        this.Text = "Substituted Item Statement";
                        setParameters();
                        break;
                    // The bill schedule binds the header and items tables by index. It then adds
                    // division labels through setParameters2 and the previous bill's deductions
                    // through setParameters21.
                    case 18:
                        cBill c = new cBill();
                        if (GlobalClass.rFormat1)
                        {
                            ReportFile = @"Reports\Bill1.rpt";
                        }
                        else
                            ReportFile = @"Reports\Bill.rpt";
                        r.Load(ReportFile);
                        r.Database.Tables[0].SetDataSource(c.getBillHeadC());
                        r.Database.Tables[1].SetDataSource(c.getBillItemsC(true));
                        this.Text = "Bill Schedule";
                        setParameters2();
                        setParameters21();
                        break;
                    // The deviation statement uses the bill header with getBillItemsDev(false) and
                    // no deduction parameters.
                    case 19:
                        cBill dv = new cBill();

                        if (System.IO.File.Exists(@"Reports\BillDev1.rpt"))
                        {
                            ReportFile = @"Reports\BillDev1.rpt";
                        }
                        else
                            ReportFile = @"Reports\BillDev.rpt";
                        r.Load(ReportFile);
                        r.Database.Tables[0].SetDataSource(dv.getBillHeadC());
                        r.Database.Tables[1].SetDataSource(dv.getBillItemsDev(false));
                        this.Text = "Deviation Statement";
                        setParameters2();
                        break;
                    // sDest is set before doCementItems runs. This case uses "B", where case 22
                    // uses "E".
                    case 21:
                        cCement efc = new cCement();
                        efc.sDest = "B";
                        efc.doCementItems();
                        cBill eft = new cBill();
                        ReportFile = @"Reports\Cement.rpt";
                        r.Load(ReportFile);
                        r.Database.Tables[0].SetDataSource(eft.getBillHeadC());
                        r.Database.Tables[1].SetDataSource(eft.getBillCement());
                        this.Text = "Cement/White Cement Cunsumption Statement";
                        setParameters2();
                        break;
                    case 22:
                        cCement emc = new cCement();
                        emc.sDest = "E";
                        emc.doCementItems();
                        ReportFile = @"Reports\Bitumen.rpt";
                        r.Load(ReportFile);
                        r.SetDataSource(reportData.GetBitumen());
                        this.Text = "Quantity of Cement/Bitumen";
                        setParameters();
                        setParameters3();
                        r.SetParameterValue("pShowHeader", bShowHeader);
                        break;
                    case 23:
                        cBill pr = new cBill();
                        ReportFile = @"Reports\PartRate.rpt";
                        r.Load(ReportFile);
                        r.Database.Tables[0].SetDataSource(pr.getBillHeadC());
                        r.Database.Tables[1].SetDataSource(pr.getBillItemsC(false));
                        this.Text = "Part-Rate Statement";
                        setParameters2();
                        break;
                    case 24:
                        cBill bw = new cBill();

                        if (System.IO.File.Exists(@"Reports\RevEst1.rpt"))
                        {
                            ReportFile = @"Reports\RevEst1.rpt";
                        }
                        else
                            ReportFile = @"Reports\RevEst.rpt";
                        r.Load(ReportFile);
                        r.Database.Tables[0].SetDataSource(bw.getBillHeadC());
                        r.Database.Tables[1].SetDataSource(bw.getBillItemsC(false));
                        this.Text = "Revised Estimate";
                        setParameters2();
                        break;
                    // finalBillNo is read once and used twice: for the layout choice and for the
                    // amount in words.
                    case 25:
                        //Bill Form
                        cBill bf = new cBill();
                        int fBillNo = bf.finalBillNo();
                        // BillFFForm.rpt is used only when FinalBill is set and finalBillNo
                        // returns 1. Every other combination uses BillForm.rpt.
                        if (GlobalClass.FinalBill)
                        {
                            if (fBillNo.Equals(1))
                            {
                                ReportFile = @"Reports\BillFFForm.rpt";
                            }
                            else
                                ReportFile = @"Reports\BillForm.rpt";
                        }
                        else
                            ReportFile = @"Reports\BillForm.rpt";
                        r.Load(ReportFile);
                        r.SetDataSource(bf.getBillHeadC());
                        this.Text = "Bill Form";
                        setParameters2();
                        r.SetParameterValue("pShowHeader", bShowHeader);
                        // pAmtInWords is set whenever finalBillNo returns 1, whether or not
                        // FinalBill is set. The up-to-date amount comes from a separate cBill
                        // instance, and cNum2Words turns it into words.
                        if(fBillNo.Equals(1))
                        {
                            cBill bbf = new cBill();
                            decimal upToAmt = bbf.getUptoDateAmt();
                            cNum2Words n2w = new cNum2Words();
                            string amtInWords = n2w.DoConvert(upToAmt);
                            r.SetParameterValue("pAmtInWords", amtInWords);
                        }
                        break;
                    // Bill version of report 13. It binds GetEstMatLab(true), and setParameters4
                    // adds BillNo and Final.
                    case 26:
                        ReportFile = @"Reports\MaterialLabBill.rpt";
                        r.Load(ReportFile);
                        r.SetDataSource(reportData.GetEstMatLab(true));
                        this.Text = "Materials & Labour(Bill)";
                        setParameters4();
                        break;
                    case 101:
                        ReportFile = @"Reports\CompPercRate.rpt";
                        r.Load(ReportFile);
                        r.SetDataSource(reportData.getCompPercRate());
                        this.Text = "Comparative Statement";
                        setParameters();
                        r.SetParameterValue("pShowHeader", bShowHeader);
                        break;
                    // strText states how the justified rates were reached. basedOn "A" gives the
                    // analysis wording, and any other value embeds perc and ciText, so perc 1.25
                    // gives "Estimated Rate  x 1.25(" followed by ciText and ")".
                    case 140:
                        cLowestQuoted l = new cLowestQuoted();

                        string strText = "";
                        string temp_TenderName = l.getTName();
                        if (GlobalClass.basedOn == "A")
                        {
                            strText = "For SR Items : Justified Rates are based on Analysis, and for Market rate Item : Justified Rate = Estimate Rate";
                        }
                        else
                        {
                            strText = "For SR Items : Justified Rates = Estimated Rate  x " + GlobalClass.perc + "(" + GlobalClass.ciText + "), and for Market rate Item : Justified Rate = Estimate Rate";

                        }
                        ReportFile = @"Reports\LowestQuoted.rpt";
                        r.Load(ReportFile);
                        r.SetDataSource(l.getEstLowestQuoted(GlobalClass.EstID, 1));
                        this.Text = "Lowest Quoted"; 
                        setParameters();
                        r.SetParameterValue("pShowHeader", bShowHeader);
                        r.SetParameterValue("pLQuoter", temp_TenderName);
                        r.SetParameterValue("pBasedOn", strText);
                        break;
                }
                // Master lists and master analyses (800, 801, 8010, 802, 900, 901) get no stamps.
                // Every other number, including one with no case, loads its stamps using the
                // report number as text, e.g. "18".
                long repNo = GlobalClass.ReportNo;
                if (!(repNo == 800 || repNo == 801 || repNo == 8010
                        || repNo == 802 || repNo == 900 || repNo == 901))
                {
                    // loadStamps has no catch of its own, so a failure there jumps to the catch
                    // below and the viewer is never given the report.
                    loadStamps(GlobalClass.ReportNo.ToString());
                    setStamps1to3();
                    // Only these six reports also get stamps 4 to 6.
                    if (repNo == 1 || repNo == 10008 || repNo == 10009 
                        || repNo == 4 || repNo == 8 || repNo == 9)
                       setStamps4to6();
                }
                
                // Assigned last, after all data and parameters are in place.
                CrystalReportViewer1.ReportSource = r;
                // The designer hides the group tree button, and only report 900 turns it on.
                if (GlobalClass.ReportNo == 900)
                {
                    CrystalReportViewer1.ShowGroupTreeButton = true;
                }
                
            }
            catch (Exception ex)
            {
                // Any exception from a case or from loadStamps shows its message with this
                // caption. The rest of the load, including the viewer assignment, is skipped.
                MessageBox.Show(ex.Message, "frmShowReport_Load");
            }
        }

        /// <summary>
        /// Header parameters for the history report: the same branch fields as setParameters plus
        /// Govt and Dept. It does not read UserType, so bShowHeader keeps its value.
        /// </summary>
        void setParametersHist()
        {
            try
            {
                myDataAccessEst da = new myDataAccessEst();
                // Only the first row of the branch record is read. An empty result makes the
                // column reads throw, which the catch reports.
                SqlCeDataReader dr = da.getBranch(GlobalClass.cnEstCurrent);
                dr.Read();
                r.SetParameterValue("pState", dr["State"].ToString());
                r.SetParameterValue("pBranch", dr["Branch"].ToString());
                r.SetParameterValue("pDivLabel", dr["Label1"].ToString());
                r.SetParameterValue("pSDivLabel", dr["Label2"].ToString());
                r.SetParameterValue("pDiv", dr["Division"].ToString());
                r.SetParameterValue("pSDiv", dr["SubDivision"].ToString());
                r.SetParameterValue("pDoc", dr["Doc"].ToString());
                r.SetParameterValue("Govt", dr["Govt"].ToString());
                r.SetParameterValue("Dept", dr["Dept"].ToString());
                dr.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "setParameters");
            }
        }

        /// <summary>
        /// Writes the estimate total from the format record both as stored and rounded to whole
        /// units, with the rounded amount also given in words.
        /// </summary>
        void setParametersNit()
        {
            try
            {
                cdFormat f = new cdFormat();
                SqlCeDataReader dr = f.getFormat(GlobalClass.EstID);
                dr.Read();
                // Convert.ToDecimal throws on a DBNull column. The catch then reports it, and all
                // three parameters stay unset.
                decimal totAftCI = Convert.ToDecimal(dr["TotAftCI"]);
                dr.Close();
                r.SetParameterValue("pTotal", totAftCI);
                // Math.Round with no mode rounds halves to the even neighbour, so 1234567.50
                // becomes 1234568 but 1234566.50 becomes 1234566. pTotal keeps the unrounded
                // value, while pSay and the words use the rounded one.
                totAftCI = Math.Round(totAftCI, 0);
                cNum2Words n2w = new cNum2Words();
                string rupeesInWords = n2w.DoConvert(totAftCI);
                r.SetParameterValue("pSay", totAftCI);
                r.SetParameterValue("pSayinWords", rupeesInWords);
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "setParametersNit");
            }
        }

        /// <summary>
        /// Common header used by most reports. It also sets bShowHeader from UserType, which is why
        /// callers set pShowHeader only after calling it.
        /// </summary>
        void setParameters()
        {
            SqlCeDataReader dr = null;
            try
            {
                myDataAccessEst da = new myDataAccessEst();
                dr = da.getBranch(GlobalClass.cnEstCurrent);
                dr.Read();
                // If this conversion throws, for example on DBNull, none of the following
                // parameters are set and bShowHeader keeps its previous value.
                bShowHeader = Convert.ToBoolean(dr["UserType"]);
                r.SetParameterValue("pState", dr["State"].ToString());
                r.SetParameterValue("pBranch", dr["Branch"].ToString());
                r.SetParameterValue("pDivLabel", dr["Label1"].ToString());
                r.SetParameterValue("pSDivLabel", dr["Label2"].ToString());
                r.SetParameterValue("pDiv", dr["Division"].ToString());
                r.SetParameterValue("pSDiv", dr["SubDivision"].ToString());
                r.SetParameterValue("pDoc", dr["Doc"].ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "setParameters");
            }
            finally
            {
                if (dr != null) dr.Close();
            }
        }

        /// <summary>
        /// Minimal header for the material and labour lists: only the document text pDoc.
        /// </summary>
        void setParameters1()
        {
            try
            {
                myDataAccessEst da = new myDataAccessEst();
                SqlCeDataReader dr = da.getBranch(GlobalClass.cnEstCurrent);
                dr.Read();
                r.SetParameterValue("pDoc", dr["Doc"].ToString());
                dr.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "setParameters1");
            }
        }

        /// <summary>
        /// Header for the bill-based reports: pDoc and the division and sub-division labels and
        /// names. It writes no pState or pBranch and leaves bShowHeader unchanged, so case 25
        /// passes the initial true as pShowHeader.
        /// </summary>
        void setParameters2()
        {
            try
            {
                myDataAccessEst da = new myDataAccessEst();
                SqlCeDataReader dr = da.getBranch(GlobalClass.cnEstCurrent);
                dr.Read();
                r.SetParameterValue("pDoc", dr["Doc"].ToString());
                r.SetParameterValue("pDivLabel", dr["Label1"].ToString());
                r.SetParameterValue("pSDivLabel", dr["Label2"].ToString());
                r.SetParameterValue("pDiv", dr["Division"].ToString());
                r.SetParameterValue("pSDiv", dr["SubDivision"].ToString());
                dr.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "setParameters2");
            }
        }

        /// <summary>
        /// Passes the previous bill's deductions to the bill schedule. All eleven values start at
        /// zero.
        /// </summary>
        void setParameters21()
        {
            try
            {
                DataRow dr = null;
                decimal dSDAmt = 0;
                decimal dSTAmt = 0;
                decimal dITAmt = 0;
                decimal dSCAmt = 0;
                decimal dCessAmt = 0;
                decimal EMDDeducted = 0;
                decimal dOtherDed1 = 0;
                decimal dOtherDed2 = 0;
                decimal dOtherDed3 = 0;
                decimal dOtherDed4 = 0;
                decimal dOtherDed5 = 0;
                // For subID 1 or less no earlier bill is read, so every deduction stays 0. For
                // subID 3, the deductions of bill 2 are read.
                if (GlobalClass.subID > 1)
                {

                    cBill b = new cBill();
                    // A null row or a DBNull column throws in the conversions below, and the catch
                    // then leaves every deduction parameter unset.
                    dr = b.getLastBillDedns(GlobalClass.subID - 1);
                    dSDAmt = Convert.ToDecimal(dr["SDAmt"]);
                    dSTAmt = Convert.ToDecimal(dr["STAmt"]);
                    dITAmt = Convert.ToDecimal(dr["ITAmt"]);
                    dSCAmt = Convert.ToDecimal(dr["SCAmt"]);
                    dCessAmt = Convert.ToDecimal(dr["CessAmt"]);
                    dOtherDed1 = Convert.ToDecimal(dr["OtherDed1"]);
                    dOtherDed2 = Convert.ToDecimal(dr["OtherDed2"]);
                    dOtherDed3 = Convert.ToDecimal(dr["OtherDed3"]);
                    dOtherDed4 = Convert.ToDecimal(dr["OtherDed4"]);
                    dOtherDed5 = Convert.ToDecimal(dr["OtherDed5"]);
                    // EMD is passed with its sign flipped, so a stored 5000 becomes -5000.
                    EMDDeducted = -Convert.ToDecimal(dr["EMDDeducted"]);
                }
                r.SetParameterValue("pSDAmt", dSDAmt);
                r.SetParameterValue("pSTAmt", dSTAmt);
                r.SetParameterValue("pITAmt", dITAmt);
                r.SetParameterValue("pSCAmt", dSCAmt);
                r.SetParameterValue("pCessAmt", dCessAmt);
                r.SetParameterValue("pO1", dOtherDed1);
                r.SetParameterValue("pO2", dOtherDed2);
                r.SetParameterValue("pO3", dOtherDed3);
                r.SetParameterValue("pO4", dOtherDed4);
                r.SetParameterValue("pO5", dOtherDed5);
                r.SetParameterValue("pEMD", EMDDeducted);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "setParameters2");
            }
        }

        /// <summary>
        /// Used by report 22 after setParameters. It writes pDoc from the same branch record.
        /// </summary>
        void setParameters3()
        {
            try
            {
                myDataAccessEst da = new myDataAccessEst();
                SqlCeDataReader dr = da.getBranch(GlobalClass.cnEstCurrent);
                dr.Read();
                r.SetParameterValue("pDoc", dr["Doc"].ToString());
                dr.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "setParameters3");
            }
        }

        /// <summary>
        /// For report 26: pDoc plus the bill number taken from GlobalClass.subID and the final-bill
        /// flag.
        /// </summary>
        void setParameters4()
        {
            try
            {
                myDataAccessEst da = new myDataAccessEst();
                SqlCeDataReader dr = da.getBranch(GlobalClass.cnEstCurrent);
                dr.Read();
                r.SetParameterValue("pDoc", dr["Doc"].ToString());
                r.SetParameterValue("BillNo", GlobalClass.subID);
                r.SetParameterValue("Final", GlobalClass.FinalBill);
                dr.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "setParameters4");
            }
        }

         /// <summary>
         /// Adds four value parameters from the tenderers' material and labour summary row and two
         /// label texts from the analysis constants. The mapping is fixed by column name: SDPercent
         /// feeds pWater, STPercent pCont, ITPercent p270Val and SCPercent p280Val.
         /// </summary>
         void setPMatSumm()
        {
            try
            {

                cTenderers tenderers = new cTenderers();
                System.Data.DataRow dr1 = tenderers.getMatLabSummRow();
                r.SetParameterValue("pWater", dr1["SDPercent"].ToString());
                r.SetParameterValue("pCont", dr1["STPercent"].ToString());
                r.SetParameterValue("p270Val", dr1["ITPercent"].ToString());
                r.SetParameterValue("p280Val", dr1["SCPercent"].ToString());

                myDataAccessEst eda = new myDataAccessEst();
                SqlCeDataReader drem = eda.getAnalConst(GlobalClass.cnEstCurrent);
                drem.Read();
                // Misc1Text2 and Misc1Text3 are the labels shown beside the p270 and p280 values.
                r.SetParameterValue("p270Text", drem["Misc1Text2"].ToString());
                r.SetParameterValue("p280Text", drem["Misc1Text3"].ToString());
                drem.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "setParameters");
            }
        }

        /// <summary>
        /// Wired to button1 in the designer. The form has no control box, so this button is how it
        /// closes.
        /// </summary>
        void bClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Fills the six stamp fields from the stamp rows stored for repID. Cell numbers "1" to "5"
        /// go to stamp1 to stamp5, and any other value, including "6" or an empty cell, goes to
        /// stamp6. If two rows share a cell, the later row wins, and a cell with no row keeps its
        /// empty string.
        /// </summary>
        void loadStamps(string repID)
        {
            //Load Stamps
            cRepsSigns rs = new cRepsSigns();
            // Any exception here goes straight to the Load handler's catch, since there is no try
            // block in this method.
            DataTable dtstamps = rs.getRepsStamps(GlobalClass.cnEstCurrent, repID);
            string CellNo, Stamp;
            foreach (DataRow dr in dtstamps.Rows)
            {
                CellNo = dr["CellNo"].ToString();
                Stamp = dr["Stamp"].ToString();
                if (CellNo.Equals("1"))
                {
                    stamp1 = Stamp;
                }               
                else if (CellNo.Equals("2"))
                {
                    stamp2 = Stamp;
                }
                else if (CellNo.Equals("3"))
                {
                    stamp3 = Stamp;

                }
                else if (CellNo.Equals("4"))
                {
                    stamp4 = Stamp;
                }
                else if (CellNo.Equals("5"))
                {
                    stamp5 = Stamp;
                }
                else
                {
                    stamp6 = Stamp;
                }
            }
            // The table is needed only for this loop, so it is disposed as soon as the fields are
            // filled.
            dtstamps.Dispose();
        }

        /// <summary>
        /// Writes stamps 1 to 3 into r. All three calls share one try, so if setting pStamp1
        /// throws, pStamp2 and pStamp3 are skipped as well.
        /// </summary>
        void setStamps1to3()
        {
            try
            {
                r.SetParameterValue("pStamp1", stamp1);
                r.SetParameterValue("pStamp2", stamp2);
                r.SetParameterValue("pStamp3", stamp3);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "setStamps1to3");
            }
        }

        /// <summary>
        /// Writes stamps 4 to 6 for the six reports chosen in Load. One try covers all three calls,
        /// so a failure on pStamp4 skips the other two.
        /// </summary>
        void setStamps4to6()
        {
            try
            {
                r.SetParameterValue("pStamp4", stamp4);
                r.SetParameterValue("pStamp5", stamp5);
                r.SetParameterValue("pStamp6", stamp6);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "setStamps4to6");
            }
        }
    }
}
