/*
 * Supplies estMatLabSumm instances to Crystal Reports' cached-report support through
 * ICachedReport. Each CreateReport call builds a fresh report and hands it this component's Site.
 * The fixed properties mark the report as cacheable for the default timeout, without shared
 * database logon.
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
	/// Summary description for CachedestMatLabSumm.
	/// </summary>
	[ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
	public class CachedestMatLabSumm : Component, ICachedReport
	{
		public CachedestMatLabSumm()
		{
		}
		
		/// <summary>
		/// These getters return constants and the setters are empty, so assigning IsCacheable,
		/// ShareDBLogonInfo or CacheTimeOut has no effect.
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
		
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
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
			estMatLabSumm rpt = new estMatLabSumm();
			rpt.Site = this.Site;
			return rpt;
		}
		
		/// <summary>
		/// Always returns null; no data from the request goes into a custom cache key.
		/// </summary>
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			string key = null;
			return key;
		}
	}
}
