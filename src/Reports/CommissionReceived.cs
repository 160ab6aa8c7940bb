/*
 * Holds one line of the commission received report as plain properties. Their defaults are empty
 * strings, zero amounts, DateTime.MinValue for the received date and 0 for the owner id. Nothing
 * is computed or validated, so unset properties keep those defaults.
 */
using System;

namespace GALVOMEX.Reports
{
    /// <summary>
    /// One row of the commission received report.
    /// </summary>
    class CommissionReceived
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
        /// Stored as given; nothing in this class derives it from Premium or Revenue.
        /// </summary>
        private double deltaCommission = 0.0;
        public double DeltaCommission
        {
            get { return deltaCommission; }
            set { deltaCommission = value; }
        }

        private DateTime commissionReceivedDate = DateTime.MinValue;
        public DateTime CommissionReceivedDate
        {
            get { return commissionReceivedDate; }
            set { commissionReceivedDate = value; }
        }

        private int caseOwnerId = 0;
        public int CaseOwnerId
        {
            get { return caseOwnerId; }
            set { caseOwnerId = value; }
        }
    }
}
