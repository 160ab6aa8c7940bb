/*
 * Runs the contact windows against the shared MySQL database: search access by role, contact
 * points, related contacts, notes, tasks, new cases and document download. Each test logs in
 * through frmLogin.login first, then inserts contacts whose last name is a tag unique to the test
 * instance, so searches by that tag see only its own rows. Windows are driven by setting private
 * controls and invoking private handlers through reflection. Dispose closes every open form and
 * deletes the tagged contacts; rows in other tables are removed at the end of the test that made
 * them, tasks living in a second database.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GALVOMEX.Data;
using MySql.Data.MySqlClient;
using Xunit;

namespace GALVOMEX.Tests
{
    /// <summary>
    /// The contact screens against the shared database: each test makes its own contacts (last
    /// name unique to the test) and removes them afterwards.
    /// </summary>
    public class ContactTests : IDisposable
    {
        /// <summary>
        /// "Zc" plus the first eight hex digits of a new GUID; used as the last name of every
        /// contact this instance creates and as the search text.
        /// </summary>
        private readonly string tag = "Zc" + Guid.NewGuid().ToString("N").Substring(0, 8);

        public void Dispose()
        {
            // The list is copied before closing because closing a form removes it from
            // Application.OpenForms while the loop walks it.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Close();
            Sql("app_crdcom", "DELETE FROM ms_contact WHERE lname = @p0", tag);
        }

        private static object Sql(string db, string sql, params object[] args)
        {
            using (MySqlConnection con = new MySqlConnection("server=localhost;User Id=root;password=;database=" + db))
            {
                con.Open();
                MySqlCommand cmd = new MySqlCommand(sql, con);
                for (int i = 0; i < args.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, args[i]);
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>A contact with this test's last name; returns its id.</summary>
        private int contact(string firstName, string access, int groupId, int createdBy)
        {
            // The contact type id is read from the 'Attorney' CONTACT_TYPE lookup row by INSERT
            // ... SELECT, and LAST_INSERT_ID on the same connection returns the new contact id.
            return Convert.ToInt32(Sql("app_crdcom", "INSERT INTO ms_contact (fname, lname, contact_type_id, city, access, group_id, created_by) " +
                "SELECT @p0, @p1, lookup_id, 'Testville', @p2, @p3, @p4 FROM ms_lookup WHERE lookup_type = 'CONTACT_TYPE' AND lookup_value = 'Attorney'; " +
                "SELECT LAST_INSERT_ID();", firstName, tag, access, groupId, createdBy));
        }

        private static int lookupId(string type, string value)
        {
            // Resolves a lookup type and value to the id the combos and tables store.
            return Convert.ToInt32(Sql("app_crdcom", "SELECT lookup_id FROM ms_lookup WHERE lookup_type = @p0 AND lookup_value = @p1", type, value));
        }

        private static T Get<T>(object o, string name)
        {
            // Walks up from the runtime type because GetField does not return private fields
            // declared on base classes.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null)
                    return (T)f.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

        private static void Call(object o, string name, params object[] args)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                // DeclaredOnly searches one class at a time, so the most derived declaration of
                // the name is invoked first.
                MethodInfo m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (m != null)
                {
                    m.Invoke(o, args);
                    return;
                }
            }
            throw new MissingMethodException(name);
        }

        private static string[] column(DataGridView grid, string name)
        {
            // Reads one column by name as strings; null cell values become empty strings.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[name].Value)).ToArray();
        }

        [Fact]
        public void SearchShowsEachRoleTheContactsItsAccessRulesAllow()
        {
            // Six contacts span the access kinds: public, private to each creator, and
            // group-shared in groups 1 and 2.
            contact("Public", "PUBLIC", 1, 1);
            contact("AgentOwn", "PRIVATE", 1, 3);
            contact("AdminOwn", "PRIVATE", 1, 2);
            contact("Agent2Own", "PRIVATE", 2, 4);
            contact("GroupOne", "GROUP", 1, 1);
            contact("GroupTwo", "GROUP", 2, 4);
            var expected = new[] {
                new { user = "executive", password = "executive1", names = "AdminOwn,Agent2Own,AgentOwn,GroupOne,GroupTwo,Public" },
                new { user = "admin", password = "admin1", names = "AdminOwn,AgentOwn,GroupOne,Public" },
                new { user = "agent", password = "agent1", names = "AgentOwn,GroupOne,Public" },
                new { user = "agent2", password = "agent2", names = "Agent2Own,GroupTwo,Public" } };

            // Each login changes the current user before the search window is opened, so the same
            // rows give a different result for each role.
            foreach (var e in expected)
            {
                Assert.True(frmLogin.login(e.user, e.password) > 0);
                frmContactSearch search = new frmContactSearch();
                search.Show();
                Get<Control>(search, "txtSearchValue").Text = tag;
                Call(search, "btnContactSearch_Click_1", null, EventArgs.Empty);
                string[] names = column(Get<DataGridView>(search, "gridSearchContact"), "colName")
                    .Select(n => n.Replace(" " + tag, "")).OrderBy(n => n, StringComparer.Ordinal).ToArray();
                Assert.Equal(e.names, string.Join(",", names));
                search.Close();
            }
        }

        [Fact]
        public void ContactPointsAreAddedEditedAndDeleted()
        {
            frmLogin.login("agent", "agent1");
            int contactId = contact("Points", "PUBLIC", 1, 3);
            // The window is a dialog (its save closes it while still walking its rows), so each
            // step runs from its Shown event inside ShowDialog, as the contact window opens it.
            Action<frmContactPoint.contactPointType, Action<frmContactPoint, DataGridView>> modal = (type, steps) =>
            {
                // The window is configured before ShowDialog and closed by the Shown handler once
                // the steps run, so ShowDialog returns and the next step opens a fresh window.
                frmContactPoint f = new frmContactPoint { ContactId = contactId, setContactPointType = type };
                f.Shown += (s, e) => { steps(f, Get<DataGridView>(f, "gridContactPoint")); f.Close(); };
                f.ShowDialog();
            };

            foreach (var point in new[] { Tuple.Create(frmContactPoint.contactPointType.EMAIL, "first@" + tag + ".example"),
                                          Tuple.Create(frmContactPoint.contactPointType.FAX, "555-0100") })
            {
                modal(point.Item1, (f, grid) =>
                {
                    Call(f, "cmdAdd_Click", null, EventArgs.Empty);
                    // After Add the new entry is row 0, as the contact has no points of this type
                    // yet; cell 1 holds the value and cell 2 the primary tick.
                    grid.Rows[0].Cells[1].Value = point.Item2;
                    grid.Rows[0].Cells[2].Value = true;
                    Call(f, "cmdSave_Click", null, EventArgs.Empty);
                });
                object shown = null;
                // A second window reads back what the first saved, showing it came from the
                // database.
                modal(point.Item1, (f, grid) => shown = grid.Rows[0].Cells[1].Value);
                Assert.Equal(point.Item2, shown);
            }
            // Add, then Save with nothing typed: the edit the grid starts on the new row ends as Save
            // takes the focus, and no empty entry is stored.
            modal(frmContactPoint.contactPointType.FAX, (f, grid) =>
            {
                Call(f, "cmdAdd_Click", null, EventArgs.Empty);
                // Rows[1] is the blank row Add made below the saved fax; moving into it and ending
                // the edit before Save matches focus leaving the grid.
                grid.CurrentCell = grid.Rows[1].Cells[1];
                grid.EndEdit();
                Call(f, "cmdSave_Click", null, EventArgs.Empty);
            });

            modal(frmContactPoint.contactPointType.EMAIL, (f, grid) =>
            {
                grid.Rows[0].Cells[1].Value = "second@" + tag + ".example";
                Call(f, "cmdSave_Click", null, EventArgs.Empty);
            });
            // Opened again, the address and its primary tick show; moving through Primary and saving
            // without retyping (the grid's edit ends as Save takes the focus) keeps both.
            modal(frmContactPoint.contactPointType.EMAIL, (f, grid) =>
            {
                // FormattedValue is used because the checkbox cell shows the stored primary flag
                // as true.
                Assert.Equal(true, grid.Rows[0].Cells[2].FormattedValue);
                grid.CurrentCell = grid.Rows[0].Cells[2];
                grid.CurrentCell = grid.Rows[0].Cells[1];
                // Entering the value cell begins an edit holding the saved address, which the save
                // must keep.
                Assert.Equal("second@" + tag + ".example", grid.EditingControl.Text);
                grid.EndEdit();
                Call(f, "cmdSave_Click", null, EventArgs.Empty);
            });
            ContactPoints points = new ContactPoints();
            Assert.Equal("second@" + tag + ".example", points.getContactPointValue(contactId, ContactPoints.CotactPointType.EMAIL));
            // The primary tick is stored as "Y" on the email point.
            Assert.Equal("Y", points.getContactPointsByContactId(contactId).Rows.Cast<DataRow>().Single(r => r["lookup_value"].ToString() == "Email")["set_primary"]);
            Assert.Equal(string.Empty, points.getContactPointValue(contactId, ContactPoints.CotactPointType.PHONE));
            // Two points remain, one email and one fax; the empty fax entry added earlier was not
            // saved.
            Assert.Equal(2, points.getContactPointsByContactId(contactId).Rows.Count);

            foreach (DataRow row in points.getContactPointsByContactId(contactId).Rows)
                Assert.True(points.deleteContactPoint(Convert.ToInt32(row["contact_point_id"])));
            Assert.Equal(0, points.getContactPointsByContactId(contactId).Rows.Count);
        }

        [Fact]
        public void CaseContactSearchShowsAnAgentTheContactsOfItsGroup()
        {
            frmLogin.login("agent", "agent1");
            contact("GroupOne", "GROUP", 1, 1);
            // This contact is group-shared but its group is set to NULL just below, so it belongs
            // to no group.
            int noGroup = contact("NoGroup", "GROUP", 1, 1);
            Sql("app_crdcom", "UPDATE ms_contact SET group_id = NULL WHERE contact_id = @p0", noGroup);

            frmCaseContactAdd add = new frmCaseContactAdd();
            add.Show();
            Get<Control>(add, "txtSearchValue").Text = tag;
            Call(add, "cmdSearchContact_Click", null, EventArgs.Empty);
            // Only the contact in the agent's group is listed; the one with no group is not.
            Assert.Equal(new[] { "GroupOne" }, column(Get<DataGridView>(add, "gridSearchContact"), "colName").Select(n => n.Replace(" " + tag, "")));
        }

        [Fact]
        public void AnAssistantChosenInTheSearchIsLinkedAndShownOnTheContact()
        {
            frmLogin.login("agent", "agent1");
            int contactId = contact("Boss", "PUBLIC", 1, 3);
            // The helper's first name also carries the tag so the search finds exactly this
            // contact.
            contact("Helper" + tag, "PUBLIC", 1, 3);

            frmContactRelationshipAdd add = new frmContactRelationshipAdd { contactId = contactId, relationShipId = lookupId("CONTACT_RELATIONSHIP", "Assistant") };
            add.Show();
            Get<Control>(add, "txtSearchValue").Text = "Helper" + tag;
            Call(add, "kryptonButton1_Click", null, EventArgs.Empty);
            DataGridView grid = Get<DataGridView>(add, "gridSearchContact");
            Assert.Equal(1, grid.Rows.Count);
            // Clicking the select cell of row 0 links the chosen contact to the boss with the
            // Assistant relationship.
            Call(add, "gridSearchContact_CellClick", null, new DataGridViewCellEventArgs(grid.Columns["colSelect"].Index, 0));

            frmContactDetails details = new frmContactDetails { ContactId = contactId, ContactName = "Boss " + tag };
            details.Show();
            DataGridView assistants = Get<DataGridView>(details, "gridAssistants");
            // Displayed names are first plus last name, so the helper shows as its tagged first
            // name followed by the tag.
            Assert.Equal(new[] { "Helper" + tag + " " + tag }, column(assistants, "name"));
            Assert.Equal(new[] { "Assistant" }, column(assistants, "relationship"));
            // The relationship row is removed by hand because Dispose only deletes contacts.
            Sql("app_crdcom", "DELETE FROM ms_contact_relationship WHERE contact_id = @p0", contactId);
        }

        [Fact]
        public void AContactNoteIsAddedThenEdited()
        {
            frmLogin.login("agent", "agent1");
            int contactId = contact("Noted", "PUBLIC", 1, 3);

            // Insert mode with NoteFor Contact ties the note to this contact rather than to a
            // case.
            frmNotes add = new frmNotes { saveMode = frmNotes.notesSaveMode.Insert, NoteFor = frmNotes.noteFor.Contact, contactId = contactId };
            add.Show();
            Get<ComboBox>(add, "cmbNoteType").SelectedValue = lookupId("NOTE_TYPE", "Phone Call");
            Get<Control>(add, "txtSubject").Text = "Called";
            Get<Control>(add, "txtDescription").Text = "Left a message.";
            Call(add, "cmdSave_Click", null, EventArgs.Empty);
            // A successful save sets DialogResult to OK.
            Assert.Equal(DialogResult.OK, add.DialogResult);

            DataRow note = new Notes().getNotesByContactId(contactId).Rows.Cast<DataRow>().Single();
            Assert.Equal("Phone Call", note["note_type"]);
            Assert.Equal("CONTACT", note["note_for"]);
            // created_by_name is the name of the user logged in for this test.
            Assert.Equal("Alice Agent", note["created_by_name"]);

            // Update mode loads the note by id alone; the assertions below show the saved subject
            // and type came back.
            frmNotes edit = new frmNotes { saveMode = frmNotes.notesSaveMode.Update, NoteId = Convert.ToInt32(note["note_id"]) };
            edit.Show();
            Assert.Equal("Called", Get<Control>(edit, "txtSubject").Text);
            Assert.Equal("Phone Call", Get<ComboBox>(edit, "cmbNoteType").Text);
            Get<Control>(edit, "txtDescription").Text = "Spoke to him.";
            Call(edit, "cmdSave_Click", null, EventArgs.Empty);
            Assert.Equal(DialogResult.OK, edit.DialogResult);
            Assert.Equal("Spoke to him.", new Notes().getNotesByContactId(contactId).Rows.Cast<DataRow>().Single()["note_desc"]);
            // Notes are deleted here since Dispose clears only contacts.
            Sql("app_crdcom", "DELETE FROM ms_notes WHERE contact_id = @p0", contactId);
        }

        /// <summary>
        /// Fills the fields a task window needs before saving; type and status are chosen by lookup
        /// id.
        /// </summary>
        private static void fillTask(frmCaseTask task, string name, string status)
        {
            Get<Control>(task, "txtTaskName").Text = name;
            Get<Control>(task, "txtDescription").Text = "About " + name;
            Get<ComboBox>(task, "cmbTaskType").SelectedValue = lookupId("TASK_TYPE", "Call");
            Get<ComboBox>(task, "cmbStatus").SelectedValue = lookupId("TASK_STATUS", status);
        }

        [Fact]
        public void AContactTaskIsAddedThenCompleted()
        {
            frmLogin.login("agent", "agent1");
            int contactId = contact("Tasked", "PUBLIC", 1, 3);

            // Without a taskId the window creates a new task on save.
            frmContactTask add = new frmContactTask { contactId = contactId };
            add.Show();
            fillTask(add, "Call " + tag, "Open");
            Call(add, "cmdSave_Click", null, EventArgs.Empty);
            Assert.Equal(DialogResult.OK, add.DialogResult);

            DataRow task = new Tasks().getTaskByContactId(contactId).Rows.Cast<DataRow>().Single();
            Assert.Equal("Call", task["taskType"]);
            Assert.Equal("Alice Agent", task["assignedTo"]);
            // A contact task has no case, and its completion date stays the zero datetime until it
            // is completed.
            Assert.Equal(DBNull.Value, task["case_id"]);
            Assert.Equal("0000-00-00 00:00:00", task["task_completion_date"]);

            // Setting taskId opens the window on the existing task for editing.
            frmContactTask edit = new frmContactTask { contactId = contactId, taskId = Convert.ToInt32(task["task_id"]) };
            edit.Show();
            Assert.Equal("Call " + tag, Get<Control>(edit, "txtTaskName").Text);
            Assert.Equal("Open", Get<ComboBox>(edit, "cmbStatus").Text);
            Get<ComboBox>(edit, "cmbStatus").SelectedValue = lookupId("TASK_STATUS", "Completed");
            Get<NumericUpDown>(edit, "nudPercent").Value = 100;
            Get<CheckBox>(edit, "chkCompleted").Checked = true;
            Call(edit, "cmdSave_Click", null, EventArgs.Empty);
            Assert.Equal(DialogResult.OK, edit.DialogResult);

            task = new Tasks().getTaskByContactId(contactId).Rows.Cast<DataRow>().Single();
            Assert.Equal("Completed", task["taskStatus"]);
            Assert.Equal(100, Convert.ToInt32(task["percentage_complete"]));
            // Completing the task writes a real completion date.
            Assert.NotEqual("0000-00-00 00:00:00", task["task_completion_date"]);
            // Tasks live in a second database, so cleanup targets it.
            Sql("app_UADData", "DELETE FROM ws_tasks WHERE contact_id = @p0", contactId);
        }

        [Fact]
        public void ACaseTaskBelongsToTheCaseAndOneOfItsContacts()
        {
            frmLogin.login("agent", "agent1");
            int contactId = contact("CaseContact", "PUBLIC", 1, 3);
            // The case number is one more than the largest present, so it does not clash with
            // existing cases.
            int caseId = Convert.ToInt32(Sql("app_crdcom", "INSERT INTO ms_cases (case_number, case_name, filing_date, creation_date) " +
                "SELECT IFNULL(MAX(case_number), 0) + 1, @p0, CURDATE(), NOW() FROM ms_cases; SELECT LAST_INSERT_ID();", tag));
            // Linking the contact as primary lets the task window offer it as the default contact.
            Sql("app_crdcom", "INSERT INTO ms_case_contact (case_id, contact_id, primary_flag) VALUES (@p0, @p1, 'Y')", caseId, contactId);
            try
            {
                frmCaseTask add = new frmCaseTask { caseId = caseId };
                add.Show();
                Assert.Equal(contactId, Get<ComboBox>(add, "cmbContact").SelectedValue);
                fillTask(add, "Case call " + tag, "Open");
                Call(add, "cmdSave_Click", null, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, add.DialogResult);

                DataRow task = new Tasks().getTaskByCaseId(caseId).Rows.Cast<DataRow>().Single();
                Assert.Equal(contactId, Convert.ToInt32(task["contact_id"]));
                Assert.Equal(tag, task["caseName"]);
                // A case task is listed under its case only; the contact's own task list stays
                // empty.
                Assert.Empty(new Tasks().getTaskByContactId(contactId).Rows.Cast<DataRow>());
            }
            finally
            {
                Sql("app_UADData", "DELETE FROM ws_tasks WHERE case_id = @p0", caseId);
                Sql("app_crdcom", "DELETE FROM ms_case_contact WHERE case_id = @p0; DELETE FROM ms_cases WHERE case_id = @p0", caseId);
            }
        }

        [Fact]
        public void ANewCaseFromTheContactWindowHasTheContactAsItsPrimary()
        {
            // Created before the admin login with creator 2.
            int contactId = contact("Primary", "PUBLIC", 1, 2);
            frmLogin.login("admin", "admin1");
            frmMain main = new frmMain();
            main.Show();
            // Making the main window the MDI parent lets New Case open the case window as its
            // child, found below among MdiChildren.
            frmContactDetails details = new frmContactDetails { ContactId = contactId, ContactName = "Primary " + tag, MdiParent = main };
            details.Show();
            Call(details, "cmdNewCase_Click", null, EventArgs.Empty);

            frmCases frm = main.MdiChildren.OfType<frmCases>().Single();
            Get<Control>(frm, "txtCaseShortName").Text = "Case " + tag;
            // Index 1 picks an entry in each required combo so the save is accepted.
            foreach (string combo in new[] { "cmbStatus", "cmbStage", "cmbCaseType", "cmbCaseSource", "cmbCaseOwner", "cmbPriority" })
                Get<ComboBox>(frm, combo).SelectedIndex = 1;
            Call(frm, "cmdSaveCase_Click", null, EventArgs.Empty);

            // The new case has the contact as its single case contact, flagged primary.
            DataRow primary = new Cases().getCaseContact(frm.caseId).Rows.Cast<DataRow>().Single();
            Assert.Equal(contactId, Convert.ToInt32(primary["contact_id"]));
            Assert.Equal("Y", primary["primary_flag"]);
            // deleteCase also serves as cleanup for the case.
            Assert.True(new Cases().deleteCase(frm.caseId));
        }

        [Fact]
        public void AContactDocumentDownloadsFromTheFtpServer()
        {
            frmLogin.login("agent", "agent1");
            string local = Path.Combine(Path.GetTempPath(), "Broker Agreement.txt");
            // The local file is deleted first so the text read below can only come from this
            // download.
            File.Delete(local);

            // Contact 1 is an existing contact whose document row is already present; this test
            // inserts nothing.
            frmContactDetails details = new frmContactDetails { ContactId = 1, ContactName = "Robert Sterling" };
            details.Show();
            DataGridView documents = Get<DataGridView>(details, "gridDocuments");
            // The row is picked by its stored file name; double-clicking saves it into the temp
            // folder under the name checked below.
            documents.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["hidden_document_name"].Value == "broker_agreement_1.txt").Selected = true;
            Call(details, "gridDocuments_DoubleClick", null, EventArgs.Empty);

            Assert.Equal("Broker agreement between GALVOMEX and Robert Sterling.\n", File.ReadAllText(local));
        }
    }
}
