using System;

namespace GALVOMEX.Reports
{
    /// <summary>
    /// One row of the sales pipeline report. Its value and date columns are the lock-in value and
    /// the anticipated lock-in date, not a case value and a funding date.
    /// </summary>
    class PipelineReport
    {
        private string caseName = string.Empty;
        /// <summary>
        /// Property to hold case name on pipeline report
        /// </summary>
        public string CaseName
        {
            get { return caseName; }
            set { caseName = value; }
        }

        private double lockInValue = 0.0;
        /// <summary>
        /// Property to hold lock in value on pipeline report
        /// </summary>
        public double LockInValue
        {
            get { return lockInValue; }
            set { lockInValue = value; }
        }
        
        private double anticipatedDeltaComm = 0.0;
        /// <summary>
        /// Property to hold Delta Commission on pipeline report
        /// </summary>
        public double AnticipatedDeltaComm
        {
            get { return anticipatedDeltaComm; }
            set { anticipatedDeltaComm = value; }
        }

        private double adjustedComm = 0.0;
        /// <summary>
        /// Property to hold adjusted commission on pipeline report
        /// </summary>
        public double AdjustedComm
        {
            get { return adjustedComm; }
            set { adjustedComm = value; }
        }

        /// <summary>
        /// Odds default to 0.0 here, while LateFunding defaults them to -1.0. In this row, unset
        /// odds cannot be told apart from zero odds.
        /// </summary>
        private double odds = 0.0;
        /// <summary>
        /// Property to hold odds on pipeline report
        /// </summary>
        public double Odds
        {
            get { return odds; }
            set { odds = value; }
        }

        /// <summary>
        /// DateTime.MinValue is the default until an anticipated lock-in date is assigned.
        /// </summary>
        private DateTime anticipatedLockInDate = DateTime.MinValue;
        /// <summary>
        /// Property to hold Anticipated Lockin Date on pipeline report
        /// </summary>
        public DateTime AnticipatedLockInDate
        {
            get { return anticipatedLockInDate; }
            set { anticipatedLockInDate = value; }
        }

        private int caseOwner = 0;
        /// <summary>
        /// Property to hold case owner on pipeline report
        /// </summary>
        public int CaseOwner
        {
            get { return caseOwner; }
            set { caseOwner = value; }
        }
    }
}
