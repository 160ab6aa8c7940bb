/*
 * Drives the quote windows and the Quote data class against the QT database, reading private
 * controls and calling private handlers through reflection. Each test fills a form, saves it
 * through saveQuote or a toolbar handler, then reads back what was written: rows in qt_process and
 * its related tables, or entries in the caller's list. The report test checks that a PDF stored on
 * the FTP server is downloaded to the temp folder. The constructor fixes the en-US culture, so
 * dates such as 05/10/1960 parse month first, and it sets the session user and group that the
 * saves use.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GALVOMEX.Data;
using MySql.Data.MySqlClient;
using Starksoft.Net.Ftp;
using Xunit;

namespace GALVOMEX.Tests
{
    public class QuoteTests
    {
        /// <summary>
        /// Instance members of any visibility, so field and call reach the designer's private
        /// controls and event handlers.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        Quote quote = new Quote();

        public QuoteTests()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            ClassGeneral.userId = 3;
            ClassGeneral.userGroupId = 1;
        }

        static T field<T>(object o, string name) { return (T)o.GetType().GetField(name, Any).GetValue(o); }
        static object call(object o, string name, params object[] args) { return o.GetType().GetMethod(name, Any).Invoke(o, args); }

        static object scalar(string sql, int id)
        {
            MyCon cn = new MyCon(MyCon.dataBase.QT);
            MySqlCommand cmd = new MySqlCommand(sql, cn.getConnection);
            cmd.Parameters.AddWithValue("@id", id);
            object value = cmd.ExecuteScalar();
            cn.closeConnection();
            return value;
        }

        /// <summary>
        /// The saved process is taken to be the highest process_id recorded for the case number.
        /// </summary>
        static int save(frmQuoteRequest f, int caseNumber)
        {
            // saveQuote, not btnSave_Click: a failure comes back as text instead of a message box.
            Assert.Equal(string.Empty, call(f, "saveQuote"));
            return Convert.ToInt32(scalar("SELECT MAX(process_id) FROM qt_process WHERE case_number = @id", caseNumber));
        }

        [Fact]
        public void QuoteRequestWritesProcessClaimantsBenefitsRatedAgesAndSchedule()
        {
            // TickCount % 400000 can run from -399999 to 399999, so the case number stays positive
            // and varies between runs; for example, TickCount 1234567 gives 500000 + 34567 =
            // 534567.
            int caseNumber = 500000 + Environment.TickCount % 400000;
            frmQuoteRequest f = new frmQuoteRequest { caseName = "Quote Test", caseKey = "K" + caseNumber, caseNumber = caseNumber };
            f.Show();
            field<TextBox>(f, "txtTotalBudget").Text = "120000";
            // The last claimant cell, 70, is the rated age checked later; the birth date parses
            // month first under en-US.
            field<DataGridView>(f, "gridClaimants").Rows.Add("Ann", "", "Tester", "Female", "05/10/1960", "120000", "100", "70");
            // The through date 01/01/2030 and the trailing true are expected back as through_date
            // and solve_flag "Y".
            field<DataGridView>(f, "gridBenefits").Rows.Add("1", "Life", "Premium", "120000", "100", "Monthly", "01/01/2030", "", "10", "0", "3", true);
            int processId = save(f, caseNumber);

            DataRow listed = quote.getQuoteDataByCaseNumber(caseNumber).Rows[0];
            Assert.Equal(processId, Convert.ToInt32(listed["process_id"]));
            Assert.Equal("SCHEDULED", listed["quote_result"]);
            Assert.Equal(120000d, Convert.ToDouble(listed["total_budget"]));
            DataRow client = quote.getClientDetailsById(processId).Rows[0];
            Assert.Equal(70, Convert.ToInt32(client["rated_age"]));
            Assert.Equal(ClassGeneral.CalculateAge(new DateTime(1960, 5, 10)), Convert.ToInt32(client["contract_age"]));
            int clientId = Convert.ToInt32(client["client_id"]);
            DataRow benefit = quote.getBenefitDetailsById(processId).Rows[0];
            Assert.Equal(clientId, Convert.ToInt32(benefit["client_id"]));
            Assert.Equal("Y", benefit["solve_flag"]);
            Assert.Equal(new DateTime(2030, 1, 1), Convert.ToDateTime(benefit["through_date"]));
            DataTable rated = quote.getRatedAgeByClientId(clientId);
            // One rated-age row per life company, each carrying the claimant's 70.
            Assert.Equal(quote.getLifeCompanyList().Rows.Count, rated.Rows.Count);
            Assert.All(rated.AsEnumerable(), r => Assert.Equal(70, Convert.ToInt32(r["rated_age"])));
            // stand_quote and report_format concatenate to "YP" for the options this form saves by
            // default.
            Assert.Equal("YP", scalar("SELECT CONCAT(stand_quote, report_format) FROM qt_report_options WHERE process_id = @id", processId));
        }

        [Fact]
        public void RerunLoadsTheSeededRequestAndSavesItAsANewProcess()
        {
            // reprocessId 1 makes the form load process 1's request, so the claimant grid shows
            // the stored last name before any input.
            frmQuoteRequest f = new frmQuoteRequest { caseName = "Seed Quote Case", caseKey = "9001", caseNumber = 9001, reprocessId = 1 };
            f.Show();
            DataGridView claimants = field<DataGridView>(f, "gridClaimants");
            Assert.Equal("Seed", claimants.Rows[0].Cells["colLastName"].Value);
            int processId = save(f, 9001);

            // The rerun is saved as a new process that records 1 as its reprocess_id and carries
            // over the per-company rated ages and the benefit's cer_year onto the new client.
            Assert.NotEqual(1, processId);
            Assert.Equal(1, Convert.ToInt32(quote.getProcessDetailsById(processId).Rows[0]["reprocess_id"]));
            int clientId = Convert.ToInt32(quote.getClientDetailsById(processId).Rows[0]["client_id"]);
            Assert.Equal(new[] { 58, 60, 58, 61 }, quote.getRatedAgeByClientId(clientId).AsEnumerable().Select(r => Convert.ToInt32(r["rated_age"])));
            DataRow benefit = quote.getBenefitDetailsById(processId).Rows[0];
            Assert.Equal(clientId, Convert.ToInt32(benefit["client_id"]));
            Assert.Equal(20, Convert.ToInt32(benefit["cer_year"]));
        }

        [Fact]
        public void RatedAgeRefusesAgesBelowPresentAgeAndSaveRefillsTheCallersList()
        {
            List<SoftwareList> list = new List<SoftwareList> {
                new SoftwareList { softwareId = 1, softwareName = "Allied Life", ratedAge = 60 },
                new SoftwareList { softwareId = 2, softwareName = "Beacon Mutual", ratedAge = 60 } };
            frmQuoteRatedAge f = new frmQuoteRatedAge(list, 55);
            f.Show();
            // DataGridViewCellValidatingEventArgs has no public constructor, so this nonpublic
            // (column, row, value) one builds the event that the grid would raise.
            ConstructorInfo ctor = typeof(DataGridViewCellValidatingEventArgs).GetConstructor(Any, null, new[] { typeof(int), typeof(int), typeof(object) }, null);
            foreach (object age in new object[] { "54", "0", "", "abc", "55" })
            {
                DataGridViewCellValidatingEventArgs e = (DataGridViewCellValidatingEventArgs)ctor.Invoke(new object[] { 1, 0, age });
                call(f, "gridRatedAge_CellValidating", null, e);
                // Only "55", equal to the present age passed to the constructor, is accepted;
                // lower, zero, empty and non-numeric values set Cancel.
                Assert.Equal((string)age != "55", e.Cancel);
            }

            // Typed, and saved from the toolbar while the cell is still being edited.
            DataGridView grid = field<DataGridView>(f, "gridRatedAge");
            grid.CurrentCell = grid.Rows[0].Cells["colRatedAge"];
            grid.BeginEdit(true);
            grid.EditingControl.Text = "57";
            // The save handler must commit the pending edit, so 57 reaches the first entry of the
            // caller's list; the form is then disposed.
            call(f, "saveToolStripButton_Click_1", null, EventArgs.Empty);
            Assert.Equal(new[] { 57, 60 }, list.Select(s => s.ratedAge));
            Assert.True(f.IsDisposed);

            frmQuoteRatedAge closing = new frmQuoteRatedAge(list, 55);
            closing.Show();
            // toolStripButton1 also closes and disposes the form.
            field<ToolStripButton>(closing, "toolStripButton1").PerformClick();
            Assert.True(closing.IsDisposed);
        }

        [Fact]
        public void SeededReportIsListedAndDownloaded()
        {
            // Deleting the file first makes the PDF check below depend on this run's download.
            string local = Path.GetTempPath() + "Allied_Life_Standard_Quote.pdf";
            File.Delete(local);
            // A missing file would open a message box; fail here instead.
            FtpClient ftp = new FtpClient(ClassGeneral.FTP_SERVER, 2121);
            ftp.Open(ClassGeneral.FTP_USERID, ClassGeneral.FTP_PASSWORD);
            Assert.True(ftp.Exists("/QT/1/Quotes/Allied_Life_Standard_Quote.pdf"));
            ftp.Close();

            frmQtReports f = new frmQtReports { processId = 1 };
            f.Show();
            DataGridView grid = field<DataGridView>(f, "gridReports");
            Assert.Equal("Sam Seed", grid.Rows[0].Cells["colClientName"].Value);
            Assert.Equal("Allied Life", grid.Rows[0].Cells["colCompanyName"].Value);
            // Clicking cell (0, 0) downloads row 0's report to the temp path; the file must begin
            // with the PDF header.
            call(f, "gridReports_CellContentClick", null, new DataGridViewCellEventArgs(0, 0));
            Assert.StartsWith("%PDF", File.ReadAllText(local));
        }
    }
}
