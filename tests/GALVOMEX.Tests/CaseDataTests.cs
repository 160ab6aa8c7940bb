/*
 * Exercises the case data classes directly against the CRD database. It covers inserting, reading,
 * updating and deleting a case with its primary contact and checklist header, searching cases by
 * role, and per-claimant rated-age cells with the medical sent date. The crd helper runs a scalar
 * query on a connection of its own and closes it; it serves both for setup rows and for the counts
 * the classes are expected to match. Each test creates rows under a random tag or id and deletes
 * them at the end. The constructor fixes the culture and sets the static user id to 3, which the
 * search test changes.
 */
using System;
using System.Data;
using System.Globalization;
using System.Threading;
using GALVOMEX.Data;
using MySql.Data.MySqlClient;
using Xunit;

namespace GALVOMEX.Tests
{
    public class CaseDataTests
    {
        public CaseDataTests()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            ClassGeneral.userId = 3;
        }

        /// <summary>
        /// Returns the first column of the first row, or null when the query returns no rows, and
        /// closes the connection before returning.
        /// </summary>
        private static object crd(string sql)
        {
            MyCon mc = new MyCon(MyCon.dataBase.CRD);
            object o = new MySqlCommand(sql, mc.getConnection).ExecuteScalar();
            mc.closeConnection();
            return o;
        }

        /// <summary>
        /// Builds the lookup query by string concatenation; for a missing pair ExecuteScalar gives
        /// null, and Convert.ToInt32 turns that into 0 instead of throwing.
        /// </summary>
        private static int lookup(string type, string value)
        {
            return Convert.ToInt32(crd("select lookup_id from ms_lookup where lookup_type='" + type + "' and lookup_value='" + value + "'"));
        }

        /// <summary>
        /// Creates a case with fixed lookups and a fixed filing date, and returns the new case id;
        /// the search test passes contact 0.
        /// </summary>
        private static int newCase(string name, int owner, int contactId)
        {
            return new Cases().insertCaseInfo(name, "long " + name, "F-1", lookup("STATUS", "Open"), lookup("STAGE", "Prospect"),
                lookup("CASE_TYPE", "LOP"), lookup("SOURCES", "Web"), new DateTime(2024, 5, 6), "http://www.example.com", owner, 40,
                lookup("CASE_PRIORITY", "High"), contactId);
        }

