/*
 * Holds the values for one actively worked case in a report: claimant name, lock-in value,
 * anticipated delta commission, adjusted commission, odds, anticipated lock-in date and case
 * owner. Only plain get/set properties, with no logic. Numbers start at zero, the name at an empty
 * string and the date at DateTime.MinValue, so unset values are easy to spot.
 */
using System;

namespace GALVOMEX.Reports
{
    class CasesActivelyWorked
    {
        private string claimantName = string.Empty;
        public string ClaimantName
        {
            get { return claimantName; }
            set { claimantName = value; }
        }

        private double lockInValue = 0;
        public double LockInValue
        {
            get { return lockInValue; }
            set { lockInValue = value; }
        }

        private double anticipatedDeltaComm = 0;
        public double AnticipatedDeltaComm
        {
            get { return anticipatedDeltaComm; }
            set { anticipatedDeltaComm = value; }
        }

        private double adjustedComm = 0;
        public double AdjustedComm
        {
            get { return adjustedComm; }
            set { adjustedComm = value; }
        }

        private double odds = 0;
        public double Odds
        {
            get { return odds; }
            set { odds = value; }
        }

        /// <summary>
        /// DateTime.MinValue stands for "no anticipated lock-in date set".
        /// </summary>
        private DateTime anticipatedLockInDate = DateTime.MinValue;
        public DateTime AnticipatedLockInDate
        {
            get { return anticipatedLockInDate; }
            set { anticipatedLockInDate = value; }
        }
        
        /// <summary>
        /// This backing field is public, so code may read or write it directly or through
        /// CaseOwner; both reach the same value.
        /// </summary>
        public int caseOwner = 0;
        public int CaseOwner
        {
            get { return caseOwner; }
            set { caseOwner = value; }
        }
    }
}
