/*
 * Wraps the MaterialLabMatP.rpt layout as a typed Crystal Reports document, with a companion
 * component that creates and caches instances of it. The structure matches the material lab item
 * report: fixed resource names tell the engine what to load, and each section and parameter
 * property returns an entry of the loaded layout by position. The band layout differs, with one
 * report header and two report footers, so indexes for the same property names do not line up
 * between the two classes. CachedMaterialLabMatP implements ICachedReport so a viewer can request
 * new instances through CreateReport.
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
    /// Typed handle for the material list report. Its properties hold no state and only read the
    /// layout loaded from the resource named below.
    /// </summary>
    public class MaterialLabMatP : ReportClass
    {

        public MaterialLabMatP()
        {
        }


        public override string ResourceName
        {
            get
            {
                return "MaterialLabMatP.rpt";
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

        public override string FullResourceName
        {
            get
            {
                // Namespace-qualified resource name that must match how the .rpt is embedded; the
                // setter ignores writes, so it cannot be redirected.
                return "Esta12.Reports.MaterialLabMatP.rpt";
            }
            set
            {
                // do nothing
            }
        }


        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]

		public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection1
        {

            get
			{

                // This layout has ten bands, at indexes 0 to 9. With a single report header, the
                // group headers sit one index lower than in MaterialLabItem; for example,
                // GroupHeaderSection1 is 2 here and 3 there.
                return this.ReportDefinition.Sections[0];

            }

        }

		[Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]

		public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection1
        {

            get
			{

                return this.ReportDefinition.Sections[1];

            }

        }

		[Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]

		public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1
        {

            get
			{

                return this.ReportDefinition.Sections[2];

            }

        }

		[Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]

		public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection2
        {

            get
			{

                return this.ReportDefinition.Sections[3];

            }

        }

		[Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]

		public CrystalDecisions.CrystalReports.Engine.Section DetailSection3
        {

            get
			{

                return this.ReportDefinition.Sections[4];

            }

        }

		[Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]

		public CrystalDecisions.CrystalReports.Engine.Section DetailSection2
        {

            get
			{

                return this.ReportDefinition.Sections[5];

            }

        }

		[Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]

		public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1
        {

            get
			{

                return this.ReportDefinition.Sections[6];

            }

        }

		[Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]

		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection1
        {

            get
			{

                // Two report footer bands follow the group footer: ReportFooterSection1 at 7 and
                // ReportFooterSection2 at 8, ahead of the page footer at 9.
                return this.ReportDefinition.Sections[7];

            }

        }

		[Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]

		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection2
        {

            get
			{

                return this.ReportDefinition.Sections[8];

            }

        }

		[Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]

		public CrystalDecisions.CrystalReports.Engine.Section PageFooterSection1
        {

            get
			{

                return this.ReportDefinition.Sections[9];

            }

        }


        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]

		public CrystalDecisions.Shared.IParameterField Parameter_pDoc
        {

            get
			{

                // Parameters are read by position: pDoc is at 0, followed by pStamp2, pStamp1 and
                // pStamp3 at 1 to 3. A stamp set by raw index instead of through these properties
                // can land in the wrong slot.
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
    /// Cache policy for MaterialLabMatP: always cacheable, no shared database logon info, and the
    /// library's default timeout. Every setter ignores writes.
    /// </summary>
    [ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedMaterialLabMatP : Component, ICachedReport
    {
        public CachedMaterialLabMatP()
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
            // Returns a new report on every call and passes on this component's Site.
            MaterialLabMatP rpt = new MaterialLabMatP();
            rpt.Site = this.Site;
            return rpt;
        }


        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Always null whatever the request, so no custom cache key is supplied.
            string key = null;

            return key;
        }
    }

}
