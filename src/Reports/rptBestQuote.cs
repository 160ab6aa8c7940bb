namespace GALVOMEX.Reports
{
    
    /// <summary>
    /// Typed wrapper over rptBestQuote.rpt: the annuities of one claimant, one row per benefit,
    /// fed by the QuoteReports BestQuote table. The report takes no parameters.
    /// </summary>
    public partial class rptBestQuote : global::CrystalDecisions.CrystalReports.Engine.ReportClass
    {
        
        public rptBestQuote()
        {
        }
        
        public override string ResourceName
        {
            get
            {
                return "rptBestQuote.rpt";
            }
            set
            {
                // Do nothing
            }
        }
        
        public override bool NewGenerator
        {
            get
            {
                return true;
            }
            set
            {
                // Do nothing
            }
        }
        
        public override string FullResourceName
        {
            get
            {
                return "GALVOMEX.Reports.rptBestQuote.rpt";
            }
            set
            {
                // Do nothing
            }
        }
    }
}
