/*
 * Unit tests of frmCases rules, run on a form that is constructed but never shown, so no case data
 * is loaded. The static helpers Get and Call reach private fields, properties and methods by name
 * through reflection, and CaseWindowTests imports them too. Type drives a grid edit the way a user
 * would, and Answer closes a dialog that an action raises. Each test sets control texts, invokes
 * one handler or calculation, and then checks texts, error messages or Cancel flags.
 */
using System;
using System.Data;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace GALVOMEX.Tests
{
    /// <summary>The case window's own rules, on a window that is built but not loaded.</summary>
    public class CaseWindowRuleTests
    {
        private readonly frmCases frm;

        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own form. The culture
        /// is fixed first so that currency texts such as "$2,000.00" and M/d/yyyy dates parse and
        /// format as the assertions expect.
        /// </summary>
        public CaseWindowRuleTests()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            frm = new frmCases();
        }

        /// <summary>
        /// Looks for an instance field first and falls back to a property of the same name. If
        /// neither exists, GetProperty yields null and the call throws NullReferenceException.
        /// </summary>
        internal static T Get<T>(object o, string name)
        {
            Type t = o.GetType();
            FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            if (f != null) return (T)f.GetValue(o);
            return (T)t.GetProperty(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// The name must match exactly one method, or GetMethod throws AmbiguousMatchException.
        /// Exceptions thrown inside the method arrive wrapped in TargetInvocationException.
        /// </summary>
        internal static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, args);
        }

        /// <summary>Edits a cell as a user does: the edit begins, the text is typed, another cell of the row is chosen.</summary>
        internal static void Type(DataGridView grid, DataGridViewCell cell, string text, string next)
        {
            grid.CurrentCell = cell;
            grid.BeginEdit(true);
            // EditingControl exists only once BeginEdit has succeeded.
            grid.EditingControl.Text = text;
            // Moving to another cell of the same row ends the edit, which raises the cell's
            // validating and end-edit events on the typed value.
            grid.CurrentCell = grid.Rows[cell.RowIndex].Cells[next];
        }

        /// <summary>Runs an action that shows a message box with this caption, and answers the box; true when it was shown.</summary>
        internal static bool Answer(string caption, DialogResult answer, Action action)
        {
            bool shown = false;
            // A Windows Forms timer ticks through the UI thread's message loop, which a modal
            // dialog keeps pumping, so the tick can find the box while action is still blocked in
            // it.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Every 100 ms the open forms are scanned for the caption. Setting DialogResult on
                // a modal form closes it with that answer.
                foreach (Form open in Application.OpenForms)
                    if (open.Text == caption) { shown = true; open.DialogResult = answer; break; }
            };
            timer.Start();
            action();
            // If the box never appeared, shown stays false, and the timer stops once action
            // returns.
            timer.Stop();
            return shown;
        }

        private string Text(string name) { return Get<Control>(frm, name).Text; }
        private void Set(string name, string text) { Get<Control>(frm, name).Text = text; }

        [Fact]
        public void RevenueIsFourPercentOfDeltasShareOfEachPremium()
        {
            // The expected values are 4% of the split's share of each premium: $100,000 × 50% × 4%
            // = $2,000 gross, and $50,000 × 50% × 4% = $1,000 post.
            Set("txtPotentialPremium", "$100,000.00");
            Set("txtAcutalPremium", "$50,000.00");
            Set("txtDeltaSplit", "50%");
            Call(frm, "calculateRevenue");
            Assert.Equal("$2,000.00", Text("txtGrossRevenue"));
            Assert.Equal("$1,000.00", Text("txtGrossRevenuePost"));

            // A split with no percent sign is read as 100, giving $100,000 × 100% × 4% = $4,000.
            // With the actual premium empty, the post-settlement box keeps the text it already
            // had.
            Set("txtDeltaSplit", "100");
            Set("txtAcutalPremium", "");
            Set("txtGrossRevenuePost", "kept");
            Call(frm, "calculateRevenue");
            Assert.Equal("$4,000.00", Text("txtGrossRevenue"));
            Assert.Equal("kept", Text("txtGrossRevenuePost"));
        }

        [Fact]
        public void InvoiceNeedsEveryFieldAWholeAmountAndRealDates()
        {
            ErrorProvider errors = Get<ErrorProvider>(frm, "errorProvider1");
            // The first call runs on empty fields. It fails on the invoice number, and
            // errorProvider1 shows the error on that box.
            Assert.False((bool)Call(frm, "validateInvoiceDetails"));
            Assert.Equal("Invoice number is empty!", errors.GetError(Get<Control>(frm, "txtInvoiceNumber")));

            // Every required field is now filled, and an eight-digit bare date is accepted. The
            // amount with cents is still refused as not whole.
            Set("cmbQBReconciliation", "Yes");
            Set("txtInvoiceNumber", "1001");
            Set("txtInvoiceDate", "03152020");
            Set("txtInvoiceAmount", "100.50");
            Set("cmbInvoiceLifeCompany", "Allied Life");
            Set("cmbIsCommissionReceived", "No");
            Assert.False((bool)Call(frm, "validateInvoiceDetails"));
            Assert.Equal("Invalid invoice amount!", errors.GetError(Get<Control>(frm, "txtInvoiceAmount")));

            Set("txtInvoiceAmount", "100");
            // Check number and check date are validated once given. A non-numeric number or an
            // impossible date fails, and a valid M/d/yyyy date lets the whole check pass.
            Set("txtCheckNumber", "abc");
            Assert.False((bool)Call(frm, "validateInvoiceDetails"));
            Set("txtCheckNumber", "55");
            Set("txtCheckDate", "13/45/2020");
            Assert.False((bool)Call(frm, "validateInvoiceDetails"));
            Set("txtCheckDate", "3/20/2020");
            Assert.True((bool)Call(frm, "validateInvoiceDetails"));
        }

        [Fact]
        public void RatedAgeCellsTakePositiveAgesAndDatesAndMayBeCleared()
        {
            DataGridView grid = Get<DataGridView>(frm, "gridRatedAge");
            grid.Rows.Add(1);
            Func<string, string, bool> cancels = (column, text) =>
            {
                // The event args have no public constructor, so the non-public one is used, taking
                // column index, row index and formatted value. The handler's verdict is read back
                // from Cancel.
                var args = (DataGridViewCellValidatingEventArgs)Activator.CreateInstance(typeof(DataGridViewCellValidatingEventArgs),
                    BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { grid.Columns[column].Index, 0, text }, null);
                Call(frm, "gridRatedAge_CellValidating", grid, args);
                return args.Cancel;
            };
            // Ages must be positive whole numbers: zero, text and decimals are refused. 68 is
            // accepted, and so is an empty cell, which clears the age.
            Assert.True(cancels("colRatedAge", "0"));
            Assert.True(cancels("colRevisedRatedAge1", "abc"));
            Assert.True(cancels("colRevisedRatedAge2", "70.5"));
            Assert.False(cancels("colRatedAge", "68"));
            Assert.False(cancels("colRatedAge", ""));
            // Date columns refuse impossible dates and accept both eight bare digits and M/d/yyyy.
            // The company column accepts any text.
            Assert.True(cancels("colRatedAgeReceivedDate", "13/45/2020"));
            Assert.False(cancels("colRevisedRatedAgeDate1", "03152020"));
            Assert.False(cancels("colRatedAgeExpireDate", "3/15/2021"));
            Assert.False(cancels("colRatedAgeCompany", "anything"));
        }

        [Fact]
        public void MedicalSentDateWithNoClaimantIsNotSaved()
        {
            // The worker saves nothing and hands back no result when no claimant is chosen.
            Set("txtDateMedicalSent", "3/1/2024");
            // The completed handler is called directly with a null Result and no error. Answer
            // expects a box captioned ERROR and answers it OK, and the sent date box is then
            // expected to be empty.
            Assert.True(Answer("ERROR", DialogResult.OK, () => Call(frm, "DateMedicalUpdateWorker_RunWorkerCompleted", null, new System.ComponentModel.RunWorkerCompletedEventArgs(null, null, false))));
            Assert.Equal(string.Empty, Text("txtDateMedicalSent"));
        }

        [Fact]
        public void LockInAndInvoiceDatesAreNormalisedOrRefused()
        {
            var e = new System.ComponentModel.CancelEventArgs();
            // Eight bare digits are rewritten as M/d/yyyy, so 03152024 becomes 3/15/2024.
            // Unparseable text sets Cancel.
            Set("txtAnticipatedLockInDate", "03152024");
            Call(frm, "txtAnticipatedLockInDate_Validating", null, e);
            Assert.Equal("3/15/2024", Text("txtAnticipatedLockInDate"));
            Set("txtAnticipatedLockInDate", "someday");
            Call(frm, "txtAnticipatedLockInDate_Validating", null, e);
            Assert.True(e.Cancel);

            // A fresh args object is needed because Cancel was set above. An invoice date that is
            // already formatted is left unchanged and not cancelled.
            e = new System.ComponentModel.CancelEventArgs();
            Set("txtInvoiceDate", "01152020");
            Call(frm, "txtInvoiceDate_Validating", Get<Control>(frm, "txtInvoiceDate"), e);
            Assert.Equal("1/15/2020", Text("txtInvoiceDate"));
            Set("txtInvoiceDate", "1/5/2020");
            Call(frm, "txtInvoiceDate_Validating", Get<Control>(frm, "txtInvoiceDate"), e);
            Assert.Equal("1/5/2020", Text("txtInvoiceDate"));
            Assert.False(e.Cancel);
        }

        [Fact]
        public void BestQuoteLifeExpectancyIsTheSelectedClaimants()
        {
            ComboBox combo = Get<ComboBox>(frm, "cmbClaimant");
            DataTable claimants = new DataTable();
            claimants.Columns.Add("contact_id", typeof(int));
            claimants.Columns.Add("Name");
            claimants.Columns.Add("life_expectancy", typeof(int));
            claimants.Rows.Add(7, "Ann", 81);
            claimants.Rows.Add(9, "Bob", 77);
            // The combo is given its own BindingContext so the DataTable binds while the form is
            // not shown. SelectedValue = 9 then selects Bob's row, whose life expectancy is 77.
            combo.BindingContext = new BindingContext();
            combo.DataSource = claimants;
            combo.ValueMember = "contact_id";
            combo.DisplayMember = "Name";
            combo.SelectedValue = 9;
            Assert.Equal(77, (int)Call(frm, "getSelectedAnnuitantLifeExpectancy"));
        }
    }
}
