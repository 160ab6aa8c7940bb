using System;

namespace GALVOMEX
{
    /// <summary>
    /// Totals of one benefit for the annuity window. A payment is the benefit amount raised by
    /// incPercent on each anniversary of the first payment ("compounded annually"), so payment k
    /// (counted from 0) is benefit * (1 + incPercent/100) ^ (k / payments per year).
    /// </summary>
    class ClassAnnuity
    {
        /// <summary>The value of each mode is its number of payments in a year.</summary>
        public enum ModeType
        {
            Monthly = 12,
            Quarterly = 4,
            SemiAnnually = 2,
            Annually = 1
        }

        /// <summary>
        /// Sum of the payments within the term: years * payments per year, plus the payments that
        /// fall in the extra months (months / 12 of a year). Example: Monthly, 10 years gives 120
        /// payments; Quarterly, 1 year 6 months gives 6.
        /// </summary>
        public double guaranteedAmount(double benefitAmount, ModeType mode, int benefitStartAge, double incPercent, int years, int months)
        {
            int perYear = (int)mode;
            return sumOfPayments(benefitAmount, perYear, incPercent, years * perYear + months * perYear / 12);
        }

        /// <summary>
        /// Sum of the payments from the benefit start age up to the life expectancy (an age in
        /// years); none when the annuitant is expected to die before payments start.
        /// </summary>
        public double getExpectedAmount(double benefitAmount, ModeType mode, int lifeExpectancy, int benefitStartAge, double incPercent)
        {
            int perYear = (int)mode;
            return sumOfPayments(benefitAmount, perYear, incPercent, Math.Max(0, lifeExpectancy - benefitStartAge) * perYear);
        }

        private double sumOfPayments(double benefitAmount, int perYear, double incPercent, int payments)
        {
            double total = 0;
            for (int k = 0; k < payments; k++)
            {
                total = total + benefitAmount * Math.Pow(1 + incPercent / 100, k / perYear);
            }
            return total;
        }
    }
}
