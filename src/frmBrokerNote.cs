/*
 * A dialog that the caller configures through its public properties before showing it. The caller
 * sets dtBrokers for the combo and sMode, and in Update mode also brokerNoteId, brokerId, note and
 * submittedDate. Load binds the broker list and, when updating, prefills the fields and locks the
 * combo. Save validates the broker, the note and the date, then inserts under the chosen broker,
 * case and claimant or updates by brokerNoteId. Both calls pass the fixed subject. Success closes
 * with OK; failure keeps the form open.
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
    /// Adds a structure broker's note on a claimant's rated age, or edits one. The broker of a
    /// saved note cannot be changed (Notes.updateNotesBroker takes no broker).
    /// </summary>
    public class frmBrokerNote : KryptonForm
    {
        /// <summary>
        /// Insert is the first member, so an sMode the caller never sets means Insert.
        /// </summary>
        public enum SaveMode
        {
            Insert,
            Update
        }

        /// <summary>
        /// Every note saved from this form, inserted or updated, carries this subject.
        /// </summary>
        private const string noteSubject = "Broker Note";

        public int caseId { get; set; }
        public int claimantId { get; set; }
        /// <summary>
        /// Read only in Update mode as the key of the note to change.
        /// </summary>
        public int brokerNoteId { get; set; }
        public int brokerId { get; set; }
        public string note { get; set; }
        /// <summary>
        /// DateTime.MinValue stands for no date and is shown as a blank box.
        /// </summary>
        public DateTime submittedDate { get; set; }
        public DataTable dtBrokers { get; set; }
        public SaveMode sMode { get; set; }

        private KryptonPanel kryptonPanel1;
        private KryptonLabel lblBroker;
        private KryptonLabel lblSubmittedDate;
        private KryptonLabel lblNote;
        private KryptonComboBox cmbBroker;
        private KryptonTextBox txtSubmittedDate;
        private KryptonTextBox txtNote;
        private KryptonButton btnSave;
        private KryptonButton btnCancel;
        private IContainer components = null;

        public frmBrokerNote()
        {
            InitializeComponent();
        }

        private void frmBrokerNote_Load(object sender, EventArgs e)
        {
            if (dtBrokers != null)
            {
                cmbBroker.DataSource = dtBrokers;
                cmbBroker.DisplayMember = "broker_name";
                cmbBroker.ValueMember = "broker_id";
                // Starting with no selection makes Insert mode require an explicit broker choice;
                // if dtBrokers is null the combo stays empty and an insert cannot pass the broker
                // check.
                cmbBroker.SelectedIndex = -1;
            }
            if (sMode == SaveMode.Update)
            {
                // Selects the note's broker for display only; the combo is disabled so it cannot
                // change.
                cmbBroker.SelectedValue = brokerId.ToString();
                cmbBroker.Enabled = false;
                txtNote.Text = note;
                if (submittedDate != DateTime.MinValue)
                {
                    txtSubmittedDate.Text = submittedDate.ToString("MM/dd/yyyy");
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The broker check applies only to inserts, since the update call takes no broker.
            if (sMode == SaveMode.Insert && cmbBroker.SelectedValue == null)
            {
                KryptonMessageBox.Show("Please select a broker.", "BROKER NOTE", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            if (txtNote.Text.Trim() == string.Empty)
            {
                KryptonMessageBox.Show("Please enter the note.", "BROKER NOTE", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // A blank date is saved as no date (DateTime.MinValue).
            DateTime dateSubmitted = DateTime.MinValue;
            if (txtSubmittedDate.Text.Trim() != string.Empty)
            {
                if (!ClassGeneral.isDate(txtSubmittedDate.Text.Trim()))
                {
                    KryptonMessageBox.Show("Please enter the submitted date as MM/DD/YYYY.", "BROKER NOTE", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                // The TryParse result is not checked; if the string from getDateString does not
                // parse, dateSubmitted becomes MinValue and the note is saved with no date.
                DateTime.TryParse(ClassGeneral.getDateString(txtSubmittedDate.Text.Trim()), out dateSubmitted);
            }

            Notes notes = new Notes();
            bool saved;
            if (sMode == SaveMode.Insert)
            {
                // Written back to the property so the caller can read the chosen broker after an
                // OK result.
                brokerId = Convert.ToInt32(cmbBroker.SelectedValue);
                // The note is checked trimmed but saved as typed, including any surrounding
                // whitespace.
                saved = notes.insertNotesForBroker(noteSubject, txtNote.Text, caseId, brokerId, claimantId, dateSubmitted);
            }
            else
            {
                saved = notes.updateNotesBroker(noteSubject, txtNote.Text, brokerNoteId, dateSubmitted);
            }

            if (saved)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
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
        /// Unlike the other dialogs no AcceptButton is set, so Enter does not trigger Save; Esc
        /// still cancels through CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.kryptonPanel1 = new KryptonPanel();
            this.lblBroker = new KryptonLabel();
            this.lblSubmittedDate = new KryptonLabel();
            this.lblNote = new KryptonLabel();
            this.cmbBroker = new KryptonComboBox();
            this.txtSubmittedDate = new KryptonTextBox();
            this.txtNote = new KryptonTextBox();
            this.btnSave = new KryptonButton();
            this.btnCancel = new KryptonButton();
            this.kryptonPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.lblBroker);
            this.kryptonPanel1.Controls.Add(this.cmbBroker);
            this.kryptonPanel1.Controls.Add(this.lblSubmittedDate);
            this.kryptonPanel1.Controls.Add(this.txtSubmittedDate);
            this.kryptonPanel1.Controls.Add(this.lblNote);
            this.kryptonPanel1.Controls.Add(this.txtNote);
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
            this.cmbBroker.Location = new Point(130, 22);
            this.cmbBroker.Name = "cmbBroker";
            this.cmbBroker.Size = new Size(250, 21);
            this.cmbBroker.TabIndex = 0;
            // 
            // lblSubmittedDate
            // 
            this.lblSubmittedDate.Location = new Point(20, 56);
            this.lblSubmittedDate.Name = "lblSubmittedDate";
            this.lblSubmittedDate.Values.Text = "Date Submitted";
            // 
            // txtSubmittedDate
            // 
            this.txtSubmittedDate.Location = new Point(130, 54);
            this.txtSubmittedDate.MaxLength = 10;
            this.txtSubmittedDate.Name = "txtSubmittedDate";
            this.txtSubmittedDate.Size = new Size(90, 20);
            this.txtSubmittedDate.TabIndex = 1;
            // 
            // lblNote
            // 
            this.lblNote.Location = new Point(20, 88);
            this.lblNote.Name = "lblNote";
            this.lblNote.Values.Text = "Note";
            // 
            // txtNote
            // 
            this.txtNote.Location = new Point(130, 86);
            this.txtNote.Multiline = true;
            this.txtNote.Name = "txtNote";
            this.txtNote.ScrollBars = ScrollBars.Vertical;
            this.txtNote.Size = new Size(250, 100);
            this.txtNote.TabIndex = 2;
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(200, 200);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(85, 26);
            this.btnSave.TabIndex = 3;
            this.btnSave.Values.Text = "Save";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(295, 200);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(85, 26);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Values.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // frmBrokerNote
            // 
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(405, 245);
            this.Controls.Add(this.kryptonPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBrokerNote";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "BROKER NOTE";
            this.Load += new EventHandler(this.frmBrokerNote_Load);
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
