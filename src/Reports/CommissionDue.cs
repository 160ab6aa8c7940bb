/*
 * Holds one line of the commission due report as plain properties with set defaults: empty
 * strings, zero amounts, DateTime.MinValue for the funding date and 0 for the case owner id. No
 * property computes or checks anything, so a line that is never filled in shows those defaults.
 */
using System;

namespace GALVOMEX.Reports
{
    /// <summary>
    /// One row of the commission due report.
    /// </summary>
    class CommissionDue
    {
        private string caseName = string.Empty;
        public string CaseName
        {
            get { return caseName; }
            set { caseName = value; }
        }

        private string lifeCompany = string.Empty;
        public string LifeCompany
        {
            get { return lifeCompany; }
            set { lifeCompany = value; }
        }

        private string primaryContact = string.Empty;
        public string PrimaryContact
        {
            get { return primaryContact; }
            set { primaryContact = value; }
        }

        private double premium = 0.0;
        public double Premium
        {
            get { return premium; }
            set { premium = value; }
        }

        private double revenue = 0.0;
        public double Revenue
        {
            get { return revenue; }
            set { revenue = value; }
        }

        /// <summary>
        /// Stored as given; nothing in this class relates it to Premium or Revenue.
        /// </summary>
        private double deltaCommission = 0.0;
        public double DeltaCommission
        {
            get { return deltaCommission; }
            set { deltaCommission = value; }
        }

        private DateTime fundingDate = DateTime.MinValue;
        public DateTime FundingDate
        {
            get { return fundingDate; }
            set { fundingDate = value; }
        }

        /// <summary>
        /// The case owner is kept as an int id, not as a name.
        /// </summary>
        private int caseOwnerId = 0;
        public int CaseOwnerId
        {
            get { return caseOwnerId; }
            set { caseOwnerId = value; }
        }
    }
}
