/*
 * Backs several tabs of the case form: the quote documents grid, the case-data insurance grid, the
 * case-data panel fields, the case-data report, the closing document checklist and the quote list.
 * Each grid handler reads ids and values from the clicked or selected row. It then passes them to
 * a modal dialog or a data-class call, and usually reloads that grid from storage so the display
 * matches what was written. The handlers share the form's caseId, sMode, the case number text box
 * and the CaseDataId property. saveCaseData only updates an existing case-data record after
 * showCaseData has loaded its id; otherwise it inserts.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using System.Configuration;

using GALVOMEX.Data;
using static GALVOMEX.Data.QuoteReports;

namespace GALVOMEX
{
    public partial class frmCases : Form
    {
        #region @@@@@@@@@@@@@@@@@@@@@@@@@@@  GRID EVENTS     @@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@

        #region Quote Documents grid events
        /// <summary>
        /// Open the document on Enter, delete the record when user press delete key
        /// </summary>
        private void gridDocuments_KeyDown(object sender, KeyEventArgs e)
        {
            // Nothing happens on an empty grid; both key branches below also require a selected
            // row before SelectedRows[0] is read.
            if (gridDocuments.Rows.Count > 0)
            {
                // Enter opens the selected row's document in the download dialog, matching the
                // colDownloadDocument click column below.
                if (e.KeyData == Keys.Enter)
                {
                    if (gridDocuments.SelectedRows.Count > 0)
                    {
                        // A row without a document id opens nothing. The other cells are optional:
                        // a null cell leaves its string empty, and a null or non-numeric cell
                        // leaves its number at 0.
                        if (gridDocuments.SelectedRows[0].Cells["colDocumentId"].Value != null)
                        {
                            string fileName = string.Empty;
                            string hiddenDocName = string.Empty;
                            string fileVersion = string.Empty;
                            int intDocCategory = 0;
                            int intSoftId = 0;
                            int intDocVersion = 0;

                            if (gridDocuments.SelectedRows[0].Cells["colDocumentName"].Value != null)
                            {
                                fileName = gridDocuments.SelectedRows[0].Cells["colDocumentName"].Value.ToString();
                            }
                            if (gridDocuments.SelectedRows[0].Cells["colHiddenDocName"].Value != null)
                            {
                                hiddenDocName = gridDocuments.SelectedRows[0].Cells["colHiddenDocName"].Value.ToString();
                            }
                            if (gridDocuments.SelectedRows[0].Cells["colSoftwareId"].Value != null)
                            {
                                int.TryParse(gridDocuments.SelectedRows[0].Cells["colSoftwareId"].Value.ToString(), out intSoftId);
                            }
                            if (gridDocuments.SelectedRows[0].Cells["colTempleteId"].Value != null)
                            {
                                // The template cell is parsed into intDocVersion and passed as
                                // templeteId. The version text the grid shows travels separately
                                // as fileVersion.
                                int.TryParse(gridDocuments.SelectedRows[0].Cells["colTempleteId"].Value.ToString(), out intDocVersion);
                            }
                            if (gridDocuments.SelectedRows[0].Cells["colDocumentType"].Value != null)
                            {
                                int.TryParse(gridDocuments.SelectedRows[0].Cells["colDocumentType"].Value.ToString(), out intDocCategory);
                            }
                            if (gridDocuments.SelectedRows[0].Cells["colDocumentVersion"].Value != null)
                            {
                                fileVersion = gridDocuments.SelectedRows[0].Cells["colDocumentVersion"].Value.ToString();
                            }
                            int intSoftCaseId = 0;
                            // Convert.ToString turns a null cell into an empty string, so TryParse
                            // fails quietly and intSoftCaseId stays 0 instead of a null reference
                            // being dereferenced.
                            int.TryParse(Convert.ToString(gridDocuments.SelectedRows[0].Cells["colSoftwareCaseId"].Value), out intSoftCaseId);


                            // Every property is set before ShowDialog, which blocks this handler
                            // until the download dialog closes.
                            frmDownloadFile objDownload = new frmDownloadFile();
                            objDownload.hiddenDocumentName = hiddenDocName;
                            objDownload.originalFileName = fileName;
                            objDownload.templeteId = intDocVersion;
                            // The case number box must hold an integer here, because
                            // Convert.ToInt32 throws a FormatException on blank or non-numeric
                            // text.
                            objDownload.caseNumber = Convert.ToInt32(txtCaseNumber.Text);
                            objDownload.softwareId = intSoftId;
                            objDownload.softwareCaseId = intSoftCaseId;
                            objDownload.documentCategory = intDocCategory;
                            objDownload.docFor = frmDownloadFile.DocumentFor.CASE;
                            objDownload.fileVersion = fileVersion;
                            objDownload.ShowDialog();
                        }
                    }
                }
                // Delete permanently removes the selected document after a confirmation, matching
                // the colDeleteDocument click column.
                if (e.KeyData == Keys.Delete)
                {
                    if (gridDocuments.SelectedRows.Count > 0)
                    {
                        if (gridDocuments.SelectedRows[0].Cells["colDocumentId"].Value != null)
                        {
                            // Button2 (No) is the default button, so pressing Enter in the
                            // confirmation box keeps the record.
                            DialogResult dialogResult = KryptonMessageBox.Show("This will delete the record permanently.\n Do you want to continue?", "Delete Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                            if (dialogResult == DialogResult.Yes)
                            {
                                int intDocId = 0;

                                // If the id cell does not parse, intDocId stays 0 and 0 is still
                                // passed to deleteDocument.
                                int.TryParse(gridDocuments.SelectedRows[0].Cells["colDocumentId"].Value.ToString(), out intDocId);
                                Documents clsDoc = new Documents();
                                clsDoc.deleteDocument(intDocId);
                                // The grid is rebuilt from storage after the delete, so the
                                // removed row disappears instead of being dropped from the grid by
                                // hand.
                                fillDocumentGrid();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The clicked column's name picks the action. Each case skips header-row clicks, where
        /// RowIndex is -1.
        /// </summary>
        private void gridDocuments_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (gridDocuments.Rows.Count > 0)
            {
                switch (gridDocuments.Columns[e.ColumnIndex].Name)
                {
                    // Collects the same fields as the Enter-key path, but reads them from the
                    // clicked row by index rather than from SelectedRows.
                    case "colDownloadDocument":
                        if (e.RowIndex >= 0)
                        {
                            if (gridDocuments.Rows[e.RowIndex].Cells["colDocumentId"].Value != null)
                            {
                                string fileName = string.Empty;
                                string hiddenDocName = string.Empty;
                                string fileVersion = string.Empty;
                                int intDocCategory = 0;
                                int intSoftId = 0;
                                int intDocVersion = 0;

                                if (gridDocuments.Rows[e.RowIndex].Cells["colDocumentName"].Value != null)
                                {
                                    fileName = gridDocuments.Rows[e.RowIndex].Cells["colDocumentName"].Value.ToString();
                                }
                                if (gridDocuments.Rows[e.RowIndex].Cells["colHiddenDocName"].Value != null)
                                {
                                    hiddenDocName = gridDocuments.Rows[e.RowIndex].Cells["colHiddenDocName"].Value.ToString();
                                }
                                if (gridDocuments.Rows[e.RowIndex].Cells["colSoftwareId"].Value != null)
                                {
                                    int.TryParse(gridDocuments.Rows[e.RowIndex].Cells["colSoftwareId"].Value.ToString(), out intSoftId);
                                }
                                if (gridDocuments.Rows[e.RowIndex].Cells["colTempleteId"].Value != null)
                                {
                                    int.TryParse(gridDocuments.Rows[e.RowIndex].Cells["colTempleteId"].Value.ToString(), out intDocVersion);
                                }
                                if (gridDocuments.Rows[e.RowIndex].Cells["colDocumentType"].Value != null)
                                {
                                    int.TryParse(gridDocuments.Rows[e.RowIndex].Cells["colDocumentType"].Value.ToString(), out intDocCategory);
                                }
                                if (gridDocuments.Rows[e.RowIndex].Cells["colDocumentVersion"].Value != null)
                                {
                                    fileVersion = gridDocuments.Rows[e.RowIndex].Cells["colDocumentVersion"].Value.ToString();
                                }
                                int intSoftCaseId = 0;
                                // Unlike the key path, this one tests the software-case cell for
                                // null before parsing it. Both paths end with 0 for a missing or
                                // non-numeric value.
                                if (gridDocuments.Rows[e.RowIndex].Cells["colSoftwareCaseId"].Value != null)
                                {
                                    int.TryParse(gridDocuments.Rows[e.RowIndex].Cells["colSoftwareCaseId"].Value.ToString(), out intSoftCaseId);
                                }



                                frmDownloadFile objDownload = new frmDownloadFile();
                                objDownload.hiddenDocumentName = hiddenDocName;
                                objDownload.originalFileName = fileName;
                                objDownload.templeteId = intDocVersion;
                                objDownload.caseNumber = Convert.ToInt32(txtCaseNumber.Text);
                                objDownload.softwareId = intSoftId;
                                objDownload.softwareCaseId = intSoftCaseId;
                                objDownload.documentCategory = intDocCategory;
                                objDownload.docFor = frmDownloadFile.DocumentFor.CASE;
                                objDownload.fileVersion = fileVersion;
                                objDownload.ShowDialog();
                            }
                        }
                        break;
                    case "colDeleteDocument":
                        if (e.RowIndex >= 0)
                        {
                            if (gridDocuments.Rows[e.RowIndex].Cells["colDocumentId"].Value != null)
                            {
                                // Same permanent-delete confirmation as the Delete key, with No as
                                // the default button.
                                DialogResult dialogResult = MessageBox.Show("This will delete the record permanently.\n Do you want to continue?", "Delete Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                                if (dialogResult == DialogResult.Yes)
                                {
                                    int intDocId = 0;

                                    int.TryParse(gridDocuments.Rows[e.RowIndex].Cells["colDocumentId"].Value.ToString(), out intDocId);
                                    Documents clsDoc = new Documents();
                                    clsDoc.deleteDocument(intDocId);
                                    // Reloads the document grid so it reflects the deletion.
                                    fillDocumentGrid();
                                }
                            }
                        }
                        break;
                }
            }
        }
        #endregion

        #region Case Data Insurance grid events
        /// <summary>
        /// Insurance entries are stored against caseId, which only a saved case has. While the form
        /// is still in Insert mode, adding is refused.
        /// </summary>
        private void btnAddInsurance_Click(object sender, EventArgs e)
        {
            if (sMode == SaveMode.Insert)
            {
                KryptonMessageBox.Show("Please save the case first.", "SAVE CASE", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            frmCaseDataInsurance objfrmCasedataIns = new frmCaseDataInsurance();
            objfrmCasedataIns.caseId = caseId;
            objfrmCasedataIns.mode = frmCaseDataInsurance.SaveMode.Insert;
            objfrmCasedataIns.ShowDialog();
            // Reloads after the dialog closes whatever its result, so an insert made there shows
            // up at once.
            fillCaseDataInsurance();
        }

        /// <summary>
        /// Rebinds the insurance grid to the rows stored for caseId. A null result leaves the
        /// previous data source and its rows in place.
        /// </summary>
        private void fillCaseDataInsurance()
        {
            CaseDataInsurance objCaseDataIns = new CaseDataInsurance();
            DataTable dt = objCaseDataIns.getCaseDataInsuranceByCase(caseId);
            if (dt != null)
            {
                gridCaseDataInsurance.DataSource = dt;
            }
        }

        private void gridCaseDataInsurance_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Column 0 and the row-header position (-1) leave the cursor as it was; other columns
            // switch it between a hand and the default.
            if (e.ColumnIndex > 0)
            {
                if (gridCaseDataInsurance.Columns[e.ColumnIndex].Name == "caseDataInsuranceDelete" || gridCaseDataInsurance.Columns[e.ColumnIndex].Name == "caseDataInsuranceView")
                {
                    gridCaseDataInsurance.Cursor = Cursors.Hand;
                }
                else
                {
                    gridCaseDataInsurance.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Enter opens the selected entry in the insurance editor in Update mode; Delete removes it
        /// after a confirmation. These mirror the View and Delete columns in the mouse handler
        /// below.
        /// </summary>
        private void gridCaseDataInsurance_KeyDown(object sender, KeyEventArgs e)
        {
            if (gridCaseDataInsurance.Rows.Count > 0)
            {
                if (e.KeyData == Keys.Return)
                {
                    if (gridCaseDataInsurance.SelectedRows.Count > 0)
                    {
                        int intCaseDataInsId = 0;
                        // colCaseDataCompanyId is the entry's key. Both the editor and
                        // deleteCaseDataInsurance identify the record by it.
                        int.TryParse(gridCaseDataInsurance.SelectedRows[0].Cells["colCaseDataCompanyId"].Value.ToString(), out intCaseDataInsId);
                        string strInsured = gridCaseDataInsurance.SelectedRows[0].Cells["colInsuredPerson"].Value.ToString();
                        string strInsuranceCompany = gridCaseDataInsurance.SelectedRows[0].Cells["colInsuranceCompany"].Value.ToString();
                        int intCoverageAmount = 0;
                        // The coverage amount is parsed as a whole number. A cell such as
                        // "1500.50" fails int.TryParse, so 0 is handed to the editor.
                        int.TryParse(gridCaseDataInsurance.SelectedRows[0].Cells["colCoverageAmount"].Value.ToString(), out intCoverageAmount);

                        frmCaseDataInsurance objfrmCasedataIns = new frmCaseDataInsurance();
                        objfrmCasedataIns.insuredName = strInsured;
                        objfrmCasedataIns.insuranceCompany = strInsuranceCompany;
                        objfrmCasedataIns.coverageAmount = intCoverageAmount;
                        objfrmCasedataIns.caseDataInsuranceCompanyId = intCaseDataInsId;
                        objfrmCasedataIns.caseId = caseId;
                        // Update mode with the row's current values lets the editor show and save
                        // changes to the existing entry rather than add a new one.
                        objfrmCasedataIns.mode = frmCaseDataInsurance.SaveMode.Update;
                        objfrmCasedataIns.ShowDialog();
                        fillCaseDataInsurance();
                    }
                }
                else if (e.KeyData == Keys.Delete)
                {
                    if (gridCaseDataInsurance.SelectedRows.Count > 0)
                    {
                        DialogResult dialogResult = KryptonMessageBox.Show("This will delete the record permanently.\n Do you want to continue?", "Delete Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        if (dialogResult == DialogResult.Yes)
                        {
                            int intCDatacompId = 0;
                            // If the key cell does not parse, intCDatacompId stays 0 and is still
                            // sent for deletion together with caseId.
                            int.TryParse(gridCaseDataInsurance.SelectedRows[0].Cells["colCaseDataCompanyId"].Value.ToString(), out intCDatacompId);

                            CaseDataInsurance objCaseDataIns = new CaseDataInsurance();
                            bool blnDeleted = objCaseDataIns.deleteCaseDataInsurance(intCDatacompId,caseId);
                            // The grid is reloaded only when the delete reports success; on
                            // failure the rows stay as shown and the user gets an error box.
                            if (blnDeleted)
                            {
                                fillCaseDataInsurance();
                            }
                            else
                            {
                                KryptonMessageBox.Show("Error while deleting record. Please try again.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }

                        }
                    }
                }
            }

        }

        /// <summary>
        /// Mouse version of the insurance key handler: the caseDataInsuranceView column opens the
        /// editor and caseDataInsuranceDelete removes the entry. Both ignore header-row clicks.
        /// </summary>
        private void gridCaseDataInsurance_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (gridCaseDataInsurance.Rows.Count > 0)
            {
                switch (gridCaseDataInsurance.Columns[e.ColumnIndex].Name)
                {
                    case "caseDataInsuranceView":
                        if (e.RowIndex >= 0)
                        {
                            int intCaseDataInsId = 0;
                            // Reads the entry's key, insured person, company and coverage from the
                            // clicked row. These are the same cells the Enter-key path reads from
                            // the selected row.
                            int.TryParse(gridCaseDataInsurance.Rows[e.RowIndex].Cells["colCaseDataCompanyId"].Value.ToString(), out intCaseDataInsId);
                            string strInsured = gridCaseDataInsurance.Rows[e.RowIndex].Cells["colInsuredPerson"].Value.ToString();
                            string strInsuranceCompany = gridCaseDataInsurance.Rows[e.RowIndex].Cells["colInsuranceCompany"].Value.ToString();
                            int intCoverageAmount = 0;
                            int.TryParse(gridCaseDataInsurance.Rows[e.RowIndex].Cells["colCoverageAmount"].Value.ToString(), out intCoverageAmount);

                            frmCaseDataInsurance objfrmCasedataIns = new frmCaseDataInsurance();
                            objfrmCasedataIns.insuredName = strInsured;
                            objfrmCasedataIns.insuranceCompany = strInsuranceCompany;
                            objfrmCasedataIns.coverageAmount = intCoverageAmount;
                            objfrmCasedataIns.caseDataInsuranceCompanyId = intCaseDataInsId;
                            objfrmCasedataIns.caseId = caseId;
                            objfrmCasedataIns.mode = frmCaseDataInsurance.SaveMode.Update;
                            objfrmCasedataIns.ShowDialog();
                            fillCaseDataInsurance();
                        }
                        break;
                    case "caseDataInsuranceDelete":
                        if (e.RowIndex >= 0)
                        {
                            // Permanent delete with No as the default button.
                            DialogResult dialogResult = MessageBox.Show("This will delete the record permanently.\n Do you want to continue?", "Delete Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                            if (dialogResult == DialogResult.Yes)
                            {
                                int intCDatacompId = 0;
                                int.TryParse(gridCaseDataInsurance.Rows[e.RowIndex].Cells["colCaseDataCompanyId"].Value.ToString(), out intCDatacompId);

                                CaseDataInsurance objCaseDataIns = new CaseDataInsurance();
                                // The delete call takes both the entry key and caseId; a false
                                // result leads to the error message below.
                                bool blnDeleted = objCaseDataIns.deleteCaseDataInsurance(intCDatacompId,caseId);
                                if (blnDeleted)
                                {
                                    // Re-bound once the click is handled: Mono still reads the clicked row after this handler.
                                    BeginInvoke(new MethodInvoker(fillCaseDataInsurance));
                                }
                                else
                                {
                                    KryptonMessageBox.Show("Error while deleting record. Please try again.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }

                            }
                        }
                        break;
                }
            }
        }
        #endregion

        #endregion

        #region @@@@@@@@@@@@@@@@@@@@@@@@@@@  CASE DATA PANEL FUNCTIONS     @@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@
        /// <summary>
        /// Key of the case-data record loaded by showCaseData. It keeps its default of 0 until a
        /// record is found, and saveCaseData treats 0 as "insert a new record".
        /// </summary>
        private int CaseDataId
        {
            get;
            set;
        }

        private void showCaseData()
        {
            CaseData cData = new CaseData();
            // Only the first returned row is used. When the case has no case-data row, the panel
            // fields and CaseDataId keep their current values.
            DataTable dt = cData.getCaseDataByCaseId(caseId);
            if (dt.Rows.Count > 0)
            {
                DataRow r = dt.Rows[0];
                CaseDataId = Convert.ToInt32(r["case_data_id"]);
                // "{0:d}" writes the date in the current culture's short date form. A database
                // null formats as an empty string, so the box is blank.
                txtDateOfLoss.Text = string.Format("{0:d}", r["loss_date"]);
                txtAccidentLocation.Text = r["accident_location"].ToString();
                cmbEstateInvolved.Text = r["estate"].ToString();
                // trust_guardian holds a list position, not text, so the stored number selects the
                // combo item at that index.
                cmbTrustGuardian.SelectedIndex = Convert.ToInt32(r["trust_guardian"]);
                cmbMedicare.Text = r["medicare"].ToString();
                txtMediationDate.Text = string.Format("{0:d}", r["mediation_date"]);
                txtLienResolution.Text = r["lien_resolution"].ToString();
                cmbCmsApproved.Text = r["cms_approved"].ToString();
                // Demand and offer amounts are shown as the stored value's text; saveCaseData
                // parses them back as whole numbers.
                txtDemand.Text = r["demand_amt"].ToString();
                txtOffer.Text = r["offer_amt"].ToString();
            }
        }

        /// <summary>
        /// Blank or unreadable dates are saved as no date and amounts as 0; the trust/guardian
        /// answer is saved as its index (0 No, 1 Yes).
        /// </summary>
        private void saveCaseData()
        {
            DateTime lossDate;
            // Both dates are parsed with the current culture. A failed parse gives DateTime's
            // default value, which is the "no date" the summary refers to.
            DateTime.TryParse(txtDateOfLoss.Text, out lossDate);
            DateTime mediationDate;
            DateTime.TryParse(txtMediationDate.Text, out mediationDate);
            int demand;
            // A non-numeric amount such as "12,5k" fails int.TryParse and is saved as 0.
            int.TryParse(txtDemand.Text, out demand);
            int offer;
            int.TryParse(txtOffer.Text, out offer);
            // SelectedIndex is -1 when nothing is chosen. Math.Max clamps it, so -1 is saved as 0
            // and 1 stays 1.
            int trust = Math.Max(cmbTrustGuardian.SelectedIndex, 0);
            CaseData cData = new CaseData();
            // A loaded or previously inserted record (CaseDataId > 0) is updated in place;
            // otherwise a new record is inserted for caseId.
            if (CaseDataId > 0)
            {
                // Takes the same fields in the same order as insertCaseData, plus CaseDataId last
                // to pick the row. Its return value is not checked.
                cData.updateCaseData(lossDate, txtAccidentLocation.Text.Trim(), cmbEstateInvolved.Text, trust, cmbMedicare.Text, mediationDate, txtLienResolution.Text.Trim(), cmbCmsApproved.Text, demand, offer, caseId, CaseDataId);
            }
            else if (cData.insertCaseData(lossDate, txtAccidentLocation.Text.Trim(), cmbEstateInvolved.Text, trust, cmbMedicare.Text, mediationDate, txtLienResolution.Text.Trim(), cmbCmsApproved.Text, demand, offer, caseId))
            {
                // Reads the new row back for its id, so the next save updates it.
                showCaseData();
            }
        }
        #endregion

        #region @@@@@@@@@@@@@@@@@@@@@@@@@@@  CASE DATA REPORT BUTTON     @@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@
        /// <summary>
        /// Builds the report from what is on screen, not from storage, so unsaved edits in the
        /// grids and fields appear in it. The case must be saved first.
        /// </summary>
        private void buttonCaseDataReport_Click(object sender, EventArgs e)
        {
            if (sMode == SaveMode.Insert)
            {
                KryptonMessageBox.Show("Please save the case first.", "SAVE CASE", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            Reports.CaseDataReport report = new Reports.CaseDataReport();
            CaseContactDataTable objCaseContactDataTable = new CaseContactDataTable();
            AnnuitantDataDataTable objAnnuitantDataTable = new AnnuitantDataDataTable();
            InsuranceDataDataTable objInsuranceDataTable = new InsuranceDataDataTable();
            // Each contact grid row becomes one contact row in the report. The primary contact and
            // the case adjuster also fill the report's header fields.
            foreach (DataGridViewRow gridRow in gridCaseContacts.Rows)
            {

                CaseContactRow objRow = objCaseContactDataTable.NewCaseContactRow();
                // When several rows are marked "Y" or carry the adjuster role, each overwrites the
                // header fields, so the last such row in grid order wins.
                if (gridRow.Cells["colIsPrimary"].Value.ToString() == "Y")
                {
                    // The contact name is read by position, from cell index 4. Moving that column
                    // within the grid's column list changes what is read here and below.
                    report.keyContact = gridRow.Cells[4].Value.ToString();
                    if (gridRow.Cells["colEmail"].Value != null)
                    {
                        report.keyContactEmail = gridRow.Cells["colEmail"].Value.ToString();
                    }
                    if (gridRow.Cells["colPhone"].Value != null)
                    {
                        report.keyContactPhone = gridRow.Cells["colPhone"].Value.ToString();
                    }

                }
                // The role is matched on FormattedValue, the text the cell displays, rather than
                // on its underlying stored value.
                if (gridRow.Cells["colCaseRole"].FormattedValue.ToString() == "Case-Adjuster")
                {
                    report.AdjusterName = gridRow.Cells[4].Value.ToString();
                    if (gridRow.Cells["colEmail"].Value != null)
                    {
                        report.AdjusterEmail = gridRow.Cells["colEmail"].Value.ToString();
                    }
                    if (gridRow.Cells["colPhone"].Value != null)
                    {
                        report.AdjusterPhone = gridRow.Cells["colPhone"].Value.ToString();
                    }

                }
                objRow.ContactName = gridRow.Cells[4].Value.ToString();
                if (gridRow.Cells["colEmail"].Value != null)
                {
                    objRow.EmailAddress = gridRow.Cells["colEmail"].Value.ToString();
                }
                if (gridRow.Cells["colPhone"].Value != null)
                {
                    objRow.PhoneNumber = gridRow.Cells["colPhone"].Value.ToString();
                }
                // A null role cell leaves Role unset; otherwise its displayed text is copied, as
                // in the adjuster test above.
                if (gridRow.Cells["colCaseRole"].Value != null)
                {
                    objRow.Role = gridRow.Cells["colCaseRole"].FormattedValue.ToString();
                }
                objCaseContactDataTable.AddCaseContactRow(objRow);
            }
            report.caseContactDataTable = objCaseContactDataTable;

            // Annuitant rows are copied as text. Any null cell leaves that field of the typed
            // report row unset.
            foreach (DataGridViewRow gridRow in gridAnnuitant.Rows)
            {

                AnnuitantDataRow objRow = objAnnuitantDataTable.NewAnnuitantDataRow();
                if (gridRow.Cells["colAnnuitantName"].Value != null)
                {
                    objRow.AnnuitantName = gridRow.Cells["colAnnuitantName"].Value.ToString();
                }
                if (gridRow.Cells["colAnnuitantSSN"].Value != null)
                {
                    objRow.SSN = gridRow.Cells["colAnnuitantSSN"].Value.ToString();
                }
                if (gridRow.Cells["colAnnuitantDOB"].Value != null)
                {
                    objRow.DateOfBirth = gridRow.Cells["colAnnuitantDOB"].Value.ToString();
                }
                if (gridRow.Cells["colAnnuitantGender"].Value != null)
                {
                    objRow.Gender = gridRow.Cells["colAnnuitantGender"].Value.ToString();
                }
                objAnnuitantDataTable.AddAnnuitantDataRow(objRow);

            }
            report.annuitantDataTable = objAnnuitantDataTable;

            foreach (DataGridViewRow gridRow in gridCaseDataInsurance.Rows)
            {

                InsuranceDataRow objRow = objInsuranceDataTable.NewInsuranceDataRow();
                if (gridRow.Cells["colInsuredPerson"].Value != null)
                {
                    objRow.Insured = gridRow.Cells["colInsuredPerson"].Value.ToString();
                }
                if (gridRow.Cells["colCoverageAmount"].Value != null)
                {
                    // "{0:c}" applies the current culture's currency format; under en-US, 250000
                    // becomes "$250,000.00".
                    objRow.PolicyLimit = string.Format("{0:c}", gridRow.Cells["colCoverageAmount"].Value);
                }
                if (gridRow.Cells["colInsuranceCompany"].Value != null)
                {
                    objRow.InsuredCarrier = gridRow.Cells["colInsuranceCompany"].Value.ToString();
                }
                objInsuranceDataTable.AddInsuranceDataRow(objRow);

            }
            report.insuranceDataTable = objInsuranceDataTable;

            DateTime reportDate;
            // reportDate is reused for both dates. TryParse always overwrites its out value, with
            // DateTime's default on failure, so the loss date cannot carry over into the mediation
            // date.
            DateTime.TryParse(txtDateOfLoss.Text, out reportDate);
            report.dateOfLoss = reportDate;
            report.accidentLocation = txtAccidentLocation.Text;
            report.statusOfCase = cmbStatus.Text;
            DateTime.TryParse(txtMediationDate.Text, out reportDate);
            report.mediationDate = reportDate;
            int reportAmount;
            // reportAmount is reused the same way. Non-numeric demand or offer text reaches the
            // report as 0.
            int.TryParse(txtDemand.Text, out reportAmount);
            report.demandAmount = reportAmount;
            int.TryParse(txtOffer.Text, out reportAmount);
            report.offerAmount = reportAmount;
            report.estateInvolved = cmbEstateInvolved.Text;
            // The report gets the trust/guardian combo's display text, whereas saveCaseData stores
            // that choice as its index.
            report.trust = cmbTrustGuardian.Text;
            report.lienResolution = txtLienResolution.Text;
            report.cmsApproved = cmbCmsApproved.Text;
            // Hands the assembled tables and header fields to the report for display.
            report.showReport();
        }
        #endregion

        #region @@@@@@@@@@@@@@@@@@@@@@@@@  CLOSING DOCUMENT @@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@
        /// <summary>
        /// Rebuilds the closing-document checklist by adding one unbound grid row per stored row,
        /// copying each field into its cell. A case without an id (0 or less) loads nothing.
        /// </summary>
        private void fillClosingDocument()
        {
            if (caseId > 0)
            {
                ClosingDocument objClosing = new ClosingDocument();
                DataTable dt = objClosing.getClosingDocByCaseId(caseId);
                try
                {
                    if (dt != null)
                    {
                        // Clearing first means repeated calls replace the rows instead of
                        // appending duplicates.
                        this.gridClosingDocument.Rows.Clear();
                        foreach (DataRow dr in dt.Rows)
                        {
                            // Rows.Add(1) appends one blank row, which is then fetched as the last
                            // row and filled in.
                            gridClosingDocument.Rows.Add(1);
                            DataGridViewRow gridRow = gridClosingDocument.Rows[gridClosingDocument.Rows.Count - 1];
                            // A lookup value equal to either listed string leaves the type cell
                            // empty; any other value is shown as the document type.
                            if (dr["lookup_value"].ToString() != "Beneficiary Designation Form1" && dr["lookup_value"].ToString() != "Copy of Birth Certificate or Proof of Birth1")
                            {
                                gridRow.Cells["colClosingDocType"].Value = dr["lookup_value"].ToString();
                            }

                            if (dr["NOTE"] != null || dr["NOTE"].ToString() != string.Empty)
                            {
                                gridRow.Cells["colClosingDocDescription"].Value = dr["NOTE"].ToString();
                            }
                            // The received date is shown as short-date text. A value that does not
                            // parse leaves DateTime.MinValue, and the cell is left blank.
                            if (dr["received_date"] != null)
                            {
                                DateTime dtRecv = DateTime.MinValue;
                                DateTime.TryParse(dr["received_date"].ToString(), out dtRecv);
                                if (dtRecv != DateTime.MinValue)
                                {
                                    gridRow.Cells["colClosingDocReceivedDate"].Value = dtRecv.ToString("d");
                                }
                            }
                            if (dr["completed"] != null)
                            {
                                // Stored "0" and "1" map to the unchecked and checked box. Any
                                // other text leaves the checkbox cell unset.
                                if (dr["completed"].ToString() == "0")
                                {
                                    gridRow.Cells["colClosindDocCompleted"].Value = false;
                                }
                                else if (dr["completed"].ToString() == "1")
                                {
                                    gridRow.Cells["colClosindDocCompleted"].Value = true;
                                }
                            }
                            if (dr["sent_date"] != null)
                            {
                                DateTime dtSent = DateTime.MinValue;
                                DateTime.TryParse(dr["sent_date"].ToString(), out dtSent);
                                if (dtSent != DateTime.MinValue)
                                {
                                    // The sent date goes in as a DateTime value rather than text.
                                    // CellValidated later rewrites an edited value through
                                    // setDateCellValue.
                                    gridRow.Cells["colClosindDocSentDate"].Value = dtSent;
                                }
                            }
                            if (dr["case_details_id"] != null)
                            {
                                int intCaseDetailId = 0;
                                int.TryParse(dr["case_details_id"].ToString(), out intCaseDetailId);
                                // An id of 0 or one that does not parse leaves
                                // colClosingCaseDetailId null. The click and validation handlers
                                // treat a null id as "no document uploaded" and skip the row.
                                if (intCaseDetailId > 0)
                                {
                                    gridRow.Cells["colClosingCaseDetailId"].Value = intCaseDetailId;
                                }
                            }
                            if (dr["fileName"] != null)
                            {
                                string strFileName = dr["fileName"].ToString();
                                if (strFileName != String.Empty)
                                {
                                    gridRow.Cells["colClosingFileName"].Value = strFileName;
                                }
                            }
                            if (dr["uploading_document_type_id"] != null)
                            {
                                int intUploadingDocType = 0;
                                int.TryParse(dr["uploading_document_type_id"].ToString(), out intUploadingDocType);
                                // The uploading document type id is written even when it parsed to
                                // 0; saveDocumentCompleteStatus later reads it back from this
                                // cell.
                                gridRow.Cells["colClosingDocTypeId"].Value = intUploadingDocType;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception while filling is shown as a message. Rows added before the
                    // failure remain in the grid.
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// An empty entry is accepted, which lets the user clear a date. Non-empty text in the
        /// sent-date column must pass ClassGeneral.isDate, or e.Cancel keeps the focus in the cell.
        /// </summary>
        private void gridClosingDocument_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            string strFormattedValue = string.Empty;
            if (e.FormattedValue != null)
            {
                strFormattedValue = e.FormattedValue.ToString();
            }

            if (e.FormattedValue.ToString() == string.Empty)
            {
                return;
            }
            switch (gridClosingDocument.Columns[e.ColumnIndex].Name)
            {
                case "colClosindDocSentDate":
                    if (!ClassGeneral.isDate(strFormattedValue))
                    {
                        e.Cancel = true;
                    }
                    break;
            }
        }

        private void gridClosingDocument_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            string strFormattedValue = string.Empty;
            // Reads the committed cell value; a null cell leaves strFormattedValue empty.
            if (gridClosingDocument.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
            {
                strFormattedValue = gridClosingDocument.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
            }

            switch (gridClosingDocument.Columns[e.ColumnIndex].Name)
            {
                case "colClosindDocSentDate":
                    if (ClassGeneral.isDate(strFormattedValue))
                    {
                        // A valid date is replaced with setDateCellValue's result for the same
                        // text before the row is saved.
                        gridClosingDocument.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = setDateCellValue(gridClosingDocument.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString());
                    }
                    // The sent date is saved each time an edit of this cell ends, even when it
                    // did not change.
                    if (e.RowIndex >= 0)
                    {
                        // Rows without a case-detail id have no stored record, so nothing is
                        // written for them.
                        if (gridClosingDocument.Rows[e.RowIndex].Cells["colClosingCaseDetailId"].Value != null)
                        {
                            int intCaseDetailId = 0;
                            int.TryParse(gridClosingDocument.Rows[e.RowIndex].Cells["colClosingCaseDetailId"].Value.ToString(), out intCaseDetailId);

                            // A cleared cell leaves dtSent at DateTime.MinValue, and that value is
                            // passed to updateSentDate.
                            DateTime dtSent = DateTime.MinValue;
                            if (gridClosingDocument.Rows[e.RowIndex].Cells["colClosindDocSentDate"].Value != null)
                            {
                                DateTime.TryParse(gridClosingDocument.Rows[e.RowIndex].Cells["colClosindDocSentDate"].Value.ToString(), out dtSent);
                            }
                            ClosingDocument objClosing = new ClosingDocument();
                            objClosing.updateSentDate(intCaseDetailId, dtSent);
                        }
                    }
                    break;
            }
        }

        private void gridClosingDocument_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Only the download column shows a hand cursor. The row-header position (-1) leaves
            // the cursor unchanged.
            if (e.ColumnIndex >= 0)
            {
                if (gridClosingDocument.Columns[e.ColumnIndex].Name == "colDownloadClosingDoc")
                {
                    gridClosingDocument.Cursor = Cursors.Hand;
                }
                else
                {
                    gridClosingDocument.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Handles the download link and the completed checkbox. intCaseDetailId starts at -1 and
        /// is overwritten by each branch that parses the row's id.
        /// </summary>
        private void gridClosingDocument_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (gridClosingDocument.Rows.Count > 0)
            {
                int intCaseDetailId = -1;
                switch (gridClosingDocument.Columns[e.ColumnIndex].Name)
                {
                    case "colDownloadClosingDoc":
                        if (e.RowIndex >= 0)
                        {
                            // A row with no case-detail id has nothing to download, so the user is
                            // told the document is unavailable.
                            if (gridClosingDocument.Rows[e.RowIndex].Cells["colClosingCaseDetailId"].Value != null)
                            {
                                int.TryParse(gridClosingDocument.Rows[e.RowIndex].Cells["colClosingCaseDetailId"].Value.ToString(), out intCaseDetailId);
                                string strFileName = string.Empty;
                                if (gridClosingDocument.Rows[e.RowIndex].Cells["colClosingFileName"].Value != null)
                                {
                                    strFileName = gridClosingDocument.Rows[e.RowIndex].Cells["colClosingFileName"].Value.ToString();
                                }
                                int intDocCategory = 0;
                                // The document category comes from the FINAL_DOCUMENT app setting.
                                // A missing or non-numeric setting gives 0.
                                int.TryParse(ConfigurationManager.AppSettings.Get("FINAL_DOCUMENT"), out intDocCategory);
                                frmDownloadFile objDownload = new frmDownloadFile();
                                // The stored file name is passed both as the hidden document name
                                // and as the original name.
                                objDownload.hiddenDocumentName = strFileName;
                                // As in the other download paths, the case number box must hold an
                                // integer, or Convert.ToInt32 throws.
                                objDownload.caseNumber = Convert.ToInt32(txtCaseNumber.Text);
                                objDownload.originalFileName = strFileName;
                                objDownload.docFor = frmDownloadFile.DocumentFor.CASE;
                                objDownload.documentCategory = intDocCategory;
                                objDownload.ShowDialog();
                            }
                            else
                            {
                                KryptonMessageBox.Show("Document not available.", "UNAVAILABLE DOCUMENT", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }

                        }
                        break;
                    case "colClosindDocCompleted":
                        // Only a row with an uploaded document (a case-detail id) has a status to
                        // save; the click has not yet committed the cell, so the edited value is read.
                        if (e.RowIndex >= 0 && gridClosingDocument.Rows[e.RowIndex].Cells["colClosingCaseDetailId"].Value != null)
                        {
                            int.TryParse(gridClosingDocument.Rows[e.RowIndex].Cells["colClosingCaseDetailId"].Value.ToString(), out intCaseDetailId);
                            // Convert.ToInt32 returns 0 for a null type-id cell, and that 0 is
                            // passed on.
                            int intDocTypeId = Convert.ToInt32(gridClosingDocument.Rows[e.RowIndex].Cells["colClosingDocTypeId"].Value);
                            bool completed = Convert.ToBoolean(gridClosingDocument.Rows[e.RowIndex].Cells[e.ColumnIndex].EditedFormattedValue);
                            ClosingDocument objClosing = new ClosingDocument();
                            // The status is sent as the same "1"/"0" text that fillClosingDocument
                            // reads back into the checkbox.
                            objClosing.saveDocumentCompleteStatus(intCaseDetailId, intDocTypeId, caseId, completed ? "1" : "0");
                        }
                        break;
                }
            }
        }
        #endregion

        #region Quoting
        /// <summary>
        /// The case's quotes, found in the quoting database by the case number.
        /// </summary>
        private void showQuotingData()
        {
            int caseNumber;
            // Non-numeric case number text leaves caseNumber at 0, and 0 is still used for the
            // lookup.
            int.TryParse(txtCaseNumber.Text, out caseNumber);
            Quote quote = new Quote();
            DataTable dt = quote.getQuoteDataByCaseNumber(caseNumber);
            // A null result keeps the grid's current data source.
            if (dt != null)
            {
                gridQuote.DataSource = dt;
            }
        }

        private void btnAddQuote_Click(object sender, EventArgs e)
        {
            // A reprocess id of 0 opens the dialog for a brand-new quote request.
            openQuoteRequest(0);
        }

        /// <summary>
        /// A quote request for this case: a new one, or a rerun of the given process. The quotes
        /// list is read again once the request is written.
        /// </summary>
        private void openQuoteRequest(int reprocessId)
        {
            frmQuoteRequest frm = new frmQuoteRequest();
            frm.caseName = txtCaseShortName.Text;
            frm.caseKey = txtCaseNumber.Text;
            // The dialog gets the case number both as the raw text (caseKey) and parsed as a
            // number, which is 0 if the text is not numeric.
            int.TryParse(txtCaseNumber.Text, out int caseNumber);
            frm.caseNumber = caseNumber;
            frm.reprocessId = reprocessId;
            // The quote grid is reloaded only when the dialog returns OK; a cancelled dialog
            // leaves it unchanged.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                showQuotingData();
            }
        }

        private void gridQuote_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header-row clicks are ignored before any cell is read.
            if (e.RowIndex < 0)
                return;
            // The process id is read on every row click, before the column is checked. A null cell
            // converts to 0.
            int processId = Convert.ToInt32(gridQuote.Rows[e.RowIndex].Cells["colProcessId"].Value);
            if (gridQuote.Columns[e.ColumnIndex].Name == "colRerunQuote")
            {
                // The rerun column reopens the request dialog for this process id, and a
                // successful run reloads the quote list.
                openQuoteRequest(processId);
            }
            else if (gridQuote.Columns[e.ColumnIndex].Name == "colReports")
            {
                // The reports column shows the reports dialog for the row's process id and waits
                // until it closes.
                frmQtReports frm = new frmQtReports();
                frm.processId = processId;
                frm.ShowDialog();
            }
        }
        #endregion
    }
}
