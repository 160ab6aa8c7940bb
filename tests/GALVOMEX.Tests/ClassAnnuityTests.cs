/*
 * Checks ClassAnnuity's guaranteed and expected totals against amounts worked by hand. Each case
 * picks a benefit, payment mode, term or age span and yearly increase so the sum can be checked by
 * eye. The term is given as years plus months, and the expected amount runs over the years from
 * start age to life expectancy.
 */
using Xunit;

namespace GALVOMEX.Tests
{
    /// <summary>Figures worked by hand: payment k is benefit * (1 + inc)^(k / payments per year).</summary>
    public class ClassAnnuityTests
    {
        /// <summary>
        /// One instance serves all cases; xUnit builds a new test object for each test.
        /// </summary>
        private readonly ClassAnnuity annuity = new ClassAnnuity();

        [Fact]
        public void GuaranteedAmountSumsTheLevelPaymentsOfTheTermInEachMode()
        {
            Assert.Equal(10000, annuity.guaranteedAmount(1000, ClassAnnuity.ModeType.Annually, 65, 0, 10, 0), 6);
            // 10 years and 6 months of monthly payments is 126 payments; 126 × 500 = 63,000.
            Assert.Equal(63000, annuity.guaranteedAmount(500, ClassAnnuity.ModeType.Monthly, 65, 0, 10, 6), 6);
            // One year and six months quarterly is 4 + 2 = 6 payments of 1,000.
            Assert.Equal(6000, annuity.guaranteedAmount(1000, ClassAnnuity.ModeType.Quarterly, 65, 0, 1, 6), 6);
            // Two years and six months semiannually is 4 + 1 = 5 payments of 1,000.
            Assert.Equal(5000, annuity.guaranteedAmount(1000, ClassAnnuity.ModeType.SemiAnnually, 65, 0, 2, 6), 6);
            // A zero-length term has no payments, so the total is 0.
            Assert.Equal(0, annuity.guaranteedAmount(1000, ClassAnnuity.ModeType.Monthly, 65, 0, 0, 0), 6);
        }

        [Fact]
        public void IncreaseIsCompoundedOnEachAnniversaryOfTheFirstPayment()
        {
            // 1000 + 1030 + 1060.90
            Assert.Equal(3090.9, annuity.guaranteedAmount(1000, ClassAnnuity.ModeType.Annually, 65, 3, 3, 0), 6);
            // 12 x 100 + 6 x 103
            Assert.Equal(1818, annuity.guaranteedAmount(100, ClassAnnuity.ModeType.Monthly, 65, 3, 1, 6), 6);
            // 4 x 1000 + 2 x 1020
            Assert.Equal(6040, annuity.guaranteedAmount(1000, ClassAnnuity.ModeType.Quarterly, 65, 2, 1, 6), 6);
        }

        [Fact]
        public void ExpectedAmountRunsFromTheStartAgeToTheLifeExpectancy()
        {
            // Life expectancy 80 less start age 65 is 15 years, 180 monthly payments of 1,000.
            Assert.Equal(180000, annuity.getExpectedAmount(1000, ClassAnnuity.ModeType.Monthly, 80, 65, 0), 6);
            // 1000 + 1050 + 1102.50
            Assert.Equal(3152.5, annuity.getExpectedAmount(1000, ClassAnnuity.ModeType.Annually, 68, 65, 5), 6);
            // 12 x 100 + 12 x 110
            Assert.Equal(2520, annuity.getExpectedAmount(100, ClassAnnuity.ModeType.Monthly, 67, 65, 10), 6);
            // No life expectancy on file, or one already passed: nothing expected.
            Assert.Equal(0, annuity.getExpectedAmount(1000, ClassAnnuity.ModeType.Monthly, 0, 65, 0), 6);
            // A life expectancy below the start age gives 0, not a negative total.
            Assert.Equal(0, annuity.getExpectedAmount(1000, ClassAnnuity.ModeType.Annually, 60, 65, 0), 6);
        }
    }
}
