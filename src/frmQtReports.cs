/*
 * Shows the reports recorded for one process in a read-only grid and opens a download dialog for a
 * clicked row. The caller sets processId before the form is shown. On Load, a Quote lookup fills
 * the grid when processId is positive. The click handler builds a file name from the row's name
 * and format cells and passes it, with processId and software id 4, to frmDownloadFile.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GALVOMEX.Data;
using ComponentFactory.Krypton.Toolkit;

namespace GALVOMEX
{
    public class frmQtReports : Form
    {
        private KryptonGroupBox kryptonGroupBox1;
        private KryptonDataGridView gridReports;
        private DataGridViewImageColumn colDownload;
        private DataGridViewTextBoxColumn colClientName;
        private DataGridViewTextBoxColumn colCompanyName;
        private DataGridViewTextBoxColumn colReportName;
        private DataGridViewTextBoxColumn colClientId;
        private DataGridViewTextBoxColumn colPath;
        private DataGridViewTextBoxColumn colReportFormat;
        private IContainer components = null;

        /// <summary>
        /// Must be set before the form loads, since Load reads it once; the click handler also
        /// passes it to the download dialog.
        /// </summary>
        public int processId { get; set; }

        public frmQtReports()
        {
            InitializeComponent();
        }

        private void frmQtReports_Load(object sender, EventArgs e)
        {
            if (processId > 0)
            {
                GALVOMEX.Data.Quote q = new GALVOMEX.Data.Quote();

                // The grid columns bind by DataPropertyName to the table's name, application_name,
                // report_name, client_id, report_path and report_format columns; a null table
                // leaves the grid empty.
                DataTable dtReports = q.getReportListByProcessId(processId);
                if (dtReports != null)
                {
                    gridReports.DataSource = dtReports;
                }
            }
        }

        private void gridReports_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (gridReports.Rows.Count > 0)
            {
                // The hand cursor marks the image column, but the click handler itself does not
                // check which column was clicked.
                if (gridReports.Columns[e.ColumnIndex].Name == "colDownload")
                {
                    gridReports.Cursor = Cursors.Hand;
                }
                else
                {
                    gridReports.Cursor = Cursors.Default;
                }
            }
        }

        private void gridReports_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (gridReports.Rows.Count > 0)
            {
                // Header clicks arrive with RowIndex -1 and are skipped.
                if (e.RowIndex >= 0)
                {
                    String strFlNm = gridReports.Rows[e.RowIndex].Cells["colReportName"].Value.ToString();
                    String strPath = gridReports.Rows[e.RowIndex].Cells["colPath"].Value.ToString();
                    String strFormat = gridReports.Rows[e.RowIndex].Cells["colReportFormat"].Value.ToString();
                    // Format "D" picks .doc and any other value .pdf, so report name Q1 with
                    // format D becomes Q1.doc.
                    if (strFormat == "D")
                        strFlNm += ".doc";
                    else
                        strFlNm += ".pdf";
                    frmDownloadFile f = new frmDownloadFile();
                    // frmDownloadFile reads a QT report from QT_FTP_PATH + softwareCaseId + "/Quotes/" +
                    // originalFileName; the engine files a process's reports under its process id.
                    f.originalFileName = strFlNm;
                    f.softwareCaseId = processId;
                    f.softwareId = 4;
                    f.ShowDialog();
                    // ShowDialog returns only when the dialog closes, so it is disposed after the
                    // user is done with it.
                    f.Dispose();
                }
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

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmQtReports));
            this.kryptonGroupBox1 = new KryptonGroupBox();
            this.gridReports = new KryptonDataGridView();
            this.colDownload = new DataGridViewImageColumn();
            this.colClientName = new DataGridViewTextBoxColumn();
            this.colCompanyName = new DataGridViewTextBoxColumn();
            this.colReportName = new DataGridViewTextBoxColumn();
            this.colClientId = new DataGridViewTextBoxColumn();
            this.colPath = new DataGridViewTextBoxColumn();
            this.colReportFormat = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.kryptonGroupBox1)).BeginInit();
            ((ISupportInitialize)(this.kryptonGroupBox1.Panel)).BeginInit();
            this.kryptonGroupBox1.Panel.SuspendLayout();
            this.kryptonGroupBox1.SuspendLayout();
            ((ISupportInitialize)(this.gridReports)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonGroupBox1
            // 
            this.kryptonGroupBox1.Dock = DockStyle.Fill;
            this.kryptonGroupBox1.Location = new Point(0, 0);
            this.kryptonGroupBox1.Name = "kryptonGroupBox1";
            this.kryptonGroupBox1.Panel.Controls.Add(this.gridReports);
            this.kryptonGroupBox1.Size = new Size(487, 204);
            this.kryptonGroupBox1.TabIndex = 0;
            this.kryptonGroupBox1.Values.Heading = "Download QT Reports";
            // 
            // gridReports
            // 
            this.gridReports.AllowUserToAddRows = false;
            this.gridReports.AllowUserToDeleteRows = false;
            this.gridReports.Columns.AddRange(new DataGridViewColumn[] {
                this.colDownload,
                this.colClientName,
                this.colCompanyName,
                this.colReportName,
                this.colClientId,
                this.colPath,
                this.colReportFormat});
            this.gridReports.Dock = DockStyle.Fill;
            this.gridReports.Location = new Point(0, 0);
            this.gridReports.Name = "gridReports";
            this.gridReports.ReadOnly = true;
            this.gridReports.RowHeadersVisible = false;
            this.gridReports.Size = new Size(483, 180);
            this.gridReports.TabIndex = 0;
            this.gridReports.CellContentClick += new DataGridViewCellEventHandler(this.gridReports_CellContentClick);
            this.gridReports.CellMouseEnter += new DataGridViewCellEventHandler(this.gridReports_CellMouseEnter);
            // 
            // colDownload
            // 
            this.colDownload.HeaderText = "Download";
            this.colDownload.Image = GALVOMEX.Properties.Resources.download;
            this.colDownload.Name = "colDownload";
            this.colDownload.ReadOnly = true;
            // 
            // colClientName
            // 
            this.colClientName.DataPropertyName = "name";
            this.colClientName.HeaderText = "Client Name";
            this.colClientName.Name = "colClientName";
            this.colClientName.ReadOnly = true;
            // 
            // colCompanyName
            // 
            this.colCompanyName.DataPropertyName = "application_name";
            this.colCompanyName.HeaderText = "Company Name";
            this.colCompanyName.Name = "colCompanyName";
            this.colCompanyName.ReadOnly = true;
            this.colCompanyName.Width = 150;
            // 
            // colReportName
            // 
            this.colReportName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colReportName.DataPropertyName = "report_name";
            this.colReportName.HeaderText = "Report Name";
            this.colReportName.Name = "colReportName";
            this.colReportName.ReadOnly = true;
            // 
            // colClientId
            // 
            this.colClientId.DataPropertyName = "client_id";
            this.colClientId.HeaderText = "clientId";
            this.colClientId.Name = "colClientId";
            this.colClientId.ReadOnly = true;
            this.colClientId.Visible = false;
            // 
            // colPath
            // 
            this.colPath.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colPath.DataPropertyName = "report_path";
            this.colPath.HeaderText = "Report Path";
            this.colPath.Name = "colPath";
            this.colPath.ReadOnly = true;
            this.colPath.Visible = false;
            // 
            // colReportFormat
            // 
            this.colReportFormat.DataPropertyName = "report_format";
            this.colReportFormat.HeaderText = "ReportFormat";
            this.colReportFormat.Name = "colReportFormat";
            this.colReportFormat.ReadOnly = true;
            this.colReportFormat.Visible = false;
            // 
            // frmQtReports
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.ClientSize = new Size(487, 204);
            this.Controls.Add(this.kryptonGroupBox1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmQtReports";
            this.Text = "REPORTS";
            this.Load += new EventHandler(this.frmQtReports_Load);
            ((ISupportInitialize)(this.kryptonGroupBox1.Panel)).EndInit();
            this.kryptonGroupBox1.Panel.ResumeLayout(false);
            ((ISupportInitialize)(this.kryptonGroupBox1)).EndInit();
            this.kryptonGroupBox1.ResumeLayout(false);
            ((ISupportInitialize)(this.gridReports)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
