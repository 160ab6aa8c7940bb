/*
 * Handles the invoice and rated-age parts of the case form. Invoice rows are inserted, updated or
 * deleted through GALVOMEX.Data.Invoice, and the invoice grid is reloaded after each change.
 * Choosing a claimant in the rated-age combo fills the claimant labels, stores annuitantId and
 * reloads the rated-age and broker-note grids for that claimant. The fields caseId,
 * selectedInvoiceId and annuitantId are shared state: caseId scopes the invoice, claimant,
 * rated-age and note queries, selectedInvoiceId names the invoice to update or delete, and
 * annuitantId must be set before the rated-age and note grids load. Broker notes are added or
 * edited in a modal frmBrokerNote, and Validating handlers check typed dates and ages.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using GALVOMEX;
using GALVOMEX.Data;
using ComponentFactory.Krypton.Toolkit;
using System.ComponentModel;


namespace GALVOMEX
{
    public partial class frmCases : Form
    {
        #region INVOICE

        /// <summary>
        /// Deletes the invoice on the first selected row when Delete is pressed and the user
        /// confirms. Button2 makes "No" the default, so pressing Enter on the prompt keeps the
        /// record. The id is read from the hidden colInvoiceId cell into selectedInvoiceId. The
        /// grid is then rebuilt by showInvoiceDetails, which keeps it in step with the database.
        /// </summary>
        private void gridInvoice_KeyDown(object sender, KeyEventArgs e)
        {
            if (gridInvoice.Rows.Count > 0)
            {
                if (e.KeyData == Keys.Delete)
                {
                    if (gridInvoice.SelectedRows.Count > 0)
                    {
                        DialogResult delConf;
                        delConf = KryptonMessageBox.Show("This will delete the record permanently.\n Do you want to continue?", "Delete Confirm",
                                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        if (delConf == DialogResult.Yes)
                        {
                            // SelectedRows[0] is the first entry in the selection collection. With
                            // several rows selected, only that one row is deleted.
                            selectedInvoiceId = Convert.ToInt32(gridInvoice.SelectedRows[0].Cells["colInvoiceId"].Value);
                            GALVOMEX.Data.Invoice lifeData = new GALVOMEX.Data.Invoice();
                            lifeData.deleteInvoice(caseId, selectedInvoiceId);
                            showInvoiceDetails();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only the colDeleteInvoiceRow column acts on a click. Clicks on any other column fall
        /// through the switch without effect.
        /// </summary>
        private void gridInvoice_CellClick(object sender, DataGridViewCellEventArgs e)
        {
          if (gridInvoice.Rows.Count > 0)
          {
            switch (gridInvoice.Columns[e.ColumnIndex].Name)
            {
              case "colDeleteInvoiceRow":
                // A header click reports RowIndex -1, so this check keeps header clicks from
                // reading a row that does not exist.
                if (e.RowIndex >= 0)
                {
                  DialogResult delConf;
                  delConf = KryptonMessageBox.Show("This will delete the record permanently.\n Do you want to continue?", "Delete Confirm",
                                                  MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                  if (delConf == DialogResult.Yes)
                  {
                    selectedInvoiceId = Convert.ToInt32(gridInvoice.Rows[e.RowIndex].Cells["colInvoiceId"].Value);
                    GALVOMEX.Data.Invoice lifeData = new GALVOMEX.Data.Invoice();
                    lifeData.deleteInvoice(caseId, selectedInvoiceId);
                    showInvoiceDetails();
                  }
                }
                break;
            }
          }
        }

        /// <summary>
        /// Builds a new invoice from the input boxes, inserts it for the current case, then reloads
        /// the grid and empties the inputs. The check number and check date are optional. TryParse
        /// turns an empty or unreadable entry into 0 and DateTime.MinValue instead of throwing.
        /// </summary>
        private void saveInvoice()
        {
            GALVOMEX.Data.Invoice invData = new GALVOMEX.Data.Invoice();

          int parsedValue;
          int.TryParse(txtCheckNumber.Text, out parsedValue);

          DateTime parseDateTime;
          DateTime.TryParse(txtCheckDate.Text, out parseDateTime);

            // The invoice number, date and amount go through Convert and throw FormatException on
            // empty or non-numeric text. The amount must therefore be a whole number: "1500" is
            // accepted, but "1500.50" throws before the insert runs. A null SelectedValue on the
            // life-company combo converts to 0.
            invData.insertInvoice(cmbQBReconciliation.Text,
                                  Convert.ToInt32(txtInvoiceNumber.Text),
                                  Convert.ToDateTime(txtInvoiceDate.Text),
                                  Convert.ToInt32(txtInvoiceAmount.Text),
                                  parsedValue,
                                  parseDateTime,
                                  cmbIsCommissionReceived.Text.ToString(),
                                  Convert.ToInt32(cmbInvoiceLifeCompany.SelectedValue),
                                  caseId);

            showInvoiceDetails();
            clearInvoiceValues();
            // Resetting to 0 leaves no invoice selected, the same state cmdClearInvoiceRow_Click
            // produces.
            selectedInvoiceId = 0;
        }

        /// <summary>
        /// Same input handling as saveInvoice. The row written is the one named by caseId and
        /// selectedInvoiceId, so selectedInvoiceId must already hold the chosen invoice's id when
        /// this runs.
        /// </summary>
        private void updateInvoice()
        {
            GALVOMEX.Data.Invoice invData = new GALVOMEX.Data.Invoice();

            int parsedValue;
            int.TryParse(txtCheckNumber.Text,out parsedValue);

            DateTime parseDateTime;
            DateTime.TryParse(txtCheckDate.Text, out parseDateTime);

            invData.updateInvoice(cmbQBReconciliation.Text,
                                  Convert.ToInt32(txtInvoiceNumber.Text),
                                  Convert.ToDateTime(txtInvoiceDate.Text),
                                  Convert.ToInt32(txtInvoiceAmount.Text),
                                  parsedValue,
                                  parseDateTime,
                                  cmbIsCommissionReceived.Text.ToString(),
                                  Convert.ToInt32(cmbInvoiceLifeCompany.SelectedValue),
                                  caseId, selectedInvoiceId);

            showInvoiceDetails();
            clearInvoiceValues();
            selectedInvoiceId = 0;
        }

        /// <summary>
        /// Empties the invoice inputs and drops the current selection, so later entry is not tied
        /// to a previously chosen invoice.
        /// </summary>
        private void cmdClearInvoiceRow_Click(object sender, EventArgs e)
        {
            clearInvoiceValues();
            selectedInvoiceId = 0;
        }

        /// <summary>
        /// The sender is cast to KryptonTextBox, so this handler works for any box of that type it
        /// is attached to. An empty box passes. Text that fails ClassGeneral.isDate sets e.Cancel,
        /// which keeps focus in the box until the entry is fixed or cleared.
        /// </summary>
        private void txtInvoiceDate_Validating(object sender, CancelEventArgs e)
        {
           KryptonTextBox tb = (KryptonTextBox)sender;
           if(tb.Text != "")
           {
               if(ClassGeneral.isDate(tb.Text))
               {
                   string strCaseReceivedDate = tb.Text;

                   if(strCaseReceivedDate.Length == 8 && strCaseReceivedDate.All(char.IsDigit))
                   {
                       // An eight-digit entry has no separators and is rebuilt as "xx-xx-xxxx"
                       // before parsing; for example "01152020" becomes "01-15-2020". Any other
                       // entry, such as "1/5/2020", is parsed as typed.
                       strCaseReceivedDate = strCaseReceivedDate.Substring(0,2) + "-" + strCaseReceivedDate.Substring(2,2) + "-" + strCaseReceivedDate.Substring(4,4);
                   }

                   // A valid entry is rewritten in the current culture's short date pattern. Both
                   // the parse and the display follow that culture; under en-US, "01-15-2020" is
                   // shown as "1/15/2020".
                   DateTime asDateTime;
                   DateTime.TryParse(strCaseReceivedDate, out asDateTime);
                   tb.Text = asDateTime.ToString("d");
               }
               else
               {
                   e.Cancel = true;
               }
           }
        }
        /// <summary>
        /// Binds the claimants of the current case to the combo. Rows are matched by contact_id and
        /// labelled by the Name column.
        /// </summary>
        private void fillRatedAgeClaimantCombo()
        {
            GALVOMEX.Data.Annuitant claimData = new GALVOMEX.Data.Annuitant();

            DataTable dt = claimData.getAnnuitantListByCaseIdForCombo(caseId);
            cmbRatedAgeClaimant.DataSource = dt;
            cmbRatedAgeClaimant.ValueMember = "contact_id";
            cmbRatedAgeClaimant.DisplayMember = "Name";
        }

        /// <summary>
        /// Looks up the selected claimant in the combo's bound table by comparing contact_id as
        /// strings. It then fills the date-of-birth, age and gender labels and stores annuitant_id
        /// in annuitantId. An empty combo text is skipped, so nothing changes when no claimant is
        /// listed.
        /// </summary>
        private void cmbRatedAgeClaimant_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbRatedAgeClaimant.Text != "")
            {
                DataTable dt = (DataTable)cmbRatedAgeClaimant.DataSource;
                // The loop does not stop at the first match. If the table held the same contact_id
                // twice, the labels, worker and grid reloads would run once per matching row, and
                // the last match would win.
                foreach (DataRow dr in dt.Rows)
                {
                    if (cmbRatedAgeClaimant.SelectedValue.ToString() == dr["contact_id"].ToString())
                    {
                        // Convert.ToDateTime throws on a DBNull date_of_birth, so each claimant
                        // row needs a birth date. The labels show the date in MM/dd/yyyy form, for
                        // example "03/07/1950".
                        lblClaimantDob.Text = Convert.ToDateTime(dr["date_of_birth"]).ToString("MM/dd/yyyy");
                        lblClaimantAge.Text = ClassGeneral.CalculateAge(Convert.ToDateTime(dr["date_of_birth"])).ToString();
                        lblClaimantGender.Text = dr["sex"].ToString();
                        // annuitantId must be assigned before the two fill calls below, because
                        // both query by it.
                        annuitantId = Convert.ToInt32(dr["annuitant_id"]);

                        BackgroundWorker bgWorker = new BackgroundWorker();
                        bgWorker.DoWork += new DoWorkEventHandler(this.DateMedicalBGWorker_DoWork);
                        bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.DateMedicalBGWorker_RunWorkerCompleted);
                        // Each worker gets its own new RatedAge object as its argument. The call
                        // returns at once, so the grid reloads below start before the worker
                        // finishes.
                        bgWorker.RunWorkerAsync(new GALVOMEX.Data.RatedAge());

                        fillRatedAgeGrid();
                        fillBrokerNoteGrid();
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes the claimant combo and shows the first claimant, then copies the case owner's
        /// name into its label.
        /// </summary>
        private void showRatedAgeClaimantInformation()
        {
            fillRatedAgeClaimantCombo();
            // Mono raises no SelectedIndexChanged for the first claimant once the combo's members
            // are set, so the first claimant is shown here.
            cmbRatedAgeClaimant_SelectedIndexChanged(cmbRatedAgeClaimant, EventArgs.Empty);
            lblCaseOwner.Text = cmbCaseOwner.Text;
            // This worker starts whether or not a claimant was found. When the handler above
            // matched a claimant, it has already started one, so two workers with separate
            // RatedAge arguments run at the same time.
            BackgroundWorker bgWorker = new BackgroundWorker();
            bgWorker.DoWork += new DoWorkEventHandler(this.DateMedicalBGWorker_DoWork);
            bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.DateMedicalBGWorker_RunWorkerCompleted);
            bgWorker.RunWorkerAsync(new GALVOMEX.Data.RatedAge());
        }

        /// <summary>
        /// Fills the rated-age grid for the current case and claimant. When rated ages are saved,
        /// each row's optional fields appear only if they parse to a positive age or a real date.
        /// When none are saved, one blank row is listed per life company for entry.
        /// </summary>
        private void fillRatedAgeGrid()
        {
            GALVOMEX.Data.RatedAge rAg = new GALVOMEX.Data.RatedAge();
            DataTable dt = rAg.getRatedAgeListByCaseId(caseId, annuitantId);

            if (dt.Rows.Count > 0)
            {
                gridRatedAge.Rows.Clear();

                // row is counted from 1, so Rows[row - 1] is the grid row added by the Add(1) call
                // just before it.
                int row = 1;
                foreach (DataRow dr in dt.Rows)
                {
                    gridRatedAge.Rows.Add(1);
                    DataGridViewRow rw = gridRatedAge.Rows[row - 1];
                    rw.Cells["colRatedAgeCompany"].Value = dr["company_name"].ToString();

                    // A database null in a DataRow is DBNull rather than null, so this check
                    // passes. DBNull.ToString() gives "", TryParse then leaves parseAge at 0, and
                    // the cell stays empty. The same happens for a stored 0.
                    if (dr["rated_age"] != null)
                    {
                        int parseAge = 0;
                        int.TryParse(dr["rated_age"].ToString(), out parseAge);
                        if (parseAge > 0)
                        {
                            //Add Rated Age
                            rw.Cells["colRatedAge"].Value = parseAge;
                        }
                    }

                    // An empty or unreadable date leaves DateTime.MinValue, which is the sign to
                    // leave the cell blank.
                    DateTime dtParseReturn = DateTime.MinValue;
                    DateTime.TryParse(dr["date_received"].ToString(), out dtParseReturn);
                    if (dtParseReturn != DateTime.MinValue)
                    {
                        rw.Cells["colRatedAgeReceivedDate"].Value = dtParseReturn.ToString("d");
                    }

                    if (dr["revised_rated_age1"] != null)
                    {
                        int parseAge = 0;
                        int.TryParse(dr["revised_rated_age1"].ToString(), out parseAge);
                        if (parseAge > 0)
                        {
                            //Add Revised Age
                            rw.Cells["colRevisedRatedAge1"].Value = parseAge;
                        }
                    }

                    DateTime dtParseRevisedReturn1 = DateTime.MinValue;
                    DateTime.TryParse(dr["revision_date1"].ToString(), out dtParseRevisedReturn1);
                    if (dtParseRevisedReturn1 != DateTime.MinValue)
                    {
                        rw.Cells["colRevisedRatedAgeDate1"].Value = dtParseRevisedReturn1.ToString("d");
                    }
                    if (dr["revised_rated_age2"] != null)
                    {
                        int parseAge = 0;
                        int.TryParse(dr["revised_rated_age2"].ToString(), out parseAge);
                        if (parseAge > 0)
                        {
                            //Add Revised Rated Age
                            rw.Cells["colRevisedRatedAge2"].Value = parseAge;
                        }
                    }

                    DateTime dtParseRevisedReturn2 = DateTime.MinValue;
                    DateTime.TryParse(dr["revision_date2"].ToString(), out dtParseRevisedReturn2);
                    if (dtParseRevisedReturn2 != DateTime.MinValue)
                    {
                        rw.Cells["colRevisedRatedAgeDate2"].Value = dtParseRevisedReturn2.ToString("d");
                    }

                    DateTime dtParseExpireDate = DateTime.MinValue;
                    DateTime.TryParse(dr["expiration_date"].ToString(), out dtParseExpireDate);
                    if (dtParseExpireDate != DateTime.MinValue)
                    {
                        rw.Cells["colRatedAgeExpireDate"].Value = dtParseExpireDate.ToString("d");
                    }

                    // Convert.ToInt32 throws on DBNull, so both id columns must hold values. These
                    // hidden cells carry the keys that identify each row.
                    rw.Cells["colCompanyClaimantId"].Value = Convert.ToInt32(dr["claimant_company_id"]);
                    rw.Cells["colRatedAgeCompanyId"].Value = Convert.ToInt32(dr["company_id"]);

                    // The single txtDateMedicalSent box is written once for each row that has a
                    // date, so the last such row wins. If no row has a date, the box keeps
                    // whatever text it already held.
                    DateTime dtMedicalSentDate = DateTime.MinValue;
                    DateTime.TryParse(dr["date_medicals_sent"].ToString(), out dtMedicalSentDate);
                    if (dtMedicalSentDate != DateTime.MinValue)
                    {
                        txtDateMedicalSent.Text = dtMedicalSentDate.ToString("d");
                    }

                    row++;
                }
            }
            else
            {
                // With no saved rated ages, the grid is rebuilt from the full life-company list so
                // the user can enter a rated age for each company.
                gridRatedAge.Rows.Clear();

                int row = 1;
                Data.Annuity ant = new Data.Annuity();
                DataTable dta = ant.getLifeCompanyList();

                foreach (DataRow dr in dta.Rows)
                {
                    gridRatedAge.Rows.Add(1);
                    // The company name goes into Cells[0], the first column by position, while the
                    // id cell is addressed by name.
                    gridRatedAge.Rows[row - 1].Cells[0].Value = dr["company_name"].ToString();
                    gridRatedAge.Rows[row - 1].Cells["colRatedAgeCompanyId"].Value = Convert.ToInt32(dr["company_id"]);
                    row++;
                }
            }
        }
        /// <summary>
        /// sMode Insert means the case itself has no saved record yet, so a note cannot be
        /// attached. Otherwise a modal note form opens in insert mode for the current case and
        /// claimant.
        /// </summary>
        private void cmdAddBrokerNote_Click(object sender , EventArgs e)
        {
            if (sMode == SaveMode.Insert)
            {
                KryptonMessageBox.Show("Please save the case first."
                                                  , "SAVE CASE"
                                                  , MessageBoxButtons.OK
                                                  , MessageBoxIcon.Hand);
            }
            else
            {
                frmBrokerNote frmBrokerNote = new frmBrokerNote();
                frmBrokerNote.caseId = caseId;
                frmBrokerNote.claimantId = Convert.ToInt32(annuitantId);
                frmBrokerNote.dtBrokers = getStructureBrokerData();
                frmBrokerNote.sMode = GALVOMEX.frmBrokerNote.SaveMode.Insert;
                frmBrokerNote.dtBrokers = getStructureBrokerData();
                // ShowDialog blocks until the note form closes, so the reload that follows picks
                // up any note saved there.
                frmBrokerNote.ShowDialog();
                fillBrokerNoteGrid();
            }
        }

        /// <summary>
        /// Binds the notes of the current case and claimant. A null result leaves the grid on its
        /// previous data source.
        /// </summary>
        private void fillBrokerNoteGrid()
        {
            Data.Notes bn = new Data.Notes();
            DataTable dt = bn.getNoteByAnnuitantId(caseId, annuitantId);
            if (dt != null)
            {
                gridRatedAgeNote.DataSource = dt;
            }
        }

        /// <summary>
        /// Shows a hand cursor over the edit and delete columns and the default cursor elsewhere.
        /// The row-header column reports index -1 and is skipped, so the cursor keeps its last
        /// shape there.
        /// </summary>
        private void gridRatedAgeNote_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex >= 0)
            {
                if (gridRatedAgeNote.Columns[e.ColumnIndex].Name == "deleteBrokerNote" ||
                    gridRatedAgeNote.Columns[e.ColumnIndex].Name == "editBrokerNote")
                {
                    gridRatedAgeNote.Cursor = Cursors.Hand;
                }
                else
                {
                    gridRatedAgeNote.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Enter opens the first selected note for editing, and Delete removes it after
        /// confirmation. Each path reloads the note grid afterwards.
        /// </summary>
        private void gridRatedAgeNote_KeyDown(object sender, KeyEventArgs e)
        {
            if (gridRatedAgeNote.Rows.Count > 0)
            {
                if (e.KeyData == Keys.Return)
                {
                    if (gridRatedAgeNote.SelectedRows.Count > 0)
                    {
                        frmBrokerNote frmBrokerNote = new frmBrokerNote();

                        int brokerNoteId = 0;
                        brokerNoteId = Convert.ToInt32(gridRatedAgeNote.SelectedRows[0].Cells["colBrokerNoteId"].Value);

                        frmBrokerNote.brokerNoteId = brokerNoteId;
                        frmBrokerNote.brokerId = Convert.ToInt32(gridRatedAgeNote.SelectedRows[0].Cells["colNoteBrokerId"].Value);

                        // A missing or unreadable submitted date is passed on as
                        // DateTime.MinValue.
                        DateTime parseDtReturn = DateTime.MinValue;
                        if (gridRatedAgeNote.SelectedRows[0].Cells["colDateSubmitted"].Value != null)
                        {
                            DateTime.TryParse(gridRatedAgeNote.SelectedRows[0].Cells["colDateSubmitted"].Value.ToString(), out parseDtReturn);
                        }

                        // The note cell's value is read without a null check, so a row with a null
                        // note throws here.
                        frmBrokerNote.note = gridRatedAgeNote.SelectedRows[0].Cells["colBrokerNote"].Value.ToString();
                        frmBrokerNote.submittedDate = parseDtReturn;
                        frmBrokerNote.caseId = caseId;
                        frmBrokerNote.dtBrokers = getStructureBrokerData();
                        frmBrokerNote.sMode = GALVOMEX.frmBrokerNote.SaveMode.Update;
                        frmBrokerNote.ShowDialog();
                        fillBrokerNoteGrid();

                    }
                }
                if (e.KeyData == Keys.Delete)
                {
                    if (gridRatedAgeNote.SelectedRows.Count > 0)
                    {
                        DialogResult delConf;
                        delConf = KryptonMessageBox.Show("This will delete the record permanently.\n Do you want to continue?", "Delete Confirm",
                                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        if (delConf == DialogResult.Yes)
                        {
                            int noteBrokerId = 0;
                            // colBrokerNoteId holds the note's key, which is all deleteNotesBroker
                            // receives.
                            noteBrokerId = Convert.ToInt32(gridRatedAgeNote.SelectedRows[0].Cells["colBrokerNoteId"].Value);

                            Notes noteBData = new Notes();

                            noteBData.deleteNotesBroker(noteBrokerId);
                            fillBrokerNoteGrid();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles the edit and delete button columns with the same steps as Enter and Delete in
        /// gridRatedAgeNote_KeyDown, but it acts on the clicked row rather than the selection.
        /// </summary>
        private void gridRatedAgeNote_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (gridRatedAgeNote.Rows.Count > 0)
            {
                // -1 is only a starting value. Each branch assigns the real id before using it.
                int noteBrokerId = -1;
                switch (gridRatedAgeNote.Columns[e.ColumnIndex].Name)
                {
                    case "editBrokerNote":
                        if (e.RowIndex >= 0)
                        {
                            frmBrokerNote frmBrokerNote = new frmBrokerNote();

                            noteBrokerId = Convert.ToInt32(gridRatedAgeNote.Rows[e.RowIndex].Cells["colBrokerNoteId"].Value);
                            frmBrokerNote.brokerNoteId = noteBrokerId;
                            frmBrokerNote.brokerId = Convert.ToInt32(gridRatedAgeNote.Rows[e.RowIndex].Cells["colNoteBrokerId"].Value);

                            DateTime parseDtReturn = DateTime.MinValue;
                            if (gridRatedAgeNote.Rows[e.RowIndex].Cells["colDateSubmitted"].Value != null)
                            {
                                DateTime.TryParse(gridRatedAgeNote.Rows[e.RowIndex].Cells["colDateSubmitted"].Value.ToString(), out parseDtReturn);
                            }

                            frmBrokerNote.note = gridRatedAgeNote.Rows[e.RowIndex].Cells["colBrokerNote"].Value.ToString();
                            frmBrokerNote.submittedDate = parseDtReturn;
                            frmBrokerNote.caseId = caseId;
                            frmBrokerNote.dtBrokers = getStructureBrokerData();
                            frmBrokerNote.sMode = GALVOMEX.frmBrokerNote.SaveMode.Update;
                            frmBrokerNote.ShowDialog();
                            fillBrokerNoteGrid();
                        }
                        break;
                    case "deleteBrokerNote":
                        if (e.RowIndex >= 0)
                        {
                            DialogResult delConf;
                            delConf = KryptonMessageBox.Show("This will delete the record permanently.\n Do you want to continue?", "Delete Confirm",
                                                            MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                            if (delConf == DialogResult.Yes)
                            {
                                GALVOMEX.Data.Notes noteBData = new GALVOMEX.Data.Notes();

                                noteBrokerId = Convert.ToInt32(gridRatedAgeNote.Rows[e.RowIndex].Cells["colBrokerNoteId"].Value);
                                noteBData.deleteNotesBroker(noteBrokerId);
                                fillBrokerNoteGrid();
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Builds the broker list the note form receives. The list has one row, holding name and
        /// contact id as strings, for each case-contact grid row whose type is exactly "Structure
        /// Broker". If no such contact exists, an empty two-column table is returned.
        /// </summary>
        private DataTable getStructureBrokerData()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("broker_name");
            dt.Columns.Add("broker_id");

            foreach (DataGridViewRow dr in gridCaseContacts.Rows)
            {
                // Value.ToString() throws on a null cell, so every contact row needs a contact
                // type.
                if (dr.Cells["colContactType"].Value.ToString() == "Structure Broker")
                {
                    DataRow rw = dt.NewRow();
                    rw["broker_name"] = dr.Cells["colContactName"].Value.ToString();
                    rw["broker_id"] = dr.Cells["contactId"].Value.ToString();
                    dt.Rows.Add(rw);
                }
            }

            return dt;
        }

        /// <summary>
        /// An empty box passes with no check. Invalid text cancels the focus change and shows "Not
        /// a valid date" beside the box. Valid text clears the message, because an empty string
        /// removes the error provider's icon.
        /// </summary>
        private void txtDateMedicalSent_Validating(object sender, CancelEventArgs e)
        {
            if (txtDateMedicalSent.Text != "")
            {
                if (txtDateMedicalSent.Text != "")
                {
                    if (!ClassGeneral.isDate(txtDateMedicalSent.Text))
                    {
                        e.Cancel = true;
                        this.errorProvider1.SetError(txtDateMedicalSent, "Not a valid date");
                    }
                    else
                    {
                        this.errorProvider1.SetError(txtDateMedicalSent, "");
                    }
                }
            }
        }

        /// <summary>
        /// Checks typed rated-age cells before the edit is committed. The four date columns must
        /// pass ClassGeneral.isDate, and the three age columns must parse to a positive integer. An
        /// empty cell passes, so a value can be cleared, and columns not named here are not
        /// checked.
        /// </summary>
        private void gridRatedAge_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            string val = String.Empty;
            if (e.FormattedValue != null)
            {
                val = e.FormattedValue.ToString();
            }
            if (e.FormattedValue.ToString() != string.Empty)
            {
                switch (gridRatedAge.Columns[e.ColumnIndex].Name)
                {
                    case "colRatedAgeReceivedDate":
                        if (!ClassGeneral.isDate(val))
                        {
                            // Cancel keeps the cell in edit mode until the text is valid or
                            // erased.
                            e.Cancel = true;
                        }
                        break;
                    case "colRevisedRatedAgeDate1":
                        if (!ClassGeneral.isDate(val))
                        {
                            e.Cancel = true;
                        }
                        break;
                    case "colRevisedRatedAgeDate2":
                        if (!ClassGeneral.isDate(val))
                        {
                            e.Cancel = true;
                        }
                        break;
                    case "colRatedAgeExpireDate":
                        if (!ClassGeneral.isDate(val))
                        {
                            e.Cancel = true;
                        }
                        break;
                    // TryParse leaves 0 on failure, so "abc", "0" and "-3" are all rejected while
                    // "72" is accepted.
                    case "colRatedAge":
                        int age = 0;
                        int.TryParse(val, out age);
                        if (age <= 0)
                        {
                            e.Cancel = true;
                        }
                        break;
                    case "colRevisedRatedAge1":
                        int age1 = 0;
                        int.TryParse(val, out age1);
                        if (age1 <= 0)
                        {
                            e.Cancel = true;
                        }
                        break;
                    case "colRevisedRatedAge2":
                        int age2 = 0;
                        int.TryParse(val, out age2);
                        if (age2 <= 0)
                        {
                            e.Cancel = true;
                        }
                        break;
                }
            }
        }
        #endregion

    }
}
