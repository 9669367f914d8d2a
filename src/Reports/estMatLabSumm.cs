/*
 * Wraps an embedded Crystal Reports layout in a typed class so callers can reach its sections and
 * parameter fields by name instead of by index. The resource-name overrides tell the ReportClass
 * base where the layout lives in the assembly. Every section or parameter property simply indexes
 * into ReportDefinition.Sections or DataDefinition.ParameterFields at a fixed position. Those
 * positions must agree with the order inside the embedded layout, and nothing here checks that
 * they do.
 */
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace Esta12.Reports
{
	/// <summary>
	/// Summary description for estMatLabSumm.
	/// </summary>
	public class estMatLabSumm : ReportClass
	{
		/// <summary>
		/// Does no setup of its own; the base class finds the layout through the resource-name
		/// overrides below.
		/// </summary>
		public estMatLabSumm()
		{
		}

		/// <summary>
		/// Short name of the embedded layout; the setter discards any assignment, so the name
		/// cannot be changed at run time.
		/// </summary>
		public override string ResourceName
		{
			get
			{
				return "estMatLabSumm.rpt";
			}
			set
			{
				// do nothing
			}
		}

		/// <summary>
		/// Always returns true, and assignments are ignored, so the value is fixed for this report
		/// type.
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
		/// resource name exactly or the layout cannot be found. The setter ignores assignments.
		/// </summary>
		public override string FullResourceName
		{
			get
			{
				return "Esta12.Reports.estMatLabSumm.rpt";
			}
			set
			{
				// do nothing
			}
		}

		/// <summary>
		/// Section accessors are positional: each one returns whatever section sits at its index in
		/// ReportDefinition.Sections. Adding, removing or reordering sections in the layout
		/// silently shifts which section each name returns.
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
		
		/// <summary>
		/// The number in a section name does not follow its position: ReportHeaderSection4 is index
		/// 2 and ReportHeaderSection3 is index 3, so go by the index and not the name.
		/// </summary>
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
		/// The two detail sections are exposed as DetailSection2 (index 5) and DetailSection4
		/// (index 6); this class has no DetailSection1 or DetailSection3 accessor.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section DetailSection2
		{
			get
			{
				return ReportDefinition.Sections[5];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section DetailSection4
		{
			get
			{
				return ReportDefinition.Sections[6];
			}
		}
		
		/// <summary>
		/// Report footers take indexes 7 to 13 in the name order 1, 3, 5, 6, 7, 2, 4. For example,
		/// ReportFooterSection2 is index 12, not 8.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection1
		{
			get
			{
				return ReportDefinition.Sections[7];
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection3
		{
			get
			{
				return ReportDefinition.Sections[8];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection5
		{
			get
			{
				return ReportDefinition.Sections[9];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection6
		{
			get
			{
				return ReportDefinition.Sections[10];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection7
		{
			get
			{
				return ReportDefinition.Sections[11];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection2
		{
			get
			{
				return ReportDefinition.Sections[12];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection4
		{
			get
			{
				return ReportDefinition.Sections[13];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section PageFooterSection1
		{
			// The page footer is the last section exposed, at index 14, so 15 sections are
			// reachable by name.
			get
			{
				return ReportDefinition.Sections[14];
			}
		}
		
		/// <summary>
		/// Parameter accessors follow the same positional rule over DataDefinition.ParameterFields.
		/// The same names sit at other indexes in estDetSub: pDiv is 0 here and 4 there, and pState
		/// is 2 here and 0 there. Code that sets parameters by index therefore cannot be shared
		/// between the two reports, while setting them by name avoids the mismatch.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_pDiv
		{
			get
			{
				return DataDefinition.ParameterFields[0];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_pDivLabel
		{
			get
			{
				return DataDefinition.ParameterFields[1];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_pState
		{
			get
			{
				return DataDefinition.ParameterFields[2];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_pSDiv
		{
			get
			{
				return DataDefinition.ParameterFields[3];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_pSDivLabel
		{
			get
			{
				return DataDefinition.ParameterFields[4];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_pBranch
		{
			get
			{
				return DataDefinition.ParameterFields[5];
			}
		}
		
		/// <summary>
		/// The stamp parameters are not in numeric order: pStamp3 is index 6, pStamp1 is 7 and
		/// pStamp2 is 15.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_pStamp3
		{
			get
			{
				return DataDefinition.ParameterFields[6];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_pStamp1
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
		/// p270Text and p280Text (indexes 9 and 10) are separate fields from p270Val and p280Val
		/// (indexes 13 and 14); each pair must be set on its own.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_p270Text
		{
			get
			{
				return DataDefinition.ParameterFields[9];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_p280Text
		{
			get
			{
				return DataDefinition.ParameterFields[10];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_pWater
		{
			get
			{
				return DataDefinition.ParameterFields[11];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_pCont
		{
			get
			{
				return DataDefinition.ParameterFields[12];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_p270Val
		{
			get
			{
				return DataDefinition.ParameterFields[13];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_p280Val
		{
			get
			{
				return DataDefinition.ParameterFields[14];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_pStamp2
		{
			get
			{
				return DataDefinition.ParameterFields[15];
			}
		}
		
				
		/// <summary>
		/// pShowHeader is the last parameter exposed, at index 16, which gives 17 parameter fields
		/// at indexes 0 to 16.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_pShowHeader
		{
			get
			{
				return DataDefinition.ParameterFields[16];
			}
		}
	}
}
