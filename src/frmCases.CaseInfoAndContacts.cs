/*
 * Loads, edits and saves a case and its contacts in an MDI child window. On load it binds the
 * lookup combos first. It then either reads an existing case and its LOP header in Update mode, or
 * starts a blank case in Insert mode, optionally seeding the contact grid with a contact passed in
 * by the caller. Every other tab is filled only the first time it is selected, each guarded by its
 * own fill flag. The contact grid is rebuilt after each delete or primary-contact change, either
 * from the database or from the cached contactDataTable. Saving writes the case before the LOP
 * header, because the header needs the case id that an insert produces, and the created and
 * updated details are pushed to the parent frmMain.
 */
using System;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Security.Cryptography;
using System.Windows.Forms;
using GALVOMEX.Data;

namespace GALVOMEX
{
    public partial class frmCases : Form
    {
        /// <summary>
        /// Read once, when the form is constructed, from the DRAFT_DOCUMENT app setting;
        /// Convert.ToInt32 turns a missing setting (null) into 0 and throws on text that is not an
        /// integer.
        /// </summary>
        private int draftId = Convert.ToInt32(ConfigurationManager.AppSettings.Get("DRAFT_DOCUMENT"));
        /// <summary>
        /// Same pattern as draftId, read from the FINAL_DOCUMENT setting.
        /// </summary>
        private int finalId = Convert.ToInt32(ConfigurationManager.AppSettings.Get("FINAL_DOCUMENT"));

        /// <summary>
        /// Id of the LOP case header row loaded for this case; 0 means none has been read or stored
        /// yet, and saveLopHeader uses it to choose between insert and update.
        /// </summary>
        private int lopCaseHeaderId = 0;

        private int selectedInvoiceId = 0;
        private bool invoiceRowUpdateSet = false;
        public object oldRatedAgeCellValue = null;
        public object oldMedicalSentDate = null;
        /// <summary>
        /// Email and phone of the contact handed in by the caller;
        /// fillContactDetailsFromContactForm copies them into the first grid row of a new case.
        /// </summary>
        public string contactFormEmail { get; set; }
        public string contactFormPhone { get; set; }

        /// <summary>
        /// Insert while the case has no stored row, Update once caseId points to one; init sets it,
        /// and insertCaseInfo switches it to Update after a successful insert.
        /// </summary>
        public enum SaveMode
        {
            Insert,
            Update
        }

        public frmCases()
        {
            InitializeComponent();
        }

        private void frmCases_Load(object sender, EventArgs e)
        {
            // All loading happens here rather than in the constructor, so callers can set caseId
            // and the contact-form values after constructing the form and before it is shown.
            init();
        }

        #region Initialize

        private void init()
        {
            // Any exception from the lookups or the case read lands in the catch below and is
            // shown to the user, leaving the form open and partly filled.
            try
            {
                // The lookup combos are bound before fillCaseInfo runs, because setting
                // SelectedValue on a combo only selects an item once its DataSource holds that
                // value.
                fillCaseStage();
                fillCaseSource();
                fillCaseStatus();
                fillCaseType();
                fillCasePriority();
                fillCaseOwners();
                setCaseRoleData();
                fillAnnuitantCombo();
                // A positive caseId means an existing case: it loads the header, the LOP data and
                // the contacts, then appends the short name to the caption label.
                if (caseId > 0)
                {
                    sMode = SaveMode.Update;
                    fillCaseInfo();
                    // The contacts are loaded here without setting tabContactFill, so the first
                    // visit to the Contacts tab reads them from the database again.
                    fillCaseContacts(false);
                    showAdmitDetails();

                    lblDetailsFor.Text = lblDetailsFor.Text + " " + txtCaseShortName.Text;
                }
                else
                {
                    sMode = SaveMode.Insert;
                    lblDetailsFor.Text = "New Case";
                    // Only for a new case opened with a contact id from the caller; that contact
                    // becomes the grid's primary row, and getPrimaryContactId later picks it up
                    // for the insert.
                    if (contactFormId > 0)
                    {
                        fillContactDetailsFromContactForm();
                    }
                }
            }
            catch (Exception err)
            {
                ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show("ERROR! Please try to restart this form. " + err.Message, "ERROR", MessageBoxButtons.OK);
            }
        }
        #endregion

