/*
 * Collects a quote request in two editable grids plus header and report controls, and writes it
 * through one Quote instance. Load fills the benefit combo columns and the broker list. When
 * reprocessId is above zero, Load then refills the grids from the stored process. Each claimant
 * row keeps its per-company rated ages as a List<SoftwareList> in its Tag; getRatedAges builds
 * that list on first use, and the same object is handed to frmQuoteRatedAge. Save first checks
 * every entered row. It then inserts the process, claimants, rated ages, benefits, report options
 * and schedule in that order, stopping at the first failure.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using GALVOMEX.Data;

namespace GALVOMEX
{
    /// <summary>
    /// A quote request for one case: dates, budget, assignment fee, broker, the claimants with their
    /// rated age per life company (frmQuoteRatedAge), their benefits and the report options. Save
    /// writes the request to the QT database through Quote, schedules it for the quote engine and
    /// closes with DialogResult.OK. With a reprocessId the request of that process is loaded first
    /// and saved as a new process that names it.
    /// </summary>
    public class frmQuoteRequest : KryptonForm
    {
        /// <summary>
        /// Set by the caller before showing the form. The case fields go to insertQuote, and
        /// caseName also goes to the title. A reprocessId above zero both loads that process and is
        /// passed to insertQuote with the new one.
        /// </summary>
        public string caseName { get; set; }
        public string caseKey { get; set; }
        public int caseNumber { get; set; }
        public int reprocessId { get; set; }

        /// <summary>
        /// One Quote instance serves the lookups, the reprocess load and every insert made by a
        /// save.
        /// </summary>
        private Quote quote = new Quote();

        private KryptonPanel kryptonPanel1;
        private KryptonLabel lblQuoteDate;
        private KryptonDateTimePicker dtQuoteDate;
        private KryptonLabel lblPurchaseDate;
        private KryptonDateTimePicker dtPurchaseDate;
        private KryptonLabel lblTotalBudget;
        private KryptonTextBox txtTotalBudget;
        private KryptonCheckBox chkAssignmentFee;
        private KryptonLabel lblBroker;
        private KryptonComboBox cmbBroker;
        private KryptonGroupBox grpClaimants;
        private KryptonDataGridView gridClaimants;
        private DataGridViewTextBoxColumn colFirstName;
        private DataGridViewTextBoxColumn colMiddleName;
        private DataGridViewTextBoxColumn colLastName;
        private DataGridViewComboBoxColumn colGender;
        private DataGridViewTextBoxColumn colDateOfBirth;
        private DataGridViewTextBoxColumn colAmount;
        private DataGridViewTextBoxColumn colPercent;
        private DataGridViewTextBoxColumn colRatedAge;
        private DataGridViewButtonColumn colCompanyRatedAge;
        private KryptonGroupBox grpBenefits;
        private KryptonDataGridView gridBenefits;
        private DataGridViewTextBoxColumn colClaimantNo;
        private DataGridViewComboBoxColumn colBenefitType;
        private DataGridViewComboBoxColumn colInputType;
        private DataGridViewTextBoxColumn colInputAmount;
        private DataGridViewTextBoxColumn colSolvePercent;
        private DataGridViewComboBoxColumn colPaymentMode;
        private DataGridViewTextBoxColumn colBeginDate;
        private DataGridViewTextBoxColumn colThroughDate;
        private DataGridViewTextBoxColumn colYears;
        private DataGridViewTextBoxColumn colMonths;
        private DataGridViewTextBoxColumn colIncPercent;
        private DataGridViewCheckBoxColumn colSolve;
        private KryptonGroupBox grpReportOptions;
        private KryptonCheckBox chkStandardQuote;
        private KryptonCheckBox chkMarketAnalysis;
        private KryptonCheckBox chkQuoteDetails;
        private KryptonCheckBox chkIrr;
        private KryptonCheckBox chkIrr1;
        private KryptonTextBox txtIrr1Value;
        private KryptonCheckBox chkLifeExpectancy;
        private KryptonCheckBox chkConsolidatePdf;
        private KryptonLabel lblReportFormat;
        private KryptonComboBox cmbReportFormat;
        private KryptonButton btnSave;
        private KryptonButton btnClose;
        private IContainer components = null;

        public frmQuoteRequest()
        {
            InitializeComponent();
        }

        private void frmQuoteRequest_Load(object sender, EventArgs e)
        {
            this.Text = "QUOTE REQUEST - " + caseName;
            // These combo columns hold plain lookup text, not ids, so the benefit values saved
            // later are that text.
            fillComboColumn(colBenefitType, "BENEFIT_TYPE");
            fillComboColumn(colInputType, "INPUT_TYPE");
            fillComboColumn(colPaymentMode, "PAYMENT_MODE");

            // When the broker query returns null, the combo stays empty and saveQuote sends broker
            // 0.
            DataTable brokers = new Users().getBrokersList(ClassGeneral.userGroupId);
            if (brokers != null)
            {
                cmbBroker.DataSource = brokers;
                cmbBroker.DisplayMember = "name";
                cmbBroker.ValueMember = "user_id";
                cmbBroker.SelectedValue = ClassGeneral.userId;
            }

            // This must run after the broker list is bound, because loadProcess selects the stored
            // broker by value.
            if (reprocessId > 0)
            {
                loadProcess();
            }
        }

        /// <summary>
        /// Appends the lookup_value text of every row of the given lookup type to the column's item
        /// list. A cell value must match one of these strings to be shown.
        /// </summary>
        private void fillComboColumn(DataGridViewComboBoxColumn column, string lookupType)
        {
            foreach (DataRow row in quote.getLookupValuesByType(lookupType).Rows)
            {
                column.Items.Add(row["lookup_value"].ToString());
            }
        }

        /// <summary>
        /// Fills the window with the request of the process being rerun: budget, purchase date,
        /// assignment fee, broker, claimants with their rated ages per company, and benefits.
        /// </summary>
        private void loadProcess()
        {
            DataTable process = quote.getProcessDetailsById(reprocessId);
            // An unknown id leaves the window blank, but Save still passes reprocessId to
            // insertQuote.
            if (process.Rows.Count == 0)
            {
                return;
            }
            DataRow p = process.Rows[0];
            dtPurchaseDate.Value = Convert.ToDateTime(p["purchase_date"]);
            txtTotalBudget.Text = p["total_budget"].ToString();
            // Only the stored value Y checks the box; any other value leaves it clear.
            chkAssignmentFee.Checked = p["assignment_fee"].ToString() == "Y";
            cmbBroker.SelectedValue = Convert.ToInt32(p["broker_id"]);

            // Benefits name their claimant by client id; the window names it by its row number.
            Dictionary<int, int> claimantNo = new Dictionary<int, int>();
            foreach (DataRow c in quote.getClientDetailsById(reprocessId).Rows)
            {
                // Rows.Add returns the new row's index, so the first claimant gets index 0 and
                // claimant number 1. Dates are written as MM/dd/yyyy, the form the messages ask
                // for.
                int i = gridClaimants.Rows.Add(c["first_name"], c["middle_name"], c["last_name"], c["gender"],
                    Convert.ToDateTime(c["date_of_birth"]).ToString("MM/dd/yyyy"), c["amount"], c["percentage"], c["rated_age"]);
                int clientId = Convert.ToInt32(c["client_id"]);
                // Example: clients 812 and 815, loaded in that order, map to 1 and 2, so a benefit
                // of client 815 shows claimant 2.
                claimantNo[clientId] = i + 1;

                List<SoftwareList> list = new List<SoftwareList>();
                foreach (DataRow r in quote.getRatedAgeByClientId(clientId).Rows)
                {
                    list.Add(new SoftwareList { softwareId = Convert.ToInt32(r["software_id"]), softwareName = r["application_name"].ToString(), ratedAge = Convert.ToInt32(r["rated_age"]) });
                }
                // A claimant with no stored rated ages keeps a null Tag, so getRatedAges later
                // builds defaults from the current company list.
                if (list.Count > 0)
                {
                    gridClaimants.Rows[i].Tag = list;
                }
            }

            // This runs after all claimants, because the dictionary must hold every client id that
            // a benefit names.
            foreach (DataRow b in quote.getBenefitDetailsById(reprocessId).Rows)
            {
                // A solve_flag of Y becomes a ticked Solve cell; the other values are given in the
                // grid's column order.
                gridBenefits.Rows.Add(claimantNo[Convert.ToInt32(b["client_id"])], b["benefit_type"], b["input_type"], b["input_amount"],
                    b["solve_percentage"], b["payment_mode"], Convert.ToDateTime(b["begining_date"]).ToString("MM/dd/yyyy"),
                    Convert.ToDateTime(b["through_date"]).ToString("MM/dd/yyyy"), b["cer_year"], b["cer_month"], b["inc_percentage"],
                    b["solve_flag"].ToString() == "Y");
            }
        }

        /// <summary>
        /// The claimant's rated ages per life company, kept in the row's Tag. Until frmQuoteRatedAge
        /// has been opened every company gets the claimant's rated age (or present age).
        /// </summary>
        private List<SoftwareList> getRatedAges(DataGridViewRow row, int age)
        {
            if (row.Tag == null)
            {
                // Example: a blank or non-numeric Rated Age reads as 0, so with age 67 every
                // company gets 67. A Rated Age of 72 gives every company 72.
                int ratedAge = number(row, "colRatedAge");
                List<SoftwareList> list = new List<SoftwareList>();
                foreach (DataRow r in quote.getLifeCompanyList().Rows)
                {
                    list.Add(new SoftwareList { softwareId = Convert.ToInt32(r["software_id"]), softwareName = r["application_name"].ToString(), ratedAge = ratedAge > 0 ? ratedAge : age });
                }
                // Later calls return this same list object. Editing the Rated Age cell afterwards
                // does not change it.
                row.Tag = list;
            }
            return (List<SoftwareList>)row.Tag;
        }

        private void gridClaimants_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores header clicks (row -1), clicks on other columns and the blank new row.
            if (e.RowIndex < 0 || gridClaimants.Columns[e.ColumnIndex].Name != "colCompanyRatedAge" || gridClaimants.Rows[e.RowIndex].IsNewRow)
            {
                return;
            }
            DataGridViewRow row = gridClaimants.Rows[e.RowIndex];
            // An empty or unparsable birth date reads as DateTime.MinValue, and no age can be
            // worked out from it.
            if (date(row, "colDateOfBirth") == DateTime.MinValue)
            {
                KryptonMessageBox.Show("Please enter the claimant's date of birth (MM/DD/YYYY).", "RATED AGE", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // The present age serves as the fallback rated age for every company and is also
            // passed to the dialog.
            int age = ClassGeneral.CalculateAge(date(row, "colDateOfBirth"));
            frmQuoteRatedAge ratedAge = new frmQuoteRatedAge(getRatedAges(row, age), age);
            // Nothing is read back afterwards; the row keeps only the list object it passed in.
            ratedAge.ShowDialog();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // An empty message means every step succeeded. Any other text names the first problem,
            // and the form stays open with its data.
            string message = saveQuote();
            if (message == string.Empty)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                KryptonMessageBox.Show(message, "QUOTE", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Writes the request: process, claimants with their rated ages, benefits, report options,
        /// then the engine schedule. Returns string.Empty when all is written, else what to correct.
        /// </summary>
        private string saveQuote()
        {
            // The grids' blank new rows are left out, so the counts below cover entered rows only.
            List<DataGridViewRow> claimants = dataRows(gridClaimants);
            List<DataGridViewRow> benefits = dataRows(gridBenefits);
            if (claimants.Count == 0 || benefits.Count == 0)
            {
                return "Please enter at least one claimant and one benefit.";
            }
            foreach (DataGridViewRow row in claimants)
            {
                // Percent must parse above zero, while Amount and Middle Name may stay empty.
                if (text(row, "colFirstName") == string.Empty || text(row, "colLastName") == string.Empty || text(row, "colGender") == string.Empty
                    || date(row, "colDateOfBirth") == DateTime.MinValue || amount(row, "colPercent") <= 0)
                {
                    return "Please enter the name, gender, date of birth (MM/DD/YYYY) and percentage of claimant " + (row.Index + 1) + ".";
                }
            }
            foreach (DataGridViewRow row in benefits)
            {
                int no = number(row, "colClaimantNo");
                // Example: with 3 claimants, a claimant number of 0, 4 or text fails here. This
                // keeps the lookup clientIds[no - 1] below within range.
                if (no < 1 || no > claimants.Count || text(row, "colBenefitType") == string.Empty || text(row, "colInputType") == string.Empty
                    || date(row, "colBeginDate") == DateTime.MinValue)
                {
                    return "Please enter the claimant number (1 to " + claimants.Count + "), benefit type, input type and begin date of benefit " + (row.Index + 1) + ".";
                }
            }

            double totalBudget;
            // Text that is not a number leaves the budget at 0. A process id of 0 or less from
            // insertQuote is then reported as a budget problem.
            double.TryParse(txtTotalBudget.Text, out totalBudget);
            int brokerId = cmbBroker.SelectedValue == null ? 0 : Convert.ToInt32(cmbBroker.SelectedValue);
            // Both dates are passed without a time of day, and the signed-in user is recorded with
            // the process.
            int processId = quote.insertQuote(caseName, caseKey, caseNumber, dtQuoteDate.Value.Date, dtPurchaseDate.Value.Date,
                totalBudget, chkAssignmentFee.Checked, ClassGeneral.userId, reprocessId, brokerId);
            if (processId <= 0)
            {
                return "Please enter the total budget.";
            }

            // clientIds[i] holds the database id of claimant i + 1, which the benefit rows use
            // below.
            int[] clientIds = new int[claimants.Count];
            for (int i = 0; i < claimants.Count; i++)
            {
                DataGridViewRow row = claimants[i];
                DateTime dateOfBirth = date(row, "colDateOfBirth");
                int age = ClassGeneral.CalculateAge(dateOfBirth);
                int ratedAge = number(row, "colRatedAge");
                // The stored rated age falls back to the present age when the cell is blank or 0.
                // The last argument is the claimant's 1-based order.
                clientIds[i] = quote.insertClientDetails(processId, text(row, "colFirstName"), text(row, "colMiddleName"), text(row, "colLastName"),
                    text(row, "colGender"), dateOfBirth, age, ratedAge > 0 ? ratedAge : age, amount(row, "colAmount"), amount(row, "colPercent"),
                    ClassGeneral.userId, i + 1);
                if (clientIds[i] <= 0)
                {
                    return "Claimant " + (i + 1) + " could not be saved.";
                }
                // A claimant never opened in frmQuoteRatedAge gets one entry per company here,
                // built from the defaults.
                foreach (SoftwareList s in getRatedAges(row, age))
                {
                    if (!quote.insertRatedAge(processId, s.softwareId, clientIds[i], s.ratedAge))
                    {
                        return "The rated age of claimant " + (i + 1) + " for " + s.softwareName + " could not be saved.";
                    }
                }
            }

            foreach (DataGridViewRow row in benefits)
            {
                // A Solve cell never touched holds null, and an unticked one holds false; both are
                // saved as N.
                string solve = Convert.ToBoolean(row.Cells["colSolve"].Value ?? false) ? "Y" : "N";
                int benefitId = quote.insertBenefitDetails(processId, clientIds[number(row, "colClaimantNo") - 1], text(row, "colBenefitType"),
                    text(row, "colInputType"), amount(row, "colSolvePercent"), amount(row, "colInputAmount"), text(row, "colPaymentMode"),
                    date(row, "colBeginDate"), number(row, "colYears"), number(row, "colMonths"), date(row, "colThroughDate"),
                    amount(row, "colIncPercent"), solve, solve);
                if (benefitId <= 0)
                {
                    return "Benefit " + (row.Index + 1) + " could not be saved.";
                }
            }

            double irr1Value;
            // Empty or non-numeric text leaves the IRR 1 value at 0.
            double.TryParse(txtIrr1Value.Text, out irr1Value);
            // The format combo is a drop-down list that starts at its first item, so its Text is
            // PDF or DOC.
            if (!quote.insertReportOptions(processId, chkStandardQuote.Checked, chkMarketAnalysis.Checked, chkQuoteDetails.Checked, chkIrr.Checked,
                chkIrr1.Checked, irr1Value, chkLifeExpectancy.Checked, cmbReportFormat.Text, chkConsolidatePdf.Checked))
            {
                return "The report options could not be saved.";
            }
            // Scheduling comes last, so it is only requested once every other part has been
            // written.
            if (!quote.insertEngineScheduling(processId))
            {
                return "The quote could not be scheduled.";
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns the entered rows of either grid, in grid order.
        /// </summary>
        private static List<DataGridViewRow> dataRows(DataGridView grid)
        {
            List<DataGridViewRow> rows = new List<DataGridViewRow>();
            foreach (DataGridViewRow row in grid.Rows)
            {
                if (!row.IsNewRow)
                {
                    rows.Add(row);
                }
            }
            return rows;
        }

        private static string text(DataGridViewRow row, string column)
        {
            // Convert.ToString turns a null cell into an empty string, so every helper treats an
            // untouched cell as blank.
            return Convert.ToString(row.Cells[column].Value).Trim();
        }

        private static int number(DataGridViewRow row, string column)
        {
            int value;
            // TryParse leaves 0 on failure, so blank, text or overflowing input all read as 0;
            // amount below does the same with doubles.
            int.TryParse(text(row, column), out value);
            return value;
        }

        private static double amount(DataGridViewRow row, string column)
        {
            double value;
            double.TryParse(text(row, column), out value);
            return value;
        }

        private static DateTime date(DataGridViewRow row, string column)
        {
            DateTime value;
            // DateTime.MinValue marks a missing or unparsable date. Parsing follows the current
            // culture.
            return DateTime.TryParse(text(row, column), out value) ? value : DateTime.MinValue;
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
            this.lblQuoteDate = new KryptonLabel();
            this.dtQuoteDate = new KryptonDateTimePicker();
            this.lblPurchaseDate = new KryptonLabel();
            this.dtPurchaseDate = new KryptonDateTimePicker();
            this.lblTotalBudget = new KryptonLabel();
            this.txtTotalBudget = new KryptonTextBox();
            this.chkAssignmentFee = new KryptonCheckBox();
            this.lblBroker = new KryptonLabel();
            this.cmbBroker = new KryptonComboBox();
            this.grpClaimants = new KryptonGroupBox();
            this.gridClaimants = new KryptonDataGridView();
            this.colFirstName = new DataGridViewTextBoxColumn();
            this.colMiddleName = new DataGridViewTextBoxColumn();
            this.colLastName = new DataGridViewTextBoxColumn();
            this.colGender = new DataGridViewComboBoxColumn();
            this.colDateOfBirth = new DataGridViewTextBoxColumn();
            this.colAmount = new DataGridViewTextBoxColumn();
            this.colPercent = new DataGridViewTextBoxColumn();
            this.colRatedAge = new DataGridViewTextBoxColumn();
            this.colCompanyRatedAge = new DataGridViewButtonColumn();
            this.grpBenefits = new KryptonGroupBox();
            this.gridBenefits = new KryptonDataGridView();
            this.colClaimantNo = new DataGridViewTextBoxColumn();
            this.colBenefitType = new DataGridViewComboBoxColumn();
            this.colInputType = new DataGridViewComboBoxColumn();
            this.colInputAmount = new DataGridViewTextBoxColumn();
            this.colSolvePercent = new DataGridViewTextBoxColumn();
            this.colPaymentMode = new DataGridViewComboBoxColumn();
            this.colBeginDate = new DataGridViewTextBoxColumn();
            this.colThroughDate = new DataGridViewTextBoxColumn();
            this.colYears = new DataGridViewTextBoxColumn();
            this.colMonths = new DataGridViewTextBoxColumn();
            this.colIncPercent = new DataGridViewTextBoxColumn();
            this.colSolve = new DataGridViewCheckBoxColumn();
            this.grpReportOptions = new KryptonGroupBox();
            this.chkStandardQuote = new KryptonCheckBox();
            this.chkMarketAnalysis = new KryptonCheckBox();
            this.chkQuoteDetails = new KryptonCheckBox();
            this.chkIrr = new KryptonCheckBox();
            this.chkIrr1 = new KryptonCheckBox();
            this.txtIrr1Value = new KryptonTextBox();
            this.chkLifeExpectancy = new KryptonCheckBox();
            this.chkConsolidatePdf = new KryptonCheckBox();
            this.lblReportFormat = new KryptonLabel();
            this.cmbReportFormat = new KryptonComboBox();
            this.btnSave = new KryptonButton();
            this.btnClose = new KryptonButton();
            this.kryptonPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.AddRange(new Control[] {
                this.lblQuoteDate, this.dtQuoteDate, this.lblPurchaseDate, this.dtPurchaseDate, this.lblTotalBudget, this.txtTotalBudget,
                this.chkAssignmentFee, this.lblBroker, this.cmbBroker, this.grpClaimants, this.grpBenefits, this.grpReportOptions,
                this.btnSave, this.btnClose});
            this.kryptonPanel1.Dock = DockStyle.Fill;
            this.kryptonPanel1.Name = "kryptonPanel1";
            // 
            // quote header
            // 
            this.lblQuoteDate.Location = new Point(10, 14);
            this.lblQuoteDate.Values.Text = "Quote Date";
            this.dtQuoteDate.Format = DateTimePickerFormat.Short;
            this.dtQuoteDate.Location = new Point(85, 10);
            this.dtQuoteDate.Name = "dtQuoteDate";
            this.dtQuoteDate.Size = new Size(100, 20);
            this.lblPurchaseDate.Location = new Point(200, 14);
            this.lblPurchaseDate.Values.Text = "Purchase Date";
            this.dtPurchaseDate.Format = DateTimePickerFormat.Short;
            this.dtPurchaseDate.Location = new Point(290, 10);
            this.dtPurchaseDate.Name = "dtPurchaseDate";
            this.dtPurchaseDate.Size = new Size(100, 20);
            this.lblTotalBudget.Location = new Point(405, 14);
            this.lblTotalBudget.Values.Text = "Total Budget";
            this.txtTotalBudget.Location = new Point(485, 10);
            this.txtTotalBudget.Name = "txtTotalBudget";
            this.txtTotalBudget.Size = new Size(100, 20);
            this.chkAssignmentFee.Location = new Point(600, 12);
            this.chkAssignmentFee.Name = "chkAssignmentFee";
            this.chkAssignmentFee.Size = new Size(110, 20);
            this.chkAssignmentFee.Values.Text = "Assignment Fee";
            this.lblBroker.Location = new Point(720, 14);
            this.lblBroker.Values.Text = "Broker";
            this.cmbBroker.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbBroker.Location = new Point(770, 10);
            this.cmbBroker.Name = "cmbBroker";
            this.cmbBroker.Size = new Size(150, 21);
            // 
            // grpClaimants
            // 
            this.grpClaimants.Location = new Point(10, 40);
            this.grpClaimants.Name = "grpClaimants";
            this.grpClaimants.Panel.Controls.Add(this.gridClaimants);
            this.grpClaimants.Size = new Size(910, 170);
            this.grpClaimants.Values.Heading = "Claimants";
            this.gridClaimants.Columns.AddRange(new DataGridViewColumn[] {
                this.colFirstName, this.colMiddleName, this.colLastName, this.colGender, this.colDateOfBirth, this.colAmount,
                this.colPercent, this.colRatedAge, this.colCompanyRatedAge});
            this.gridClaimants.Dock = DockStyle.Fill;
            this.gridClaimants.Name = "gridClaimants";
            this.gridClaimants.CellContentClick += new DataGridViewCellEventHandler(this.gridClaimants_CellContentClick);
            this.colFirstName.HeaderText = "First Name";
            this.colFirstName.Name = "colFirstName";
            this.colMiddleName.HeaderText = "Middle Name";
            this.colMiddleName.Name = "colMiddleName";
            this.colLastName.HeaderText = "Last Name";
            this.colLastName.Name = "colLastName";
            this.colGender.HeaderText = "Gender";
            this.colGender.Items.AddRange(new object[] { "Male", "Female" });
            this.colGender.Name = "colGender";
            this.colGender.Width = 70;
            this.colDateOfBirth.HeaderText = "Date of Birth";
            this.colDateOfBirth.Name = "colDateOfBirth";
            this.colDateOfBirth.Width = 90;
            this.colAmount.HeaderText = "Amount";
            this.colAmount.Name = "colAmount";
            this.colAmount.Width = 90;
            this.colPercent.HeaderText = "Percent";
            this.colPercent.Name = "colPercent";
            this.colPercent.Width = 60;
            this.colRatedAge.HeaderText = "Rated Age";
            this.colRatedAge.Name = "colRatedAge";
            this.colRatedAge.Width = 70;
            this.colCompanyRatedAge.HeaderText = "Per Company";
            this.colCompanyRatedAge.Name = "colCompanyRatedAge";
            this.colCompanyRatedAge.Text = "Rated Ages";
            this.colCompanyRatedAge.UseColumnTextForButtonValue = true;
            // 
            // grpBenefits
            // 
            this.grpBenefits.Location = new Point(10, 215);
            this.grpBenefits.Name = "grpBenefits";
            this.grpBenefits.Panel.Controls.Add(this.gridBenefits);
            this.grpBenefits.Size = new Size(910, 170);
            this.grpBenefits.Values.Heading = "Benefits";
            this.gridBenefits.Columns.AddRange(new DataGridViewColumn[] {
                this.colClaimantNo, this.colBenefitType, this.colInputType, this.colInputAmount, this.colSolvePercent, this.colPaymentMode,
                this.colBeginDate, this.colThroughDate, this.colYears, this.colMonths, this.colIncPercent, this.colSolve});
            this.gridBenefits.Dock = DockStyle.Fill;
            this.gridBenefits.Name = "gridBenefits";
            this.colClaimantNo.HeaderText = "Claimant #";
            this.colClaimantNo.Name = "colClaimantNo";
            this.colClaimantNo.Width = 65;
            this.colBenefitType.HeaderText = "Benefit Type";
            this.colBenefitType.Name = "colBenefitType";
            this.colInputType.HeaderText = "Input Type";
            this.colInputType.Name = "colInputType";
            this.colInputType.Width = 80;
            this.colInputAmount.HeaderText = "Amount";
            this.colInputAmount.Name = "colInputAmount";
            this.colInputAmount.Width = 80;
            this.colSolvePercent.HeaderText = "Solve %";
            this.colSolvePercent.Name = "colSolvePercent";
            this.colSolvePercent.Width = 55;
            this.colPaymentMode.HeaderText = "Payment Mode";
            this.colPaymentMode.Name = "colPaymentMode";
            this.colBeginDate.HeaderText = "Begin Date";
            this.colBeginDate.Name = "colBeginDate";
            this.colBeginDate.Width = 80;
            this.colThroughDate.HeaderText = "Through Date";
            this.colThroughDate.Name = "colThroughDate";
            this.colThroughDate.Width = 80;
            this.colYears.HeaderText = "Years";
            this.colYears.Name = "colYears";
            this.colYears.Width = 45;
            this.colMonths.HeaderText = "Months";
            this.colMonths.Name = "colMonths";
            this.colMonths.Width = 50;
            this.colIncPercent.HeaderText = "Increase %";
            this.colIncPercent.Name = "colIncPercent";
            this.colIncPercent.Width = 65;
            this.colSolve.HeaderText = "Solve";
            this.colSolve.Name = "colSolve";
            this.colSolve.Width = 45;
            // 
            // grpReportOptions
            // 
            this.grpReportOptions.Location = new Point(10, 390);
            this.grpReportOptions.Name = "grpReportOptions";
            this.grpReportOptions.Panel.Controls.AddRange(new Control[] {
                this.chkStandardQuote, this.chkMarketAnalysis, this.chkQuoteDetails, this.chkIrr, this.chkIrr1, this.txtIrr1Value,
                this.chkLifeExpectancy, this.chkConsolidatePdf, this.lblReportFormat, this.cmbReportFormat});
            this.grpReportOptions.Size = new Size(910, 75);
            this.grpReportOptions.Values.Heading = "Reports";
            this.chkStandardQuote.Checked = true;
            this.chkStandardQuote.Location = new Point(10, 5);
            this.chkStandardQuote.Name = "chkStandardQuote";
            this.chkStandardQuote.Size = new Size(115, 20);
            this.chkStandardQuote.Values.Text = "Standard Quote";
            this.chkMarketAnalysis.Location = new Point(130, 5);
            this.chkMarketAnalysis.Name = "chkMarketAnalysis";
            this.chkMarketAnalysis.Size = new Size(115, 20);
            this.chkMarketAnalysis.Values.Text = "Market Analysis";
            this.chkQuoteDetails.Location = new Point(250, 5);
            this.chkQuoteDetails.Name = "chkQuoteDetails";
            this.chkQuoteDetails.Size = new Size(105, 20);
            this.chkQuoteDetails.Values.Text = "Quote Details";
            this.chkIrr.Location = new Point(360, 5);
            this.chkIrr.Name = "chkIrr";
            this.chkIrr.Size = new Size(50, 20);
            this.chkIrr.Values.Text = "IRR";
            this.chkIrr1.Location = new Point(415, 5);
            this.chkIrr1.Name = "chkIrr1";
            this.chkIrr1.Size = new Size(55, 20);
            this.chkIrr1.Values.Text = "IRR 1";
            this.txtIrr1Value.Location = new Point(470, 4);
            this.txtIrr1Value.Name = "txtIrr1Value";
            this.txtIrr1Value.Size = new Size(50, 20);
            this.chkLifeExpectancy.Location = new Point(535, 5);
            this.chkLifeExpectancy.Name = "chkLifeExpectancy";
            this.chkLifeExpectancy.Size = new Size(160, 20);
            this.chkLifeExpectancy.Values.Text = "Life Expectancy Report";
            this.chkConsolidatePdf.Location = new Point(10, 30);
            this.chkConsolidatePdf.Name = "chkConsolidatePdf";
            this.chkConsolidatePdf.Size = new Size(130, 20);
            this.chkConsolidatePdf.Values.Text = "Consolidate PDF";
            this.lblReportFormat.Location = new Point(150, 33);
            this.lblReportFormat.Values.Text = "Format";
            this.cmbReportFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbReportFormat.Items.AddRange(new object[] { "PDF", "DOC" });
            this.cmbReportFormat.Location = new Point(200, 29);
            this.cmbReportFormat.Name = "cmbReportFormat";
            this.cmbReportFormat.SelectedIndex = 0;
            this.cmbReportFormat.Size = new Size(70, 21);
            // 
            // btnSave, btnClose
            // 
            this.btnSave.Location = new Point(720, 472);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(110, 28);
            this.btnSave.Values.Text = "Request Quote";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnClose.Location = new Point(840, 472);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(80, 28);
            this.btnClose.Values.Text = "Close";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // frmQuoteRequest
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(930, 510);
            this.Controls.Add(this.kryptonPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmQuoteRequest";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "QUOTE REQUEST";
            this.Load += new EventHandler(this.frmQuoteRequest_Load);
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