        [Fact]
        public void InsertedCaseReadsBackWithItsPrimaryContactUntilDeleted()
        {
            // An eight-hex-digit suffix from a new Guid keeps names distinct across runs, so the
            // lname lookup below finds exactly one contact.
            string tag = "T" + Guid.NewGuid().ToString("N").Substring(0, 8);
            crd("insert into ms_contact (fname, lname, contact_type_id) values ('Tess', '" + tag + "', " + lookup("CONTACT_TYPE", "Claimant") + ")");
            int contactId = Convert.ToInt32(crd("select contact_id from ms_contact where lname='" + tag + "'"));
            Cases cases = new Cases();

            int caseId = newCase(tag, 4, contactId);
            Assert.True(caseId > 0);
            int caseNumber = cases.getCaseNumberById(caseId);
            // Only checked to be above 1000, since the number is assigned by the insert and not
            // passed in.
            Assert.True(caseNumber > 1000);

            DataRow r = cases.getCaseBasicInfo(caseId).Rows[0];
            Assert.Equal(caseNumber.ToString(), r["case_number"].ToString());
            Assert.Equal(tag, r["case_name"].ToString());
            Assert.Equal(new DateTime(2024, 5, 6), Convert.ToDateTime(r["filing_date"]));
            Assert.Equal("4", r["case_owner"].ToString());
            Assert.Equal(DBNull.Value, r["anticipated_lock_in_date"]);
            // The creator comes from the static user id 3 that the constructor set.
            Assert.Equal("Alice Agent", r["createdUser"].ToString());

            DataTable contacts = cases.getCaseContact(caseId);
            Assert.Single(contacts.Rows);
            Assert.Equal(contactId.ToString(), contacts.Rows[0]["contact_id"].ToString());
            Assert.Equal("Y", contacts.Rows[0]["primary_flag"].ToString());
            Assert.Equal("Tess " + tag, contacts.Rows[0]["name"].ToString());
            Assert.Equal("Claimant", contacts.Rows[0]["contact_type"].ToString());

            // The case id goes last; of the values after the priority, only the lock-in date is
            // read back.
            Assert.True(cases.updateCaseInfo(tag + "x", "", "", lookup("STATUS", "Open"), lookup("STAGE", "Funded"), lookup("CASE_TYPE", "LOP"),
                lookup("SOURCES", "Web"), new DateTime(2024, 5, 7), "", 4, 55, lookup("CASE_PRIORITY", "Low"), 1, 2, 3,
                new DateTime(2025, 1, 2), 4, 5, 6, caseId));
            r = cases.getCaseBasicInfo(caseId).Rows[0];
            Assert.Equal(new DateTime(2025, 1, 2), Convert.ToDateTime(r["anticipated_lock_in_date"].ToString()));
            Assert.Equal(lookup("STAGE", "Funded").ToString(), r["case_stage_id"].ToString());

            // A second checklist insert for the case updates its one row.
            CaseData cd = new CaseData();
            Assert.True(cd.insertLOPCaseHeaders(caseId, 100, true, false, false, false, false, false, false, false));
            Assert.True(cd.insertLOPCaseHeaders(caseId, 200, false, true, false, false, false, false, false, true));
            Assert.Equal(1L, Convert.ToInt64(crd("select count(*) from ms_lop_case_headers where case_id=" + caseId)));
            DataRow lop = cd.getLOPCaseHeaderInfo(caseId).Rows[0];
            // The expected values are those of the second call, with booleans stored as Y or N.
            Assert.Equal("200", lop["insurance_amount"].ToString());
            Assert.Equal("N", lop["funding_form_attorney"].ToString());
            Assert.Equal("Y", lop["eval_completed"].ToString());

            Assert.True(cases.deleteCase(caseId));
            Assert.Empty(cases.getCaseBasicInfo(caseId).Rows);
            // Deleting a case that is already gone is expected to return false.
            Assert.False(cases.deleteCase(caseId));
            crd("delete from ms_contact where contact_id=" + contactId);
        }

        [Fact]
        public void SearchCasesShowsOwnGroupOrAllCasesByRole()
        {
            string tag = "S" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // Users 2 and 3 share group 1; user 4 is alone in group 2.
            int[] ids = new int[3];
            // Creates one case for each of owners 3, 2 and 4, named as the tag followed by the
            // owner; the ids are kept for cleanup in the finally block.
            for (int i = 0; i < 3; i++)
                Assert.True((ids[i] = newCase(tag + new[] { 3, 2, 4 }[i], new[] { 3, 2, 4 }[i], 0)) > 0);
            Cases cases = new Cases();
            ClassGeneral.userRoleType saved = ClassGeneral.UnitRole;
            try
            {
                // As an agent, user 3 is expected to see only its own case, not the case of the
                // other user in its group.
                ClassGeneral.UnitRole = ClassGeneral.userRoleType.AGENT;
                DataTable low = cases.searchCases("CASE_NAME", tag + "%");
                Assert.Single(low.Rows);
                Assert.Equal(tag + "3", low.Rows[0]["case_name"].ToString());

                ClassGeneral.UnitRole = ClassGeneral.userRoleType.ADMIN;
                // As an admin, user 2 is expected to see both group-1 cases but not the case of
                // group 2.
                ClassGeneral.userId = 2;
                Assert.Equal(2, cases.searchCases("CASE_NAME", tag + "%").Rows.Count);

                ClassGeneral.UnitRole = ClassGeneral.userRoleType.EXECUTIVE;
                ClassGeneral.userId = 1;
                // An executive is expected to see all three cases, while a pattern that no case
                // name matches returns none.
                Assert.Equal(3, cases.searchCases("CASE_NAME", tag + "%").Rows.Count);
                Assert.Empty(cases.searchCases("CASE_NAME", tag + "9%").Rows);
            }
            finally
            {
                // Restores only the role; the user id is left as last set, and the constructor
                // resets it for the next test because xUnit builds a new instance per test.
                ClassGeneral.UnitRole = saved;
                foreach (int id in ids)
                    cases.deleteCase(id);
            }
        }

