namespace GALVOMEX.Reports
{
    /// <summary>
    /// This is a cached report wrapper class which is used to cache the
    /// report instead of keeping it in session. Crystal Reports handle
    /// temporary files in session.  These temp files can take up too
    /// much space and are not really scalable.  Suggested use is if
    /// your report has many subreports or complicated charts then keep
    /// the report cached.
    ///
    /// There are three properties to manipulate the caching behavior.
    ///     IsCacheable - dictates whether the report is cached or
    ///         recreated on each request.
    ///     CacheTimeOut - sets the length of time any cached version 
    ///         of the report will survive before forcing a recreate
    ///     ShareDBLogonInfo - if false, then for each user, and 
    ///         parameters, and changed selection formulas - a different
    ///         report instance will be cached.  
    ///         If true, then only one instance will be cached for all users.
    /// </summary>
    [global::System.Drawing.ToolboxBitmap(typeof(global::CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedrptCaseData : global::System.ComponentModel.Component, global::CrystalDecisions.ReportSource.ICachedReport
    {
        
        /// <summary>
        /// Supplies fresh rptCaseData instances to the report cache. The three caching properties
        /// are fixed, and their setters discard assignments.
        /// </summary>
        public CachedrptCaseData()
        {
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get
            {
                // Always cacheable. Setting false has no effect.
                return true;
            }
            set
            {
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                // Fixed at false. Setting true would not make users share one cached instance.
                return false;
            }
            set
            {
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual global::System.TimeSpan CacheTimeOut
        {
            get
            {
                // Uses the library's default lifetime. No per-report timeout can be set through
                // this property.
                return global::CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
            }
        }
        
        public virtual global::CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
        {
            global::GALVOMEX.Reports.rptCaseData rpt = new global::GALVOMEX.Reports.rptCaseData();
            // Passing on the component's Site lets the report reach the same container services. A
            // wrapper created in code rather than on a designer surface has no Site, so the report
            // gets null.
            rpt.Site = this.Site;
            return rpt;
        }
        
        public virtual string GetCustomizedCacheKey(global::CrystalDecisions.Shared.RequestContext request)
        {
            // Null adds nothing to the key, so cached instances are told apart only by the default
            // rules listed below.
            string key = null;
            // The default cache key is based on the following rules already:
            //   - Report Name
            //   - Data Source Connections
            //   - Parameter Fields
            //   - Logon Info (if not shared)
            //   - Selection Formula (if not parameterized by the formula)
            return key;
        }
    }
}
