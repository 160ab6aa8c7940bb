/*
 * Integration tests that host frmCases the way the program does: after a login, as an MDI child of
 * a shown frmMain. They check what its handlers write to and read from the local MySQL databases
 * app_crdcom, app_DMS and dev_qt. The constructor inserts a claimant contact whose last name
 * carries a random tag, and Dispose deletes it, so each test works on rows of its own. Tests open
 * a case through Open or NewSavedCase and seed related rows through the data classes or raw SQL
 * via Scalar. They select tabs so the grids load, drive handlers with the reflection helpers
 * imported from CaseWindowRuleTests, and check both grid cells and stored rows. Every test ends by
 * calling deleteCase.
 */
using System;
using System.Data;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using GALVOMEX.Data;
using MySql.Data.MySqlClient;
using Xunit;
using static GALVOMEX.Tests.CaseWindowRuleTests;

namespace GALVOMEX.Tests
{
    /// <summary>
    /// The case window as the program hosts it: an MDI child of frmMain, its handlers driven and
    /// the database read back. Every test works on a case and contact of its own.
    /// </summary>
    public class CaseWindowTests : IDisposable
    {
        private readonly frmMain main;
        private readonly int contactId;
        /// <summary>
        /// Eight hex characters of a new GUID, appended to names so that Row lookups and text
        /// assertions match only this test's rows.
        /// </summary>
        private readonly string tag = Guid.NewGuid().ToString("N").Substring(0, 8);

        public CaseWindowTests()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            // Logs in before frmMain is built. The logged-in user name is later expected in the
            // main window's status strip.
            frmLogin.login("agent", "agent1");
            main = new frmMain();
            main.Show();
            // INSERT … SELECT takes contact_type_id from the Claimant lookup row, and the second
            // statement returns the new id as the scalar. The last name "Primary " + tag gives the
            // full name "Test Primary <tag>", which Open passes as contactFormName.
            contactId = Convert.ToInt32(Scalar("app_crdcom", "INSERT INTO ms_contact (fname, lname, contact_type_id, date_of_birth, sex, created_by, creation_date) " +
                "SELECT 'Test', @p0, lookup_id, '1960-05-01', 'Female', 3, NOW() FROM ms_lookup WHERE lookup_type = 'CONTACT_TYPE' AND lookup_value = 'Claimant'; SELECT LAST_INSERT_ID();", "Primary " + tag));
        }

        public void Dispose()
        {
            // Removes only the contact inserted for this test. Cases and their rows are removed by
            // the deleteCase call that each test makes.
            Scalar("app_crdcom", "DELETE FROM ms_contact WHERE contact_id = @p0", contactId);
            main.Dispose();
        }