        #region Tab Selection
        private void tabControl1_Selected(object sender, TabControlEventArgs e)
        {
            // Tabs load only in Update mode, since every loader needs a stored case. For a new
            // case, selecting a tab does nothing until the first save switches sMode to Update.
            if (sMode == SaveMode.Update)
            {
                // Each case loads its tab once per form instance: the flag is set after loading,
                // so later visits keep whatever the user has edited, and focus moves to the tab's
                // main control.
                switch (e.TabPage.Name)
                {
                    case "tabContacts":
                        if (!tabContactFill)
                        {
                            fillCaseContacts(false);
                            tabContactFill = true;
                            cmdAddContact.Focus();
                        }
                        break;
                    case "tabTasks":
                        if (!tabTaskFill)
                        {
                            showCaseTasks();
                            tabTaskFill = true;
                            cmdNewTask.Focus();
                        }
                        break;
                    case "tabDocuments":
                        if (!tabDocumentFill)
                        {
                            fillDocumentGrid();
                            tabDocumentFill = true;
                            buttonAddDocument.Focus();
                        }
                        break;
                    case "tabNotes":
                        if (!tabNotesFill)
                        {
                            fillGridNotes();
                            tabNotesFill = true;
                            cmdNewNote.Focus();
                        }
                        break;
                    case "tabAnnuitant":
                        if (!tabAnnuitantFill)
                        {
                            showAnnuitantList();
                            tabAnnuitantFill = true;
                            cmdAddAnnuitant.Focus();
                        }
                        break;
                    case "tabAnnuity":
                        if (!tabAnnuityFill)
                        {
                            showAnnuityData();
                            tabAnnuityFill = true;
                            cmdAddAnnuity.Focus();
                        }
                        break;
                    case "tabFinancial":
                        if (!tabFinancialFill)
                        {
                            // The Financial tab combines three loaders (co-broker, post-settlement
                            // and invoice details) behind a single flag.
                            showCaseCoBroker();
                            showPostSettlementDetails();
                            showInvoiceDetails();
                            tabFinancialFill = true;
                            txtCaseWorth.Focus();
                        }
                        break;
                    case "tabRatedAge":
                        if (!tabRatedAgeFill)
                        {
                            showRatedAgeClaimantInformation();
                            tabRatedAgeFill = true;
                            cmbRatedAgeClaimant.Focus();
                        }
                        break;
                    case "tabCaseData":
                        if (!tabCaseDataFill)
                        {
                            // The insurance lookup is filled before showCaseData so its selection
                            // can be set from the loaded data; saveCase also checks this tab's
                            // flag before saving case data.
                            fillCaseDataInsurance();
                            showCaseData();
                            tabCaseDataFill = true;
                        }
                        break;
                    case "tabClosingDoc":
                        if (!tabClosingDocFill)
                        {
                            fillClosingDocument();
                            tabClosingDocFill = true;
                        }
                        break;
                    case "tabQuoting":
                        if (!tabQuotingFill)
                        {
                            showQuotingData();
                            tabQuotingFill = true;
                            btnAddQuote.Focus();
                        }
                        break;
                }
            }
        }
        #endregion

        #region FillCaseTabLookup
        private void fillCaseStage()
        {
            // The new DataTable is replaced at once by the lookup result; only the returned table
            // is bound.
            DataTable dtStage = new DataTable();
            BRILETECLookup cLook = new BRILETECLookup();
            dtStage = cLook.getLookupValuesByType("STAGE");
            cmbStage.DataSource = dtStage;
            cmbStage.DisplayMember = "lookup_value";
            cmbStage.ValueMember = "lookup_id";
            // Unlike the other lookup fills, the stage combo is also given the value "-1" instead
            // of keeping the binding's default selection.
            cmbStage.SelectedValue = "-1";
        }
        private void fillCaseSource()
        {
            DataTable dtStage = new DataTable();
            BRILETECLookup cLook = new BRILETECLookup();
            dtStage = cLook.getLookupValuesByType("SOURCES");
            cmbCaseSource.DataSource = dtStage;
            cmbCaseSource.DisplayMember = "lookup_value";
            cmbCaseSource.ValueMember = "lookup_id";
        }
        private void fillCaseStatus()
        {
            DataTable dtStage = new DataTable();
            BRILETECLookup cLook = new BRILETECLookup();
            dtStage = cLook.getLookupValuesByType("STATUS");
            cmbStatus.DataSource = dtStage;
            cmbStatus.DisplayMember = "lookup_value";
            cmbStatus.ValueMember = "lookup_id";
        }

        private void fillCaseType()
        {
            DataTable dtStage = new DataTable();
            BRILETECLookup cLook = new BRILETECLookup();
            dtStage = cLook.getLookupValuesByType("CASE_TYPE");
            cmbCaseType.DataSource = dtStage;
            cmbCaseType.DisplayMember = "lookup_value";
            cmbCaseType.ValueMember = "lookup_id";
        }

        private void fillCasePriority()
        {
            DataTable dtStage = new DataTable();
            BRILETECLookup cLook = new BRILETECLookup();
            dtStage = cLook.getLookupValuesByType("CASE_PRIORITY");
            cmbPriority.DataSource = dtStage;
            cmbPriority.DisplayMember = "lookup_value";
            cmbPriority.ValueMember = "lookup_id";
        }
        #endregion

        #region Case Owners
        private void fillCaseOwners()
        {
            DataTable dtOwners = new DataTable();
            Users u = new Users();
            // Owners are bound by user_id, which is the value fillCaseInfo sets from case_owner
            // and the save methods send back.
            dtOwners = u.getCaseOwners();
            cmbCaseOwner.DataSource = dtOwners;
            cmbCaseOwner.DisplayMember = "name";
            cmbCaseOwner.ValueMember = "user_id";
        }
        #endregion
        #region SetCaseRoleData
        private void setCaseRoleData()
        {
        }
        #endregion