        [Fact]
        public void RatedAgeCellsAndMedicalSentDateAreSavedPerClaimant()
        {
            // Next(99999) gives 0 to 99998, so claimant ids fall between 900000 and 999998.
            int annuitantId = 900000 + new Random().Next(99999);
            // Each call opens a connection of its own; closed, they go back to the pool.
            int connections = Convert.ToInt32(crd("select count(*) from information_schema.processlist"));
            RatedAge ra = new RatedAge();
            Assert.False(ra.checkExistingClaimant(annuitantId));
            Assert.True(ra.insertClaimant(annuitantId, 1, DateTime.MinValue));
            Assert.True(ra.checkExistingClaimant(annuitantId));
            ra.insertClaimantRatedAgeEmpty(annuitantId, 1, DateTime.MinValue);
            // Called twice on purpose: the rows read back must still number one per company in
            // ms_company_list, so the second call adds no duplicates.
            ra.insertClaimantRatedAgeEmpty(annuitantId, 1, DateTime.MinValue);
            DataTable rows = ra.getRatedAgeListByCaseId(1, annuitantId);
            Assert.Equal(Convert.ToInt32(crd("select count(*) from ms_company_list")), rows.Rows.Count);

            // The first row's id picks the cell that the update calls below write to.
            ra.ClaimantRatedAgeId = Convert.ToInt32(rows.Rows[0]["claimant_company_id"]);
            ra.UpdateColumn = RatedAge.updateColumn.RevisedRatedAge1;
            ra.UpdateValue = "72";
            // Each call writes the column chosen by UpdateColumn with the text in UpdateValue; the
            // date below is given as month/day/year text.
            Assert.True(ra.updateClaimantRatedAgeAsync());
            ra.UpdateColumn = RatedAge.updateColumn.ExpirationDate;
            ra.UpdateValue = "03/04/2026";
            Assert.True(ra.updateClaimantRatedAgeAsync());
            DataRow r = ra.getRatedAgeListByCaseId(1, annuitantId).Rows[0];
            Assert.Equal("72", r["revised_rated_age1"].ToString());
            // Writing the revised column must leave rated_age empty.
            Assert.Equal(string.Empty, r["rated_age"].ToString());
            Assert.Equal(new DateTime(2026, 3, 4), Convert.ToDateTime(r["expiration_date"].ToString()));

            // A fresh RatedAge is used so that no state held by ra is involved; before any update,
            // DateTime.MinValue is expected.
            Assert.Equal(DateTime.MinValue, new RatedAge().getDateMedicalSent(annuitantId));
            Assert.True(ra.updateMedicalSentDate(annuitantId, 1, new DateTime(2025, 7, 8)));
            Assert.Equal(new DateTime(2025, 7, 8), new RatedAge().getDateMedicalSent(annuitantId));
            // The count may exceed the starting count by at most one, so the RatedAge calls above
            // are expected to leave no more connections open than that.
            Assert.True(Convert.ToInt32(crd("select count(*) from information_schema.processlist")) <= connections + 1);

            // Removes this claimant's rows so the random id leaves nothing behind.
            ra.deleteRatedAges(annuitantId);
            Assert.Empty(ra.getRatedAgeListByCaseId(1, annuitantId).Rows);
        }
    }
}
