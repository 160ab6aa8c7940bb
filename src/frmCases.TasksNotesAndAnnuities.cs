/*
 * Runs the case form's tabs for contacts, admit stays, tasks, notes, claimants, annuities and
 * co-brokers. Most actions open a modal child form (admit, task, note, claimant or annuity) and
 * then reload that tab's grid from the matching GALVOMEX.Data class. The handlers share the form's
 * caseId and sMode: actions that need a stored case are refused while the case is new, except
 * adding contacts, which can be staged in the grid before the first save. The annuity grid is
 * filtered by the contact_id selected in cmbClaimant, and the best-quote report is built from
 * whatever that grid currently holds.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using GALVOMEX.Reports;

namespace GALVOMEX
{
    public partial class frmCases : Form
    {
        /// <summary>
        /// Checks the required case fields in a fixed order and stops at the first gap. It shows an
        /// error box, focuses the offending control and returns false. The name check, the combo
        /// checks and the primary-contact check run in that order, so only one problem is reported
        /// per call.
        /// </summary>
        private bool validateForm()
        {
            // Every failing branch returns false directly, so reaching the final return means all
            // checks passed and toReturn is still true.
            bool toReturn = true;

            // Unlike the combo checks below, a blank case name gets a message and focus but no
            // errorProvider mark.
            if (txtCaseShortName.Text == string.Empty)
            {
                ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show("Please insert case name.", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtCaseShortName.Focus(); return false;
            }
            else if (cmbStatus.Text == string.Empty)
            {
                ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show("Please select case status.", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                errorProvider1.SetError(cmbStatus, "Please select case status.");
                cmbStatus.Focus();
                return false;
            }
            else if (cmbStage.Text == string.Empty)
            {
                ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show("Please select case stage.", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                errorProvider1.SetError(cmbStage, "Please select case stage.");
                cmbStage.Focus();
                return false;
            }
            else if(cmbCaseType.Text == string.Empty)
            {
                ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show("Please select case type.", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                errorProvider1.SetError(cmbCaseType, "Please select case type.");
                cmbCaseType.Focus();
                return false;
            }
            else if (cmbCaseSource.Text == string.Empty)
            {
                ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show("Please select case source.", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                errorProvider1.SetError(cmbCaseSource, "Please select case source.");
                cmbCaseSource.Focus();
                return false;
            }
            else if (cmbCaseOwner.Text == string.Empty)
            {
                ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show("Please select case owner.", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                errorProvider1.SetError(cmbCaseOwner, "Please select case owner.");
                cmbCaseOwner.Focus();
                return false;
            }
            else if (getPrimaryContactId() == 0)
            {
                // A primary contact id of 0 from getPrimaryContactId is treated as "no primary
                // contact chosen".
                ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show("Please add a primary contact", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }

            return toReturn;
        }

        /// <summary>
        /// Adds a contact to the case. A saved case stores the link at once and reloads the grid. A
        /// new case only stages the row in gridCaseContacts, together with its email, phone and a
        /// role drop-down, so the contacts exist before the case is saved.
        /// </summary>
        private void cmdAddContact_Click(object sender, EventArgs e)
        {
            // Adding is allowed when editing an existing case or while the contacts grid is empty.
            // On a new case this means only the first contact can be added before saving.
            if (sMode == frmCases.SaveMode.Update || gridCaseContacts.Rows.Count == 0)
            {
                frmCaseContactAdd caseContactAdd = new frmCaseContactAdd();
                int contactId = 0; string contactName = ""; string contactType = "";

                // If the dialog is not closed with OK, contactId, contactName and contactType keep
                // their initial 0 and empty values.
                caseContactAdd.ShowDialog();
                if (caseContactAdd.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    contactId = caseContactAdd.contactId;
                    contactName = caseContactAdd.contactName;
                    contactType = caseContactAdd.contactType;
                }

                bool isExist = false;
                // Column 0 holds the contact id. Convert.ToInt32 turns a null cell into 0, so a
                // row without an id compares as contact 0.
                foreach (DataGridViewRow gRow in gridCaseContacts.Rows)
                {
                    if (Convert.ToInt32(gRow.Cells[0].Value) == contactId)
                    {
                        isExist = true;
                        break;
                    }
                }

                if (isExist)
                {
                    ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show("This contact already exist.", "Case Contact", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // With a stored case the link is written with false as its third argument, and
                    // the grid is rebuilt from the database rather than edited in place.
                    if (caseId > 0)
                    {
                        GALVOMEX.Data.Cases caseData = new GALVOMEX.Data.Cases();
                        caseData.insertCaseContact(caseId, contactId, false);
                        fillCaseContacts(false);
                    }
                    else if (contactId > 0)
                    {
                        // get case role
                        DataTable roleTable = new DataTable(); 
                        GALVOMEX.Data.BRILETECLookup briletecLookup = new Data.BRILETECLookup(); 
                        
                        // Case roles come from the lookup values of type CASE_ROLE. Each staged
                        // row's role cell is bound to this table below.
                        roleTable = briletecLookup.getLookupValuesByType("CASE_ROLE");

                        // Rows.Add appends at the end, so Rows.Count - 1 addresses the row just
                        // added in each of the following assignments.
                        gridCaseContacts.Rows.Add();

                        gridCaseContacts.Rows[gridCaseContacts.Rows.Count - 1].Cells["contactId"].Value = contactId;
                        gridCaseContacts.Rows[gridCaseContacts.Rows.Count - 1].Cells["colContactName"].Value = contactName;
                        gridCaseContacts.Rows[gridCaseContacts.Rows.Count - 1].Cells["colContactType"].Value = contactType;
                        // When the staged row is the only one in the grid, it is marked primary in
                        // both columns: colPrimary as 1 and colIsPrimary as "Y". This is what
                        // later lets getPrimaryContactId find a primary contact during validation.
                        if (gridCaseContacts.Rows.Count == 1)
                        {
                            gridCaseContacts.Rows[gridCaseContacts.Rows.Count - 1].Cells["colPrimary"].Value = 1;
                            gridCaseContacts.Rows[gridCaseContacts.Rows.Count - 1].Cells["colIsPrimary"].Value = "Y";
                        }

                        // Email and phone are looked up separately for the contact and copied into
                        // the row as plain values.
                        GALVOMEX.Data.ContactPoints contPoint = new Data.ContactPoints();
                        gridCaseContacts.Rows[gridCaseContacts.Rows.Count - 1].Cells["colEmail"].Value = contPoint.getContactPointValue(contactId, GALVOMEX.Data.ContactPoints.CotactPointType.EMAIL);
                        gridCaseContacts.Rows[gridCaseContacts.Rows.Count - 1].Cells["colPhone"].Value = contPoint.getContactPointValue(contactId, GALVOMEX.Data.ContactPoints.CotactPointType.PHONE);
                        
                        // case role
                        DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)gridCaseContacts.Rows[gridCaseContacts.Rows.Count - 1].Cells["colCaseRole"];
                        // The role list is bound on this one cell, with lookup_id as the stored
                        // value and lookup_value as the shown text.
                        cell.DataSource = roleTable;
                        cell.ValueMember = "lookup_id"; 
                        cell.DisplayMember = "lookup_value";
                    }
                }
            }
            else
            {
                // Reached on a new case once a contact is already in the grid.
                ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show("Please save the case first.", "NEW CASE"
                    , MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void gridCaseContacts_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            
        }

        /// <summary>
        /// When the cell being edited is in column 6, hooks the combo box editor so that a
        /// committed selection can update the contact's case role.
        /// </summary>
        private void gridCaseContacts_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (gridCaseContacts.CurrentCell.ColumnIndex == 6) //Desired Column
            {
                ComboBox cb = e.Control as ComboBox;
                if (cb != null)
                {
                    // DataGridView reuses its editing control between edits. Removing the handler
                    // before adding it keeps it attached once, so one selection does not fire
                    // ComboBox_SelectionChangeCommitted several times.
                    cb.SelectionChangeCommitted -= new EventHandler(ComboBox_SelectionChangeCommitted);
                    cb.SelectionChangeCommitted += new EventHandler(ComboBox_SelectionChangeCommitted);
                }
            }
        }

        /// <summary>
        /// Handles a role picked in a contact row of a saved case. If the new role id differs from
        /// the current one in cell 8, the user is asked to confirm. Yes saves the role and reloads
        /// the grid; No reloads the grid, which puts the shown role back to the stored value.
        /// </summary>
        private void ComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            if (cb.SelectedValue != null)
            {
                // While the list binding is still settling, SelectedValue can be the row object
                // itself rather than lookup_id. Its text is then the type name, and such values
                // are ignored. Unsaved cases are skipped, because their roles are only held in the
                // grid.
                if (cb.SelectedValue.ToString() != "System.Data.DataRowView" && caseId > 0)
                {
                    // Cell 8 holds the row's current role id. A null or blank value counts as 0,
                    // so for example a first role choice of 3 compares 3 against 0 and is treated
                    // as a change.
                    int toCompare = (gridCaseContacts.CurrentCell.OwningRow.Cells[8].Value != null && gridCaseContacts.CurrentCell.OwningRow.Cells[8].Value.ToString() != string.Empty) ? Convert.ToInt32(gridCaseContacts.CurrentCell.OwningRow.Cells[8].Value) : 0;
                    
                    // Picking the role the row already has does nothing, so no prompt or reload
                    // happens.
                    if (Convert.ToInt32(cb.SelectedValue) != toCompare)
                    {
                        // Cell 4 supplies the contact name shown in the prompt. Button2 makes No
                        // the default answer.
                        DialogResult diaRes = MessageBox.Show(
                        "This will change the case role for " + gridCaseContacts.CurrentCell.OwningRow.Cells[4].Value.ToString() + " to " + cb.Text + ".\n Do you want to continue?", "Edit Case Role",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                        if (diaRes == DialogResult.Yes)
                        {
                            GALVOMEX.Data.Cases caseData = new GALVOMEX.Data.Cases();
                            // The update is keyed by the case, the contact id from cell 0 and the
                            // new lookup_id, after which the grid is rebuilt from stored data.
                            bool isSave = caseData.upateCaseContactRole(caseId, Convert.ToInt32(gridCaseContacts.CurrentCell.OwningRow.Cells[0].Value), Convert.ToInt32(cb.SelectedValue));
                            fillCaseContacts(false);
                        }
                        else
                        {
                            // refresh grid
                            fillCaseContacts(true);
                        }
                    }
                }
            }
        }

        private void gridCaseContacts_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            
        }

        /// <summary>
        /// Rebuilds gridAdmitData from the admit records of the current case. Each row's total is
        /// days times daily rate, and the grand total is shown in lblAdmitAmount as currency.
        /// </summary>
        private void showAdmitDetails()
        {
            if (caseId > 0)
            {
                GALVOMEX.Data.AdmitDetails admitData = new Data.AdmitDetails();
                DataTable admitDataTable = admitData.getAdmitDetailsByCaseId(caseId);

                // counter tracks the index of the row just added. Because the grid is cleared
                // first, it also ends up as the number of rows filled.
                int counter = 0;
                Int32 totaAmountAdmit = 0;

                // Clearing before filling keeps a reload, such as after an edit or delete, from
                // duplicating rows.
                gridAdmitData.Rows.Clear();

                try
                {
                    if (admitDataTable != null)
                    {
                        int days;
                        int dailyRate;
                        int admitLump = 0; 
                        foreach (DataRow dr in admitDataTable.Rows)
                        {
                            // Rows.Add(1) appends one empty row, which lands at index counter.
                            gridAdmitData.Rows.Add(1);
                            gridAdmitData.Rows[counter].Cells["colAdmitId"].Value = dr["id"].ToString();
                            gridAdmitData.Rows[counter].Cells["colAdmitDesc"].Value = dr["admit_desc"].ToString();
                            gridAdmitData.Rows[counter].Cells["colAdmitDate"].Value = dr["admit_date"].ToString();
                            gridAdmitData.Rows[counter].Cells["colDischargeDate"].Value = dr["discharge_date"].ToString();
                            gridAdmitData.Rows[counter].Cells["colAdmitDays"].Value = dr["days"].ToString();
                            // A daily_rates value that is not a whole number throws here. The
                            // catch below then ends the loop, and the rows added so far stay in
                            // the grid.
                            gridAdmitData.Rows[counter].Cells["colAdmitDailyRate"].Value = Convert.ToInt32(dr["daily_rates"].ToString());
                            // Reset per row so a row that skips the calculation shows 0 instead of
                            // the previous row's total.
                            admitLump = 0;
                            if (dr["days"] != null && dr["daily_rates"] != null)
                            {
                                // A failed parse leaves 0, so that row adds nothing. For example,
                                // days "3" and daily_rates "150" give a row total of 450, and
                                // three such rows give a total of 1350.
                                Int32.TryParse(dr["days"].ToString().Trim(), out days);
                                Int32.TryParse(dr["daily_rates"].ToString().Trim(), out dailyRate);
                                admitLump = days * dailyRate;
                                totaAmountAdmit += admitLump;
                            }

                            gridAdmitData.Rows[counter].Cells["colRowTotal"].Value = admitLump;

                            counter++;

                        }
                    }

                    
                }
                catch (Exception ex)
                {
                    // Any error while filling shows its message. The total label is then still
                    // updated from the rows and amounts gathered before the failure.
                    MessageBox.Show(ex.Message);
                }


                // With a saved case but no admit rows, the label is left exactly as it was before
                // this call.
                if (counter > 0)
                {
                    lblAdmitAmount.Visible = true;
                    lblAdmitAmount.Text = "Total Admit Amount: " + totaAmountAdmit.ToString("c");
                }
            }
            else
            {
                // For an unsaved case the admit total label is hidden and emptied.
                lblAdmitAmount.Visible = false;
                lblAdmitAmount.Text = "";
            }
        }

        /// <summary>
        /// Starts a new admit record, but only for a case that already has an id.
        /// </summary>
        private void btnAddAdmitData_Click(object sender, EventArgs e)
        {
            if (caseId <= 0)
            {
                ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show("Please save the case first.", "SAVE CASE", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // An admit id of 0 opens the admit dialog for a new record.
            openAdmitDetails(0);
        }

        /// <summary>
        /// Dispatches clicks on the admit grid by column name: the edit column opens that admit in
        /// the dialog, and the delete column removes it after confirmation.
        /// </summary>
        private void gridAdmitData_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex of -1 is a click on the column header and is ignored.
            if (gridAdmitData.Rows.Count > 0 && e.RowIndex >= 0)
            {
                // The id is read before the switch, so clicks on any column of a data row convert
                // colAdmitId. Only the edit and delete columns act on it.
                int admitId = Convert.ToInt32(gridAdmitData.Rows[e.RowIndex].Cells["colAdmitId"].Value);
                switch (gridAdmitData.Columns[e.ColumnIndex].Name)
                {
                    case "colAdmitEdit":
                        openAdmitDetails(admitId);
                        break;
                    case "colAdmitDelete":
                        // No is the default button, so pressing Enter does not delete the record.
                        DialogResult dr = ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show("This will delete the record permanently.\n Do you want to continue?", "Delete Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        if (dr == DialogResult.Yes)
                        {
                            GALVOMEX.Data.AdmitDetails admitData = new Data.AdmitDetails();
                            // The record is deleted in storage first, then the grid and total are
                            // rebuilt from what remains.
                            admitData.deleteAdmitDetails(admitId);
                            showAdmitDetails();
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Opens the admit-details dialog for a new admit (0) or an existing one, and reloads the
        /// grid and total after a save.
        /// </summary>
        private void openAdmitDetails(int admitId)
        {
            // caseId and admitId must be set before ShowDialog, because the dialog is modal and
            // reads them once it is shown.
            frmAdmitDetails admitForm = new frmAdmitDetails();
            admitForm.caseId = caseId;
            admitForm.admitId = admitId;
            // A cancelled dialog leaves the grid and total untouched.
            if (admitForm.ShowDialog() == DialogResult.OK)
            {
                showAdmitDetails();
            }
        }

        /// <summary>
        /// Opens the task dialog for a new task on a saved case. The task list is reloaded after
        /// the dialog closes, whatever its result.
        /// </summary>
        private void cmdNewTask_Click(object sender, EventArgs e)
        {
            if (sMode == SaveMode.Insert)
            {
                ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show("Please save the case first.", "SAVE CASE", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else
            {
                GALVOMEX.frmCaseTask caseTask = new frmCaseTask();
                caseTask.caseId = this.caseId;
                caseTask.ShowDialog();

                // Reloaded unconditionally, because the dialog result is not checked.
                showCaseTasks();
            }
        }

        /// <summary>
        /// Binds gridTasks to the case's tasks and blanks end dates that hold the all-zero date
        /// text, so tasks without an end date show an empty cell.
        /// </summary>
        private void showCaseTasks()
        {
            GALVOMEX.Data.Tasks taskData = new Data.Tasks();
            DataTable taskTable = taskData.getTaskByCaseId(caseId);

            gridTasks.DataSource = taskTable;

            // This runs after binding, so the cells changed are those of the grid's bound rows.
            foreach (DataGridViewRow row in gridTasks.Rows)
            {
                if (row.Cells["colTaskEndDate"].Value.ToString() == "0000-00-00 00:00:00")
                {
                    row.Cells["colTaskEndDate"].Value = "";
                }
            }
        }

        /// <summary>
        /// Colours a cell's text red when its row's colPriority is exactly "High". This runs for
        /// every cell painted, so the whole row turns red.
        /// </summary>
        private void gridTasks_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (gridTasks.Rows[e.RowIndex].Cells["colPriority"].Value != null)
            {
                if (gridTasks.Rows[e.RowIndex].Cells["colPriority"].Value.ToString() == "High")
                {
                    e.CellStyle.ForeColor = Color.Red;
                }
            }
        }

        /// <summary>
        /// Shows a hand cursor only over the view column. Row-header positions with ColumnIndex -1
        /// leave the cursor as it is.
        /// </summary>
        private void gridTasks_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex >= 0)
            {
                if (gridTasks.Columns[e.ColumnIndex].Name == "colTaskView")
                {
                    gridTasks.Cursor = Cursors.Hand;
                }
                else
                {
                    gridTasks.Cursor = Cursors.Default;
                }
            }
        }

        private void gridTasks_MouseClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Enter on the first selected task opens it in the task dialog, then reloads the list.
        /// </summary>
        private void gridTasks_KeyUp(object sender, KeyEventArgs e)
        {
            if (gridTasks.Rows.Count > 0)
            {
                if (e.KeyData == Keys.Return)
                {
                    if (gridTasks.SelectedRows.Count > 0)
                    {
                        GALVOMEX.frmCaseTask taskForm = new frmCaseTask();
                        Int32 miInt;
                        // If colTaskId does not parse, miInt is 0 and the dialog still opens with
                        // taskId 0.
                        Int32.TryParse(gridTasks.SelectedRows[0].Cells["colTaskId"].Value.ToString(), out miInt);

                        taskForm.caseId = caseId;
                        taskForm.taskId = miInt;
                        taskForm.ShowDialog();

                        showCaseTasks();
                    }
                }
            }
        }

        /// <summary>
        /// A click in the view column of a data row opens that task in the task dialog, then
        /// reloads the task list.
        /// </summary>
        private void gridTasks_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (gridTasks.Rows.Count > 0)
            {
                switch (gridTasks.Columns[e.ColumnIndex].Name)
                {
                    case "colTaskView":
                        // Header clicks arrive with RowIndex -1 and are skipped.
                        if (e.RowIndex >= 0)
                        {
                            GALVOMEX.frmCaseTask taskForm = new frmCaseTask();
                            Int32 miInt;
                            Int32.TryParse(gridTasks.Rows[e.RowIndex].Cells["colTaskId"].Value.ToString(), out miInt);

                            taskForm.caseId = caseId;
                            taskForm.taskId = miInt;
                            taskForm.ShowDialog();

                            showCaseTasks();
                        }
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Rebinds gridNotes to the current case's notes on every call, replacing the previous
        /// binding.
        /// </summary>
        private void fillGridNotes()
        {
            GALVOMEX.Data.Notes notesData = new GALVOMEX.Data.Notes();
            DataTable notesTable = notesData.getNotesByCaseId(caseId);

            gridNotes.DataSource = notesTable;
        }

        /// <summary>
        /// Opens an insert-mode note dialog tied to the case when editing a saved case, then
        /// reloads the notes.
        /// </summary>
        private void cmdNewNote_Click(object sender, EventArgs e)
        {
            if (sMode == SaveMode.Insert)
            {
                ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show("Please save the case first.", "SAVE CASE", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else if(sMode == SaveMode.Update)
            {
                frmNotes notes = new frmNotes();
                notes.saveMode = frmNotes.notesSaveMode.Insert;
                notes.NoteFor = frmNotes.noteFor.Case;
                notes.caseId = caseId;
                notes.ShowDialog();

                fillGridNotes();
            }
            else
            {
                // Any mode other than Insert or Update also refuses, but uses the standard message
                // box.
                MessageBox.Show("Please save the case first.", "Cases", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void gridNotes_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex >= 0)
            {
                if (gridNotes.Columns[e.ColumnIndex].Name == "colViewNotes")
                {
                    gridNotes.Cursor = Cursors.Hand;
                }
                else
                {
                    gridNotes.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Enter on the first selected note opens it for update, then reloads the notes.
        /// </summary>
        private void gridNotes_KeyDown(object sender, KeyEventArgs e)
        {
            if (gridNotes.Rows.Count > 0)
            {
                if (e.KeyData == Keys.Return)
                {
                    if (gridNotes.SelectedRows.Count > 0)
                    {
                        GALVOMEX.frmNotes noteForm = new frmNotes();
                        Int32 miInt;
                        Int32.TryParse(gridNotes.SelectedRows[0].Cells["colCaseNoteId"].Value.ToString(), out miInt);

                        // A note id of 0, whether stored or from a failed parse, opens nothing.
                        if (miInt != 0)
                        {
                            noteForm.saveMode = frmNotes.notesSaveMode.Update;
                            noteForm.NoteId = Convert.ToInt32(miInt);
                            noteForm.caseId = caseId;
                            noteForm.ShowDialog();

                            fillGridNotes();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A click in the view column of a data row opens that note for update, as the Enter key
        /// does.
        /// </summary>
        private void gridNotes_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (gridNotes.Rows.Count > 0)
            {
                switch (gridNotes.Columns[e.ColumnIndex].Name)
                {
                    case "colViewNotes":
                        if (e.RowIndex >= 0)
                        {
                            GALVOMEX.frmNotes noteForm = new frmNotes();
                            Int32 miInt;
                            Int32.TryParse(gridNotes.Rows[e.RowIndex].Cells["colCaseNoteId"].Value.ToString(), out miInt);

                            if (miInt != 0)
                            {
                                noteForm.saveMode = frmNotes.notesSaveMode.Update;
                                noteForm.NoteId = Convert.ToInt32(miInt);
                                noteForm.caseId = caseId;
                                noteForm.ShowDialog();

                                fillGridNotes();
                            }
                        }
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Opens the claimant dialog in insert mode for a saved case. Afterwards it refreshes both
        /// the annuitant grid and the claimant combo that filters annuities.
        /// </summary>
        private void cmdAddClaimant_Click(object sender, EventArgs e)
        {
            if (sMode == SaveMode.Insert)
            {
                ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show("Please save the case first.", "SAVE CASE", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else
            {
                // Besides the mode, a positive caseId is required. An Update-mode form without an
                // id gets the standard message box instead.
                if (caseId > 0)
                {
                    frmClaimant claimant = new frmClaimant();
                    claimant.saveMode = frmClaimant.annuitantSaveMode.Insert;
                    claimant.caseId = caseId;
                    claimant.ShowDialog();

                    // The combo is refilled too, so a newly added claimant can be picked for the
                    // annuity list.
                    showAnnuitantList();
                    fillAnnuitantCombo();
                }
                else
                {
                    MessageBox.Show("Please save the case first.", "SAVE CASE", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                
            }
        }

        /// <summary>
        /// Binds gridAnnuitant to the case's annuitants. A null result or an unsaved case keeps
        /// whatever the grid already shows.
        /// </summary>
        private void showAnnuitantList()
        {
            if (caseId > 0)
            {
                GALVOMEX.Data.Annuitant annuitantData = new Data.Annuitant();
                DataTable annuitantTable = annuitantData.getAnnuitantListByCaseId(caseId);

                if (annuitantTable != null)
                {
                    gridAnnuitant.DataSource = annuitantTable;
                }
            }
        }

        /// <summary>
        /// Hand cursor only over the view column, with the same rule as the task and note grids.
        /// </summary>
        private void gridAnnuitant_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex >= 0)
            {
                if (gridAnnuitant.Columns[e.ColumnIndex].Name == "colViewAnnuitant")
                {
                    gridAnnuitant.Cursor = Cursors.Hand;
                }
                else
                {
                    gridAnnuitant.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Enter on the first selected annuitant opens it in update mode, passing both the
        /// annuitant id and its contact id.
        /// </summary>
        private void gridAnnuitant_KeyDown(object sender, KeyEventArgs e)
        {
            if (gridAnnuitant.Rows.Count > 0)
            {
                if (e.KeyData == Keys.Return)
                {
                    if (gridAnnuitant.SelectedRows.Count > 0)
                    {
                        GALVOMEX.frmClaimant annuitantForm = new frmClaimant();
                        Int32 miInt;
                        Int32.TryParse(gridAnnuitant.SelectedRows[0].Cells["colAnnuitantId"].Value.ToString(), out miInt);
                        Int32 miContInt;
                        Int32.TryParse(gridAnnuitant.SelectedRows[0].Cells["colContactId"].Value.ToString(), out miContInt);

                        if (miInt != 0)
                        {
                            annuitantForm.saveMode = frmClaimant.annuitantSaveMode.Update;
                            annuitantForm.annuitantId = miInt;
                            annuitantForm.caseId = caseId;
                            // A contact id that fails to parse is passed as 0.
                            annuitantForm.annuitantContactId = miContInt;
                            annuitantForm.ShowDialog();

                            showAnnuitantList();
                            fillAnnuitantCombo();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A click in the view column of a data row opens that annuitant for update, then refreshes
        /// the grid and claimant combo.
        /// </summary>
        private void gridAnnuitant_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (gridAnnuitant.Rows.Count > 0)
            {
                switch (gridAnnuitant.Columns[e.ColumnIndex].Name)
                {
                    case "colViewAnnuitant":
                        if (e.RowIndex >= 0)
                        {
                            GALVOMEX.frmClaimant annuitantForm = new frmClaimant();
                            Int32 miInt;
                            Int32.TryParse(gridAnnuitant.Rows[e.RowIndex].Cells["colAnnuitantId"].Value.ToString(), out miInt);

                            Int32 miContInt;
                            Int32.TryParse(gridAnnuitant.Rows[e.RowIndex].Cells["colContactId"].Value.ToString(), out miContInt);

                            if (miInt != 0)
                            {
                                annuitantForm.saveMode = frmClaimant.annuitantSaveMode.Update;
                                annuitantForm.annuitantId = miInt;
                                annuitantForm.caseId = caseId;
                                annuitantForm.annuitantContactId = miContInt;
                                annuitantForm.ShowDialog();

                                showAnnuitantList();
                                fillAnnuitantCombo();
                            }
                        }
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Does the same as cmdAddClaimant_Click: inserts through frmClaimant, then refreshes the
        /// annuitant grid and the claimant combo.
        /// </summary>
        private void cmdAddAnnuitant_Click(object sender, EventArgs e)
        {
            if (sMode == SaveMode.Insert)
            {
                ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show("Please save the case first.", "SAVE CASE", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else
            {
                if (caseId > 0)
                {
                    frmClaimant claimant = new frmClaimant();
                    claimant.saveMode = frmClaimant.annuitantSaveMode.Insert;
                    claimant.caseId = caseId;
                    claimant.ShowDialog();

                    showAnnuitantList();
                    fillAnnuitantCombo();
                }
                else
                {
                    MessageBox.Show("Please save the case first.", "SAVE CASE", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                
            }
        }

        /// <summary>
        /// Opens the annuity dialog for a saved case. After it closes, the annuity grid and the
        /// post-settlement details are reloaded.
        /// </summary>
        private void cmdAddAnnuity_Click(object sender, EventArgs e)
        {
            if (sMode == SaveMode.Insert)
            {
                ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show("Please save the case first.", "SAVE CASE", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else
            {

                frmAnnuity annuityForm = new frmAnnuity();
                annuityForm.caseId = caseId;
                annuityForm.ShowDialog();

                // The annuity list is reloaded only if a claimant is selected in cmbClaimant.
                showAnnuityData();
                showPostSettlementDetails();
            }
        }

        /// <summary>
        /// Fills gridAnnuity with the case's annuities for the claimant selected in cmbClaimant.
        /// With nothing selected, the grid keeps its current data.
        /// </summary>
        private void showAnnuityData()
        {
            if (cmbClaimant.SelectedValue != null)
            {
                DataTable annuityTable;
                GALVOMEX.Data.Annuity annuityData = new GALVOMEX.Data.Annuity();
                // SelectedValue is the claimant's contact_id, because fillAnnuitantCombo sets that
                // as the ValueMember.
                annuityTable = annuityData.getAnnuityListByClaimantId(caseId, Convert.ToInt32(cmbClaimant.SelectedValue));

                gridAnnuity.DataSource = annuityTable;
            }
        }

        /// <summary>
        /// Binds cmbClaimant to the case's annuitants, with contact_id as the value and Name as the
        /// text. showAnnuityData and getSelectedAnnuitantLifeExpectancy both depend on these two
        /// member names.
        /// </summary>
        private void fillAnnuitantCombo()
        {
            GALVOMEX.Data.Annuitant annuitantData = new Data.Annuitant();

            cmbClaimant.DataSource = annuitantData.getAnnuitantListByCaseIdForCombo(caseId);
            cmbClaimant.ValueMember = "contact_id";
            cmbClaimant.DisplayMember = "Name";
        }

        /// <summary>
        /// Refreshes the annuity list for the newly selected claimant, but only once gridAnnuity
        /// has been bound.
        /// </summary>
        private void cmbClaimant_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Before the first load there is no data source, so selection changes made while the
            // combo is being bound do not query annuities.
            if (gridAnnuity.DataSource != null)
            {
                showAnnuityData();
            }
        }

        private void gridAnnuity_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex >= 0)
            {
                if (gridAnnuity.Columns[e.ColumnIndex].Name == "colViewAnnuity")
                {
                    gridAnnuity.Cursor = Cursors.Hand;
                }
                else
                {
                    gridAnnuity.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Enter on a selected annuity row opens the annuity dialog with only the case id, then
        /// reloads annuities and post-settlement details.
        /// </summary>
        private void gridAnnuity_KeyDown(object sender, KeyEventArgs e)
        {
            if (gridAnnuity.Rows.Count > 0)
            {
                if (e.KeyData == Keys.Return)
                {
                    if (gridAnnuity.SelectedRows.Count > 0)
                    {
                        GALVOMEX.frmAnnuity annuityForm = new frmAnnuity();
                        annuityForm.caseId = caseId;
                        annuityForm.ShowDialog();

                        showAnnuityData();
                        showPostSettlementDetails();
                    }
                }
            }
        }

        /// <summary>
        /// A click in the view column of a data row opens the annuity dialog with the case id, then
        /// reloads the same two views as the Enter key.
        /// </summary>
        private void gridAnnuity_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (gridAnnuity.Rows.Count > 0 && e.RowIndex >= 0)
            {
                switch (gridAnnuity.Columns[e.ColumnIndex].Name)
                {
                    case "colViewAnnuity":
                        
                        GALVOMEX.frmAnnuity annuityForm = new frmAnnuity();
                        annuityForm.caseId = caseId;
                        annuityForm.ShowDialog();

                        showAnnuityData();
                        showPostSettlementDetails();
                        
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Builds a best-quote table from the rows shown in gridAnnuity for the selected claimant
        /// and opens it in the report viewer. Nothing happens when the grid is unbound or has no
        /// rows.
        /// </summary>
        private void cmdViewReport_Click(object sender, EventArgs e)
        {
            // The cast yields null while the grid is unbound, which skips the report.
            DataTable gridDatasource = (DataTable)gridAnnuity.DataSource;

            if (gridDatasource != null)
            {
                GALVOMEX.Data.QuoteReports.BestQuoteDataTable bestQuoteData = new GALVOMEX.Data.QuoteReports.BestQuoteDataTable();

                GALVOMEX.Data.QuoteReports.BestQuoteRow bestQuoteRow;
                foreach (DataRow dr in gridDatasource.Rows)
                {
                    // Each annuity row becomes one typed BestQuote row. The Convert calls throw if
                    // a required column is DBNull.
                    bestQuoteRow = bestQuoteData.NewBestQuoteRow();

                    // Age is derived from date_of_birth through ClassGeneral.CalculateAge.
                    bestQuoteRow.age = ClassGeneral.CalculateAge(Convert.ToDateTime(dr["date_of_birth"]));
                    bestQuoteRow.ApplicationName = dr["company_name"].ToString();
                    bestQuoteRow.BenefitAmount = Convert.ToDouble(dr["premium"]);
                    // Every report row gets the same client id: the contact_id of the claimant
                    // selected in cmbClaimant.
                    bestQuoteRow.ClientId = Convert.ToInt32(cmbClaimant.SelectedValue);
                    bestQuoteRow.DateOfBirth = Convert.ToDateTime(dr["date_of_birth"]); ;
                    bestQuoteRow.Description = dr["description"].ToString();
                    bestQuoteRow.ExpectedAmount = Convert.ToDouble(dr["expected_amount"]);
                    bestQuoteRow.GuaranteedAmount = Convert.ToDouble(dr["guaranteed_amount"]);
                    // Life expectancy belongs to the claimant, not the annuity row, so each row
                    // repeats the same lookup on the combo's table.
                    bestQuoteRow.LifeExpectancy = getSelectedAnnuitantLifeExpectancy();
                    bestQuoteRow.Name = dr["name"].ToString();
                    bestQuoteRow.Premium = Convert.ToDouble(dr["premium"]);
                    bestQuoteRow.PurchaseDate = Convert.ToDateTime(dr["date_of_birth"]); ;

                    bestQuoteData.Rows.Add(bestQuoteRow);
                }

                

                // The viewer opens only when at least one row was built.
                if (bestQuoteData.Rows.Count > 0)
                {
                    GALVOMEX.Reports.frmReportViewer reportForm = new frmReportViewer();
                    GALVOMEX.Reports.rptBestQuote reportDetails = new rptBestQuote();

                    reportDetails.SetDataSource(bestQuoteData);

                    reportForm.report = reportDetails;
                    // Show is non-modal, so the case form stays usable while the report is open.
                    reportForm.Show();
                }

            }
        }

        /// <summary>
        /// Returns the life_expectancy of the claimant selected in cmbClaimant. It finds that
        /// claimant by scanning the combo's bound table, and returns 0 if the table is missing or
        /// no row matches.
        /// </summary>
        private int getSelectedAnnuitantLifeExpectancy()
        {
            DataTable annuitantTable = (DataTable) cmbClaimant.DataSource;

            if (annuitantTable != null)
            {
                foreach (DataRow dr in annuitantTable.Rows)
                {
                    // Rows are matched by comparing the text of contact_id with the text of
                    // SelectedValue, which avoids differences between numeric types.
                    if (dr["contact_id"].ToString() == cmbClaimant.SelectedValue.ToString())
                    {
                        // life_expectancy holds the claimant's expected years (blank gives 0).
                        int lifeExpectancy;
                        int.TryParse(dr["life_expectancy"].ToString(), out lifeExpectancy);
                        return lifeExpectancy;
                    }
                }
            }

            // Reached when no bound table exists or no row has the selected contact_id.
            return 0;
        }

        /// <summary>
        /// Loads the case's co-brokers into gridCaseCoBroker, shows how the split divides between
        /// the brokers and the house, and then recalculates revenue.
        /// </summary>
        private void showCaseCoBroker()
        {
            // These defaults remain when no co-broker percentage is recorded: a split of "100"
            // with no percent sign, and an empty broker split.
            txtDeltaSplit.Text = "100";
            txtBrokerSplit.Text = string.Empty;
            DataTable coBrokers;
            GALVOMEX.Data.CaseCoBroker caseCoBrokerData = new GALVOMEX.Data.CaseCoBroker();
            coBrokers = caseCoBrokerData.getCaseCoBroker(caseId);
            if (coBrokers != null)
            {
                gridCaseCoBroker.DataSource = coBrokers;
                int brokerTotalPerc = 0;
                // Sums broker_percentage over every co-broker row. A DBNull value makes
                // Convert.ToInt32 throw.
                foreach (DataRow dr in coBrokers.Rows)
	            {
		          brokerTotalPerc += Convert.ToInt32(dr["broker_percentage"]);
	            }

                // For example, brokers at 20 and 15 give 35, so the delta split shows "65%" and
                // the broker split "35%". A total of 0 keeps the defaults.
                if(brokerTotalPerc > 0)
                {
                    txtDeltaSplit.Text = (100 - brokerTotalPerc).ToString() + "%";
                    txtBrokerSplit.Text = brokerTotalPerc.ToString() + "%";
                }
                // Revenue is recalculated only when a co-broker table came back, after both split
                // boxes hold their final text.
                calculateRevenue();
            }
        }
    }
}
