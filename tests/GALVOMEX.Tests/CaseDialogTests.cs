/*
 * Each test instance inserts a case with a random number and a broker contact into CRD. Dispose
 * deletes the rows tied to that case id in CRD and DMS, which xUnit does even when an assertion
 * fails. Helpers reach private members by reflection: Control reads a private field, Call invokes
 * a private method, and Click calls a handler with a null sender. Brokers builds the one-row table
 * the broker dialogs bind to, with the column names each dialog expects. Upload drives the
 * document upload window, and the document test reuses it for both versioning and the draft case.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using GALVOMEX.Data;
using MySql.Data.MySqlClient;
using Xunit;

namespace GALVOMEX.Tests
{
    /// <summary>
    /// The case window's dialogs, created as frmCases creates them, with their members set as it
    /// sets them, their handlers driven and the database read back. Each test makes its own case
    /// and broker contact and removes its rows afterwards.
    /// </summary>
    public class CaseDialogTests : IDisposable
    {
        /// <summary>
        /// Set once in the constructor; because xUnit creates a new instance for each test, each
        /// test gets its own case and broker.
        /// </summary>
        private readonly int caseId, caseNumber, brokerId;

        public CaseDialogTests()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            ClassGeneral.userId = 3;
            // Next(300000) gives 0 to 299999, so case numbers fall between 600000 and 899999, well
            // away from the small seeded case numbers.
            caseNumber = 600000 + new Random().Next(300000);
            // The insert and LAST_INSERT_ID run as one command on one connection, so ExecuteScalar
            // returns the new id from the trailing SELECT.
            caseId = Convert.ToInt32(Sql(MyCon.dataBase.CRD, "INSERT INTO ms_cases (case_number, case_name, filing_date, creation_date) VALUES (@p0, 'Dialog case', CURDATE(), NOW()); SELECT LAST_INSERT_ID()", caseNumber));
            brokerId = Convert.ToInt32(Sql(MyCon.dataBase.CRD, "INSERT INTO ms_contact (fname, lname) VALUES ('Test', 'Broker'); SELECT LAST_INSERT_ID()"));
        }

        public void Dispose()
        {
            // Child tables are cleared before ms_cases, and the broker contact is deleted last;
            // @p0 is the case id and @p1 the contact id.
            Sql(MyCon.dataBase.CRD, "DELETE FROM ms_case_co_broker WHERE case_id = @p0; DELETE FROM ms_notes WHERE case_id = @p0; DELETE FROM ms_case_data_company WHERE case_id = @p0; DELETE FROM ms_admit_details WHERE case_id = @p0; DELETE FROM ms_cases WHERE case_id = @p0; DELETE FROM ms_contact WHERE contact_id = @p1", caseId, brokerId);
            // Document rows are deleted through the join on ms_cases_detail before the detail rows
            // themselves, because the join needs those rows to find them.
            Sql(MyCon.dataBase.DMS, "DELETE d FROM ms_document d JOIN ms_cases_detail c ON c.case_details_id = d.case_details_id WHERE c.software_case_id = @p0; DELETE FROM ms_cases_detail WHERE software_case_id = @p0; DELETE FROM ms_uploading_document WHERE case_id = @p0", caseId);
        }

        internal static object Sql(MyCon.dataBase db, string sql, params object[] args)
        {
            MySqlCommand cmd = new MySqlCommand(sql, new MyCon(db).getConnection);
            for (int i = 0; i < args.Length; i++)
            {
                cmd.Parameters.AddWithValue("@p" + i, args[i]);
            }
            return cmd.ExecuteScalar();
        }

        /// <summary>
        /// GetField returns null for an unknown name, and GetValue then throws, so names must match
        /// the form's private fields exactly.
        /// </summary>
        private static T Control<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static object Call(Form form, string method, params object[] args)
        {
            return form.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        /// <summary>
        /// Handlers receive a null sender and EventArgs.Empty, as with a button click that has no
        /// source.
        /// </summary>
        private static void Click(Form form, string handler)
        {
            Call(form, handler, null, EventArgs.Empty);
        }

        /// <summary>
        /// The two broker dialogs bind different column names (bokerName/bokerId and
        /// broker_name/broker_id), so callers pass them in; the id is stored as text.
        /// </summary>
        private DataTable Brokers(string nameColumn, string idColumn)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add(nameColumn);
            dt.Columns.Add(idColumn);
            dt.Rows.Add("Test Broker", brokerId.ToString());
            return dt;
        }

        [Fact]
        public void CoBrokerIsAddedThenItsSplitChanged()
        {
            // contactId -1 with the default save mode is the new-co-broker path;
            // existingSplitPercent 60 is the share already held by others.
            frmCaseCoBroker add = new frmCaseCoBroker { caseId = caseId, contactId = -1, dtBroker = Brokers("bokerName", "bokerId"), existingSplitPercent = 60 };
            add.Show();
            Control<KryptonComboBox>(add, "cmbBroker").SelectedIndex = 0;
            Control<KryptonTextBox>(add, "txtSplitPercent").Text = "30";
            Click(add, "btnSave_Click");
            Assert.Equal(DialogResult.OK, add.DialogResult);

            DataRow row = new CaseCoBroker().getCaseCoBroker(caseId).Rows.Cast<DataRow>().Single();
            Assert.Equal(brokerId, Convert.ToInt32(row["contact_id"]));
            Assert.Equal("Test Broker", row["broker_name"]);
            Assert.Equal(30, Convert.ToInt32(row["broker_percentage"]));

            // The update dialog receives the row id and current values as the parent passes them;
            // the asserts after Show check that it fills its controls from them.
            frmCaseCoBroker edit = new frmCaseCoBroker { caseId = caseId, coBrokerId = Convert.ToInt32(row["co_broker_id"]), contactId = brokerId, splitPercent = 30, saveMode = frmCaseCoBroker.SaveMode.Update, dtBroker = Brokers("bokerName", "bokerId"), existingSplitPercent = 60 };
            edit.Show();
            Assert.Equal("30", Control<KryptonTextBox>(edit, "txtSplitPercent").Text);
            // SelectedValue is compared with the id as a string, matching how Brokers stores it.
            Assert.Equal(brokerId.ToString(), Control<KryptonComboBox>(edit, "cmbBroker").SelectedValue);
            Control<KryptonTextBox>(edit, "txtSplitPercent").Text = "40";
            Click(edit, "btnSave_Click");
            Assert.Equal(DialogResult.OK, edit.DialogResult);
            Assert.Equal(40, Convert.ToInt32(new CaseCoBroker().getCaseCoBroker(caseId).Rows.Cast<DataRow>().Single()["broker_percentage"]));
        }

        [Fact]
        public void CoBrokerSplitMustBeAWholeNumberWithinWhatTheOthersLeave()
        {
            // With 60 already split, 40 is the largest share expected to pass, and the checks
            // below test around that limit.
            frmCaseCoBroker form = new frmCaseCoBroker { caseId = caseId, contactId = -1, dtBroker = Brokers("bokerName", "bokerId"), existingSplitPercent = 60 };
            form.Show();
            KryptonTextBox split = Control<KryptonTextBox>(form, "txtSplitPercent");
            split.Text = "40";
            // A split is typed but no broker is chosen yet, so validation is expected to return a
            // message.
            Assert.NotEqual(string.Empty, Call(form, "validateEntry"));
            Control<KryptonComboBox>(form, "cmbBroker").SelectedIndex = 0;
            Assert.Equal(string.Empty, Call(form, "validateEntry"));
            // 41 takes the total past 100, 0 is too small and 12.5 is not whole; each is expected
            // to be rejected.
            foreach (string text in new[] { "41", "0", "12.5" })
            {
                split.Text = text;
                Assert.NotEqual(string.Empty, Call(form, "validateEntry"));
            }
            // Closed explicitly because no save runs to set a DialogResult.
            form.Close();
        }

        [Fact]
        public void BrokerNoteIsAddedThenEdited()
        {
            // Any claimant id works here as long as the same one is used to read the note back.
            int claimantId = caseId + 7;
            frmBrokerNote add = new frmBrokerNote { caseId = caseId, claimantId = claimantId, dtBrokers = Brokers("broker_name", "broker_id"), sMode = frmBrokerNote.SaveMode.Insert };
            add.Show();
            Control<KryptonComboBox>(add, "cmbBroker").SelectedIndex = 0;
            // Typed as digits without separators; the test expects the value to be read as month,
            // day and year.
            Control<KryptonTextBox>(add, "txtSubmittedDate").Text = "03152024";
            Control<KryptonTextBox>(add, "txtNote").Text = "Rated age looks high";
            Click(add, "btnSave_Click");
            Assert.Equal(DialogResult.OK, add.DialogResult);

            DataRow row = new Notes().getNoteByAnnuitantId(caseId, claimantId).Rows.Cast<DataRow>().Single();
            Assert.Equal(brokerId, Convert.ToInt32(row["broker_id"]));
            Assert.Equal("Test Broker", row["broker_name"]);
            Assert.Equal("Rated age looks high", row["note_desc"]);
            Assert.Equal(new DateTime(2024, 3, 15), DateTime.Parse(row["submited_date"].ToString()));

            frmBrokerNote edit = new frmBrokerNote { brokerNoteId = Convert.ToInt32(row["note_id"]), brokerId = brokerId, note = "Rated age looks high", submittedDate = new DateTime(2024, 3, 15), caseId = caseId, dtBrokers = Brokers("broker_name", "broker_id"), sMode = frmBrokerNote.SaveMode.Update };
            edit.Show();
            // In update mode the dialog is expected to show the date formatted with slashes.
            Assert.Equal("03/15/2024", Control<KryptonTextBox>(edit, "txtSubmittedDate").Text);
            Assert.Equal("Rated age looks high", Control<KryptonTextBox>(edit, "txtNote").Text);
            // Clearing the date on edit is expected to store a value that no longer parses as a
            // date.
            Control<KryptonTextBox>(edit, "txtSubmittedDate").Text = string.Empty;
            Control<KryptonTextBox>(edit, "txtNote").Text = "Revised after review";
            Click(edit, "btnSave_Click");
            Assert.Equal(DialogResult.OK, edit.DialogResult);

            row = new Notes().getNoteByAnnuitantId(caseId, claimantId).Rows.Cast<DataRow>().Single();
            Assert.Equal("Revised after review", row["note_desc"]);
            DateTime submitted;
            Assert.False(DateTime.TryParse(row["submited_date"].ToString(), out submitted));
        }

        [Fact]
        public void InsurancePolicyIsAddedThenEdited()
        {
            // Insert mode takes only the case id; the values come from the text boxes filled
            // below.
            frmCaseDataInsurance add = new frmCaseDataInsurance { caseId = caseId, mode = frmCaseDataInsurance.SaveMode.Insert };
            add.Show();
            Control<KryptonTextBox>(add, "txtInsured").Text = "Acme Trucking";
            Control<KryptonTextBox>(add, "txtInsuranceCompany").Text = "Mutual Casualty";
            Control<KryptonTextBox>(add, "txtCoverageAmount").Text = "250000";
            Click(add, "btnSave_Click");
            Assert.Equal(DialogResult.OK, add.DialogResult);

            DataRow row = new CaseDataInsurance().getCaseDataInsuranceByCase(caseId).Rows.Cast<DataRow>().Single();
            Assert.Equal("Acme Trucking", row["insured"]);
            Assert.Equal("Mutual Casualty", row["insurance_company"]);
            Assert.Equal(250000, Convert.ToInt32(row["insurance_amount"]));

            // Update mode receives the existing values and the row id; the insured name is not
            // changed here and must survive the save.
            frmCaseDataInsurance edit = new frmCaseDataInsurance { insuredName = "Acme Trucking", insuranceCompany = "Mutual Casualty", coverageAmount = 250000, caseDataInsuranceCompanyId = Convert.ToInt32(row["case_company_id"]), caseId = caseId, mode = frmCaseDataInsurance.SaveMode.Update };
            edit.Show();
            Assert.Equal("250000", Control<KryptonTextBox>(edit, "txtCoverageAmount").Text);
            Control<KryptonTextBox>(edit, "txtInsuranceCompany").Text = "Mutual Casualty Re";
            Control<KryptonTextBox>(edit, "txtCoverageAmount").Text = "300000";
            Click(edit, "btnSave_Click");
            Assert.Equal(DialogResult.OK, edit.DialogResult);

            row = new CaseDataInsurance().getCaseDataInsuranceByCase(caseId).Rows.Cast<DataRow>().Single();
            Assert.Equal("Acme Trucking", row["insured"]);
            Assert.Equal("Mutual Casualty Re", row["insurance_company"]);
            Assert.Equal(300000, Convert.ToInt32(row["insurance_amount"]));
        }

        [Fact]
        public void AdmitDetailIsAddedEditedAndDeleted()
        {
            // No admitId is set, unlike the edit dialog below, so this is a new admit detail.
            frmAdmitDetails add = new frmAdmitDetails { caseId = caseId };
            add.Show();
            Control<KryptonTextBox>(add, "txtAdmitDesc").Text = "Surgery";
            Control<KryptonTextBox>(add, "txtAdmitDate").Text = "01/02/2024";
            Control<KryptonTextBox>(add, "txtDays").Text = "5";
            Control<KryptonTextBox>(add, "txtDailyRate").Text = "300";
            Click(add, "btnSave_Click");
            Assert.Equal(DialogResult.OK, add.DialogResult);

            AdmitDetails admits = new AdmitDetails();
            DataRow row = admits.getAdmitDetailsByCaseId(caseId).Rows.Cast<DataRow>().Single();
            Assert.Equal("Surgery", row["admit_desc"]);
            // The total of 1500 is 5 days at a daily rate of 300.
            Assert.Equal(1500, admits.getAdmitTotalByCaseId(caseId));

            frmAdmitDetails edit = new frmAdmitDetails { caseId = caseId, admitId = Convert.ToInt32(row["id"]) };
            edit.Show();
            Assert.Equal("Surgery", Control<KryptonTextBox>(edit, "txtAdmitDesc").Text);
            Assert.Equal("01/02/2024", Control<KryptonTextBox>(edit, "txtAdmitDate").Text);
            Assert.Equal(string.Empty, Control<KryptonTextBox>(edit, "txtDischargeDate").Text);
            // Entered without separators and read back below as a date.
            Control<KryptonTextBox>(edit, "txtDischargeDate").Text = "01092024";
            Control<KryptonTextBox>(edit, "txtDays").Text = "7";
            Click(edit, "btnSave_Click");
            Assert.Equal(DialogResult.OK, edit.DialogResult);

            row = admits.getAdmitDetailsByCaseId(caseId).Rows.Cast<DataRow>().Single();
            Assert.Equal(new DateTime(2024, 1, 9), DateTime.Parse(row["discharge_date"].ToString()));
            // 7 days at the unchanged rate of 300 gives 2100.
            Assert.Equal(2100, admits.getAdmitTotalByCaseId(caseId));

            Assert.True(admits.deleteAdmitDetails(Convert.ToInt32(row["id"])));
            Assert.Empty(admits.getAdmitDetailsByCaseId(caseId).Rows);
            // Deleting the same id again is expected to return false.
            Assert.False(admits.deleteAdmitDetails(Convert.ToInt32(row["id"])));
        }

        /// <summary>
        /// Fills the upload window for this test's case and clicks upload; category defaults to 2,
        /// and callers check DialogResult on the returned window.
        /// </summary>
        private frmDocumentUpload Upload(string file, string name, int typeId, int category = 2)
        {
            frmDocumentUpload upload = new frmDocumentUpload { caseId = caseId, caseType = "LOP", uploadType = frmDocumentUpload.UploadFor.Case, caseName = "Dialog case", caseNumber = caseNumber };
            upload.Show();
            Control<KryptonComboBox>(upload, "cmbCategory").SelectedValue = category;
            Control<KryptonComboBox>(upload, "cmbDocumentType").SelectedValue = typeId;
            Control<KryptonTextBox>(upload, "txtFilePath").Text = file;
            Control<KryptonTextBox>(upload, "txtDocumentName").Text = name;
            Click(upload, "btnUpload_Click");
            return upload;
        }

        [Fact]
        public void DocumentIsUploadedRecordedAndDownloadedBack()
        {
            // The content includes the case number so the downloaded copy can be compared with the
            // original by content.
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "release signed " + caseNumber);
            string name = "Release " + caseNumber + ".txt";
            // Uses whichever document type comes second in the list; the same id is checked later
            // in the uploading-document count.
            int typeId = Convert.ToInt32(new Documents().getDocumentType().Rows[1]["lookup_id"]);

            // The same file and name are uploaded twice, and the rows read back below are expected
            // to carry versions 1 and 2.
            Assert.Equal(DialogResult.OK, Upload(file, name, typeId).DialogResult);
            Assert.Equal(DialogResult.OK, Upload(file, name, typeId).DialogResult);

            DataTable docs = new DataTable();
            // Reads the DMS rows directly, ordered by document id, so the later upload sits at
            // index 1.
            new MySqlDataAdapter(new MySqlCommand("SELECT d.*, c.case_details, c.software_id FROM ms_document d JOIN ms_cases_detail c ON c.case_details_id = d.case_details_id WHERE c.software_case_id = @p0 ORDER BY d.document_id", new MyCon(MyCon.dataBase.DMS).getConnection) { Parameters = { new MySqlParameter("@p0", caseId) } }).Fill(docs);
            Assert.Equal(new[] { "1", "2" }, docs.Rows.Cast<DataRow>().Select(r => r["versions"].ToString()));
            DataRow latest = docs.Rows[1];
            Assert.Equal(2, Convert.ToInt32(latest["category_id"]));
            Assert.Equal(caseNumber, Convert.ToInt32(latest["case_details"]));
            Assert.Equal(ClassGeneral.CRD_SOFTWARE_ID, Convert.ToInt32(latest["software_id"]));
            // The stored file name is the source file's own name, not the document name typed into
            // the window.
            Assert.Equal(Path.GetFileName(file), latest["file_name"]);
            // Two uploads of the same type leave a count of 1 for that type.
            Assert.Equal(1, new Documents().getUploadingDocumentCount(caseId, typeId));
            // The uploading record points at the detail row of the latest upload.
            Assert.Equal(Convert.ToInt32(latest["case_details_id"]), Convert.ToInt32(Sql(MyCon.dataBase.DMS, "SELECT case_details_id FROM ms_uploading_document WHERE case_id = @p0", caseId)));

            string local = "galvomex-download-" + caseNumber + ".txt";
            // Deletes any copy left from an earlier run so the comparison below can only read this
            // download.
            File.Delete(Path.GetTempPath() + local);
            frmDownloadFile download = new frmDownloadFile { hiddenDocumentName = latest["hidden_document_name"].ToString(), originalFileName = local, caseNumber = caseNumber, softwareId = ClassGeneral.CRD_SOFTWARE_ID, documentCategory = 2, docFor = frmDownloadFile.DocumentFor.CASE };
            download.Show();
            // The download finishes on a background worker, so the window is pumped with DoEvents
            // until it hides itself or 30 seconds pass.
            Stopwatch watch = Stopwatch.StartNew();
            while (download.Visible && watch.Elapsed.TotalSeconds < 30)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            // If the wait timed out before the file was written, this read fails instead of
            // comparing stale content.
            Assert.Equal(File.ReadAllText(file), File.ReadAllText(Path.GetTempPath() + local));

            // A download that fails on its worker says so before the window closes.
            Assert.True(CaseWindowRuleTests.Answer("ERROR", DialogResult.OK, () => Call(new frmDownloadFile(), "bgw_RunWorkerCompleted", null, new System.ComponentModel.RunWorkerCompletedEventArgs(null, new IOException("Connection refused"), false))));

            // A draft does not become the closing document: the Closing Documents tab reads FINAL only.
            Assert.Equal(DialogResult.OK, Upload(file, "Draft " + name, typeId, 1).DialogResult);
            // The draft upload was sent with category 1, and the uploading record is expected to
            // be unchanged from the earlier check.
            Assert.Equal(Convert.ToInt32(latest["case_details_id"]), Convert.ToInt32(Sql(MyCon.dataBase.DMS, "SELECT case_details_id FROM ms_uploading_document WHERE case_id = @p0", caseId)));
        }
    }
}
