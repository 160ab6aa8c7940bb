/*
 * Holds one opened case for reporting: claimant name, premium, delta commission, odds, anticipated
 * commission, lock-in date, primary contact and case owner. The class only has get/set properties,
 * with no logic. Numbers start at zero, strings at empty and the date at DateTime.MinValue, which
 * marks a lock-in date that has not been set.
 */
using System;

namespace GALVOMEX.Reports
{
    class CasesOpened
    {
        private string claimantName = string.Empty;

        public string ClaimantName
        {
            get { return claimantName; }
            set { claimantName = value; }
        }

        private double premium = 0;
        public double Premium
        {
            get { return premium; }
            set { premium = value; }
        }

        private double deltaCommission = 0;
        public double DeltaCommission
        {
            get { return deltaCommission; }
            set { deltaCommission = value; }
        }

        private double odds = 0;
        public double Odds
        {
            get { return odds; }
            set { odds = value; }
        }

        private double anticipatedCommission = 0;
        public double AnticipatedCommission
        {
            get { return anticipatedCommission; }
            set { anticipatedCommission = value; }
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
        /// The CaseOwner property reads and writes this caseOwnerId field; it starts at zero, not
        /// at the -1 used by CasesLockedIn.
        /// </summary>
        private int caseOwnerId = 0;
        public int CaseOwner
        {
            get { return caseOwnerId; }
            set { caseOwnerId = value; }
        }
    }
}
