/*
 * Supplies estDetTender documents to Crystal Reports' report caching. The cache calls CreateReport
 * whenever it needs a fresh document. The fixed property values allow caching, use the library's
 * default timeout and do not share database logon details. Every setter discards its value, so
 * none of these settings can be changed on an instance.
 */
namespace Esta12.Reports {
    
    
    /// <summary>
    /// Summary description for CachedestDetTender.
    /// </summary>
    [System.Drawing.ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedestDetTender : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport {
        
        public CachedestDetTender() {
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable {
            get {
                return true;
            }
            set {
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo {
            get {
                return false;
            }
            set {
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual System.TimeSpan CacheTimeOut {
            get {
                return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
            }
        }
        
        /// <summary>
        /// Builds a separate estDetTender on each call and copies this component's Site onto it, so
        /// the report joins the same container as this component.
        /// </summary>
        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport() {
            estDetTender rpt = new estDetTender();
            rpt.Site = this.Site;
            return rpt;
        }
        
        /// <summary>
        /// Reads nothing from the request and returns null in every case.
        /// </summary>
        public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request) {
            string key = null;
            return key;
        }
    }
}
