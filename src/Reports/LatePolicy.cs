using System;

namespace GALVOMEX.Reports
{
    /// <summary>
    /// One row of the late policy report. It has the same columns as FundingDue, but both the date
    /// field and its property are named funding date. The owner defaults to 0 rather than the -1
    /// that LateFunding uses.
    /// </summary>
    class LatePolicy
    {
        private string caseName = string.Empty;
        /// <summary>
        /// Property to hold case name on late policy report
        /// </summary>
        public string CaseName
        {
            get { return caseName; }
            set { caseName = value; }
        }

        private string lifeCompany = string.Empty;
        /// <summary>
        /// Property to hold life company on late policy report
        /// </summary>
        public string LifeCompany
        {
            get { return lifeCompany; }
            set { lifeCompany = value; }
        }

        private double caseValue = 0.0;
        /// <summary>
        /// Property to hold case value on late policy report
        /// </summary>
        public double CaseValue
        {
            get { return caseValue; }
            set { caseValue = value; }
        }

        private double deltaCommission = 0.0;
        /// <summary>
        /// Property to hold delta comission on late policy report
        /// </summary>
        public double DeltaCommission
        {
            get { return deltaCommission; }
            set { deltaCommission = value; }
        }

        private double brokerComm = 0.0;
        /// <summary>
        /// Property to hold broker comission on late policy report
        /// </summary>
        public double BrokerComm
        {
            get { return brokerComm; }
            set { brokerComm = value; }
        }

        private double grossComm = 0.0;
        /// <summary>
        /// Property to hold gross commission on late policy report
        /// </summary>
        public double GrossComm
        {
            get { return grossComm; }
            set { grossComm = value; }
        }
        
        /// <summary>
        /// DateTime.MinValue stays in place until a funding date is assigned. Formatting code
        /// should check for it before showing the date, or the report prints the minimum date.
        /// </summary>
        private DateTime fundingDate = DateTime.MinValue;
        /// <summary>
        /// Property to hold funding date on late policy report
        /// </summary>
        public DateTime FundingDate
        {
            get { return fundingDate; }
            set { fundingDate = value; }
        }

        /// <summary>
        /// Zero is the default when no owner is assigned.
        /// </summary>
        private int caseOwner = 0;
        /// <summary>
        /// Property to hold case owner on late policy report
        /// </summary>
        public int CaseOwner
        {
            get { return caseOwner; }
            set { caseOwner = value; }
        }
    }
}