        internal static object Scalar(string db, string sql, params object[] args)
        {
            using (MySqlConnection con = new MySqlConnection("server=localhost;User Id=root;password=;database=" + db + ";Allow Zero Datetime=true"))
            {
                con.Open();
                MySqlCommand cmd = new MySqlCommand(sql, con);
                for (int i = 0; i < args.Length; i++)
                {
                    cmd.Parameters.AddWithValue("@p" + i, args[i]);
                }
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// Raises the tab control's Selected handler for the page, which the tests use to make that
        /// tab load its grids. It does not change SelectedTab, so tests that edit a grid also set
        /// the tab themselves.
        /// </summary>
        private static void Select(frmCases frm, string page)
        {
            TabControl tabs = Get<TabControl>(frm, "tabControl1");
            TabPage tab = Get<TabPage>(frm, page);
            Call(frm, "tabControl1_Selected", tabs, new TabControlEventArgs(tab, tabs.TabPages.IndexOf(tab), TabControlAction.Selected));
        }

        /// <summary>
        /// Compares string forms, so an int id matches a cell holding either a string or a boxed
        /// number. Returns the first matching row, or null.
        /// </summary>
        private static DataGridViewRow Row(frmCases frm, string grid, string column, object value)
        {
            foreach (DataGridViewRow row in Get<DataGridView>(frm, grid).Rows)
            {
                if (Convert.ToString(row.Cells[column].Value) == Convert.ToString(value)) return row;
            }
            return null;
        }

        /// <summary>
        /// Polls up to 200 times at 50 ms intervals, about ten seconds, pumping messages between
        /// checks so queued work on the UI thread can run. The final assertion fails the test if
        /// the condition never held.
        /// </summary>
        private static void WaitFor(Func<bool> done)
        {
            for (int i = 0; i < 200 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            Assert.True(done());
        }

        private frmCases Open(int caseId)
        {
            frmCases frm = new frmCases();
            frm.caseId = caseId;
            // caseId 0 opens a new case seeded with the test contact as contactFormId. An existing
            // case gets 0 here and loads its own contacts.
            frm.contactFormId = caseId == 0 ? contactId : 0;
            frm.contactFormName = "Test Primary " + tag;
            frm.contactFormType = "Claimant";
            frm.MdiParent = main;
            frm.Show();
            // DoEvents lets messages queued during Show run before the test touches the form.
            Application.DoEvents();
            return frm;
        }

        private static void Pick(frmCases frm, string combo)
        {
            ComboBox c = Get<ComboBox>(frm, combo);
            for (int i = 0; i < c.Items.Count; i++)
            {
                // Selects the first item whose value member is above zero, skipping any zero or
                // negative entry. The items must be DataRowView, and if none qualifies the
                // selection is left as it was.
                if (Convert.ToInt32(((DataRowView)c.Items[i])[c.ValueMember]) > 0)
                {
                    c.SelectedIndex = i;
                    return;
                }
            }
        }

        private static string Text(frmCases frm, string name) { return Get<Control>(frm, name).Text; }
        private static void Set(frmCases frm, string name, string text) { Get<Control>(frm, name).Text = text; }

        /// <summary>A new case filled from the contact it was opened for, saved once.</summary>
        private frmCases NewSavedCase()
        {
            frmCases frm = Open(0);
            Set(frm, "txtCaseShortName", "Case " + tag);
            foreach (string combo in new[] { "cmbStatus", "cmbStage", "cmbCaseType", "cmbCaseSource", "cmbCaseOwner", "cmbPriority" })
            {
                Pick(frm, combo);
            }
            // cmdSaveCase_Click is public, so it is called directly rather than through Call. The
            // assertion after it requires the save to have produced a case id.
            frm.cmdSaveCase_Click(null, EventArgs.Empty);
            Assert.True(frm.caseId > 0);
            return frm;
        }

        [Fact]
        public void CaseIsCreatedSavedReopenedAndDeleted()
        {
            frmCases frm = Open(0);
            // A new case opened for the contact shows that contact as the first row of the
            // contacts grid, marked primary.
            Assert.Equal("New Case", Text(frm, "lblDetailsFor"));
            DataGridView contacts = Get<DataGridView>(frm, "gridCaseContacts");
            Assert.Equal(contactId, Convert.ToInt32(contacts.Rows[0].Cells[0].Value));
            Assert.Equal("Y", contacts.Rows[0].Cells["colIsPrimary"].Value);

            Set(frm, "txtCaseShortName", "Case " + tag);
            foreach (string combo in new[] { "cmbStage", "cmbCaseType", "cmbCaseSource", "cmbCaseOwner", "cmbPriority" })
            {
                Pick(frm, combo);
            }
            // Odds index 5 is expected to read back as 50 after the case is reopened.
            Get<ComboBox>(frm, "cmbOdds").SelectedIndex = 5;
            // A status text that matches no item blocks the insert: the form stays in Insert mode
            // with caseId 0.
            Set(frm, "cmbStatus", "No such status");
            frm.cmdSaveCase_Click(null, EventArgs.Empty);
            Assert.Equal(frmCases.SaveMode.Insert, frm.sMode);
            Assert.Equal(0, frm.caseId);

            // With a valid status the insert runs, and the form switches to Update mode and shows
            // the stored case number. A header row is written with insurance amount 2500 and the
            // attorney flag Y.
            Pick(frm, "cmbStatus");
            Set(frm, "txtInsuranceRepAmount", "2500");
            Get<CheckBox>(frm, "chkMFAttorney").Checked = true;
            frm.cmdSaveCase_Click(null, EventArgs.Empty);
            int caseId = frm.caseId;
            Assert.True(caseId > 0);
            Assert.Equal(frmCases.SaveMode.Update, frm.sMode);
            string caseNumber = Scalar("app_crdcom", "SELECT case_number FROM ms_cases WHERE case_id = @p0", caseId).ToString();
            Assert.Equal(caseNumber, Text(frm, "txtCaseNumber"));
            Assert.Contains(ClassGeneral.userName, ((StatusStrip)main.Controls["statusMain"]).Items["lblCreatedBy"].Text);
            Assert.Equal("Y", Scalar("app_crdcom", "SELECT funding_form_attorney FROM ms_lop_case_headers WHERE case_id = @p0 AND insurance_amount = 2500", caseId));

            // This save updates the case rather than inserting it. Afterwards exactly one
            // case_form tracking row is expected for the case number.
            Set(frm, "txtCaseLongName", "Long " + tag);
            Set(frm, "txtPotentialPremium", "$10,000.00");
            Set(frm, "txtGrossRevenue", "$400.00");
            Get<CheckBox>(frm, "chkCECompleted").Checked = true;
            frm.cmdSaveCase_Click(null, EventArgs.Empty);
            Assert.Equal(1L, Scalar("app_crdcom", "SELECT COUNT(*) FROM ms_lop_case_headers WHERE case_id = @p0 AND eval_completed = 'Y'", caseId));
            Assert.Equal(1L, Scalar("app_crdcom", "SELECT COUNT(*) FROM ms_tracking WHERE table_name = 'case_form' AND primary_column_value = @p0", Convert.ToInt32(caseNumber)));
            frm.Close();

            // Reopening by id reloads the saved fields. The status combo's value is compared with
            // the case's circuit_court_id column.
            frm = Open(caseId);
            Assert.Equal("Case Details for Case " + tag, Text(frm, "lblDetailsFor"));
            Assert.Equal("Long " + tag, Text(frm, "txtCaseLongName"));
            Assert.Equal("50", Text(frm, "cmbOdds"));
            Assert.Equal(Get<ComboBox>(frm, "cmbStatus").SelectedValue, Scalar("app_crdcom", "SELECT circuit_court_id FROM ms_cases WHERE case_id = @p0", caseId));
            Assert.Equal("$400.00", Text(frm, "txtGrossRevenue"));
            Assert.True(Get<CheckBox>(frm, "chkCECompleted").Checked);
            Assert.Equal("Test Primary " + tag, Get<DataGridView>(frm, "gridCaseContacts").Rows[0].Cells[4].Value);

            // deleteCase disposes the form and leaves no basic-info row for the id.
            Call(frm, "deleteCase");
            Assert.True(frm.IsDisposed);
            Assert.Equal(0, new Cases().getCaseBasicInfo(caseId).Rows.Count);
        }
    
        [Fact]
        public void EachTabShowsTheCasesRowsAndClosingDocumentsKeepTheirEdits()
        {
            frmCases frm = NewSavedCase();
            int caseId = frm.caseId;
            int caseNumber = Convert.ToInt32(Text(frm, "txtCaseNumber"));
            // Returns the lowest lookup id of a given type, used here as a valid note or document
            // type.
            Func<string, int> firstLookup = type => Convert.ToInt32(Scalar("app_crdcom", "SELECT MIN(lookup_id) FROM ms_lookup WHERE lookup_type = @p0", type));
            Assert.True(new Notes().insertNotes("Subject " + tag, "Note " + tag, caseId, contactId, "CASE", firstLookup("NOTE_TYPE"), 0));
            Scalar("app_crdcom", "INSERT INTO ms_annuitant (case_id, contact_id, contact_type_id, created_by, creation_date) VALUES (@p0, @p1, 0, 3, NOW())", caseId, contactId);
            Assert.True(new CaseCoBroker().insertCoBroker(caseId, contactId, 30));
            Assert.True(new CaseDataInsurance().insertCaseDataInsurance("Insured " + tag, "Carrier", 250000, caseId));
            // The admit row is given 5 and 300, and the label later expects their product,
            // $1,500.00.
            Assert.True(new AdmitDetails().insertAdmitDetails("Admit " + tag, new DateTime(2024, 1, 1), new DateTime(2024, 1, 6), 5, 300, caseId));
            // The quote row lives in dev_qt, keyed by the tag and the case number, and is expected
            // on the Quoting tab.
            Scalar("dev_qt", "INSERT INTO qt_process (case_name, case_key, case_number, quote_date, purchase_date, total_budget, assignment_fee, from_sq, created_by, creation_date) " +
                "VALUES ('Quote', @p0, @p1, CURDATE(), CURDATE(), 1000, 'N', 'N', 3, NOW())", tag, caseNumber);
            Documents docs = new Documents();
            // The case-details id links both document rows, and the closing-document grid finds
            // its row by that id.
            int caseDetailsId = docs.insertDocumentCaseDetails(caseId, 0, ClassGeneral.CRD_SOFTWARE_ID, caseNumber, "Case " + tag, string.Empty);
            Assert.True(docs.insertDocuments(caseDetailsId, 1, "Doc " + tag, "hidden.pdf", "note", "1", "file.pdf"));
            Assert.True(docs.insertUploadingDocuments(caseDetailsId, firstLookup("DOCUMENT_TYPE"), caseId, contactId));
            frm.Close();

            frm = Open(caseId);
            Assert.Equal("Total Admit Amount: $1,500.00", Text(frm, "lblAdmitAmount"));
            // Tabs are selected in turn so each grid loads. Tasks and Annuity are loaded without
            // any assertion.
            Select(frm, "tabTasks");
            Select(frm, "tabNotes");
            Assert.NotNull(Row(frm, "gridNotes", "colNoteDesc", "Note " + tag));
            Select(frm, "tabAnnuitant");
            Assert.Equal("Test Primary " + tag, Row(frm, "gridAnnuitant", "colContactId", contactId).Cells["colAnnuitantName"].Value);
            Select(frm, "tabAnnuity");
            Select(frm, "tabFinancial");
            // A 30% co-broker split leaves Delta's share at 100 − 30 = 70%.
            Assert.Equal(30, Convert.ToInt32(Row(frm, "gridCaseCoBroker", "colBrokerContactId", contactId).Cells["colCoBrokerSplitPercent"].Value));
            Assert.Equal("70%", Text(frm, "txtDeltaSplit"));
            Select(frm, "tabCaseData");
            Assert.Equal(250000, Convert.ToInt32(Row(frm, "gridCaseDataInsurance", "colInsuredPerson", "Insured " + tag).Cells["colCoverageAmount"].Value));
            Select(frm, "tabQuoting");
            Assert.NotNull(Row(frm, "gridQuote", "colCaseKey", tag));
            Select(frm, "tabDocuments");
            // The documents grid starts with a DRAFT row ahead of the stored documents.
            Assert.Equal("DRAFT", Get<DataGridView>(frm, "gridDocuments").Rows[0].Cells["colDocumentName"].Value);
            Assert.Equal("hidden.pdf", Row(frm, "gridDocuments", "colDocumentName", "Doc " + tag).Cells["colHiddenDocName"].Value);

            Select(frm, "tabClosingDoc");
            // Select only raises the handler, so the page is also made current before its grid is
            // edited.
            Get<TabControl>(frm, "tabControl1").SelectedTab = Get<TabPage>(frm, "tabClosingDoc");
            DataGridView closing = Get<DataGridView>(frm, "gridClosingDocument");
            DataGridViewRow uploaded = Row(frm, "gridClosingDocument", "colClosingCaseDetailId", caseDetailsId);
            string sentSql = "SELECT IFNULL(CAST(sent_date AS CHAR), '') FROM ms_uploading_document WHERE case_details_id = @p0";
            // Each edit is committed by moving to the description cell. The sent date is stored
            // from eight bare digits and from MM/dd/yyyy, and becomes the zero date when emptied.
            Type(closing, uploaded.Cells["colClosindDocSentDate"], "03152024", "colClosingDocDescription");
            Assert.Equal("2024-03-15", Scalar("app_DMS", sentSql, caseDetailsId));
            Type(closing, uploaded.Cells["colClosindDocSentDate"], "03/20/2024", "colClosingDocDescription");
            Assert.Equal("2024-03-20", Scalar("app_DMS", sentSql, caseDetailsId));
            Type(closing, uploaded.Cells["colClosindDocSentDate"], "", "colClosingDocDescription");
            Assert.Equal("0000-00-00", Scalar("app_DMS", sentSql, caseDetailsId));
            // The checkbox value is set and the content-click handler raised directly, after which
            // completed is stored as 1.
            uploaded.Cells["colClosindDocCompleted"].Value = true;
            Call(frm, "gridClosingDocument_CellContentClick", closing, new DataGridViewCellEventArgs(closing.Columns["colClosindDocCompleted"].Index, uploaded.Index));
            Assert.Equal("1", Scalar("app_DMS", "SELECT completed FROM ms_uploading_document WHERE case_details_id = @p0", caseDetailsId));
            Call(frm, "deleteCase");
        }

        [Fact]
        public void InvoicesAreAddedEditedAndANewOneFollowsADelete()
        {
            frmCases frm = NewSavedCase();
            // Loads the invoice grid for the saved case before any invoice exists.
            Call(frm, "showInvoiceDetails");
            // Fills every invoice field, using the first life company in the list, and presses
            // Add.
            Action<string, string> enter = (number, amount) =>
            {
                Set(frm, "cmbQBReconciliation", "Yes");
                Set(frm, "txtInvoiceNumber", number);
                Set(frm, "txtInvoiceDate", "3/1/2024");
                Set(frm, "txtInvoiceAmount", amount);
                Get<ComboBox>(frm, "cmbInvoiceLifeCompany").SelectedIndex = 0;
                Set(frm, "cmbIsCommissionReceived", "Yes");
                Call(frm, "cmdAddInvoice_Click", null, EventArgs.Empty);
            };
            enter("7001", "100");
            DataGridView grid = Get<DataGridView>(frm, "gridInvoice");
            Assert.Equal("Yes", Row(frm, "gridInvoice", "colInvoiceNumber", "7001").Cells["colInvoiceCommission"].Value);
            // A successful add clears the entry fields.
            Assert.Equal("", Text(frm, "txtInvoiceNumber"));

            // Selecting a row fills the fields from it. Adding again with the same number, 7001,
            // updates that invoice to 250 instead of adding a second row.
            grid.ClearSelection();
            grid.Rows[0].Selected = true;
            Assert.Equal("7001", Text(frm, "txtInvoiceNumber"));
            enter("7001", "250");
            Assert.Equal(1, grid.Rows.Count);
            Assert.Equal("250", grid.Rows[0].Cells["colInvoiceAmount"].Value);

            // What the delete handlers do once the user confirms.
            Get<DataGridView>(frm, "gridInvoice").Rows[0].Selected = true;
            new Invoice().deleteInvoice(frm.caseId, Convert.ToInt32(grid.Rows[0].Cells["colInvoiceId"].Value));
            // After the delete, reloading shows no rows, and a new invoice, 7002, is still
            // accepted.
            Call(frm, "showInvoiceDetails");
            Assert.Equal(0, grid.Rows.Count);
            enter("7002", "300");
            Assert.NotNull(Row(frm, "gridInvoice", "colInvoiceNumber", "7002"));
            Call(frm, "deleteCase");
        }

        [Fact]
        public void CaseDataIsSavedShownAndPrinted()
        {
            frmCases frm = NewSavedCase();
            int caseId = frm.caseId;
            Select(frm, "tabCaseData");
            Set(frm, "txtDateOfLoss", "2/3/2023");
            Set(frm, "txtAccidentLocation", "Main St " + tag);
            Set(frm, "cmbEstateInvolved", "Yes");
            Get<ComboBox>(frm, "cmbTrustGuardian").SelectedIndex = 1;
            Set(frm, "txtDemand", "90000");
            // The first save creates the case_data row and the second, with an offer added,
            // updates it, so exactly one row is expected.
            frm.cmdSaveCase_Click(null, EventArgs.Empty);
            Set(frm, "txtOffer", "45000");
            frm.cmdSaveCase_Click(null, EventArgs.Empty);
            Assert.Equal(1L, Scalar("app_crdcom", "SELECT COUNT(*) FROM case_data WHERE case_id = @p0", caseId));
            frm.Close();

            frm = Open(caseId);
            Select(frm, "tabCaseData");
            // The date of loss comes back as MM/dd/yyyy, and trust guardian index 1 reads back as
            // Yes.
            Assert.Equal("02/03/2023", Text(frm, "txtDateOfLoss"));
            Assert.Equal("Main St " + tag, Text(frm, "txtAccidentLocation"));
            Assert.Equal("Yes", Text(frm, "cmbTrustGuardian"));
            Assert.Equal("45000", Text(frm, "txtOffer"));

            // The report button opens a viewer form. The loop keeps the last frmReportViewer found
            // among the open forms.
            Call(frm, "buttonCaseDataReport_Click", null, EventArgs.Empty);
            Reports.frmReportViewer viewer = null;
            foreach (Form open in Application.OpenForms)
            {
                viewer = open as Reports.frmReportViewer ?? viewer;
            }
            // The report parameters carry the date as M/d/yyyy, the 90000 demand as currency, and
            // the primary contact's full name.
            Assert.Equal("2/3/2023", viewer.report.DataDefinition.ParameterFields["DateOfLoss"].CurrentValue);
            Assert.Equal("$90,000.00", viewer.report.DataDefinition.ParameterFields["DemandAmount"].CurrentValue);
            Assert.Equal("Test Primary " + tag, viewer.report.DataDefinition.ParameterFields["KeyContact"].CurrentValue);
            viewer.Close();

            // The only insurance row deleted with a click on its Delete cell, answered Yes.
            Assert.True(new CaseDataInsurance().insertCaseDataInsurance("Insured " + tag, "Carrier", 250000, caseId));
            Get<TabControl>(frm, "tabControl1").SelectedTab = Get<TabPage>(frm, "tabCaseData");
            Call(frm, "fillCaseDataInsurance");
            DataGridView insurance = Get<DataGridView>(frm, "gridCaseDataInsurance");
            // The centre of row 0's Delete cell is clicked through the protected OnMouseClick, and
            // Answer confirms the Delete Confirm box with Yes.
            System.Drawing.Rectangle cell = insurance.GetCellDisplayRectangle(insurance.Columns["caseDataInsuranceDelete"].Index, 0, false);
            Answer("Delete Confirm", DialogResult.Yes, () => Call(insurance, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0)));
            // Pending messages are processed so the grid reload finishes before the row counts are
            // checked.
            Application.DoEvents();
            Assert.Equal(0, insurance.Rows.Count);
            Assert.Equal(0, new CaseDataInsurance().getCaseDataInsuranceByCase(caseId).Rows.Count);
            Call(frm, "deleteCase");
        }

        [Fact]
        public void RatedAgesAreAddedEditedAndDeletedForTheChosenClaimant()
        {
            frmCases frm = NewSavedCase();
            int caseId = frm.caseId;
            // Inserts an annuitant row for the case and contact and takes its new id. The broker
            // note below is tied to it, and the medical-sent date is later read back by it.
            int annuitantId = Convert.ToInt32(Scalar("app_crdcom", "INSERT INTO ms_annuitant (case_id, contact_id, contact_type_id, created_by, creation_date) " +
                "VALUES (@p0, @p1, 0, 3, NOW()); SELECT LAST_INSERT_ID();", caseId, contactId));
            Assert.True(new Notes().insertNotesForBroker("Broker note", "Note " + tag, caseId, contactId, annuitantId, new DateTime(2024, 2, 1)));
            Select(frm, "tabRatedAge");
            // The tab shows the contact's 1960-05-01 birth date as MM/dd/yyyy. The grid's first
            // row has no company claimant id yet.
            Assert.Equal("05/01/1960", Text(frm, "lblClaimantDob"));
            Assert.NotNull(Row(frm, "gridRatedAgeNote", "colBrokerNote", "Note " + tag));
            DataGridView grid = Get<DataGridView>(frm, "gridRatedAge");
            Assert.Null(grid.Rows[0].Cells["colCompanyClaimantId"].Value);

            // Adding a rated age after entering a medical-sent date gives the first row a company
            // claimant id.
            Set(frm, "txtDateMedicalSent", "3/1/2024");
            Call(frm, "cmdAddNewRatedAge_Click", null, EventArgs.Empty);
            Assert.True(Convert.ToInt32(grid.Rows[0].Cells["colCompanyClaimantId"].Value) > 0);
            Get<TabControl>(frm, "tabControl1").SelectedTab = Get<TabPage>(frm, "tabRatedAge");
            // Each typed value is committed by moving to the other cell. The stored row is then
            // polled until it reads 72 and 2026-12-01.
            Type(grid, grid.Rows[0].Cells["colRatedAge"], "72", "colRatedAgeReceivedDate");
            Type(grid, grid.Rows[0].Cells["colRatedAgeReceivedDate"], "12/01/2026", "colRatedAge");
            string ageSql = "SELECT CONCAT(IFNULL(rated_age, 0), ' ', IFNULL(date_received, '')) FROM ms_claimant_rated_age WHERE claimant_company_id = @p0";
            int companyClaimantId = Convert.ToInt32(grid.Rows[0].Cells["colCompanyClaimantId"].Value);
            WaitFor(() => Convert.ToString(Scalar("app_crdcom", ageSql, companyClaimantId)) == "72 2026-12-01");

            // The box is typed into and left for another control, as a user does.
            WaitFor(() => Get<object>(frm, "oldMedicalSentDate") != null);
            // Once the form holds a previous sent date, moving ActiveControl from the box to the
            // grid validates 04052024. It is stored for the annuitant as 2024-04-05.
            TextBox medicalSent = Get<TextBox>(frm, "txtDateMedicalSent");
            frm.ActiveControl = medicalSent;
            medicalSent.Text = "04052024";
            frm.ActiveControl = grid;
            WaitFor(() => "2024-04-05" == Convert.ToString(Scalar("app_crdcom", "SELECT CAST(date_medicals_sent AS CHAR) FROM ms_claimant WHERE annuitant_id = @p0", annuitantId)));

            // The printed report's data source carries the rated age as the text 72.
            Call(frm, "cmdPrintRatedAge_Click", null, EventArgs.Empty);
            Reports.frmReportViewer viewer = null;
            foreach (Form open in Application.OpenForms)
            {
                viewer = open as Reports.frmReportViewer ?? viewer;
            }
            Assert.Equal("72", ((DataTable)viewer.report.DataSource).Rows[0]["RatedAge"]);
            viewer.Close();

            // Deleting the rated age clears the company claimant id from the row.
            Call(frm, "cmdDeleteRatedAge_Click", null, EventArgs.Empty);
            Assert.Null(grid.Rows[0].Cells["colCompanyClaimantId"].Value);
            Call(frm, "deleteCase");
        }
    
        [Fact]
        public void ContactsShowThePrimaryAndRoleStoredAndLoseARemovedContact()
        {
            frmCases frm = NewSavedCase();
            Cases cases = new Cases();
            // Contact 1 is added as a second contact and made primary, and the test contact is
            // given the Case-Adjuster role.
            Assert.True(cases.insertCaseContact(frm.caseId, 1, false));
            cases.updateCasePrimaryContact(frm.caseId, 1);
            int role = new BRILETECLookup().getLookupIdByValue("CASE_ROLE", "Case-Adjuster");
            Assert.True(cases.upateCaseContactRole(frm.caseId, contactId, role));
            Call(frm, "fillCaseContacts", false);
            DataGridView grid = Get<DataGridView>(frm, "gridCaseContacts");
            // The reloaded grid is expected to show both contacts and to mark contact 1 primary
            // with Y and 1. The role id is held as a string.
            Assert.Equal(2, grid.Rows.Count);
            Assert.Equal("Y", Row(frm, "gridCaseContacts", "contactId", 1).Cells["colIsPrimary"].Value);
            Assert.Equal(1, Row(frm, "gridCaseContacts", "contactId", 1).Cells["colPrimary"].Value);
            Assert.Equal(role.ToString(), Row(frm, "gridCaseContacts", "contactId", contactId).Cells["colCaseRoleId"].Value);
            Assert.Equal(1, Call(frm, "getPrimaryContactId"));

            // Once the contact is removed in the database, it is gone from the reloaded grid.
            Assert.True(cases.removeCaseContact(frm.caseId, contactId));
            Call(frm, "fillCaseContacts", false);
            Assert.Null(Row(frm, "gridCaseContacts", "contactId", contactId));
            Call(frm, "deleteCase");
        }

        [Fact]
        public void PostSettlementEditsAreSavedPerLifeCompany()
        {
            frmCases frm = NewSavedCase();
            // One financial-company row, for company 2, gives the post-settlement grid its single
            // row.
            Scalar("app_crdcom", "INSERT INTO ms_case_financial_company (case_id, company_id, created_by, creation_date) VALUES (@p0, 2, 3, NOW())", frm.caseId);
            Select(frm, "tabFinancial");
            DataGridView grid = Get<DataGridView>(frm, "gridPostSettlements");
            Assert.Equal(1, grid.Rows.Count);
            Get<TabControl>(frm, "tabControl1").SelectedTab = Get<TabPage>(frm, "tabFinancial");
            // The commission date typed as 12282026 is committed by leaving the cell and stored as
            // 2026-12-28.
            Type(grid, grid.Rows[0].Cells["colCommissionReceivedDate"], "12282026", "colPremiumReceivedDate");
            Assert.Equal("2026-12-28", Scalar("app_crdcom", "SELECT CAST(commission_received_date AS CHAR) FROM ms_case_financial_company WHERE case_id = @p0", frm.caseId));
            // The premium date and policy-received flag are set as cell values, and the end-edit
            // handler is raised directly for each. Reloading the grid is expected to show both
            // values kept.
            grid.Rows[0].Cells["colPremiumReceivedDate"].Value = "3/1/2024";
            Call(frm, "gridPostSettlements_CellEndEdit", grid, new DataGridViewCellEventArgs(grid.Columns["colPremiumReceivedDate"].Index, 0));
            grid.Rows[0].Cells["colPoicyReceived"].Value = true;
            Call(frm, "gridPostSettlements_CellEndEdit", grid, new DataGridViewCellEventArgs(grid.Columns["colPoicyReceived"].Index, 0));
            Call(frm, "showPostSettlementDetails");
            Assert.Equal("3/1/2024", grid.Rows[0].Cells["colPremiumReceivedDate"].Value);
            Assert.Equal(true, grid.Rows[0].Cells["colPoicyReceived"].Value);
            Call(frm, "deleteCase");
        }
    }
}
