/*
 * Shows audit records for a date range in a read-only grid, either for the current user or for one
 * form. The form list comes from the names of ClassTracking.form_name. The chosen name is parsed
 * back into that enum when Show is clicked. cmbBy's index decides which ClassTracking query runs,
 * and only the date parts of the pickers are passed to it.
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
    /// The audit trail over a date range: the signed-in user's actions, or every action on one form.
    /// </summary>
    public class frmActivity : KryptonForm
    {
        private KryptonPanel kryptonPanel1;
        private KryptonLabel lblBy;
        private KryptonComboBox cmbBy;
        private KryptonComboBox cmbForm;
        private KryptonLabel lblFrom;
        private KryptonDateTimePicker dtFrom;
        private KryptonLabel lblTo;
        private KryptonDateTimePicker dtTo;
        private KryptonButton btnShow;
        private KryptonDataGridView gridActivity;
        private IContainer components = null;

        private ClassTracking tracking = new ClassTracking();

        public frmActivity()
        {
            InitializeComponent();
            // The combo box lists the enum's member names, which is the text Enum.Parse in
            // btnShow_Click expects back.
            cmbForm.DataSource = Enum.GetNames(typeof(ClassTracking.form_name));
            // The SelectedIndexChanged handler is already attached in InitializeComponent, so this
            // selection runs it and the form list starts out disabled.
            cmbBy.SelectedIndex = 0;
        }

        private void cmbBy_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 1 is the "Form" item; cmbForm is read only in that mode.
            cmbForm.Enabled = cmbBy.SelectedIndex == 1;
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            DataSet ds;
            // .Date drops the time of day, so only the picked calendar days reach the query.
            if (cmbBy.SelectedIndex == 0)
                ds = tracking.getTrackingDataByUser(dtFrom.Value.Date, dtTo.Value.Date);
            else
                ds = tracking.getTrackingDataByForm((ClassTracking.form_name)Enum.Parse(typeof(ClassTracking.form_name), cmbForm.Text), dtFrom.Value.Date, dtTo.Value.Date);
            // On failure the tracking class has already shown the error and returned null.
            if (ds != null)
                gridActivity.DataSource = ds.Tables[0];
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
            this.lblBy = new KryptonLabel();
            this.cmbBy = new KryptonComboBox();
            this.cmbForm = new KryptonComboBox();
            this.lblFrom = new KryptonLabel();
            this.dtFrom = new KryptonDateTimePicker();
            this.lblTo = new KryptonLabel();
            this.dtTo = new KryptonDateTimePicker();
            this.btnShow = new KryptonButton();
            this.gridActivity = new KryptonDataGridView();
            ((ISupportInitialize)(this.gridActivity)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.lblBy);
            this.kryptonPanel1.Controls.Add(this.cmbBy);
            this.kryptonPanel1.Controls.Add(this.cmbForm);
            this.kryptonPanel1.Controls.Add(this.lblFrom);
            this.kryptonPanel1.Controls.Add(this.dtFrom);
            this.kryptonPanel1.Controls.Add(this.lblTo);
            this.kryptonPanel1.Controls.Add(this.dtTo);
            this.kryptonPanel1.Controls.Add(this.btnShow);
            this.kryptonPanel1.Dock = DockStyle.Top;
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.PaletteMode = PaletteMode.Office2007Blue;
            this.kryptonPanel1.Size = new Size(800, 44);
            // 
            // lblBy
            // 
            this.lblBy.Location = new Point(10, 14);
            this.lblBy.Name = "lblBy";
            this.lblBy.Values.Text = "Activity of";
            // 
            // cmbBy
            // 
            this.cmbBy.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbBy.Items.AddRange(new object[] { "My actions", "Form" });
            this.cmbBy.Location = new Point(80, 12);
            this.cmbBy.Name = "cmbBy";
            this.cmbBy.Size = new Size(110, 21);
            this.cmbBy.TabIndex = 0;
            this.cmbBy.SelectedIndexChanged += new EventHandler(this.cmbBy_SelectedIndexChanged);
            // 
            // cmbForm
            // 
            this.cmbForm.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbForm.Location = new Point(200, 12);
            this.cmbForm.Name = "cmbForm";
            this.cmbForm.Size = new Size(120, 21);
            this.cmbForm.TabIndex = 1;
            // 
            // lblFrom
            // 
            this.lblFrom.Location = new Point(335, 14);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Values.Text = "From";
            // 
            // dtFrom
            // 
            this.dtFrom.Format = DateTimePickerFormat.Short;
            this.dtFrom.Location = new Point(380, 12);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Size = new Size(110, 20);
            this.dtFrom.TabIndex = 2;
            // 
            // lblTo
            // 
            this.lblTo.Location = new Point(500, 14);
            this.lblTo.Name = "lblTo";
            this.lblTo.Values.Text = "To";
            // 
            // dtTo
            // 
            this.dtTo.Format = DateTimePickerFormat.Short;
            this.dtTo.Location = new Point(530, 12);
            this.dtTo.Name = "dtTo";
            this.dtTo.Size = new Size(110, 20);
            this.dtTo.TabIndex = 3;
            // 
            // btnShow
            // 
            this.btnShow.Location = new Point(655, 9);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new Size(85, 26);
            this.btnShow.TabIndex = 4;
            this.btnShow.Values.Text = "Show";
            this.btnShow.Click += new EventHandler(this.btnShow_Click);
            // 
            // gridActivity
            // 
            this.gridActivity.AllowUserToAddRows = false;
            this.gridActivity.AllowUserToDeleteRows = false;
            this.gridActivity.Dock = DockStyle.Fill;
            this.gridActivity.Name = "gridActivity";
            this.gridActivity.ReadOnly = true;
            this.gridActivity.TabIndex = 5;
            // 
            // frmActivity
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.gridActivity);
            this.Controls.Add(this.kryptonPanel1);
            this.Name = "frmActivity";
            this.Text = "Activity";
            ((ISupportInitialize)(this.gridActivity)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
