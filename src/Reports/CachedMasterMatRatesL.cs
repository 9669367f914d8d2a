/*
 * Serves MasterMatRatesL to Crystal Reports' report cache, with CreateReport supplying each new
 * document. The fixed properties allow caching with the default timeout and keep database logon
 * details unshared. Setters accept a value and drop it, so these settings cannot be changed on an
 * instance.
 */
namespace Esta12.Reports {
    
    
    /// <summary>
    /// Summary description for CachedMasterMatRatesL.
    /// </summary>
    [System.Drawing.ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedMasterMatRatesL : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport {
        
        public CachedMasterMatRatesL() {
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
        /// Creates a separate MasterMatRatesL on every call and gives it this component's Site,
        /// which places it in the same container as this component.
        /// </summary>
        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport() {
            MasterMatRatesL rpt = new MasterMatRatesL();
            rpt.Site = this.Site;
            return rpt;
        }
        
        /// <summary>
        /// Ignores the request and returns null in every case.
        /// </summary>
        public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request) {
            string key = null;
            return key;
        }
    }
}
