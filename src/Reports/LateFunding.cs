using System;

namespace GALVOMEX.Reports
{
    /// <summary>
    /// Class to store values retrieved for report on late funded commission
    /// </summary>
    class LateFunding
    {
        /// <summary>
        /// Strings start empty, so a row with no claimant, stage or contact shows blanks instead of
        /// null.
        /// </summary>
        private string claimantName = string.Empty;
        /// <summary>
        /// Property to hold claimant's name on late funded commission report
        /// </summary>
        public string ClaimantName
        {
            get { return claimantName; }
            set { claimantName = value; }
        }

        private string caseName = string.Empty;
        /// <summary>
        /// Property to hold case name on late funded commission report
        /// </summary>
        public string CaseName
        {
            get { return caseName; }
            set { caseName = value; }
        }

        private string lifeCompany = string.Empty;
        /// <summary>
        /// Property to hold life company name on late funded commission report
        /// </summary>
        public string LifeCompany
        {
            get { return lifeCompany; }
            set { lifeCompany = value; }
        }

        private double premium = 0.0;
        /// <summary>
        /// Property to hold premium on late funded commission report
        /// </summary>
        public double Premium
        {
            get { return premium; }
            set { premium = value; }
        }
        
        private double revenue = 0.0;
        /// <summary>
        /// Property to hold revenue on late funded commission report
        /// </summary>
        public double Revenue
        {
            get { return revenue; }
            set { revenue = value; }
        }

        private double deltaCommission = 0.0;
        /// <summary>
        /// Property to hold delta commission on late funded commission report
        /// </summary>
        public double DeltaCommission
        {
            get { return deltaCommission; }
            set { deltaCommission = value; }
        }

        /// <summary>
        /// DateTime.MinValue is the default until a funding date is assigned. AnticipatedLockInDate
        /// below uses the same default.
        /// </summary>
        private DateTime fundingDate = DateTime.MinValue;
        /// <summary>
        /// Property to hold funding date on late funded commission report
        /// </summary>
        public DateTime FundingDate
        {
            get { return fundingDate; }
            set { fundingDate = value; }
        }

        /// <summary>
        /// The owner id here defaults to -1 rather than the 0 used by the other report rows. Code
        /// that checks for an unassigned owner must use -1 for this row.
        /// </summary>
        private int caseOwnerId = -1;
        /// <summary>
        /// Property to hold case owner on late funded commission report
        /// </summary>
        public int CaseOwnerId
        {
            get { return caseOwnerId; }
            set { caseOwnerId = value; }
        }

        private string caseStage = string.Empty;
        /// <summary>
        /// Property to hold case stage on late funded commission report
        /// </summary>
        public string CaseStage
        {
            get { return caseStage; }
            set { caseStage = value; }
        }

        /// <summary>
        /// The circuit court id also defaults to -1 until one is assigned.
        /// </summary>
        private int circuitCourtId = -1;
        /// <summary>
        /// Property to hold circuit court on late funded commission report
        /// </summary>
        public int CircuitCourtId
        {
            get { return circuitCourtId; }
            set { circuitCourtId = value; }
        }

        /// <summary>
        /// Odds default to -1.0, not the 0.0 that PipelineReport uses. A row whose odds were never
        /// set can therefore be told apart from a row with zero odds.
        /// </summary>
        private double odds = -1.0;
        /// <summary>
        /// Property to hold odds on late funded commission report
        /// </summary>
        public double Odds
        {
            get { return odds; }
            set { odds = value; }
        }

        private DateTime anticipatedLockInDate = DateTime.MinValue;
        /// <summary>
        /// Property to hold anticipated lock in date on late funded report
        /// </summary>
        public DateTime AnticipatedLockInDate
        {
            get { return anticipatedLockInDate; }
            set { anticipatedLockInDate = value; }
        }

        private string primaryContact = string.Empty;
        /// <summary>
        /// Property to hold primary contact on late funded report
        /// </summary>
        public string PrimaryContact
        {
            get { return primaryContact; }
            set { primaryContact = value; }
        }
    }
}
