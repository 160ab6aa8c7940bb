/*
 * Runs the co-broker split, post-settlement and invoice parts of the case form. Co-broker rows are
 * added, edited or deleted through a modal frmCaseCoBroker dialog. That dialog gets the case id, a
 * broker list built from the contacts grid and the split percent already held by the other
 * co-broker rows, and showCaseCoBroker runs after each dialog or delete. Post-settlement rows come
 * from PostSettlements, and their date cells are checked on validating, reformatted on validated
 * and saved one cell at a time on end-edit. Invoice rows fill gridInvoice, and selecting one
 * copies it into the editor boxes and sets selectedInvoiceId, which decides whether the add button
 * updates or inserts.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using GALVOMEX;
using GALVOMEX.Data;
using Starksoft.Net.Ftp;
namespace GALVOMEX
{
    public partial class frmCases : Form
    {
         /// <summary>
         /// Opens the co-broker dialog in add mode. A caseId of zero or less is treated as a case
         /// that has not been saved yet, so only a message is shown.
         /// </summary>
         private void cmdAddSplitPercent_Click(object sender, EventArgs e)
        {
            if (this.caseId <= 0)
            {
                KryptonMessageBox.Show("Please save the case first!", "SAVE CASE", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else 
            {
                // contactId -1 marks a new co-broker. saveMode is not set here, unlike the edit
                // paths below, which set SaveMode.Update.
                frmCaseCoBroker frmCaseCoBroker = new frmCaseCoBroker();
                frmCaseCoBroker.caseId = this.caseId;
                frmCaseCoBroker.contactId = -1;

                // dtBroker is only assigned when the contacts grid has rows. With no contacts, the
                // dialog gets no broker table from here.
                if (this.gridCaseContacts.Rows.Count > 0)
                { 
                    DataTable dtBro = new DataTable();
                    dtBro.Columns.Add("bokerName");
                    dtBro.Columns.Add("bokerId");

                    foreach (DataGridViewRow row in this.gridCaseContacts.Rows)
                    {
                        // Contacts that already appear in the co-broker grid are left out, so the
                        // add dialog only lists contacts that are not yet co-brokers. The cell
                        // values are compared as strings.
                        if (!checkExistingBroker(row.Cells["contactId"].Value.ToString()))
                        { 
                            DataRow row1 = dtBro.NewRow();
                            row1["bokerName"] = row.Cells["colContactName"].Value.ToString();
                            row1["bokerId"] = row.Cells["contactId"].Value.ToString();
                            dtBro.Rows.Add(row1);
                        }
                    }

                    frmCaseCoBroker.dtBroker = dtBro;
                }

                // Sums the split percent of every existing co-broker row. For example, rows of 30
                // and 20 give existingSplitPercent 50 for the new entry.
                if (this.gridCaseCoBroker.Rows.Count > 0)
                {
                    int splitCo = 0;
                    foreach (DataGridViewRow row in this.gridCaseCoBroker.Rows)
                    {
                        splitCo = Convert.ToInt32(row.Cells["colCoBrokerSplitPercent"].Value) + splitCo;
                    }
                    frmCaseCoBroker.existingSplitPercent = splitCo;
                }
                
                // ShowDialog blocks until the dialog closes, so showCaseCoBroker runs only after
                // the user is done with it.
                frmCaseCoBroker.ShowDialog();
                showCaseCoBroker();
            }
        }
        
         /// <summary>
         /// Shows a hand cursor only over the view and delete action columns. The ColumnIndex check
         /// skips the row header, whose index is -1.
         /// </summary>
         private void gridCaseCoBroker_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
         {
             if (e.ColumnIndex >= 0)
             {
                 if (this.gridCaseCoBroker.Columns[e.ColumnIndex].Name == "colViewCoBroker" || this.gridCaseCoBroker.Columns[e.ColumnIndex].Name == "colDeleteCoBroker")
                 {
                     this.gridCaseCoBroker.Cursor = Cursors.Hand;
                 }
                 else
                 {
                     this.gridCaseCoBroker.Cursor = Cursors.Default;
                 }
             }
         }

         /// <summary>
         /// Keyboard version of the grid's click actions: Return opens the selected co-broker for
         /// editing and Delete removes it. Both need at least one row and a selected row.
         /// </summary>
         private void gridCaseCoBroker_KeyDown(object sender, KeyEventArgs e)
         {
             if (this.gridCaseCoBroker.Rows.Count > 0)
             {
                 if (e.KeyData == Keys.Return)
                 {
                     if (this.gridCaseCoBroker.SelectedRows.Count > 0)
                     {
                         int coBrokerId = 0;
                         // The edit dialog gets the row's id, contact and current split, and runs
                         // in SaveMode.Update.
                         coBrokerId = Convert.ToInt32(this.gridCaseCoBroker.SelectedRows[0].Cells["colCoBrokerId"].Value);
                         frmCaseCoBroker frmCaseCoBroker = new frmCaseCoBroker();
                         frmCaseCoBroker.coBrokerId = coBrokerId;
                         frmCaseCoBroker.contactId = Convert.ToInt32(this.gridCaseCoBroker.SelectedRows[0].Cells["colBrokerContactId"].Value.ToString());
                         frmCaseCoBroker.splitPercent = Convert.ToInt32(this.gridCaseCoBroker.SelectedRows[0].Cells["colCoBrokerSplitPercent"].Value.ToString());
                         frmCaseCoBroker.caseId = this.caseId;
                         frmCaseCoBroker.saveMode = frmCaseCoBroker.SaveMode.Update;

                         // Unlike the add path, every contact is listed here, including contacts
                         // that are already co-brokers. This includes the edited row's own contact
                         // when it is in the contacts grid.
                         if (this.gridCaseContacts.Rows.Count > 0)
                         {
                             DataTable dtBro = new DataTable();
                             dtBro.Columns.Add("bokerName");
                             dtBro.Columns.Add("bokerId");

                             foreach (DataGridViewRow row in this.gridCaseContacts.Rows)
                             {
                                 DataRow row1 = dtBro.NewRow();
                                 row1["bokerName"] = row.Cells["colContactName"].Value.ToString();
                                 row1["bokerId"] = row.Cells["contactId"].Value.ToString();
                                 dtBro.Rows.Add(row1);
                             }

                             frmCaseCoBroker.dtBroker = dtBro;
                         }
                         // The selected row is skipped, so existingSplitPercent counts only the
                         // other rows. For example, with rows 30, 20 and 10 and the 20 row
                         // selected, the sum is 40.
                         if (this.gridCaseCoBroker.Rows.Count > 0)
                         {
                             int splitCo = 0;
                             foreach (DataGridViewRow row in this.gridCaseCoBroker.Rows)
                             {
                                 if (row.Index != this.gridCaseCoBroker.SelectedRows[0].Index)
                                 {
                                     splitCo = Convert.ToInt32(row.Cells["colCoBrokerSplitPercent"].Value) + splitCo;
                                 }
                             }
                             frmCaseCoBroker.existingSplitPercent = splitCo;
                         }

                         frmCaseCoBroker.ShowDialog();
                         showCaseCoBroker();
                     }
                 }
                 if (e.KeyData == Keys.Delete)
                 {
                     if (this.gridCaseCoBroker.SelectedRows.Count > 0)
                     {
                         // Button2 (No) is the default, so pressing Enter on the prompt does not
                         // delete.
                         DialogResult result = KryptonMessageBox.Show("This will delete the record permanently.\n Do you want to continue?", "Delete Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question,MessageBoxDefaultButton.Button2);
                         if (result == System.Windows.Forms.DialogResult.Yes)
                         {
                             int coBrokerId = 0;
                             coBrokerId = Convert.ToInt32(this.gridCaseCoBroker.SelectedRows[0].Cells["colCoBrokerId"].Value);
                             CaseCoBroker co = new CaseCoBroker();
                             // The delete uses both caseId and the row's colCoBrokerId, and the
                             // grid is reloaded through showCaseCoBroker afterwards.
                             co.deleteCoBroker(caseId, coBrokerId);
                             showCaseCoBroker();
                         }
                     }
                 }
             }
         }

         /// <summary>
         /// Click handler for the two action columns. It repeats the KeyDown logic, but works on
         /// the clicked row (e.RowIndex) instead of the selected row.
         /// </summary>
         private void gridCaseCoBroker_CellClick(object sender, DataGridViewCellEventArgs e)
         {
             if (this.gridCaseCoBroker.Rows.Count > 0 && e.ColumnIndex >= 0)
             {
                 switch (this.gridCaseCoBroker.Columns[e.ColumnIndex].Name)
                 {
                     case "colViewCoBroker":
                         // RowIndex is -1 for a header click, so header clicks do nothing.
                         if (e.RowIndex >= 0)
                         {
                             int coBrokerId = 0;
                             coBrokerId = Convert.ToInt32(this.gridCaseCoBroker.Rows[e.RowIndex].Cells["colCoBrokerId"].Value);
                             frmCaseCoBroker frmCaseCoBroker = new frmCaseCoBroker();
                             frmCaseCoBroker.coBrokerId = coBrokerId;
                             frmCaseCoBroker.contactId = Convert.ToInt32(this.gridCaseCoBroker.Rows[e.RowIndex].Cells["colBrokerContactId"].Value.ToString());
                             frmCaseCoBroker.splitPercent = Convert.ToInt32(this.gridCaseCoBroker.Rows[e.RowIndex].Cells["colCoBrokerSplitPercent"].Value.ToString());
                             frmCaseCoBroker.caseId = this.caseId;
                             frmCaseCoBroker.saveMode = frmCaseCoBroker.SaveMode.Update;

                             if (this.gridCaseContacts.Rows.Count > 0)
                             {
                                 DataTable dtBro =new DataTable();
                                 dtBro.Columns.Add("bokerName");
                                 dtBro.Columns.Add("bokerId");

                                 foreach (DataGridViewRow row in this.gridCaseContacts.Rows)
                                 {
                                     DataRow row1 = dtBro.NewRow();
                                     row1["bokerName"] = row.Cells["colContactName"].Value.ToString();
                                     row1["bokerId"] = row.Cells["contactId"].Value.ToString();
                                     dtBro.Rows.Add(row1);
                                 }

                                 frmCaseCoBroker.dtBroker = dtBro;
                             }
                             if (this.gridCaseCoBroker.Rows.Count > 0)
                             {
                                 int splitCo = 0;
                                 foreach (DataGridViewRow row in this.gridCaseCoBroker.Rows)
                                 {
                                     // The clicked row's own split is left out of the sum, in the
                                     // same way as the KeyDown edit path.
                                     if (row.Index != e.RowIndex)
                                     {
                                         splitCo = Convert.ToInt32(row.Cells["colCoBrokerSplitPercent"].Value) + splitCo;
                                     }
                                 }
                                 frmCaseCoBroker.existingSplitPercent = splitCo;
                             }

                             frmCaseCoBroker.ShowDialog();
                             showCaseCoBroker();
                         }
                         break;
                     case "colDeleteCoBroker":
                         // A header click in the delete column is ignored. Otherwise the same
                         // confirm-then-delete steps as the Delete key follow.
                         if (e.RowIndex >= 0)
                         {
                             DialogResult result = KryptonMessageBox.Show("This will delete the record permanently.\n Do you want to continue?", "Delete Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                             if (result == System.Windows.Forms.DialogResult.Yes)
                             {
                                 int coBrokerId = 0;
                                 coBrokerId = Convert.ToInt32(this.gridCaseCoBroker.Rows[e.RowIndex].Cells["colCoBrokerId"].Value);
                                 CaseCoBroker co = new CaseCoBroker();
                                 co.deleteCoBroker(caseId, coBrokerId);
                                 showCaseCoBroker();
                             }
                         }
                         break;
                 }
             }
         }
         
         /// <summary>
         /// Returns true when any co-broker row's colBrokerContactId, as a string, equals brokerId.
         /// It is a linear scan and returns false for an empty grid.
         /// </summary>
         private bool checkExistingBroker(string brokerId)
         {
             foreach (DataGridViewRow row in this.gridCaseCoBroker.Rows)
             {
                 if (row.Cells["colBrokerContactId"].Value.ToString() == brokerId)
                 {
                     return true;
                 }
             }
             return false;
         }

        //MARK PostSettlement Tab
        public void showPostSettlementDetails()
        {
            // Refills the post-settlement grid for caseId and sums the amounts. When the data
            // table is null, the grid, the totals and the revenue are all left as they were.
            PostSettlements ps = new PostSettlements();
            DataTable dtPs = ps.getPostSettlementsDetails(caseId);
            int totalAmount = 0;
            if (dtPs != null)
            {
                this.gridPostSettlements.Rows.Clear();
                foreach (DataRow row in dtPs.Rows)
                {
                    // Rows.Add(1) appends one empty row, and the last row is then fetched to fill
                    // its cells.
                    this.gridPostSettlements.Rows.Add(1);
                    DataGridViewRow gridRow = this.gridPostSettlements.Rows[this.gridPostSettlements.Rows.Count - 1];
                    gridRow.Cells["colLifeCompanyName"].Value = row["company_name"];
                    gridRow.Cells["colLockInDate"].Value = row["lock_in_date"];
                    gridRow.Cells["colLifeCompanyAmount"].Value = row["amount"];
                    // Convert.ToInt32 rounds each amount to a whole number before it is added, so
                    // the total is an integer.
                    totalAmount += Convert.ToInt32(row["amount"]);
                    gridRow.Cells["colLifeCompanyFundingDate"].Value = row["funding_date"];

                    DateTime premiumReceived;
                    // TryParse leaves DateTime.MinValue when the text does not parse, such as an
                    // empty or DBNull value. In that case the cell stays blank instead of showing
                    // the minimum date.
                    DateTime.TryParse(row["premium_reviceived_date"].ToString(), out premiumReceived);
                    if (premiumReceived != DateTime.MinValue)
                    {
                        gridRow.Cells["colPremiumReceivedDate"].Value = premiumReceived.ToString("d");
                    }
                    gridRow.Cells["colCommissionPaid"].Value = row["commission_paid"];

                    DateTime policyDueDate;
                    DateTime.TryParse(row["policy_due_date"].ToString(), out policyDueDate);
                    if (policyDueDate != DateTime.MinValue)
                    {
                        gridRow.Cells["colPolicyDueDate"].Value = policyDueDate.ToString("d");
                    }
                    // Only the exact text "Yes" ticks the check box; every other value unticks it.
                    if (row["policyReceived"].ToString() == "Yes")
                    {
                        gridRow.Cells["colPoicyReceived"].Value = true;
                    }
                    else
                    {
                        gridRow.Cells["colPoicyReceived"].Value = false;
                    }
                    gridRow.Cells["colCompanyId"].Value = row["company_id"];
                    gridRow.Cells["colLifeCompanyAnnuityHeaderId"].Value = row["annuity_header_id"];
                    DateTime commissionReceivedDate;
                    DateTime.TryParse(row["commission_received_date"].ToString(), out commissionReceivedDate);
                    if (commissionReceivedDate != DateTime.MinValue)
                    {
                        gridRow.Cells["colCommissionReceivedDate"].Value = commissionReceivedDate.ToString("d");
                    }
                }
                // The same total goes into both boxes in currency format, and calculateRevenue
                // then reads txtAcutalPremium back from that text.
                txtTotalAmountPost.Text = totalAmount.ToString("c");
                txtAcutalPremium.Text = totalAmount.ToString("c");
                calculateRevenue();
            }
        }

         private void txtAnticipatedLockInDate_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // An empty box is accepted. Text that ClassGeneral.isDate rejects sets Cancel, which
            // keeps focus in the box.
            if (this.txtAnticipatedLockInDate.Text != string.Empty)
            {
                if (ClassGeneral.isDate(this.txtAnticipatedLockInDate.Text))
                {
                    string modifiedDate = this.txtAnticipatedLockInDate.Text;
                    DateTime dateVal;
                    DateTime.TryParse(modifiedDate, out dateVal);
                    // Input that isDate accepts but DateTime.TryParse does not, for example
                    // "01152020", is rebuilt as "01-15-2020" before a second parse. Input that
                    // parses at once is left as typed.
                    if (dateVal == DateTime.MinValue)
                    {
                        if(modifiedDate.Length == 8)
                        {
                            modifiedDate = modifiedDate.Substring(0,2) + "-" + modifiedDate.Substring(2,2) + "-" + modifiedDate.Substring(4,4);
                        }
                        DateTime.TryParse(modifiedDate, out dateVal);
                        // The result is written back in the short date pattern of the current
                        // culture.
                        this.txtAnticipatedLockInDate.Text = dateVal.ToString("d");
                    }
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }
         
         /// <summary>
         /// Only the three date columns are checked. An empty value passes, and a non-empty value
         /// that isDate rejects cancels the edit.
         /// </summary>
         private void gridPostSettlements_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
         {
             string strFormattedValue = string.Empty;
             if (e.FormattedValue != null)
             {
                 strFormattedValue = e.FormattedValue.ToString();
             }
             if (e.FormattedValue.ToString() != string.Empty)
             {
                 switch (this.gridPostSettlements.Columns[e.ColumnIndex].Name)
                 {
                     case "colPremiumReceivedDate":
                         if (!ClassGeneral.isDate(strFormattedValue))
                         {
                             e.Cancel = true;
                         }
                         break;
                     case "colCommissionReceivedDate":
                         if (!ClassGeneral.isDate(strFormattedValue))
                         {
                             e.Cancel = true;
                         }
                         break;
                     case "colPolicyDueDate":
                         if (!ClassGeneral.isDate(strFormattedValue))
                         {
                             e.Cancel = true;
                         }
                         break;
                 }
             }
         }
         /// <summary>
         /// Same reformatting as the lock-in date box. Text that parses is returned unchanged, and
         /// an 8-character string such as "03042021" becomes "03-04-2021" and is returned in short
         /// date form.
         /// </summary>
         private string setDateCellValue(string cellValue)
         {
             string modifiedDate = cellValue;
             DateTime dateVal;
             DateTime.TryParse(cellValue, out dateVal);
             if (dateVal == DateTime.MinValue)
             {
                 if (modifiedDate.Length == 8)
                 {
                     modifiedDate = modifiedDate.Substring(0, 2) + "-" + modifiedDate.Substring(2, 2) + "-" + modifiedDate.Substring(4, 4);
                 }
                 DateTime.TryParse(modifiedDate, out dateVal);
                 return dateVal.ToString("d");
             }
             else
             {
                 return cellValue;
             }
         }
         /// <summary>
         /// Runs after validation has passed and replaces the date cell's value with its
         /// reformatted form. Other columns are left alone.
         /// </summary>
         private void gridPostSettlements_CellValidated(object sender, DataGridViewCellEventArgs e)
         {
             string strFormattedValue = string.Empty;
             if (this.gridPostSettlements.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
             {
                 strFormattedValue = this.gridPostSettlements.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
             }
             // The isDate check guards setDateCellValue, so empty cells are not rewritten.
             switch (this.gridPostSettlements.Columns[e.ColumnIndex].Name)
             {
                 case "colPremiumReceivedDate":
                     if (ClassGeneral.isDate(strFormattedValue))
                     {
                         this.gridPostSettlements.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = setDateCellValue(this.gridPostSettlements.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString());
                     }
                     break;
                 case "colCommissionReceivedDate":
                     if (ClassGeneral.isDate(strFormattedValue))
                     {
                         this.gridPostSettlements.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = setDateCellValue(this.gridPostSettlements.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()); 
                     }
                     break;
                 case "colPolicyDueDate":
                     if (ClassGeneral.isDate(strFormattedValue))
                     {
                         this.gridPostSettlements.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = setDateCellValue(this.gridPostSettlements.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()); 
                     }
                     break;
             }
         }

         /// <summary>
         /// Saves the edited cell right away, keyed by caseId and the row's hidden colCompanyId.
         /// When that id does not parse, companyId stays 0.
         /// </summary>
         private void gridPostSettlements_CellEndEdit(object sender, DataGridViewCellEventArgs e)
         {
             string strFormattedValue = string.Empty;
             if (this.gridPostSettlements[e.ColumnIndex, e.RowIndex].Value != null)
             {
                 strFormattedValue = (this.gridPostSettlements[e.ColumnIndex, e.RowIndex].Value).ToString();
             }
             int companyId;
             // Cell Value is read here, not the formatted text, so it sees what CellValidated
             // stored.
             int.TryParse(this.gridPostSettlements.Rows[e.RowIndex].Cells["colCompanyId"].Value.ToString(), out companyId);
             PostSettlements ps = new PostSettlements();

             switch (this.gridPostSettlements.Columns[e.ColumnIndex].Name)
             {
                 case "colPremiumReceivedDate":
                     if (ClassGeneral.isDate(strFormattedValue))
                     {
                         DateTime premReceivedDate;
                         DateTime.TryParse(strFormattedValue, out premReceivedDate);
                         ps.updatePremiumReceivedDate(caseId, companyId, premReceivedDate);
                     }
                     else
                     {
                         // An empty date cell sends DateTime.MinValue in place of a date.
                         // Non-empty text that isDate rejects saves nothing.
                         if (strFormattedValue == string.Empty)
                         {
                             ps.updatePremiumReceivedDate(caseId, companyId, DateTime.MinValue);
                         }
                     }
                     break;
                 case "colCommissionReceivedDate":
                     if (ClassGeneral.isDate(strFormattedValue))
                     {
                         DateTime commissionReceivedDate;
                         DateTime.TryParse(strFormattedValue, out commissionReceivedDate);
                         ps.updateCommissionReceivedDate(caseId, companyId, commissionReceivedDate);
                     }
                     else
                     {
                         if (strFormattedValue == string.Empty)
                         {
                             ps.updateCommissionReceivedDate(caseId, companyId, DateTime.MinValue);
                         }
                     }
                     break;
                 case "colPolicyDueDate":
                     if (ClassGeneral.isDate(strFormattedValue))
                     {
                         DateTime policyDueDate;
                         DateTime.TryParse(strFormattedValue, out policyDueDate);
                         ps.updatePolicyDueDate(caseId, companyId, policyDueDate);
                     }
                     else
                     {
                         if (strFormattedValue == string.Empty)
                         {
                             ps.updatePolicyDueDate(caseId, companyId, DateTime.MinValue);
                         }
                     }
                     break;
                 // The check box column is saved as a boolean from the cell value.
                 case "colPoicyReceived":
                     DataGridViewCheckBoxCell chkCell = (DataGridViewCheckBoxCell)this.gridPostSettlements[e.ColumnIndex, e.RowIndex];
                     ps.updatePolicyReceivedStatus(caseId, companyId, Convert.ToBoolean(chkCell.Value));
                     break;
             }
         }
         /// <summary>
         /// Gross revenue is premium times delta percent divided by 100, times 0.04. For example, a
         /// premium of 250000 with a delta split of 40% gives 100000 * 0.04 = 4000.
         /// </summary>
         private void calculateRevenue()
         {
             if (this.txtPotentialPremium.Text != string.Empty)
             {
                 int deltaPercent;
                 // "%" is removed before parsing. An unparseable split leaves deltaPercent at 0,
                 // which makes the revenue 0.
                 int.TryParse(this.txtDeltaSplit.Text.Replace("%", string.Empty), out deltaPercent);
                 double totalPremium;
                 double.TryParse(this.txtPotentialPremium.Text.Replace("$", string.Empty).Replace(",", string.Empty), out totalPremium);
                 // "$" and "," are removed so that text written with the "c" format, such as
                 // "$250,000.00", parses back to a number.
                 double grossRevenue = ((totalPremium * deltaPercent) / 100) * 0.04;
                 this.txtGrossRevenue.Text = grossRevenue.ToString("c");
             }
             // The same formula is applied to the actual premium from post-settlement, and the
             // result goes to the post-settlement revenue box.
             if (this.txtAcutalPremium.Text != string.Empty)
             {
                 int deltaPercent;
                 int.TryParse(this.txtDeltaSplit.Text.Replace("%", string.Empty), out deltaPercent);
                 double totalPremium;
                 double.TryParse(this.txtAcutalPremium.Text.Replace("$", string.Empty).Replace(",", string.Empty), out totalPremium);
                 double grossRevenue = ((totalPremium * deltaPercent) / 100) * 0.04;
                 this.txtGrossRevenuePost.Text = grossRevenue.ToString("c");
             }

         }

        //MARK : Invoice Tab
        #region Invoice Tab UI
        private void showInvoiceDetails()
        {
             // The life company list is loaded only while the combo is empty, so later refreshes
             // reuse the bound table.
             if (this.cmbInvoiceLifeCompany.Items.Count == 0)
             {
                 Annuity au = new Annuity();
                 DataTable dtInvLc = au.getLifeCompanyList();
                 // A blank entry with company_id -1 is added at the end of the list, so the combo
                 // can show no company.
                 DataRow rw = dtInvLc.NewRow();
                 rw["company_name"] = string.Empty;
                 rw["company_id"] = -1;
                 dtInvLc.Rows.Add(rw);
                 this.cmbInvoiceLifeCompany.DataSource = dtInvLc;
                 this.cmbInvoiceLifeCompany.DisplayMember = "company_name";
                 this.cmbInvoiceLifeCompany.ValueMember = "company_id";
             }

             Invoice invoice = new Invoice();
             DataTable dtInvoice = invoice.getInvoiceDetails(caseId);
             if (dtInvoice != null)
             {
                 // While this flag is true, gridInvoice_SelectionChanged ignores the selection
                 // changes that Clear and Add cause. Without it, each new row would be copied into
                 // the editor boxes.
                 invoiceRowUpdateSet = true;
                 this.gridInvoice.Rows.Clear();
                 foreach (DataRow row in dtInvoice.Rows)
                 {
                     this.gridInvoice.Rows.Add(1);
                     DataGridViewRow gridRow = this.gridInvoice.Rows[this.gridInvoice.Rows.Count - 1];
                     gridRow.Cells["colQuickbookRecon"].Value = row["quickbook_reconciliation"].ToString();
                     gridRow.Cells["colInvoiceNumber"].Value = row["case_reference_no"].ToString();
                     gridRow.Cells["colInvoiceDate"].Value = string.Format("{0:d}", row["invoice_date"]);
                     // A check number of "0" is left blank instead of being shown.
                     if (row["check_no"] != null && row["check_no"].ToString() !="0" )
                     {
                         gridRow.Cells["colCheckNumber"].Value = row["check_no"].ToString();
                     }
                     // A check date whose text is "0/0/0000" is left blank. Any other value is
                     // shown as a short date.
                     if (row["check_date"].ToString() != "0/0/0000")
                     {
                         gridRow.Cells["colCheckDate"].Value = string.Format("{0:d}", row["check_date"]);
                     }
                     // An invoice amount of "0" is likewise shown as an empty cell.
                     if (row["invoice_amount"] != null && row["invoice_amount"].ToString()!="0")
                     {
                         gridRow.Cells["colInvoiceAmount"].Value = row["invoice_amount"].ToString();
                     }
                     gridRow.Cells["colInvoiceLifeCompany"].Value = row["company_name"].ToString();
                     // "Y" is shown as "Yes" and any other value as "No". These are the same
                     // strings the commission combo is set from on selection.
                     if (row["commissionReceived"] != null)
                     {
                         if (row["commissionReceived"].ToString() == "Y")
                         {
                             gridRow.Cells["colInvoiceCommission"].Value = "Yes";
                         }
                         else
                         {
                             gridRow.Cells["colInvoiceCommission"].Value = "No";
                         }
                     }
                     gridRow.Cells["colInvoiceId"].Value = row["invoice_id"].ToString();
                 }
             }
             // The boxes are cleared after the refill.
             clearInvoiceValues();
             // The boxes are cleared, so no invoice is selected any more (a deleted one included).
             selectedInvoiceId = 0;
             // The flag is reset last, so from now on selection changes fill the editor boxes
             // again.
             invoiceRowUpdateSet = false;
        }

        /// <summary>
        /// Nothing is saved unless every field passes validation.
        /// </summary>
        private void cmdAddInvoice_Click(object sender, EventArgs e)
        {
            if (validateInvoiceDetails())
            { 
                // A selectedInvoiceId above 0 means a grid row was loaded into the boxes, so that
                // invoice is updated; otherwise a new one is saved.
                if (selectedInvoiceId > 0)
                {
                    updateInvoice();
                }
                else
                {
                    saveInvoice();
                }
            }
        }
        private bool validateInvoiceDetails()
        {
            // Every field is checked without stopping at the first failure, so each bad field gets
            // its own error mark in one pass.
            bool status = true;
            if (this.cmbQBReconciliation.Text == string.Empty)
            {
                status = false;
                this.errorProvider1.SetError(this.cmbQBReconciliation, "Quickbooks Reconciliation is empty!");
            }
            if (this.txtInvoiceNumber.Text == string.Empty)
            {
                status = false;
                this.errorProvider1.SetError(this.txtInvoiceNumber, "Invoice number is empty!");
            }
            if (this.txtInvoiceDate.Text == string.Empty)
            {
                status = false;
                this.errorProvider1.SetError(this.txtInvoiceDate, "Invoice date is empty!");
            }
            else if (!ClassGeneral.isDate(this.txtInvoiceDate.Text))
            {
                status = false;
                this.errorProvider1.SetError(this.txtInvoiceDate, "Invalid invoice date!");
            }
            // An optional check number must parse to an int above 0. For example, "12a" and "-5"
            // both give an error.
            if (this.txtCheckNumber.Text != string.Empty)
            {
                int checkNumber;
                int.TryParse(this.txtCheckNumber.Text, out checkNumber);
                if (checkNumber <= 0)
                {
                    status = false;
                    this.errorProvider1.SetError(this.txtCheckNumber, "Check number should have numeric values only!");
                }
            }
            if (this.txtCheckDate.Text != string.Empty)
            {
                if (!ClassGeneral.isDate(this.txtCheckDate.Text))
                {
                    status = false;
                    this.errorProvider1.SetError(this.txtCheckDate, "Invalid check date!");
                }
            }
            if (this.txtInvoiceAmount.Text == string.Empty)
            {
                status = false;
                this.errorProvider1.SetError(this.txtInvoiceAmount, "Invalid amount should not be empty!");
            }
            else
            {
                // The amount must parse as a positive int, so "0" fails and text with decimals
                // such as "100.50" also fails because int.TryParse leaves 0.
                int amount;
                int.TryParse(this.txtInvoiceAmount.Text, out amount);
                if (amount <= 0)
                {
                    status = false;
                    this.errorProvider1.SetError(this.txtInvoiceAmount, "Invalid invoice amount!");
                }
            }
            if (this.cmbInvoiceLifeCompany.Text == string.Empty)
            {
                status = false;
                this.errorProvider1.SetError(this.cmbInvoiceLifeCompany, "Select a life company!");
            }
            if (this.cmbIsCommissionReceived.Text == string.Empty)
            {
                status = false;
                this.errorProvider1.SetError(this.cmbIsCommissionReceived, "Commission received status is empty!");
            }
            return status;
        }
        /// <summary>
        /// Copies the selected invoice row into the editor boxes and records its id for
        /// cmdAddInvoice_Click. This is skipped while showInvoiceDetails is refilling the grid.
        /// </summary>
        private void gridInvoice_SelectionChanged(object sender, EventArgs e)
        {
            if (this.gridInvoice.SelectedRows.Count > 0)
            {
                if (!invoiceRowUpdateSet)
                {

                    this.cmbQBReconciliation.Text = this.gridInvoice.SelectedRows[0].Cells["colQuickbookRecon"].Value.ToString().Trim();
                    this.txtInvoiceNumber.Text = this.gridInvoice.SelectedRows[0].Cells["colInvoiceNumber"].Value.ToString();
                    this.txtInvoiceDate.Text = this.gridInvoice.SelectedRows[0].Cells["colInvoiceDate"].Value.ToString();
                    // Check number and check date cells can be null when they were left blank on
                    // load, so the boxes are emptied in that case.
                    if (this.gridInvoice.SelectedRows[0].Cells["colCheckNumber"].Value != null)
                    {
                        this.txtCheckNumber.Text = this.gridInvoice.SelectedRows[0].Cells["colCheckNumber"].Value.ToString();
                    }
                    else
                    {
                        this.txtCheckNumber.Text = string.Empty;
                    }
                    if (this.gridInvoice.SelectedRows[0].Cells["colCheckDate"].Value != null)
                    {
                        this.txtCheckDate.Text = this.gridInvoice.SelectedRows[0].Cells["colCheckDate"].Value.ToString();
                    }
                    else
                    {
                        this.txtCheckDate.Text = string.Empty;
                    }
                    this.txtInvoiceAmount.Text = this.gridInvoice.SelectedRows[0].Cells["colInvoiceAmount"].Value.ToString();
                    this.cmbInvoiceLifeCompany.Text = this.gridInvoice.SelectedRows[0].Cells["colInvoiceLifeCompany"].Value.ToString().Trim();
                    // When the commission cell is null, the combo keeps whatever text it already
                    // had.
                    if (this.gridInvoice.SelectedRows[0].Cells["colInvoiceCommission"].Value != null)
                    {
                        this.cmbIsCommissionReceived.Text = this.gridInvoice.SelectedRows[0].Cells["colInvoiceCommission"].Value.ToString().Trim();
                    }
                    // Setting this id switches the add button into update mode for this invoice.
                    selectedInvoiceId = Convert.ToInt32(this.gridInvoice.SelectedRows[0].Cells["colInvoiceId"].Value);
                }
            }
        }
        /// <summary>
        /// Empties every invoice editor box but does not touch selectedInvoiceId. Callers reset the
        /// id themselves when the selection should be dropped, as showInvoiceDetails does.
        /// </summary>
        private void clearInvoiceValues()
        {
            this.txtInvoiceNumber.Text = string.Empty;
            this.txtInvoiceAmount.Text = string.Empty;
            this.txtInvoiceDate.Text = string.Empty;
            this.txtCheckDate.Text = string.Empty;
            this.txtCheckNumber.Text = string.Empty;
            this.cmbInvoiceLifeCompany.Text = string.Empty;
            this.cmbIsCommissionReceived.Text = string.Empty;
            this.cmbQBReconciliation.Text = string.Empty;
        }
        /// <summary>
        /// A hand cursor shows only over the delete column. ColumnIndex -1 (the row header) falls
        /// to the default cursor.
        /// </summary>
        private void gridInvoice_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex >= 0 && this.gridInvoice.Columns[e.ColumnIndex].Name == "colDeleteInvoiceRow")
            {
                this.gridInvoice.Cursor = Cursors.Hand;
            }
            else
            {
                this.gridInvoice.Cursor = Cursors.Default;
            }
        }
        #endregion
    }
}
