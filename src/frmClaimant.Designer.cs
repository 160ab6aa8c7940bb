namespace GALVOMEX
{
    partial class frmClaimant
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.grpClaimant = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.lblFirstName = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtFirstName = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.lblMiddleName = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtMiddleName = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.lblLastName = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtLastName = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.lblAddress = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtAddress = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.lblAptNo = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtAptNo = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.lblCity = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtCity = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.lblState = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.cmbState = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.lblZip = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtZip = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.lblCountry = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.cmbCountry = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.lblDob = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtDob = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.lblGender = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.cmbGender = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.lblSsn = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtSsn = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.lblPhone = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtPhone = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.lblMobile = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtMobile = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.lblEmail = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtEmail = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.grpPayee = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.lblPayeeFirstName = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtPayeeFirstName = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.lblPayeeMiddleName = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtPayeeMiddleName = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.lblPayeeLastName = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtPayeeLastName = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.lblPayeeAddress = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtPayeeAddress = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.lblPayeeAptNo = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtPayeeAptNo = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.lblPayeeCity = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtPayeeCity = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.lblPayeeState = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.cmbPayeeState = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.lblPayeeZip = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtPayeeZip = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.grpBeneficiary = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.lblBenFirstName = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtBenFirstName = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.lblBenMiddleName = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtBenMiddleName = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.lblBenLastName = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtBenLastName = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.lblBenAddress = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtBenAddress = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.lblBenAptNo = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtBenAptNo = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.lblBenCity = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtBenCity = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.lblBenState = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.cmbBenState = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.lblBenZip = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtBenZip = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.lblBenSsn = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtBenSsn = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.lblBenPhone = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtBenPhone = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.lblBenMobile = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtBenMobile = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.lblBenPercent = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtBenPercent = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.lblRelationship = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.cmbRelationship = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.lblOtherRelationship = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtOtherRelationship = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.lblPrimaryContingent = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.cmbPrimaryContingent = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.gridBeneficiary = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.colBenName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBenCity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBenSsn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBenPercent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBenRelationship = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBenAnnuitantId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBenContactId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBenTypeId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmdSave = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.cmdClose = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.cmdSaveBeneficiary = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.cmdRemoveBeneficiary = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.cmdClearBeneficiary = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.SuspendLayout();
            // 
            // lblFirstName
            // 
            this.lblFirstName.Location = new System.Drawing.Point(6, 8);
            this.lblFirstName.Name = "lblFirstName";
            this.lblFirstName.Values.Text = "First Name";
            // 
            // txtFirstName
            // 
            this.txtFirstName.Location = new System.Drawing.Point(110, 6);
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Size = new System.Drawing.Size(130, 22);
            this.txtFirstName.TabIndex = 1;
            this.grpClaimant.Panel.Controls.Add(this.lblFirstName);
            this.grpClaimant.Panel.Controls.Add(this.txtFirstName);
            // 
            // lblMiddleName
            // 
            this.lblMiddleName.Location = new System.Drawing.Point(256, 8);
            this.lblMiddleName.Name = "lblMiddleName";
            this.lblMiddleName.Values.Text = "Middle Name";
            // 
            // txtMiddleName
            // 
            this.txtMiddleName.Location = new System.Drawing.Point(360, 6);
            this.txtMiddleName.Name = "txtMiddleName";
            this.txtMiddleName.Size = new System.Drawing.Size(130, 22);
            this.txtMiddleName.TabIndex = 2;
            this.grpClaimant.Panel.Controls.Add(this.lblMiddleName);
            this.grpClaimant.Panel.Controls.Add(this.txtMiddleName);
            // 
            // lblLastName
            // 
            this.lblLastName.Location = new System.Drawing.Point(506, 8);
            this.lblLastName.Name = "lblLastName";
            this.lblLastName.Values.Text = "Last Name";
            // 
            // txtLastName
            // 
            this.txtLastName.Location = new System.Drawing.Point(610, 6);
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Size = new System.Drawing.Size(130, 22);
            this.txtLastName.TabIndex = 3;
            this.grpClaimant.Panel.Controls.Add(this.lblLastName);
            this.grpClaimant.Panel.Controls.Add(this.txtLastName);
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new System.Drawing.Point(6, 36);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Values.Text = "Address";
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(110, 34);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(130, 22);
            this.txtAddress.TabIndex = 4;
            this.grpClaimant.Panel.Controls.Add(this.lblAddress);
            this.grpClaimant.Panel.Controls.Add(this.txtAddress);
            // 
            // lblAptNo
            // 
            this.lblAptNo.Location = new System.Drawing.Point(256, 36);
            this.lblAptNo.Name = "lblAptNo";
            this.lblAptNo.Values.Text = "Apt No";
            // 
            // txtAptNo
            // 
            this.txtAptNo.Location = new System.Drawing.Point(360, 34);
            this.txtAptNo.Name = "txtAptNo";
            this.txtAptNo.Size = new System.Drawing.Size(130, 22);
            this.txtAptNo.TabIndex = 5;
            this.grpClaimant.Panel.Controls.Add(this.lblAptNo);
            this.grpClaimant.Panel.Controls.Add(this.txtAptNo);
            // 
            // lblCity
            // 
            this.lblCity.Location = new System.Drawing.Point(506, 36);
            this.lblCity.Name = "lblCity";
            this.lblCity.Values.Text = "City";
            // 
            // txtCity
            // 
            this.txtCity.Location = new System.Drawing.Point(610, 34);
            this.txtCity.Name = "txtCity";
            this.txtCity.Size = new System.Drawing.Size(130, 22);
            this.txtCity.TabIndex = 6;
            this.grpClaimant.Panel.Controls.Add(this.lblCity);
            this.grpClaimant.Panel.Controls.Add(this.txtCity);
            // 
            // lblState
            // 
            this.lblState.Location = new System.Drawing.Point(6, 64);
            this.lblState.Name = "lblState";
            this.lblState.Values.Text = "State";
            // 
            // cmbState
            // 
            this.cmbState.Location = new System.Drawing.Point(110, 62);
            this.cmbState.Name = "cmbState";
            this.cmbState.Size = new System.Drawing.Size(130, 22);
            this.cmbState.TabIndex = 7;
            this.cmbState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.grpClaimant.Panel.Controls.Add(this.lblState);
            this.grpClaimant.Panel.Controls.Add(this.cmbState);
            // 
            // lblZip
            // 
            this.lblZip.Location = new System.Drawing.Point(256, 64);
            this.lblZip.Name = "lblZip";
            this.lblZip.Values.Text = "Zip";
            // 
            // txtZip
            // 
            this.txtZip.Location = new System.Drawing.Point(360, 62);
            this.txtZip.Name = "txtZip";
            this.txtZip.Size = new System.Drawing.Size(130, 22);
            this.txtZip.TabIndex = 8;
            this.grpClaimant.Panel.Controls.Add(this.lblZip);
            this.grpClaimant.Panel.Controls.Add(this.txtZip);
            // 
            // lblCountry
            // 
            this.lblCountry.Location = new System.Drawing.Point(506, 64);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Values.Text = "Country";
            // 
            // cmbCountry
            // 
            this.cmbCountry.Location = new System.Drawing.Point(610, 62);
            this.cmbCountry.Name = "cmbCountry";
            this.cmbCountry.Size = new System.Drawing.Size(130, 22);
            this.cmbCountry.TabIndex = 9;
            this.cmbCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.grpClaimant.Panel.Controls.Add(this.lblCountry);
            this.grpClaimant.Panel.Controls.Add(this.cmbCountry);
            // 
            // lblDob
            // 
            this.lblDob.Location = new System.Drawing.Point(6, 92);
            this.lblDob.Name = "lblDob";
            this.lblDob.Values.Text = "Date of Birth";
            // 
            // txtDob
            // 
            this.txtDob.Location = new System.Drawing.Point(110, 90);
            this.txtDob.Name = "txtDob";
            this.txtDob.Size = new System.Drawing.Size(130, 22);
            this.txtDob.TabIndex = 10;
            this.grpClaimant.Panel.Controls.Add(this.lblDob);
            this.grpClaimant.Panel.Controls.Add(this.txtDob);
            // 
            // lblGender
            // 
            this.lblGender.Location = new System.Drawing.Point(256, 92);
            this.lblGender.Name = "lblGender";
            this.lblGender.Values.Text = "Gender";
            // 
            // cmbGender
            // 
            this.cmbGender.Location = new System.Drawing.Point(360, 90);
            this.cmbGender.Name = "cmbGender";
            this.cmbGender.Size = new System.Drawing.Size(130, 22);
            this.cmbGender.TabIndex = 11;
            this.cmbGender.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.grpClaimant.Panel.Controls.Add(this.lblGender);
            this.grpClaimant.Panel.Controls.Add(this.cmbGender);
            // 
            // lblSsn
            // 
            this.lblSsn.Location = new System.Drawing.Point(506, 92);
            this.lblSsn.Name = "lblSsn";
            this.lblSsn.Values.Text = "SSN";
            // 
            // txtSsn
            // 
            this.txtSsn.Location = new System.Drawing.Point(610, 90);
            this.txtSsn.Name = "txtSsn";
            this.txtSsn.Size = new System.Drawing.Size(130, 22);
            this.txtSsn.TabIndex = 12;
            this.grpClaimant.Panel.Controls.Add(this.lblSsn);
            this.grpClaimant.Panel.Controls.Add(this.txtSsn);
            // 
            // lblPhone
            // 
            this.lblPhone.Location = new System.Drawing.Point(6, 120);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Values.Text = "Telephone";
            // 
            // txtPhone
            // 
            this.txtPhone.Location = new System.Drawing.Point(110, 118);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(130, 22);
            this.txtPhone.TabIndex = 13;
            this.grpClaimant.Panel.Controls.Add(this.lblPhone);
            this.grpClaimant.Panel.Controls.Add(this.txtPhone);
            // 
            // lblMobile
            // 
            this.lblMobile.Location = new System.Drawing.Point(256, 120);
            this.lblMobile.Name = "lblMobile";
            this.lblMobile.Values.Text = "Mobile";
            // 
            // txtMobile
            // 
            this.txtMobile.Location = new System.Drawing.Point(360, 118);
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Size = new System.Drawing.Size(130, 22);
            this.txtMobile.TabIndex = 14;
            this.grpClaimant.Panel.Controls.Add(this.lblMobile);
            this.grpClaimant.Panel.Controls.Add(this.txtMobile);
            // 
            // lblEmail
            // 
            this.lblEmail.Location = new System.Drawing.Point(506, 120);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Values.Text = "Email";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(610, 118);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(130, 22);
            this.txtEmail.TabIndex = 15;
            this.grpClaimant.Panel.Controls.Add(this.lblEmail);
            this.grpClaimant.Panel.Controls.Add(this.txtEmail);
            // 
            // grpClaimant
            // 
            this.grpClaimant.Location = new System.Drawing.Point(8, 8);
            this.grpClaimant.Name = "grpClaimant";
            this.grpClaimant.Size = new System.Drawing.Size(764, 172);
            this.grpClaimant.Values.Heading = "Claimant";
            this.Controls.Add(this.grpClaimant);
            // 
            // lblPayeeFirstName
            // 
            this.lblPayeeFirstName.Location = new System.Drawing.Point(6, 8);
            this.lblPayeeFirstName.Name = "lblPayeeFirstName";
            this.lblPayeeFirstName.Values.Text = "First Name";
            // 
            // txtPayeeFirstName
            // 
            this.txtPayeeFirstName.Location = new System.Drawing.Point(110, 6);
            this.txtPayeeFirstName.Name = "txtPayeeFirstName";
            this.txtPayeeFirstName.Size = new System.Drawing.Size(130, 22);
            this.txtPayeeFirstName.TabIndex = 16;
            this.grpPayee.Panel.Controls.Add(this.lblPayeeFirstName);
            this.grpPayee.Panel.Controls.Add(this.txtPayeeFirstName);
            // 
            // lblPayeeMiddleName
            // 
            this.lblPayeeMiddleName.Location = new System.Drawing.Point(256, 8);
            this.lblPayeeMiddleName.Name = "lblPayeeMiddleName";
            this.lblPayeeMiddleName.Values.Text = "Middle Name";
            // 
            // txtPayeeMiddleName
            // 
            this.txtPayeeMiddleName.Location = new System.Drawing.Point(360, 6);
            this.txtPayeeMiddleName.Name = "txtPayeeMiddleName";
            this.txtPayeeMiddleName.Size = new System.Drawing.Size(130, 22);
            this.txtPayeeMiddleName.TabIndex = 17;
            this.grpPayee.Panel.Controls.Add(this.lblPayeeMiddleName);
            this.grpPayee.Panel.Controls.Add(this.txtPayeeMiddleName);
            // 
            // lblPayeeLastName
            // 
            this.lblPayeeLastName.Location = new System.Drawing.Point(506, 8);
            this.lblPayeeLastName.Name = "lblPayeeLastName";
            this.lblPayeeLastName.Values.Text = "Last Name";
            // 
            // txtPayeeLastName
            // 
            this.txtPayeeLastName.Location = new System.Drawing.Point(610, 6);
            this.txtPayeeLastName.Name = "txtPayeeLastName";
            this.txtPayeeLastName.Size = new System.Drawing.Size(130, 22);
            this.txtPayeeLastName.TabIndex = 18;
            this.grpPayee.Panel.Controls.Add(this.lblPayeeLastName);
            this.grpPayee.Panel.Controls.Add(this.txtPayeeLastName);
            // 
            // lblPayeeAddress
            // 
            this.lblPayeeAddress.Location = new System.Drawing.Point(6, 36);
            this.lblPayeeAddress.Name = "lblPayeeAddress";
            this.lblPayeeAddress.Values.Text = "Address";
            // 
            // txtPayeeAddress
            // 
            this.txtPayeeAddress.Location = new System.Drawing.Point(110, 34);
            this.txtPayeeAddress.Name = "txtPayeeAddress";
            this.txtPayeeAddress.Size = new System.Drawing.Size(130, 22);
            this.txtPayeeAddress.TabIndex = 19;
            this.grpPayee.Panel.Controls.Add(this.lblPayeeAddress);
            this.grpPayee.Panel.Controls.Add(this.txtPayeeAddress);
            // 
            // lblPayeeAptNo
            // 
            this.lblPayeeAptNo.Location = new System.Drawing.Point(256, 36);
            this.lblPayeeAptNo.Name = "lblPayeeAptNo";
            this.lblPayeeAptNo.Values.Text = "Apt No";
            // 
            // txtPayeeAptNo
            // 
            this.txtPayeeAptNo.Location = new System.Drawing.Point(360, 34);
            this.txtPayeeAptNo.Name = "txtPayeeAptNo";
            this.txtPayeeAptNo.Size = new System.Drawing.Size(130, 22);
            this.txtPayeeAptNo.TabIndex = 20;
            this.grpPayee.Panel.Controls.Add(this.lblPayeeAptNo);
            this.grpPayee.Panel.Controls.Add(this.txtPayeeAptNo);
            // 
            // lblPayeeCity
            // 
            this.lblPayeeCity.Location = new System.Drawing.Point(506, 36);
            this.lblPayeeCity.Name = "lblPayeeCity";
            this.lblPayeeCity.Values.Text = "City";
            // 
            // txtPayeeCity
            // 
            this.txtPayeeCity.Location = new System.Drawing.Point(610, 34);
            this.txtPayeeCity.Name = "txtPayeeCity";
            this.txtPayeeCity.Size = new System.Drawing.Size(130, 22);
            this.txtPayeeCity.TabIndex = 21;
            this.grpPayee.Panel.Controls.Add(this.lblPayeeCity);
            this.grpPayee.Panel.Controls.Add(this.txtPayeeCity);
            // 
            // lblPayeeState
            // 
            this.lblPayeeState.Location = new System.Drawing.Point(6, 64);
            this.lblPayeeState.Name = "lblPayeeState";
            this.lblPayeeState.Values.Text = "State";
            // 
            // cmbPayeeState
            // 
            this.cmbPayeeState.Location = new System.Drawing.Point(110, 62);
            this.cmbPayeeState.Name = "cmbPayeeState";
            this.cmbPayeeState.Size = new System.Drawing.Size(130, 22);
            this.cmbPayeeState.TabIndex = 22;
            this.cmbPayeeState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.grpPayee.Panel.Controls.Add(this.lblPayeeState);
            this.grpPayee.Panel.Controls.Add(this.cmbPayeeState);
            // 
            // lblPayeeZip
            // 
            this.lblPayeeZip.Location = new System.Drawing.Point(256, 64);
            this.lblPayeeZip.Name = "lblPayeeZip";
            this.lblPayeeZip.Values.Text = "Zip";
            // 
            // txtPayeeZip
            // 
            this.txtPayeeZip.Location = new System.Drawing.Point(360, 62);
            this.txtPayeeZip.Name = "txtPayeeZip";
            this.txtPayeeZip.Size = new System.Drawing.Size(130, 22);
            this.txtPayeeZip.TabIndex = 23;
            this.grpPayee.Panel.Controls.Add(this.lblPayeeZip);
            this.grpPayee.Panel.Controls.Add(this.txtPayeeZip);
            // 
            // grpPayee
            // 
            this.grpPayee.Location = new System.Drawing.Point(8, 184);
            this.grpPayee.Name = "grpPayee";
            this.grpPayee.Size = new System.Drawing.Size(764, 112);
            this.grpPayee.Values.Heading = "Payee";
            this.Controls.Add(this.grpPayee);
            // 
            // lblBenFirstName
            // 
            this.lblBenFirstName.Location = new System.Drawing.Point(6, 137);
            this.lblBenFirstName.Name = "lblBenFirstName";
            this.lblBenFirstName.Values.Text = "First Name";
            // 
            // txtBenFirstName
            // 
            this.txtBenFirstName.Location = new System.Drawing.Point(110, 135);
            this.txtBenFirstName.Name = "txtBenFirstName";
            this.txtBenFirstName.Size = new System.Drawing.Size(130, 22);
            this.txtBenFirstName.TabIndex = 24;
            this.grpBeneficiary.Panel.Controls.Add(this.lblBenFirstName);
            this.grpBeneficiary.Panel.Controls.Add(this.txtBenFirstName);
            // 
            // lblBenMiddleName
            // 
            this.lblBenMiddleName.Location = new System.Drawing.Point(256, 137);
            this.lblBenMiddleName.Name = "lblBenMiddleName";
            this.lblBenMiddleName.Values.Text = "Middle Name";
            // 
            // txtBenMiddleName
            // 
            this.txtBenMiddleName.Location = new System.Drawing.Point(360, 135);
            this.txtBenMiddleName.Name = "txtBenMiddleName";
            this.txtBenMiddleName.Size = new System.Drawing.Size(130, 22);
            this.txtBenMiddleName.TabIndex = 25;
            this.grpBeneficiary.Panel.Controls.Add(this.lblBenMiddleName);
            this.grpBeneficiary.Panel.Controls.Add(this.txtBenMiddleName);
            // 
            // lblBenLastName
            // 
            this.lblBenLastName.Location = new System.Drawing.Point(506, 137);
            this.lblBenLastName.Name = "lblBenLastName";
            this.lblBenLastName.Values.Text = "Last Name";
            // 
            // txtBenLastName
            // 
            this.txtBenLastName.Location = new System.Drawing.Point(610, 135);
            this.txtBenLastName.Name = "txtBenLastName";
            this.txtBenLastName.Size = new System.Drawing.Size(130, 22);
            this.txtBenLastName.TabIndex = 26;
            this.grpBeneficiary.Panel.Controls.Add(this.lblBenLastName);
            this.grpBeneficiary.Panel.Controls.Add(this.txtBenLastName);
            // 
            // lblBenAddress
            // 
            this.lblBenAddress.Location = new System.Drawing.Point(6, 165);
            this.lblBenAddress.Name = "lblBenAddress";
            this.lblBenAddress.Values.Text = "Address";
            // 
            // txtBenAddress
            // 
            this.txtBenAddress.Location = new System.Drawing.Point(110, 163);
            this.txtBenAddress.Name = "txtBenAddress";
            this.txtBenAddress.Size = new System.Drawing.Size(130, 22);
            this.txtBenAddress.TabIndex = 27;
            this.grpBeneficiary.Panel.Controls.Add(this.lblBenAddress);
            this.grpBeneficiary.Panel.Controls.Add(this.txtBenAddress);
            // 
            // lblBenAptNo
            // 
            this.lblBenAptNo.Location = new System.Drawing.Point(256, 165);
            this.lblBenAptNo.Name = "lblBenAptNo";
            this.lblBenAptNo.Values.Text = "Apt No";
            // 
            // txtBenAptNo
            // 
            this.txtBenAptNo.Location = new System.Drawing.Point(360, 163);
            this.txtBenAptNo.Name = "txtBenAptNo";
            this.txtBenAptNo.Size = new System.Drawing.Size(130, 22);
            this.txtBenAptNo.TabIndex = 28;
            this.grpBeneficiary.Panel.Controls.Add(this.lblBenAptNo);
            this.grpBeneficiary.Panel.Controls.Add(this.txtBenAptNo);
            // 
            // lblBenCity
            // 
            this.lblBenCity.Location = new System.Drawing.Point(506, 165);
            this.lblBenCity.Name = "lblBenCity";
            this.lblBenCity.Values.Text = "City";
            // 
            // txtBenCity
            // 
            this.txtBenCity.Location = new System.Drawing.Point(610, 163);
            this.txtBenCity.Name = "txtBenCity";
            this.txtBenCity.Size = new System.Drawing.Size(130, 22);
            this.txtBenCity.TabIndex = 29;
            this.grpBeneficiary.Panel.Controls.Add(this.lblBenCity);
            this.grpBeneficiary.Panel.Controls.Add(this.txtBenCity);
            // 
            // lblBenState
            // 
            this.lblBenState.Location = new System.Drawing.Point(6, 193);
            this.lblBenState.Name = "lblBenState";
            this.lblBenState.Values.Text = "State";
            // 
            // cmbBenState
            // 
            this.cmbBenState.Location = new System.Drawing.Point(110, 191);
            this.cmbBenState.Name = "cmbBenState";
            this.cmbBenState.Size = new System.Drawing.Size(130, 22);
            this.cmbBenState.TabIndex = 30;
            this.cmbBenState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.grpBeneficiary.Panel.Controls.Add(this.lblBenState);
            this.grpBeneficiary.Panel.Controls.Add(this.cmbBenState);
            // 
            // lblBenZip
            // 
            this.lblBenZip.Location = new System.Drawing.Point(256, 193);
            this.lblBenZip.Name = "lblBenZip";
            this.lblBenZip.Values.Text = "Zip";
            // 
            // txtBenZip
            // 
            this.txtBenZip.Location = new System.Drawing.Point(360, 191);
            this.txtBenZip.Name = "txtBenZip";
            this.txtBenZip.Size = new System.Drawing.Size(130, 22);
            this.txtBenZip.TabIndex = 31;
            this.grpBeneficiary.Panel.Controls.Add(this.lblBenZip);
            this.grpBeneficiary.Panel.Controls.Add(this.txtBenZip);
            // 
            // lblBenSsn
            // 
            this.lblBenSsn.Location = new System.Drawing.Point(506, 193);
            this.lblBenSsn.Name = "lblBenSsn";
            this.lblBenSsn.Values.Text = "SSN";
            // 
            // txtBenSsn
            // 
            this.txtBenSsn.Location = new System.Drawing.Point(610, 191);
            this.txtBenSsn.Name = "txtBenSsn";
            this.txtBenSsn.Size = new System.Drawing.Size(130, 22);
            this.txtBenSsn.TabIndex = 32;
            this.grpBeneficiary.Panel.Controls.Add(this.lblBenSsn);
            this.grpBeneficiary.Panel.Controls.Add(this.txtBenSsn);
            // 
            // lblBenPhone
            // 
            this.lblBenPhone.Location = new System.Drawing.Point(6, 221);
            this.lblBenPhone.Name = "lblBenPhone";
            this.lblBenPhone.Values.Text = "Telephone";
            // 
            // txtBenPhone
            // 
            this.txtBenPhone.Location = new System.Drawing.Point(110, 219);
            this.txtBenPhone.Name = "txtBenPhone";
            this.txtBenPhone.Size = new System.Drawing.Size(130, 22);
            this.txtBenPhone.TabIndex = 33;
            this.grpBeneficiary.Panel.Controls.Add(this.lblBenPhone);
            this.grpBeneficiary.Panel.Controls.Add(this.txtBenPhone);
            // 
            // lblBenMobile
            // 
            this.lblBenMobile.Location = new System.Drawing.Point(256, 221);
            this.lblBenMobile.Name = "lblBenMobile";
            this.lblBenMobile.Values.Text = "Mobile";
            // 
            // txtBenMobile
            // 
            this.txtBenMobile.Location = new System.Drawing.Point(360, 219);
            this.txtBenMobile.Name = "txtBenMobile";
            this.txtBenMobile.Size = new System.Drawing.Size(130, 22);
            this.txtBenMobile.TabIndex = 34;
            this.grpBeneficiary.Panel.Controls.Add(this.lblBenMobile);
            this.grpBeneficiary.Panel.Controls.Add(this.txtBenMobile);
            // 
            // lblBenPercent
            // 
            this.lblBenPercent.Location = new System.Drawing.Point(506, 221);
            this.lblBenPercent.Name = "lblBenPercent";
            this.lblBenPercent.Values.Text = "Percentage";
            // 
            // txtBenPercent
            // 
            this.txtBenPercent.Location = new System.Drawing.Point(610, 219);
            this.txtBenPercent.Name = "txtBenPercent";
            this.txtBenPercent.Size = new System.Drawing.Size(130, 22);
            this.txtBenPercent.TabIndex = 35;
            this.grpBeneficiary.Panel.Controls.Add(this.lblBenPercent);
            this.grpBeneficiary.Panel.Controls.Add(this.txtBenPercent);
            // 
            // lblRelationship
            // 
            this.lblRelationship.Location = new System.Drawing.Point(6, 249);
            this.lblRelationship.Name = "lblRelationship";
            this.lblRelationship.Values.Text = "Relationship";
            // 
            // cmbRelationship
            // 
            this.cmbRelationship.Location = new System.Drawing.Point(110, 247);
            this.cmbRelationship.Name = "cmbRelationship";
            this.cmbRelationship.Size = new System.Drawing.Size(130, 22);
            this.cmbRelationship.TabIndex = 36;
            this.cmbRelationship.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.grpBeneficiary.Panel.Controls.Add(this.lblRelationship);
            this.grpBeneficiary.Panel.Controls.Add(this.cmbRelationship);
            // 
            // lblOtherRelationship
            // 
            this.lblOtherRelationship.Location = new System.Drawing.Point(256, 249);
            this.lblOtherRelationship.Name = "lblOtherRelationship";
            this.lblOtherRelationship.Values.Text = "Other";
            // 
            // txtOtherRelationship
            // 
            this.txtOtherRelationship.Location = new System.Drawing.Point(360, 247);
            this.txtOtherRelationship.Name = "txtOtherRelationship";
            this.txtOtherRelationship.Size = new System.Drawing.Size(130, 22);
            this.txtOtherRelationship.TabIndex = 37;
            this.grpBeneficiary.Panel.Controls.Add(this.lblOtherRelationship);
            this.grpBeneficiary.Panel.Controls.Add(this.txtOtherRelationship);
            // 
            // lblPrimaryContingent
            // 
            this.lblPrimaryContingent.Location = new System.Drawing.Point(506, 249);
            this.lblPrimaryContingent.Name = "lblPrimaryContingent";
            this.lblPrimaryContingent.Values.Text = "Primary/Contingent";
            // 
            // cmbPrimaryContingent
            // 
            this.cmbPrimaryContingent.Location = new System.Drawing.Point(610, 247);
            this.cmbPrimaryContingent.Name = "cmbPrimaryContingent";
            this.cmbPrimaryContingent.Size = new System.Drawing.Size(130, 22);
            this.cmbPrimaryContingent.TabIndex = 38;
            this.cmbPrimaryContingent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.grpBeneficiary.Panel.Controls.Add(this.lblPrimaryContingent);
            this.grpBeneficiary.Panel.Controls.Add(this.cmbPrimaryContingent);
            // 
            // grpBeneficiary
            // 
            this.grpBeneficiary.Location = new System.Drawing.Point(8, 334);
            this.grpBeneficiary.Name = "grpBeneficiary";
            this.grpBeneficiary.Size = new System.Drawing.Size(764, 335);
            this.grpBeneficiary.Values.Heading = "Beneficiaries";
            this.Controls.Add(this.grpBeneficiary);
            // 
            // colBenName
            // 
            this.colBenName.DataPropertyName = "fname";
            this.colBenName.HeaderText = "Name";
            this.colBenName.Name = "colBenName";
            this.colBenName.Width = 150;
            // 
            // colBenCity
            // 
            this.colBenCity.DataPropertyName = "city";
            this.colBenCity.HeaderText = "City";
            this.colBenCity.Name = "colBenCity";
            this.colBenCity.Width = 110;
            // 
            // colBenSsn
            // 
            this.colBenSsn.DataPropertyName = "ssn";
            this.colBenSsn.HeaderText = "SSN";
            this.colBenSsn.Name = "colBenSsn";
            this.colBenSsn.Width = 100;
            // 
            // colBenPercent
            // 
            this.colBenPercent.DataPropertyName = "primary_contingent_percent";
            this.colBenPercent.HeaderText = "%";
            this.colBenPercent.Name = "colBenPercent";
            this.colBenPercent.Width = 50;
            // 
            // colBenRelationship
            // 
            this.colBenRelationship.DataPropertyName = "relationshipType";
            this.colBenRelationship.HeaderText = "Relationship";
            this.colBenRelationship.Name = "colBenRelationship";
            this.colBenRelationship.Width = 120;
            // 
            // colBenAnnuitantId
            // 
            this.colBenAnnuitantId.DataPropertyName = "annuitant_id";
            this.colBenAnnuitantId.HeaderText = "";
            this.colBenAnnuitantId.Name = "colBenAnnuitantId";
            this.colBenAnnuitantId.Visible = false;
            // 
            // colBenContactId
            // 
            this.colBenContactId.DataPropertyName = "contact_id";
            this.colBenContactId.HeaderText = "";
            this.colBenContactId.Name = "colBenContactId";
            this.colBenContactId.Visible = false;
            // 
            // colBenTypeId
            // 
            this.colBenTypeId.DataPropertyName = "beneficiary_type_id";
            this.colBenTypeId.HeaderText = "";
            this.colBenTypeId.Name = "colBenTypeId";
            this.colBenTypeId.Visible = false;
            // 
            // gridBeneficiary
            // 
            this.gridBeneficiary.AllowUserToAddRows = false;
            this.gridBeneficiary.AllowUserToDeleteRows = false;
            this.gridBeneficiary.AutoGenerateColumns = false;
            this.gridBeneficiary.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colBenName,
            this.colBenCity,
            this.colBenSsn,
            this.colBenPercent,
            this.colBenRelationship,
            this.colBenAnnuitantId,
            this.colBenContactId,
            this.colBenTypeId});
            this.gridBeneficiary.Location = new System.Drawing.Point(6, 4);
            this.gridBeneficiary.Name = "gridBeneficiary";
            this.gridBeneficiary.ReadOnly = true;
            this.gridBeneficiary.RowHeadersVisible = false;
            this.gridBeneficiary.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridBeneficiary.Size = new System.Drawing.Size(748, 125);
            this.gridBeneficiary.TabIndex = 50;
            this.gridBeneficiary.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridBeneficiary_CellClick);
            this.grpBeneficiary.Panel.Controls.Add(this.gridBeneficiary);
            // 
            // cmdSave
            // 
            this.cmdSave.Location = new System.Drawing.Point(8, 302);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(85, 25);
            this.cmdSave.TabIndex = 60;
            this.cmdSave.Values.Text = "&Save";
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            this.Controls.Add(this.cmdSave);
            // 
            // cmdClose
            // 
            this.cmdClose.Location = new System.Drawing.Point(100, 302);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(85, 25);
            this.cmdClose.TabIndex = 61;
            this.cmdClose.Values.Text = "&Close";
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            this.Controls.Add(this.cmdClose);
            // 
            // cmdSaveBeneficiary
            // 
            this.cmdSaveBeneficiary.Location = new System.Drawing.Point(8, 283);
            this.cmdSaveBeneficiary.Name = "cmdSaveBeneficiary";
            this.cmdSaveBeneficiary.Size = new System.Drawing.Size(115, 25);
            this.cmdSaveBeneficiary.TabIndex = 62;
            this.cmdSaveBeneficiary.Values.Text = "Save &Beneficiary";
            this.cmdSaveBeneficiary.Click += new System.EventHandler(this.cmdSaveBeneficiary_Click);
            this.grpBeneficiary.Panel.Controls.Add(this.cmdSaveBeneficiary);
            // 
            // cmdRemoveBeneficiary
            // 
            this.cmdRemoveBeneficiary.Location = new System.Drawing.Point(130, 283);
            this.cmdRemoveBeneficiary.Name = "cmdRemoveBeneficiary";
            this.cmdRemoveBeneficiary.Size = new System.Drawing.Size(85, 25);
            this.cmdRemoveBeneficiary.TabIndex = 63;
            this.cmdRemoveBeneficiary.Values.Text = "&Remove";
            this.cmdRemoveBeneficiary.Click += new System.EventHandler(this.cmdRemoveBeneficiary_Click);
            this.grpBeneficiary.Panel.Controls.Add(this.cmdRemoveBeneficiary);
            // 
            // cmdClearBeneficiary
            // 
            this.cmdClearBeneficiary.Location = new System.Drawing.Point(222, 283);
            this.cmdClearBeneficiary.Name = "cmdClearBeneficiary";
            this.cmdClearBeneficiary.Size = new System.Drawing.Size(85, 25);
            this.cmdClearBeneficiary.TabIndex = 64;
            this.cmdClearBeneficiary.Values.Text = "C&lear";
            this.cmdClearBeneficiary.Click += new System.EventHandler(this.cmdClearBeneficiary_Click);
            this.grpBeneficiary.Panel.Controls.Add(this.cmdClearBeneficiary);
            // 
            // frmClaimant
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(780, 676);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmClaimant";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CLAIMANT";
            this.Load += new System.EventHandler(this.frmClaimant_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox grpClaimant;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblFirstName;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtFirstName;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblMiddleName;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtMiddleName;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblLastName;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtLastName;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblAddress;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtAddress;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblAptNo;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtAptNo;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblCity;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtCity;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblState;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox cmbState;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblZip;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtZip;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblCountry;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox cmbCountry;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblDob;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtDob;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblGender;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox cmbGender;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblSsn;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtSsn;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblPhone;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtPhone;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblMobile;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtMobile;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblEmail;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtEmail;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox grpPayee;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblPayeeFirstName;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtPayeeFirstName;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblPayeeMiddleName;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtPayeeMiddleName;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblPayeeLastName;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtPayeeLastName;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblPayeeAddress;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtPayeeAddress;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblPayeeAptNo;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtPayeeAptNo;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblPayeeCity;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtPayeeCity;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblPayeeState;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox cmbPayeeState;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblPayeeZip;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtPayeeZip;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox grpBeneficiary;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblBenFirstName;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtBenFirstName;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblBenMiddleName;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtBenMiddleName;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblBenLastName;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtBenLastName;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblBenAddress;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtBenAddress;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblBenAptNo;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtBenAptNo;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblBenCity;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtBenCity;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblBenState;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox cmbBenState;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblBenZip;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtBenZip;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblBenSsn;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtBenSsn;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblBenPhone;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtBenPhone;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblBenMobile;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtBenMobile;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblBenPercent;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtBenPercent;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblRelationship;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox cmbRelationship;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblOtherRelationship;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtOtherRelationship;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblPrimaryContingent;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox cmbPrimaryContingent;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView gridBeneficiary;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBenName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBenCity;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBenSsn;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBenPercent;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBenRelationship;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBenAnnuitantId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBenContactId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBenTypeId;
        private ComponentFactory.Krypton.Toolkit.KryptonButton cmdSave;
        private ComponentFactory.Krypton.Toolkit.KryptonButton cmdClose;
        private ComponentFactory.Krypton.Toolkit.KryptonButton cmdSaveBeneficiary;
        private ComponentFactory.Krypton.Toolkit.KryptonButton cmdRemoveBeneficiary;
        private ComponentFactory.Krypton.Toolkit.KryptonButton cmdClearBeneficiary;
    }
}
