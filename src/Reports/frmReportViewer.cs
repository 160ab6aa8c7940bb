/*
 * Displays, in a CrystalReportViewer that fills the window, a ReportDocument set by the caller.
 * The report is handed to the viewer only in the Load handler. It must be in place before the
 * window is first shown, and a later change is not passed on to the viewer.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;

namespace GALVOMEX.Reports
{
    /// <summary>
    /// Shows one report. The caller sets report before Show; the viewer is given it when the
    /// window loads.
    /// </summary>
    public class frmReportViewer : KryptonForm
    {
        public ReportDocument report { get; set; }

        private CrystalReportViewer crystalReportViewer;
        private IContainer components = null;

        public frmReportViewer()
        {
            InitializeComponent();
        }

        private void frmReportViewer_Load(object sender, EventArgs e)
        {
            // Load runs once, when the window is first shown, so this binding happens only once
            // per window.
            crystalReportViewer.ReportSource = report;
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
            this.crystalReportViewer = new CrystalReportViewer();
            this.SuspendLayout();
            // 
            // crystalReportViewer
            // 
            this.crystalReportViewer.Dock = DockStyle.Fill;
            this.crystalReportViewer.Name = "crystalReportViewer";
            // 
            // frmReportViewer
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 600);
            this.Controls.Add(this.crystalReportViewer);
            this.Name = "frmReportViewer";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "REPORT";
            this.Load += new EventHandler(this.frmReportViewer_Load);
            this.ResumeLayout(false);
        }
    }
}
