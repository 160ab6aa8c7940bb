/*
 * Shows one contact in an MDI child whose tabs, buttons and grids are all built in code, then
 * fills five grids for ContactId when the form loads. ContactId must be set before the form is
 * shown, because Load reads it and nothing reloads all the grids later. Each tab button or grid
 * double-click opens a modal dialog and refills only that tab's grid once the dialog closes, while
 * New Case opens a non-modal frmCases beside this window and refreshes nothing. The grids bind to
 * the returned tables by data column name, with the id columns hidden but still readable by name.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using GALVOMEX.Data;

namespace GALVOMEX
{
    /// <summary>
    /// One contact, opened as an MDI child from the contact search, the task calendar and the case
    /// window: its contact points, assistants, notes, tasks and documents, each opening the dialog
    /// that edits it.
    /// </summary>
    public class frmContactDetails : KryptonForm
    {
        public int ContactId { get; set; }

        /// <summary>
        /// Write-only: the same name goes into the header label and into the window title after
        /// "CONTACT - ".
        /// </summary>
        public string ContactName
        {
            set
            {
                lblContactName.Values.Text = value;
                this.Text = "CONTACT - " + value;
            }
        }

        private KryptonPanel panelTop;
        private KryptonLabel lblContactName;
        private TabControl tabContact;
        private TabPage tabContactPoints;
        private TabPage tabAssistants;
        private TabPage tabNotes;
        private TabPage tabTasks;
        private TabPage tabDocuments;
        private KryptonButton cmdEmail;
        private KryptonButton cmdFax;
        private KryptonButton cmdTelephone;
        private KryptonButton cmdMobile;
        private KryptonButton cmdAddAssistant;
        private KryptonButton cmdNewNote;
        private KryptonButton cmdNewTask;
        private KryptonButton cmdNewCase;
        private KryptonDataGridView gridContactPoints;
        private KryptonDataGridView gridAssistants;
        private KryptonDataGridView gridNotes;
        private KryptonDataGridView gridTasks;
        private KryptonDataGridView gridDocuments;
        private IContainer components = null;

        public frmContactDetails()
        {
            InitializeComponent();
        }

        private void frmContactDetails_Load(object sender, EventArgs e)
        {
            // Each fill creates a new data object and replaces the grid's DataSource. Only the
            // columns defined in newGrid are shown, because AutoGenerateColumns is off.
            fillContactPoints();
            fillAssistants();
            fillNotes();
            fillTasks();
            fillDocuments();
        }

        private void fillContactPoints()
        {
            gridContactPoints.DataSource = new ContactPoints().getContactPointsByContactId(ContactId);
        }

        private void fillAssistants()
        {
            gridAssistants.DataSource = new ContactRelationship().getContactRelationShips(ContactId);
        }

        private void fillNotes()
        {
            gridNotes.DataSource = new Notes().getNotesByContactId(ContactId);
        }

        private void fillTasks()
        {
            gridTasks.DataSource = new Tasks().getTaskByContactId(ContactId);
        }

        private void fillDocuments()
        {
            gridDocuments.DataSource = new Documents().getDocumentsByContactId(ContactId);
        }

        /// <summary>
        /// The four contact point buttons carry their frmContactPoint.contactPointType in Tag.
        /// </summary>
        private void cmdContactPoint_Click(object sender, EventArgs e)
        {
            frmContactPoint fContactPoint = new frmContactPoint();
            fContactPoint.ContactId = ContactId;
            // The cast unboxes Tag, so Tag must hold a value of exactly this enum type.
            // InitializeComponent sets it for all four buttons.
            fContactPoint.setContactPointType = (frmContactPoint.contactPointType)((Control)sender).Tag;
            // The dialog is modal, so the grid refill runs only after it closes.
            fContactPoint.ShowDialog();
            fillContactPoints();
        }

        private void cmdAddAssistant_Click(object sender, EventArgs e)
        {
            frmContactRelationshipAdd fRelationship = new frmContactRelationshipAdd();
            fRelationship.contactId = ContactId;
            // The relationship id is looked up by value on each click and fixed as Assistant for
            // the dialog.
            fRelationship.relationShipId = new BRILETECLookup().getLookupIdByValue("CONTACT_RELATIONSHIP", "Assistant");
            fRelationship.ShowDialog();
            fillAssistants();
        }

        /// <summary>
        /// Starts a new case with this contact as its primary contact.
        /// </summary>
        private void cmdNewCase_Click(object sender, EventArgs e)
        {
            ContactPoints contactPoints = new ContactPoints();
            frmCases frm = new frmCases();
            frm.contactFormId = ContactId;
            // The email and phone below are looked up again through ContactPoints rather than read
            // from the grid.
            frm.contactFormName = lblContactName.Text;
            frm.contactFormType = string.Empty;
            frm.contactFormEmail = contactPoints.getContactPointValue(ContactId, ContactPoints.CotactPointType.EMAIL);
            frm.contactFormPhone = contactPoints.getContactPointValue(ContactId, ContactPoints.CotactPointType.PHONE);
            // Sharing this form's MdiParent makes the case window a sibling MDI child. Show()
            // returns at once, and no tab here is refreshed.
            frm.MdiParent = this.MdiParent;
            frm.WindowState = FormWindowState.Maximized;
            frm.Show();
        }

        private void cmdNewNote_Click(object sender, EventArgs e)
        {
            frmNotes notes = new frmNotes();
            notes.saveMode = frmNotes.notesSaveMode.Insert;
            notes.NoteFor = frmNotes.noteFor.Contact;
            notes.contactId = ContactId;
            notes.ShowDialog();
            fillNotes();
        }

        private void gridNotes_DoubleClick(object sender, EventArgs e)
        {
            // MultiSelect is off, so at most one row is selected. Cells["note_id"] works because
            // newGrid names each column after its data property.
            if (gridNotes.SelectedRows.Count > 0)
            {
                frmNotes notes = new frmNotes();
                notes.saveMode = frmNotes.notesSaveMode.Update;
                notes.NoteFor = frmNotes.noteFor.Contact;
                notes.contactId = ContactId;
                notes.NoteId = Convert.ToInt32(gridNotes.SelectedRows[0].Cells["note_id"].Value);
                notes.ShowDialog();
                fillNotes();
            }
        }

        private void cmdNewTask_Click(object sender, EventArgs e)
        {
            frmContactTask contactTask = new frmContactTask();
            contactTask.contactId = ContactId;
            contactTask.ShowDialog();
            fillTasks();
        }

        private void gridTasks_DoubleClick(object sender, EventArgs e)
        {
            if (gridTasks.SelectedRows.Count > 0)
            {
                frmContactTask contactTask = new frmContactTask();
                contactTask.contactId = ContactId;
                // Leaving taskId unset, as cmdNewTask_Click does, is how the dialog is opened for
                // a new task.
                contactTask.taskId = Convert.ToInt32(gridTasks.SelectedRows[0].Cells["task_id"].Value);
                contactTask.ShowDialog();
                fillTasks();
            }
        }

        /// <summary>
        /// A contact's files are kept like a case's: in a DRAFT or FINAL folder by category.
        /// </summary>
        private void gridDocuments_DoubleClick(object sender, EventArgs e)
        {
            if (gridDocuments.SelectedRows.Count > 0)
            {
                DataGridViewRow row = gridDocuments.SelectedRows[0];
                int draftId;
                // A missing or non-numeric DRAFT_DOCUMENT setting leaves draftId at 0. For
                // example, with the setting "5", category 5 opens as DRAFT and category 7 as
                // FINAL.
                int.TryParse(ConfigurationManager.AppSettings.Get("DRAFT_DOCUMENT"), out draftId);
                frmDownloadFile download = new frmDownloadFile();
                download.docFor = frmDownloadFile.DocumentFor.CONTACT;
                download.contactId = ContactId;
                download.documentId = Convert.ToInt32(row.Cells["document_id"].Value);
                download.documentType = Convert.ToInt32(row.Cells["category_id"].Value) == draftId ? "DRAFT" : "FINAL";
                // The hidden category_id, hidden_document_name and document_id columns exist only
                // so these cells can be read here.
                download.hiddenDocumentName = row.Cells["hidden_document_name"].Value.ToString();
                download.originalFileName = row.Cells["file_name"].Value.ToString();
                download.ShowDialog();
            }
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
        /// A read-only grid filling its page, with one column per "data_property_name:Header"; a
        /// column without a header is kept hidden.
        /// </summary>
        private static KryptonDataGridView newGrid(string name, params string[] columns)
        {
            // Every column spec must contain a colon. Without one, parts[1] throws, and any text
            // after a second colon is ignored.
            KryptonDataGridView grid = new KryptonDataGridView();
            grid.Name = name;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AutoGenerateColumns = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.Dock = DockStyle.Fill;
            grid.MultiSelect = false;
            grid.ReadOnly = true;
            grid.RowHeadersVisible = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            foreach (string column in columns)
            {
                string[] parts = column.Split(':');
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                // Name and DataPropertyName are the same, so code reads cells by the table's
                // column name, for example Cells["task_id"].
                col.Name = parts[0];
                col.DataPropertyName = parts[0];
                col.HeaderText = parts[1];
                // An empty header, as in "note_id:", hides the column but keeps its value in each
                // row.
                col.Visible = parts[1] != string.Empty;
                grid.Columns.Add(col);
            }
            return grid;
        }

        private static KryptonButton newButton(string name, string text, EventHandler click)
        {
            KryptonButton button = new KryptonButton();
            button.Name = name;
            // All buttons share one fixed size, so longer captions must fit within 110 pixels.
            button.Size = new Size(110, 26);
            button.Values.Text = text;
            button.Click += click;
            return button;
        }

        private static TabPage newPage(string name, string text, Control grid, params Control[] buttons)
        {
            TabPage page = new TabPage(text);
            page.Name = name;
            FlowLayoutPanel panel = new FlowLayoutPanel();
            panel.Dock = DockStyle.Top;
            panel.Height = 34;
            // The buttons flow left to right in the order passed.
            panel.Controls.AddRange(buttons);
            // The control added last is docked first, so the button strip takes the top and the
            // grid fills the rest. Swapping the two Add calls would put the grid under the strip.
            page.Controls.Add(grid);
            page.Controls.Add(panel);
            return page;
        }

        private void InitializeComponent()
        {
            this.panelTop = new KryptonPanel();
            this.lblContactName = new KryptonLabel();
            this.tabContact = new TabControl();
            this.cmdEmail = newButton("cmdEmail", "Email", this.cmdContactPoint_Click);
            this.cmdEmail.Tag = frmContactPoint.contactPointType.EMAIL;
            this.cmdFax = newButton("cmdFax", "Fax", this.cmdContactPoint_Click);
            this.cmdFax.Tag = frmContactPoint.contactPointType.FAX;
            this.cmdTelephone = newButton("cmdTelephone", "Telephone", this.cmdContactPoint_Click);
            this.cmdTelephone.Tag = frmContactPoint.contactPointType.TELEPHONE;
            this.cmdMobile = newButton("cmdMobile", "Mobile", this.cmdContactPoint_Click);
            this.cmdMobile.Tag = frmContactPoint.contactPointType.MOBILE;
            this.cmdAddAssistant = newButton("cmdAddAssistant", "Add Assistant", this.cmdAddAssistant_Click);
            this.cmdNewNote = newButton("cmdNewNote", "New Note", this.cmdNewNote_Click);
            this.cmdNewTask = newButton("cmdNewTask", "New Task", this.cmdNewTask_Click);
            this.cmdNewCase = newButton("cmdNewCase", "New Case", this.cmdNewCase_Click);
            this.cmdNewCase.Location = new Point(650, 6);
            this.gridContactPoints = newGrid("gridContactPoints", "contact_point_id:", "lookup_value:Type", "email_address:Email Address",
                "area_code:Fax", "telephone_number:Telephone / Mobile #", "set_primary:Primary");
            this.gridAssistants = newGrid("gridAssistants", "related_contact_id:", "relationship:Relationship", "name:Name",
                "company_name:Company", "city:City");
            this.gridNotes = newGrid("gridNotes", "note_id:", "note_type:Type", "note_name:Subject", "note_desc:Description",
                "created_by_name:Created By", "creation_date:Creation Date");
            this.gridNotes.DoubleClick += new EventHandler(this.gridNotes_DoubleClick);
            this.gridTasks = newGrid("gridTasks", "task_id:", "task_name:Task", "taskType:Type", "task_priority:Priority",
                "taskStatus:Status", "assignedTo:Assigned To", "task_due_date:Due Date", "percentage_complete:% Complete");
            this.gridTasks.DoubleClick += new EventHandler(this.gridTasks_DoubleClick);
            this.gridDocuments = newGrid("gridDocuments", "document_id:", "category_id:", "hidden_document_name:",
                "document_name:Document", "file_name:File Name", "versions:Version", "notes:Notes", "creator:Created By", "creation_date:Creation Date");
            this.gridDocuments.DoubleClick += new EventHandler(this.gridDocuments_DoubleClick);
            this.tabContactPoints = newPage("tabContactPoints", "Contact Points", this.gridContactPoints, this.cmdEmail, this.cmdFax, this.cmdTelephone, this.cmdMobile);
            this.tabAssistants = newPage("tabAssistants", "Assistants", this.gridAssistants, this.cmdAddAssistant);
            this.tabNotes = newPage("tabNotes", "Notes", this.gridNotes, this.cmdNewNote);
            this.tabTasks = newPage("tabTasks", "Tasks", this.gridTasks, this.cmdNewTask);
            this.tabDocuments = newPage("tabDocuments", "Documents (double-click to open)", this.gridDocuments);
            this.panelTop.SuspendLayout();
            this.tabContact.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.lblContactName);
            this.panelTop.Controls.Add(this.cmdNewCase);
            this.panelTop.Dock = DockStyle.Top;
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new Size(800, 40);
            // 
            // lblContactName
            // 
            this.lblContactName.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            this.lblContactName.Location = new Point(10, 8);
            this.lblContactName.Name = "lblContactName";
            this.lblContactName.Size = new Size(600, 24);
            // 
            // tabContact
            // 
            this.tabContact.Controls.AddRange(new Control[] { this.tabContactPoints, this.tabAssistants, this.tabNotes, this.tabTasks, this.tabDocuments });
            this.tabContact.Dock = DockStyle.Fill;
            this.tabContact.Name = "tabContact";
            // 
            // frmContactDetails
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 500);
            this.Controls.Add(this.tabContact);
            this.Controls.Add(this.panelTop);
            this.Name = "frmContactDetails";
            this.Text = "CONTACT";
            this.Load += new EventHandler(this.frmContactDetails_Load);
            this.panelTop.ResumeLayout(false);
            this.tabContact.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
