/*
 * Wraps the MaterialLabItem.rpt layout, which is embedded in the assembly, as a typed Crystal
 * Reports document, and pairs it with a component that creates and caches fresh copies of it.
 * MaterialLabItem tells the report engine which resource to load through ResourceName and
 * FullResourceName. It exposes the loaded layout's sections and parameter fields as properties
 * that index into ReportDefinition.Sections and DataDefinition.ParameterFields by position.
 * CachedMaterialLabItem implements ICachedReport, so a report viewer can get a new MaterialLabItem
 * through CreateReport and apply its cache policy. Every index below must follow the order of
 * sections and parameters inside the .rpt file; if that order changes, the properties return a
 * different object with no error.
 */
namespace Esta12.Reports
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;


    /// <summary>
    /// Typed handle for the material lab report. Its section and parameter properties hold no state
    /// of their own and read from the layout loaded from the resource named below.
    /// </summary>
    public class MaterialLabItem : ReportClass
    {
        public MaterialLabItem()
        {
        }

        /// <summary>
        /// Short file name of the layout. The setter discards writes, so the value never changes at
        /// runtime.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "MaterialLabItem.rpt";
            }
            set
            {
                // do nothing
            }
        }

        public override bool NewGenerator
        {
            get
            {
                return true;
            }
            set
            {
                // do nothing
            }
        }

        /// <summary>
        /// Namespace-qualified resource name used to find the .rpt inside the assembly. It must
        /// equal the name under which the file is embedded, or the layout cannot be loaded.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "Esta12.Reports.MaterialLabItem.rpt";
            }
            set
            {
                // do nothing
            }
        }


        // -------------------------------------------
        // Section Controls

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]

		public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection1
        {

            get
			{

                // Sections are addressed by position, and index 0 is the first band in the layout.
                // The eleven properties here cover indexes 0 to 10 in layout order, so adding or
                // removing a band in the .rpt shifts every later index.
                return this.ReportDefinition.Sections[0];

            }

        }

		[Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]

		public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection2
        {

            get
			{

                return this.ReportDefinition.Sections[1];

            }

        }

		[Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]

		public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection1
        {

            get
			{

                return this.ReportDefinition.Sections[2];

            }

        }

		[Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]

		public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1
        {

            get
			{

                return this.ReportDefinition.Sections[3];

            }

        }

		[Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]

		public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection2
        {

            get
			{

                return this.ReportDefinition.Sections[4];

            }

        }

		[Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]

		public CrystalDecisions.CrystalReports.Engine.Section DetailSection3
        {

            get
			{

                return this.ReportDefinition.Sections[5];

            }

        }

		[Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]

		public CrystalDecisions.CrystalReports.Engine.Section DetailSection2
        {

            get
			{

                return this.ReportDefinition.Sections[6];

            }

        }

		[Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]

		public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1
        {

            get
			{

                return this.ReportDefinition.Sections[7];

            }

        }

		[Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]

		public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection2
        {

            get
			{

                return this.ReportDefinition.Sections[8];

            }

        }

		[Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]

		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection2
        {

            get
			{

                // Index 9 is exposed as ReportFooterSection2, and no property here is named
                // ReportFooterSection1. This is the only report footer band exposed before the
                // page footer at index 10.
                return this.ReportDefinition.Sections[9];

            }

        }

		[Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]

		public CrystalDecisions.CrystalReports.Engine.Section PageFooterSection1
        {

            get
			{

                return this.ReportDefinition.Sections[10];

            }

        }


        // -------------------------------------------
        // Fields

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]

		public CrystalDecisions.Shared.IParameterField Parameter_pDoc
        {

            get
			{

                // Parameter fields are also positional, with pDoc at index 0. The stamps follow as
                // pStamp2, pStamp1 and pStamp3 at indexes 1 to 3, not in numeric order, so setting
                // a stamp by raw index rather than through these properties can fill the wrong
                // slot.
                return this.DataDefinition.ParameterFields[0];

            }

        }

		[Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]

		public CrystalDecisions.Shared.IParameterField Parameter_pStamp2
        {

            get
			{

                return this.DataDefinition.ParameterFields[1];

            }

        }

		[Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]

		public CrystalDecisions.Shared.IParameterField Parameter_pStamp1
        {

            get
			{

                return this.DataDefinition.ParameterFields[2];

            }

        }

		[Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]

		public CrystalDecisions.Shared.IParameterField Parameter_pStamp3
        {

            get
			{

                return this.DataDefinition.ParameterFields[3];

            }

        }

    }

    /// <summary>
    /// Factory and cache policy for MaterialLabItem. It always reports itself cacheable, never
    /// shares database logon info, and uses the library's default timeout; every setter ignores
    /// writes.
    /// </summary>
    [ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedMaterialLabItem : Component, ICachedReport
    {
        public CachedMaterialLabItem()
        {
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get
            {
                return true;
            }
            set
            {
                //do nothing
            }
        }

		[Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                return false;
            }
            set
            {
                //do nothing
            }
        }

		[Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            get
            {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
                //do nothing
            }
        }

        public virtual ReportDocument CreateReport()
        {
            // Each call builds a new report object rather than reusing one, and hands it this
            // component's Site so both share the same container.
            MaterialLabItem rpt = new MaterialLabItem();
            rpt.Site = this.Site;
            return rpt;
        }


        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Always returns null: the request argument is ignored and no custom cache key is ever
            // supplied.
            string key = null;

            return key;
        }
    }

}
