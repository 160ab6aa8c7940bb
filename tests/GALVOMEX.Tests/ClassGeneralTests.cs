/*
 * Exercises ClassGeneral's static helpers: date checking and reformatting, MySQL date text, age,
 * benefit descriptions, URL checking and quote escaping. The constructor fixes the thread culture
 * to en-US, because the expected date and currency strings assume month-first dates and dollar
 * formatting.
 */
using System;
using System.Globalization;
using System.Threading;
using Xunit;

namespace GALVOMEX.Tests
{
    public class ClassGeneralTests
    {
        public ClassGeneralTests()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
        }

        [Fact]
        public void ValidateDateTakesMonthDayYearAndRefusesImpossibleDates()
        {
            // ValidateDate only accepts the exact MM/dd/yyyy pattern naming a real day: 02/30 has
            // no such day, 28/02 puts the day first, and dashes break the pattern.
            Assert.True(ClassGeneral.ValidateDate("02/28/2011"));
            Assert.False(ClassGeneral.ValidateDate("02/30/2011"));
            Assert.False(ClassGeneral.ValidateDate("28/02/2011"));
            Assert.False(ClassGeneral.ValidateDate("02-28-2011"));
            Assert.False(ClassGeneral.ValidateDate(null));
        }

        [Fact]
        public void IsDateAndGetDateStringExpandEightDigitDates()
        {
            Assert.True(ClassGeneral.isDate("3/15/2011"));
            // isDate also accepts eight digits read as MMddyyyy; 13152011 fails as month 13 does
            // not exist.
            Assert.True(ClassGeneral.isDate("03152011"));
            Assert.False(ClassGeneral.isDate("13152011"));
            Assert.False(ClassGeneral.isDate("abc"));
            Assert.False(ClassGeneral.isDate(null));

            // getDateString pads month and day to two digits, and expands eight-digit input the
            // same way.
            Assert.Equal("03/05/2011", ClassGeneral.getDateString("3/5/2011"));
            Assert.Equal("12/31/2010", ClassGeneral.getDateString("12312010"));
            // Unparseable text comes back as DateTime.MinValue in the same format.
            Assert.Equal("01/01/0001", ClassGeneral.getDateString("nonsense"));
        }

        [Fact]
        public void GetMysqlDatePadsOnlyTheDay()
        {
            // The month is written without a leading zero while the day keeps one, so March 5
            // becomes 2011-3-05.
            Assert.Equal("2011-3-05", ClassGeneral.getMysqlDate(new DateTime(2011, 3, 5)));
            Assert.Equal("2011-12-25", ClassGeneral.getMysqlDate(new DateTime(2011, 12, 25)));
        }

        [Fact]
        public void CalculateAgeCountsOnlyBirthdaysReached()
        {
            DateTime today = DateTime.Today;
            // Exactly thirty years ago today is 30; one day later the thirtieth birthday has not
            // yet arrived, so 29.
            Assert.Equal(30, ClassGeneral.CalculateAge(today.AddYears(-30)));
            Assert.Equal(29, ClassGeneral.CalculateAge(today.AddYears(-30).AddDays(1)));
        }

        [Fact]
        public void CreateDescriptionWordsEachBenefitType()
        {
            DateTime begin = new DateTime(2012, 1, 1), end = new DateTime(2021, 12, 1), dob = new DateTime(1960, 5, 10);

            // Type "C" with mode "A" gives the period-certain wording; the amount keeps its two
            // decimals and dates appear in short en-US form without padding.
            Assert.Equal("Period Certain Annuity: $1,250.50 payable annually, guaranteed for 10 year(s), beginning on 1/1/2012 with the last guaranteed payment on 12/1/2021",
                ClassGeneral.CreateDescription("C", "A", "$1,250.50", begin, 10, 0, end, 0, "", dob, ""));
            // Type "L" adds "for life", the term shows both years and months, and a non-zero
            // increase adds the compounding clause.
            Assert.Equal("Life with Certain Annuity: $500.00 for life payable monthly, guaranteed for 10 year(s) and 6 month(s), beginning on 1/1/2012 increasing at a rate of 3% compounded annually, with the last guaranteed payment on 12/1/2021",
                ClassGeneral.CreateDescription("L", "M", "500", begin, 10, 6, end, 3, "", dob, ""));
            // Birth date 05/10/1960 and payment date 05/10/2025 give the wording with age 65; the
            // next case, starting 01/01/2012, names the date followed by "Guaranteed" instead.
            Assert.Equal("Guaranteed Lump Sum: $10,000.00 Paid as a Lump Sum at the age 65",
                ClassGeneral.CreateDescription("G", "", "10000", new DateTime(2025, 5, 10), 0, 0, end, 0, "", dob, ""));
            Assert.Equal("Guaranteed Lump Sum: $10,000.00 Paid as a Lump Sum on 1/1/2012 Guaranteed",
                ClassGeneral.CreateDescription("G", "", "10000", begin, 0, 0, end, 0, "", dob, ""));
            // For "A" only the last argument is used, "$1,500" being reformatted to "$1,500.00".
            Assert.Equal("Assignment Fee: $1,500.00", ClassGeneral.CreateDescription("A", "", "", begin, 0, 0, end, 0, "", dob, "$1,500"));
            // A mode code the method does not handle yields null rather than text.
            Assert.Null(ClassGeneral.CreateDescription("C", "X", "100", begin, 1, 0, end, 0, "", dob, ""));
        }

        [Fact]
        public void IsValidUrlAcceptsWebAndFtpAddressesOnly()
        {
            Assert.True(ClassGeneral.isValidURL("http://www.example.com/cases/1"));
            Assert.True(ClassGeneral.isValidURL("ftp://files.example.org"));
            Assert.False(ClassGeneral.isValidURL("www.example.com"));
            // A trailing dot after the host is rejected, as is an address without an http or ftp
            // scheme.
            Assert.False(ClassGeneral.isValidURL("http://www.example.com."));
            Assert.False(ClassGeneral.isValidURL(string.Empty));
        }

        [Fact]
        public void AddSlashesEscapesSingleQuotesAndBackslashes()
        {
            // Each single quote and backslash gets a backslash before it, as MySQL string literals
            // need.
            Assert.Equal(@"O\'Brien", ClassGeneral.addSlashes("O'Brien"));
            Assert.Equal(@"C:\\docs\\O\'Brien", ClassGeneral.addSlashes(@"C:\docs\O'Brien"));
            Assert.Equal(string.Empty, ClassGeneral.addSlashes(string.Empty));
        }
    }
}
