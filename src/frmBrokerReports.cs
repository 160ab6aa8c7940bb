/*
 * Runs one of thirteen broker reports over a date range, with a consolidated or individual type
 * and a broker choice, and shows the rows it returns in a read-only grid. Load selects the first
 * report and the first type, then builds the broker list. Show checks that the chosen broker entry
 * carries ids and calls runReport. runReport maps the report list's index to a
 * ClassBrokerReportsData call. Every call gets the same dates, comma-separated user ids, ordering
 * text and type; only Funding Due also gets a day count.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using GALVOMEX.Data;

namespace GALVOMEX
{
    /// <summary>
    /// Runs one of the broker reports of ClassBrokerReportsData for a date range and the brokers
    /// of the signed-in user's group (all of them or one), and shows its rows in a grid.
    /// </summary>
    public class frmBrokerReports : KryptonForm
    {
        private KryptonPanel kryptonPanel1;
        private KryptonLabel lblReport;
        private KryptonComboBox cmbReport;
        private KryptonLabel lblFrom;
        private KryptonDateTimePicker dtFrom;
        private KryptonLabel lblTo;
        private KryptonDateTimePicker dtTo;
        private KryptonLabel lblDays;
        private KryptonTextBox txtDays;
        private KryptonLabel lblReportType;
        private KryptonComboBox cmbReportType;
        private KryptonLabel lblBroker;
        private KryptonComboBox cmbBroker;
        private KryptonButton btnShow;
        private KryptonLabel lblLoading;
        private KryptonDataGridView gridReport;
        private IContainer components = null;

        /// <summary>
        /// Passed unchanged as the ordering argument of every report call in runReport, so all
        /// reports get the same ordering text.
        /// </summary>
        private const string orderBy = " order by cs.case_name";

        public frmBrokerReports()
        {
            InitializeComponent();
        }

        private void frmBrokerReports_Load(object sender, EventArgs e)
        {
            // Both combos need a selection before Show is clicked: runReport reads
            // cmbReport.SelectedIndex and sends cmbReportType.Text as the type.
            cmbReport.SelectedIndex = 0;
            cmbReportType.SelectedIndex = 0;
            fillBrokers();
        }

        /// <summary>
        /// The first entry is the whole group as Users.getUsersCSVinGroup gives it, then one entry
        /// per broker, named from the commission list where it has the id.
        /// </summary>
        private void fillBrokers()
        {
            // ids is one comma-separated string. For "12,15" the table gets the rows ("All brokers
            // of my group", "12,15"), (name of 12, "12") and (name of 15, "15").
            string ids = new Users().getUsersCSVinGroup();
            DataTable names = new UserCommission().getUserCommissionList();
            DataTable brokers = new DataTable();
            brokers.Columns.Add("name");
            brokers.Columns.Add("ids");
            brokers.Rows.Add("All brokers of my group", ids);
            // RemoveEmptyEntries skips blanks, so ",12,,15," still yields two brokers. An empty
            // string yields only the group row, with an empty value, which btnShow_Click rejects.
            foreach (string id in ids.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string name = id;
                // Scans the whole commission list for each id, and the last matching row sets the
                // name. With no match, the id itself is shown.
                foreach (DataRow row in names.Rows)
                {
                    if (row["user_id"].ToString() == id)
                        name = row["name"].ToString();
                }
                brokers.Rows.Add(name, id);
            }
            // Display and value members are set before binding, so the combo shows names and
            // carries id strings from the start. Binding a non-empty table selects its first row,
            // the whole group.
            cmbBroker.DisplayMember = "name";
            cmbBroker.ValueMember = "ids";
            cmbBroker.DataSource = brokers;
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            // An empty value only happens when the group entry holds no ids, which means the group
            // had no brokers.
            if (cmbBroker.SelectedValue == null || cmbBroker.SelectedValue.ToString() == string.Empty)
            {
                KryptonMessageBox.Show("There are no brokers in your group.", "BROKER REPORTS", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            lblLoading.Visible = true;
            // The report runs on the UI thread and blocks it, so Refresh paints the label now;
            // without it the label would not show before the query finishes.
            lblLoading.Refresh();
            Cursor = Cursors.WaitCursor;
            gridReport.DataSource = runReport();
            Cursor = Cursors.Default;
            lblLoading.Visible = false;
        }

        /// <summary>
        /// Calls the report picked in cmbReport with the window's inputs.
        /// </summary>
        private IList runReport()
        {
            ClassBrokerReportsData data = new ClassBrokerReportsData();
            // Date drops the time of day, so both bounds are midnight of the chosen days.
            DateTime from = dtFrom.Value.Date;
            DateTime to = dtTo.Value.Date;
            string users = cmbBroker.SelectedValue.ToString();
            // Sent as the visible text, "CONSOLIDATED" or "INDIVIDUAL".
            string type = cmbReportType.Text;
            // Case numbers follow the item order in cmbReport, so inserting or reordering items
            // shifts which report runs. Index 12, Cases Actively Worked, reaches the default
            // branch.
            switch (cmbReport.SelectedIndex)
            {
                case 0: return data.GetCasesLockedIn(from, to, users, orderBy, type);
                case 1: return data.GetLateFunding(from, to, users, orderBy, type);
                case 2: return data.GetCasesOpened(from, to, users, orderBy, type);
                case 3: return data.GetPipeline(from, to, users, orderBy, type);
                case 4: return data.GetFundedCases(from, to, users, orderBy, type);
                case 5: return data.GetCommissionReceived(from, to, users, orderBy, type);
                case 6: return data.GetLateCommission(from, to, users, orderBy, type);
                case 7: return data.GetLatePlolicies(from, to, users, orderBy, type);
                case 8: return data.GetCasesLost(from, to, users, orderBy, type);
                case 9: return data.GetFirstPayment(from, to, users, orderBy, type);
                case 10: return data.GetCommissionDue(from, to, users, orderBy, type);
                case 11:
                    // An empty or bad day span gives 0, which GetFundingDue takes as 30 days.
                    int days;
                    // A negative entry parses and is passed on as given.
                    int.TryParse(txtDays.Text, out days);
                    return data.GetFundingDue(from, to, users, orderBy, type, days);
                default: return data.GetCasesActivelyWorked(from, to, users, orderBy, type);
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
        /// The grid is added before the panel, so the top-docked panel takes the top strip and the
        /// grid fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.kryptonPanel1 = new KryptonPanel();
            this.lblReport = new KryptonLabel();
            this.cmbReport = new KryptonComboBox();
            this.lblFrom = new KryptonLabel();
            this.dtFrom = new KryptonDateTimePicker();
            this.lblTo = new KryptonLabel();
            this.dtTo = new KryptonDateTimePicker();
            this.lblDays = new KryptonLabel();
            this.txtDays = new KryptonTextBox();
            this.lblReportType = new KryptonLabel();
            this.cmbReportType = new KryptonComboBox();
            this.lblBroker = new KryptonLabel();
            this.cmbBroker = new KryptonComboBox();
            this.btnShow = new KryptonButton();
            this.lblLoading = new KryptonLabel();
            this.gridReport = new KryptonDataGridView();
            ((ISupportInitialize)(this.gridReport)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.lblReport);
            this.kryptonPanel1.Controls.Add(this.cmbReport);
            this.kryptonPanel1.Controls.Add(this.lblFrom);
            this.kryptonPanel1.Controls.Add(this.dtFrom);
            this.kryptonPanel1.Controls.Add(this.lblTo);
            this.kryptonPanel1.Controls.Add(this.dtTo);
            this.kryptonPanel1.Controls.Add(this.lblDays);
            this.kryptonPanel1.Controls.Add(this.txtDays);
            this.kryptonPanel1.Controls.Add(this.lblReportType);
            this.kryptonPanel1.Controls.Add(this.cmbReportType);
            this.kryptonPanel1.Controls.Add(this.lblBroker);
            this.kryptonPanel1.Controls.Add(this.cmbBroker);
            this.kryptonPanel1.Controls.Add(this.btnShow);
            this.kryptonPanel1.Controls.Add(this.lblLoading);
            this.kryptonPanel1.Dock = DockStyle.Top;
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.PaletteMode = PaletteMode.Office2007Blue;
            this.kryptonPanel1.Size = new Size(900, 80);
            // 
            // lblReport
            // 
            this.lblReport.Location = new Point(10, 12);
            this.lblReport.Name = "lblReport";
            this.lblReport.Values.Text = "Report";
            // 
            // cmbReport
            // 
            this.cmbReport.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbReport.Items.AddRange(new object[] {
                "Cases Locked In", "Late Funding", "Cases Opened", "Pipeline", "Funded Cases", "Commission Received",
                "Late Commission", "Late Policies", "Cases Lost", "First Payment", "Commission Due", "Funding Due",
                "Cases Actively Worked"});
            this.cmbReport.Location = new Point(80, 10);
            this.cmbReport.Name = "cmbReport";
            this.cmbReport.Size = new Size(180, 21);
            this.cmbReport.TabIndex = 0;
            // 
            // lblFrom
            // 
            this.lblFrom.Location = new Point(280, 12);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Values.Text = "From";
            // 
            // dtFrom
            // 
            this.dtFrom.Format = DateTimePickerFormat.Short;
            this.dtFrom.Location = new Point(330, 10);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Size = new Size(110, 20);
            this.dtFrom.TabIndex = 1;
            // 
            // lblTo
            // 
            this.lblTo.Location = new Point(455, 12);
            this.lblTo.Name = "lblTo";
            this.lblTo.Values.Text = "To";
            // 
            // dtTo
            // 
            this.dtTo.Format = DateTimePickerFormat.Short;
            this.dtTo.Location = new Point(490, 10);
            this.dtTo.Name = "dtTo";
            this.dtTo.Size = new Size(110, 20);
            this.dtTo.TabIndex = 2;
            // 
            // lblDays
            // 
            this.lblDays.Location = new Point(615, 12);
            this.lblDays.Name = "lblDays";
            this.lblDays.Values.Text = "Funding due in (days)";
            // 
            // txtDays
            // 
            this.txtDays.Location = new Point(745, 10);
            this.txtDays.Name = "txtDays";
            this.txtDays.Size = new Size(50, 20);
            this.txtDays.TabIndex = 3;
            this.txtDays.Text = "30";
            // 
            // lblReportType
            // 
            this.lblReportType.Location = new Point(10, 46);
            this.lblReportType.Name = "lblReportType";
            this.lblReportType.Values.Text = "Type";
            // 
            // cmbReportType
            // 
            this.cmbReportType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbReportType.Items.AddRange(new object[] { "CONSOLIDATED", "INDIVIDUAL" });
            this.cmbReportType.Location = new Point(80, 44);
            this.cmbReportType.Name = "cmbReportType";
            this.cmbReportType.Size = new Size(180, 21);
            this.cmbReportType.TabIndex = 4;
            // 
            // lblBroker
            // 
            this.lblBroker.Location = new Point(280, 46);
            this.lblBroker.Name = "lblBroker";
            this.lblBroker.Values.Text = "Broker";
            // 
            // cmbBroker
            // 
            this.cmbBroker.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbBroker.Location = new Point(330, 44);
            this.cmbBroker.Name = "cmbBroker";
            this.cmbBroker.Size = new Size(270, 21);
            this.cmbBroker.TabIndex = 5;
            // 
            // btnShow
            // 
            this.btnShow.Location = new Point(615, 41);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new Size(90, 26);
            this.btnShow.TabIndex = 6;
            this.btnShow.Values.Text = "Show";
            this.btnShow.Click += new EventHandler(this.btnShow_Click);
            // 
            // lblLoading
            // 
            this.lblLoading.Location = new Point(720, 46);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Values.Text = "Loading...";
            this.lblLoading.Visible = false;
            // 
            // gridReport
            // 
            this.gridReport.AllowUserToAddRows = false;
            this.gridReport.AllowUserToDeleteRows = false;
            this.gridReport.Dock = DockStyle.Fill;
            this.gridReport.Name = "gridReport";
            this.gridReport.ReadOnly = true;
            this.gridReport.TabIndex = 7;
            // 
            // frmBrokerReports
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(900, 500);
            this.Controls.Add(this.gridReport);
            this.Controls.Add(this.kryptonPanel1);
            this.Name = "frmBrokerReports";
            this.Text = "Broker Reports";
            this.Load += new EventHandler(this.frmBrokerReports_Load);
            ((ISupportInitialize)(this.gridReport)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
