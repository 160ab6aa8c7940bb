/*
 * Uploads one local file for a case and records it. The caller sets caseId, caseNumber, caseName
 * and caseType before showing the form, and Load reads the app settings and fills both lists.
 * Upload checks the inputs, then uploadDocument gets a version, sends the file over FTP under a
 * random name and writes the records. The dialog closes with OK only when that returns true.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using GALVOMEX.Data;
using Starksoft.Net.Ftp;

namespace GALVOMEX
{
    /// <summary>
    /// Uploads a file for a case: the file goes to the FTP server under BRILETEC_FTP_PATH + case
    /// number + "/DRAFT/" or "/FINAL/" with a stored (hidden) name, where frmDownloadFile fetches
    /// it, and its records go to the document database: a case folder, the document with its next
    /// version and, when a closing-document type is chosen for a FINAL upload, the case's uploaded
    /// document of that type.
    /// </summary>
    public class frmDocumentUpload : KryptonForm
    {
        public enum UploadFor
        {
            Case
        }

        public int caseId { get; set; }
        public string caseType { get; set; }
        public string caseName { get; set; }
        public int caseNumber { get; set; }
        public UploadFor uploadType { get; set; }

        /// <summary>
        /// Category id that marks a draft, read from DRAFT_DOCUMENT. A missing or non-numeric
        /// setting leaves 0, and since categories of 0 or less are rejected, every upload then goes
        /// to FINAL.
        /// </summary>
        private int draftId = 0;
        private int ftpPort = 21;
        /// <summary>
        /// This prefix is joined directly to the case number, so it needs its own trailing slash:
        /// "docs/" with case 1234 gives "docs/1234/FINAL/" for a final upload.
        /// </summary>
        private string fileServerPath = string.Empty;

        private KryptonPanel kryptonPanel1;
        private KryptonLabel lblCase;
        private KryptonLabel lblCategory;
        private KryptonLabel lblDocumentType;
        private KryptonLabel lblFile;
        private KryptonLabel lblDocumentName;
        private KryptonLabel lblNote;
        private KryptonComboBox cmbCategory;
        private KryptonComboBox cmbDocumentType;
        private KryptonTextBox txtFilePath;
        private KryptonButton btnBrowse;
        private KryptonTextBox txtDocumentName;
        private KryptonTextBox txtNote;
        private KryptonButton btnUpload;
        private KryptonButton btnCancel;
        private OpenFileDialog openFileDialog1;
        private IContainer components = null;

        public frmDocumentUpload()
        {
            InitializeComponent();
        }

        private void frmDocumentUpload_Load(object sender, EventArgs e)
        {
            int.TryParse(ConfigurationManager.AppSettings.Get("DRAFT_DOCUMENT"), out draftId);
            // The port is parsed into a local because TryParse writes 0 on failure; this way a bad
            // FTP_PORT keeps the default 21.
            int port;
            if (int.TryParse(ConfigurationManager.AppSettings.Get("FTP_PORT"), out port))
                ftpPort = port;
            fileServerPath = ConfigurationManager.AppSettings.Get("BRILETEC_FTP_PATH");

            lblCase.Values.Text = "Case " + caseNumber + "  " + caseName + "  (" + caseType + ")";

            Documents documents = new Documents();
            cmbCategory.DataSource = documents.getDocumentCategory();
            cmbCategory.DisplayMember = "lookup_value";
            cmbCategory.ValueMember = "lookup_id";
            cmbCategory.SelectedValue = -1;

            cmbDocumentType.DataSource = documents.getDocumentType();
            cmbDocumentType.DisplayMember = "lookup_value";
            cmbDocumentType.ValueMember = "lookup_id";
            // The closing-document type starts empty and may stay empty. Its SelectedValue is then
            // null, and no closing-document record is written.
            cmbDocumentType.SelectedIndex = -1;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                txtFilePath.Text = openFileDialog1.FileName;
                // The name is filled in only while it is blank, so a name the user typed is kept;
                // "C:\scans\deed.pdf" gives "deed.pdf".
                if (txtDocumentName.Text.Trim() == string.Empty)
                {
                    txtDocumentName.Text = Path.GetFileName(openFileDialog1.FileName);
                }
            }
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            int categoryId = cmbCategory.SelectedValue == null ? -1 : Convert.ToInt32(cmbCategory.SelectedValue);
            if (categoryId <= 0)
            {
                KryptonMessageBox.Show("Please select the document category.", "UPLOAD", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // The checks stop at the first failure. File.Exists is false for an empty path, which
            // covers a file that was never chosen.
            if (!File.Exists(txtFilePath.Text))
            {
                KryptonMessageBox.Show("Please choose the file to upload.", "UPLOAD", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            if (txtDocumentName.Text.Trim() == string.Empty)
            {
                KryptonMessageBox.Show("Please enter the document name.", "UPLOAD", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // uploadDocument runs on the UI thread, so the form is unresponsive until the transfer
            // and the database writes end.
            this.Cursor = Cursors.WaitCursor;
            bool uploaded = uploadDocument(categoryId);
            this.Cursor = Cursors.Default;
            if (uploaded)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Puts the file on the FTP server, then stores its records. Every failure has been shown
        /// to the user when this returns false.
        /// </summary>
        private bool uploadDocument(int categoryId)
        {
            Documents documents = new Documents();
            string documentName = txtDocumentName.Text.Trim();
            // The version is fetched before anything is sent. A result of 0 or less stops here,
            // with nothing on the server or in the database.
            int version = documents.getDocumentVersion(caseId, "CASE", documentName);
            if (version <= 0)
            {
                return false;
            }

            // The stored name is a GUID as 32 hex digits plus the local extension (with its dot,
            // empty if none), so uploads that share a document name get separate server files. The
            // local name is stored beside it.
            string hiddenDocumentName = Guid.NewGuid().ToString("N") + Path.GetExtension(txtFilePath.Text);
            string documentCat = categoryId == draftId ? "DRAFT" : "FINAL";
            FtpClient ftpObj = new FtpClient(ClassGeneral.FTP_SERVER, ftpPort);
            try
            {
                ftpObj.Open(ClassGeneral.FTP_USERID, ClassGeneral.FTP_PASSWORD);
                ftpObj.PutFile(txtFilePath.Text, fileServerPath + caseNumber + "/" + documentCat + "/" + hiddenDocumentName, FileAction.Create);
            }
            catch (Exception ex)
            {
                KryptonMessageBox.Show("Could not upload the file: " + ex.Message, "UPLOAD", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                // Close runs on success and on failure alike, before the records are written or
                // false is returned.
                ftpObj.Close();
            }

            int caseDetailsId = documents.insertDocumentCaseDetails(caseId, 0, ClassGeneral.CRD_SOFTWARE_ID, caseNumber, caseName, string.Empty);
            // insertDocuments runs only when the folder id is positive, and the version goes in as
            // text.
            if (caseDetailsId <= 0 || !documents.insertDocuments(caseDetailsId, categoryId, documentName, hiddenDocumentName, txtNote.Text.Trim(), version.ToString(), Path.GetFileName(txtFilePath.Text)))
            {
                KryptonMessageBox.Show("Error while saving the document record. Please try again.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            // A closing document of a type the case already has replaces the earlier upload. Only a
            // FINAL upload becomes one: the Closing Documents tab downloads from the FINAL folder.
            if (cmbDocumentType.SelectedValue != null && documentCat == "FINAL")
            {
                int docTypeId = Convert.ToInt32(cmbDocumentType.SelectedValue);
                if (documents.getUploadingDocumentCount(caseId, docTypeId) > 0)
                {
                    documents.updateUploadingDocuments(caseDetailsId, docTypeId, caseId);
                }
                else
                {
                    documents.insertUploadingDocuments(caseDetailsId, docTypeId, caseId, 0);
                }
            }
            return true;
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
        /// Designer layout. txtFilePath is read-only, so a path comes only through Browse.
        /// btnCancel is the CancelButton, so Escape closes with Cancel. Load is wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.kryptonPanel1 = new KryptonPanel();
            this.lblCase = new KryptonLabel();
            this.lblCategory = new KryptonLabel();
            this.lblDocumentType = new KryptonLabel();
            this.lblFile = new KryptonLabel();
            this.lblDocumentName = new KryptonLabel();
            this.lblNote = new KryptonLabel();
            this.cmbCategory = new KryptonComboBox();
            this.cmbDocumentType = new KryptonComboBox();
            this.txtFilePath = new KryptonTextBox();
            this.btnBrowse = new KryptonButton();
            this.txtDocumentName = new KryptonTextBox();
            this.txtNote = new KryptonTextBox();
            this.btnUpload = new KryptonButton();
            this.btnCancel = new KryptonButton();
            this.openFileDialog1 = new OpenFileDialog();
            this.kryptonPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.lblCase);
            this.kryptonPanel1.Controls.Add(this.lblCategory);
            this.kryptonPanel1.Controls.Add(this.cmbCategory);
            this.kryptonPanel1.Controls.Add(this.lblDocumentType);
            this.kryptonPanel1.Controls.Add(this.cmbDocumentType);
            this.kryptonPanel1.Controls.Add(this.lblFile);
            this.kryptonPanel1.Controls.Add(this.txtFilePath);
            this.kryptonPanel1.Controls.Add(this.btnBrowse);
            this.kryptonPanel1.Controls.Add(this.lblDocumentName);
            this.kryptonPanel1.Controls.Add(this.txtDocumentName);
            this.kryptonPanel1.Controls.Add(this.lblNote);
            this.kryptonPanel1.Controls.Add(this.txtNote);
            this.kryptonPanel1.Controls.Add(this.btnUpload);
            this.kryptonPanel1.Controls.Add(this.btnCancel);
            this.kryptonPanel1.Dock = DockStyle.Fill;
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.PaletteMode = PaletteMode.Office2007Blue;
            // 
            // lblCase
            // 
            this.lblCase.Location = new Point(20, 16);
            this.lblCase.Name = "lblCase";
            this.lblCase.Size = new Size(400, 20);
            // 
            // lblCategory
            // 
            this.lblCategory.Location = new Point(20, 48);
            this.lblCategory.Name = "lblCategory";
            this.lblCategory.Values.Text = "Category";
            // 
            // cmbCategory
            // 
            this.cmbCategory.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbCategory.Location = new Point(130, 46);
            this.cmbCategory.Name = "cmbCategory";
            this.cmbCategory.Size = new Size(150, 21);
            this.cmbCategory.TabIndex = 0;
            // 
            // lblDocumentType
            // 
            this.lblDocumentType.Location = new Point(20, 80);
            this.lblDocumentType.Name = "lblDocumentType";
            this.lblDocumentType.Values.Text = "Closing Document";
            // 
            // cmbDocumentType
            // 
            this.cmbDocumentType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbDocumentType.Location = new Point(130, 78);
            this.cmbDocumentType.Name = "cmbDocumentType";
            this.cmbDocumentType.Size = new Size(290, 21);
            this.cmbDocumentType.TabIndex = 1;
            // 
            // lblFile
            // 
            this.lblFile.Location = new Point(20, 112);
            this.lblFile.Name = "lblFile";
            this.lblFile.Values.Text = "File";
            // 
            // txtFilePath
            // 
            this.txtFilePath.Location = new Point(130, 110);
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.ReadOnly = true;
            this.txtFilePath.Size = new Size(250, 20);
            this.txtFilePath.TabIndex = 2;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new Point(385, 108);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new Size(35, 24);
            this.btnBrowse.TabIndex = 3;
            this.btnBrowse.Values.Text = "...";
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            // 
            // lblDocumentName
            // 
            this.lblDocumentName.Location = new Point(20, 144);
            this.lblDocumentName.Name = "lblDocumentName";
            this.lblDocumentName.Values.Text = "Document Name";
            // 
            // txtDocumentName
            // 
            this.txtDocumentName.Location = new Point(130, 142);
            this.txtDocumentName.MaxLength = 200;
            this.txtDocumentName.Name = "txtDocumentName";
            this.txtDocumentName.Size = new Size(290, 20);
            this.txtDocumentName.TabIndex = 4;
            // 
            // lblNote
            // 
            this.lblNote.Location = new Point(20, 176);
            this.lblNote.Name = "lblNote";
            this.lblNote.Values.Text = "Note";
            // 
            // txtNote
            // 
            this.txtNote.Location = new Point(130, 174);
            this.txtNote.Multiline = true;
            this.txtNote.Name = "txtNote";
            this.txtNote.Size = new Size(290, 60);
            this.txtNote.TabIndex = 5;
            // 
            // btnUpload
            // 
            this.btnUpload.Location = new Point(240, 250);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new Size(85, 26);
            this.btnUpload.TabIndex = 6;
            this.btnUpload.Values.Text = "Upload";
            this.btnUpload.Click += new EventHandler(this.btnUpload_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(335, 250);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(85, 26);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Values.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // frmDocumentUpload
            // 
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(445, 292);
            this.Controls.Add(this.kryptonPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDocumentUpload";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "UPLOAD DOCUMENT";
            this.Load += new EventHandler(this.frmDocumentUpload_Load);
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
