/*
 * Exercises the login routine and the lookup data class against a live database, checking return
 * codes and the session values that ClassGeneral holds after a login. The login test also drives
 * frmMain's logout menu to show that the window closes with Retry and that the login history row
 * gains a logout time. The lookup test takes one inserted row through edit, lookup by value and
 * delete, then checks the refusals.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GALVOMEX.Data;
using Xunit;

namespace GALVOMEX.Tests
{
    public class LoginAndLookupTests
    {
        [Fact]
        public void LoginSetsTheSessionForAGoodLoginOnly()
        {
            // login returns -1 for an empty password, 0 for a wrong password or an unknown user,
            // and the user id on success; only the successful call fills the session fields
            // checked below.
            Assert.Equal(-1, frmLogin.login("agent", string.Empty));
            Assert.Equal(0, frmLogin.login("agent", "wrong"));
            Assert.Equal(0, frmLogin.login("nobody", "agent1"));

            Assert.Equal(3, frmLogin.login("agent", "agent1"));
            Assert.Equal(3, ClassGeneral.userId);
            Assert.Equal("Alice Agent", ClassGeneral.userName);
            Assert.Equal(ClassGeneral.userRoleType.AGENT, ClassGeneral.UserRole);
            Assert.Equal(1, ClassGeneral.userGroupId);
            // A successful login also writes a login history row and loads the CRD lookup table,
            // so updateLogoutTime has a row to stamp.
            Assert.True(ClassGeneral.loginHistoryId > 0);
            Assert.True(ClassGeneral.CRDLookupTable.Rows.Count > 0);
            Assert.True(new LoginHistory().updateLogoutTime());

            // File > Logout stamps this login's logout time and closes the main window with Retry,
            // which Program.Main answers with the login box.
            frmLogin.login("agent", "agent1");
            frmMain main = new frmMain();
            main.Show();
            CaseWindowRuleTests.Get<ToolStripMenuItem>(main, "mnuLogout").PerformClick();
            Assert.True(main.IsDisposed);
            Assert.Equal(DialogResult.Retry, main.DialogResult);
            // The menu click must have stamped logout_time for the current loginHistoryId, so the
            // column is no longer NULL.
            Assert.IsNotType<DBNull>(CaseDialogTests.Sql(MyCon.dataBase.CRD, "SELECT logout_time FROM ms_login_history WHERE login_history_id = @p0", ClassGeneral.loginHistoryId));

            // A second account checks that userGroupId follows the user now logged in and is not
            // left over from the earlier session.
            Assert.Equal(4, frmLogin.login("agent2", "agent2"));
            Assert.Equal(2, ClassGeneral.userGroupId);
        }

        [Fact]
        public void LookupRoundTrip()
        {
            BRILETECLookup lookup = new BRILETECLookup();
            // The random suffix keeps the value unique across runs, so Single below matches
            // exactly this row.
            string value = "Test " + Guid.NewGuid().ToString("N").Substring(0, 8);
            Assert.True(lookup.insertLookup(value, "Meaning", "TEST_TYPE"));
            DataRow row = lookup.getLookupAll().AsEnumerable().Single(r => r.Field<string>("lookup_value") == value);
            int id = row.Field<int>("lookup_id");

            Assert.True(lookup.editLookup(id, value + " edited", "Other", "TEST_TYPE"));
            row = lookup.getLookupAll().AsEnumerable().Single(r => r.Field<int>("lookup_id") == id);
            Assert.Equal(value + " edited", row.Field<string>("lookup_value"));
            Assert.Equal("Other", row.Field<string>("lookup_meaning"));

            // FillLookupAll runs before the by-type and by-value lookups so that they see the
            // edited value.
            lookup.FillLookupAll();
            Assert.Equal(id, lookup.getLookupIdByValue("TEST_TYPE", value + " edited"));
            // The first row returned for a type has an empty lookup_value ahead of the real
            // entries.
            Assert.Equal("", lookup.getLookupValuesByType("TEST_TYPE").Rows[0]["lookup_value"]);

            Assert.True(lookup.deleteLookup(id));
            Assert.DoesNotContain(lookup.getLookupAll().AsEnumerable(), r => r.Field<int>("lookup_id") == id);
            // An id of 0 and an empty value are both answered with false rather than an exception.
            Assert.False(lookup.deleteLookup(0));
            Assert.False(lookup.editLookup(id, string.Empty, "x", "TEST_TYPE"));
        }
    }
}
