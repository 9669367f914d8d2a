/*
 * Binds the embedded Crystal Reports layout MaterialLab.rpt to a typed ReportClass. Its sections
 * and parameter fields are exposed as properties that read the loaded definition by fixed
 * position. CachedMaterialLab is a component that hands out new MaterialLab instances through
 * ICachedReport, so a viewer or report cache can create the report on demand. The indices must
 * match the order of sections and parameters in the .rpt file. If the layout gains, loses or
 * reorders one, a property returns a different object or fails on an index past the end.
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
	/// Summary description for MaterialLab.
	/// </summary>
	public class MaterialLab : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		public MaterialLab()
		{
		}

		/// <summary>
		/// The layout names are fixed: the empty setters ignore any assignment, and the getters
		/// always return these literals.
		/// </summary>
		public override string ResourceName
		{
			get { return "MaterialLab.rpt"; }
			set {}
		}

		public override bool NewGenerator
		{
			get { return true; }
			set {}
		}

		/// <summary>
		/// The namespace-qualified name of the embedded .rpt has to match the project namespace,
		/// folder and file name, or the layout resource cannot be found.
		/// </summary>
		public override string FullResourceName
		{
			get { return "Esta12.Reports.MaterialLab.rpt"; }
			set {}
		}

        /// <summary>
        /// Position decides which section is returned, not the name. The report footer sits at
        /// index 4, ahead of the page footer at 5.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection1 
		{ 
			get { return ReportDefinition.Sections[0]; }
		}
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection1 
		{ 
			get { return ReportDefinition.Sections[1]; }
		}
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section DetailSection1 
		{ 
			get { return ReportDefinition.Sections[2]; }
		}
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section DetailSection2 
		{ 
			get { return ReportDefinition.Sections[3]; }
		}
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection2 
		{ 
			get { return ReportDefinition.Sections[4]; }
		}
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section PageFooterSection1 
		{ 
			get { return ReportDefinition.Sections[5]; }
		}
        /// <summary>
        /// Parameters are read by position in DataDefinition.ParameterFields. Here pStamp2 is at 1,
        /// pStamp1 at 2 and pStamp3 at 3, an order that differs from Bill1, so index-based code
        /// cannot share stamp positions between the two reports. The as cast gives null for an
        /// entry that is not an IParameterField.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_pDoc
		{ 
			get { return DataDefinition.ParameterFields[0] as CrystalDecisions.Shared.IParameterField; }
		}
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_pStamp2
		{ 
			get { return DataDefinition.ParameterFields[1] as CrystalDecisions.Shared.IParameterField; }
		}
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_pStamp1
		{ 
			get { return DataDefinition.ParameterFields[2] as CrystalDecisions.Shared.IParameterField; }
		}
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_pStamp3
		{ 
			get { return DataDefinition.ParameterFields[3] as CrystalDecisions.Shared.IParameterField; }
		}

    }

	/// <summary>
	/// This cache component exposes the material and labour layout. Its setters are empty, so
	/// IsCacheable, ShareDBLogonInfo and CacheTimeOut keep the values shown.
	/// </summary>
	[ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions),"report.bmp")]
    public class CachedMaterialLab : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
	{
		public CachedMaterialLab()
		{
    }

    [Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public virtual bool IsCacheable
    {
			get{ return true; }
			set{}
		}

    [Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public virtual bool ShareDBLogonInfo
    {
    	get{ return false; }
    	set{}
    }

    [Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public virtual System.TimeSpan CacheTimeOut
    {
			get{ return CachedReportConstants.DEFAULT_TIMEOUT; }
			set{}
		}

    /// <summary>
    /// Builds a new MaterialLab on every call and copies this component's Site to it, so the report
    /// sits in the same container.
    /// </summary>
    public virtual ReportDocument CreateReport() 
    {
      MaterialLab rpt=new MaterialLab();
      rpt.Site=Site;
      return rpt;
    }
    
    /// <summary>
    /// Returns null, so no request-specific part is added to the cache key.
    /// </summary>
    public virtual string GetCustomizedCacheKey(RequestContext request)
    {
      string key=null;
      return key;
    }

  };

}
