namespace GALVOMEX
{
    partial class frmContactRelationshipAdd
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmContactRelationshipAdd));
            this.lblDetailsFor = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonPanel2 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonButton1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.cmbSearchCrieteria = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.txtSearchValue = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.btnContactSearch = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.panelContactSearchTop = new System.Windows.Forms.Panel();
            this.gridSearchContact = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.colSelect = new System.Windows.Forms.DataGridViewImageColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCotnactType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCompany = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colContactId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGroup_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAccess = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColGroupId1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColCreatedBy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).BeginInit();
            this.kryptonPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSearchCrieteria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            this.panelContactSearchTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSearchContact)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDetailsFor
            // 
            this.lblDetailsFor.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            this.lblDetailsFor.Location = new System.Drawing.Point(9, 3);
            this.lblDetailsFor.Name = "lblDetailsFor";
            this.lblDetailsFor.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.lblDetailsFor.Size = new System.Drawing.Size(137, 29);
            this.lblDetailsFor.TabIndex = 0;
            this.lblDetailsFor.Values.Text = "Select Contact";
            // 
            // kryptonPanel2
            // 
            this.kryptonPanel2.Controls.Add(this.label1);
            this.kryptonPanel2.Controls.Add(this.label18);
            this.kryptonPanel2.Controls.Add(this.kryptonLabel3);
            this.kryptonPanel2.Controls.Add(this.kryptonLabel5);
            this.kryptonPanel2.Controls.Add(this.kryptonLabel4);
            this.kryptonPanel2.Controls.Add(this.kryptonButton1);
            this.kryptonPanel2.Controls.Add(this.cmbSearchCrieteria);
            this.kryptonPanel2.Controls.Add(this.txtSearchValue);
            this.kryptonPanel2.Controls.Add(this.kryptonLabel2);
            this.kryptonPanel2.Controls.Add(this.kryptonLabel1);
            this.kryptonPanel2.Controls.Add(this.btnContactSearch);
            this.kryptonPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonPanel2.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel2.Name = "kryptonPanel2";
            this.kryptonPanel2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.kryptonPanel2.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this.kryptonPanel2.Size = new System.Drawing.Size(730, 109);
            this.kryptonPanel2.TabIndex = 27;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(214, 232, 255);
            this.label1.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(23, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(21, 24);
            this.label1.TabIndex = 31;
            this.label1.Text = "*";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.FromArgb(214, 232, 255);
            this.label18.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.ForeColor = System.Drawing.Color.Red;
            this.label18.Location = new System.Drawing.Point(241, 48);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(21, 24);
            this.label18.TabIndex = 31;
            this.label18.Text = "*";
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.Location = new System.Drawing.Point(260, 49);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new System.Drawing.Size(81, 20);
            this.kryptonLabel3.TabIndex = 28;
            this.kryptonLabel3.Values.Text = "Search Value";
            // 
            // kryptonLabel5
            // 
            this.kryptonLabel5.Location = new System.Drawing.Point(27, 78);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Size = new System.Drawing.Size(168, 20);
            this.kryptonLabel5.TabIndex = 26;
            this.kryptonLabel5.Values.Text = "Double click on row to select";
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.Location = new System.Drawing.Point(38, 50);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Size = new System.Drawing.Size(63, 20);
            this.kryptonLabel4.TabIndex = 26;
            this.kryptonLabel4.Values.Text = "Search by";
            // 
            // kryptonButton1
            // 
            this.kryptonButton1.Location = new System.Drawing.Point(527, 45);
            this.kryptonButton1.Name = "kryptonButton1";
            this.kryptonButton1.Size = new System.Drawing.Size(70, 25);
            this.kryptonButton1.TabIndex = 2;
            this.kryptonButton1.Values.Text = "&Search";
            this.kryptonButton1.Click += new System.EventHandler(this.kryptonButton1_Click);
            // 
            // cmbSearchCrieteria
            // 
            this.cmbSearchCrieteria.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearchCrieteria.DropDownWidth = 126;
            this.cmbSearchCrieteria.Items.AddRange(new object[] {
            "First Name",
            "Last Name",
            "Company Name",
            "City"});
            this.cmbSearchCrieteria.Location = new System.Drawing.Point(103, 45);
            this.cmbSearchCrieteria.Name = "cmbSearchCrieteria";
            this.cmbSearchCrieteria.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Blue;
            this.cmbSearchCrieteria.Size = new System.Drawing.Size(132, 27);
            this.cmbSearchCrieteria.StateActive.ComboBox.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right;
            this.cmbSearchCrieteria.StateActive.ComboBox.Border.Rounding = 4;
            this.cmbSearchCrieteria.StateActive.ComboBox.Border.Width = 2;
            this.cmbSearchCrieteria.TabIndex = 0;
            this.cmbSearchCrieteria.Text = "First Name";
            // 
            // txtSearchValue
            // 
            this.txtSearchValue.Location = new System.Drawing.Point(340, 44);
            this.txtSearchValue.Name = "txtSearchValue";
            this.txtSearchValue.Size = new System.Drawing.Size(163, 26);
            this.txtSearchValue.StateActive.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right;
            this.txtSearchValue.StateActive.Border.Rounding = 4;
            this.txtSearchValue.StateActive.Border.Width = 2;
            this.txtSearchValue.TabIndex = 1;
            this.txtSearchValue.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSearchValue_KeyUp);
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(214, 11);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(81, 20);
            this.kryptonLabel2.TabIndex = 2;
            this.kryptonLabel2.Values.Text = "Search Value";
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(11, 11);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(63, 20);
            this.kryptonLabel1.TabIndex = 0;
            this.kryptonLabel1.Values.Text = "Search by";
            // 
            // btnContactSearch
            // 
            this.btnContactSearch.Location = new System.Drawing.Point(481, 7);
            this.btnContactSearch.Name = "btnContactSearch";
            this.btnContactSearch.Size = new System.Drawing.Size(70, 25);
            this.btnContactSearch.TabIndex = 24;
            this.btnContactSearch.Values.Text = "&Search";
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.lblDetailsFor);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel1.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.kryptonPanel1.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate;
            this.kryptonPanel1.Size = new System.Drawing.Size(730, 35);
            this.kryptonPanel1.TabIndex = 2;
            // 
            // panelContactSearchTop
            // 
            this.panelContactSearchTop.BackColor = System.Drawing.Color.Silver;
            this.panelContactSearchTop.Controls.Add(this.kryptonPanel1);
            this.panelContactSearchTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelContactSearchTop.Location = new System.Drawing.Point(0, 0);
            this.panelContactSearchTop.Name = "panelContactSearchTop";
            this.panelContactSearchTop.Size = new System.Drawing.Size(730, 35);
            this.panelContactSearchTop.TabIndex = 4;
            // 
            // gridSearchContact
            // 
            this.gridSearchContact.AllowUserToAddRows = false;
            this.gridSearchContact.AllowUserToDeleteRows = false;
            this.gridSearchContact.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSelect,
            this.colName,
            this.colCotnactType,
            this.colCompany,
            this.colCity,
            this.colContactId,
            this.colGroup_id,
            this.colAccess,
            this.ColGroupId1,
            this.ColCreatedBy});
            this.gridSearchContact.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSearchContact.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gridSearchContact.Location = new System.Drawing.Point(0, 109);
            this.gridSearchContact.Name = "gridSearchContact";
            this.gridSearchContact.RowHeadersVisible = false;
            this.gridSearchContact.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridSearchContact.Size = new System.Drawing.Size(730, 352);
            this.gridSearchContact.StateCommon.Background.Color1 = System.Drawing.Color.FromArgb(227, 230, 232);
            this.gridSearchContact.StateCommon.BackStyle = (ComponentFactory.Krypton.Toolkit.PaletteBackStyle)40;
            this.gridSearchContact.TabIndex = 3;
            this.gridSearchContact.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridSearchContact_CellClick);
            this.gridSearchContact.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridSearchContact_CellContentClick);
            this.gridSearchContact.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridSearchContact_CellMouseEnter);
            this.gridSearchContact.SelectionChanged += new System.EventHandler(this.gridSearchContact_SelectionChanged);
            this.gridSearchContact.DoubleClick += new System.EventHandler(this.gridSearchContact_DoubleClick);
            // 
            // colSelect
            // 
            this.colSelect.HeaderText = "Select";
            this.colSelect.Image = global::GALVOMEX.Properties.Resources.accept;
            this.colSelect.Name = "colSelect";
            this.colSelect.ReadOnly = true;
            this.colSelect.Width = 50;
            // 
            // colName
            // 
            this.colName.DataPropertyName = "name";
            this.colName.HeaderText = "Name";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.Width = 150;
            // 
            // colCotnactType
            // 
            this.colCotnactType.DataPropertyName = "contact_type";
            this.colCotnactType.HeaderText = "Contact Type";
            this.colCotnactType.Name = "colCotnactType";
            this.colCotnactType.ReadOnly = true;
            this.colCotnactType.Width = 150;
            // 
            // colCompany
            // 
            this.colCompany.DataPropertyName = "company_name";
            this.colCompany.HeaderText = "Company";
            this.colCompany.Name = "colCompany";
            this.colCompany.ReadOnly = true;
            this.colCompany.Width = 150;
            // 
            // colCity
            // 
            this.colCity.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colCity.DataPropertyName = "city";
            this.colCity.HeaderText = "City";
            this.colCity.Name = "colCity";
            this.colCity.ReadOnly = true;
            // 
            // colContactId
            // 
            this.colContactId.DataPropertyName = "contact_id";
            this.colContactId.HeaderText = "Contact Id";
            this.colContactId.Name = "colContactId";
            this.colContactId.ReadOnly = true;
            this.colContactId.Visible = false;
            // 
            // colGroup_id
            // 
            this.colGroup_id.DataPropertyName = "group_id";
            this.colGroup_id.HeaderText = "groupId";
            this.colGroup_id.Name = "colGroup_id";
            this.colGroup_id.ReadOnly = true;
            this.colGroup_id.Visible = false;
            this.colGroup_id.Width = 5;
            // 
            // colAccess
            // 
            this.colAccess.DataPropertyName = "access";
            this.colAccess.HeaderText = "access";
            this.colAccess.Name = "colAccess";
            this.colAccess.ReadOnly = true;
            this.colAccess.Visible = false;
            // 
            // ColGroupId1
            // 
            this.ColGroupId1.DataPropertyName = "group_id1";
            this.ColGroupId1.HeaderText = "group_id1";
            this.ColGroupId1.Name = "ColGroupId1";
            this.ColGroupId1.ReadOnly = true;
            this.ColGroupId1.Visible = false;
            // 
            // ColCreatedBy
            // 
            this.ColCreatedBy.DataPropertyName = "created_by";
            this.ColCreatedBy.HeaderText = "created_by";
            this.ColCreatedBy.Name = "ColCreatedBy";
            this.ColCreatedBy.ReadOnly = true;
            this.ColCreatedBy.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.panel1.Controls.Add(this.gridSearchContact);
            this.panel1.Controls.Add(this.kryptonPanel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(730, 461);
            this.panel1.TabIndex = 5;
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.HeaderText = "Select";
            this.dataGridViewImageColumn1.Image = global::GALVOMEX.Properties.Resources.accept;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.ReadOnly = true;
            // 
            // frmContactRelationshipAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(730, 461);
            this.Controls.Add(this.panelContactSearchTop);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmContactRelationshipAdd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Assistant List";
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).EndInit();
            this.kryptonPanel2.ResumeLayout(false);
            this.kryptonPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSearchCrieteria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            this.panelContactSearchTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridSearchContact)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblDetailsFor;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnContactSearch;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private System.Windows.Forms.Panel panelContactSearchTop;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView gridSearchContact;
        private System.Windows.Forms.Panel panel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton1;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox cmbSearchCrieteria;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtSearchValue;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label18;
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
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
    }
}
