/*
 * Holds one locked-in case for reporting: case number and name, claimant, life company, premium,
 * revenue, delta commission, funding and lock-in dates, primary contact and owner id. The class
 * only has get/set properties, with no logic. The two ids start at -1 and the dates at
 * DateTime.MinValue, so a row that was never filled in can be told apart from one holding zero or
 * a real date.
 */
using System;

namespace GALVOMEX.Reports
{
    class CasesLockedIn
    {
        /// <summary>
        /// Starts at -1, so zero is not mistaken for "not set".
        /// </summary>
        private int caseNumber = -1;
        public int CaseNumber
        {
            get { return caseNumber; }
            set { caseNumber = value; }
        }

        private string claimantName = string.Empty;
        public string ClaimantName
        {
            get { return claimantName; }
            set { claimantName = value; }
        }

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

        /// <summary>
        /// The backing field is named premium but is exposed as PremiumAmt.
        /// </summary>
        private double premium = 0;
        public double PremiumAmt
        {
            get { return premium; }
            set { premium = value; }
        }

        private double revenue = 0;
        public double Revenue
        {
            get { return revenue; }
            set { revenue = value; }
        }

        private double deltaCommission = 0;
        public double DeltaCommission
        {
            get { return deltaCommission; }
            set { deltaCommission = value; }
        }

        /// <summary>
        /// DateTime.MinValue here and in lockInDate means the date has not been set.
        /// </summary>
        private DateTime fundingDate = DateTime.MinValue;
        public DateTime FundingDate
        {
            get { return fundingDate; }
            set { fundingDate = value; }
        }

        private DateTime lockInDate = DateTime.MinValue;
        public DateTime LockInDate
        {
            get { return lockInDate; }
            set { lockInDate = value; }
        }

        private string primaryContact = string.Empty;
        public string PrimaryContact
        {
            get { return primaryContact; }
            set { primaryContact = value; }
        }

        /// <summary>
        /// Starts at -1 like caseNumber, unlike the zero default used for owners in the other
        /// report row classes.
        /// </summary>
        private int caseOwnerId = -1;
        public int CaseOwnerId
        {
            get { return caseOwnerId; }
            set { caseOwnerId = value; }
        }
    }
}
