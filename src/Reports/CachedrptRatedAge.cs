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
    public class CachedrptRatedAge : global::System.ComponentModel.Component, global::CrystalDecisions.ReportSource.ICachedReport
    {
        
        /// <summary>
        /// Supplies fresh rptRatedAge instances to the report cache. Caching is always on,
        /// instances are never shared across logons, and the timeout is the library default. None
        /// of the setters has any effect.
        /// </summary>
        public CachedrptRatedAge()
        {
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public virtual bool IsCacheable
        {
            get
            {
                return true;
            }
            set
            {
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                // Fixed at false. Assigning true is ignored, so per-user cached copies are always
                // kept.
                return false;
            }
            set
            {
            }
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.ComponentModel.Browsable(false)]
        public virtual global::System.TimeSpan CacheTimeOut
        {
            get
            {
                // Default library lifetime. Assigning another TimeSpan is ignored.
                return global::CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
            }
        }
        
        public virtual global::CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
        {
            global::GALVOMEX.Reports.rptRatedAge rpt = new global::GALVOMEX.Reports.rptRatedAge();
            // The report shares the wrapper's Site. The Site is null when the wrapper is not
            // hosted in a container.
            rpt.Site = this.Site;
            return rpt;
        }
        
        public virtual string GetCustomizedCacheKey(global::CrystalDecisions.Shared.RequestContext request)
        {
            // Null leaves the default key rules below as the only basis for reusing a cached
            // instance.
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
