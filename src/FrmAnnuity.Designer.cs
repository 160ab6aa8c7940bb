namespace GALVOMEX
{
    partial class frmAnnuity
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAnnuity));
            this.annuitantInfoGroupBox = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.txtLockInDate = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtFundingDate = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbLifeCompany = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbJointAnnuitant = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbAnnuitant = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.annuityInfoGroup = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.cmdCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.cmdClearRow = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.cmdAddAnnuity = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.txtIncPercent = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.txtExpected = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.txtGuaranteed = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.txtPremium = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.txtEndDate = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.txtFirstPayDate = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.txtBenefitAmount = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel11 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel10 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel9 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel8 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel7 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.cmbMonth = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.cmbYear = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.cmbPaymentMode = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.cmbAnnuityType = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.gridAnnuity = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.colDeleteAnnuity = new System.Windows.Forms.DataGridViewImageColumn();
            this.colAnnuitant = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.colAnnuityType = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.colBenefitAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPayMode = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.colFirstPay = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.colPayYears = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.colPayMonth = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.colEndDate = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.colIncPercent = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.colPermium = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.colGuarAmount = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.colExpectedAmount = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.colLifeCompany = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAnnuityDetailsId = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.colJointAnnuitantId = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.colCompanyId = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.colFundingDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAnnuitantSno = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLockinDate = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.colContactId = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.colJointAnnuitantName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAnnuityId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.annuitantInfoGroupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.annuitantInfoGroupBox.Panel)).BeginInit();
            this.annuitantInfoGroupBox.Panel.SuspendLayout();
            this.annuitantInfoGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLifeCompany)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbJointAnnuitant)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAnnuitant)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.annuityInfoGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.annuityInfoGroup.Panel)).BeginInit();
            this.annuityInfoGroup.Panel.SuspendLayout();
            this.annuityInfoGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPaymentMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAnnuityType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAnnuity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // annuitantInfoGroupBox
            // 
            this.annuitantInfoGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.annuitantInfoGroupBox.Location = new System.Drawing.Point(0, 0);
            this.annuitantInfoGroupBox.Name = "annuitantInfoGroupBox";
            // 
            // annuitantInfoGroupBox.Panel
            // 
            this.annuitantInfoGroupBox.Panel.Controls.Add(this.txtLockInDate);
            this.annuitantInfoGroupBox.Panel.Controls.Add(this.label3);
            this.annuitantInfoGroupBox.Panel.Controls.Add(this.txtFundingDate);
            this.annuitantInfoGroupBox.Panel.Controls.Add(this.label18);
            this.annuitantInfoGroupBox.Panel.Controls.Add(this.label8);
            this.annuitantInfoGroupBox.Panel.Controls.Add(this.cmbLifeCompany);
            this.annuitantInfoGroupBox.Panel.Controls.Add(this.label2);
            this.annuitantInfoGroupBox.Panel.Controls.Add(this.cmbJointAnnuitant);
            this.annuitantInfoGroupBox.Panel.Controls.Add(this.label1);
            this.annuitantInfoGroupBox.Panel.Controls.Add(this.cmbAnnuitant);
            this.annuitantInfoGroupBox.Panel.Controls.Add(this.label10);
            this.annuitantInfoGroupBox.Size = new System.Drawing.Size(1081, 56);
            this.annuitantInfoGroupBox.TabIndex = 0;
            this.annuitantInfoGroupBox.Values.Heading = "Annuitant Information";
            // 
            // txtLockInDate
            // 
            this.txtLockInDate.Location = new System.Drawing.Point(896, 4);
            this.txtLockInDate.Name = "txtLockInDate";
            this.txtLockInDate.Size = new System.Drawing.Size(89, 22);
            this.txtLockInDate.StateActive.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.txtLockInDate.StateActive.Border.Rounding = 4;
            this.txtLockInDate.StateCommon.Back.Color1 = System.Drawing.SystemColors.Info;
            this.txtLockInDate.TabIndex = 4;
            this.txtLockInDate.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtLockInDate_KeyUp);
            this.txtLockInDate.Validating += new System.ComponentModel.CancelEventHandler(this.txtLockInDate_Validating);
            this.txtLockInDate.Validated += new System.EventHandler(this.txtLockInDate_Validated);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(206)))), ((int)(((byte)(230)))));
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.label3.Location = new System.Drawing.Point(812, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(81, 13);
            this.label3.TabIndex = 77;
            this.label3.Text = "Lock In Date";
            // 
            // txtFundingDate
            // 
            this.txtFundingDate.Location = new System.Drawing.Point(705, 4);
            this.txtFundingDate.Name = "txtFundingDate";
            this.txtFundingDate.Size = new System.Drawing.Size(89, 22);
            this.txtFundingDate.StateActive.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.txtFundingDate.StateActive.Border.Rounding = 4;
            this.txtFundingDate.StateCommon.Back.Color1 = System.Drawing.SystemColors.Info;
            this.txtFundingDate.TabIndex = 3;
            this.txtFundingDate.TextChanged += new System.EventHandler(this.txtFundingDate_TextChanged);
            this.txtFundingDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFundingDate_KeyPress);
            this.txtFundingDate.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtFundingDate_KeyUp);
            this.txtFundingDate.Validating += new System.ComponentModel.CancelEventHandler(this.txtFundingDate_Validating);
            this.txtFundingDate.Validated += new System.EventHandler(this.txtFundingDate_Validated);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(206)))), ((int)(((byte)(230)))));
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.label18.Location = new System.Drawing.Point(621, 9);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(83, 13);
            this.label18.TabIndex = 77;
            this.label18.Text = "Funding Date";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(206)))), ((int)(((byte)(230)))));
            this.label8.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.Red;
            this.label8.Location = new System.Drawing.Point(4, 6);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(21, 24);
            this.label8.TabIndex = 54;
            this.label8.Text = "*";
            // 
            // cmbLifeCompany
            // 
            this.cmbLifeCompany.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLifeCompany.DropDownWidth = 164;
            this.cmbLifeCompany.Location = new System.Drawing.Point(495, 3);
            this.cmbLifeCompany.Name = "cmbLifeCompany";
            this.cmbLifeCompany.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Custom;
            this.cmbLifeCompany.Size = new System.Drawing.Size(117, 23);
            this.cmbLifeCompany.StateActive.ComboBox.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.cmbLifeCompany.StateActive.ComboBox.Border.Rounding = 4;
            this.cmbLifeCompany.StateCommon.ComboBox.Back.Color1 = System.Drawing.SystemColors.Info;
            this.cmbLifeCompany.TabIndex = 2;
            this.cmbLifeCompany.SelectedIndexChanged += new System.EventHandler(this.cmbLifeCompany_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(206)))), ((int)(((byte)(230)))));
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.label2.Location = new System.Drawing.Point(412, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 13);
            this.label2.TabIndex = 53;
            this.label2.Text = "Life Company";
            // 
            // cmbJointAnnuitant
            // 
            this.cmbJointAnnuitant.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbJointAnnuitant.DropDownWidth = 164;
            this.cmbJointAnnuitant.Location = new System.Drawing.Point(292, 3);
            this.cmbJointAnnuitant.Name = "cmbJointAnnuitant";
            this.cmbJointAnnuitant.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Custom;
            this.cmbJointAnnuitant.Size = new System.Drawing.Size(117, 23);
            this.cmbJointAnnuitant.StateActive.ComboBox.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.cmbJointAnnuitant.StateActive.ComboBox.Border.Rounding = 4;
            this.cmbJointAnnuitant.StateCommon.ComboBox.Back.Color1 = System.Drawing.SystemColors.HighlightText;
            this.cmbJointAnnuitant.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(206)))), ((int)(((byte)(230)))));
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.label1.Location = new System.Drawing.Point(202, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 13);
            this.label1.TabIndex = 53;
            this.label1.Text = "Joint Annuitant";
            // 
            // cmbAnnuitant
            // 
            this.cmbAnnuitant.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAnnuitant.DropDownWidth = 164;
            this.cmbAnnuitant.Location = new System.Drawing.Point(82, 3);
            this.cmbAnnuitant.Name = "cmbAnnuitant";
            this.cmbAnnuitant.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Custom;
            this.cmbAnnuitant.Size = new System.Drawing.Size(117, 23);
            this.cmbAnnuitant.StateActive.ComboBox.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.cmbAnnuitant.StateActive.ComboBox.Border.Rounding = 4;
            this.cmbAnnuitant.StateCommon.ComboBox.Back.Color1 = System.Drawing.SystemColors.Info;
            this.cmbAnnuitant.TabIndex = 0;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(206)))), ((int)(((byte)(230)))));
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.label10.Location = new System.Drawing.Point(22, 9);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(61, 13);
            this.label10.TabIndex = 53;
            this.label10.Text = "Annuitant";
            // 
            // annuityInfoGroup
            // 
            this.annuityInfoGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.annuityInfoGroup.Location = new System.Drawing.Point(0, 56);
            this.annuityInfoGroup.Name = "annuityInfoGroup";
            // 
            // annuityInfoGroup.Panel
            // 
            this.annuityInfoGroup.Panel.Controls.Add(this.cmdCancel);
            this.annuityInfoGroup.Panel.Controls.Add(this.cmdClearRow);
            this.annuityInfoGroup.Panel.Controls.Add(this.cmdAddAnnuity);
            this.annuityInfoGroup.Panel.Controls.Add(this.txtIncPercent);
            this.annuityInfoGroup.Panel.Controls.Add(this.txtExpected);
            this.annuityInfoGroup.Panel.Controls.Add(this.txtGuaranteed);
            this.annuityInfoGroup.Panel.Controls.Add(this.txtPremium);
            this.annuityInfoGroup.Panel.Controls.Add(this.txtEndDate);
            this.annuityInfoGroup.Panel.Controls.Add(this.txtFirstPayDate);
            this.annuityInfoGroup.Panel.Controls.Add(this.txtBenefitAmount);
            this.annuityInfoGroup.Panel.Controls.Add(this.kryptonLabel11);
            this.annuityInfoGroup.Panel.Controls.Add(this.kryptonLabel10);
            this.annuityInfoGroup.Panel.Controls.Add(this.kryptonLabel9);
            this.annuityInfoGroup.Panel.Controls.Add(this.kryptonLabel8);
            this.annuityInfoGroup.Panel.Controls.Add(this.kryptonLabel7);
            this.annuityInfoGroup.Panel.Controls.Add(this.kryptonLabel6);
            this.annuityInfoGroup.Panel.Controls.Add(this.kryptonLabel5);
            this.annuityInfoGroup.Panel.Controls.Add(this.kryptonLabel4);
            this.annuityInfoGroup.Panel.Controls.Add(this.kryptonLabel2);
            this.annuityInfoGroup.Panel.Controls.Add(this.cmbMonth);
            this.annuityInfoGroup.Panel.Controls.Add(this.cmbYear);
            this.annuityInfoGroup.Panel.Controls.Add(this.cmbPaymentMode);
            this.annuityInfoGroup.Panel.Controls.Add(this.cmbAnnuityType);
            this.annuityInfoGroup.Panel.Controls.Add(this.label5);
            this.annuityInfoGroup.Panel.Controls.Add(this.label4);
            this.annuityInfoGroup.Panel.Controls.Add(this.kryptonLabel3);
            this.annuityInfoGroup.Panel.Controls.Add(this.kryptonLabel1);
            this.annuityInfoGroup.Size = new System.Drawing.Size(1081, 104);
            this.annuityInfoGroup.TabIndex = 1;
            this.annuityInfoGroup.Values.Heading = "Benefit Information";
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(146, 51);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(67, 24);
            this.cmdCancel.TabIndex = 13;
            this.cmdCancel.Values.Image = global::GALVOMEX.Properties.Resources.cancel;
            this.cmdCancel.Values.Text = "Can&cel";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdClearRow
            // 
            this.cmdClearRow.Location = new System.Drawing.Point(77, 51);
            this.cmdClearRow.Name = "cmdClearRow";
            this.cmdClearRow.Size = new System.Drawing.Size(67, 24);
            this.cmdClearRow.TabIndex = 12;
            this.cmdClearRow.Values.Image = global::GALVOMEX.Properties.Resources.refresh_backwards;
            this.cmdClearRow.Values.Text = "C&lear";
            this.cmdClearRow.Click += new System.EventHandler(this.cmdClearRow_Click);
            // 
            // cmdAddAnnuity
            // 
            this.cmdAddAnnuity.Location = new System.Drawing.Point(8, 51);
            this.cmdAddAnnuity.Name = "cmdAddAnnuity";
            this.cmdAddAnnuity.Size = new System.Drawing.Size(67, 24);
            this.cmdAddAnnuity.TabIndex = 11;
            this.cmdAddAnnuity.Values.Image = global::GALVOMEX.Properties.Resources.add;
            this.cmdAddAnnuity.Values.Text = "A&dd";
            this.cmdAddAnnuity.Click += new System.EventHandler(this.cmdAddAnnuity_Click);
            // 
            // txtIncPercent
            // 
            this.txtIncPercent.Location = new System.Drawing.Point(606, 22);
            this.txtIncPercent.Name = "txtIncPercent";
            this.txtIncPercent.Size = new System.Drawing.Size(58, 22);
            this.txtIncPercent.StateActive.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.txtIncPercent.StateActive.Border.Rounding = 4;
            this.txtIncPercent.TabIndex = 7;
            this.txtIncPercent.Validated += new System.EventHandler(this.txtIncPercent_Validated);
            // 
            // txtExpected
            // 
            this.txtExpected.Enabled = false;
            this.txtExpected.Location = new System.Drawing.Point(875, 22);
            this.txtExpected.Name = "txtExpected";
            this.txtExpected.ReadOnly = true;
            this.txtExpected.Size = new System.Drawing.Size(111, 22);
            this.txtExpected.StateActive.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.txtExpected.StateActive.Border.Rounding = 4;
            this.txtExpected.StateDisabled.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.txtExpected.StateDisabled.Border.Rounding = 4;
            this.txtExpected.TabIndex = 10;
            this.txtExpected.TabStop = false;
            // 
            // txtGuaranteed
            // 
            this.txtGuaranteed.Enabled = false;
            this.txtGuaranteed.Location = new System.Drawing.Point(761, 22);
            this.txtGuaranteed.Name = "txtGuaranteed";
            this.txtGuaranteed.ReadOnly = true;
            this.txtGuaranteed.Size = new System.Drawing.Size(111, 22);
            this.txtGuaranteed.StateActive.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.txtGuaranteed.StateActive.Border.Rounding = 4;
            this.txtGuaranteed.StateDisabled.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.txtGuaranteed.StateDisabled.Border.Rounding = 4;
            this.txtGuaranteed.TabIndex = 9;
            this.txtGuaranteed.TabStop = false;
            // 
            // txtPremium
            // 
            this.txtPremium.Location = new System.Drawing.Point(668, 22);
            this.txtPremium.Name = "txtPremium";
            this.txtPremium.Size = new System.Drawing.Size(89, 22);
            this.txtPremium.StateActive.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.txtPremium.StateActive.Border.Rounding = 4;
            this.txtPremium.TabIndex = 8;
            this.txtPremium.Validating += new System.ComponentModel.CancelEventHandler(this.txtPremium_Validating);
            // 
            // txtEndDate
            // 
            this.txtEndDate.Enabled = false;
            this.txtEndDate.Location = new System.Drawing.Point(527, 22);
            this.txtEndDate.Name = "txtEndDate";
            this.txtEndDate.ReadOnly = true;
            this.txtEndDate.Size = new System.Drawing.Size(75, 22);
            this.txtEndDate.StateActive.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.txtEndDate.StateActive.Border.Rounding = 4;
            this.txtEndDate.StateDisabled.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.txtEndDate.StateDisabled.Border.Rounding = 4;
            this.txtEndDate.TabIndex = 6;
            // 
            // txtFirstPayDate
            // 
            this.txtFirstPayDate.Location = new System.Drawing.Point(312, 22);
            this.txtFirstPayDate.Name = "txtFirstPayDate";
            this.txtFirstPayDate.Size = new System.Drawing.Size(75, 22);
            this.txtFirstPayDate.StateActive.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.txtFirstPayDate.StateActive.Border.Rounding = 4;
            this.txtFirstPayDate.TabIndex = 3;
            this.txtFirstPayDate.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtFirstPayDate_KeyUp);
            this.txtFirstPayDate.Validating += new System.ComponentModel.CancelEventHandler(this.txtFirstPayDate_Validating);
            this.txtFirstPayDate.Validated += new System.EventHandler(this.txtFirstPayDate_Validated);
            this.txtFirstPayDate.Leave += new System.EventHandler(this.txtFirstPayDate_Leave);
            // 
            // txtBenefitAmount
            // 
            this.txtBenefitAmount.Location = new System.Drawing.Point(108, 22);
            this.txtBenefitAmount.Name = "txtBenefitAmount";
            this.txtBenefitAmount.Size = new System.Drawing.Size(101, 22);
            this.txtBenefitAmount.StateActive.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.txtBenefitAmount.StateActive.Border.Rounding = 4;
            this.txtBenefitAmount.TabIndex = 1;
            this.txtBenefitAmount.Validating += new System.ComponentModel.CancelEventHandler(this.txtBenefitAmount_Validating);
            this.txtBenefitAmount.Validated += new System.EventHandler(this.txtBenefitAmount_Validated);
            // 
            // kryptonLabel11
            // 
            this.kryptonLabel11.Location = new System.Drawing.Point(871, 1);
            this.kryptonLabel11.Name = "kryptonLabel11";
            this.kryptonLabel11.Size = new System.Drawing.Size(107, 20);
            this.kryptonLabel11.TabIndex = 56;
            this.kryptonLabel11.Values.Text = "Expected Amount";
            // 
            // kryptonLabel10
            // 
            this.kryptonLabel10.Location = new System.Drawing.Point(756, 1);
            this.kryptonLabel10.Name = "kryptonLabel10";
            this.kryptonLabel10.Size = new System.Drawing.Size(122, 20);
            this.kryptonLabel10.TabIndex = 56;
            this.kryptonLabel10.Values.Text = "Guaranteed Amount";
            // 
            // kryptonLabel9
            // 
            this.kryptonLabel9.Location = new System.Drawing.Point(665, 1);
            this.kryptonLabel9.Name = "kryptonLabel9";
            this.kryptonLabel9.Size = new System.Drawing.Size(59, 20);
            this.kryptonLabel9.TabIndex = 56;
            this.kryptonLabel9.Values.Text = "Premium";
            // 
            // kryptonLabel8
            // 
            this.kryptonLabel8.Location = new System.Drawing.Point(604, 1);
            this.kryptonLabel8.Name = "kryptonLabel8";
            this.kryptonLabel8.Size = new System.Drawing.Size(40, 20);
            this.kryptonLabel8.TabIndex = 56;
            this.kryptonLabel8.Values.Text = "Inc %";
            // 
            // kryptonLabel7
            // 
            this.kryptonLabel7.Location = new System.Drawing.Point(524, 1);
            this.kryptonLabel7.Name = "kryptonLabel7";
            this.kryptonLabel7.Size = new System.Drawing.Size(60, 20);
            this.kryptonLabel7.TabIndex = 56;
            this.kryptonLabel7.Values.Text = "End Date";
            // 
            // kryptonLabel6
            // 
            this.kryptonLabel6.Location = new System.Drawing.Point(454, 1);
            this.kryptonLabel6.Name = "kryptonLabel6";
            this.kryptonLabel6.Size = new System.Drawing.Size(75, 20);
            this.kryptonLabel6.TabIndex = 56;
            this.kryptonLabel6.Values.Text = "Pay Months";
            // 
            // kryptonLabel5
            // 
            this.kryptonLabel5.Location = new System.Drawing.Point(389, 1);
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Size = new System.Drawing.Size(62, 20);
            this.kryptonLabel5.TabIndex = 56;
            this.kryptonLabel5.Values.Text = "Pay Years";
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.Location = new System.Drawing.Point(309, 1);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Size = new System.Drawing.Size(56, 20);
            this.kryptonLabel4.TabIndex = 56;
            this.kryptonLabel4.Values.Text = "First Pay";
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(105, 1);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(96, 20);
            this.kryptonLabel2.TabIndex = 56;
            this.kryptonLabel2.Values.Text = "Benefit Amount";
            // 
            // cmbMonth
            // 
            this.cmbMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMonth.DropDownWidth = 164;
            this.cmbMonth.Location = new System.Drawing.Point(457, 21);
            this.cmbMonth.Name = "cmbMonth";
            this.cmbMonth.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Custom;
            this.cmbMonth.Size = new System.Drawing.Size(58, 23);
            this.cmbMonth.StateActive.ComboBox.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.cmbMonth.StateActive.ComboBox.Border.Rounding = 4;
            this.cmbMonth.StateCommon.ComboBox.Back.Color1 = System.Drawing.SystemColors.HighlightText;
            this.cmbMonth.TabIndex = 5;
            this.cmbMonth.SelectedIndexChanged += new System.EventHandler(this.cmbMonth_SelectedIndexChanged);
            // 
            // cmbYear
            // 
            this.cmbYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbYear.DropDownWidth = 164;
            this.cmbYear.Location = new System.Drawing.Point(393, 21);
            this.cmbYear.Name = "cmbYear";
            this.cmbYear.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Custom;
            this.cmbYear.Size = new System.Drawing.Size(58, 23);
            this.cmbYear.StateActive.ComboBox.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.cmbYear.StateActive.ComboBox.Border.Rounding = 4;
            this.cmbYear.StateCommon.ComboBox.Back.Color1 = System.Drawing.SystemColors.HighlightText;
            this.cmbYear.TabIndex = 4;
            this.cmbYear.SelectedIndexChanged += new System.EventHandler(this.cmbYear_SelectedIndexChanged);
            // 
            // cmbPaymentMode
            // 
            this.cmbPaymentMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPaymentMode.DropDownWidth = 164;
            this.cmbPaymentMode.Location = new System.Drawing.Point(214, 21);
            this.cmbPaymentMode.Name = "cmbPaymentMode";
            this.cmbPaymentMode.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Custom;
            this.cmbPaymentMode.Size = new System.Drawing.Size(94, 23);
            this.cmbPaymentMode.StateActive.ComboBox.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.cmbPaymentMode.StateActive.ComboBox.Border.Rounding = 4;
            this.cmbPaymentMode.StateCommon.ComboBox.Back.Color1 = System.Drawing.SystemColors.Info;
            this.cmbPaymentMode.TabIndex = 2;
            this.cmbPaymentMode.SelectedIndexChanged += new System.EventHandler(this.cmbPaymentMode_SelectedIndexChanged);
            // 
            // cmbAnnuityType
            // 
            this.cmbAnnuityType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAnnuityType.DropDownWidth = 164;
            this.cmbAnnuityType.Location = new System.Drawing.Point(8, 21);
            this.cmbAnnuityType.Name = "cmbAnnuityType";
            this.cmbAnnuityType.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Custom;
            this.cmbAnnuityType.Size = new System.Drawing.Size(94, 23);
            this.cmbAnnuityType.StateActive.ComboBox.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.cmbAnnuityType.StateActive.ComboBox.Border.Rounding = 4;
            this.cmbAnnuityType.StateCommon.ComboBox.Back.Color1 = System.Drawing.SystemColors.Info;
            this.cmbAnnuityType.TabIndex = 0;
            this.cmbAnnuityType.SelectedIndexChanged += new System.EventHandler(this.cmbAnnuityType_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(206)))), ((int)(((byte)(230)))));
            this.label5.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(206, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(21, 24);
            this.label5.TabIndex = 55;
            this.label5.Text = "*";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(206)))), ((int)(((byte)(230)))));
            this.label4.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(21, 24);
            this.label4.TabIndex = 55;
            this.label4.Text = "*";
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.Location = new System.Drawing.Point(222, 1);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new System.Drawing.Size(93, 20);
            this.kryptonLabel3.TabIndex = 0;
            this.kryptonLabel3.Values.Text = "Payment Mode";
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(20, 1);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(82, 20);
            this.kryptonLabel1.TabIndex = 0;
            this.kryptonLabel1.Values.Text = "Annuity Type";
            // 
            // gridAnnuity
            // 
            this.gridAnnuity.AllowUserToAddRows = false;
            this.gridAnnuity.AllowUserToDeleteRows = false;
            this.gridAnnuity.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDeleteAnnuity,
            this.colAnnuitant,
            this.colAnnuityType,
            this.colBenefitAmount,
            this.colPayMode,
            this.colFirstPay,
            this.colPayYears,
            this.colPayMonth,
            this.colEndDate,
            this.colIncPercent,
            this.colPermium,
            this.colGuarAmount,
            this.colExpectedAmount,
            this.colLifeCompany,
            this.colAnnuityDetailsId,
            this.colJointAnnuitantId,
            this.colCompanyId,
            this.colFundingDate,
            this.colAnnuitantSno,
            this.colLockinDate,
            this.colContactId,
            this.colJointAnnuitantName,
            this.colAnnuityId});
            this.gridAnnuity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridAnnuity.Location = new System.Drawing.Point(0, 160);
            this.gridAnnuity.Name = "gridAnnuity";
            this.gridAnnuity.RowHeadersVisible = false;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridAnnuity.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gridAnnuity.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridAnnuity.Size = new System.Drawing.Size(1081, 180);
            this.gridAnnuity.StateCommon.Background.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.gridAnnuity.StateCommon.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlList;
            this.gridAnnuity.TabIndex = 2;
            this.gridAnnuity.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridAnnuity_CellClick);
            this.gridAnnuity.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gridAnnuity_CellFormatting);
            this.gridAnnuity.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridAnnuity_CellMouseEnter);
            this.gridAnnuity.SelectionChanged += new System.EventHandler(this.gridAnnuity_SelectionChanged);
            this.gridAnnuity.Click += new System.EventHandler(this.gridAnnuity_Click);
            // 
            // colDeleteAnnuity
            // 
            this.colDeleteAnnuity.HeaderText = "Delete";
            this.colDeleteAnnuity.Image = global::GALVOMEX.Properties.Resources.delete;
            this.colDeleteAnnuity.Name = "colDeleteAnnuity";
            this.colDeleteAnnuity.ReadOnly = true;
            this.colDeleteAnnuity.Width = 45;
            // 
            // colAnnuitant
            // 
            this.colAnnuitant.DataPropertyName = "contactName";
            this.colAnnuitant.HeaderText = "Annuitant";
            this.colAnnuitant.Name = "colAnnuitant";
            this.colAnnuitant.ReadOnly = true;
            this.colAnnuitant.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colAnnuitant.Width = 100;
            // 
            // colAnnuityType
            // 
            this.colAnnuityType.DataPropertyName = "annuity_type";
            this.colAnnuityType.HeaderText = "Annuity Type";
            this.colAnnuityType.Name = "colAnnuityType";
            this.colAnnuityType.ReadOnly = true;
            this.colAnnuityType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colAnnuityType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colAnnuityType.Width = 90;
            // 
            // colBenefitAmount
            // 
            this.colBenefitAmount.DataPropertyName = "benefit_amount";
            this.colBenefitAmount.HeaderText = "Benefit Amount";
            this.colBenefitAmount.Name = "colBenefitAmount";
            this.colBenefitAmount.ReadOnly = true;
            this.colBenefitAmount.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colBenefitAmount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colBenefitAmount.Width = 95;
            // 
            // colPayMode
            // 
            this.colPayMode.DataPropertyName = "payment_mode";
            this.colPayMode.HeaderText = "Pay Mode";
            this.colPayMode.Name = "colPayMode";
            this.colPayMode.ReadOnly = true;
            this.colPayMode.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colPayMode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPayMode.Width = 70;
            // 
            // colFirstPay
            // 
            this.colFirstPay.DataPropertyName = "first_pay_date";
            this.colFirstPay.HeaderText = "First Pay";
            this.colFirstPay.Name = "colFirstPay";
            this.colFirstPay.ReadOnly = true;
            this.colFirstPay.Width = 70;
            // 
            // colPayYears
            // 
            this.colPayYears.DataPropertyName = "pay_years";
            this.colPayYears.HeaderText = "Years";
            this.colPayYears.Name = "colPayYears";
            this.colPayYears.ReadOnly = true;
            this.colPayYears.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colPayYears.Width = 50;
            // 
            // colPayMonth
            // 
            this.colPayMonth.DataPropertyName = "pay_months";
            this.colPayMonth.HeaderText = "Months";
            this.colPayMonth.Name = "colPayMonth";
            this.colPayMonth.ReadOnly = true;
            this.colPayMonth.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colPayMonth.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPayMonth.Width = 50;
            // 
            // colEndDate
            // 
            this.colEndDate.DataPropertyName = "end_pay_date";
            this.colEndDate.HeaderText = "End Date";
            this.colEndDate.Name = "colEndDate";
            this.colEndDate.ReadOnly = true;
            this.colEndDate.Width = 70;
            // 
            // colIncPercent
            // 
            this.colIncPercent.DataPropertyName = "incr";
            this.colIncPercent.HeaderText = "Incr. %";
            this.colIncPercent.Name = "colIncPercent";
            this.colIncPercent.ReadOnly = true;
            this.colIncPercent.Width = 45;
            // 
            // colPermium
            // 
            this.colPermium.DataPropertyName = "premium";
            this.colPermium.HeaderText = "Premium";
            this.colPermium.Name = "colPermium";
            this.colPermium.ReadOnly = true;
            this.colPermium.Width = 80;
            // 
            // colGuarAmount
            // 
            this.colGuarAmount.DataPropertyName = "guaranteed_amount";
            this.colGuarAmount.HeaderText = "Guaranteed Amount";
            this.colGuarAmount.Name = "colGuarAmount";
            this.colGuarAmount.ReadOnly = true;
            this.colGuarAmount.Width = 120;
            // 
            // colExpectedAmount
            // 
            this.colExpectedAmount.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colExpectedAmount.DataPropertyName = "expected_amount";
            this.colExpectedAmount.HeaderText = "Expected Amount";
            this.colExpectedAmount.Name = "colExpectedAmount";
            this.colExpectedAmount.ReadOnly = true;
            this.colExpectedAmount.Width = 110;
            // 
            // colLifeCompany
            // 
            this.colLifeCompany.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colLifeCompany.DataPropertyName = "company_name";
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.colLifeCompany.DefaultCellStyle = dataGridViewCellStyle2;
            this.colLifeCompany.HeaderText = "Life Company";
            this.colLifeCompany.Name = "colLifeCompany";
            this.colLifeCompany.ReadOnly = true;
            // 
            // colAnnuityDetailsId
            // 
            this.colAnnuityDetailsId.DataPropertyName = "annuity_details_id";
            this.colAnnuityDetailsId.HeaderText = "AnnuityDetailsId";
            this.colAnnuityDetailsId.Name = "colAnnuityDetailsId";
            this.colAnnuityDetailsId.ReadOnly = true;
            this.colAnnuityDetailsId.Visible = false;
            this.colAnnuityDetailsId.Width = 100;
            // 
            // colJointAnnuitantId
            // 
            this.colJointAnnuitantId.DataPropertyName = "joint_annuitant_id";
            this.colJointAnnuitantId.HeaderText = "JointAnnuitantId";
            this.colJointAnnuitantId.Name = "colJointAnnuitantId";
            this.colJointAnnuitantId.ReadOnly = true;
            this.colJointAnnuitantId.Visible = false;
            this.colJointAnnuitantId.Width = 100;
            // 
            // colCompanyId
            // 
            this.colCompanyId.DataPropertyName = "company_id";
            this.colCompanyId.HeaderText = "companyId";
            this.colCompanyId.Name = "colCompanyId";
            this.colCompanyId.ReadOnly = true;
            this.colCompanyId.Visible = false;
            this.colCompanyId.Width = 100;
            // 
            // colFundingDate
            // 
            this.colFundingDate.DataPropertyName = "funding_date";
            this.colFundingDate.HeaderText = "FundingDate";
            this.colFundingDate.Name = "colFundingDate";
            this.colFundingDate.ReadOnly = true;
            this.colFundingDate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colFundingDate.Visible = false;
            // 
            // colAnnuitantSno
            // 
            this.colAnnuitantSno.DataPropertyName = "annuitant_sno";
            this.colAnnuitantSno.HeaderText = "AnnuitantSno";
            this.colAnnuitantSno.Name = "colAnnuitantSno";
            this.colAnnuitantSno.ReadOnly = true;
            this.colAnnuitantSno.Visible = false;
            // 
            // colLockinDate
            // 
            this.colLockinDate.DataPropertyName = "lock_in_date";
            this.colLockinDate.HeaderText = "LockInDate";
            this.colLockinDate.Name = "colLockinDate";
            this.colLockinDate.ReadOnly = true;
            this.colLockinDate.Visible = false;
            this.colLockinDate.Width = 100;
            // 
            // colContactId
            // 
            this.colContactId.DataPropertyName = "contact_id";
            this.colContactId.HeaderText = "ContactId";
            this.colContactId.Name = "colContactId";
            this.colContactId.ReadOnly = true;
            this.colContactId.Visible = false;
            this.colContactId.Width = 100;
            // 
            // colJointAnnuitantName
            // 
            this.colJointAnnuitantName.DataPropertyName = "jointAnnuitantName";
            this.colJointAnnuitantName.HeaderText = "JoinAnnuitant";
            this.colJointAnnuitantName.Name = "colJointAnnuitantName";
            this.colJointAnnuitantName.ReadOnly = true;
            this.colJointAnnuitantName.Visible = false;
            // 
            // colAnnuityId
            // 
            this.colAnnuityId.DataPropertyName = "annuity_header_id";
            this.colAnnuityId.HeaderText = "Annuity Id";
            this.colAnnuityId.Name = "colAnnuityId";
            this.colAnnuityId.ReadOnly = true;
            this.colAnnuityId.Visible = false;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // frmAnnuity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(1081, 340);
            this.Controls.Add(this.gridAnnuity);
            this.Controls.Add(this.annuityInfoGroup);
            this.Controls.Add(this.annuitantInfoGroupBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmAnnuity";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Annuity";
            this.Load += new System.EventHandler(this.frmAnnuity_Load);
            ((System.ComponentModel.ISupportInitialize)(this.annuitantInfoGroupBox.Panel)).EndInit();
            this.annuitantInfoGroupBox.Panel.ResumeLayout(false);
            this.annuitantInfoGroupBox.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.annuitantInfoGroupBox)).EndInit();
            this.annuitantInfoGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbLifeCompany)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbJointAnnuitant)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAnnuitant)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.annuityInfoGroup.Panel)).EndInit();
            this.annuityInfoGroup.Panel.ResumeLayout(false);
            this.annuityInfoGroup.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.annuityInfoGroup)).EndInit();
            this.annuityInfoGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPaymentMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAnnuityType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAnnuity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox annuitantInfoGroupBox;
        private System.Windows.Forms.Label label8;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox cmbLifeCompany;
        private System.Windows.Forms.Label label2;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox cmbJointAnnuitant;
        private System.Windows.Forms.Label label1;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox cmbAnnuitant;
        private System.Windows.Forms.Label label10;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtLockInDate;
        private System.Windows.Forms.Label label3;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtFundingDate;
        private System.Windows.Forms.Label label18;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox annuityInfoGroup;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel11;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel10;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel9;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel8;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel7;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel6;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox cmbAnnuityType;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtBenefitAmount;
        private ComponentFactory.Krypton.Toolkit.KryptonButton cmdCancel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton cmdClearRow;
        private ComponentFactory.Krypton.Toolkit.KryptonButton cmdAddAnnuity;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtIncPercent;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtExpected;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtGuaranteed;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtPremium;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtEndDate;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtFirstPayDate;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox cmbMonth;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox cmbYear;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox cmbPaymentMode;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView gridAnnuity;

        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.DataGridViewImageColumn colDeleteAnnuity;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn colAnnuitant;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn colAnnuityType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBenefitAmount;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn colPayMode;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn colFirstPay;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn colPayYears;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn colPayMonth;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn colEndDate;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn colIncPercent;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn colPermium;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn colGuarAmount;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn colExpectedAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLifeCompany;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn colAnnuityDetailsId;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn colJointAnnuitantId;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn colCompanyId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFundingDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAnnuitantSno;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn colLockinDate;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn colContactId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colJointAnnuitantName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAnnuityId;



    }
}
