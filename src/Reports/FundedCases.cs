/*
 * Holds one row of funded-case report data: two text fields, four commission and value amounts, a
 * premium date and an owner id. The class has no logic beyond storing what callers assign and
 * returning it.
 */
using System;

namespace GALVOMEX.Reports
{
    class FundedCases
    {
        /// <summary>
        /// Text fields start as empty strings rather than null, though the setters accept null
        /// without any check.
        /// </summary>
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

        private double caseValue = 0.0;
        public double CaseValue
        {
            get { return caseValue; }
            set { caseValue = value; }
        }

        private double deltaCommission = 0.0;
        public double DeltaCommission
        {
            get { return deltaCommission; }
            set { deltaCommission = value; }
        }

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
        
        /// <summary>
        /// Stays DateTime.MinValue until a value is assigned, and nothing here checks that a date
        /// was set.
        /// </summary>
        private DateTime premiumReceivedDate = DateTime.MinValue;
        public DateTime PremiumReceivedDate
        {
            get { return premiumReceivedDate; }
            set { premiumReceivedDate = value; }
        }

        /// <summary>
        /// Starts at zero, and the class accepts any int as an owner id, including negatives.
        /// </summary>
        private int caseOwnerId = 0;
        public int CaseOwnerId
        {
            get { return caseOwnerId; }
            set { caseOwnerId = value; }
        }
    }
}
