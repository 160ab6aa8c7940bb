/*
 * Adds or edits one admission row for a case. The caller sets caseId or admitId before the form is
 * shown, because Load reads admitId to decide whether to prefill the boxes from the first row that
 * getAdmitDetailsByAdmitId returns. Save checks the description, then both dates, then days and
 * rate, stopping at the first failure. It then calls the update method keyed by admitId or the
 * insert method keyed by caseId. Blank dates are passed on as DateTime.MinValue.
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
    /// Adds an admission to a case (admitId 0) or edits the admission admitId: description,
    /// admit and discharge dates (either may be blank), days and daily rate. Closes with
    /// DialogResult.OK after a save.
    /// </summary>
    public class frmAdmitDetails : KryptonForm
    {
        /// <summary>
        /// Only read when inserting; admitId above 0 selects update mode and is the key for both
        /// loading and updating.
        /// </summary>
        public int caseId;
        public int admitId;

        private KryptonPanel kryptonPanel1;
        private KryptonLabel lblAdmitDesc;
        private KryptonLabel lblAdmitDate;
        private KryptonLabel lblDischargeDate;
        private KryptonLabel lblDays;
        private KryptonLabel lblDailyRate;
        private KryptonTextBox txtAdmitDesc;
        private KryptonTextBox txtAdmitDate;
        private KryptonTextBox txtDischargeDate;
        private KryptonTextBox txtDays;
        private KryptonTextBox txtDailyRate;
        private KryptonButton btnSave;
        private KryptonButton btnCancel;
        private IContainer components = null;

        public frmAdmitDetails()
        {
            InitializeComponent();
        }

        private void frmAdmitDetails_Load(object sender, EventArgs e)
        {
            // With admitId 0 or an empty result the boxes stay blank, so the form behaves as a new
            // entry while the mode is still chosen by admitId at save time.
            if (admitId > 0)
            {
                DataTable dt = new AdmitDetails().getAdmitDetailsByAdmitId(admitId);
                if (dt.Rows.Count > 0)
                {
                    DataRow dr = dt.Rows[0];
                    txtAdmitDesc.Text = dr["admit_desc"].ToString();
                    txtAdmitDate.Text = dateText(dr["admit_date"]);
                    txtDischargeDate.Text = dateText(dr["discharge_date"]);
                    txtDays.Text = dr["days"].ToString();
                    txtDailyRate.Text = dr["daily_rates"].ToString();
                }
            }
        }

        /// <summary>
        /// A stored date as MM/dd/yyyy; a zero or missing date gives an empty string.
        /// </summary>
        private static string dateText(object value)
        {
            DateTime date;
            // A database null turns into an empty string here, which fails TryParse and so shows
            // as a blank box.
            if (DateTime.TryParse(value.ToString(), out date))
            {
                return date.ToString("MM/dd/yyyy");
            }
            return string.Empty;
        }

        /// <summary>
        /// Reads a date box: true with MinValue for a blank box, false when the text is not a date.
        /// </summary>
        private static bool readDate(KryptonTextBox box, out DateTime date)
        {
            // Preset so both the blank path and the failure paths leave MinValue in the out value.
            date = DateTime.MinValue;
            string text = box.Text.Trim();
            if (text == string.Empty)
            {
                return true;
            }
            // Two checks must pass: the text must satisfy isDate, and the string getDateString
            // makes from it must parse; either failing returns false.
            if (!ClassGeneral.isDate(text))
            {
                return false;
            }
            return DateTime.TryParse(ClassGeneral.getDateString(text), out date);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            DateTime admitDate, dischargeDate;
            int days, dailyRate;
            if (txtAdmitDesc.Text.Trim() == string.Empty)
            {
                KryptonMessageBox.Show("Please enter the description.", "ADMIT DETAILS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // Blank boxes pass and give MinValue; the admit date is read first, and a failure
            // there skips reading the discharge date.
            if (!readDate(txtAdmitDate, out admitDate) || !readDate(txtDischargeDate, out dischargeDate))
            {
                KryptonMessageBox.Show("Please enter the dates as MM/DD/YYYY.", "ADMIT DETAILS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // Zero is accepted, negatives are not; text such as "12.5" or "1,000" fails
            // int.TryParse with its default integer style, so only plain whole numbers like "12"
            // pass.
            if (!int.TryParse(txtDays.Text.Trim(), out days) || days < 0 || !int.TryParse(txtDailyRate.Text.Trim(), out dailyRate) || dailyRate < 0)
            {
                KryptonMessageBox.Show("Please enter the days and the daily rate as whole numbers.", "ADMIT DETAILS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            AdmitDetails admitData = new AdmitDetails();
            bool saved;
            if (admitId > 0)
            {
                // The description is stored trimmed, the same text that was checked for emptiness.
                saved = admitData.updatedAdmitDetails(txtAdmitDesc.Text.Trim(), admitDate, dischargeDate, days, dailyRate, admitId);
            }
            else
            {
                saved = admitData.insertAdmitDetails(txtAdmitDesc.Text.Trim(), admitDate, dischargeDate, days, dailyRate, caseId);
            }

            if (saved)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                // On failure the form stays open with the entries intact so the user can retry.
                KryptonMessageBox.Show("Error while saving record. Please try again.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The designer also gives btnCancel DialogResult.Cancel, so the result matches either
            // way.
            this.DialogResult = DialogResult.Cancel;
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

        /// <summary>
        /// AcceptButton makes Enter run the save checks and CancelButton makes Esc cancel;
        /// MaxLength 10 on the date boxes fits exactly the MM/DD/YYYY form.
        /// </summary>
        private void InitializeComponent()
        {
            this.kryptonPanel1 = new KryptonPanel();
            this.lblAdmitDesc = new KryptonLabel();
            this.lblAdmitDate = new KryptonLabel();
            this.lblDischargeDate = new KryptonLabel();
            this.lblDays = new KryptonLabel();
            this.lblDailyRate = new KryptonLabel();
            this.txtAdmitDesc = new KryptonTextBox();
            this.txtAdmitDate = new KryptonTextBox();
            this.txtDischargeDate = new KryptonTextBox();
            this.txtDays = new KryptonTextBox();
            this.txtDailyRate = new KryptonTextBox();
            this.btnSave = new KryptonButton();
            this.btnCancel = new KryptonButton();
            this.kryptonPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.lblAdmitDesc);
            this.kryptonPanel1.Controls.Add(this.txtAdmitDesc);
            this.kryptonPanel1.Controls.Add(this.lblAdmitDate);
            this.kryptonPanel1.Controls.Add(this.txtAdmitDate);
            this.kryptonPanel1.Controls.Add(this.lblDischargeDate);
            this.kryptonPanel1.Controls.Add(this.txtDischargeDate);
            this.kryptonPanel1.Controls.Add(this.lblDays);
            this.kryptonPanel1.Controls.Add(this.txtDays);
            this.kryptonPanel1.Controls.Add(this.lblDailyRate);
            this.kryptonPanel1.Controls.Add(this.txtDailyRate);
            this.kryptonPanel1.Controls.Add(this.btnSave);
            this.kryptonPanel1.Controls.Add(this.btnCancel);
            this.kryptonPanel1.Dock = DockStyle.Fill;
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.PaletteMode = PaletteMode.Office2007Blue;
            // 
            // lblAdmitDesc
            // 
            this.lblAdmitDesc.Location = new Point(20, 24);
            this.lblAdmitDesc.Name = "lblAdmitDesc";
            this.lblAdmitDesc.Values.Text = "Description";
            // 
            // txtAdmitDesc
            // 
            this.txtAdmitDesc.Location = new Point(130, 22);
            this.txtAdmitDesc.MaxLength = 500;
            this.txtAdmitDesc.Name = "txtAdmitDesc";
            this.txtAdmitDesc.Size = new Size(230, 20);
            this.txtAdmitDesc.TabIndex = 0;
            // 
            // lblAdmitDate
            // 
            this.lblAdmitDate.Location = new Point(20, 56);
            this.lblAdmitDate.Name = "lblAdmitDate";
            this.lblAdmitDate.Values.Text = "Admit Date";
            // 
            // txtAdmitDate
            // 
            this.txtAdmitDate.Location = new Point(130, 54);
            this.txtAdmitDate.MaxLength = 10;
            this.txtAdmitDate.Name = "txtAdmitDate";
            this.txtAdmitDate.Size = new Size(90, 20);
            this.txtAdmitDate.TabIndex = 1;
            // 
            // lblDischargeDate
            // 
            this.lblDischargeDate.Location = new Point(20, 88);
            this.lblDischargeDate.Name = "lblDischargeDate";
            this.lblDischargeDate.Values.Text = "Discharge Date";
            // 
            // txtDischargeDate
            // 
            this.txtDischargeDate.Location = new Point(130, 86);
            this.txtDischargeDate.MaxLength = 10;
            this.txtDischargeDate.Name = "txtDischargeDate";
            this.txtDischargeDate.Size = new Size(90, 20);
            this.txtDischargeDate.TabIndex = 2;
            // 
            // lblDays
            // 
            this.lblDays.Location = new Point(20, 120);
            this.lblDays.Name = "lblDays";
            this.lblDays.Values.Text = "Days";
            // 
            // txtDays
            // 
            this.txtDays.Location = new Point(130, 118);
            this.txtDays.Name = "txtDays";
            this.txtDays.Size = new Size(60, 20);
            this.txtDays.TabIndex = 3;
            // 
            // lblDailyRate
            // 
            this.lblDailyRate.Location = new Point(20, 152);
            this.lblDailyRate.Name = "lblDailyRate";
            this.lblDailyRate.Values.Text = "Daily Rate";
            // 
            // txtDailyRate
            // 
            this.txtDailyRate.Location = new Point(130, 150);
            this.txtDailyRate.Name = "txtDailyRate";
            this.txtDailyRate.Size = new Size(90, 20);
            this.txtDailyRate.TabIndex = 4;
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(180, 190);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(85, 26);
            this.btnSave.TabIndex = 5;
            this.btnSave.Values.Text = "Save";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(275, 190);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(85, 26);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Values.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // frmAdmitDetails
            // 
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(385, 232);
            this.Controls.Add(this.kryptonPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAdmitDetails";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "ADMIT DETAILS";
            this.Load += new EventHandler(this.frmAdmitDetails_Load);
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
