/*
 * Holds one row of funding-due report data: the same text fields and amounts as the other report
 * rows, plus a due date and a CaseOwner number. Each property only stores and returns its value.
 */
using System;

namespace GALVOMEX.Reports
{
    class FundingDue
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

        /// <summary>
        /// Amounts are doubles that start at 0.0, so a row with nothing assigned reports zero
        /// rather than a missing value.
        /// </summary>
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
        /// The field is named fundingDueDate but the property is FundingDate, and callers use the
        /// property name. It stays DateTime.MinValue until set.
        /// </summary>
        private DateTime fundingDueDate = DateTime.MinValue;
        public DateTime FundingDate
        {
            get { return fundingDueDate; }
            set { fundingDueDate = value; }
        }

        private int caseOwner = 0;
        public int CaseOwner
        {
            get { return caseOwner; }
            set { caseOwner = value; }
        }
    }
}
