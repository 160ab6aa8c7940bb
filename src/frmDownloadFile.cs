/*
 * Downloads one stored document from an FTP server into the local temp folder and opens it, while
 * a small dialog shows progress. On load, the form reads its settings from app configuration and
 * starts a BackgroundWorker that runs GetDocument off the UI thread. GetDocument builds the remote
 * path from docFor, softwareId and the caller-set properties. During the transfer, the FTP
 * client's progress events fill downloadedSize and downloadSpeed, and a UI timer reads them with
 * startTimer to redraw the labels and bar. When the worker ends, the form reports any error and
 * closes itself.
 */
using System.Diagnostics;
using ComponentFactory.Krypton.Toolkit;
using Starksoft.Net.Ftp;
using System;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
namespace GALVOMEX
{
	public class frmDownloadFile : KryptonForm
	{

        #region "Public Variables"
        private int progressBarValue = 0;
        /// <summary>
        /// Server-reported size of the remote file; it stays zero until GetDocument reads it, and
        /// the tick guards against dividing by that zero.
        /// </summary>
        private long fileSize = 0;
        private int downloadSpeed = 0;
        /// <summary>
        /// Written by the progress handler during the transfer and read by timer1_Tick on the UI
        /// thread; downloadedSize is a running sum of each event's BytesTransferred.
        /// </summary>
        private int downloadedSize = 0;
        public int documentId = 0;
        /// <summary>
        /// Category id from DRAFT_DOCUMENT; a case document whose documentCategory equals it is
        /// fetched from the DRAFT folder.
        /// </summary>
        private int draftId = 0;
        private int finalId = 0;
        private string fileServerPath=string.Empty;
        public DocumentFor docFor;
        #endregion

        private KryptonManager kryptonManager;
        private KryptonPanel kryptonPanel;
        private ProgressBar progressBar1;
        private Label lblDownloaded;
        private Label lblFileName;
        private Timer timer1;
        private Label lblSpeed;
       
		/// <summary>
		/// Set by the worker once the file size is known and cleared after the download; while it
		/// is false, the tick only shows a waiting message.
		/// </summary>
		private bool startTimer = false;
        private int ftpPort = 21;
        private IContainer components = null;

        #region Properties
        public int templeteId { get; set; }
        /// <summary>
        /// Server-side file name for case and contact documents; the local copy is named from
        /// originalFileName instead.
        /// </summary>
        public string hiddenDocumentName { get; set; }
        public string originalFileName { get; set; }
        public int documentCategory { get; set; }
        public int caseNumber { get; set; }

        public int contctId { get; set; }
        public int softwareId { get; set; }
        public string fileVersion { get; set; }
        public int contactId { get; set; }
        public string documentType { get; set; }
        public string qtReportPath { get; set; }
        public string qtFileName { get; set; }

        public int softwareCaseId { get; set; }
        #endregion

        /// <summary>
        /// Decides whether the server folder is named after caseNumber or contactId, and whether
        /// the category folder is DRAFT/FINAL or documentType.
        /// </summary>
        public enum DocumentFor
        {
            CASE = 0,
            CONTACT = 1
        }

        #region Constructor

        public frmDownloadFile() {
            InitializeComponent();
        }
        #endregion


