/*
 * Drives the claimant and annuity windows and the data classes behind them against the local MySQL
 * database, each test instance working on a fresh case row that the constructor inserts. Private
 * controls and event handlers are reached by reflection, so a test can type into a box and fire a
 * handler without user input; handlers get a null sender. After each save, the tests read the
 * stored rows back through the data classes or raw SQL and compare them with the figures and text
 * the window showed. One test builds the best-quote report from stored annuities and checks the
 * rows it displays in the report viewer.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CrystalDecisions.Windows.Forms;
using GALVOMEX.Data;
using GALVOMEX.Reports;
using MySql.Data.MySqlClient;
using Xunit;

namespace GALVOMEX.Tests
{
    /// <summary>
    /// The claimant and annuity windows run standalone on a case of their own (the case window
    /// opens them in the program), with the database read back.
    /// </summary>
    public class ClaimantAnnuityTests
    {
        /// <summary>
        /// Id of the case inserted by the constructor; xUnit makes a new instance for each test, so
        /// each test gets a case of its own.
        /// </summary>
        private readonly int caseId;

        public ClaimantAnnuityTests()
        {
            // Fixing the culture makes the currency text ("$1,000.00") and month/day/year dates
            // that the windows produce match the expected strings on any machine.
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
            ClassGeneral.userId = 3;
            new BRILETECLookup().FillLookupAll();
            // Random.Next(90000000) gives 0 to 89,999,999, so case numbers fall between
            // 900,000,000 and 989,999,999.
            int caseNumber = 900000000 + new Random().Next(90000000);
            // The INSERT returns no result set, so ExecuteScalar hands back the single value from
            // SELECT LAST_INSERT_ID(), the new case's id, on the same connection.
            caseId = Convert.ToInt32(Scalar("INSERT INTO ms_cases (case_number, case_name, filing_date, creation_date) VALUES (" + caseNumber + ", 'Claimant test', CURDATE(), NOW()); SELECT LAST_INSERT_ID()"));
        }

        /// <summary>
        /// Opens a new connection for each call and returns the first column of the first row of
        /// the first result set; several statements separated by semicolons run in one call.
        /// </summary>
        private static object Scalar(string sql)
        {
            using (MySqlConnection cn = new MySqlConnection("server=localhost;User Id=root;password=;database=app_crdcom;Allow Zero Datetime=true"))
            {
                cn.Open();
                return new MySqlCommand(sql, cn).ExecuteScalar();
            }
        }

        /// <summary>
        /// Looks up a non-public instance field declared on the form's own runtime type, such as a
        /// designer control, and casts it to T; a wrong name leaves GetField with null, and the
        /// call then throws.
        /// </summary>
        private static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Invokes a non-public instance method, usually an event handler, passing args as given;
        /// tests pass a null sender and empty or built event args.
        /// </summary>
        private static object Call(object form, string name, params object[] args)
        {
            return form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        /// <summary>
        /// Sets the Text of a named private control as if the user had typed it; no key or focus
        /// events are raised.
        /// </summary>
        private static void Type(object form, string box, string text)
        {
            Field<Control>(form, box).Text = text;
        }

        /// <summary>
        /// Adds a claimant to this test's case through the same data call the application uses,
        /// then writes life_expectancy straight to the contact row, because the expected-amount
        /// figures depend on that value.
        /// </summary>
        private int addClaimant(string firstName, string dob, int lifeExpectancy)
        {
            int contactId = new Annuitant().insertAnnuitant(firstName, "", "Annuity", "", "", 0, 0, "", Convert.ToDateTime(dob), "Female", "", "", "", "", 0, caseId);
            Scalar("UPDATE ms_contact SET life_expectancy = " + lifeExpectancy + " WHERE contact_id = " + contactId);
            return contactId;
        }

        [Fact]
        public void ClaimantWindowInsertsThenUpdatesAClaimantWithPayeeAndBeneficiary()
        {
            frmClaimant form = new frmClaimant();
            // Insert mode is set before Show so the window opens empty for a new claimant.
            form.saveMode = frmClaimant.annuitantSaveMode.Insert;
            form.caseId = caseId;
            form.Show();
            Type(form, "txtFirstName", "Rosa");
            Type(form, "txtLastName", "Claimant");
            Type(form, "txtDob", "03/15/1960");
            Type(form, "txtZip", "33101");
            Type(form, "txtPhone", "305-555-0101");
            Type(form, "txtEmail", "rosa@example.com");
            Field<ComboBox>(form, "cmbGender").Text = "Female";
            Type(form, "txtPayeeFirstName", "Paul");
            Type(form, "txtPayeeLastName", "Payee");
            // After this first save the window stays open in Update mode with the new contact id,
            // so the beneficiary added below attaches to this claimant.
            Call(form, "cmdSave_Click", null, EventArgs.Empty);

            int contactId = form.annuitantContactId;
            Assert.True(contactId > 0);
            // A second save from the same window would update this record rather than insert
            // another.
            Assert.Equal(frmClaimant.annuitantSaveMode.Update, form.saveMode);
            DataTable claimants = new Annuitant().getAnnuitantListByCaseIdForCombo(caseId);
            Assert.Equal("Rosa Claimant", claimants.Rows.Cast<DataRow>().Single()["Name"]);
            Assert.Equal(form.annuitantId, Convert.ToInt32(claimants.Rows[0]["annuitant_id"]));

            Type(form, "txtBenFirstName", "Ben");
            Type(form, "txtBenLastName", "Heir");
            Type(form, "txtBenPercent", "100");
            Type(form, "txtBenPhone", "305-555-0199");
            Field<ComboBox>(form, "cmbRelationship").Text = "Child";
            // The beneficiary grid is refreshed by the save, so it holds exactly the one
            // beneficiary just entered.
            Call(form, "cmdSaveBeneficiary_Click", null, EventArgs.Empty);
            DataGridView grid = Field<DataGridView>(form, "gridBeneficiary");
            Assert.Equal(1, grid.Rows.Count);
            Assert.Equal("Ben Heir", grid.Rows[0].Cells["colBenName"].Value);
            Assert.Equal("Child", grid.Rows[0].Cells["colBenRelationship"].Value);
            form.Close();

            // Reopened for update, as the case window does: the saved values come back and the
            // edits are written over them.
            form = new frmClaimant();
            form.saveMode = frmClaimant.annuitantSaveMode.Update;
            form.caseId = caseId;
            // Update mode needs the annuitant id and contact id before Show, as the window loads
            // the saved claimant, payee and beneficiaries from them.
            form.annuitantId = Convert.ToInt32(claimants.Rows[0]["annuitant_id"]);
            form.annuitantContactId = contactId;
            form.Show();
            // The date of birth is read back in the same MM/dd/yyyy form it was typed in.
            Assert.Equal("03/15/1960", Field<Control>(form, "txtDob").Text);
            Assert.Equal("305-555-0101", Field<Control>(form, "txtPhone").Text);
            Assert.Equal("Paul", Field<Control>(form, "txtPayeeFirstName").Text);
            Type(form, "txtFirstName", "Rose");
            Type(form, "txtPhone", "305-555-0102");
            Type(form, "txtMobile", "305-555-0103");
            Type(form, "txtPayeeLastName", "Payer");
            Call(form, "cmdSave_Click", null, EventArgs.Empty);

            grid = Field<DataGridView>(form, "gridBeneficiary");
            // Clicking row 0 copies the saved beneficiary into the edit boxes; the phone check
            // proves the right record is loaded before percent and type are changed.
            Call(form, "gridBeneficiary_CellClick", null, new DataGridViewCellEventArgs(0, 0));
            Assert.Equal("305-555-0199", Field<Control>(form, "txtBenPhone").Text);
            Type(form, "txtBenPercent", "60");
            Field<ComboBox>(form, "cmbPrimaryContingent").Text = "Primary";
            Call(form, "cmdSaveBeneficiary_Click", null, EventArgs.Empty);
            form.Close();

            // Reading back through the data class confirms that the update overwrote first name
            // and phones while untouched fields such as zip and email kept the values from the
            // insert.
            DataRow claimant = new Annuitant().getAnnuitantDetails(caseId, contactId, Convert.ToInt32(claimants.Rows[0]["annuitant_id"])).Rows[0];
            Assert.Equal("Rose", claimant["fname"]);
            Assert.Equal(33101, Convert.ToInt32(claimant["zip"]));
            Assert.Equal("305-555-0102", claimant["telephone"]);
            Assert.Equal("305-555-0103", claimant["mobile"]);
            Assert.Equal("rosa@example.com", claimant["email"]);
            Assert.Equal("Payer", new Annuitant().getAnnuitantPayeeDetails(caseId, contactId).Rows[0]["lname"]);
            DataRow beneficiary = new Annuitant().getBeneficiaryListByAnnuitantContactId(caseId, contactId).Rows.Cast<DataRow>().Single();
            // The percent comes back as the string "60", the edit made above replacing the first
            // value of 100.
            Assert.Equal("60", beneficiary["primary_contingent_percent"]);
            // The primary/contingent choice is stored as a lookup id, so the query joins ms_lookup
            // to compare the visible value.
            Assert.Equal("Primary", Scalar("SELECT l.lookup_value FROM ms_annuitant a JOIN ms_lookup l ON l.lookup_id = a.primary_or_contingent_id WHERE a.annuitant_id = " + beneficiary["annuitant_id"]));

            // Removing the beneficiary leaves the claimant with none.
            Assert.True(new Annuitant().removeAnnuitantBeneficiary(caseId, Convert.ToInt32(beneficiary["contact_id"]), Convert.ToInt32(beneficiary["beneficiary_type_id"])));
            Assert.Equal(0, new Annuitant().getBeneficiaryListByAnnuitantContactId(caseId, contactId).Rows.Count);
        }

        [Fact]
        public void AnnuityWindowShowsLiveAmountsAndAddsAndEditsABenefit()
        {
            // Born 01/01/1950 with life expectancy 80, so a first payment on 01/01/2015 starts at
            // age 65.
            int contactId = addClaimant("Ada", "01/01/1950", 80);
            frmAnnuity form = new frmAnnuity();
            form.caseId = caseId;
            form.Show();
            // Selecting by SelectedValue needs the combo bound, which happens when Show loads the
            // form.
            Field<ComboBox>(form, "cmbAnnuitant").SelectedValue = contactId;
            Field<ComboBox>(form, "cmbLifeCompany").SelectedValue = 2;
            Type(form, "txtFundingDate", "01/15/2012");
            Type(form, "txtLockInDate", "01/10/2012");
            Field<ComboBox>(form, "cmbAnnuityType").Text = "Life";
            Type(form, "txtBenefitAmount", "1000");
            // Validating and then Validated are called in the order the window raises them when
            // focus leaves the box; Validating reformats the text as currency.
            Call(form, "txtBenefitAmount_Validating", null, new System.ComponentModel.CancelEventArgs());
            Assert.Equal("$1,000.00", Field<Control>(form, "txtBenefitAmount").Text);
            Call(form, "txtBenefitAmount_Validated", null, EventArgs.Empty);
            Field<ComboBox>(form, "cmbPaymentMode").Text = "Monthly";
            Type(form, "txtFirstPayDate", "01/01/2015");
            // Firing the first-payment date's Validated handler after mode and date are set lets
            // the window work out dates from the start of the term.
            Call(form, "txtFirstPayDate_Validated", null, EventArgs.Empty);
            Field<ComboBox>(form, "cmbYear").Text = "10";
            Type(form, "txtPremium", "150000");

            // Start age 65, life expectancy 80: 120 guaranteed and 180 expected payments.
            Assert.Equal("12/01/2024", Field<Control>(form, "txtEndDate").Text);
            // The end date is the 120th monthly payment counting 01/01/2015 as the first,
            // 12/01/2024; guaranteed is 120 × $1,000 and expected is 180 × $1,000 at the life
            // expectancy of 80.
            Assert.Equal("$120,000.00", Field<Control>(form, "txtGuaranteed").Text);
            Assert.Equal("$180,000.00", Field<Control>(form, "txtExpected").Text);

            Call(form, "cmdAddAnnuity_Click", null, EventArgs.Empty);
            DataTable list = new Annuity().getAnnuityListByCaseId(caseId);
            DataRow row = list.Rows.Cast<DataRow>().Single();
            Assert.Equal("Life", row["annuity_type"]);
            Assert.Equal(120000.0, row["guaranteed_amount"]);
            Assert.Equal(180000.0, row["expected_amount"]);
            Assert.Equal("Beacon Mutual", row["company_name"]);
            // Adding the benefit also leaves one open row (end_date NULL) in
            // ms_case_financial_company linking the chosen company to the case.
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM ms_case_financial_company WHERE end_date IS NULL AND company_id = 2 AND case_id = " + caseId)));
            // A Life benefit is counted by the database function that counts a case's life
            // annuities.
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT fun_get_life_annuity_count(" + caseId + ")")));

            // Loading the row switches to Update; a 3% increase is saved over the same record.
            DataGridView grid = Field<DataGridView>(form, "gridAnnuity");
            grid.Rows[0].Selected = true;
            // Selecting the row and firing the grid click loads the benefit into the form; the
            // funding date check shows the stored values came back.
            Call(form, "gridAnnuity_Click", null, EventArgs.Empty);
            Assert.Equal("01/15/2012", Field<Control>(form, "txtFundingDate").Text);
            Type(form, "txtIncPercent", "3");
            Call(form, "txtIncPercent_Validated", null, EventArgs.Empty);
            // Because the grid click switched the window to Update, this save rewrites the same
            // record, and the list below still has a single row.
            Call(form, "cmdAddAnnuity_Click", null, EventArgs.Empty);
            form.Close();

            row = new Annuity().getAnnuityListByCaseId(caseId).Rows.Cast<DataRow>().Single();
            Assert.Equal(3.0, row["incr"]);
            // With a 3% increase the stored total must equal what ClassAnnuity computes for the
            // same inputs (benefit 1000, monthly, age 65, 3%, 10 years), compared to two decimal
            // places.
            Assert.Equal(new ClassAnnuity().guaranteedAmount(1000, ClassAnnuity.ModeType.Monthly, 65, 3, 10, 0), (double)row["guaranteed_amount"], 2);
            Assert.Contains("increasing at a rate of 3% compounded annually", new Annuity().getAnnuityListByClaimantId(caseId, contactId).Rows[0]["description"].ToString());
        }

        [Fact]
        public void AnnuityWindowSavesNoStaleJointAnnuitantAndEndsMonthOnlyTermsOnTheLastPayment()
        {
            // Two claimants on the same case, so the second can be chosen as joint annuitant.
            int contactId = addClaimant("Al", "01/01/1950", 80);
            int jointId = addClaimant("Jo", "01/01/1952", 85);
            frmAnnuity form = new frmAnnuity();
            form.caseId = caseId;
            form.Show();
            Field<ComboBox>(form, "cmbAnnuitant").SelectedValue = contactId;
            Field<ComboBox>(form, "cmbLifeCompany").SelectedValue = 1;
            Type(form, "txtFundingDate", "02/01/2012");
            Type(form, "txtLockInDate", "01/20/2012");
            Field<ComboBox>(form, "cmbAnnuityType").Text = "Joint Life";
            // A joint annuitant is chosen while the type is Joint Life, then the type is changed
            // to one without a joint annuitant; the stored row must not keep the earlier choice.
            Field<ComboBox>(form, "cmbJointAnnuitant").SelectedValue = jointId;
            Field<ComboBox>(form, "cmbAnnuityType").Text = "Period Certain";
            Type(form, "txtBenefitAmount", "$2,000.00");
            Field<ComboBox>(form, "cmbPaymentMode").Text = "Monthly";
            Type(form, "txtFirstPayDate", "01/01/2012");
            Field<ComboBox>(form, "cmbMonth").Text = "6";
            Type(form, "txtPremium", "$11,000.00");

            // Six monthly payments from 01/01: the last is on 06/01.
            Assert.Equal("06/01/2012", Field<Control>(form, "txtEndDate").Text);
            // Six payments × $2,000 gives the $12,000 guaranteed total; premium and benefit are
            // typed already formatted as currency.
            Assert.Equal("$12,000.00", Field<Control>(form, "txtGuaranteed").Text);
            Call(form, "cmdAddAnnuity_Click", null, EventArgs.Empty);
            form.Close();

            DataRow row = new Annuity().getAnnuityListByCaseId(caseId).Rows.Cast<DataRow>().Single();
            Assert.Equal("Period Certain", row["annuity_type"]);
            // Period Certain is saved with a NULL joint annuitant, and its expected amount equals
            // the guaranteed one.
            Assert.Equal(DBNull.Value, row["joint_annuitant_id"]);
            Assert.Equal(12000.0, row["expected_amount"]);
        }

        [Fact]
        public void AnnuityClassUpdatesAndDeletesABenefit()
        {
            int contactId = addClaimant("Eve", "06/30/1955", 82);
            Annuity annuity = new Annuity();
            // Calls the data class directly, with no window; DateTime.MinValue is passed as the
            // end date for a lump sum.
            annuity.insertAnnuity(caseId, contactId, 0, 3, "Lump Sum", new DateTime(2013, 1, 1), DateTime.MinValue, "", 0, 0, 0,
                50000, 60000, 60000, 60000, "Guaranteed Lump Sum", new DateTime(2012, 2, 1), new DateTime(2012, 1, 20));
            DataRow row = annuity.getAnnuityListByCaseId(caseId).Rows[0];
            // The listing shows the MinValue end date as "0/0/0000", and the header, sno and
            // details ids it returns are the keys the update and delete need.
            Assert.Equal("0/0/0000", row["end_pay_date"].ToString());
            int headerId = Convert.ToInt32(row["annuity_header_id"]), sno = Convert.ToInt32(row["annuitant_sno"]), detailsId = Convert.ToInt32(row["annuity_details_id"]);

            annuity.updateAnnuity(caseId, contactId, 0, 4, "Lump Sum", new DateTime(2014, 1, 1), DateTime.MinValue, "", 0, 0, 0,
                55000, 65000, 65000, 65000, "Guaranteed Lump Sum", new DateTime(2012, 2, 1), new DateTime(2012, 1, 20), sno, detailsId);
            // updateCaseFinancialCompany is called after the company changes from 3 to 4 so that
            // the case's open company links follow the saved benefits.
            Assert.True(annuity.updateCaseFinancialCompany(caseId));
            row = annuity.getAnnuityListByClaimantId(caseId, contactId).Rows.Cast<DataRow>().Single();
            Assert.Equal(65000.0, row["benefit_amount"]);
            Assert.Equal("Delta Assurance", row["company_name"]);
            // Only company 4 is left with an open link for the case once the benefit moved away
            // from 3.
            Assert.Equal("4", Scalar("SELECT GROUP_CONCAT(company_id) FROM ms_case_financial_company WHERE end_date IS NULL AND case_id = " + caseId).ToString());
            // A Lump Sum benefit does not count as a life annuity, so the function returns 0.
            Assert.Equal(0, Convert.ToInt32(Scalar("SELECT fun_get_life_annuity_count(" + caseId + ")")));

            // Deleting by the keys read earlier removes the benefit from both the case listing and
            // the claimant listing.
            Assert.True(annuity.deleteAnnuity(headerId, sno, detailsId, caseId, 4, 1));
            Assert.Equal(0, annuity.getAnnuityListByCaseId(caseId).Rows.Count);
            Assert.Equal(0, annuity.getAnnuityListByClaimantId(caseId, contactId).Rows.Count);
        }

        [Fact]
        public void BestQuoteReportShowsTheClaimantsAnnuitiesInTheViewer()
        {
            int contactId = addClaimant("Bea", "02/02/1962", 84);
            // Ten years of $1,000 monthly payments gives the $120,000 guaranteed amount checked in
            // the viewer below.
            new Annuity().insertAnnuity(caseId, contactId, 0, 1, "Period Certain", new DateTime(2013, 1, 1), new DateTime(2022, 12, 1), "Monthly", 10, 0, 0,
                90000, 1000, 120000, 120000, "Period Certain Annuity", new DateTime(2012, 2, 1), new DateTime(2012, 1, 20));

            // Built as the case window's View Report button does.
            QuoteReports.BestQuoteDataTable table = new QuoteReports.BestQuoteDataTable();
            foreach (DataRow dr in new Annuity().getAnnuityListByClaimantId(caseId, contactId).Rows)
            {
                QuoteReports.BestQuoteRow bestQuoteRow = table.NewBestQuoteRow();
                bestQuoteRow.age = ClassGeneral.CalculateAge(Convert.ToDateTime(dr["date_of_birth"]));
                bestQuoteRow.ApplicationName = dr["company_name"].ToString();
                bestQuoteRow.BenefitAmount = Convert.ToDouble(dr["premium"]);
                bestQuoteRow.ClientId = contactId;
                bestQuoteRow.DateOfBirth = Convert.ToDateTime(dr["date_of_birth"]);
                bestQuoteRow.Description = dr["description"].ToString();
                bestQuoteRow.ExpectedAmount = Convert.ToDouble(dr["expected_amount"]);
                bestQuoteRow.GuaranteedAmount = Convert.ToDouble(dr["guaranteed_amount"]);
                bestQuoteRow.LifeExpectancy = 0;
                bestQuoteRow.Name = dr["name"].ToString();
                bestQuoteRow.Premium = Convert.ToDouble(dr["premium"]);
                bestQuoteRow.PurchaseDate = Convert.ToDateTime(dr["date_of_birth"]);
                table.Rows.Add(bestQuoteRow);
            }
            rptBestQuote report = new rptBestQuote();
            report.SetDataSource(table);
            frmReportViewer viewer = new frmReportViewer();
            viewer.report = report;
            viewer.Show();

            // The viewer control holds one grid for the report; its columns carry the BestQuote
            // field names set on each row above.
            DataGridView grid = Field<CrystalReportViewer>(viewer, "crystalReportViewer").Grids.Single();
            Assert.Equal(1, grid.Rows.Count);
            Assert.Equal("Bea Annuity", grid.Rows[0].Cells["Name"].Value);
            Assert.Equal("Allied Life", grid.Rows[0].Cells["ApplicationName"].Value);
            Assert.Equal(120000.0, grid.Rows[0].Cells["GuaranteedAmount"].Value);
            viewer.Close();
        }
    }
}