        #region FillCaseInformation
        private void fillCaseInfo()
        {
            DataTable dtCaseInfo = new DataTable();
            Cases c = new Cases();
            // Reads the case's basic row; a null table or zero rows leaves every control empty and
            // skips the LOP header read.
            dtCaseInfo = c.getCaseBasicInfo(caseId);

            if (dtCaseInfo != null)
            {
                if (dtCaseInfo.Rows.Count > 0)
                {
                    DataRow r = dtCaseInfo.Rows[0];
                    txtCaseNumber.Text = r["case_number"].ToString();
                    txtCaseShortName.Text = r["case_name"].ToString();
                    txtCaseLongName.Text = r["long_name"].ToString();
                    formalCaseNumber.Text = r["formal_case_number"].ToString();
                    txtFilingDate.Value = Convert.ToDateTime(r["filing_date"]);
                    txtCaseURL.Text = r["web_link"].ToString();
                    // These SelectedValue assignments depend on init having bound the combos
                    // first; a value with no matching item leaves that combo without a match.
                    cmbCaseOwner.SelectedValue = r["case_owner"];
                    cmbCaseSource.SelectedValue = r["case_source_id"];
                    cmbCaseType.SelectedValue = r["case_type_id"];
                    cmbStage.SelectedValue = r["case_stage_id"];
                    cmbStatus.SelectedValue = r["circuit_court_id"];
                    cmbPriority.SelectedValue = r["priority_id"];
                    cmbOdds.Text = r["odds"].ToString();
                    // Money fields are shown in the current culture's currency format, for example
                    // 1250.5 as "$1,250.50"; updateCaseInfo strips "$" and "," to parse them back.
                    txtCaseWorth.Text = string.Format("{0:c}", r["case_worth"]);
                    txtPotentialPremium.Text = string.Format("{0:c}", r["structured_amount"]);
                    txtGrossRevenue.Text = string.Format("{0:c}", r["expected_gross_revenue"]);
                    // The lock-in date text is filled only when the stored value's string form is
                    // not "0/0/0000"; otherwise the text box keeps whatever it held.
                    if (r["anticipated_lock_in_date"].ToString() != "0/0/0000")
                    {
                        this.txtAnticipatedLockInDate.Text = string.Format("{0:d}", r["anticipated_lock_in_date"]);
                    }
                    txtGlobalSettlementAmount.Text = string.Format("{0:c}", r["global_settlement_amount"]);
                    txtAcutalPremium.Text = string.Format("{0:c}", r["post_structured_amount"]);
                    txtGrossRevenuePost.Text = string.Format("{0:c}", r["post_gross_revenue"]);

                    // The form must be an MDI child of frmMain, because ParentForm is cast to
                    // frmMain; any other parent throws here, and init reports the error.
                    frmMain fMain = (frmMain)this.ParentForm;
                    fMain.setCreatedBy(r["createdUser"].ToString());
                    // A DBNull creation date is skipped, so the footer keeps its previous creation
                    // date instead of failing the conversion.
                    if (r["creation_date"] != DBNull.Value)
                    {
                        fMain.setCreationDate(Convert.ToDateTime(r["creation_date"]));
                    }
                    fMain.setUpdatedBy(r["updatedUser"].ToString());
                    if (r["last_update_date"] != null)
                    {
                        // The update date is first tried as text: a DBNull gives an empty string,
                        // TryParse fails, the value stays DateTime.MinValue, and the footer is not
                        // updated.
                        DateTime parsedDateTime = DateTime.MinValue;
                        DateTime.TryParse(r["last_update_date"].ToString(), out parsedDateTime);
                        if (parsedDateTime != DateTime.MinValue)
                        {
                            fMain.setUpdateDate(Convert.ToDateTime(r["last_update_date"]));
                        }
                    }

                    // The LOP header is read only after the case row is found, and that read also
                    // sets lopCaseHeaderId for the next save.
                    fillLopCaseInfo();
                }
            }
        }
        #region FillLOPCaseInformation
        private void fillLopCaseInfo()
        {
            DataTable dtCaseInfo = new DataTable();
            CaseData c = new CaseData();
            // Returns the LOP header for the case; no row leaves lopCaseHeaderId at its current
            // value, so the next save inserts a header.
            dtCaseInfo = c.getLOPCaseHeaderInfo(caseId);

            if (dtCaseInfo != null)
            {
                if (dtCaseInfo.Rows.Count > 0)
                {
                    DataRow r = dtCaseInfo.Rows[0];
                    txtInsuranceRepAmount.Text = r["insurance_amount"].ToString();
                    // Each flag is stored as text: exactly "Y" checks the box, and anything else,
                    // including an empty or DBNull value, clears it.
                    chkMFAttorney.Checked = (r["funding_form_attorney"].ToString().Equals("Y") ? true : false);
                    chkMedicalLienAttorney.Checked = (r["lien_form_attorney"].ToString().Equals("Y") ? true : false);
                    chkMedicalLienPatient.Checked = (r["lien_form_patient"].ToString().Equals("Y") ? true : false);
                    chkMedicalLienNLAuthorized.Checked = (r["lien_form_nl_auth"].ToString().Equals("Y") ? true : false);
                    chkNLAuthorized.Checked = (r["uw_form_nl_authorized"].ToString().Equals("Y") ? true : false);
                    chkAccidentReport.Checked = (r["accident_report"].ToString().Equals("Y") ? true:false);
                    chkCESubmittedAtty.Checked = (r["eval_submitted_attorney"].ToString().Equals("Y") ? true:false);
                    chkCECompleted.Checked = (r["eval_completed"].ToString().Equals("Y") ? true:false);

                    // Remembering the header id is what makes saveLopHeader update this row
                    // instead of inserting another.
                    lopCaseHeaderId = Convert.ToInt32(r["id"].ToString());

                }
            }
        }
        #endregion
        #endregion

