/*
 * Opens frmMain as the agent (user 3) and checks the task calendar, the task list and the task
 * editing windows against tasks already in the database. The calendar tests switch cmbMode through
 * indexes 0, 1 and 2 and a searched date range, checking which tasks appear and that date header
 * rows sit between them. They also check that a view click opens the case or contact window and
 * that the export gives frmReportViewer task rows only. Get and Call come from CaseWindowRuleTests
 * through the static using, and Dispose closes every open form so that windows do not carry into
 * the next test.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GALVOMEX.Data;
using GALVOMEX.Reports;
using Xunit;
using static GALVOMEX.Tests.CaseWindowRuleTests;

namespace GALVOMEX.Tests
{
    /// <summary>The signed-in agent's task list and task calendar, on the seeded tasks.</summary>
    public class TaskWindowTests : IDisposable
    {
        /// <summary>
        /// Built for each test in the constructor; child windows use it as MdiParent, so
        /// MdiChildren shows what a click opened.
        /// </summary>
        private readonly frmMain main;

        public TaskWindowTests()
        {
            Assert.Equal(3, frmLogin.login("agent", "agent1"));
            main = new frmMain();
            main.Show();
        }

        public void Dispose()
        {
            // Copied with ToList because closing a form changes Application.OpenForms while it is
            // being enumerated.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Close();
        }

        /// <summary>
        /// Rows with a null colTaskId are date headers; they are skipped, so only task rows give
        /// values, in grid order.
        /// </summary>
        private static string[] taskNames(DataGridView grid, string column)
        {
            return grid.Rows.Cast<DataGridViewRow>().Where(r => r.Cells["colTaskId"].Value != null)
                .Select(r => r.Cells[column].Value.ToString()).ToArray();
        }

        [Fact]
        public void CalendarShowsEachWindowsTasksUnderDateHeaders()
        {
            frmTaskCal cal = new frmTaskCal { MdiParent = main };
            cal.Show();
            DataGridView grid = Get<DataGridView>(cal, "gridTaskCal");
            ComboBox mode = Get<ComboBox>(cal, "cmbMode");

            string[] daily = taskNames(grid, "colTaskName");
            Assert.Contains("Call the adjuster", daily);
            Assert.Contains("Welcome call", daily);
            Assert.DoesNotContain("Collect medical records", daily);
            // There is one header row per distinct due date; for example, tasks due on two dates
            // give two header rows.
            int headers = grid.Rows.Cast<DataGridViewRow>().Count(r => r.Cells["colTaskId"].Value == null);
            Assert.Equal(taskNames(grid, "colDueDate").Distinct().Count(), headers);

            mode.SelectedIndex = 1;
            string[] weekly = taskNames(grid, "colTaskName");
            Assert.Contains("Birthday card", weekly);
            Assert.Contains("Collect medical records", weekly);
            Assert.DoesNotContain("Review the closing documents", weekly);
            Assert.DoesNotContain("Lunch with the broker", weekly);

            mode.SelectedIndex = 2;
            string[] monthly = taskNames(grid, "colTaskName");
            Assert.Contains("Review the closing documents", monthly);
            Assert.Contains("Lunch with the broker", monthly);
            Assert.DoesNotContain("Call the claimant", monthly);

            // Dates are typed month first; a range from 9 to 11 days ahead leaves a single task.
            Get<Control>(cal, "txtFromDate").Text = DateTime.Today.AddDays(9).ToString("MM/dd/yyyy");
            Get<Control>(cal, "txtToDate").Text = DateTime.Today.AddDays(11).ToString("MM/dd/yyyy");
            Call(cal, "cmdSearch_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "Review the closing documents" }, taskNames(grid, "colTaskName"));
            Assert.Equal("Brooks Estate", taskNames(grid, "colCaseSource")[0]);
        }

        [Fact]
        public void CalendarPrintsTasksOnlyAndAHeaderRowOpensNothing()
        {
            frmTaskCal cal = new frmTaskCal { MdiParent = main };
            cal.Show();
            Get<ComboBox>(cal, "cmbMode").SelectedIndex = 1;
            DataGridView grid = Get<DataGridView>(cal, "gridTaskCal");

            int view = grid.Columns["colViewTask"].Index;
            // Row 0 is a date header, so clicking its view cell must open no contact window.
            Call(cal, "gridTaskCal_CellClick", null, new DataGridViewCellEventArgs(view, 0));
            Assert.DoesNotContain(main.MdiChildren, f => f is frmContactDetails);

            foreach (string name in new[] { "Call the adjuster", "Birthday card" })
            {
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["colTaskName"].Value == name);
                Call(cal, "gridTaskCal_CellClick", null, new DataGridViewCellEventArgs(view, row.Index));
            }
            // A task with a case opens frmCases for its colCaseId, and a task without one opens
            // frmContactDetails for its ColContactId.
            Assert.Contains(main.MdiChildren, f => f is frmCases && ((frmCases)f).caseId.ToString() == (string)grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["colTaskName"].Value == "Call the adjuster").Cells["colCaseId"].Value);
            Assert.Contains(main.MdiChildren, f => f is frmContactDetails && ((frmContactDetails)f).ContactId == Convert.ToInt32(grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["colTaskName"].Value == "Birthday card").Cells["ColContactId"].Value));

            Call(cal, "btnExport_Click", null, EventArgs.Empty);
            frmReportViewer viewer = Application.OpenForms.OfType<frmReportViewer>().Last();
            DataTable printed = (DataTable)viewer.report.DataSource;
            // The printed table holds exactly the task rows' ids in grid order, so the header rows
            // are left out.
            Assert.Equal(taskNames(grid, "colTaskId"), printed.Rows.Cast<DataRow>().Select(r => r["TaskId"].ToString()).ToArray());
            DataRow birthday = printed.Rows.Cast<DataRow>().Single(r => r["TaskName"].ToString() == "Birthday card");
            Assert.Equal("James Walker", birthday["Contact"]);
            // A contact task prints N/A as its case name and the contact's name under Contact, and
            // the UserName parameter carries the session user's name.
            Assert.Equal("N/A", birthday["CaseName"]);
            Assert.Equal("Alice Agent", viewer.report.DataDefinition.ParameterFields["UserName"].CurrentValue);
        }

        [Fact]
        public void TaskListShowsTheAgentsTasksAndPrintsThem()
        {
            frmTaskList list = new frmTaskList { MdiParent = main };
            list.Show();
            DataGridView grid = Get<DataGridView>(list, "gridTaskCal");
            DataGridViewRow welcome = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["colTaskName"].Value == "Welcome call");
            // A task with no case shows an empty string in colCaseId, not null.
            Assert.Equal(string.Empty, welcome.Cells["colCaseId"].Value);
            Assert.Equal("Robert Sterling", welcome.Cells["colContactName"].Value);
            Assert.DoesNotContain(grid.Rows.Cast<DataGridViewRow>(), r => (string)r.Cells["colTaskName"].Value == "Call the claimant");

            Call(list, "kryptonButton1_Click", null, EventArgs.Empty);
            DataTable printed = (DataTable)Application.OpenForms.OfType<frmReportViewer>().Last().report.DataSource;
            // The printed table has one row for each grid row.
            Assert.Equal(grid.Rows.Count, printed.Rows.Count);
            Assert.Contains(printed.Rows.Cast<DataRow>(), r => r["TaskName"].ToString() == "Welcome call" && r["Contact"].ToString() == "Robert Sterling");
        }

        [Fact]
        public void ATaskOpenedFromTheListIsChangedAndSaved()
        {
            // The task and its contact come from getUserTask(3), the same user id that the login
            // sets.
            DataRow seeded = new ClassTaskCalander().getUserTask(3).Rows.Cast<DataRow>().First(r => r["task_name"].ToString() == "Birthday card");
            int taskId = Convert.ToInt32(seeded["task_id"]);
            frmContactTask task = new frmContactTask { contactId = Convert.ToInt32(seeded["contact_id"]), taskId = taskId };
            task.Show();
            string description = "Card sent " + Guid.NewGuid().ToString("N").Substring(0, 6);
            // txtDescription and cmdSave_Click are looked up on frmCaseTask, the type that
            // declares them, because GetField and GetMethod with NonPublic do not return private
            // members of a base type.
            const System.Reflection.BindingFlags Any = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            ((Control)typeof(frmCaseTask).GetField("txtDescription", Any).GetValue(task)).Text = description;
            typeof(frmCaseTask).GetMethod("cmdSave_Click", Any).Invoke(task, new object[] { null, EventArgs.Empty });
            // A DialogResult of OK marks a successful save.
            Assert.Equal(DialogResult.OK, task.DialogResult);

            frmTaskList list = new frmTaskList { MdiParent = main };
            list.Show();
            DataGridViewRow row = Get<DataGridView>(list, "gridTaskCal").Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["colTaskId"].Value == taskId.ToString());
            Assert.Equal(description, row.Cells["colTaskDesc"].Value);
            // The list reloads with the new description, and the task still has no case.
            Assert.Equal(string.Empty, row.Cells["colCaseId"].Value);

            // Each of the agent's case tasks opens with its contact chosen among the case's, so it saves.
            foreach (DataRow caseTask in new ClassTaskCalander().getUserTask(3).Rows.Cast<DataRow>().Where(r => r["case_id"] != DBNull.Value))
            {
                frmCaseTask open = new frmCaseTask { caseId = Convert.ToInt32(caseTask["case_id"]), taskId = Convert.ToInt32(caseTask["task_id"]) };
                open.Show();
                // The contact combo must select the task's stored contact_id; Convert.ToString
                // turns a null SelectedValue into an empty string, so a missing selection fails
                // the comparison instead of throwing.
                Assert.Equal(caseTask["contact_id"].ToString(), Convert.ToString(((ComboBox)typeof(frmCaseTask).GetField("cmbContact", Any).GetValue(open)).SelectedValue));
                typeof(frmCaseTask).GetMethod("cmdSave_Click", Any).Invoke(open, new object[] { null, EventArgs.Empty });
                Assert.Equal(DialogResult.OK, open.DialogResult);
            }
        }
    }
}
