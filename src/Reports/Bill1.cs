/*
 * Binds the embedded Crystal Reports layout Bill1.rpt to a typed ReportClass, with 27 section
 * properties and 19 parameter-field properties. These properties read the loaded definition by
 * fixed index. CachedBill1 implements ICachedReport so a viewer or report cache can ask it for a
 * new Bill1; it marks the report cacheable and does not share database logon details. The
 * parameters pDoc, the division values and labels, pSDAmt to pCessAmt, pO1 to pO5, pEMD and three
 * stamps can each be reached individually. All positions must agree with Bill1.rpt, because a
 * reordered or removed section or parameter makes a property return another object or fail on an
 * index past the end.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace Esta12.Reports
{
	/// <summary>
	/// Summary description for Bill1.
	/// </summary>
	public class Bill1 : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		/// <summary>
		/// The constructor is empty; nothing is loaded or set here.
		/// </summary>
		public Bill1()
		{
		}

		/// <summary>
		/// This is the short file name of the layout. The empty setter means assigning it has no
		/// effect, and the getter always returns this literal.
		/// </summary>
		public override string ResourceName
		{
			get { return "Bill1.rpt"; }
			set {}
		}

		/// <summary>
		/// NewGenerator is fixed at true and cannot be changed, because the setter discards the
		/// value.
		/// </summary>
		public override bool NewGenerator
		{
			get { return true; }
			set {}
		}

		/// <summary>
		/// The namespace-qualified manifest name of the embedded Bill1.rpt must match the project's
		/// default namespace, folder and file name, or the layout resource cannot be found.
		/// </summary>
		public override string FullResourceName
		{
			get { return "Esta12.Reports.Bill1.rpt"; }
			set {}
		}

        /// <summary>
        /// Sections are read by index from ReportDefinition.Sections in layout order. The four
        /// report headers take 0 to 3, the two page headers 4 and 5, and the detail sections 6 and
        /// 7. The eighteen report footers take 8 to 25, and the page footer is 26.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection1 
		{ 
			get { return ReportDefinition.Sections[0]; }
		}
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection2 
		{ 
			get { return ReportDefinition.Sections[1]; }
		}
        /// <summary>
        /// The number in a section's name does not give its position: ReportHeaderSection4 is at
        /// index 2 and ReportHeaderSection3 at index 3.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection4 
		{ 
			get { return ReportDefinition.Sections[2]; }
		}
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection3 
		{ 
			get { return ReportDefinition.Sections[3]; }
		}
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection1 
		{ 
			get { return ReportDefinition.Sections[4]; }
		}
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection2 
		{ 
			get { return ReportDefinition.Sections[5]; }
		}
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section DetailSection1 
		{ 
			get { return ReportDefinition.Sections[6]; }
		}
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section DetailSection2 
		{ 
			get { return ReportDefinition.Sections[7]; }
		}
        /// <summary>
        /// Footers follow the same mixed naming; for example ReportFooterSection9 is at 11,
        /// ReportFooterSection18 at 12 and ReportFooterSection3 at 25. Reach a footer through its
        /// property, not by counting from its number.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection1 
		{ 
			get { return ReportDefinition.Sections[8]; }
		}
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection4 
		{ 
			get { return ReportDefinition.Sections[9]; }
		}
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection2 
		{ 
			get { return ReportDefinition.Sections[10]; }
		}
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection9 
		{ 
			get { return ReportDefinition.Sections[11]; }
		}
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection18 
		{ 
			get { return ReportDefinition.Sections[12]; }
		}
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection8 
		{ 
			get { return ReportDefinition.Sections[13]; }
		}
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection10 
		{ 
			get { return ReportDefinition.Sections[14]; }
		}
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection11 
		{ 
			get { return ReportDefinition.Sections[15]; }
		}
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection12 
		{ 
			get { return ReportDefinition.Sections[16]; }
		}
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection6 
		{ 
			get { return ReportDefinition.Sections[17]; }
		}
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection14 
		{ 
			get { return ReportDefinition.Sections[18]; }
		}
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection13 
		{ 
			get { return ReportDefinition.Sections[19]; }
		}
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection16 
		{ 
			get { return ReportDefinition.Sections[20]; }
		}
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection15 
		{ 
			get { return ReportDefinition.Sections[21]; }
		}
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection7 
		{ 
			get { return ReportDefinition.Sections[22]; }
		}
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection17 
		{ 
			get { return ReportDefinition.Sections[23]; }
		}
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection5 
		{ 
			get { return ReportDefinition.Sections[24]; }
		}
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection3 
		{ 
			get { return ReportDefinition.Sections[25]; }
		}
        /// <summary>
        /// The page footer comes last at 26, after every report footer, so adding a footer section
        /// in the layout moves it to a higher index.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section PageFooterSection1 
		{ 
			get { return ReportDefinition.Sections[26]; }
		}
        /// <summary>
        /// Parameter fields are read by index from DataDefinition.ParameterFields, 0 to 18, in the
        /// order Bill1.rpt defines them. The as cast yields null for an entry that is not an
        /// IParameterField.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_pDoc
		{ 
			get { return DataDefinition.ParameterFields[0] as CrystalDecisions.Shared.IParameterField; }
		}
        /// <summary>
        /// pDiv and pDivLabel sit at 1 and 2, and pSDiv and pSDivLabel at 3 and 4; each value comes
        /// directly before its label.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_pDiv
		{ 
			get { return DataDefinition.ParameterFields[1] as CrystalDecisions.Shared.IParameterField; }
		}
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_pDivLabel
		{ 
			get { return DataDefinition.ParameterFields[2] as CrystalDecisions.Shared.IParameterField; }
		}
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_pSDiv
		{ 
			get { return DataDefinition.ParameterFields[3] as CrystalDecisions.Shared.IParameterField; }
		}
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_pSDivLabel
		{ 
			get { return DataDefinition.ParameterFields[4] as CrystalDecisions.Shared.IParameterField; }
		}
        /// <summary>
        /// pSDAmt, pSTAmt, pITAmt, pSCAmt and pCessAmt take the consecutive positions 5 to 9.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_pSDAmt
		{ 
			get { return DataDefinition.ParameterFields[5] as CrystalDecisions.Shared.IParameterField; }
		}
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_pSTAmt
		{ 
			get { return DataDefinition.ParameterFields[6] as CrystalDecisions.Shared.IParameterField; }
		}
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_pITAmt
		{ 
			get { return DataDefinition.ParameterFields[7] as CrystalDecisions.Shared.IParameterField; }
		}
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_pSCAmt
		{ 
			get { return DataDefinition.ParameterFields[8] as CrystalDecisions.Shared.IParameterField; }
		}
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_pCessAmt
		{ 
			get { return DataDefinition.ParameterFields[9] as CrystalDecisions.Shared.IParameterField; }
		}
        /// <summary>
        /// pO1 to pO5 occupy positions 10 to 14, and pEMD follows at 15.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_pO1
		{ 
			get { return DataDefinition.ParameterFields[10] as CrystalDecisions.Shared.IParameterField; }
		}
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_pO2
		{ 
			get { return DataDefinition.ParameterFields[11] as CrystalDecisions.Shared.IParameterField; }
		}
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_pO3
		{ 
			get { return DataDefinition.ParameterFields[12] as CrystalDecisions.Shared.IParameterField; }
		}
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_pO4
		{ 
			get { return DataDefinition.ParameterFields[13] as CrystalDecisions.Shared.IParameterField; }
		}
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_pO5
		{ 
			get { return DataDefinition.ParameterFields[14] as CrystalDecisions.Shared.IParameterField; }
		}
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_pEMD
		{ 
			get { return DataDefinition.ParameterFields[15] as CrystalDecisions.Shared.IParameterField; }
		}
        /// <summary>
        /// The stamps run in reverse here: pStamp3 at 16, pStamp2 at 17 and pStamp1 at 18.
        /// MaterialLab holds pStamp2, pStamp1 and pStamp3 at 1 to 3, so code that fills stamps by
        /// index needs separate positions for each report.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_pStamp3
		{ 
			get { return DataDefinition.ParameterFields[16] as CrystalDecisions.Shared.IParameterField; }
		}
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_pStamp2
		{ 
			get { return DataDefinition.ParameterFields[17] as CrystalDecisions.Shared.IParameterField; }
		}
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_pStamp1
		{ 
			get { return DataDefinition.ParameterFields[18] as CrystalDecisions.Shared.IParameterField; }
		}

    }

	/// <summary>
	/// The ToolboxBitmap attribute shows report.bmp, taken from the assembly of ExportOptions, as
	/// this component's toolbox icon. Every property setter below is empty, so the returned values
	/// stay fixed.
	/// </summary>
	[ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions),"report.bmp")]
    public class CachedBill1 : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
	{
		public CachedBill1()
		{
    }

    /// <summary>
    /// Returning true allows the report source to keep generated Bill1 reports in its cache.
    /// </summary>
    [Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public virtual bool IsCacheable
    {
			get{ return true; }
			set{}
		}

    /// <summary>
    /// Returning false keeps database logon details per report instead of sharing them among cached
    /// copies.
    /// </summary>
    [Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public virtual bool ShareDBLogonInfo
    {
    	get{ return false; }
    	set{}
    }

    /// <summary>
    /// The timeout is the library's default constant rather than a span chosen here.
    /// </summary>
    [Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public virtual System.TimeSpan CacheTimeOut
    {
			get{ return CachedReportConstants.DEFAULT_TIMEOUT; }
			set{}
		}

    /// <summary>
    /// Returns a new Bill1 on every call and gives it this component's Site, so the report sits in
    /// the same container as the component.
    /// </summary>
    public virtual ReportDocument CreateReport() 
    {
      Bill1 rpt=new Bill1();
      rpt.Site=Site;
      return rpt;
    }
    
    /// <summary>
    /// Returns null, so no custom key part is added for the request.
    /// </summary>
    public virtual string GetCustomizedCacheKey(RequestContext request)
    {
      string key=null;
      return key;
    }

  };

}
