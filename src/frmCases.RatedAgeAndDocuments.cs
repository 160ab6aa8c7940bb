/*
 * Handles the rated-age tab and the document list of the case form. When a rated-age cell begins
 * editing, its value is stored in oldRatedAgeCellValue. When the cell is validated, that value is
 * checked and, for a row with a claimant id, a Data.RatedAge carrier is handed to a
 * BackgroundWorker that writes that one column; the completion handler shows an error box if the
 * write did not finish. The 'Date Medical Sent' box works the same way, with oldMedicalSentDate
 * shared by its validation handler and by both worker completion handlers. Printing copies the
 * grids into typed report tables and shows rptRatedAge, and fillDocumentGrid rebuilds the document
 * list with a header row at each category change.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Data;

using ComponentFactory.Krypton.Toolkit;

using GALVOMEX.Reports;

namespace GALVOMEX
{
    public partial class frmCases : Form
    {
        #region gridRatedAge_CellValidated
        /// <summary>
        /// Runs after a rated-age cell loses focus. It expects gridRatedAge_CellBeginEdit to have
        /// stored the cell's earlier value. Date cells are saved only when they hold a date, while
        /// the three age columns are saved whatever they hold. Each save uses its own new
        /// BackgroundWorker, so quick edits to several cells can run at the same time.
        /// </summary>
        private void gridRatedAge_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // A null cell leaves value empty, so the date branches below skip it.
            string value = string.Empty;
            if (gridRatedAge.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
            {
                value = gridRatedAge.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
            }

            // Stays -1 when the id cell is null. A non-numeric id becomes 0 through TryParse, so
            // both cases fail the companyClaimantId > 0 check and nothing is saved.
            int companyClaimantId = -1;
            if (gridRatedAge.Rows[e.RowIndex].Cells["colCompanyClaimantId"].Value != null)
            {
                int.TryParse(gridRatedAge.Rows[e.RowIndex].Cells["colCompanyClaimantId"].Value.ToString(),out companyClaimantId);
            }
            // Only the seven column names below are handled. Every other column falls through to
            // default and is neither reformatted nor saved.
            switch (gridRatedAge.Columns[e.ColumnIndex].Name)
            {
                #region Date Received
                case "colRatedAgeReceivedDate":
                    // The isDate test runs on the text read before any change. If it fails, the
                    // cell keeps what the user typed and nothing is saved.
                    if (ClassGeneral.isDate(value))
                    {
                        // Replaces the typed text with the result of setDateCellValue. The save
                        // below then reads this new value, not the raw input.
                        gridRatedAge.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = setDateCellValue(gridRatedAge.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString());
                        
                        // The save runs only for a row that has a claimant id and a value
                        // different from the one stored when editing began.
                        if (companyClaimantId > 0 && oldRatedAgeCellValue != gridRatedAge.Rows[e.RowIndex].Cells[e.ColumnIndex].Value)
                        {
                            // The carrier names one column through UpdateColumn and holds its new
                            // value. The same object comes back as e.Result, so the completion
                            // handler can read UpdateComplete from it.
                            GALVOMEX.Data.RatedAge objRow = new GALVOMEX.Data.RatedAge();
                            objRow.UpdateColumn = Data.RatedAge.updateColumn.DateReceived;
                            // The id read from colCompanyClaimantId is what the update uses as the
                            // row key.
                            objRow.ClaimantRatedAgeId = companyClaimantId;
                            // The cell now holds setDateCellValue's output. Convert.ToDateTime
                            // must be able to parse that text, or the handler throws here on the
                            // UI thread.
                            objRow.UpdateValue = Convert.ToDateTime(gridRatedAge.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                            BackgroundWorker bkgWorker = new BackgroundWorker();
                            bkgWorker.DoWork += new DoWorkEventHandler(BackGroundWorker_DoWork);
                            bkgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackGroundWorker_RunWorkerCompleted);
                            // Returns at once. The write happens on a thread-pool thread, and the
                            // completion handler runs once it is done.
                            bkgWorker.RunWorkerAsync(objRow);
                        }
                    }
                    break;
                #endregion
                #region Revised Rated Age Date 1
                // Follows the same steps as the received-date branch, but the target is
                // RevisedRatedAgeDate1.
                case "colRevisedRatedAgeDate1":
                    if (ClassGeneral.isDate(value))
                    {
                        gridRatedAge.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = setDateCellValue(gridRatedAge.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString());
                        if (companyClaimantId > 0 && oldRatedAgeCellValue != gridRatedAge.Rows[e.RowIndex].Cells[e.ColumnIndex].Value)
                        {
                            GALVOMEX.Data.RatedAge objRow = new GALVOMEX.Data.RatedAge();
                            objRow.UpdateColumn = Data.RatedAge.updateColumn.RevisedRatedAgeDate1;
                            objRow.ClaimantRatedAgeId = companyClaimantId;
                            objRow.UpdateValue = Convert.ToDateTime(gridRatedAge.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                            BackgroundWorker bkgWorker = new BackgroundWorker();
                            bkgWorker.DoWork += new DoWorkEventHandler(BackGroundWorker_DoWork);
                            bkgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackGroundWorker_RunWorkerCompleted);
                            bkgWorker.RunWorkerAsync(objRow);
                        }
                    }
                    break;
                #endregion
                #region Revised Rated Age Date 2
                // Follows the same steps as the received-date branch, but the target is
                // RevisedRatedAgeDate2.
                case "colRevisedRatedAgeDate2":
                    if (ClassGeneral.isDate(value))
                    {
                        gridRatedAge.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = setDateCellValue(gridRatedAge.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString());
                        if (companyClaimantId > 0 && oldRatedAgeCellValue != gridRatedAge.Rows[e.RowIndex].Cells[e.ColumnIndex].Value)
                        {
                            GALVOMEX.Data.RatedAge objRow = new GALVOMEX.Data.RatedAge();
                            objRow.UpdateColumn = Data.RatedAge.updateColumn.RevisedRatedAgeDate2;
                            objRow.ClaimantRatedAgeId = companyClaimantId;
                            objRow.UpdateValue = Convert.ToDateTime(gridRatedAge.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                            BackgroundWorker bkgWorker = new BackgroundWorker();
                            bkgWorker.DoWork += new DoWorkEventHandler(BackGroundWorker_DoWork);
                            bkgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackGroundWorker_RunWorkerCompleted);
                            bkgWorker.RunWorkerAsync(objRow);
                        }
                    }
                    break;
                #endregion
                #region Rated Age Date Expire
                // Follows the same steps as the received-date branch, but the target is
                // ExpirationDate.
                case "colRatedAgeExpireDate":
                    if (ClassGeneral.isDate(value))
                    {
                        gridRatedAge.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = setDateCellValue(gridRatedAge.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString());
                        if (companyClaimantId > 0 && oldRatedAgeCellValue != gridRatedAge.Rows[e.RowIndex].Cells[e.ColumnIndex].Value)
                        {
                            GALVOMEX.Data.RatedAge objRow = new GALVOMEX.Data.RatedAge();
                            objRow.UpdateColumn = Data.RatedAge.updateColumn.ExpirationDate;
                            objRow.ClaimantRatedAgeId = companyClaimantId;
                            objRow.UpdateValue = Convert.ToDateTime(gridRatedAge.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                            BackgroundWorker bkgWorker = new BackgroundWorker();
                            bkgWorker.DoWork += new DoWorkEventHandler(BackGroundWorker_DoWork);
                            bkgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackGroundWorker_RunWorkerCompleted);
                            bkgWorker.RunWorkerAsync(objRow);
                        }
                    }
                    break;
                #endregion
                #region RatedAge
                // The age columns have no format check before saving.
                case "colRatedAge":
                    if (companyClaimantId > 0 && oldRatedAgeCellValue != gridRatedAge.Rows[e.RowIndex].Cells[e.ColumnIndex].Value)
                    {
                        GALVOMEX.Data.RatedAge objRow = new GALVOMEX.Data.RatedAge();
                        objRow.UpdateColumn = Data.RatedAge.updateColumn.RatedAge;
                        objRow.ClaimantRatedAgeId = companyClaimantId;
                        // Convert.ToInt32 turns a null cell into 0 and throws on text that is not
                        // an integer, for example "abc". When it throws, no worker is started.
                        objRow.UpdateValue = Convert.ToInt32(gridRatedAge.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                        BackgroundWorker bkgWorker = new BackgroundWorker();
                        bkgWorker.DoWork += new DoWorkEventHandler(BackGroundWorker_DoWork);
                        bkgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackGroundWorker_RunWorkerCompleted);
                        bkgWorker.RunWorkerAsync(objRow);
                    }
                    break;
                #endregion
                #region Revised Rated Age 1
                // Follows the same steps as the colRatedAge branch, but the target is
                // RevisedRatedAge1.
                case "colRevisedRatedAge1":
                    if (companyClaimantId > 0 && oldRatedAgeCellValue != gridRatedAge.Rows[e.RowIndex].Cells[e.ColumnIndex].Value)
                    {
                        GALVOMEX.Data.RatedAge objRow = new GALVOMEX.Data.RatedAge();
                        objRow.UpdateColumn = Data.RatedAge.updateColumn.RevisedRatedAge1;
                        objRow.ClaimantRatedAgeId = companyClaimantId;
                        objRow.UpdateValue = Convert.ToInt32(gridRatedAge.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                        BackgroundWorker bkgWorker = new BackgroundWorker();
                        bkgWorker.DoWork += new DoWorkEventHandler(BackGroundWorker_DoWork);
                        bkgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackGroundWorker_RunWorkerCompleted);
                        bkgWorker.RunWorkerAsync(objRow);
                    }
                    break;
                #endregion
                #region Revised Rated Age 2
                // Follows the same steps as the colRatedAge branch, but the target is
                // RevisedRatedAge2.
                case "colRevisedRatedAge2":
                    if (companyClaimantId > 0 && oldRatedAgeCellValue != gridRatedAge.Rows[e.RowIndex].Cells[e.ColumnIndex].Value)
                    {
                        GALVOMEX.Data.RatedAge objRow = new GALVOMEX.Data.RatedAge();
                        objRow.UpdateColumn = Data.RatedAge.updateColumn.RevisedRatedAge2;
                        objRow.ClaimantRatedAgeId = companyClaimantId;
                        objRow.UpdateValue = Convert.ToInt32(gridRatedAge.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                        BackgroundWorker bkgWorker = new BackgroundWorker();
                        bkgWorker.DoWork += new DoWorkEventHandler(BackGroundWorker_DoWork);
                        bkgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackGroundWorker_RunWorkerCompleted);
                        bkgWorker.RunWorkerAsync(objRow);
                    }
                    break;
                #endregion
                default:
                    break;
            } 
        }
        #endregion
        #region DateMedicalBGWorker_DoWork
        /// <summary>
        /// Runs on a worker thread. It loads the medical-sent date for the current annuitantId into
        /// the carrier that was passed in, then returns that carrier as the result.
        /// </summary>
        private void DateMedicalBGWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            GALVOMEX.Data.RatedAge rAge = e.Argument as GALVOMEX.Data.RatedAge;
            // annuitantId is read on the worker thread, so it is whatever value the field holds
            // when the work starts.
            rAge.getDateMedicalSent(annuitantId);
            e.Result = rAge;
        }
        #endregion
        #region DateMedicalBGWorker_RunWorkerCompleted
        /// <summary>
        /// Runs on the thread that started the worker. It shows the loaded date and stores it as
        /// the baseline that txtDateMedicalSent_Validated compares against.
        /// </summary>
        private void DateMedicalBGWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            GALVOMEX.Data.RatedAge rAge = e.Result as GALVOMEX.Data.RatedAge;
            DateTime mDate = rAge.medicalSentDate;

            // DateTime.MinValue stands for "no date". For example, a loaded 2021-03-05 appears as
            // "03/05/2021", while MinValue leaves the box empty.
            if (mDate != DateTime.MinValue)
            {
                txtDateMedicalSent.Text = mDate.ToString("MM/dd/yyyy");
                oldMedicalSentDate = mDate;
            }
            else
            {
                txtDateMedicalSent.Text = string.Empty;
                // The baseline is set in both branches, so an empty box and a stored MinValue
                // match. Clearing an already empty box therefore starts no update.
                oldMedicalSentDate = mDate;
            }
        }
        #endregion
        #region BackGroundWorker_DoWork
        /// <summary>
        /// Used by every rated-age cell save. It runs one column update on a worker thread and
        /// passes the carrier on so its UpdateComplete flag can be read on completion.
        /// </summary>
        private void BackGroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            GALVOMEX.Data.RatedAge rAge = e.Argument as GALVOMEX.Data.RatedAge;
            rAge.updateClaimantRatedAgeAsync();
            e.Result = rAge;
        }
        #endregion
        #region BackGroundWorker_RunWorkerCompleted
        /// <summary>
        /// Runs once per save on the UI thread. It only reports a failure: it does not put back the
        /// old cell value or reload the grid.
        /// </summary>
        private void BackGroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            GALVOMEX.Data.RatedAge rAge = e.Result as GALVOMEX.Data.RatedAge;
            if (!rAge.UpdateComplete)
            {
                KryptonMessageBox.Show("Error while updating rated age row. Please try again.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region gridRatedAge_CellBeginEdit
        /// <summary>
        /// Stores the value before the edit in a single form-level field that
        /// gridRatedAge_CellValidated reads. Because there is only one field, it always refers to
        /// the cell edited most recently.
        /// </summary>
        private void gridRatedAge_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            oldRatedAgeCellValue = gridRatedAge.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
        }
        #endregion
        #region cmdAddNewRatedAge_Click
        /// <summary>
        /// Adds a blank rated-age row for the current annuitant. A case that has not been saved yet
        /// is refused first, because it has no ids to link the row to.
        /// </summary>
        private void cmdAddNewRatedAge_Click(object sender, EventArgs e)
        {
            if (sMode == SaveMode.Insert)
            {
                KryptonMessageBox.Show("Please save the case first.", "SAVE CASE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // A non-positive annuitantId does nothing, with no message.
            if (annuitantId > 0)
            {
                GALVOMEX.Data.RatedAge objRow = new GALVOMEX.Data.RatedAge();
                DateTime medDate;
                // A failed parse leaves medDate at DateTime.MinValue. That value is passed to both
                // inserts.
                DateTime.TryParse(txtDateMedicalSent.Text, out medDate);
                // The claimant record is created only once. After that, each click adds only an
                // empty rated-age row.
                if (!objRow.checkExistingClaimant(annuitantId))
                {
                    objRow.insertClaimant(annuitantId, caseId, medDate);
                }
                objRow.insertClaimantRatedAgeEmpty(annuitantId, caseId, medDate);
                // Reloads the grid so the new row appears with its ids from the database.
                fillRatedAgeGrid();
            }
        }
        #endregion
        #region txtDateMedicalSent_Validated
        /// <summary>
        /// Saves the medical-sent date when the box leaves focus. A claimant must be chosen first;
        /// if not, the box is cleared and focus moves to the claimant list.
        /// </summary>
        private void txtDateMedicalSent_Validated(object sender, EventArgs e)
        {
            if (cmbRatedAgeClaimant.Text == string.Empty)
            {
                txtDateMedicalSent.Text = string.Empty;
                KryptonMessageBox.Show("Please select claimant first.", "SELECT CLAIMANT"
                    , MessageBoxButtons.OK, MessageBoxIcon.Error);
                cmbRatedAgeClaimant.Focus();
                return;
            }
            if (txtDateMedicalSent.Text != string.Empty)
            {
                // Normalizes the typed text with ClassGeneral.getDateString before it is compared
                // and saved. An empty box is not passed through it.
                txtDateMedicalSent.Text = ClassGeneral.getDateString(txtDateMedicalSent.Text);
            }

            DateTime oldDate;
            // Round-trips the stored baseline through text so that both sides of the check below
            // come from DateTime.TryParse.
            DateTime.TryParse(oldMedicalSentDate.ToString(), out oldDate);

            DateTime medcialSentDate;
            // An empty or unparseable box leaves medcialSentDate at DateTime.MinValue. That is the
            // same value an empty baseline holds.
            DateTime.TryParse(txtDateMedicalSent.Text, out medcialSentDate);

            // Saves only when the box holds a date or is empty and the value differs from the
            // baseline. For example, with a baseline of 03/05/2021, clearing the box sends
            // MinValue, retyping 03/05/2021 sends nothing, and text that is not a date is never
            // sent.
            if ((ClassGeneral.isDate(txtDateMedicalSent.Text) || txtDateMedicalSent.Text == string.Empty) && oldDate != medcialSentDate)
            {
                BackgroundWorker DateMedicalUpdateWorker = new BackgroundWorker();
                DateMedicalUpdateWorker.DoWork += new DoWorkEventHandler(DateMedicalUpdateWorker_DoWork);
                DateMedicalUpdateWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(DateMedicalUpdateWorker_RunWorkerCompleted);
                // The date read here travels to the worker in the carrier, which also brings back
                // UpdateComplete.
                DateMedicalUpdateWorker.RunWorkerAsync(new GALVOMEX.Data.RatedAge { medicalSentDate = medcialSentDate });
            }
        }
        #endregion
        #region DateMedicalUpdateWorker_DoWork
        /// <summary>
        /// Takes the date the UI thread read from the box; it is MinValue when the box was empty.
        /// When annuitantId is not positive, e.Result is left null.
        /// </summary>
        private void DateMedicalUpdateWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            GALVOMEX.Data.RatedAge rAge = e.Argument as GALVOMEX.Data.RatedAge;
            DateTime medDate = rAge.medicalSentDate;
            if (annuitantId > 0)
            {
                // annuitantId and caseId are read on the worker thread here.
                rAge.updateMedicalSentDate(annuitantId, caseId, medDate);
                e.Result = rAge;
            }
        }
        #endregion
        #region DateMedicalUpdateWorker_RunWorkerCompleted
        /// <summary>
        /// Runs on the UI thread after the medical-date save.
        /// </summary>
        private void DateMedicalUpdateWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            GALVOMEX.Data.RatedAge rAge = e.Result as GALVOMEX.Data.RatedAge;
            // No result means no claimant was chosen, so nothing was saved.
            if (rAge == null || !rAge.UpdateComplete)
            {
                KryptonMessageBox.Show("Error occured while updating 'Date Medical Sent'. Please try again"
                    , "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // On failure the box is cleared but oldMedicalSentDate keeps its value. So typing
                // the same date again still differs from the baseline and will be retried.
                txtDateMedicalSent.Text = string.Empty;
                txtDateMedicalSent.Focus();
            }
            else
            {
                DateTime medSent;
                // On success the baseline becomes what the box shows now, which is MinValue when
                // it is empty. This keeps the next validation from saving the same date again.
                DateTime.TryParse(txtDateMedicalSent.Text, out medSent);
                oldMedicalSentDate = Convert.ToDateTime(medSent);
            }

        }
        #endregion
        #region cmdPrintRatedAge_Click
        /// <summary>
        /// Builds and shows the rated-age report from what the grids currently show, not from a new
        /// database read. A case that has not been saved is refused. An annuitant id that is not
        /// positive, or an empty grid, does nothing.
        /// </summary>
        private void cmdPrintRatedAge_Click(object sender, EventArgs e)
        {
            if (sMode == SaveMode.Insert)
            {
                KryptonMessageBox.Show("Please save the case first.", "SAVE CASE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (annuitantId > 0 && gridRatedAge.Rows.Count > 0)
            {
                Data.QuoteReports.RatedAgeDataTable tbl = new Data.QuoteReports.RatedAgeDataTable();
                // Each grid row gives one report row. Ages and dates turn into display strings,
                // and a blank stands for a missing value.
                foreach (DataGridViewRow row in gridRatedAge.Rows)
                {
                    Data.QuoteReports.RatedAgeRow rRow = tbl.NewRatedAgeRow();
                    // The company cell is converted with ToString directly, so every row needs a
                    // non-null value here.
                    rRow.LifeCompany = row.Cells["colRatedAgeCompany"].Value.ToString();

                    #region RatedAge
                    if (row.Cells["colRatedAge"].Value != null)
                    {
                        int ratedAge;
                        // A value that is not an integer parses to 0. Both 0 and negative ages
                        // print as blank, so for example "0" and "x" both appear empty.
                        int.TryParse(row.Cells["colRatedAge"].Value.ToString(), out ratedAge);
                        if (ratedAge > 0)
                        {
                            rRow.RatedAge = ratedAge.ToString();
                        }
                        else
                        {
                            rRow.RatedAge = string.Empty;
                        }
                    }
                    else
                    {
                        rRow.RatedAge = string.Empty;
                    }
                    #endregion

                    #region RatedAge Received Date
                    if (row.Cells["colRatedAgeReceivedDate"].Value != null)
                    {
                        DateTime ratedAgeReceivedDate;
                        // The "d" format uses the current culture's short date. A value that
                        // cannot be parsed stays MinValue and prints as blank.
                        DateTime.TryParse(row.Cells["colRatedAgeReceivedDate"].Value.ToString(), out ratedAgeReceivedDate);
                        if (ratedAgeReceivedDate != DateTime.MinValue)
                        {
                            rRow.DateReceived = ratedAgeReceivedDate.ToString("d");
                        }
                        else
                        {
                            rRow.DateReceived = string.Empty;
                        }
                    }
                    else
                    {
                        rRow.DateReceived = string.Empty;
                    }
                    #endregion

                    #region Revised Rated Age
                    if (row.Cells["colRevisedRatedAge1"].Value != null)
                    {
                        int r1;
                        // Uses the same rule as the first age: only a positive value is printed.
                        int.TryParse(row.Cells["colRevisedRatedAge1"].Value.ToString(), out r1);
                        if (r1 > 0)
                        {
                            rRow.RevisedRatedAge = r1.ToString();
                        }
                        else
                        {
                            rRow.RevisedRatedAge = string.Empty;
                        }
                    }
                    else
                    {
                        rRow.RevisedRatedAge = string.Empty;
                    }
                    #endregion

                    #region Revised Date
                    if (row.Cells["colRevisedRatedAgeDate1"].Value != null)
                    {
                        DateTime r1Date;
                        // Uses the same rule as the received date: only a value that parses to
                        // something other than MinValue is printed.
                        DateTime.TryParse(row.Cells["colRevisedRatedAgeDate1"].Value.ToString(), out r1Date);
                        if (r1Date != DateTime.MinValue)
                        {
                            rRow.DateRevised = r1Date.ToString("d");
                        }
                        else
                        {
                            rRow.DateRevised = string.Empty;
                        }
                    }
                    else
                    {
                        rRow.DateRevised = string.Empty;
                    }
                    #endregion

                    #region Revised Rated Age 2
                    if (row.Cells["colRevisedRatedAge2"].Value != null)
                    {
                        int r2;
                        // Uses the same rule as the first age.
                        int.TryParse(row.Cells["colRevisedRatedAge2"].Value.ToString(), out r2);
                        if (r2 > 0)
                        {
                            rRow.RevisedRatedAge2 = r2.ToString();
                        }
                        else
                        {
                            rRow.RevisedRatedAge2 = string.Empty;
                        }
                    }
                    else
                    {
                        rRow.RevisedRatedAge2 = string.Empty;
                    }
                    #endregion

                    #region Revised Date 2
                    if (row.Cells["colRevisedRatedAgeDate2"].Value != null)
                    {
                        DateTime r2Date;
                        // Uses the same rule as the received date.
                        DateTime.TryParse(row.Cells["colRevisedRatedAgeDate2"].Value.ToString(), out r2Date);
                        if (r2Date != DateTime.MinValue)
                        {
                            rRow.DateRevised2 = r2Date.ToString("d");
                        }
                        else
                        {
                            rRow.DateRevised2 = string.Empty;
                        }
                    }
                    else
                    {
                        rRow.DateRevised2 = string.Empty;
                    }
                    #endregion

                    #region Expiration Date
                    if (row.Cells["colRatedAgeExpireDate"].Value != null)
                    {
                        DateTime expDate;
                        // Uses the same rule as the received date.
                        DateTime.TryParse(row.Cells["colRatedAgeExpireDate"].Value.ToString(), out expDate);
                        if (expDate != DateTime.MinValue)
                        {
                            rRow.ExpirationDate = expDate.ToString("d");
                        }
                        else
                        {
                            rRow.ExpirationDate = string.Empty;
                        }
                    }
                    else
                    {
                        rRow.ExpirationDate = string.Empty;
                    }
                    #endregion
                    tbl.Rows.Add(rRow); 
                }
                // The main table supplies the report body, and subreport 0 gets the broker notes
                // taken from gridRatedAgeNote.
                GALVOMEX.Reports.rptRatedAge rpt = new GALVOMEX.Reports.rptRatedAge();
                rpt.SetDataSource(tbl);
                rpt.Subreports[0].SetDataSource(getRatedAgeNoteData());
                
                #region Show Notes
                // showNotes is true when the note grid has no rows and false when it has at least
                // one.
                if (gridRatedAgeNote.Rows.Count == 0)
                {
                    rpt.SetParameterValue("showNotes", true);
                }
                else
                {
                    rpt.SetParameterValue("showNotes", false);
                }
                #endregion

                // The consultant is the case owner the tab shows beside the claimant.
                rpt.SetParameterValue("ClaimantName", cmbRatedAgeClaimant.Text);                
                rpt.SetParameterValue("Consultant", lblCaseOwner.Text);

                // Starts at MinValue, so an empty or unparseable box sends DateTime.MinValue as
                // the DateMedicalSent parameter.
                DateTime medicalSentDt = DateTime.MinValue;
                if (txtDateMedicalSent.Text != string.Empty)
                {
                    DateTime.TryParse(txtDateMedicalSent.Text, out medicalSentDt);
                }
                rpt.SetParameterValue("DateMedicalSent", medicalSentDt);
                // Gender and date of birth are passed as the label texts, without any parsing.
                rpt.SetParameterValue("Gender", lblClaimantGender.Text);
                rpt.SetParameterValue("DateOfBirth", lblClaimantDob.Text);
                rpt.SetParameterValue("OtherBroker", getPrimaryContactName());
                frmReportViewer frm = new frmReportViewer();
                frm.report = rpt;
                // Show opens the viewer without blocking, so this form stays usable while the
                // report is open.
                frm.Show();
            }
        }
        #endregion
        #region getRatedAgeNoteData
        /// <summary>
        /// Copies the note grid into the report table. A row with no broker name is still added but
        /// has neither field set. A broker name without a note gets an empty note.
        /// </summary>
        private Data.QuoteReports.RatedAgeNoteDataTable getRatedAgeNoteData()
        {
            // Builds a new table on every call. Rows appear in the same order as the note grid.
            Data.QuoteReports.RatedAgeNoteDataTable tbl = new Data.QuoteReports.RatedAgeNoteDataTable();
            Data.QuoteReports.RatedAgeNoteRow tRow;
            foreach (DataGridViewRow row in gridRatedAgeNote.Rows)
            {
                tRow = tbl.NewRatedAgeNoteRow();
                if (row.Cells["colNoteBrokerName"].Value != null)
                {
                    tRow.BrokerName = row.Cells["colNoteBrokerName"].Value.ToString();
                    // Convert.ToString gives an empty string for a null cell, whereas calling
                    // ToString on null would throw.
                    tRow.Note = Convert.ToString(row.Cells["colBrokerNote"].Value);
                }
                tbl.Rows.Add(tRow);
            }
            return tbl;
        }
        #endregion
        #region cmdDeleteRatedAge_Click
        /// <summary>
        /// Deletes through deleteRatedAges for the current annuitant and then reloads the grid. It
        /// asks for no confirmation and does not check the save mode. A non-positive annuitantId
        /// does nothing.
        /// </summary>
        private void cmdDeleteRatedAge_Click(object sender, EventArgs e)
        {
            Data.RatedAge objRow = new Data.RatedAge();
            if (annuitantId > 0)
            {
                objRow.deleteRatedAges(annuitantId);
                fillRatedAgeGrid();
            }
        }
        #endregion

        #region fillDocumentGrid
        /// <summary>
        /// Rebuilds the document grid for caseId. A header row is inserted each time the category
        /// changes from the previous document. For example, categories draft, draft, final give
        /// five rows: DRAFT, doc, doc, FINAL, doc.
        /// </summary>
        private void fillDocumentGrid()
        {
            GALVOMEX.Data.Documents objRow = new Data.Documents();
            DataTable docTable = objRow.getDocumentsByCaseId(caseId);
            // When getDocumentsByCaseId returns null, the grid keeps its current rows.
            if (docTable != null)
            {
                gridDocuments.Rows.Clear();
                string catname = string.Empty;
                string catnameCheck = string.Empty;

                // A 1x1 bitmap is placed in the header rows' image cells, which keeps the delete
                // and download icons from showing there.
                Image image = new Bitmap(1, 1);

                foreach (DataRow row in docTable.Rows)
                {
                    // Adds a row and takes the last one, which becomes either the document's row
                    // or its category header.
                    gridDocuments.Rows.Add(1);
                    DataGridViewRow gridRow = gridDocuments.Rows[gridDocuments.Rows.Count - 1];
                    int tempCatID = 0;
                    if (row["category_id"] != null)
                    {
                        int.TryParse(row["category_id"].ToString(), out tempCatID);
                    }

                    // A category id that matches neither draftId nor finalId keeps the previous
                    // catname. Such a document is listed under the previous header, or with no
                    // header if it comes first.
                    if (tempCatID == draftId)
                    {
                        catname = "DRAFT";
                    }
                    else if (tempCatID == finalId)
                    {
                        catname = "FINAL";
                    }

                    // The current row becomes the category header, and a further row is added to
                    // hold the document itself. Header rows get no colDocumentId, which is the
                    // value gridDocuments_CellMouseEnter checks.
                    if (catnameCheck != catname)
                    {
                        gridRow.Cells["colDocumentName"].Value = catname;
                        gridRow.DefaultCellStyle.ForeColor = Color.Red;
                        gridRow.DefaultCellStyle.Font = new Font("Tahoma", 10f, FontStyle.Bold);
                        DataGridViewImageCell cell = (DataGridViewImageCell)gridRow.Cells["colDeleteDocument"];
                        cell.Value = image;
                        DataGridViewImageCell cellDownload = (DataGridViewImageCell)gridRow.Cells["colDownloadDocument"];
                        cellDownload.Value = image;

                        catnameCheck = catname;
                        gridDocuments.Rows.Add(1);
                        gridRow = gridDocuments.Rows[gridDocuments.Rows.Count - 1];
                    }
                    // From this point, gridRow is the document's own row, whether or not a header
                    // was just added.
                    gridRow.Cells["colDocumentName"].Value = row["document_name"];
                    if (row["file_name"] == null)
                    {
                        gridRow.Cells["colFileName"].Value = " ";
                    }
                    else
                    {
                        gridRow.Cells["colFileName"].Value = row["file_name"].ToString();
                    }

                    if (row["notes"] == null)
                    {
                        gridRow.Cells["colDocumentNote"].Value = " ";
                    }
                    else
                    {
                        gridRow.Cells["colDocumentNote"].Value = row["notes"].ToString();
                    }
                    // These hidden cells hold the ids and details of the document record, taken as
                    // stored in the row.
                    gridRow.Cells["colDocumentVersion"].Value = row["versions"];
                    gridRow.Cells["colDocCreatedBy"].Value = row["creator"];
                    gridRow.Cells["colDocCreationDate"].Value = row["creation_date"];
                    gridRow.Cells["colHiddenDocName"].Value = row["hidden_document_name"];
                    gridRow.Cells["colDocumentId"].Value = row["document_id"];
                    gridRow.Cells["colDocumentType"].Value = row["category_id"];
                    gridRow.Cells["colTempleteId"].Value = row["templates_id"];
                    gridRow.Cells["colSoftwareId"].Value = row["software_id"];
                    gridRow.Cells["colSoftwareCaseId"].Value = row["case_details"];
                }
            }
        }
        #endregion
        #region buttonAddDocument_Click
        /// <summary>
        /// Opens the upload dialog for this case and then reloads the list. A case that has not
        /// been saved is refused first.
        /// </summary>
        private void buttonAddDocument_Click(object sender, EventArgs e)
        {
            if (sMode == SaveMode.Insert)
            {
                KryptonMessageBox.Show("Please save the case first.", "SAVE CASE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            frmDocumentUpload frmDoc = new frmDocumentUpload();
            frmDoc.caseId = caseId;
            frmDoc.caseType = cmbCaseType.Text;
            frmDoc.uploadType = frmDocumentUpload.UploadFor.Case;
            frmDoc.caseName = txtCaseShortName.Text;
            // The case number box must hold an integer, because Convert.ToInt32 throws on anything
            // else.
            frmDoc.caseNumber = Convert.ToInt32(txtCaseNumber.Text);
            // ShowDialog blocks until the dialog closes, so fillDocumentGrid runs after any upload
            // made in it.
            frmDoc.ShowDialog();
            fillDocumentGrid();
        }
        #endregion
        #region gridDocuments_CellMouseEnter
        /// <summary>
        /// Shows a hand cursor over the icon cells. Column 0 and the header row, whose index is -1,
        /// are skipped, and in those cases the cursor is left as it was.
        /// </summary>
        private void gridDocuments_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex > 0 && e.RowIndex >= 0)
            {
                // && binds tighter than ||. So the download column always gets the hand cursor,
                // while the delete column gets it only on rows with a document id, which excludes
                // category headers.
                if (gridDocuments.Columns[e.ColumnIndex].Name == "colDownloadDocument" || gridDocuments.Columns[e.ColumnIndex].Name == "colDeleteDocument" && gridDocuments.Rows[e.RowIndex].Cells["colDocumentId"].Value != null)
                {
                    gridDocuments.Cursor = Cursors.Hand;
                }
                else
                {
                    gridDocuments.Cursor = Cursors.Default;
                }
            }
        }
        #endregion

    }
}