        #region FillCaseContact
        /// <summary>
        /// With refill false it re-reads the contacts from the database and caches them in
        /// contactDataTable. With refill true it redraws the grid from that cache, which undoes
        /// unsaved edits such as a toggled primary checkbox.
        /// </summary>
        private void fillCaseContacts(bool refill)
        {
            DataTable dtCRole = new DataTable();
            BRILETECLookup cLook = new BRILETECLookup();
            // One CASE_ROLE table is shared as the data source of every row's role combo cell.
            dtCRole = cLook.getLookupValuesByType("CASE_ROLE");
            Cases c = new Cases();
            DataTable dtContact;
            if (!refill)
            {
                dtContact = c.getCaseContact(caseId);
                contactDataTable = dtContact;
            }
            else
            {
                dtContact = contactDataTable;
            }
            int gridRowCtr = 0;
            // The grid is cleared before rows are added, so each call shows exactly the rows in
            // dtContact; gridRowCtr tracks the index of the row just added.
            gridCaseContacts.Rows.Clear();
            try
            {
                if (dtContact != null)
                {
                    foreach (DataRow dr in dtContact.Rows)
                    {
                        DataGridViewComboBoxCell combo;
                        gridCaseContacts.Rows.Add(1);
                        gridCaseContacts.Rows[gridRowCtr].Cells["contactId"].Value = dr["contact_id"].ToString();

                        // A primary_flag of "Y" checks colPrimary and bolds the whole row;
                        // colIsPrimary keeps the raw flag, which the save and primary-change code
                        // read.
                        if (dr["primary_flag"].ToString() == "Y")
                        {
                            gridCaseContacts.Rows[gridRowCtr].Cells["colPrimary"].Value = 1;
                            gridCaseContacts.Rows[gridRowCtr].DefaultCellStyle.Font = new Font("Tahoma", 8, FontStyle.Bold);
                        }
                        else
                        {
                            gridCaseContacts.Rows[gridRowCtr].Cells["colPrimary"].Value = 0;
                        }
                        gridCaseContacts.Rows[gridRowCtr].Cells["colIsPrimary"].Value = dr["primary_flag"].ToString();
                        gridCaseContacts.Rows[gridRowCtr].Cells["colContactType"].Value = dr["contact_type"].ToString();
                        gridCaseContacts.Rows[gridRowCtr].Cells["colContactName"].Value = dr["name"].ToString();
                        gridCaseContacts.Rows[gridRowCtr].Cells["colEmail"].Value = dr["email"].ToString();
                        gridCaseContacts.Rows[gridRowCtr].Cells["colPhone"].Value = dr["phone"].ToString();
                        combo = (DataGridViewComboBoxCell)gridCaseContacts.Rows[gridRowCtr].Cells["colCaseRole"];
                        combo.DataSource = dtCRole;
                        combo.ValueMember = "lookup_id";
                        combo.DisplayMember = "lookup_value";
                        // The role id is set as the combo's value so the cell shows the matching
                        // lookup_value. colCaseRoleId keeps the same id as text.
                        if (dr["case_role"] != null)
                        {
                            combo.Value = dr["case_role"];
                        }
                        gridCaseContacts.Rows[gridRowCtr].Cells["colCaseRoleId"].Value = dr["case_role"].ToString();

                        gridRowCtr++;
                    }
                }


            }
            catch (Exception err)
            {
                // Any error while building rows is shown to the user, and the rows added so far
                // stay in the grid.
                MessageBox.Show(err.Message);
            }
        }
        #endregion
        /// <summary>
        /// Puts the contact handed in by the caller into the grid as the primary contact of the new
        /// case, the same way cmdAddContact_Click adds the first contact of an unsaved case.
        /// </summary>
        private void fillContactDetailsFromContactForm()
        {
            BRILETECLookup cLook = new BRILETECLookup();
            // Same CASE_ROLE source as fillCaseContacts, but no role value is set, so the new
            // row's role cell starts empty.
            DataTable roleTable = cLook.getLookupValuesByType("CASE_ROLE");
            gridCaseContacts.Rows.Add();
            // The row just added is the last one, since the grid of a new case is filled only
            // here.
            DataGridViewRow row = gridCaseContacts.Rows[gridCaseContacts.Rows.Count - 1];
            row.Cells["contactId"].Value = contactFormId;
            row.Cells["colContactName"].Value = contactFormName;
            row.Cells["colContactType"].Value = contactFormType;
            // Marking the row primary in both columns lets getPrimaryContactId return
            // contactFormId when insertCaseInfo stores the case.
            row.Cells["colPrimary"].Value = 1;
            row.Cells["colIsPrimary"].Value = "Y";
            row.Cells["colEmail"].Value = contactFormEmail;
            row.Cells["colPhone"].Value = contactFormPhone;
            DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)row.Cells["colCaseRole"];
            cell.DataSource = roleTable;
            cell.ValueMember = "lookup_id";
            cell.DisplayMember = "lookup_value";
        }

