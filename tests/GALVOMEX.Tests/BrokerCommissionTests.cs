/*
 * Saves a commission rate through the broker commission window, then reads back the broker grid,
 * the history grid and the history query. The static session (user 2, group 1, admin role) is set
 * first, and the history count is taken before the window opens. The test then selects the first
 * broker row, types a rate and invokes the private save handler through reflection.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GALVOMEX.Data;
using Xunit;

namespace GALVOMEX.Tests
{
    public class BrokerCommissionTests
    {
        [Fact]
        public void SavedCommissionIsListedAndOpensTheHistory()
        {
            ClassGeneral.userId = 2;
            ClassGeneral.userGroupId = 1;
            ClassGeneral.UnitRole = ClassGeneral.userRoleType.ADMIN;
            // Counted before the save so the test can expect exactly one new history row, whatever
            // earlier runs left behind.
            int before = new UserCommission().getBrokerCommissionHistory(2).Rows.Count;
            using (var frm = new frmBrokerCommission())
            {
                frm.Show();
                T field<T>(string name) => (T)typeof(frmBrokerCommission).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm);
                var brokers = field<DataGridView>("gridBrokers");
                // Group 1 without its manager: Adam Admin (2) and Alice Agent (3).
                Assert.Equal(new[] { "2", "3" }, brokers.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["user_id"].Value.ToString()));
                // Setting CurrentCell selects the row the save handler acts on; row 0 is user 2,
                // the same user whose history was counted above.
                brokers.CurrentCell = brokers.Rows[0].Cells["name"];
                field<TextBox>("txtCommission").Text = "42.5";
                typeof(frmBrokerCommission).GetMethod("btnSave_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { null, EventArgs.Empty });

                Assert.Equal("42.5", brokers.CurrentRow.Cells["commission"].Value.ToString());
                var history = (DataTable)field<DataGridView>("gridHistory").DataSource;
                Assert.Equal(before + 1, history.Rows.Count);
                Assert.Equal(42.5, Convert.ToDouble(history.Rows[0]["commission"]));
                Assert.Equal(DateTime.Today, Convert.ToDateTime(history.Rows[0]["start_date"]));
                Assert.Equal("Adam Admin", history.Rows[0]["changed_by"]);
                // The rate it replaces ends today.
                Assert.Equal(DateTime.Today, Convert.ToDateTime(history.Rows[1]["end_date"]));
            }
            // A zero rate for the same user is expected to be refused.
            Assert.False(new UserCommission().saveCommission(2, 0));
        }
    }
}
