/*
 * Runs each ClassBrokerReportsData report over one fixed three-month window and checks counts and
 * amounts on the seeded rows, then drives the broker reports window once. The constructor fixes
 * the culture and the static session to user 3 in group 1, then builds the group's user list
 * through Users. Every report call takes that list as its owner filter. Results are narrowed with
 * seeded so that rows added by other tests do not change the counts. Two tests change shared
 * state: one nulls and then restores a seeded case's circuit court, and another replaces the
 * static lookup table and refills it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GALVOMEX.Data;
using Xunit;

namespace GALVOMEX.Tests
{
    /// <summary>
    /// The broker reports on the seeded cases 5001-5008 (db/crd.sql): owners 2 and 3 are
    /// group 1, owner 4 group 2. Only the seeded rows (names starting with "Rpt") are counted.
    /// </summary>
    public class BrokerReportsTests
    {
        /// <summary>
        /// One window shared by every report; the expected counts and sums depend on the seeded
        /// dates falling inside it.
        /// </summary>
        static readonly DateTime from = new DateTime(2019, 10, 1), to = new DateTime(2019, 12, 31);
        /// <summary>
        /// Passed to each report as its ordering, so the ordered list comparisons below rely on
        /// case-name order.
        /// </summary>
        const string orderBy = " order by cs.case_name";
        readonly ClassBrokerReportsData data = new ClassBrokerReportsData();
        readonly string group1;

        public BrokerReportsTests()
        {
            // Fixes the thread culture so that culture-dependent parsing and formatting behave
            // alike on every machine.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            ClassGeneral.userId = 3;
            ClassGeneral.userGroupId = 1;
            // Needs the two static fields above set first; the result is a comma-separated id
            // list, checked in GroupListLeavesOutTheManager.
            group1 = new Users().getUsersCSVinGroup();
        }

        /// <summary>
        /// Keeps only rows whose chosen text contains "Rpt"; the selector lets one helper serve
        /// rows that expose the name as CaseName or as ClaimantName.
        /// </summary>
        static List<T> seeded<T>(IEnumerable<T> rows, Func<T, string> name)
        {
            return rows.Where(r => name(r).Contains("Rpt")).ToList();
        }

        [Fact]
        public void GroupListLeavesOutTheManager()
        {
            Assert.Equal("2,3", group1);
        }

        [Fact]
        public void CasesLockedInSumsEachCaseWhenConsolidated()
        {
            var cons = seeded(data.GetCasesLockedIn(from, to, group1, orderBy, "CONSOLIDATED"), r => r.CaseName);
            var ind = seeded(data.GetCasesLockedIn(from, to, group1, orderBy, "INDIVIDUAL"), r => r.CaseName);
            // Three cases consolidated against four INDIVIDUAL rows, so at least one of these
            // cases has more than one row when not consolidated.
            Assert.Equal(new[] { "Rpt Funded D", "Rpt Locked A", "Rpt Locked B" }, cons.Select(r => r.CaseName).OrderBy(n => n));
            Assert.Equal(4, ind.Count);
            var a = cons.Single(r => r.CaseNumber == 5001);
            Assert.Equal(150000, a.PremiumAmt);
            // Compared to six decimal places because the amounts are floating point; 6000 is 4% of
            // the 150000 premium.
            Assert.Equal(6000, a.Revenue, 6);
            // Delta keeps the 50% broker 3 did not have on the lock-in date.
            Assert.Equal(3000, a.DeltaCommission, 6);
            Assert.Equal("Ada Rptlocked", a.PrimaryContact);
            Assert.Equal(new DateTime(2019, 11, 5), a.LockInDate);

            // Passing "4" as the owner list instead of the group's ids leaves only the case of the
            // other group.
            var other = seeded(data.GetCasesLockedIn(from, to, "4", orderBy, "CONSOLIDATED"), r => r.CaseName);
            Assert.Equal("Rpt Locked C", other.Single().CaseName);
        }

        [Fact]
        public void OpenedPipelineAndActivelyWorkedFollowTheirDates()
        {
            var opened = seeded(data.GetCasesOpened(from, to, group1, orderBy, "CONSOLIDATED"), r => r.ClaimantName);
            Assert.Equal(2, opened.Count);
            // The individual listing is expected to hold one more seeded row than the consolidated
            // one over the same window.
            Assert.Equal(3, seeded(data.GetCasesOpened(from, to, group1, orderBy, "INDIVIDUAL"), r => r.ClaimantName).Count);
            Assert.Equal(150000, opened.Single(r => r.ClaimantName.StartsWith("Rptlocked")).Premium);

            var pipeline = seeded(data.GetPipeline(from, to, group1, orderBy, "CONSOLIDATED"), r => r.CaseName);
            Assert.Equal(new[] { "Rpt Locked A", "Rpt Locked B" }, pipeline.Select(r => r.CaseName));
            // Index 1 is the second case by name, because rows follow the orderBy ordering.
            Assert.Equal(90000, pipeline[1].LockInValue);

            // Tracked by users 3 and 2; the consolidated row adds the case worth once per benefit.
            var worked = seeded(data.GetCasesActivelyWorked(from, to, group1, orderBy, "CONSOLIDATED"), r => r.ClaimantName);
            Assert.Equal(2, worked.Count);
            // For owner 3 the expected consolidated value, 400000, is twice the 200000 of the
            // individual listing on the next line.
            Assert.Equal(400000, worked.Single(r => r.CaseOwner == 3).LockInValue);
            Assert.Equal(200000, seeded(data.GetCasesActivelyWorked(from, to, group1, orderBy, "INDIVIDUAL"), r => r.ClaimantName).Single(r => r.CaseOwner == 3).LockInValue);

            var first = seeded(data.GetFirstPayment(from, to, group1, orderBy, "CONSOLIDATED"), r => r.ClaimantName);
            Assert.Equal(150000, first.Single().LockInValue);
        }

        [Fact]
        public void FundedAndCommissionReportsUseTheRateInForce()
        {
            var funded = seeded(data.GetFundedCases(from, to, group1, orderBy, "CONSOLIDATED"), r => r.CaseName);
            Assert.Equal(new[] { "Rpt Funded D", "Rpt Locked A" }, funded.Select(r => r.CaseName));
            // The expected 640 for the first case by name is written as a difference, 1600 less
            // 960.
            Assert.Equal(1600 - 960, funded[0].BrokerComm, 6);
            // INDIVIDUAL gives a row for each premium, each with its own revenue.
            var ind = seeded(data.GetFundedCases(from, to, group1, orderBy, "INDIVIDUAL"), r => r.CaseName);
            Assert.Equal(new[] { "Rpt Funded D", "Rpt Locked A", "Rpt Locked A" }, ind.Select(r => r.CaseName));
            // Skipping the first row leaves the two rows of the second case; their gross
            // commissions are sorted before comparing because the case-name ordering does not fix
            // their order between themselves. Together they make 6000.
            Assert.Equal(new[] { 4000.0, 2000.0 }, ind.Skip(1).Select(r => r.GrossComm).OrderByDescending(g => g));

            // Broker 3 went from 50% to 60% on 2019-12-01; the commission came on 2019-12-10.
            var received = seeded(data.GetCommissionReceived(from, to, group1, orderBy, "CONSOLIDATED"), r => r.CaseName);
            Assert.Equal(2, received.Count);
            // The figure fits the same 6000 revenue: 2400 is the 40% left beside the 60% rate in
            // force when the commission came, where the lock-in delta of 3000 used 50%.
            Assert.Equal(2400, received.Single(r => r.CaseName == "Rpt Locked A").DeltaCommission, 6);
            Assert.Equal(new DateTime(2019, 12, 10), received.Single(r => r.CaseName == "Rpt Locked A").CommissionReceivedDate);

            // Replaces the shared static lookup table and refills it before the lost-cases report;
            // this change stays in place for later tests in the same process.
            ClassGeneral.CRDLookupTable = new System.Data.DataTable();
            new BRILETECLookup().FillLookupAll();
            var lost = seeded(data.GetCasesLost(from, to, group1, orderBy, "CONSOLIDATED"), r => r.ClaimantName);
            Assert.Equal(60000, lost.Single().LockInValue);
        }

        [Fact]
        public void LateAndDueReportsCountFromToday()
        {
            Assert.Equal("Rpt Locked B", seeded(data.GetLateFunding(from, to, group1, orderBy, "CONSOLIDATED"), r => r.CaseName).Single().CaseName);
            // A case with no circuit court set is still listed.
            CaseDialogTests.Sql(MyCon.dataBase.CRD, "UPDATE ms_cases SET circuit_court_id = NULL WHERE case_number = 5002");
            try
            {
                Assert.Equal("Rpt Locked B", seeded(data.GetLateFunding(from, to, group1, orderBy, "CONSOLIDATED"), r => r.CaseName).Single().CaseName);
            }
            finally
            {
                // Puts the seeded value 0 back whether or not the assertion passed, because every
                // test reads the same seeded cases.
                CaseDialogTests.Sql(MyCon.dataBase.CRD, "UPDATE ms_cases SET circuit_court_id = 0 WHERE case_number = 5002");
            }
            Assert.Equal("Rpt Late Commission", seeded(data.GetLateCommission(from, to, group1, orderBy, "CONSOLIDATED"), r => r.CaseName).Single().CaseName);
            Assert.Equal("Rpt Late Commission", seeded(data.GetLatePlolicies(from, to, group1, orderBy, "CONSOLIDATED"), r => r.CaseName).Single().CaseName);
            var due = seeded(data.GetCommissionDue(from, to, group1, orderBy, "INDIVIDUAL"), r => r.CaseName).Single();
            Assert.Equal("Rpt Commission Due", due.CaseName);
            // Compared with today rather than a fixed date, so this seeded funding date has to be
            // stored relative to the current day.
            Assert.Equal(DateTime.Today.AddDays(-10), due.FundingDate);

            // Funding ten days ahead: inside the default 30-day span, outside a 5-day one.
            var funding = seeded(data.GetFundingDue(from, to, group1, orderBy, "CONSOLIDATED", 0), r => r.CaseName);
            Assert.Equal(20000, funding.Single().CaseValue);
            // The last argument is the span in days; 0 on the call above and 5 here are the two
            // spans the comment above describes.
            Assert.Empty(seeded(data.GetFundingDue(from, to, group1, orderBy, "CONSOLIDATED", 5), r => r.CaseName));
        }

        [Fact]
        public void WindowShowsThePickedReportForTheGroup()
        {
            using (var frm = new frmBrokerReports())
            {
                frm.Show();
                T field<T>(string name) => (T)typeof(frmBrokerReports).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm);
                // The broker combo is expected to default to the same group id list the
                // constructor built.
                Assert.Equal("2,3", field<ComboBox>("cmbBroker").SelectedValue);
                field<ComboBox>("cmbReport").SelectedIndex = 0;
                // The two rows expected below for one case mean that this report and type choice
                // does not merge that case's rows.
                field<ComboBox>("cmbReportType").SelectedIndex = 1;
                field<DateTimePicker>("dtFrom").Value = from;
                field<DateTimePicker>("dtTo").Value = to;
                typeof(frmBrokerReports).GetMethod("btnShow_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { null, EventArgs.Empty });

                var grid = field<DataGridView>("gridReport");
                var names = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["CaseName"].Value.ToString()).ToList();
                Assert.Equal(2, names.Count(n => n == "Rpt Locked A"));
                // The case of the other group must be missing, because the window filters by the
                // group-1 list.
                Assert.DoesNotContain("Rpt Locked C", names);
            }
        }
    }
}