        #region Form Events
        /// <summary>
        /// Runs on the UI thread, so it can touch controls the worker thread cannot; it starts
        /// ticking as soon as the form is built.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (startTimer)
            {
                this.lblDownloaded.Text = "Downloaded " + downloadedSize + " kb out of " + fileSize + " kb";
                this.lblSpeed.Text = "Speed " + downloadSpeed + "kb/sec";

                // The 100L makes the product a long so large sizes don't overflow int; e.g. 512000
                // of 2048000 gives 51200000 / 2048000 = 25.
                int a = fileSize > 0 ? (int)((downloadedSize * 100L) / fileSize) : 0;
                // Clamped because the bar's default Maximum is 100 and a larger Value throws.
                if (a < 100)
                {
                    this.progressBar1.Value = a;
                }
                else
                {
                    this.progressBar1.Value = 100;
                }
            }
            else
            {
                this.lblDownloaded.Text = "Waiting for server to reply...";
            }
        }
        private void GetDocument()
        {
            FtpClient ftpObj = null;

            string documentCat = string.Empty;


            // E.g. with DRAFT_DOCUMENT set to 1, category 1 maps to DRAFT and any other category
            // to FINAL.
            if (docFor == DocumentFor.CASE)
            {
                if (documentCategory == draftId)
                {
                    documentCat = "DRAFT";
                }
                else
                {
                    documentCat = "FINAL";
                }
            }
            else
            {
                documentCat = documentType;
            }

            string filePath;

            if (softwareId == 4) //QT Data
            {
                filePath = ConfigurationManager.AppSettings.Get("QT_FTP_PATH");

                ftpObj = new FtpClient(ClassGeneral.FTP_SERVER, ftpPort);
                ftpObj.TransferProgress += new EventHandler<TransferProgressEventArgs>(this.ftpObj_TransferProgress);
                ftpObj.TransferComplete += new EventHandler<TransferCompleteEventArgs>(this.ftpObj_TransferComplete);

                ftpObj.Open(ClassGeneral.FTP_USERID, ClassGeneral.FTP_PASSWORD);

                // QT files sit under the case's Quotes folder and keep their original name on the
                // server.
                string file = filePath + softwareCaseId + "/Quotes/" + originalFileName;
                if (ftpObj.Exists(file))
                {
                    fileSize = ftpObj.GetFileSize(file);
                    startTimer = true;
                    filePath = filePath + softwareCaseId + "/Quotes/" + originalFileName;
                    string localFile = GetLocalFilePath(originalFileName);
                    // GetFile blocks this worker thread until the transfer ends, raising
                    // TransferProgress as data arrives.
                    ftpObj.GetFile(filePath, localFile, FileAction.Create);

                    if (File.Exists(localFile))
                    {
                        // Opens the copy with the program the system associates with its
                        // extension.
                        Process.Start(localFile);
                    }
                    startTimer = false;
                }
                else
                {
                    KryptonMessageBox.Show("File does not exist on server", "FILE NOT FOUND", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                ftpObj.Close();
            }
            else
            {
                if (docFor == DocumentFor.CASE)
                {
                    // E.g. root "docs/", case 42 and DRAFT give "docs/42/DRAFT/", to which the
                    // hidden name is appended.
                    filePath = fileServerPath + caseNumber + "/" + documentCat + "/";
                }
                else
                {
                    filePath = fileServerPath + contactId + "/" + documentCat + "/";
                }

                ftpObj = new FtpClient(ClassGeneral.FTP_SERVER, ftpPort);
                ftpObj.TransferProgress += new EventHandler<TransferProgressEventArgs>(this.ftpObj_TransferProgress);
                ftpObj.TransferComplete += new EventHandler<TransferCompleteEventArgs>(this.ftpObj_TransferComplete);

                ftpObj.Open(ClassGeneral.FTP_USERID, ClassGeneral.FTP_PASSWORD);
                if (ftpObj.Exists(filePath + hiddenDocumentName))
                {
                    fileSize = (ftpObj.GetFileSize(filePath + hiddenDocumentName));
                    startTimer = true;
                    string localFile = GetLocalFilePath(originalFileName);
                    ftpObj.GetFile(filePath + hiddenDocumentName, localFile, FileAction.Create);

                    if (File.Exists(localFile))
                    {
                        Process.Start(localFile);
                    }

                    startTimer = false;
                }
                else
                {
                    KryptonMessageBox.Show("File does not exist on server", "FILE NOT FOUND", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                ftpObj.Close();
            }                        
        }
        /// <summary>
        /// GetFileName drops any directory part, so the copy always lands directly in the temp
        /// folder.
        /// </summary>
        private static string GetLocalFilePath(string fileName)
        {
            return Path.GetTempPath() + Path.GetFileName(fileName);
        }
        private void ftpObj_TransferComplete(object sender, TransferCompleteEventArgs e)
        {                        
        }
        /// <summary>
        /// Raised by the FTP client during GetFile, off the UI thread.
        /// </summary>
        private void ftpObj_TransferProgress(object sender, TransferProgressEventArgs e)
        {
            downloadSpeed = e.KilobytesPerSecond;
            downloadedSize = downloadedSize + e.BytesTransferred;
        }


        #endregion

        /// <summary>
        /// Settings are read here, before the worker starts, because GetDocument depends on
        /// draftId, ftpPort and fileServerPath.
        /// </summary>
        private void frmDownloadFile_Load(object sender, EventArgs e)
        {
            int.TryParse(ConfigurationManager.AppSettings.Get("DRAFT_DOCUMENT"), out draftId);
            int.TryParse(ConfigurationManager.AppSettings.Get("FINAL_DOCUMENT"), out finalId);
            int port;
            // A missing or non-numeric setting keeps the default port.
            if (int.TryParse(ConfigurationManager.AppSettings.Get("FTP_PORT"), out port))
                ftpPort = port;
          
            fileServerPath = ConfigurationManager.AppSettings.Get("BRILETEC_FTP_PATH");

            this.lblFileName.Text += " " + originalFileName;

            BackgroundWorker bgw = new BackgroundWorker();
            bgw.DoWork += new DoWorkEventHandler(this.bgw_DoWork);
            bgw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bgw_RunWorkerCompleted);
            // Runs GetDocument in the background so the dialog keeps painting and the timer keeps
            // ticking during the transfer.
            bgw.RunWorkerAsync();
        }

        private void bgw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A download that failed on the worker thread is reported before the form closes. A
            // file that arrived but has no program to open it (as under Mono) is not.
            if (e.Error != null && !(e.Error is Win32Exception))
            {
                KryptonMessageBox.Show("Error! " + e.Error.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The dialog closes itself whether the download succeeded, failed or found no file.
            this.Close();
        }
        private void bgw_DoWork(object sender, DoWorkEventArgs e)
        {
            GetDocument();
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
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmDownloadFile));
            this.kryptonManager = new KryptonManager(this.components);
            this.kryptonPanel = new KryptonPanel();
            this.lblSpeed = new Label();
            this.lblDownloaded = new Label();
            this.lblFileName = new Label();
            this.progressBar1 = new ProgressBar();
            this.timer1 = new Timer(this.components);
            ((ISupportInitialize)(this.kryptonPanel)).BeginInit();
            this.kryptonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonPanel
            // 
            this.kryptonPanel.Controls.Add(this.lblSpeed);
            this.kryptonPanel.Controls.Add(this.lblDownloaded);
            this.kryptonPanel.Controls.Add(this.lblFileName);
            this.kryptonPanel.Controls.Add(this.progressBar1);
            this.kryptonPanel.Dock = DockStyle.Fill;
            this.kryptonPanel.Location = new Point(0, 0);
            this.kryptonPanel.Name = "kryptonPanel";
            this.kryptonPanel.Size = new Size(310, 101);
            this.kryptonPanel.TabIndex = 0;
            // 
            // lblSpeed
            // 
            this.lblSpeed.AutoSize = true;
            this.lblSpeed.BackColor = Color.FromArgb(187, 206, 230);
            this.lblSpeed.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblSpeed.ForeColor = Color.FromArgb(30, 57, 91);
            this.lblSpeed.Location = new Point(3, 54);
            this.lblSpeed.Name = "lblSpeed";
            this.lblSpeed.Size = new Size(0, 13);
            this.lblSpeed.TabIndex = 48;
            // 
            // lblDownloaded
            // 
            this.lblDownloaded.AutoSize = true;
            this.lblDownloaded.BackColor = Color.FromArgb(187, 206, 230);
            this.lblDownloaded.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblDownloaded.ForeColor = Color.FromArgb(30, 57, 91);
            this.lblDownloaded.Location = new Point(3, 32);
            this.lblDownloaded.Name = "lblDownloaded";
            this.lblDownloaded.Size = new Size(67, 13);
            this.lblDownloaded.TabIndex = 48;
            this.lblDownloaded.Text = "Downloaded";
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.BackColor = Color.FromArgb(187, 206, 230);
            this.lblFileName.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblFileName.ForeColor = Color.FromArgb(30, 57, 91);
            this.lblFileName.Location = new Point(3, 9);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new Size(69, 13);
            this.lblFileName.TabIndex = 48;
            this.lblFileName.Text = "Downloading";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new Point(6, 72);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(307, 17);
            this.progressBar1.TabIndex = 0;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // frmDownloadFile
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(310, 101);
            this.Controls.Add(this.kryptonPanel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDownloadFile";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "DOWNLOAD";
            this.Load += new EventHandler(this.frmDownloadFile_Load);
            ((ISupportInitialize)(this.kryptonPanel)).EndInit();
            this.kryptonPanel.ResumeLayout(false);
            this.kryptonPanel.PerformLayout();
            this.ResumeLayout(false);
        }

    }
}
