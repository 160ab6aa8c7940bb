/*
 * Edits one insurance record of a case as a dialog driven by public properties. The caller sets
 * caseId and mode; for an edit it also sets the current insured, company, amount and record id.
 * Load copies those into the boxes only in Update mode. Save requires both names to be non-blank
 * and the amount to be a positive whole number, then inserts or updates through CaseDataInsurance
 * with trimmed text. It closes with OK on success and does not write the entered values back to
 * the properties.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using GALVOMEX.Data;

namespace GALVOMEX
{
    /// <summary>
    /// Adds an insurance policy (insured, insurance company, coverage amount) to a case, or edits
    /// the one whose id is caseDataInsuranceCompanyId.
    /// </summary>
    public class frmCaseDataInsurance : KryptonForm
    {
        /// <summary>
        /// Insert is the default value, so an unset mode means a new record.
        /// </summary>
        public enum SaveMode
        {
            Insert,
            Update
        }

        public int caseId { get; set; }
        public SaveMode mode { get; set; }
        public string insuredName { get; set; }
        public string insuranceCompany { get; set; }
        /// <summary>
        /// A whole number within int range; larger entries fail the TryParse in Save.
        /// </summary>
        public int coverageAmount { get; set; }
        public int caseDataInsuranceCompanyId { get; set; }

        private KryptonPanel kryptonPanel1;
        private KryptonLabel lblInsured;
        private KryptonLabel lblInsuranceCompany;
        private KryptonLabel lblCoverageAmount;
        private KryptonTextBox txtInsured;
        private KryptonTextBox txtInsuranceCompany;
        private KryptonTextBox txtCoverageAmount;
        private KryptonButton btnSave;
        private KryptonButton btnCancel;
        private IContainer components = null;

        public frmCaseDataInsurance()
        {
            InitializeComponent();
        }

        private void frmCaseDataInsurance_Load(object sender, EventArgs e)
        {
            // In Insert mode the boxes start blank.
            if (mode == SaveMode.Update)
            {
                txtInsured.Text = insuredName;
                txtInsuranceCompany.Text = insuranceCompany;
                txtCoverageAmount.Text = coverageAmount.ToString();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            int amount;
            // Trim makes space-only entries count as empty, and the trimmed text is what gets
            // saved.
            if (txtInsured.Text.Trim() == string.Empty || txtInsuranceCompany.Text.Trim() == string.Empty)
            {
                KryptonMessageBox.Show("Please enter the insured and the insurance company.", "INSURANCE", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // int.TryParse uses the plain integer style, so "1,000" is rejected, and so is "0".
            if (!int.TryParse(txtCoverageAmount.Text.Trim(), out amount) || amount <= 0)
            {
                KryptonMessageBox.Show("Please enter the coverage amount as a whole number.", "INSURANCE", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            CaseDataInsurance objCaseDataIns = new CaseDataInsurance();
            bool saved;
            if (mode == SaveMode.Insert)
            {
                saved = objCaseDataIns.insertCaseDataInsurance(txtInsured.Text.Trim(), txtInsuranceCompany.Text.Trim(), amount, caseId);
            }
            else
            {
                // The record id goes first here; the insert call takes no record id.
                saved = objCaseDataIns.updateCaseDataInsurance(caseDataInsuranceCompanyId, txtInsured.Text.Trim(), txtInsuranceCompany.Text.Trim(), amount, caseId);
            }

            if (saved)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                // On failure the dialog stays open, so the user can retry with the same entries.
                KryptonMessageBox.Show("Error while saving record. Please try again.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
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
        /// The name boxes accept at most 200 characters each.
        /// </summary>
        private void InitializeComponent()
        {
            this.kryptonPanel1 = new KryptonPanel();
            this.lblInsured = new KryptonLabel();
            this.lblInsuranceCompany = new KryptonLabel();
            this.lblCoverageAmount = new KryptonLabel();
            this.txtInsured = new KryptonTextBox();
            this.txtInsuranceCompany = new KryptonTextBox();
            this.txtCoverageAmount = new KryptonTextBox();
            this.btnSave = new KryptonButton();
            this.btnCancel = new KryptonButton();
            this.kryptonPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.lblInsured);
            this.kryptonPanel1.Controls.Add(this.txtInsured);
            this.kryptonPanel1.Controls.Add(this.lblInsuranceCompany);
            this.kryptonPanel1.Controls.Add(this.txtInsuranceCompany);
            this.kryptonPanel1.Controls.Add(this.lblCoverageAmount);
            this.kryptonPanel1.Controls.Add(this.txtCoverageAmount);
            this.kryptonPanel1.Controls.Add(this.btnSave);
            this.kryptonPanel1.Controls.Add(this.btnCancel);
            this.kryptonPanel1.Dock = DockStyle.Fill;
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.PaletteMode = PaletteMode.Office2007Blue;
            // 
            // lblInsured
            // 
            this.lblInsured.Location = new Point(20, 24);
            this.lblInsured.Name = "lblInsured";
            this.lblInsured.Values.Text = "Insured";
            // 
            // txtInsured
            // 
            this.txtInsured.Location = new Point(140, 22);
            this.txtInsured.MaxLength = 200;
            this.txtInsured.Name = "txtInsured";
            this.txtInsured.Size = new Size(220, 20);
            this.txtInsured.TabIndex = 0;
            // 
            // lblInsuranceCompany
            // 
            this.lblInsuranceCompany.Location = new Point(20, 56);
            this.lblInsuranceCompany.Name = "lblInsuranceCompany";
            this.lblInsuranceCompany.Values.Text = "Insurance Company";
            // 
            // txtInsuranceCompany
            // 
            this.txtInsuranceCompany.Location = new Point(140, 54);
            this.txtInsuranceCompany.MaxLength = 200;
            this.txtInsuranceCompany.Name = "txtInsuranceCompany";
            this.txtInsuranceCompany.Size = new Size(220, 20);
            this.txtInsuranceCompany.TabIndex = 1;
            // 
            // lblCoverageAmount
            // 
            this.lblCoverageAmount.Location = new Point(20, 88);
            this.lblCoverageAmount.Name = "lblCoverageAmount";
            this.lblCoverageAmount.Values.Text = "Coverage Amount";
            // 
            // txtCoverageAmount
            // 
            this.txtCoverageAmount.Location = new Point(140, 86);
            this.txtCoverageAmount.Name = "txtCoverageAmount";
            this.txtCoverageAmount.Size = new Size(100, 20);
            this.txtCoverageAmount.TabIndex = 2;
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(180, 124);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(85, 26);
            this.btnSave.TabIndex = 3;
            this.btnSave.Values.Text = "Save";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(275, 124);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(85, 26);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Values.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // frmCaseDataInsurance
            // 
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(385, 165);
            this.Controls.Add(this.kryptonPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCaseDataInsurance";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "INSURANCE";
            this.Load += new EventHandler(this.frmCaseDataInsurance_Load);
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