        #region Portal Case Summary
        private void kryptonButton2_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region Portal Account
        private void kryptonButton3_Click(object sender, EventArgs e)
        {
        }
        #endregion
        #region Contact Human Resource
        #region Event CaseContact KeyUp
        private void gridCaseContacts_KeyUp(object sender, KeyEventArgs e)
        {
            int valID;
            // Keys are handled only when the grid has rows and a row is selected; Enter opens the
            // contact and Delete unlinks it.
            if (gridCaseContacts.Rows.Count > 0)
            {

                if (e.KeyData == Keys.Return)
                {
                    if (gridCaseContacts.SelectedRows.Count > 0)
                    {
                        valID = 0;
                        // Enter reads the id from the named contactId cell of the first selected
                        // row and opens frmContactDetails in the same MDI parent, maximized.
                        valID = Convert.ToInt32(gridCaseContacts.SelectedRows[0].Cells["contactId"].Value.ToString());
                        frmContactDetails newContact = new frmContactDetails();
                        newContact.ContactId = valID;
                        newContact.ContactName = gridCaseContacts.SelectedRows[0].Cells["colContactName"].Value.ToString();
                        newContact.MdiParent = this.MdiParent;
                        newContact.WindowState = FormWindowState.Maximized;
                        newContact.Show();
                    }
                }
                if (e.KeyData == Keys.Delete)
                {
                    if (gridCaseContacts.SelectedRows.Count > 0)
                    {
                        // The No button is the default (Button2), so a stray Enter on the dialog
                        // keeps the record.
                        DialogResult dr = ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show("This will delete the record permanently.\n Do you want to continue?", "Delete Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        if (dr == DialogResult.Yes)
                        {
                            Cases c = new Cases();
                            valID = 0;
                            // Delete reads the id from cell 0, then asks the data layer to remove
                            // that contact from this case and reloads the grid from the database.
                            valID = Convert.ToInt32(gridCaseContacts.SelectedRows[0].Cells[0].Value);
                            c.removeCaseContact(caseId, valID);
                            fillCaseContacts(false);
                        }
                    }
                }
            }
        }
        #endregion
        #region Event CaseContactClick
        private void gridCaseContacts_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int valID;
            if (gridCaseContacts.Rows.Count > 0)
            {

                // The action depends on the clicked column's name; clicks in other columns are
                // ignored here.
                switch (gridCaseContacts.Columns[e.ColumnIndex].Name)
                {
                    case "colView":
                        // A row index of -1 is the header row, so header clicks do nothing.
                        if (e.RowIndex >= 0)
                        {
                            valID = Convert.ToInt32(gridCaseContacts.Rows[e.RowIndex].Cells[0].Value);
                            frmContactDetails newContact = new frmContactDetails();
                            newContact.ContactId = valID;
                            newContact.ContactName = gridCaseContacts.Rows[e.RowIndex].Cells["colContactName"].Value.ToString();
                            newContact.MdiParent = this.MdiParent;
                            newContact.WindowState = FormWindowState.Maximized;
                            newContact.Show();
                        }
                        break;

                    case "colDeleteContact":
                        if (e.RowIndex >= 0)
                        {
                            // Same confirm-then-remove flow as the Delete key, using the clicked
                            // row instead of the selection, followed by a fresh read from the
                            // database.
                            DialogResult dr = MessageBox.Show("This will delete the record permanently.\n Do you want to continue?", "Delete Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                            if (dr == DialogResult.Yes)
                            {
                                Cases c = new Cases();
                                valID = Convert.ToInt32(gridCaseContacts.Rows[e.RowIndex].Cells[0].Value);
                                c.removeCaseContact(caseId, valID);
                                fillCaseContacts(false);
                            }
                        }
                        break;
                }
            }
        }

        private void gridCaseContacts_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Column 0 is skipped. Over the view, delete and email columns the cursor becomes a
            // hand, and over any other column it goes back to the default.
            if (e.ColumnIndex > 0)
            {
                if (gridCaseContacts.Columns[e.ColumnIndex].Name == "colDeleteContact" ||
                    gridCaseContacts.Columns[e.ColumnIndex].Name == "colView" ||
                    gridCaseContacts.Columns[e.ColumnIndex].Name == "colEmail")
                {
                    gridCaseContacts.Cursor = Cursors.Hand;
                }
                else
                {
                    gridCaseContacts.Cursor = Cursors.Default;
                }
            }
        }

