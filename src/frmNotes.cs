/*
 * Shows a dialog that inserts or edits one note. On load it fills the note-type list from lookup
 * values. In Update mode it also fills the fields from the stored row found by NoteId. Save trims
 * the subject and description and writes them through Notes. The form closes with OK only when
 * that call reports success; otherwise it stays open and shows a message.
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
    /// Adds a note to a case or a contact (saveMode Insert, NoteFor, caseId or contactId), or
    /// edits one (saveMode Update, NoteId). Closes with DialogResult.OK once the note is saved.
    /// </summary>
    public class frmNotes : KryptonForm
    {
        public enum notesSaveMode
        {
            Insert,
            Update
        }

        public enum noteFor
        {
            Case,
            Contact
        }

        /// <summary>
        /// Set by the caller before ShowDialog. Load reads saveMode and NoteId, and Save reads all
        /// five. Insert needs NoteFor and the matching caseId or contactId, while Update needs
        /// NoteId.
        /// </summary>
        public notesSaveMode saveMode = notesSaveMode.Insert;
        public noteFor NoteFor = noteFor.Case;
        public int caseId;
        public int contactId;
        public int NoteId;

        private KryptonPanel kryptonPanel1;
        private KryptonLabel lblNoteType;
        private KryptonComboBox cmbNoteType;
        private KryptonLabel lblSubject;
        private KryptonTextBox txtSubject;
        private KryptonLabel lblDescription;
        private KryptonTextBox txtDescription;
        private KryptonButton cmdSave;
        private KryptonButton cmdCancel;
        private IContainer components = null;

        public frmNotes()
        {
            InitializeComponent();
        }

        private void frmNotes_Load(object sender, EventArgs e)
        {
            cmbNoteType.DisplayMember = "lookup_value";
            cmbNoteType.ValueMember = "lookup_id";
            // The display and value members are set before the data source, so the list shows
            // lookup_value from the start and SelectedValue yields lookup_id.
            cmbNoteType.DataSource = new BRILETECLookup().getLookupValuesByType("NOTE_TYPE");

            if (saveMode == notesSaveMode.Update)
            {
                DataTable dt = new Notes().getNotesById(NoteId);
                // A NoteId with no row leaves every field empty while the form stays in Update
                // mode.
                if (dt.Rows.Count > 0)
                {
                    // This selects the note type only when note_type_id equals one of the bound
                    // lookup_id values.
                    cmbNoteType.SelectedValue = dt.Rows[0]["note_type_id"];
                    txtSubject.Text = dt.Rows[0]["note_name"].ToString();
                    txtDescription.Text = dt.Rows[0]["note_desc"].ToString();
                }
            }
        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            Notes notes = new Notes();
            // With no selection, SelectedValue is null and Convert.ToInt32 gives 0, which is
            // passed on as the note type.
            int noteTypeId = Convert.ToInt32(cmbNoteType.SelectedValue);
            bool saved;
            if (saveMode == notesSaveMode.Update)
            {
                saved = notes.updateNotes(txtSubject.Text.Trim(), txtDescription.Text.Trim(), noteTypeId, NoteId);
            }
            else
            {
                // Both ids are passed to insertNotes, together with the flag CASE or CONTACT taken
                // from NoteFor.
                string noteFlag = (NoteFor == noteFor.Case) ? "CASE" : "CONTACT";
                saved = notes.insertNotes(txtSubject.Text.Trim(), txtDescription.Text.Trim(), caseId, contactId, noteFlag, noteTypeId, 0);
            }

            if (saved)
            {
                // Setting OK before Close lets a caller using ShowDialog tell a saved note from
                // Cancel or Esc, which close without setting it.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                KryptonMessageBox.Show("The note was not saved. Please choose a note type and enter a subject and a description.", "NOTES", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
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
            this.lblNoteType = new KryptonLabel();
            this.cmbNoteType = new KryptonComboBox();
            this.lblSubject = new KryptonLabel();
            this.txtSubject = new KryptonTextBox();
            this.lblDescription = new KryptonLabel();
            this.txtDescription = new KryptonTextBox();
            this.cmdSave = new KryptonButton();
            this.cmdCancel = new KryptonButton();
            this.kryptonPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.lblNoteType);
            this.kryptonPanel1.Controls.Add(this.cmbNoteType);
            this.kryptonPanel1.Controls.Add(this.lblSubject);
            this.kryptonPanel1.Controls.Add(this.txtSubject);
            this.kryptonPanel1.Controls.Add(this.lblDescription);
            this.kryptonPanel1.Controls.Add(this.txtDescription);
            this.kryptonPanel1.Controls.Add(this.cmdSave);
            this.kryptonPanel1.Controls.Add(this.cmdCancel);
            this.kryptonPanel1.Dock = DockStyle.Fill;
            this.kryptonPanel1.Name = "kryptonPanel1";
            // 
            // lblNoteType
            // 
            this.lblNoteType.Location = new Point(12, 15);
            this.lblNoteType.Name = "lblNoteType";
            this.lblNoteType.Values.Text = "Note Type";
            // 
            // cmbNoteType
            // 
            this.cmbNoteType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbNoteType.Location = new Point(100, 12);
            this.cmbNoteType.Name = "cmbNoteType";
            this.cmbNoteType.Size = new Size(200, 21);
            this.cmbNoteType.TabIndex = 0;
            // 
            // lblSubject
            // 
            this.lblSubject.Location = new Point(12, 45);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Values.Text = "Subject";
            // 
            // txtSubject
            // 
            this.txtSubject.Location = new Point(100, 42);
            this.txtSubject.MaxLength = 200;
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new Size(380, 20);
            this.txtSubject.TabIndex = 1;
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new Point(12, 75);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Values.Text = "Description";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new Point(100, 72);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ScrollBars = ScrollBars.Vertical;
            this.txtDescription.Size = new Size(380, 150);
            this.txtDescription.TabIndex = 2;
            // 
            // cmdSave
            // 
            this.cmdSave.Location = new Point(304, 234);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new Size(85, 26);
            this.cmdSave.TabIndex = 3;
            this.cmdSave.Values.Text = "Save";
            this.cmdSave.Click += new EventHandler(this.cmdSave_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new Point(395, 234);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(85, 26);
            this.cmdCancel.TabIndex = 4;
            this.cmdCancel.Values.Text = "Cancel";
            this.cmdCancel.Click += new EventHandler(this.cmdCancel_Click);
            // 
            // frmNotes
            // 
            this.CancelButton = this.cmdCancel;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(494, 272);
            this.Controls.Add(this.kryptonPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNotes";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "NOTES";
            this.Load += new EventHandler(this.frmNotes_Load);
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
