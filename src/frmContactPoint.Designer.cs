namespace GALVOMEX
{
    partial class frmContactPoint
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmContactPoint));
            this.gridContactPoint = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.contactPointId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colContactPointType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isPrimary = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn();
            this.colDelete = new System.Windows.Forms.DataGridViewImageColumn();
            this.cmdAdd = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.cmdSave = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.cmdCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridContactPoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridContactPoint
            // 
            this.gridContactPoint.AllowUserToAddRows = false;
            this.gridContactPoint.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.contactPointId,
            this.colContactPointType,
            this.isPrimary,
            this.colDelete});
            this.gridContactPoint.Dock = System.Windows.Forms.DockStyle.Left;
            this.gridContactPoint.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gridContactPoint.Location = new System.Drawing.Point(0, 0);
            this.gridContactPoint.Name = "gridContactPoint";
            this.gridContactPoint.RowHeadersVisible = false;
            this.gridContactPoint.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridContactPoint.Size = new System.Drawing.Size(382, 123);
            this.gridContactPoint.TabIndex = 0;
            this.gridContactPoint.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridContactPoint_CellClick);
            this.gridContactPoint.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridContactPoint_CellMouseEnter);
            this.gridContactPoint.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridContactPoint_CellEndEdit);
            // 
            // contactPointId
            // 
            this.contactPointId.HeaderText = "Contact Point Id";
            this.contactPointId.Name = "contactPointId";
            this.contactPointId.Visible = false;
            // 
            // colContactPointType
            // 
            this.colContactPointType.DataPropertyName = "email_address";
            this.colContactPointType.HeaderText = "Column1";
            this.colContactPointType.Name = "colContactPointType";
            this.colContactPointType.Width = 200;
            // 
            // isPrimary
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.NullValue = false;
            this.isPrimary.DefaultCellStyle = dataGridViewCellStyle1;
            this.isPrimary.FalseValue = null;
            this.isPrimary.HeaderText = "Is Primary";
            this.isPrimary.IndeterminateValue = null;
            this.isPrimary.Name = "isPrimary";
            this.isPrimary.TrueValue = null;
            // 
            // colDelete
            // 
            this.colDelete.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDelete.HeaderText = "Delete";
            this.colDelete.Image = global::GALVOMEX.Properties.Resources.delete;
            this.colDelete.Name = "colDelete";
            this.colDelete.ReadOnly = true;
            // 
            // cmdAdd
            // 
            this.cmdAdd.Location = new System.Drawing.Point(388, 5);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(71, 33);
            this.cmdAdd.TabIndex = 0;
            this.cmdAdd.Values.Image = global::GALVOMEX.Properties.Resources.add;
            this.cmdAdd.Values.Text = "A&dd";
            this.cmdAdd.Click += new System.EventHandler(this.cmdAdd_Click);
            // 
            // cmdSave
            // 
            this.cmdSave.Location = new System.Drawing.Point(388, 41);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(71, 33);
            this.cmdSave.TabIndex = 2;
            this.cmdSave.Values.Image = global::GALVOMEX.Properties.Resources.disk;
            this.cmdSave.Values.Text = "&Save";
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(388, 78);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(71, 33);
            this.cmdCancel.TabIndex = 3;
            this.cmdCancel.Values.Image = global::GALVOMEX.Properties.Resources.cancel;
            this.cmdCancel.Values.Text = "Ca&ncel";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // frmContactPoint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(230)))), ((int)(((byte)(232)))));
            this.ClientSize = new System.Drawing.Size(466, 123);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdSave);
            this.Controls.Add(this.cmdAdd);
            this.Controls.Add(this.gridContactPoint);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmContactPoint";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmContactPoint";
            this.Load += new System.EventHandler(this.frmContactPoint_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridContactPoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
        }

        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView gridContactPoint;
        private ComponentFactory.Krypton.Toolkit.KryptonButton cmdAdd;
        private ComponentFactory.Krypton.Toolkit.KryptonButton cmdSave;
        private ComponentFactory.Krypton.Toolkit.KryptonButton cmdCancel;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.DataGridViewTextBoxColumn contactPointId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colContactPointType;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn isPrimary;
        private System.Windows.Forms.DataGridViewImageColumn colDelete;
    }
}
