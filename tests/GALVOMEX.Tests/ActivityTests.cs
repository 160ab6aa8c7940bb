/*
 * Checks that a tracking record for a case update shows in the activity window's by-user and
 * by-form listings, each growing by one, and does not show in another user's listing. The window
 * is driven through reflection: a private combo index is set, the private show handler is invoked,
 * and the rows of the grid's bound DataTable are counted.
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
    public class ActivityTests
    {
        /// <summary>
        /// by is the combo index, with 0 and 1 giving the two listings used here; only rows for
        /// case 5001, action UPDATE and creator 3 are counted.
        /// </summary>
        static int rowsOf(frmActivity frm, int by)
        {
            T field<T>(string name) => (T)typeof(frmActivity).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm);
            field<ComboBox>("cmbBy").SelectedIndex = by;
            typeof(frmActivity).GetMethod("btnShow_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { null, EventArgs.Empty });
            var table = (DataTable)field<DataGridView>("gridActivity").DataSource;
            return table.Rows.Cast<DataRow>().Count(r => r["primary_column_value"].ToString() == "5001" && r["action_type"].ToString() == "UPDATE" && r["created_by"].ToString() == "3");
        }

        [Fact]
        public void CaseSaveTrackingIsReadBackByUserAndByForm()
        {
            ClassGeneral.userId = 3;
            using (var frm = new frmActivity())
            {
                frm.Show();
                int byUser = rowsOf(frm, 0), byForm = rowsOf(frm, 1);
                // As a case save records itself (frmCases' TrackUser is not in the build yet).
                new ClassTracking().InsertTrackingData(ClassTracking.form_name.case_form.ToString(), "case_number", 5001, "update");
                Assert.Equal(byUser + 1, rowsOf(frm, 0));
                Assert.Equal(byForm + 1, rowsOf(frm, 1));
            }
            // A fresh window as user 2 is expected to list none of user 3's rows in the by-user
            // listing.
            ClassGeneral.userId = 2;
            using (var frm = new frmActivity())
            {
                frm.Show();
                Assert.Equal(0, rowsOf(frm, 0));
            }
        }
    }
}
