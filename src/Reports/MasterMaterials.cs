/*
 * Wraps the MasterMaterials.rpt layout as a typed Crystal Reports document, plus a component that
 * creates and caches instances of it, using the same pattern as the material lab reports.
 * MasterMaterials names its embedded resource and exposes six sections by position. It declares no
 * parameter properties, and CachedMasterMaterials sets the cache policy used when a viewer asks
 * for a fresh copy.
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


    public class MasterMaterials : ReportClass
    {

        public MasterMaterials()
        {
        }


        public override string ResourceName
        {
            get
            {
                return "MasterMaterials.rpt";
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
                // Must match the name under which the .rpt is embedded, or the layout cannot be
                // found; writes are ignored.
                return "Esta12.Reports.MasterMaterials.rpt";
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

                // Six bands, at indexes 0 to 5, with two detail bands and no group sections. Each
                // index must track the band order in the .rpt.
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

		public CrystalDecisions.CrystalReports.Engine.Section DetailSection1
        {

            get
			{

                return this.ReportDefinition.Sections[2];

            }

        }

		[Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]

		public CrystalDecisions.CrystalReports.Engine.Section DetailSection2
        {

            get
			{

                return this.ReportDefinition.Sections[3];

            }

        }

		[Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]

		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection1
        {

            get
			{

                return this.ReportDefinition.Sections[4];

            }

        }

		[Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]

		public CrystalDecisions.CrystalReports.Engine.Section PageFooterSection1
        {

            get
			{

                // Last band, at index 5. Any band added before the page footer would move it to a
                // higher index.
                return this.ReportDefinition.Sections[5];

            }

        }

    }

    /// <summary>
    /// Cache policy for MasterMaterials: always cacheable, never sharing database logon info, and
    /// using the default timeout. The setters discard writes.
    /// </summary>
    [ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedMasterMaterials : Component, ICachedReport
    {
        public CachedMasterMaterials()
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
            // Creates a separate report per call, carrying this component's Site.
            MasterMaterials rpt = new MasterMaterials();
            rpt.Site = this.Site;
            return rpt;
        }


        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Ignores the request and always returns null as the cache key.
            string key = null;

            return key;
        }
    }

}
