/*
 * Holds one row of late-commission report data: case and company names, value and commission
 * amounts, the premium received date and an owner number. Each is a plain get/set property with no
 * validation.
 */
using System;

namespace GALVOMEX.Reports
{
    class LateCommission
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

        private double caseValue = 0.0;
        public double CaseValue
        {
            get { return caseValue; }
            set { caseValue = value; }
        }

        /// <summary>
        /// Each commission amount is stored as given, and nothing here derives one from another, so
        /// callers must fill each one.
        /// </summary>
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
        /// Defaults to DateTime.MinValue, which is what a caller reads if the date was never
        /// assigned.
        /// </summary>
        private DateTime premiumReceivedDate = DateTime.MinValue;
        public DateTime PremiumReceivedDate
        {
            get { return premiumReceivedDate; }
            set { premiumReceivedDate = value; }
        }

        /// <summary>
        /// Stays zero until assigned, and the class accepts any int, including negatives.
        /// </summary>
        private int caseOwner = 0;
        public int CaseOwner
        {
            get { return caseOwner; }
            set { caseOwner = value; }
        }
    }
}
