namespace GALVOMEX
{
    partial class frmTaskList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTaskList));
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.lblDetailsFor = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonGroupBox1 = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.kryptonButton1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.gridTaskCal = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.colViewTask = new System.Windows.Forms.DataGridViewImageColumn();
            this.colDueDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTaskName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCaseName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colContactName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFilingDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPriority = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTaskDesc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAssignedBy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTaskType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTaskId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCaseId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colContactId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAssignedTo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1.Panel)).BeginInit();
            this.kryptonGroupBox1.Panel.SuspendLayout();
            this.kryptonGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridTaskCal)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.lblDetailsFor);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonPanel1.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Blue;
            this.kryptonPanel1.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridLarge;
            this.kryptonPanel1.Size = new System.Drawing.Size(885, 35);
            this.kryptonPanel1.TabIndex = 4;
            // 
            // lblDetailsFor
            // 
            this.lblDetailsFor.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitlePanel;
            this.lblDetailsFor.Location = new System.Drawing.Point(9, 3);
            this.lblDetailsFor.Name = "lblDetailsFor";
            this.lblDetailsFor.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Blue;
            this.lblDetailsFor.Size = new System.Drawing.Size(87, 29);
            this.lblDetailsFor.TabIndex = 0;
            this.lblDetailsFor.Values.Text = "Task List";
            // 
            // kryptonGroupBox1
            // 
            this.kryptonGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonGroupBox1.Location = new System.Drawing.Point(0, 35);
            this.kryptonGroupBox1.Name = "kryptonGroupBox1";
            // 
            // kryptonGroupBox1.Panel
            // 
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonButton1);
            this.kryptonGroupBox1.Size = new System.Drawing.Size(885, 41);
            this.kryptonGroupBox1.TabIndex = 5;
            this.kryptonGroupBox1.Values.Heading = "";
            // 
            // kryptonButton1
            // 
            this.kryptonButton1.Location = new System.Drawing.Point(10, 3);
            this.kryptonButton1.Name = "kryptonButton1";
            this.kryptonButton1.Size = new System.Drawing.Size(110, 25);
            this.kryptonButton1.TabIndex = 0;
            this.kryptonButton1.Values.Text = "Print Report";
            this.kryptonButton1.Click += new System.EventHandler(this.kryptonButton1_Click);
            // 
            // gridTaskCal
            // 
            this.gridTaskCal.AllowUserToAddRows = false;
            this.gridTaskCal.AllowUserToDeleteRows = false;
            this.gridTaskCal.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colViewTask,
            this.colDueDate,
            this.colTaskName,
            this.colCaseName,
            this.colContactName,
            this.colFilingDate,
            this.colPriority,
            this.colTaskDesc,
            this.colAssignedBy,
            this.colTaskType,
            this.colTaskId,
            this.colCaseId,
            this.colContactId,
            this.colAssignedTo});
            this.gridTaskCal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridTaskCal.Location = new System.Drawing.Point(0, 76);
            this.gridTaskCal.Name = "gridTaskCal";
            this.gridTaskCal.RowHeadersVisible = false;
            this.gridTaskCal.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridTaskCal.Size = new System.Drawing.Size(885, 328);
            this.gridTaskCal.StateCommon.Background.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.gridTaskCal.StateCommon.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.gridTaskCal.TabIndex = 6;
            this.gridTaskCal.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridTaskCal_CellClick);
            this.gridTaskCal.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridTaskCal_CellMouseEnter);
            // 
            // colViewTask
            // 
            this.colViewTask.HeaderText = "View Task";
            this.colViewTask.Image = global::GALVOMEX.Properties.Resources.report_go;
            this.colViewTask.Name = "colViewTask";
            this.colViewTask.ReadOnly = true;
            this.colViewTask.Width = 65;
            // 
            // colDueDate
            // 
            this.colDueDate.DataPropertyName = "task_due_date";
            dataGridViewCellStyle1.Format = "d";
            dataGridViewCellStyle1.NullValue = null;
            this.colDueDate.DefaultCellStyle = dataGridViewCellStyle1;
            this.colDueDate.HeaderText = "Due Date";
            this.colDueDate.Name = "colDueDate";
            this.colDueDate.ReadOnly = true;
            // 
            // colTaskName
            // 
            this.colTaskName.DataPropertyName = "task_name";
            this.colTaskName.HeaderText = "Task Name";
            this.colTaskName.Name = "colTaskName";
            // 
            // colCaseName
            // 
            this.colCaseName.DataPropertyName = "caseName";
            this.colCaseName.HeaderText = "Case Name";
            this.colCaseName.Name = "colCaseName";
            this.colCaseName.ReadOnly = true;
            this.colCaseName.Width = 150;
            // 
            // colContactName
            // 
            this.colContactName.DataPropertyName = "contactName";
            this.colContactName.HeaderText = "Contact Name";
            this.colContactName.Name = "colContactName";
            this.colContactName.ReadOnly = true;
            this.colContactName.Width = 150;
            // 
            // colFilingDate
            // 
            this.colFilingDate.DataPropertyName = "task_creation_date";
            this.colFilingDate.HeaderText = "Filing Date";
            this.colFilingDate.Name = "colFilingDate";
            this.colFilingDate.ReadOnly = true;
            // 
            // colPriority
            // 
            this.colPriority.DataPropertyName = "task_priority";
            this.colPriority.HeaderText = "Priority";
            this.colPriority.Name = "colPriority";
            this.colPriority.ReadOnly = true;
            // 
            // colTaskDesc
            // 
            this.colTaskDesc.DataPropertyName = "task_desc";
            this.colTaskDesc.HeaderText = "Task Description";
            this.colTaskDesc.Name = "colTaskDesc";
            this.colTaskDesc.ReadOnly = true;
            this.colTaskDesc.Width = 200;
            // 
            // colAssignedBy
            // 
            this.colAssignedBy.DataPropertyName = "assignedBy";
            this.colAssignedBy.HeaderText = "Assigned By";
            this.colAssignedBy.Name = "colAssignedBy";
            this.colAssignedBy.ReadOnly = true;
            this.colAssignedBy.Width = 150;
            // 
            // colTaskType
            // 
            this.colTaskType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colTaskType.DataPropertyName = "taskType";
            this.colTaskType.HeaderText = "Task Type";
            this.colTaskType.Name = "colTaskType";
            this.colTaskType.ReadOnly = true;
            // 
            // colTaskId
            // 
            this.colTaskId.DataPropertyName = "task_id";
            this.colTaskId.HeaderText = "TaskId";
            this.colTaskId.Name = "colTaskId";
            this.colTaskId.ReadOnly = true;
            this.colTaskId.Visible = false;
            // 
            // colCaseId
            // 
            this.colCaseId.DataPropertyName = "case_id";
            this.colCaseId.HeaderText = "caseId";
            this.colCaseId.Name = "colCaseId";
            this.colCaseId.ReadOnly = true;
            this.colCaseId.Visible = false;
            // 
            // colContactId
            // 
            this.colContactId.DataPropertyName = "contact_id";
            this.colContactId.HeaderText = "contactId";
            this.colContactId.Name = "colContactId";
            this.colContactId.ReadOnly = true;
            this.colContactId.Visible = false;
            // 
            // colAssignedTo
            // 
            this.colAssignedTo.DataPropertyName = "assignedTo";
            this.colAssignedTo.HeaderText = "Assigned To";
            this.colAssignedTo.Name = "colAssignedTo";
            this.colAssignedTo.Visible = false;
            // 
            // frmTaskList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(885, 404);
            this.Controls.Add(this.gridTaskCal);
            this.Controls.Add(this.kryptonGroupBox1);
            this.Controls.Add(this.kryptonPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmTaskList";
            this.Text = "Task List";
            this.Load += new System.EventHandler(this.frmTaskList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1.Panel)).EndInit();
            this.kryptonGroupBox1.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1)).EndInit();
            this.kryptonGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridTaskCal)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblDetailsFor;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox kryptonGroupBox1;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView gridTaskCal;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton1;
        private System.Windows.Forms.DataGridViewImageColumn colViewTask;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDueDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTaskName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCaseName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colContactName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFilingDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPriority;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTaskDesc;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAssignedBy;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTaskType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTaskId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCaseId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colContactId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAssignedTo;

    }
}
