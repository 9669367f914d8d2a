/*
 * Wraps the embedded MasterMatRatesL.rpt layout as a typed Crystal Reports document with six
 * sections and one parameter. The base ReportClass loads the layout from FullResourceName. The
 * typed properties return sections and the parameter field by position in the loaded definition,
 * so they are only valid while that order matches the .rpt.
 */
namespace Esta12.Reports {
    
    
    /// <summary>
    /// Summary description for MasterMatRatesL.
    /// </summary>
    public class MasterMatRatesL : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public MasterMatRatesL() {
        }
        
        /// <summary>
        /// Short file name of the embedded layout; it is fixed, and assignments are discarded.
        /// </summary>
        public override string ResourceName {
            get {
                return "MasterMatRatesL.rpt";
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
        
        /// <summary>
        /// Must equal the embedded resource's manifest name, namespace plus file name. The setter
        /// ignores assignments, so the layout cannot be redirected at run time.
        /// </summary>
        public override string FullResourceName {
            get {
                return "Esta12.Reports.MasterMatRatesL.rpt";
            }
            set {
                // do nothing
            }
        }
        
        /// <summary>
        /// Section indexes 0 to 5 follow the section order stored in the layout, and any change to
        /// the sections in the .rpt shifts them. The attributes keep these properties out of the
        /// property grid and out of designer serialization.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection1 {
            get {
                return this.ReportDefinition.Sections[0];
            }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection1 {
            get {
                return this.ReportDefinition.Sections[1];
            }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section DetailSection1 {
            get {
                return this.ReportDefinition.Sections[2];
            }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section DetailSection2 {
            get {
                return this.ReportDefinition.Sections[3];
            }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection1 {
            get {
                return this.ReportDefinition.Sections[4];
            }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section PageFooterSection1 {
            get {
                return this.ReportDefinition.Sections[5];
            }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.Shared.IParameterField Parameter_Station {
            get {
                return this.DataDefinition.ParameterFields[0];
            }
        }
    }
}
