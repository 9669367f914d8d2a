/*
 * The CompPercRate.rpt layout (comparative statement of percentage tenders) as a typed Crystal
 * Reports document, like the other typed reports here. The layout itself is not shipped.
 */
namespace Esta12.Reports {
    
    public class CompPercRate : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public CompPercRate() {
        }
        
        public override string ResourceName {
            get {
                return "CompPercRate.rpt";
            }
            set {
                // do nothing
            }
        }
        
        public override bool NewGenerator {
            get {
                return true;
            }
            set {
                // do nothing
            }
        }
        
        public override string FullResourceName {
            get {
                return "Esta12.Reports.CompPercRate.rpt";
            }
            set {
                // do nothing
            }
        }
    }
}
