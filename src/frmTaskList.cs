/*
 * Shows the signed-in user's tasks in a grid and lets the user open one or print them all. On
 * load, fillGrid clears the grid and adds one row for each row of the table that getUserTask
 * returns for ClassGeneral.userId, copying each field into its named cell by hand. Clicking a cell
 * in the View Task image column opens a case-task or a contact-task dialog, depending on which
 * hidden id cell holds text, and then reloads the grid. Print Report reads the cells back out of
 * the grid into a report table, so the printout matches what the grid shows at that moment.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GALVOMEX.Data;
using GALVOMEX.Reports;

namespace GALVOMEX
{
    public partial class frmTaskList : Form
    {

        public frmTaskList()
        {
            InitializeComponent();
        }

        private void frmTaskList_Load(object sender, EventArgs e)
        {
            // The grid is filled when the form first loads; after that it is refilled only after a
            // task dialog closes.
            fillGrid();
        }

        /// <summary>
        /// Rebuilds the grid from scratch on each call. Rows.Clear comes first so that a reload
        /// after a dialog does not add the tasks a second time. When getUserTask returns null, the
        /// grid is left empty.
        /// </summary>
        private void fillGrid()
        {
            gridTaskCal.Rows.Clear();
            ClassTaskCalander objTaskCalander = new ClassTaskCalander();
            DataTable dt = objTaskCalander.getUserTask(ClassGeneral.userId);
            if (dt != null)
            {
                foreach (DataRow oRow in dt.Rows)
                {
                    // Rows.Add(1) appends a single blank row. AllowUserToAddRows is false, so
                    // there is no placeholder row at the end, and the row just added is the last
                    // one, at Count - 1.
                    gridTaskCal.Rows.Add(1);
                    DataGridViewRow oGridRow = gridTaskCal.Rows[gridTaskCal.Rows.Count - 1];
                    // DateTime.MinValue stands for "no date". A database null turns into an empty
                    // string through ToString, so TryParse fails and leaves the value at MinValue;
                    // the cell then stays empty.
                    DateTime _dueDate = DateTime.MinValue;
                    if (oRow["task_due_date"] != null)
                    {
                        DateTime.TryParse(oRow["task_due_date"].ToString(), out _dueDate);
                    }
                    if (_dueDate != DateTime.MinValue)
                        oGridRow.Cells["colDueDate"].Value = _dueDate;
                    if (oRow["task_name"] != null)
                    {
                        oGridRow.Cells["colTaskName"].Value = oRow["task_name"].ToString();
                    }
                    if (oRow["caseName"] != null)
                    {
                        oGridRow.Cells["colCaseName"].Value = oRow["caseName"].ToString();
                    }
                    if (oRow["contactName"] != null)
                    {
                        oGridRow.Cells["colContactName"].Value = oRow["contactName"].ToString();
                    }
                    DateTime creationdate = DateTime.MinValue;
                    if (oRow["task_creation_date"] != null)
                    {
                        DateTime.TryParse(oRow["task_creation_date"].ToString(), out creationdate);
                    }
                    if (creationdate != DateTime.MinValue)
                    {
                        oGridRow.Cells["colFilingDate"].Value = creationdate.ToString("d");
                    }
                    if (oRow["task_priority"] != null)
                    {
                        oGridRow.Cells["colPriority"].Value = oRow["task_priority"].ToString();
                        // Only an exact, case-sensitive "High" colours the whole row red; any
                        // other value keeps the default colour.
                        if (oRow["task_priority"].ToString() == "High")
                        {
                            oGridRow.DefaultCellStyle.ForeColor = Color.Red;
                        }
                    }
                    if (oRow["task_desc"] != null)
                    {
                        oGridRow.Cells["colTaskDesc"].Value = oRow["task_desc"].ToString();
                    }
                    if (oRow["assignedBy"] != null)
                    {
                        oGridRow.Cells["colAssignedBy"].Value = oRow["assignedBy"].ToString();
                    }
                    if (oRow["taskType"] != null)
                    {
                        oGridRow.Cells["colTaskType"].Value = oRow["taskType"].ToString();
                    }
                    if (oRow["task_id"] != null)
                    {
                        oGridRow.Cells["colTaskId"].Value = oRow["task_id"].ToString();
                    }
                    // The click handler calls ToString on these id cells and compares the result
                    // with the empty string to choose a dialog. A database null reaches that test
                    // as an empty string.
                    if (oRow["case_id"] != null)
                    {
                        oGridRow.Cells["colCaseId"].Value = oRow["case_id"].ToString();
                    }
                    else
                    {
                        oGridRow.Cells["colCaseId"].Value = string.Empty;
                    }
                    if (oRow["contact_id"] != null)
                    {
                        oGridRow.Cells["colContactId"].Value = oRow["contact_id"].ToString();
                    }
                    else
                    {
                        oGridRow.Cells["colContactId"].Value = string.Empty;
                    }
                    if (oRow["task_id"] != null)
                    {
                        oGridRow.Cells["colTaskId"].Value = oRow["task_id"].ToString();
                    }
                    if (oRow["assignedTo"] != null)
                    {
                        oGridRow.Cells["colAssignedTo"].Value = oRow["assignedTo"].ToString();
                    }
                }
            }
        }

        private void gridTaskCal_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Shows a hand cursor only over the image column, which is the only column a click
            // acts on.
            if (gridTaskCal.Columns[e.ColumnIndex].Name == "colViewTask")
            {
                gridTaskCal.Cursor = Cursors.Hand;
            }
            else
            {
                gridTaskCal.Cursor = Cursors.Default;
            }
        }

        private void gridTaskCal_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative RowIndex means the header row was clicked, and those clicks are ignored.
            if (gridTaskCal.Rows.Count > 0 && e.RowIndex >= 0)
            {
                if (gridTaskCal.Columns[e.ColumnIndex].Name == "colViewTask")
                {
                    // taskId stays 0 if the hidden id text does not parse as an integer.
                    int taskId = 0;
                    if (gridTaskCal.Rows[e.RowIndex].Cells["colTaskId"].Value != null)
                    {
                        int.TryParse(gridTaskCal.Rows[e.RowIndex].Cells["colTaskId"].Value.ToString(), out taskId);
                        // The case dialog wins: if a row has both a case id and a contact id, only
                        // frmCaseTask opens. If both are empty, no dialog opens, but the grid is
                        // still reloaded.
                        if (gridTaskCal.Rows[e.RowIndex].Cells["colCaseId"].Value.ToString() != string.Empty)
                        {
                            frmCaseTask objCaseTask = new frmCaseTask();
                            objCaseTask.caseId = Convert.ToInt32(gridTaskCal.Rows[e.RowIndex].Cells["colCaseId"].Value);
                            objCaseTask.taskId = taskId;
                            // ShowDialog blocks until the dialog is closed, so the fillGrid call
                            // below runs after any changes made there and shows them.
                            objCaseTask.ShowDialog();
                        }
                        else if (gridTaskCal.Rows[e.RowIndex].Cells["colContactId"].Value.ToString() != string.Empty)
                        {
                            frmContactTask objContactTask = new frmContactTask();
                            objContactTask.contactId = Convert.ToInt32(gridTaskCal.Rows[e.RowIndex].Cells["colContactId"].Value);
                            objContactTask.taskId = taskId;
                            objContactTask.ShowDialog();
                        }
                        fillGrid();
                    }
                }
            }
        }

        /// <summary>
        /// Builds the report from the grid rather than from the database, so it contains exactly
        /// the rows that are currently loaded.
        /// </summary>
        private void kryptonButton1_Click(object sender, EventArgs e)
        {
            GALVOMEX.Reports.rptTasks reportTask = new rptTasks();
            QuoteReports.TaskDataDataTable dtTask = new QuoteReports.TaskDataDataTable();
            string taskDueDate = string.Empty;
            string taskName = string.Empty;
            string caseName = string.Empty;
            string fillingDate = string.Empty;
            string creationDate = string.Empty;
            string taskDesc = string.Empty;
            string assignedBy = string.Empty;
            string taskType = string.Empty;
            string taskId = string.Empty;
            string taskPriority = string.Empty;
            string contactName = string.Empty;
            // The reset at the start of each pass matters because these variables are shared
            // across every row.
            foreach (DataGridViewRow oRow in gridTaskCal.Rows)
            {
                // A cell left empty prints empty, not the previous task's value.
                taskDueDate = taskName = caseName = fillingDate = creationDate = taskDesc = assignedBy = taskType = taskId = taskPriority = contactName = string.Empty;
                if (oRow.Cells["colDueDate"].Value != null)
                {
                    // The due date cell holds a DateTime, so ToString gives the culture's full
                    // date and time, not the short "d" form that the grid displays.
                    taskDueDate = oRow.Cells["colDueDate"].Value.ToString();
                }
                if (oRow.Cells["colTaskName"].Value != null)
                {
                    taskName = oRow.Cells["colTaskName"].Value.ToString();
                }
                if (oRow.Cells["colCaseName"].Value != null)
                {
                    caseName = oRow.Cells["colCaseName"].Value.ToString();
                }
                if (oRow.Cells["colFilingDate"].Value != null)
                {
                    fillingDate = oRow.Cells["colFilingDate"].Value.ToString();
                }
                if (oRow.Cells["colFilingDate"].Value != null)
                {
                    creationDate = oRow.Cells["colFilingDate"].Value.ToString();
                }
                if (oRow.Cells["colTaskDesc"].Value != null)
                {
                    taskDesc = oRow.Cells["colTaskDesc"].Value.ToString();
                }
                if (oRow.Cells["colAssignedBy"].Value != null)
                {
                    assignedBy = oRow.Cells["colAssignedBy"].Value.ToString();
                }
                if (oRow.Cells["colTaskType"].Value != null)
                {
                    taskType = oRow.Cells["colTaskType"].Value.ToString();
                }
                if (oRow.Cells["colTaskId"].Value != null)
                {
                    taskId = oRow.Cells["colTaskId"].Value.ToString();
                }
                if (oRow.Cells["colPriority"].Value != null)
                {
                    taskPriority = oRow.Cells["colPriority"].Value.ToString();
                }
                if (oRow.Cells["colContactName"].Value != null)
                {
                    contactName = oRow.Cells["colContactName"].Value.ToString();
                }
                // The arguments are positional, so they must stay in the order of AddTaskDataRow's
                // parameters: due date, name, case, contact, filing date, priority, type,
                // description, assigned by, id.
                dtTask.AddTaskDataRow(taskDueDate, taskName, caseName, contactName, fillingDate, taskPriority, taskType, taskDesc, assignedBy, taskId);
            }
            reportTask.SetDataSource(dtTask);
            // The UserName report parameter is filled from ClassGeneral.userName, the same user
            // whose tasks filled the grid.
            reportTask.SetParameterValue("UserName", ClassGeneral.userName);
            frmReportViewer objViewer = new frmReportViewer();
            objViewer.report = reportTask;
            // Show opens the viewer without blocking, so the task list stays usable while the
            // report is open.
            objViewer.Show();
        }
    }
}
