/*
 * Wraps the embedded detail-subreport layout in a typed class so callers can reach its sections
 * and parameter fields by name. The resource-name overrides tell the ReportClass base where to
 * load the layout from. Each accessor indexes ReportDefinition.Sections or
 * DataDefinition.ParameterFields at a fixed position, which must match the order inside the
 * layout.
 */
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace Esta12.Reports
{
	/// <summary>
	/// Summary description for estDetSub.
	/// </summary>
	public class estDetSub : ReportClass
	{
		public estDetSub()
		{
		}
		
		/// <summary>
		/// Short name of the embedded layout; the setter ignores assignments, so the name stays
		/// fixed.
		/// </summary>
		public override string ResourceName
		{
			get
			{
				return "estDetSub.rpt";
			}
			set
			{
				// do nothing
			}
		}
		
		/// <summary>
		/// Always returns true, and assignments are ignored.
		/// </summary>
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
		/// Namespace-qualified manifest name of the embedded layout; it has to match the embedded
		/// resource name exactly for the layout to load. The setter ignores assignments.
		/// </summary>
		public override string FullResourceName
		{
			get
			{
				return "Esta12.Reports.estDetSub.rpt";
			}
			set
			{
				// do nothing
			}
		}
		
		/// <summary>
		/// Sections are reached purely by position, so any change to the section order in the
		/// layout changes what each name returns. As in estMatLabSumm, ReportHeaderSection4 is
		/// index 2, ahead of ReportHeaderSection3 at index 3.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection1
		{
			get
			{
				return ReportDefinition.Sections[0];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection2
		{
			get
			{
				return ReportDefinition.Sections[1];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection4
		{
			get
			{
				return ReportDefinition.Sections[2];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection3
		{
			get
			{
				return ReportDefinition.Sections[3];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection1
		{
			get
			{
				return ReportDefinition.Sections[4];
			}
		}
		
		/// <summary>
		/// Three detail sections (indexes 5, 6 and 7) are exposed here, one more than in
		/// estMatLabSumm. The same name does not mean the same index across the two reports:
		/// DetailSection2 is 6 here and 5 there.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section DetailSection1
		{
			get
			{
				return ReportDefinition.Sections[5];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section DetailSection2
		{
			get
			{
				return ReportDefinition.Sections[6];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section DetailSection4
		{
			get
			{
				return ReportDefinition.Sections[7];
			}
		}
		
		/// <summary>
		/// Report footers run in reverse name order: ReportFooterSection10 is index 8,
		/// ReportFooterSection9 is 9 and ReportFooterSection1 is 10.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection10
		{
			get
			{
				return ReportDefinition.Sections[8];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection9
		{
			get
			{
				return ReportDefinition.Sections[9];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection1
		{
			get
			{
				return ReportDefinition.Sections[10];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section PageFooterSection1
		{
			// The page footer is the last section exposed, at index 11, so 12 sections are
			// reachable by name.
			get
			{
				return ReportDefinition.Sections[11];
			}
		}
		
		/// <summary>
		/// Parameter positions differ from estMatLabSumm even for shared names: pState is 0 here
		/// and 2 there, and pBranch is 1 here and 5 there. pDoc is the one shared name at the same
		/// index, 8, in both reports.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_pState
		{
			get
			{
				return DataDefinition.ParameterFields[0];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_pBranch
		{
			get
			{
				return DataDefinition.ParameterFields[1];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_pDivLabel
		{
			get
			{
				return DataDefinition.ParameterFields[2];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_pSDivLabel
		{
			get
			{
				return DataDefinition.ParameterFields[3];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_pDiv
		{
			get
			{
				return DataDefinition.ParameterFields[4];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_pSDiv
		{
			get
			{
				return DataDefinition.ParameterFields[5];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_pStamp1
		{
			get
			{
				return DataDefinition.ParameterFields[6];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_pStamp3
		{
			get
			{
				return DataDefinition.ParameterFields[7];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_pDoc
		{
			get
			{
				return DataDefinition.ParameterFields[8];
			}
		}
		
		/// <summary>
		/// pHead and pStamp4 to pStamp6 appear only in this report, while pWater, pCont and the
		/// p270/p280 fields are not exposed here.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_pHead
		{
			get
			{
				return DataDefinition.ParameterFields[9];
			}
		}
		
		/// <summary>
		/// Stamp parameters are out of numeric order: pStamp2 is 10, pStamp5 is 11, pStamp4 is 12
		/// and pStamp6 is 13.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_pStamp2
		{
			get
			{
				return DataDefinition.ParameterFields[10];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_pStamp5
		{
			get
			{
				return DataDefinition.ParameterFields[11];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_pStamp4
		{
			get
			{
				return DataDefinition.ParameterFields[12];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_pStamp6
		{
			get
			{
				return DataDefinition.ParameterFields[13];
			}
		}
		
		
		/// <summary>
		/// pShowHeader is the last parameter exposed, at index 14 rather than the 16 it has in
		/// estMatLabSumm, giving 15 fields at indexes 0 to 14.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_pShowHeader
		{
			get
			{
				return DataDefinition.ParameterFields[14];
			}
		}
	}
}
