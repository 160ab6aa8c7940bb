namespace GALVOMEX
{
    partial class frmContactSearch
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.gridSearchContact = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.colOpenContact = new System.Windows.Forms.DataGridViewImageColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCompany = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCotnactType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colContactId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kryptonPanel2 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblDblClick = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.btnContactSearch = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.cmbSearchCrieteria = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.txtSearchValue = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.panelContactSearchTop = new System.Windows.Forms.Panel();
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.lblDetailsFor = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSearchContact)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).BeginInit();
            this.kryptonPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSearchCrieteria)).BeginInit();
            this.panelContactSearchTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.panel1.Controls.Add(this.gridSearchContact);
            this.panel1.Controls.Add(this.kryptonPanel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 35);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(776, 660);
            this.panel1.TabIndex = 3;
            // 
            // gridSearchContact
            // 
            this.gridSearchContact.AllowUserToAddRows = false;
            this.gridSearchContact.AllowUserToDeleteRows = false;
            this.gridSearchContact.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colOpenContact,
            this.colName,
            this.colCompany,
            this.colCity,
            this.colCotnactType,
            this.colContactId,
            this.Column1});
            this.gridSearchContact.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSearchContact.Location = new System.Drawing.Point(0, 71);
            this.gridSearchContact.Name = "gridSearchContact";
            this.gridSearchContact.ReadOnly = true;
            this.gridSearchContact.RowHeadersVisible = false;
            this.gridSearchContact.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridSearchContact.Size = new System.Drawing.Size(776, 589);
            this.gridSearchContact.StateCommon.Background.Color1 = System.Drawing.Color.FromArgb(227, 230, 232);
            this.gridSearchContact.StateCommon.BackStyle = (ComponentFactory.Krypton.Toolkit.PaletteBackStyle)40;
            this.gridSearchContact.TabIndex = 0;
            this.gridSearchContact.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridSearchContact_CellClick);
            this.gridSearchContact.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridSearchContact_CellContentClick);
            this.gridSearchContact.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridSearchContact_CellMouseEnter);
            this.gridSearchContact.DoubleClick += new System.EventHandler(this.gridSearchContact_DoubleClick);
            this.gridSearchContact.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridSearchContact_KeyDown);
            // 
            // colOpenContact
            // 
            this.colOpenContact.HeaderText = "View Contact";
            this.colOpenContact.Image = global::GALVOMEX.Properties.Resources.report_go;
            this.colOpenContact.Name = "colOpenContact";
            this.colOpenContact.ReadOnly = true;
            this.colOpenContact.Width = 90;
            // 
            // colName
            // 
            this.colName.DataPropertyName = "name";
            this.colName.HeaderText = "Name";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.Width = 150;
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
            this.colCity.DataPropertyName = "city";
            this.colCity.HeaderText = "City";
            this.colCity.Name = "colCity";
            this.colCity.ReadOnly = true;
            this.colCity.Width = 150;
            // 
            // colCotnactType
            // 
            this.colCotnactType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colCotnactType.DataPropertyName = "contact_type";
            this.colCotnactType.HeaderText = "Contact Type";
            this.colCotnactType.Name = "colCotnactType";
            this.colCotnactType.ReadOnly = true;
            // 
            // colContactId
            // 
            this.colContactId.DataPropertyName = "contact_id";
            this.colContactId.HeaderText = "Contact Id";
            this.colContactId.Name = "colContactId";
            this.colContactId.ReadOnly = true;
            this.colContactId.Visible = false;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column1.HeaderText = "";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // kryptonPanel2
            // 
            this.kryptonPanel2.Controls.Add(this.kryptonLabel2);
            this.kryptonPanel2.Controls.Add(this.lblDblClick);
            this.kryptonPanel2.Controls.Add(this.kryptonLabel1);
            this.kryptonPanel2.Controls.Add(this.btnContactSearch);
            this.kryptonPanel2.Controls.Add(this.cmbSearchCrieteria);
            this.kryptonPanel2.Controls.Add(this.txtSearchValue);
            this.kryptonPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonPanel2.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel2.Name = "kryptonPanel2";
            this.kryptonPanel2.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.kryptonPanel2.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this.kryptonPanel2.Size = new System.Drawing.Size(776, 71);
            this.kryptonPanel2.TabIndex = 27;
            this.kryptonPanel2.Paint += new System.Windows.Forms.PaintEventHandler(this.kryptonPanel2_Paint);
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(214, 11);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(81, 20);
            this.kryptonLabel2.TabIndex = 2;
            this.kryptonLabel2.Values.Text = "Search Value";
            // 
            // lblDblClick
            // 
            this.lblDblClick.Location = new System.Drawing.Point(8, 48);
            this.lblDblClick.Name = "lblDblClick";
            this.lblDblClick.Size = new System.Drawing.Size(200, 20);
            this.lblDblClick.TabIndex = 25;
            this.lblDblClick.Values.Text = "Double click on row to view details";
            this.lblDblClick.Visible = false;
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
            this.btnContactSearch.Values.Image = global::GALVOMEX.Properties.Resources.find;
            this.btnContactSearch.Values.Text = "&Search";
            this.btnContactSearch.Click += new System.EventHandler(this.btnContactSearch_Click_1);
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
            this.cmbSearchCrieteria.Location = new System.Drawing.Point(76, 6);
            this.cmbSearchCrieteria.Name = "cmbSearchCrieteria";
            this.cmbSearchCrieteria.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Blue;
            this.cmbSearchCrieteria.Size = new System.Drawing.Size(132, 27);
            this.cmbSearchCrieteria.StateActive.ComboBox.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.cmbSearchCrieteria.StateActive.ComboBox.Border.Rounding = 4;
            this.cmbSearchCrieteria.StateActive.ComboBox.Border.Width = 2;
            this.cmbSearchCrieteria.TabIndex = 1;
            // 
            // txtSearchValue
            // 
            this.txtSearchValue.Location = new System.Drawing.Point(294, 6);
            this.txtSearchValue.Name = "txtSearchValue";
            this.txtSearchValue.Size = new System.Drawing.Size(163, 26);
            this.txtSearchValue.StateActive.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this.txtSearchValue.StateActive.Border.Rounding = 4;
            this.txtSearchValue.StateActive.Border.Width = 2;
            this.txtSearchValue.TabIndex = 3;
            this.txtSearchValue.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSearchValue_KeyUp_1);
            // 
            // panelContactSearchTop
            // 
            this.panelContactSearchTop.BackColor = System.Drawing.Color.Silver;
            this.panelContactSearchTop.Controls.Add(this.kryptonPanel1);
            this.panelContactSearchTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelContactSearchTop.Location = new System.Drawing.Point(0, 0);
            this.panelContactSearchTop.Name = "panelContactSearchTop";
            this.panelContactSearchTop.Size = new System.Drawing.Size(776, 35);
            this.panelContactSearchTop.TabIndex = 1;
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.lblDetailsFor);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel1.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.kryptonPanel1.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate;
            this.kryptonPanel1.Size = new System.Drawing.Size(776, 35);
            this.kryptonPanel1.TabIndex = 2;
            // 
            // lblDetailsFor
            // 
            this.lblDetailsFor.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            this.lblDetailsFor.Location = new System.Drawing.Point(9, 3);
            this.lblDetailsFor.Name = "lblDetailsFor";
            this.lblDetailsFor.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Blue;
            this.lblDetailsFor.Size = new System.Drawing.Size(143, 29);
            this.lblDetailsFor.TabIndex = 0;
            this.lblDetailsFor.Values.Text = "Contact Search";
            // 
            // frmContactSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(187, 206, 230);
            this.ClientSize = new System.Drawing.Size(776, 695);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelContactSearchTop);
            this.Name = "frmContactSearch";
            this.Text = "Contact Search";
            this.Load += new System.EventHandler(this.frmContactSearch_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridSearchContact)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).EndInit();
            this.kryptonPanel2.ResumeLayout(false);
            this.kryptonPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSearchCrieteria)).EndInit();
            this.panelContactSearchTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonButton btnSearchContact;
        private System.Windows.Forms.Panel panel1;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView gridContactSearchK;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView gridSearchContact;
        private System.Windows.Forms.Panel panelContactSearchTop;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblDetailsFor;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblDblClick;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnContactSearch;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox cmbSearchCrieteria;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtSearchValue;
        private System.Windows.Forms.DataGridViewImageColumn colOpenContact;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCompany;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCity;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCotnactType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colContactId;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
    }
}
