/*
 * Holds one line of the first payment report as plain properties with defaults: empty strings,
 * zero amounts, DateTime.MinValue for the funding date and 0 for the owner. No property derives
 * one value from another, so a caller must set each value it needs shown.
 */
using System;

namespace GALVOMEX.Reports
{
    /// <summary>
    /// One row of the first payment report.
    /// </summary>
    class FirstPaymentDate
    {
        private string claimantName = string.Empty;
        public string ClaimantName
        {
            get { return claimantName; }
            set { claimantName = value; }
        }

        private string lifeCompany = string.Empty;
        public string LifeCompany
        {
            get { return lifeCompany; }
            set { lifeCompany = value; }
        }

        private double lockInValue = 0.0;
        public double LockInValue
        {
            get { return lockInValue; }
            set { lockInValue = value; }
        }

        private double deltaCommission = 0.0;
        public double DeltaCommission
        {
            get { return deltaCommission; }
            set { deltaCommission = value; }
        }

        /// <summary>
        /// BrokerComm and GrossComm are stored separately; no property here relates them to each
        /// other.
        /// </summary>
        private double brokerComm = 0.0;
        public double BrokerComm
        {
            get { return brokerComm; }
            set { brokerComm = value; }
        }

        private double grossComm = 0.0;
        public double GrossComm
        {
            get { return grossComm; }
            set { grossComm = value; }
        }

        private DateTime fundingDate = DateTime.MinValue;
        public DateTime FundingDate
        {
            get { return fundingDate; }
            set { fundingDate = value; }
        }

        /// <summary>
        /// Unlike the other report rows, this int is named CaseOwner rather than CaseOwnerId.
        /// </summary>
        private int caseOwner = 0;
        public int CaseOwner
        {
            get { return caseOwner; }
            set { caseOwner = value; }
        }
    }
}
