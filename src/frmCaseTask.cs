/*
 * Creates or edits one task record through the Tasks data class. The Load handler fills the type,
 * status and assignee lists from lookup data and sets defaults for the assignee and priority. When
 * taskId is positive, it then reads the stored row over those defaults. Save reads the same
 * controls back, calls update or insert according to taskId, and closes the dialog only when the
 * data call returns true. The forContact flag is set by the frmContactTask constructor before Load
 * runs; it hides the contact picker and makes contactId the task's contact.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using GALVOMEX.Data;

namespace GALVOMEX
{
    /// <summary>
    /// Adds a task to a case (caseId; the task's contact is one of the case's contacts), or edits
    /// one (taskId). frmContactTask is the same window for a contact's task (contactId, no case).
    /// Closes with DialogResult.OK once the task is saved.
    /// </summary>
    public class frmCaseTask : KryptonForm
    {
        /// <summary>
        /// The caller sets these before showing the form, and Load and Save read them. A taskId
        /// above zero means edit; zero or less means insert.
        /// </summary>
        public int caseId;
        public int contactId;
        public int taskId;
        /// <summary>
        /// Only frmContactTask sets this, in its constructor, so the value is fixed before Load or
        /// Save read it.
        /// </summary>
        protected bool forContact = false;

        private KryptonPanel kryptonPanel1;
        private KryptonLabel lblTaskName;
        private KryptonTextBox txtTaskName;
        private KryptonLabel lblDescription;
        private KryptonTextBox txtDescription;
        private KryptonLabel lblContact;
        private KryptonComboBox cmbContact;
        private KryptonLabel lblTaskType;
        private KryptonComboBox cmbTaskType;
        private KryptonLabel lblStatus;
        private KryptonComboBox cmbStatus;
        private KryptonLabel lblPriority;
        private KryptonComboBox cmbPriority;
        private KryptonLabel lblAssignedTo;
        private KryptonComboBox cmbAssignedTo;
        private KryptonLabel lblDueDate;
        private KryptonDateTimePicker dtpDueDate;
        private KryptonLabel lblPercent;
        private NumericUpDown nudPercent;
        private KryptonCheckBox chkCompleted;
        private KryptonDateTimePicker dtpCompletionDate;
        private KryptonButton cmdSave;
        private KryptonButton cmdCancel;
        private IContainer components = null;

        public frmCaseTask()
        {
            InitializeComponent();
        }

        /// <summary>
        /// DisplayMember and ValueMember are assigned before DataSource, so the combo binds with
        /// its columns already chosen.
        /// </summary>
        private static void bindCombo(ComboBox combo, DataTable table, string displayMember, string valueMember)
        {
            combo.DisplayMember = displayMember;
            combo.ValueMember = valueMember;
            combo.DataSource = table;
        }

        private void frmCaseTask_Load(object sender, EventArgs e)
        {
            BRILETECLookup lookup = new BRILETECLookup();
            bindCombo(cmbTaskType, lookup.getLookupValuesByType("TASK_TYPE"), "lookup_value", "lookup_id");
            bindCombo(cmbStatus, lookup.getLookupValuesByType("TASK_STATUS"), "lookup_value", "lookup_id");
            bindCombo(cmbAssignedTo, new UserGroups().getUsersByGroupId(ClassGeneral.userGroupId), "name", "user_id");
            // Defaults the assignee to the current user id; Load overwrites this when editing.
            cmbAssignedTo.SelectedValue = ClassGeneral.userId;
            // Index 1 is "Medium" in the designer's High, Medium, Low list.
            cmbPriority.SelectedIndex = 1;

            // A contact task belongs to the contact itself; a case task to one of the case's contacts.
            lblContact.Visible = cmbContact.Visible = !forContact;
            if (!forContact)
            {
                bindCombo(cmbContact, new Cases().getCaseContactForCombobox(caseId), "name", "contact_id");
            }

            // Editing: the stored row replaces the defaults set above. If no row comes back, the
            // defaults stay, and Save still calls update for this taskId.
            if (taskId > 0)
            {
                DataTable dt = new Tasks().getTaskById(taskId);
                if (dt != null && dt.Rows.Count > 0)
                {
                    DataRow row = dt.Rows[0];
                    txtTaskName.Text = row["task_name"].ToString();
                    txtDescription.Text = row["task_desc"].ToString();
                    cmbTaskType.SelectedValue = row["task_type_id"];
                    int statusId;
                    // The status is parsed to an int before it is selected; a value that does not
                    // parse leaves statusId at 0.
                    int.TryParse(row["task_status"].ToString(), out statusId);
                    cmbStatus.SelectedValue = statusId;
                    // Priority is stored as text, so setting Text selects the matching High,
                    // Medium or Low item.
                    cmbPriority.Text = row["task_priority"].ToString();
                    cmbAssignedTo.SelectedValue = row["assigned_to"];
                    if (!forContact)
                        cmbContact.SelectedValue = row["contact_id"];
                    // These two columns must not be null, because Convert.ToDateTime and
                    // Convert.ToInt32 throw on DBNull. nudPercent keeps its default range of 0 to
                    // 100, so a larger stored value throws when it is assigned.
                    dtpDueDate.Value = Convert.ToDateTime(row["task_due_date"]);
                    nudPercent.Value = Convert.ToInt32(row["percentage_complete"]);
                    // A null completion date means the task is not completed. Checking the box
                    // here fires CheckedChanged, which enables the completion date picker.
                    chkCompleted.Checked = row["task_completion_date"] != DBNull.Value;
                    if (chkCompleted.Checked)
                        dtpCompletionDate.Value = Convert.ToDateTime(row["task_completion_date"]);
                }
            }
        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            Tasks tasks = new Tasks();
            // For a case task, the contact comes from the picker. If nothing is selected,
            // SelectedValue is null and Convert.ToInt32 returns 0.
            int taskContactId = forContact ? contactId : Convert.ToInt32(cmbContact.SelectedValue);
            int assignedTo = Convert.ToInt32(cmbAssignedTo.SelectedValue);
            int statusId = Convert.ToInt32(cmbStatus.SelectedValue);
            int taskTypeId = Convert.ToInt32(cmbTaskType.SelectedValue);
            bool saved;
            if (taskId > 0)
            {
                // The completion picker's value is passed even when the box is unchecked;
                // chkCompleted.Checked travels with it.
                saved = tasks.updateTask(txtTaskName.Text.Trim(), txtDescription.Text.Trim(), cmbPriority.Text, assignedTo, dtpDueDate.Value,
                    dtpCompletionDate.Value, caseId, statusId, (int)nudPercent.Value, taskContactId, taskTypeId, chkCompleted.Checked, taskId, forContact);
            }
            else
            {
                saved = tasks.insertTask(txtTaskName.Text.Trim(), txtDescription.Text.Trim(), cmbPriority.Text, assignedTo, dtpDueDate.Value,
                    dtpCompletionDate.Value, caseId, statusId, (int)nudPercent.Value, taskContactId, taskTypeId, ClassGeneral.CRD_SOFTWARE_ID, chkCompleted.Checked, forContact);
            }

            // Only a true result sets DialogResult.OK, so the caller can tell a saved task from a
            // cancelled or closed one.
            if (saved)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                KryptonMessageBox.Show("The task was not saved. Please enter its name and description and choose its contact, type, status and assignee.", "TASK", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// The designer starts the completion date disabled; this handler keeps it editable only
        /// while the box is checked.
        /// </summary>
        private void chkCompleted_CheckedChanged(object sender, EventArgs e)
        {
            dtpCompletionDate.Enabled = chkCompleted.Checked;
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            // Leaves DialogResult unset here; Escape also reaches this handler because the button
            // is the form's CancelButton.
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.kryptonPanel1 = new KryptonPanel();
            this.lblTaskName = new KryptonLabel();
            this.txtTaskName = new KryptonTextBox();
            this.lblDescription = new KryptonLabel();
            this.txtDescription = new KryptonTextBox();
            this.lblContact = new KryptonLabel();
            this.cmbContact = new KryptonComboBox();
            this.lblTaskType = new KryptonLabel();
            this.cmbTaskType = new KryptonComboBox();
            this.lblStatus = new KryptonLabel();
            this.cmbStatus = new KryptonComboBox();
            this.lblPriority = new KryptonLabel();
            this.cmbPriority = new KryptonComboBox();
            this.lblAssignedTo = new KryptonLabel();
            this.cmbAssignedTo = new KryptonComboBox();
            this.lblDueDate = new KryptonLabel();
            this.dtpDueDate = new KryptonDateTimePicker();
            this.lblPercent = new KryptonLabel();
            this.nudPercent = new NumericUpDown();
            this.chkCompleted = new KryptonCheckBox();
            this.dtpCompletionDate = new KryptonDateTimePicker();
            this.cmdSave = new KryptonButton();
            this.cmdCancel = new KryptonButton();
            this.kryptonPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.AddRange(new Control[] {
                this.lblTaskName, this.txtTaskName, this.lblDescription, this.txtDescription, this.lblContact, this.cmbContact,
                this.lblTaskType, this.cmbTaskType, this.lblStatus, this.cmbStatus, this.lblPriority, this.cmbPriority,
                this.lblAssignedTo, this.cmbAssignedTo, this.lblDueDate, this.dtpDueDate, this.lblPercent, this.nudPercent,
                this.chkCompleted, this.dtpCompletionDate, this.cmdSave, this.cmdCancel });
            this.kryptonPanel1.Dock = DockStyle.Fill;
            this.kryptonPanel1.Name = "kryptonPanel1";
            // 
            // lblTaskName, txtTaskName
            // 
            this.lblTaskName.Location = new Point(12, 15);
            this.lblTaskName.Name = "lblTaskName";
            this.lblTaskName.Values.Text = "Task Name";
            this.txtTaskName.Location = new Point(110, 12);
            this.txtTaskName.MaxLength = 200;
            this.txtTaskName.Name = "txtTaskName";
            this.txtTaskName.Size = new Size(370, 20);
            this.txtTaskName.TabIndex = 0;
            // 
            // lblDescription, txtDescription
            // 
            this.lblDescription.Location = new Point(12, 45);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Values.Text = "Description";
            this.txtDescription.Location = new Point(110, 42);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ScrollBars = ScrollBars.Vertical;
            this.txtDescription.Size = new Size(370, 80);
            this.txtDescription.TabIndex = 1;
            // 
            // lblContact, cmbContact
            // 
            this.lblContact.Location = new Point(12, 135);
            this.lblContact.Name = "lblContact";
            this.lblContact.Values.Text = "Contact";
            this.cmbContact.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbContact.Location = new Point(110, 132);
            this.cmbContact.Name = "cmbContact";
            this.cmbContact.Size = new Size(200, 21);
            this.cmbContact.TabIndex = 2;
            // 
            // lblTaskType, cmbTaskType
            // 
            this.lblTaskType.Location = new Point(12, 165);
            this.lblTaskType.Name = "lblTaskType";
            this.lblTaskType.Values.Text = "Task Type";
            this.cmbTaskType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbTaskType.Location = new Point(110, 162);
            this.cmbTaskType.Name = "cmbTaskType";
            this.cmbTaskType.Size = new Size(200, 21);
            this.cmbTaskType.TabIndex = 3;
            // 
            // lblStatus, cmbStatus
            // 
            this.lblStatus.Location = new Point(12, 195);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Values.Text = "Status";
            this.cmbStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbStatus.Location = new Point(110, 192);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new Size(200, 21);
            this.cmbStatus.TabIndex = 4;
            // 
            // lblPriority, cmbPriority
            // 
            this.lblPriority.Location = new Point(12, 225);
            this.lblPriority.Name = "lblPriority";
            this.lblPriority.Values.Text = "Priority";
            this.cmbPriority.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbPriority.Items.AddRange(new object[] { "High", "Medium", "Low" });
            this.cmbPriority.Location = new Point(110, 222);
            this.cmbPriority.Name = "cmbPriority";
            this.cmbPriority.Size = new Size(200, 21);
            this.cmbPriority.TabIndex = 5;
            // 
            // lblAssignedTo, cmbAssignedTo
            // 
            this.lblAssignedTo.Location = new Point(12, 255);
            this.lblAssignedTo.Name = "lblAssignedTo";
            this.lblAssignedTo.Values.Text = "Assigned To";
            this.cmbAssignedTo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbAssignedTo.Location = new Point(110, 252);
            this.cmbAssignedTo.Name = "cmbAssignedTo";
            this.cmbAssignedTo.Size = new Size(200, 21);
            this.cmbAssignedTo.TabIndex = 6;
            // 
            // lblDueDate, dtpDueDate
            // 
            this.lblDueDate.Location = new Point(12, 285);
            this.lblDueDate.Name = "lblDueDate";
            this.lblDueDate.Values.Text = "Due Date";
            this.dtpDueDate.Format = DateTimePickerFormat.Short;
            this.dtpDueDate.Location = new Point(110, 282);
            this.dtpDueDate.Name = "dtpDueDate";
            this.dtpDueDate.Size = new Size(120, 21);
            this.dtpDueDate.TabIndex = 7;
            // 
            // lblPercent, nudPercent
            // 
            this.lblPercent.Location = new Point(12, 315);
            this.lblPercent.Name = "lblPercent";
            this.lblPercent.Values.Text = "% Complete";
            this.nudPercent.Location = new Point(110, 312);
            this.nudPercent.Name = "nudPercent";
            this.nudPercent.Size = new Size(60, 20);
            this.nudPercent.TabIndex = 8;
            // 
            // chkCompleted, dtpCompletionDate
            // 
            this.chkCompleted.Location = new Point(12, 343);
            this.chkCompleted.Name = "chkCompleted";
            this.chkCompleted.Size = new Size(95, 20);
            this.chkCompleted.TabIndex = 9;
            this.chkCompleted.Values.Text = "Completed";
            this.chkCompleted.CheckedChanged += new EventHandler(this.chkCompleted_CheckedChanged);
            this.dtpCompletionDate.Enabled = false;
            this.dtpCompletionDate.Format = DateTimePickerFormat.Short;
            this.dtpCompletionDate.Location = new Point(110, 342);
            this.dtpCompletionDate.Name = "dtpCompletionDate";
            this.dtpCompletionDate.Size = new Size(120, 21);
            this.dtpCompletionDate.TabIndex = 10;
            // 
            // cmdSave, cmdCancel
            // 
            this.cmdSave.Location = new Point(304, 380);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new Size(85, 26);
            this.cmdSave.TabIndex = 11;
            this.cmdSave.Values.Text = "Save";
            this.cmdSave.Click += new EventHandler(this.cmdSave_Click);
            this.cmdCancel.Location = new Point(395, 380);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(85, 26);
            this.cmdCancel.TabIndex = 12;
            this.cmdCancel.Values.Text = "Cancel";
            this.cmdCancel.Click += new EventHandler(this.cmdCancel_Click);
            // 
            // frmCaseTask
            // 
            this.CancelButton = this.cmdCancel;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(494, 418);
            this.Controls.Add(this.kryptonPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCaseTask";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "TASK";
            this.Load += new EventHandler(this.frmCaseTask_Load);
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// The task window for a contact's own task: the same code as frmCaseTask, with no case.
    /// </summary>
    public class frmContactTask : frmCaseTask
    {
        public frmContactTask()
        {
            // This is set in the constructor so it is already true when the inherited Load handler
            // reads it. Only Name changes; the caption stays "TASK".
            forContact = true;
            this.Name = "frmContactTask";
        }
    }
}