        #endregion

        #region Event CaseContactCellMouseClick
        private void gridCaseContacts_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (gridCaseContacts.Rows.Count > 0)
            {
                if (e.RowIndex >= 0)
                {
                    // Clicking a non-empty email cell hands a mailto link to the shell, which
                    // opens the default mail program; null or empty cells do nothing.
                    if (gridCaseContacts.Columns[e.ColumnIndex].Name == "colEmail")
                    {
                        if (gridCaseContacts.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                        {
                            string emailAdress = gridCaseContacts.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                            if (emailAdress != string.Empty)
                            {
                                Process.Start("mailto:" + emailAdress);
                            }
                        }
                    }
                }
            }
        }
        #endregion
        #region Event CaseContactCellMouseUp
        private void gridCaseContacts_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (gridCaseContacts.Rows.Count > 0)
            {
                if (e.RowIndex >= 0)
                {
                    // Column index 3 is the column whose click triggers a change of primary
                    // contact; only rows not already flagged "Y" in colIsPrimary start that flow.
                    if (e.ColumnIndex == 3)
                    {
                        string sPrimary = gridCaseContacts.Rows[e.RowIndex].Cells["colIsPrimary"].Value.ToString();
                        if (sPrimary != "Y")
                        {
                            DialogResult dr = MessageBox.Show("This will change the primary contact for this case.\n Do you want to continue?", "Primary Contact Change", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                            // On Yes, the database sets this contact as the case's primary and the
                            // grid is re-read. On No, it is redrawn from the cache, which undoes
                            // the checkbox change the click made.
                            if (dr == DialogResult.Yes)
                            {
                                int valID = 0;
                                valID = Convert.ToInt32(gridCaseContacts.Rows[e.RowIndex].Cells[0].Value);
                                Cases c = new Cases();
                                c.updateCasePrimaryContact(caseId, valID);
                                fillCaseContacts(false);
                            }
                            else
                            {
                                fillCaseContacts(true);
                            }
                        }
                        else
                        {
                            // Clicking the current primary row redraws from the cache to keep its
                            // check, but only for a stored case; an unsaved case keeps the grid as
                            // the user left it.
                            if (caseId > 0)
                            {
                                fillCaseContacts(true);
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #endregion

        #region Save Case
        #region SaveCase
        public void cmdSaveCase_Click(object sender, EventArgs e)
        {
            // The order matters: for a new case saveCase sets caseId, and saveLopHeader does
            // nothing while caseId is 0.
            saveCase();
            saveLopHeader();
        }

        public void saveCase()
        {
            if (sMode == SaveMode.Update)
            {
                // In Update mode TrackUser runs after updateCaseInfo whether or not validateForm
                // let the update through.
                updateCaseInfo();
                // Case data is saved only when the Case Data tab has been loaded, so values never
                // read into its controls are not written back.
                if (tabCaseDataFill)
                {
                    saveCaseData();
                }
                TrackUser();
            }
            else
            {
                insertCaseInfo();
            }
        }

        public void saveLopHeader()
        {
            // The LOP header is saved only for a stored case, that is after a successful insert or
            // when editing an existing one.
            if (caseId > 0)
            {

                if (lopCaseHeaderId > 0)
                {
                    //do updates
                    updateLopCaseHeader();
                }
                else
                {
                    // Reading the header back sets lopCaseHeaderId, so a second save updates it.
                    insertLopCaseHeader();
                    fillLopCaseInfo();
                }
            }
        }

        #endregion

        /// <summary>
        /// Records the save of an existing case in the audit trail, keyed by the case number.
        /// </summary>
        private void TrackUser()
        {
            // Requires txtCaseNumber to hold an integer, as set by fillCaseInfo or insertCaseInfo;
            // Convert.ToInt32 throws on other text.
            ClassTracking tracking = new ClassTracking();
            tracking.InsertTrackingData(ClassTracking.form_name.case_form.ToString(), "case_number", Convert.ToInt32(txtCaseNumber.Text), "update");
        }

        #region Case Buttons
        private void cmdNewCase_Click(object sender, EventArgs e)
        {
            // Opens another instance of this form in the same MDI parent, maximized, without
            // setting a case id on it.
            frmCases newCase = new frmCases();
            newCase.MdiParent = this.MdiParent;
            newCase.WindowState = FormWindowState.Maximized;
            newCase.Show();
        }

        private void cmdDelete_Click(object sender, EventArgs e)
        {
            // Deleting is offered only for a stored case, and the confirmation defaults to No.
            if (caseId > 0)
            {
                DialogResult dr = ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show("This will delete the case permanently.\n Do you want to continue?", "Delete Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (dr == DialogResult.Yes)
                {
                    deleteCase();
                }
            }
        }

        private void deleteCase()
        {
            Cases c = new Cases();
            // The form closes only when the data layer reports the delete succeeded; otherwise it
            // stays open on the same case.
            if (c.deleteCase(caseId))
            {
                this.Close();
            }
        }

        private void cmdList_Click(object sender, EventArgs e)
        {
            frmCaseList caseList = new frmCaseList();
            caseList.MdiParent = this.MdiParent;
            caseList.Show();
        }

        private void btnOpenUrl_Click(object sender, EventArgs e)
        {
            // The trimmed URL is handed to the shell only when ClassGeneral.isValidURL accepts it;
            // otherwise the click does nothing.
            if (ClassGeneral.isValidURL(txtCaseURL.Text.Trim()))
            {
                Process.Start(txtCaseURL.Text.Trim());
            }
        }
        #endregion

        #region CaseDataUpdate
        #region UpdateCaseInfo
        private void updateCaseInfo()
        {
            // The update runs only for a stored case whose form passes validateForm; otherwise
            // nothing is written.
            if (caseId > 0)
            {
                if (validateForm())
                {
                    Cases c = new Cases();
                    double casewOrth = 0;
                    // Currency text is cleaned before parsing: "$1,250.50" becomes "1250.50" and
                    // parses to 1250.5, while text that still fails to parse leaves the value at
                    // 0.
                    double.TryParse(txtCaseWorth.Text.Replace("$", string.Empty).Replace(",", string.Empty).Trim(), out casewOrth);
                    double potPremium = 0;
                    double.TryParse(txtPotentialPremium.Text.Replace("$", string.Empty).Replace(",", string.Empty).Trim(), out potPremium);
                    double grossRev = 0;
                    double.TryParse(txtGrossRevenue.Text.Replace("$", string.Empty).Replace(",", string.Empty).Trim(), out grossRev);
                    DateTime anLockInDate;
                    // A lock-in date that fails to parse leaves anLockInDate at DateTime.MinValue,
                    // and that value is what gets passed to the update.
                    DateTime.TryParse(txtAnticipatedLockInDate.Text, out anLockInDate);
                    double globalSettled = 0;
                    double.TryParse(txtGlobalSettlementAmount.Text.Replace("$", string.Empty).Replace(",", string.Empty).Trim(), out globalSettled);
                    double actaulPremium = 0;
                    double.TryParse(txtAcutalPremium.Text.Replace("$", string.Empty).Replace(",", string.Empty).Trim(), out actaulPremium);
                    double postGrossRev = 0;
                    double.TryParse(txtGrossRevenuePost.Text.Replace("$", string.Empty).Replace(",", string.Empty).Trim(), out postGrossRev);

                    double odds = 0;
                    // Empty odds text stays 0; unlike insertCaseInfo, this path parses any
                    // non-empty text, including text typed rather than picked from the list.
                    if (cmbOdds.Text != string.Empty)
                    {
                        double.TryParse(cmbOdds.Text, out odds);
                    }

                    // aLockInDate takes the priority combo's selected value, or 0 when nothing is
                    // selected, and is passed where the update expects it.
                    int aLockInDate = 0;
                    if (cmbPriority.SelectedValue != null)
                    {
                        aLockInDate = Convert.ToInt32(cmbPriority.SelectedValue);
                    }

                    

                    // The other combos are converted directly; a null SelectedValue becomes 0
                    // through Convert.ToInt32.
                    c.updateCaseInfo(txtCaseShortName.Text.Trim(), txtCaseLongName.Text.Trim(), formalCaseNumber.Text.Trim(), Convert.ToInt32(cmbStatus.SelectedValue), Convert.ToInt32(cmbStage.SelectedValue), Convert.ToInt32(cmbCaseType.SelectedValue), Convert.ToInt32(cmbCaseSource.SelectedValue), txtFilingDate.Value, txtCaseURL.Text.Trim(), Convert.ToInt32(cmbCaseOwner.SelectedValue), odds, aLockInDate, casewOrth, potPremium, grossRev, anLockInDate, globalSettled, actaulPremium, postGrossRev, caseId);
                }
            }
        }
        #endregion
        #endregion
        #region InsertCaseInfo
        private void insertCaseInfo()
        {
            if (validateForm())
            {
                Cases c = new Cases();
                double odds = 0;
                // Odds are parsed only when an entry of the list is selected (SelectedIndex above
                // -1), so typed text with no selected entry is saved as 0.
                if (cmbOdds.SelectedIndex>-1)
                {
                    double.TryParse(cmbOdds.Text.ToString(), out odds);
                }

                int aLockInDate = 0;
                // The priority id is parsed from the selected value's text, and it stays 0 when
                // nothing is selected or the text is not an integer.
                if (cmbPriority.SelectedIndex > -1)
                {
                    int.TryParse(cmbPriority.SelectedValue.ToString(), out aLockInDate);
                }

                

                // The primary contact comes from the grid. With no row flagged "Y", 0 is sent, and
                // the returned id becomes caseId.
                caseId = c.insertCaseInfo(txtCaseShortName.Text.Trim(), txtCaseLongName.Text.Trim(), formalCaseNumber.Text.Trim(), Convert.ToInt32(cmbStatus.SelectedValue), Convert.ToInt32(cmbStage.SelectedValue), Convert.ToInt32(cmbCaseType.SelectedValue), Convert.ToInt32(cmbCaseSource.SelectedValue), txtFilingDate.Value, txtCaseURL.Text.Trim(), Convert.ToInt32(cmbCaseOwner.SelectedValue), odds, aLockInDate, getPrimaryContactId());
                // A failed insert (0 or -1) leaves the form a new, unsaved case.
                if (caseId <= 0)
                {
                    caseId = 0;
                    return;
                }
                // After a successful insert, a document record is created for the case and the
                // case number is read back, since TrackUser and the caption rely on it.
                CaseDocument cDoc = new CaseDocument();
                cDoc.inserCaseDocument(caseId);
                txtCaseNumber.Text = c.getCaseNumberById(caseId).ToString();

                // The footer of frmMain is set from the current user and time instead of being
                // read back from the database.
                frmMain fMain = (frmMain)this.ParentForm;
                fMain.setCreatedBy(ClassGeneral.userName);
                fMain.setCreationDate(DateTime.Now);
                fMain.setUpdatedBy(ClassGeneral.userName);
                fMain.setUpdateDate(DateTime.Now);
                // Switching to Update makes the next save update this row and lets the tabs load
                // when selected.
                sMode = SaveMode.Update;
            }
        }
        #endregion
        #region InsertLOPCase
        private void insertLopCaseHeader()
        {
            CaseData cData = new CaseData();
            int intInsuranceAmount;
            // int.TryParse with default styles accepts only plain integers: "1500" gives 1500,
            // while "1,500" or "1500.00" give 0.
            int.TryParse(txtInsuranceRepAmount.Text,out intInsuranceAmount);
            // The eight checkbox states are passed as bools in the same order fillLopCaseInfo
            // reads their "Y" columns.
            cData.insertLOPCaseHeaders(caseId, intInsuranceAmount, chkMFAttorney.Checked, chkMedicalLienAttorney.Checked, chkMedicalLienPatient.Checked, chkMedicalLienNLAuthorized.Checked, chkNLAuthorized.Checked, chkAccidentReport.Checked, chkCESubmittedAtty.Checked, chkCECompleted.Checked);
        }
        #endregion
        #region UpdateLOPCase
        private void updateLopCaseHeader()
        {
            // The update is skipped when no header id is known; saveLopHeader inserts a header in
            // that case instead.
            if (lopCaseHeaderId > 0)
            {
                CaseData cData = new CaseData();
                int intInsuranceAmount;
                int.TryParse(txtInsuranceRepAmount.Text, out intInsuranceAmount);
                // Same values as the insert, with the case id first and the header id last to
                // identify the row.
                cData.updateLOPCaseHeaders(caseId,intInsuranceAmount, chkMFAttorney.Checked, chkMedicalLienAttorney.Checked, chkMedicalLienPatient.Checked, chkMedicalLienNLAuthorized.Checked, chkNLAuthorized.Checked, chkAccidentReport.Checked, chkCESubmittedAtty.Checked, chkCECompleted.Checked, lopCaseHeaderId);
            }
        }
        #endregion

        /// <summary>
        /// Returns the id in cell 0 of the first row whose colIsPrimary is "Y", or 0 when no row is
        /// flagged, for example an empty grid.
        /// </summary>
        private int getPrimaryContactId()
        {
            int primaryID = 0;
            foreach (DataGridViewRow dr in gridCaseContacts.Rows)
            {
                if (dr.Cells["colIsPrimary"].Value.ToString() == "Y")
                {
                    primaryID = Convert.ToInt32(dr.Cells[0].Value);
                    break;
                }
            }
            return primaryID;
        }
        /// <summary>
        /// Same search as getPrimaryContactId, but it returns the text of cell 4 of that row, or an
        /// empty string when no row is flagged.
        /// </summary>
        private string getPrimaryContactName()
        {
            string primaryName = string.Empty;
            foreach (DataGridViewRow dr in gridCaseContacts.Rows)
            {
                if (dr.Cells["colIsPrimary"].Value.ToString() == "Y")
                {
                    primaryName = dr.Cells[4].Value.ToString();
                    break;
                }
            }
            return primaryName;
        }
        #endregion
    }
}
