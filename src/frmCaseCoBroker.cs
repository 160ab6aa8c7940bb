/*
 * Edits one co-broker of a case as a dialog that the caller configures through its public
 * properties before showing it. The caller sets caseId, the broker table and the mode; for an edit
 * it also sets the contact, the split and coBrokerId. Load binds the brokers and preselects the
 * contact; Save validates, writes the chosen broker and split back to contactId and splitPercent,
 * and stores them through CaseCoBroker. The dialog closes with OK only when the store reports
 * success, after which the caller can read those two properties.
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
    /// Adds a co-broker to a case or changes one, with the broker's split percent. The split may
    /// be at most what existingSplitPercent (the other co-brokers' total) leaves of 100.
    /// </summary>
    public class frmCaseCoBroker : KryptonForm
    {
        /// <summary>
        /// Insert is the first member and so the default: a caller that never sets saveMode
        /// inserts.
        /// </summary>
        public enum SaveMode
        {
            Insert,
            Update
        }

        public int caseId { get; set; }
        public int contactId { get; set; }
        public int coBrokerId { get; set; }
        public int splitPercent { get; set; }
        /// <summary>
        /// Limits this broker's split: with 60 here, at most 40 is accepted.
        /// </summary>
        public int existingSplitPercent { get; set; }
        /// <summary>
        /// Must have the columns "bokerName" and "bokerId", spelled exactly as bound in Load.
        /// </summary>
        public DataTable dtBroker { get; set; }
        public SaveMode saveMode { get; set; }

        private KryptonPanel kryptonPanel1;
        private KryptonLabel lblBroker;
        private KryptonLabel lblSplitPercent;
        private KryptonComboBox cmbBroker;
        private KryptonTextBox txtSplitPercent;
        private KryptonButton btnSave;
        private KryptonButton btnCancel;
        private IContainer components = null;

        public frmCaseCoBroker()
        {
            InitializeComponent();
        }

        private void frmCaseCoBroker_Load(object sender, EventArgs e)
        {
            if (dtBroker != null)
            {
                cmbBroker.DataSource = dtBroker;
                cmbBroker.DisplayMember = "bokerName";
                cmbBroker.ValueMember = "bokerId";
                // Binding selects the first row automatically; -1 clears that, so no broker is
                // chosen unless contactId picks one.
                cmbBroker.SelectedIndex = -1;
            }
            if (contactId > 0)
            {
                cmbBroker.SelectedValue = contactId.ToString();
            }
            if (saveMode == SaveMode.Update)
            {
                // Only Update shows the current split; Insert starts with an empty box.
                txtSplitPercent.Text = splitPercent.ToString();
            }
        }

        /// <summary>
        /// Returns what is wrong with the entry, or an empty string when it can be saved.
        /// </summary>
        private string validateEntry()
        {
            // Null when nothing is selected, as after Load with no contactId.
            if (cmbBroker.SelectedValue == null)
            {
                return "Please select a broker.";
            }
            int percent;
            // Zero, negatives, decimals such as "12.5" and blank text are all rejected.
            if (!int.TryParse(txtSplitPercent.Text.Trim(), out percent) || percent <= 0)
            {
                return "Please enter the split percent as a whole number.";
            }
            // Example: existing 70 plus entry 40 makes 110, so the message reads "at most 30"; an
            // entry of 30 makes exactly 100 and passes.
            if (percent + existingSplitPercent > 100)
            {
                return "The split percent can be at most " + (100 - existingSplitPercent) + ".";
            }
            return string.Empty;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string error = validateEntry();
            if (error != string.Empty)
            {
                KryptonMessageBox.Show(error, "CO-BROKER", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // These values are kept even if the save below fails, so the properties may differ
            // from what is stored.
            contactId = Convert.ToInt32(cmbBroker.SelectedValue);
            splitPercent = Convert.ToInt32(txtSplitPercent.Text.Trim());

            CaseCoBroker co = new CaseCoBroker();
            bool saved;
            if (saveMode == SaveMode.Insert)
            {
                saved = co.insertCoBroker(caseId, contactId, splitPercent);
            }
            else
            {
                saved = co.updateCoBroker(caseId, contactId, splitPercent, coBrokerId);
            }

            if (saved)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                // The dialog stays open with the entries intact so the user can retry.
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

        private void InitializeComponent()
        {
            this.kryptonPanel1 = new KryptonPanel();
            this.lblBroker = new KryptonLabel();
            this.lblSplitPercent = new KryptonLabel();
            this.cmbBroker = new KryptonComboBox();
            this.txtSplitPercent = new KryptonTextBox();
            this.btnSave = new KryptonButton();
            this.btnCancel = new KryptonButton();
            this.kryptonPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.lblBroker);
            this.kryptonPanel1.Controls.Add(this.cmbBroker);
            this.kryptonPanel1.Controls.Add(this.lblSplitPercent);
            this.kryptonPanel1.Controls.Add(this.txtSplitPercent);
            this.kryptonPanel1.Controls.Add(this.btnSave);
            this.kryptonPanel1.Controls.Add(this.btnCancel);
            this.kryptonPanel1.Dock = DockStyle.Fill;
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.PaletteMode = PaletteMode.Office2007Blue;
            // 
            // lblBroker
            // 
            this.lblBroker.Location = new Point(20, 24);
            this.lblBroker.Name = "lblBroker";
            this.lblBroker.Values.Text = "Broker";
            // 
            // cmbBroker
            // 
            this.cmbBroker.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbBroker.Location = new Point(120, 22);
            this.cmbBroker.Name = "cmbBroker";
            this.cmbBroker.Size = new Size(200, 21);
            this.cmbBroker.TabIndex = 0;
            // 
            // lblSplitPercent
            // 
            this.lblSplitPercent.Location = new Point(20, 56);
            this.lblSplitPercent.Name = "lblSplitPercent";
            this.lblSplitPercent.Values.Text = "Split Percent";
            // 
            // txtSplitPercent
            // 
            this.txtSplitPercent.Location = new Point(120, 54);
            this.txtSplitPercent.Name = "txtSplitPercent";
            this.txtSplitPercent.Size = new Size(60, 20);
            this.txtSplitPercent.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(140, 92);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(85, 26);
            this.btnSave.TabIndex = 2;
            this.btnSave.Values.Text = "Save";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(235, 92);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(85, 26);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Values.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // frmCaseCoBroker
            // 
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(345, 135);
            this.Controls.Add(this.kryptonPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCaseCoBroker";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "CO-BROKER";
            this.Load += new EventHandler(this.frmCaseCoBroker_Load);
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
