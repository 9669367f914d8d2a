/*
 * Supplies Crystal Reports' report cache with CompPercRate reports. The cache engine reads the
 * three properties to decide whether to cache, whether to share logon details and for how long. It
 * calls CreateReport whenever it needs a new report instance.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace Esta12.Reports
{
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedCompPercRate : Component, ICachedReport
    {
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get
            {
                return true;
            }
            // The setter ignores whatever is assigned, so the report stays cacheable whatever a
            // designer or caller sets.
            set
            {
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            get
            {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
            }
        }

        /// <summary>
        /// Each call builds a fresh CompPercRate and gives it this component's Site, so the report
        /// sits in the same container.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            CompPercRate compPercRate = new CompPercRate();
            compPercRate.Site = Site;
            return compPercRate;
        }

        /// <summary>
        /// Always returns null; this class never adds a request-specific part to the cache key.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string text = null;
            return text;
        }
    }
}
