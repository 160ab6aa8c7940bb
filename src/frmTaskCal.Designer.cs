namespace GALVOMEX
{
    partial class frmTaskCal
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTaskCal));
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.lblDetailsFor = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonGroupBox1 = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.btnExport = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.cmdSearch = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtToDate = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.txtFromDate = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.cmbMode = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.gridTaskCal = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.colViewTask = new System.Windows.Forms.DataGridViewImageColumn();
            this.colDueDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTaskName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCaseSource = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFilingDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCreationDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTaskDesc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAssignedBy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTaskType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTaskId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAssignedTo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCaseId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColContactId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colContactName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1.Panel)).BeginInit();
            this.kryptonGroupBox1.Panel.SuspendLayout();
            this.kryptonGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTaskCal)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.lblDetailsFor);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonPanel1.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.kryptonPanel1.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.HeaderPrimary;
            this.kryptonPanel1.Size = new System.Drawing.Size(933, 35);
            this.kryptonPanel1.TabIndex = 3;
            // 
            // lblDetailsFor
            // 
            this.lblDetailsFor.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            this.lblDetailsFor.Location = new System.Drawing.Point(9, 3);
            this.lblDetailsFor.Name = "lblDetailsFor";
            this.lblDetailsFor.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.lblDetailsFor.Size = new System.Drawing.Size(134, 29);
            this.lblDetailsFor.TabIndex = 0;
            this.lblDetailsFor.Values.Text = "Task Calendar";
            // 
            // kryptonGroupBox1
            // 
            this.kryptonGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonGroupBox1.Location = new System.Drawing.Point(0, 35);
            this.kryptonGroupBox1.Name = "kryptonGroupBox1";
            // 
            // kryptonGroupBox1.Panel
            // 
            this.kryptonGroupBox1.Panel.Controls.Add(this.btnExport);
            this.kryptonGroupBox1.Panel.Controls.Add(this.cmdSearch);
            this.kryptonGroupBox1.Panel.Controls.Add(this.label2);
            this.kryptonGroupBox1.Panel.Controls.Add(this.label1);
            this.kryptonGroupBox1.Panel.Controls.Add(this.label3);
            this.kryptonGroupBox1.Panel.Controls.Add(this.txtToDate);
            this.kryptonGroupBox1.Panel.Controls.Add(this.txtFromDate);
            this.kryptonGroupBox1.Panel.Controls.Add(this.cmbMode);
            this.kryptonGroupBox1.Size = new System.Drawing.Size(933, 67);
            this.kryptonGroupBox1.TabIndex = 4;
            this.kryptonGroupBox1.Values.Heading = "Select Display Mode";
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(763, 8);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(57, 25);
            this.btnExport.TabIndex = 42;
            this.btnExport.Values.Text = "Print";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // cmdSearch
            // 
            this.cmdSearch.Location = new System.Drawing.Point(700, 8);
            this.cmdSearch.Name = "cmdSearch";
            this.cmdSearch.Size = new System.Drawing.Size(57, 25);
            this.cmdSearch.TabIndex = 41;
            this.cmdSearch.Values.Text = "Search";
            this.cmdSearch.Click += new System.EventHandler(this.cmdSearch_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(206)))), ((int)(((byte)(230)))));
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.label2.Location = new System.Drawing.Point(185, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 17);
            this.label2.TabIndex = 40;
            this.label2.Text = "OR";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(206)))), ((int)(((byte)(230)))));
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.label1.Location = new System.Drawing.Point(497, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 13);
            this.label1.TabIndex = 39;
            this.label1.Text = "To (mm/dd/yyyy) :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(206)))), ((int)(((byte)(230)))));
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.label3.Location = new System.Drawing.Point(250, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(160, 13);
            this.label3.TabIndex = 38;
            this.label3.Text = "Tasks From (mm/dd/yyyy) :";
            // 
            // txtToDate
            // 
            this.txtToDate.Location = new System.Drawing.Point(611, 9);
            this.txtToDate.Name = "txtToDate";
            this.txtToDate.Size = new System.Drawing.Size(83, 22);
            this.txtToDate.StateActive.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.txtToDate.StateActive.Border.Rounding = 4;
            this.txtToDate.StateCommon.Back.Color1 = System.Drawing.SystemColors.Info;
            this.txtToDate.StateNormal.Back.Color1 = System.Drawing.SystemColors.Info;
            this.txtToDate.TabIndex = 37;
            this.txtToDate.Validating += new System.ComponentModel.CancelEventHandler(this.txtToDate_Validating);
            this.txtToDate.Validated += new System.EventHandler(this.txtToDate_Validated);
            // 
            // txtFromDate
            // 
            this.txtFromDate.Location = new System.Drawing.Point(411, 9);
            this.txtFromDate.Name = "txtFromDate";
            this.txtFromDate.Size = new System.Drawing.Size(83, 22);
            this.txtFromDate.StateActive.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.txtFromDate.StateActive.Border.Rounding = 4;
            this.txtFromDate.StateCommon.Back.Color1 = System.Drawing.SystemColors.Info;
            this.txtFromDate.StateNormal.Back.Color1 = System.Drawing.SystemColors.Info;
            this.txtFromDate.TabIndex = 36;
            this.txtFromDate.Validating += new System.ComponentModel.CancelEventHandler(this.txtFromDate_Validating);
            this.txtFromDate.Validated += new System.EventHandler(this.txtFromDate_Validated);
            // 
            // cmbMode
            // 
            this.cmbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMode.DropDownWidth = 164;
            this.cmbMode.Items.AddRange(new object[] {
            "Daily",
            "Weekly",
            "Monthly"});
            this.cmbMode.Location = new System.Drawing.Point(7, 8);
            this.cmbMode.Name = "cmbMode";
            this.cmbMode.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Blue;
            this.cmbMode.Size = new System.Drawing.Size(143, 23);
            this.cmbMode.StateActive.ComboBox.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.cmbMode.StateActive.ComboBox.Border.Rounding = 4;
            this.cmbMode.StateCommon.ComboBox.Back.Color1 = System.Drawing.SystemColors.Info;
            this.cmbMode.StateNormal.ComboBox.Back.Color1 = System.Drawing.SystemColors.Info;
            this.cmbMode.TabIndex = 35;
            this.cmbMode.SelectedIndexChanged += new System.EventHandler(this.cmbMode_SelectedIndexChanged);
            // 
            // gridTaskCal
            // 
            this.gridTaskCal.AllowUserToAddRows = false;
            this.gridTaskCal.AllowUserToDeleteRows = false;
            this.gridTaskCal.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colViewTask,
            this.colDueDate,
            this.colTaskName,
            this.colCaseSource,
            this.colFilingDate,
            this.colCreationDate,
            this.colTaskDesc,
            this.colAssignedBy,
            this.colTaskType,
            this.colTaskId,
            this.colAssignedTo,
            this.colCaseId,
            this.ColContactId,
            this.colContactName});
            this.gridTaskCal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridTaskCal.Location = new System.Drawing.Point(0, 102);
            this.gridTaskCal.Name = "gridTaskCal";
            this.gridTaskCal.RowHeadersVisible = false;
            this.gridTaskCal.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridTaskCal.Size = new System.Drawing.Size(933, 232);
            this.gridTaskCal.StateCommon.Background.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.gridTaskCal.StateCommon.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundList;
            this.gridTaskCal.TabIndex = 5;
            this.gridTaskCal.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridTaskCal_CellClick);
            this.gridTaskCal.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridTaskCal_CellMouseEnter);
            // 
            // colViewTask
            // 
            this.colViewTask.HeaderText = "View";
            this.colViewTask.Image = global::GALVOMEX.Properties.Resources.report_go;
            this.colViewTask.Name = "colViewTask";
            this.colViewTask.Width = 60;
            // 
            // colDueDate
            // 
            this.colDueDate.DataPropertyName = "task_due_date";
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
            // colCaseSource
            // 
            this.colCaseSource.DataPropertyName = "caseName";
            this.colCaseSource.HeaderText = "Case Name";
            this.colCaseSource.Name = "colCaseSource";
            this.colCaseSource.ReadOnly = true;
            this.colCaseSource.Width = 150;
            // 
            // colFilingDate
            // 
            this.colFilingDate.DataPropertyName = "task_creation_date";
            this.colFilingDate.HeaderText = "Filing Date";
            this.colFilingDate.Name = "colFilingDate";
            this.colFilingDate.ReadOnly = true;
            // 
            // colCreationDate
            // 
            this.colCreationDate.DataPropertyName = "task_priority";
            this.colCreationDate.HeaderText = "Priority";
            this.colCreationDate.Name = "colCreationDate";
            this.colCreationDate.ReadOnly = true;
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
            // colAssignedTo
            // 
            this.colAssignedTo.DataPropertyName = "assignedTo";
            this.colAssignedTo.HeaderText = "Assigned To";
            this.colAssignedTo.Name = "colAssignedTo";
            this.colAssignedTo.Visible = false;
            // 
            // colCaseId
            // 
            this.colCaseId.DataPropertyName = "case_id";
            this.colCaseId.HeaderText = "CaseId";
            this.colCaseId.Name = "colCaseId";
            this.colCaseId.Visible = false;
            // 
            // ColContactId
            // 
            this.ColContactId.DataPropertyName = "contact_id";
            this.ColContactId.HeaderText = "ContactId";
            this.ColContactId.Name = "ColContactId";
            this.ColContactId.Visible = false;
            // 
            // colContactName
            // 
            this.colContactName.DataPropertyName = "contactName";
            this.colContactName.HeaderText = "Contact";
            this.colContactName.Name = "colContactName";
            this.colContactName.Visible = false;
            // 
            // frmTaskCal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(933, 334);
            this.Controls.Add(this.gridTaskCal);
            this.Controls.Add(this.kryptonGroupBox1);
            this.Controls.Add(this.kryptonPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmTaskCal";
            this.Text = "Task Calendar";
            this.Load += new System.EventHandler(this.frmTaskCal_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1.Panel)).EndInit();
            this.kryptonGroupBox1.Panel.ResumeLayout(false);
            this.kryptonGroupBox1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1)).EndInit();
            this.kryptonGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTaskCal)).EndInit();
            this.ResumeLayout(false);
        }

        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblDetailsFor;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox kryptonGroupBox1;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView gridTaskCal;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox cmbMode;
        private System.Windows.Forms.DataGridViewImageColumn colViewTask;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDueDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTaskName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCaseSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFilingDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCreationDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTaskDesc;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAssignedBy;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTaskType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTaskId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAssignedTo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCaseId;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColContactId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colContactName;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtToDate;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtFromDate;
        private ComponentFactory.Krypton.Toolkit.KryptonButton cmdSearch;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnExport;
    }
}
