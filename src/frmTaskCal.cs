/*
 * Shows the tasks for ClassGeneral.userId in a grid grouped under due-date header rows, and lets
 * the user open the linked case or contact, or print the list. Picking a display mode calls
 * getTasks with a window around today; Load does this once by selecting the first entry. Search
 * instead sets useDates, so the next getTasks uses the two date boxes. getTasks fills the grid
 * cell by cell, and the click and print handlers tell header rows from task rows by an empty
 * colTaskId cell. The date boxes are checked and reshaped by their Validating and Validated
 * handlers before Search reads them.
 */
using ComponentFactory.Krypton.Toolkit;
using GALVOMEX.Data;
using GALVOMEX.Reports;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace GALVOMEX
{
    public partial class frmTaskCal : Form
    {
        /// <summary>
        /// Set by Search and cleared by getTasks once it has read the date boxes, so a typed range
        /// applies to one load only; the next mode change goes back to the window around today.
        /// </summary>
        bool useDates = false;
        public frmTaskCal()
        {
            InitializeComponent();
        }

        private void frmTaskCal_Load(object sender, EventArgs e)
        {
            // Moving the index from none to 0 raises SelectedIndexChanged, which runs the first
            // load with the Daily window.
            cmbMode.SelectedIndex = 0;
        }




        private void displayTask()
        {
            string tMode = string.Empty;

            switch (cmbMode.Text)
            {
                case "Daily":
                    tMode = "DAY"; break;
                case "Weekly":
                    tMode = "WEEK"; break;
                case "Monthly":
                    tMode = "MONTH"; break;
                default:
                    break;
            }

            ClassTaskCalander classTaskCalander = new ClassTaskCalander();
            DataTable tasksList = classTaskCalander.getTaskByUserId(ClassGeneral.userId, tMode);
            if (tasksList != null)
            {
                gridTaskCal.DataSource = tasksList;
            }
        }
        /// <summary>
        /// Works out a date window, asks ClassTaskCalander for the user's tasks in it, and rebuilds
        /// the grid row by row instead of binding it, so a styled header row can go before each new
        /// due day.
        /// </summary>
        private void getTasks()
        {
            string criteria = string.Empty;
            DateTime fromDate = DateTime.Now.Date;
            // These defaults stay in force when cmbMode.Text matches none of the cases.
            DateTime toDate = DateTime.Now.AddDays(1);
            switch (cmbMode.Text)
            {
                case "Daily":
                    criteria = "DAY";
                    // Daily runs from today's midnight to this time tomorrow: fromDate drops the
                    // time of day but toDate keeps it.
                    fromDate = DateTime.Now.Date;
                    toDate = DateTime.Now.AddDays(1);
                    break;
                case "Weekly":
                    criteria = "WEEK";
                    // Both ends keep the current time of day; 3 days back and 4 ahead make a 7-day
                    // span.
                    fromDate = DateTime.Now.AddDays(-3);
                    toDate = DateTime.Now.AddDays(4);
                    break;
                case "Monthly":
                    criteria = "MONTH";
                    // 15 days on each side, a 30-day span.
                    fromDate = DateTime.Now.AddDays(-15); ;
                    toDate = DateTime.Now.AddDays(15);
                    break;
                default:
                    break;
            }

            if (useDates)
            {
                // TryParse writes DateTime.MinValue into its target when the text does not parse;
                // cmdSearch_Click has already checked the order of the two dates.
                DateTime.TryParse(txtToDate.Text, out toDate);
                DateTime.TryParse(txtFromDate.Text, out fromDate);
                useDates = false;
            }

            ClassTaskCalander classTaskCalander = new ClassTaskCalander();
            DataTable tasksList = classTaskCalander.getUserTaskByUserId(ClassGeneral.userId, fromDate, toDate);
            if (tasksList != null)
            {
                // Removes the rows of an earlier call, since the grid is filled through Rows.Add
                // and not through DataSource.
                gridTaskCal.Rows.Clear();
                // The View column shows its report_go image in cells with no value, so header rows
                // get this shared blank 1x1 image and show no icon.
                Image emptyImage = new Bitmap(1, 1);
                // Day of the current group. It starts at MinValue, so the first task with a
                // parseable due date always opens a group.
                DateTime currDueDate = DateTime.MinValue;
                foreach (DataRow task in tasksList.Rows)
                {
                    gridTaskCal.Rows.Add(1);
                    // Count - 1 is the row just added because AllowUserToAddRows is off, so the
                    // grid has no trailing new-row placeholder.
                    DataGridViewRow row = gridTaskCal.Rows[gridTaskCal.Rows.Count - 1];

                    DateTime dueDate = DateTime.MinValue;
                    // An empty field comes back as DBNull, whose text is empty, so TryParse fails
                    // and dueDate stays MinValue; such a task at the top of the list matches the
                    // starting currDueDate and gets no header.
                    if (task["task_due_date"] != null)
                    {
                        DateTime.TryParse(task["task_due_date"].ToString(), out dueDate);
                    }
                    // A new day turns the row just added into a header and adds a second row for
                    // the task itself. Example: due days A, A, B give header A, task, task, header
                    // B, task, which is five rows. Only a change from the previous task's day
                    // starts a header, so a day that comes back later gets a second header.
                    if (!dueDate.Date.Equals(currDueDate.Date))
                    {
                        currDueDate = dueDate;
                        // Short date pattern of the current culture.
                        row.Cells["colDueDate"].Value = dueDate.ToString("d");
                        row.DefaultCellStyle.ForeColor = Color.Blue;
                        // DefaultCellStyle here styles only this header row.
                        row.DefaultCellStyle.Font = new Font("Tahoma", 10, FontStyle.Bold);
                        DataGridViewImageCell imgCell = (DataGridViewImageCell)row.Cells["colViewTask"];
                        imgCell.Value = emptyImage;
                        gridTaskCal.Rows.Add(1);
                        row = gridTaskCal.Rows[gridTaskCal.Rows.Count - 1];
                    }
                    // Task rows show their due date too, in the same short form.
                    row.Cells["colDueDate"].Value = dueDate.ToString("d");
                    if (task["task_name"] != null) { row.Cells["colTaskName"].Value = task["task_name"].ToString(); }
                    // Only this field gets a placeholder for DBNull; the other fields turn DBNull
                    // into empty text.
                    if (task["caseName"] != null && task["caseName"] != DBNull.Value) { row.Cells["colCaseSource"].Value = task["caseName"].ToString(); }
                    else { row.Cells["colCaseSource"].Value = "N/A"; }
                    // The cell stays null when there is no creation date, and the printout shows
                    // it empty.
                    if (task["task_creation_date"] != DBNull.Value) { row.Cells["colFilingDate"].Value = Convert.ToDateTime(task["task_creation_date"]).ToString("d"); }
                    // The priority goes in colCreationDate, whose header reads Priority.
                    if (task["task_priority"] != null) { row.Cells["colCreationDate"].Value = task["task_priority"].ToString(); }
                    if (task["task_desc"] != null) { row.Cells["colTaskDesc"].Value = task["task_desc"].ToString(); }
                    if (task["assignedBy"] != null) { row.Cells["colAssignedBy"].Value = task["assignedBy"].ToString(); }
                    if (task["taskType"] != null) { row.Cells["colTaskType"].Value = task["taskType"].ToString(); }
                    // Every task row gets a non-null value here, even if only an empty string.
                    // Header rows leave it null, and that is how the click and print handlers skip
                    // them.
                    if (task["task_id"] != null) { row.Cells["colTaskId"].Value = task["task_id"].ToString(); }
                    if (task["assignedTo"] != null) { row.Cells["colAssignedTo"].Value = task["assignedTo"].ToString(); }
                    // These hidden ids decide which window gridTaskCal_CellClick opens.
                    if (task["case_id"] != null) { row.Cells["colCaseId"].Value = task["case_id"].ToString(); }
                    if (task["contact_id"] != null) { row.Cells["ColContactId"].Value = task["contact_id"].ToString(); }
                    if (task["contactName"] != null) { row.Cells["colContactName"].Value = task["contactName"].ToString(); }
                }
            }
        }

        private void cmbMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each mode change reloads the grid with that mode's window.
            getTasks();
            gridTaskCal.Focus();
        }

        /// <summary>
        /// Opens the case behind a task row when its View cell is clicked, or the contact when the
        /// row has no positive case id, reusing an open window for the same id.
        /// </summary>
        private void gridTaskCal_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (gridTaskCal.Rows.Count > 0)
            {
                // Date header rows carry no task to open.
                if (e.RowIndex >= 0 && gridTaskCal.Columns[e.ColumnIndex].Name == "colViewTask" && gridTaskCal.Rows[e.RowIndex].Cells["colTaskId"].Value != null)
                {
                    // Stays 0 when the cell is empty or not numeric, and that sends the click to
                    // the contact branch.
                    int caseId = 0;
                    // The clicked row: with MultiSelect, SelectedRows[0] can be a row selected before.
                    if (gridTaskCal.Rows[e.RowIndex].Cells["colCaseId"].Value != null)
                    {
                        int.TryParse(gridTaskCal.Rows[e.RowIndex].Cells["colCaseId"].Value.ToString(), out caseId);
                    }

                    if (caseId > 0)
                    {
                        bool bCaseExists = false;
                        // MdiParent is read without a check, so this form must be shown as an MDI
                        // child. Open windows are matched by their Name string first and only then
                        // cast.
                        foreach (Form frm in this.MdiParent.MdiChildren)
                        {
                            if (frm.Name == "frmCases")
                            {
                                frmCases appForm = (frmCases)frm;
                                if (appForm.caseId == caseId)
                                {
                                    frm.Activate();
                                    bCaseExists = true;
                                    break;
                                }
                            }
                        }
                        if (!bCaseExists)
                        {
                            // A new case window shares this form's MDI parent and opens maximized.
                            frmCases frm = new frmCases();
                            frm.caseId = caseId;
                            frm.MdiParent = this.MdiParent;
                            frm.WindowState = FormWindowState.Maximized;
                            frm.Show();
                        }
                    }

                    else
                    {
                        // Stays 0 when the cell is empty or not numeric; the search and any new
                        // window then use 0.
                        int contactId = 0;
                        if (gridTaskCal.Rows[e.RowIndex].Cells["ColContactId"].Value != null)
                        {
                            int.TryParse(gridTaskCal.Rows[e.RowIndex].Cells["ColContactId"].Value.ToString(), out contactId);
                        }
                        bool bExists = false;
                        foreach (Form frm in this.MdiParent.MdiChildren)
                        {
                            if (frm.Name == "frmContactDetails")
                            {
                                frmContactDetails appForm = (frmContactDetails)frm;
                                if (appForm.ContactId == contactId)
                                {
                                    frm.Activate();
                                    bExists = true;
                                    break;
                                }
                            }
                        }
                        if (!bExists)
                        {
                            frmContactDetails frm = new frmContactDetails();
                            frm.ContactId = contactId;
                            frm.MdiParent = this.MdiParent;
                            frm.WindowState = FormWindowState.Maximized;
                            frm.Show();
                        }
                    }
                }
            }
        }

        private void gridTaskCal_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // The hand cursor marks the View column, the only column gridTaskCal_CellClick acts
            // on.
            if (gridTaskCal.Columns[e.ColumnIndex].Name == "colViewTask")
            {
                gridTaskCal.Cursor = Cursors.Hand;
            }
            else
            {
                gridTaskCal.Cursor = Cursors.Default;
            }
        }

        private void cmdSearch_Click(object sender, EventArgs e)
        {
            // Both boxes must be filled before the two dates are compared.
            if (txtFromDate.Text == string.Empty)
            {
                KryptonMessageBox.Show("Please enter From Date.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtFromDate.Focus();
            }
            else if (txtToDate.Text == string.Empty)
            {
                KryptonMessageBox.Show("Please enter To Date.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtToDate.Focus();
            }
            else
            {
                DateTime toDate = DateTime.MinValue, fromDate = DateTime.MinValue;
                // A box whose text does not parse leaves its date at DateTime.MinValue.
                DateTime.TryParse(txtFromDate.Text, out fromDate);
                DateTime.TryParse(txtToDate.Text, out toDate);
                // Equal dates are accepted.
                if (fromDate > toDate)
                {
                    KryptonMessageBox.Show("Start Date should be less then End Date.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    txtToDate.Focus();
                }
                else
                {
                    // The flag makes getTasks read the boxes instead of the mode window for this
                    // one call.
                    useDates = true;
                    getTasks();
                }
            }
        }

        /// <summary>
        /// Cancelling keeps focus in the box until ClassGeneral.isDate accepts the text. An empty
        /// box passes.
        /// </summary>
        private void txtFromDate_Validating(object sender, CancelEventArgs e)
        {
            if (txtFromDate.Text != string.Empty)
            {
                if (ClassGeneral.isDate(txtFromDate.Text))
                {
                    string dateString = txtFromDate.Text;
                    DateTime date;
                    DateTime.TryParse(dateString, out date);
                    // MinValue here means TryParse failed even though isDate accepted the text.
                    if (date == DateTime.MinValue)
                    {
                        if (dateString.Length == 8)
                        {
                            // Eight characters are split 2-2-4 with dashes, so MMDDYYYY becomes
                            // MM-DD-YYYY to match the mm/dd/yyyy label. The parse then uses the
                            // current culture.
                            dateString = dateString.Substring(0, 2) + "-" + dateString.Substring(2, 2) + "-" + dateString.Substring(4, 4);
                        }
                        DateTime.TryParse(dateString, out date);
                        // If the second parse also fails, the box shows DateTime.MinValue in short
                        // date form.
                        txtFromDate.Text = date.ToString("d");
                    }
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Validated follows Validating only when it was not cancelled, so this reshapes only text
        /// that passed the check above.
        /// </summary>
        private void txtFromDate_Validated(object sender, EventArgs e)
        {
            if (txtFromDate.Text != string.Empty)
            {
                txtFromDate.Text = ClassGeneral.getDateString(txtFromDate.Text);
            }
        }

        /// <summary>
        /// Same steps as txtFromDate_Validating, applied to the end date.
        /// </summary>
        private void txtToDate_Validating(object sender, CancelEventArgs e)
        {
            if (txtToDate.Text != string.Empty)
            {
                if (ClassGeneral.isDate(txtToDate.Text))
                {
                    string dateString = txtToDate.Text;
                    DateTime date;
                    DateTime.TryParse(dateString, out date);
                    if (date == DateTime.MinValue)
                    {
                        if (dateString.Length == 8)
                        {
                            dateString = dateString.Substring(0, 2) + "-" + dateString.Substring(2, 2) + "-" + dateString.Substring(4, 4);
                        }
                        DateTime.TryParse(dateString, out date);
                        txtToDate.Text = date.ToString("d");
                    }
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        private void txtToDate_Validated(object sender, EventArgs e)
        {
            if (txtToDate.Text != string.Empty)
            {
                txtToDate.Text = ClassGeneral.getDateString(txtToDate.Text);
            }
        }

        /// <summary>
        /// Builds the report's typed table from the grid's task rows and opens it in a report
        /// viewer.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            if (gridTaskCal.Rows.Count <= 1)
            {
                return;
            }
          
            rptTasks _rptTasks = new rptTasks();
            QuoteReports.TaskDataDataTable _taskData = new QuoteReports.TaskDataDataTable();
 
            // These are declared outside the loop and cleared for each row, so a row whose cell is
            // null prints that field empty.
            string DueDate = string.Empty, TaskName = string.Empty, CaseSource = string.Empty, FilingDate = string.Empty,
              CreationDate = string.Empty, TaskDescription = string.Empty, AssignedBy = string.Empty, TaskType = string.Empty,
              TaskID = string.Empty, DueTime = string.Empty, ContactName = string.Empty;
            foreach (DataGridViewRow row in gridTaskCal.Rows)
            {
                // Date header rows carry no task.
                if (row.Cells["colTaskId"].Value == null)
                    continue;
                // Reset for each row so that no value carries over from the previous task.
                DueDate = TaskName = CaseSource = FilingDate = CreationDate = TaskDescription = AssignedBy = TaskType = TaskID = DueTime = ContactName = string.Empty;
                if (row.Cells["colDueDate"].Value != null)
                    DueDate = row.Cells["colDueDate"].Value.ToString();
                if (row.Cells["colTaskName"].Value != null)
                    TaskName = row.Cells["colTaskName"].Value.ToString();
                if (row.Cells["colCaseSource"].Value != null)
                    CaseSource = row.Cells["colCaseSource"].Value.ToString();
                if (row.Cells["colFilingDate"].Value != null)
                    FilingDate = row.Cells["colFilingDate"].Value.ToString();
                if (row.Cells["colFilingDate"].Value != null)
                    FilingDate = row.Cells["colFilingDate"].Value.ToString();
                if (row.Cells["colTaskDesc"].Value != null)
                    TaskDescription = row.Cells["colTaskDesc"].Value.ToString();
                if (row.Cells["colAssignedBy"].Value != null)
                    AssignedBy = row.Cells["colAssignedBy"].Value.ToString();
                if (row.Cells["colTaskType"].Value != null)
                    TaskType = row.Cells["colTaskType"].Value.ToString();
                if (row.Cells["colTaskId"].Value != null)
                    TaskID = row.Cells["colTaskId"].Value.ToString();
                // The priority kept in colCreationDate is passed as the DueTime argument.
                if (row.Cells["colCreationDate"].Value != null)
                    DueTime = row.Cells["colCreationDate"].Value.ToString();
                if (row.Cells["colContactName"].Value != null)
                    ContactName = row.Cells["colContactName"].Value.ToString();

                // Arguments are matched by position, so their order must follow the column order
                // of TaskDataDataTable.
                _taskData.AddTaskDataRow(DueDate, TaskName, CaseSource, ContactName, FilingDate,
                  DueTime, TaskType, TaskDescription, AssignedBy, TaskID);
            }


            // The report reads the table built above, and UserName fills the report parameter of
            // that name.
            _rptTasks.SetDataSource(_taskData);
            _rptTasks.SetParameterValue("UserName", ClassGeneral.userName);

            frmReportViewer viewer = new frmReportViewer();
            viewer.report = _rptTasks;
            // Show is non-modal, so this form stays usable while the viewer is open.
            viewer.Show();          


        }
  

    }
}
