namespace GALVOMEX {
    partial class frmCaseContactAdd {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCaseContactAdd));
            kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            lblDetailsFor = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            kryptonPanel2 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            label1 = new System.Windows.Forms.Label();
            label18 = new System.Windows.Forms.Label();
            kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            cmdSearchContact = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            cmbSearchCrieteria = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            txtSearchValue = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            gridSearchContact = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            colSelect = new System.Windows.Forms.DataGridViewImageColumn();
            colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colCotnactType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colCompany = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colCity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colContactId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colGroup_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colAccess = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColGroupId1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ColCreatedBy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)kryptonPanel1).BeginInit();
            kryptonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)kryptonPanel2).BeginInit();
            kryptonPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)cmbSearchCrieteria).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridSearchContact).BeginInit();
            SuspendLayout();
            // 
            // kryptonPanel1
            // 
            kryptonPanel1.Controls.Add(lblDetailsFor);
            kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            kryptonPanel1.Location = new System.Drawing.Point(0, 0);
            kryptonPanel1.Name = "kryptonPanel1";
            kryptonPanel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Blue;
            kryptonPanel1.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.HeaderForm;
            kryptonPanel1.Size = new System.Drawing.Size(720, 35);
            kryptonPanel1.TabIndex = 3;
            // 
            // lblDetailsFor
            // 
            lblDetailsFor.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldPanel;
            lblDetailsFor.Location = new System.Drawing.Point(9, 3);
            lblDetailsFor.Name = "lblDetailsFor";
            lblDetailsFor.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Blue;
            lblDetailsFor.Size = new System.Drawing.Size(137, 29);
            lblDetailsFor.TabIndex = 0;
            lblDetailsFor.Values.Text = "Select Contact";
            // 
            // kryptonPanel2
            // 
            kryptonPanel2.Controls.Add(label1);
            kryptonPanel2.Controls.Add(label18);
            kryptonPanel2.Controls.Add(kryptonLabel3);
            kryptonPanel2.Controls.Add(kryptonLabel5);
            kryptonPanel2.Controls.Add(kryptonLabel4);
            kryptonPanel2.Controls.Add(cmdSearchContact);
            kryptonPanel2.Controls.Add(cmbSearchCrieteria);
            kryptonPanel2.Controls.Add(txtSearchValue);
            kryptonPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            kryptonPanel2.Location = new System.Drawing.Point(0, 35);
            kryptonPanel2.Name = "kryptonPanel2";
            kryptonPanel2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Blue;
            kryptonPanel2.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate;
            kryptonPanel2.Size = new System.Drawing.Size(720, 76);
            kryptonPanel2.TabIndex = 28;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.BackColor = System.Drawing.Color.FromArgb(214, 232, 255);
            label1.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label1.ForeColor = System.Drawing.Color.Red;
            label1.Location = new System.Drawing.Point(13, 9);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(21, 24);
            label1.TabIndex = 31;
            label1.Text = "*";
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.BackColor = System.Drawing.Color.FromArgb(214, 232, 255);
            label18.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label18.ForeColor = System.Drawing.Color.Red;
            label18.Location = new System.Drawing.Point(231, 9);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(21, 24);
            label18.TabIndex = 31;
            label18.Text = "*";
            // 
            // kryptonLabel3
            // 
            kryptonLabel3.Location = new System.Drawing.Point(250, 10);
            kryptonLabel3.Name = "kryptonLabel3";
            kryptonLabel3.Size = new System.Drawing.Size(81, 20);
            kryptonLabel3.TabIndex = 28;
            kryptonLabel3.Values.Text = "Search Value";
            // 
            // kryptonLabel5
            // 
            kryptonLabel5.Location = new System.Drawing.Point(17, 39);
            kryptonLabel5.Name = "kryptonLabel5";
            kryptonLabel5.Size = new System.Drawing.Size(168, 20);
            kryptonLabel5.TabIndex = 26;
            kryptonLabel5.Values.Text = "Double click on row to select";
            // 
            // kryptonLabel4
            // 
            kryptonLabel4.Location = new System.Drawing.Point(28, 11);
            kryptonLabel4.Name = "kryptonLabel4";
            kryptonLabel4.Size = new System.Drawing.Size(63, 20);
            kryptonLabel4.TabIndex = 26;
            kryptonLabel4.Values.Text = "Search by";
            // 
            // cmdSearchContact
            // 
            cmdSearchContact.Location = new System.Drawing.Point(517, 6);
            cmdSearchContact.Name = "cmdSearchContact";
            cmdSearchContact.Size = new System.Drawing.Size(70, 25);
            cmdSearchContact.TabIndex = 30;
            cmdSearchContact.Values.Text = "&Search";
            cmdSearchContact.Click += cmdSearchContact_Click;
            // 
            // cmbSearchCrieteria
            // 
            cmbSearchCrieteria.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbSearchCrieteria.DropDownWidth = 126;
            cmbSearchCrieteria.Items.AddRange(new object[] { "Last Name", "First Name", "Company Name", "City" });
            cmbSearchCrieteria.Location = new System.Drawing.Point(93, 6);
            cmbSearchCrieteria.Name = "cmbSearchCrieteria";
            cmbSearchCrieteria.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Blue;
            cmbSearchCrieteria.Size = new System.Drawing.Size(132, 27);
            cmbSearchCrieteria.StateActive.ComboBox.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            cmbSearchCrieteria.StateActive.ComboBox.Border.Rounding = 4;
            cmbSearchCrieteria.StateActive.ComboBox.Border.Width = 2;
            cmbSearchCrieteria.TabIndex = 27;
            cmbSearchCrieteria.Text = "Last Name";
            // 
            // txtSearchValue
            // 
            txtSearchValue.Location = new System.Drawing.Point(330, 5);
            txtSearchValue.Name = "txtSearchValue";
            txtSearchValue.Size = new System.Drawing.Size(163, 26);
            txtSearchValue.StateActive.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            txtSearchValue.StateActive.Border.Rounding = 4;
            txtSearchValue.StateActive.Border.Width = 2;
            txtSearchValue.TabIndex = 29;
            txtSearchValue.KeyUp += txtSearchValue_KeyUp;
            // 
            // gridSearchContact
            // 
            gridSearchContact.AllowUserToAddRows = false;
            gridSearchContact.AllowUserToDeleteRows = false;
            gridSearchContact.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { colSelect, colName, colCotnactType, colCompany, colCity, colContactId, colGroup_id, colAccess, ColGroupId1, ColCreatedBy });
            gridSearchContact.Dock = System.Windows.Forms.DockStyle.Fill;
            gridSearchContact.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            gridSearchContact.Location = new System.Drawing.Point(0, 111);
            gridSearchContact.Name = "gridSearchContact";
            gridSearchContact.RowHeadersVisible = false;
            gridSearchContact.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            gridSearchContact.Size = new System.Drawing.Size(720, 340);
            gridSearchContact.StateCommon.Background.Color1 = System.Drawing.Color.FromArgb(227, 230, 232);
            gridSearchContact.StateCommon.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlGroupItem;
            gridSearchContact.TabIndex = 29;
            gridSearchContact.CellClick += gridSearchContact_CellClick;
            gridSearchContact.CellMouseEnter += gridSearchContact_CellMouseEnter;
            gridSearchContact.DoubleClick += gridSearchContact_DoubleClick;
            // 
            // colSelect
            // 
            colSelect.HeaderText = "Select";
            colSelect.Image = (System.Drawing.Image)resources.GetObject("colSelect.Image");
            colSelect.Name = "colSelect";
            colSelect.ReadOnly = true;
            colSelect.Width = 50;
            // 
            // colName
            // 
            colName.DataPropertyName = "name";
            colName.HeaderText = "Name";
            colName.Name = "colName";
            colName.ReadOnly = true;
            colName.Width = 150;
            // 
            // colCotnactType
            // 
            colCotnactType.DataPropertyName = "contact_type";
            colCotnactType.HeaderText = "Contact Type";
            colCotnactType.Name = "colCotnactType";
            colCotnactType.ReadOnly = true;
            colCotnactType.Width = 150;
            // 
            // colCompany
            // 
            colCompany.DataPropertyName = "company_name";
            colCompany.HeaderText = "Company";
            colCompany.Name = "colCompany";
            colCompany.ReadOnly = true;
            colCompany.Width = 150;
            // 
            // colCity
            // 
            colCity.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            colCity.DataPropertyName = "city";
            colCity.HeaderText = "City";
            colCity.Name = "colCity";
            colCity.ReadOnly = true;
            // 
            // colContactId
            // 
            colContactId.DataPropertyName = "contact_id";
            colContactId.HeaderText = "Contact Id";
            colContactId.Name = "colContactId";
            colContactId.ReadOnly = true;
            colContactId.Visible = false;
            // 
            // colGroup_id
            // 
            colGroup_id.DataPropertyName = "group_id";
            colGroup_id.HeaderText = "groupId";
            colGroup_id.Name = "colGroup_id";
            colGroup_id.ReadOnly = true;
            colGroup_id.Visible = false;
            colGroup_id.Width = 5;
            // 
            // colAccess
            // 
            colAccess.DataPropertyName = "access";
            colAccess.HeaderText = "access";
            colAccess.Name = "colAccess";
            colAccess.ReadOnly = true;
            colAccess.Visible = false;
            // 
            // ColGroupId1
            // 
            ColGroupId1.DataPropertyName = "group_id1";
            ColGroupId1.HeaderText = "group_id1";
            ColGroupId1.Name = "ColGroupId1";
            ColGroupId1.ReadOnly = true;
            ColGroupId1.Visible = false;
            // 
            // ColCreatedBy
            // 
            ColCreatedBy.DataPropertyName = "created_by";
            ColCreatedBy.HeaderText = "created_by";
            ColCreatedBy.Name = "ColCreatedBy";
            ColCreatedBy.ReadOnly = true;
            ColCreatedBy.Visible = false;
            // 
            // frmCaseContactAdd
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(720, 451);
            Controls.Add(gridSearchContact);
            Controls.Add(kryptonPanel2);
            Controls.Add(kryptonPanel1);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "frmCaseContactAdd";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "SELECT CASE CONTACT";
            Load += frmCaseContactAdd_Load;
            ((System.ComponentModel.ISupportInitialize)kryptonPanel1).EndInit();
            kryptonPanel1.ResumeLayout(false);
            kryptonPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)kryptonPanel2).EndInit();
            kryptonPanel2.ResumeLayout(false);
            kryptonPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)cmbSearchCrieteria).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridSearchContact).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblDetailsFor;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label18;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private ComponentFactory.Krypton.Toolkit.KryptonButton cmdSearchContact;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox cmbSearchCrieteria;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtSearchValue;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView gridSearchContact;
        private System.Windows.Forms.DataGridViewImageColumn colSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCotnactType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCompany;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCity;
        private System.Windows.Forms.DataGridViewTextBoxColumn colContactId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGroup_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAccess;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColGroupId1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColCreatedBy;
    }
}
