/*
 * Supplies estDetSub instances to Crystal Reports' cached-report support through ICachedReport.
 * Each CreateReport call returns a new report that carries this component's Site. The fixed
 * properties make the report cacheable for the default timeout, without shared database logon.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace Esta12.Reports
{
	/// <summary>
	/// Summary description for CachedestDetSub.
	/// </summary>
	[ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
	public class CachedestDetSub : Component, ICachedReport
	{
		public CachedestDetSub()
		{
		}
		
		/// <summary>
		/// The getters return constants and the setters are empty, so assignments to these
		/// properties are dropped.
		/// </summary>
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual bool IsCacheable
		{
			get
			{
				return true;
			}
			set
			{}
		}
		
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual bool ShareDBLogonInfo
		{
			get
			{
				return false;
			}
			set
			{}
		}
		
		
		[Browsable(false)]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public virtual System.TimeSpan CacheTimeOut
		{
			get
			{
				return CachedReportConstants.DEFAULT_TIMEOUT;
			}
			set
			{}
		}
		
		public virtual ReportDocument CreateReport()
		{
			estDetSub rpt = new estDetSub();
			rpt.Site = this.Site;
			return rpt;
		}
		
		/// <summary>
		/// Always returns null, so nothing from the request shapes a custom cache key.
		/// </summary>
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			string key = null;
			return key;
		}
	}
}
