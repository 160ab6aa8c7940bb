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
        private readonly string tag = Guid.NewGuid().ToString("N").Substring(0, 8);

        public CaseWindowTests()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            frmLogin.login("agent", "agent1");
            main = new frmMain();
            main.Show();
            contactId = Convert.ToInt32(Scalar("app_crdcom", "INSERT INTO ms_contact (fname, lname, contact_type_id, created_by, creation_date) " +
                "SELECT 'Test', @name, lookup_id, 3, NOW() FROM ms_lookup WHERE lookup_type = 'CONTACT_TYPE' AND lookup_value = 'Claimant'; SELECT LAST_INSERT_ID();", "Primary " + tag));
        }

        public void Dispose()
        {
            Scalar("app_crdcom", "DELETE FROM ms_contact WHERE contact_id = @name", contactId);
            main.Dispose();
        }

        internal static object Scalar(string db, string sql, object name)
        {
            using (MySqlConnection con = new MySqlConnection("server=localhost;User Id=root;password=;database=" + db + ";Allow Zero Datetime=true"))
            {
                con.Open();
                MySqlCommand cmd = new MySqlCommand(sql, con);
                cmd.Parameters.AddWithValue("@name", name);
                return cmd.ExecuteScalar();
            }
        }

        private frmCases Open(int caseId)
        {
            frmCases frm = new frmCases();
            frm.caseId = caseId;
            frm.contactFormId = caseId == 0 ? contactId : 0;
            frm.contactFormName = "Test Primary " + tag;
            frm.contactFormType = "Claimant";
            frm.MdiParent = main;
            frm.Show();
            Application.DoEvents();
            return frm;
        }

        private static void Pick(frmCases frm, string combo)
        {
            ComboBox c = Get<ComboBox>(frm, combo);
            for (int i = 0; i < c.Items.Count; i++)
            {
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
            frm.cmdSaveCase_Click(null, EventArgs.Empty);
            Assert.True(frm.caseId > 0);
            return frm;
        }

        [Fact]
        public void CaseIsCreatedSavedReopenedAndDeleted()
        {
            frmCases frm = Open(0);
            Assert.Equal("New Case", Text(frm, "lblDetailsFor"));
            DataGridView contacts = Get<DataGridView>(frm, "gridCaseContacts");
            Assert.Equal(contactId, Convert.ToInt32(contacts.Rows[0].Cells[0].Value));
            Assert.Equal("Y", contacts.Rows[0].Cells["colIsPrimary"].Value);

            Set(frm, "txtCaseShortName", "Case " + tag);
            foreach (string combo in new[] { "cmbStage", "cmbCaseType", "cmbCaseSource", "cmbCaseOwner", "cmbPriority" })
            {
                Pick(frm, combo);
            }
            Get<ComboBox>(frm, "cmbOdds").SelectedIndex = 5;
            Set(frm, "cmbStatus", "No such status");
            frm.cmdSaveCase_Click(null, EventArgs.Empty);
            Assert.Equal(frmCases.SaveMode.Insert, frm.sMode);
            Assert.Equal(0, frm.caseId);

            Pick(frm, "cmbStatus");
            Set(frm, "txtInsuranceRepAmount", "2500");
            Get<CheckBox>(frm, "chkMFAttorney").Checked = true;
            frm.cmdSaveCase_Click(null, EventArgs.Empty);
            int caseId = frm.caseId;
            Assert.True(caseId > 0);
            Assert.Equal(frmCases.SaveMode.Update, frm.sMode);
            string caseNumber = Scalar("app_crdcom", "SELECT case_number FROM ms_cases WHERE case_id = @name", caseId).ToString();
            Assert.Equal(caseNumber, Text(frm, "txtCaseNumber"));
            Assert.Contains(ClassGeneral.userName, ((StatusStrip)main.Controls["statusMain"]).Items["lblCreatedBy"].Text);
            Assert.Equal("Y", Scalar("app_crdcom", "SELECT funding_form_attorney FROM ms_lop_case_headers WHERE case_id = @name AND insurance_amount = 2500", caseId));

            Set(frm, "txtCaseLongName", "Long " + tag);
            Set(frm, "txtPotentialPremium", "$10,000.00");
            Set(frm, "txtGrossRevenue", "$400.00");
            Get<CheckBox>(frm, "chkCECompleted").Checked = true;
            frm.cmdSaveCase_Click(null, EventArgs.Empty);
            Assert.Equal(1L, Scalar("app_crdcom", "SELECT COUNT(*) FROM ms_lop_case_headers WHERE case_id = @name AND eval_completed = 'Y'", caseId));
            Assert.Equal(1L, Scalar("app_crdcom", "SELECT COUNT(*) FROM ms_tracking WHERE table_name = 'case_form' AND primary_column_value = @name", Convert.ToInt32(caseNumber)));
            frm.Close();

            frm = Open(caseId);
            Assert.Equal("Case Details for Case " + tag, Text(frm, "lblDetailsFor"));
            Assert.Equal("Long " + tag, Text(frm, "txtCaseLongName"));
            Assert.Equal("50", Text(frm, "cmbOdds"));
            Assert.Equal(Get<ComboBox>(frm, "cmbStatus").SelectedValue, Scalar("app_crdcom", "SELECT circuit_court_id FROM ms_cases WHERE case_id = @name", caseId));
            Assert.Equal("$400.00", Text(frm, "txtGrossRevenue"));
            Assert.True(Get<CheckBox>(frm, "chkCECompleted").Checked);
            Assert.Equal("Test Primary " + tag, Get<DataGridView>(frm, "gridCaseContacts").Rows[0].Cells[4].Value);

            Call(frm, "deleteCase");
            Assert.True(frm.IsDisposed);
            Assert.Equal(0, new Cases().getCaseBasicInfo(caseId).Rows.Count);
        }
    }
}
