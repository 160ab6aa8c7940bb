/*
 * Edits one claimant of a case in a modal dialog. Load fills the lookup combos and, in Update
 * mode, reads the claimant, the payee and the beneficiary grid through one Annuitant data object.
 * A save validates the input, writes the claimant, then reloads it so the contact point ids are
 * current before the payee is written. Several fields carry state between calls:
 * annuitantContactId links every payee and beneficiary call, payeeExists chooses update or insert
 * for the payee, and the ids loaded by a grid click choose update over insert until
 * clearBeneficiary zeroes them. Beneficiaries can only be saved once the claimant has a contact
 * id.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using GALVOMEX.Data;

namespace GALVOMEX
{
    /// <summary>
    /// Adds or edits one claimant (annuitant) of a case, with the claimant's payee and
    /// beneficiaries. The caller sets saveMode and caseId, and for Update also annuitantId and
    /// annuitantContactId, before ShowDialog. A saved new claimant switches the window to Update,
    /// so its payee and beneficiaries can be entered next.
    /// </summary>
    public partial class frmClaimant : KryptonForm
    {
        /// <summary>
        /// Chooses the save path: Insert creates the claimant, and Update writes over the one found
        /// by annuitantContactId. A successful insert switches the form to Update.
        /// </summary>
        public enum annuitantSaveMode
        {
            Insert = 0,
            Update = 1
        }

        public annuitantSaveMode saveMode { get; set; }
        public int caseId { get; set; }
        /// <summary>
        /// Set after an insert by scanning the case's annuitant list for the new contact id. If no
        /// row matches, it keeps its earlier value.
        /// </summary>
        public int annuitantId { get; set; }
        public int annuitantContactId { get; set; }

        /// <summary>Contact point ids of the loaded claimant; 0 when it has none of that kind.</summary>
        private int phoneId, mobileId, emailId;
        /// <summary>
        /// Set only by showPayee. In Insert mode it stays false until a payee is inserted and
        /// reloaded, so the first payee save inserts and later saves update.
        /// </summary>
        private bool payeeExists;
        /// <summary>The beneficiary loaded from the grid; contact id 0 means a new one.</summary>
        private int beneficiaryContactId, beneficiaryTypeId, benPhoneId, benMobileId;

        private Annuitant annuitantObj = new Annuitant();
        /// <summary>
        /// Supplies the lookup tables for the combos and the Beneficiary contact type id used when
        /// a beneficiary is inserted.
        /// </summary>
        private BRILETECLookup lookupObj = new BRILETECLookup();

        public frmClaimant()
        {
            InitializeComponent();
        }

        private void frmClaimant_Load(object sender, EventArgs e)
        {
            // The combos are filled before the show methods run, because setting SelectedValue on
            // an unbound combo would select nothing.
            fillLookupCombo(cmbState, "STATE");
            fillLookupCombo(cmbPayeeState, "STATE");
            fillLookupCombo(cmbBenState, "STATE");
            fillLookupCombo(cmbCountry, "COUNTRY");
            fillLookupCombo(cmbRelationship, "RELATIONSHIP");
            fillLookupCombo(cmbPrimaryContingent, "PRIMARY_CONTINGENT");
            // The empty first item lets a claimant with no recorded sex match an entry when
            // cmbGender.Text is set.
            cmbGender.Items.AddRange(new object[] { "", "Male", "Female" });

            // In Insert mode the form opens empty. annuitantContactId is still 0, so beneficiary
            // saves are refused until the claimant is saved.
            if (saveMode == annuitantSaveMode.Update)
            {
                showClaimant();
                showPayee();
                showBeneficiaries();
            }
        }

        /// <summary>
        /// Binds the lookup rows of one type, showing lookup_value and returning lookup_id. A null
        /// table leaves the combo unbound and empty.
        /// </summary>
        private void fillLookupCombo(ComboBox combo, string lookupType)
        {
            DataTable table = lookupObj.getLookupValuesByType(lookupType);
            if (table != null)
            {
                combo.DataSource = table;
                combo.DisplayMember = "lookup_value";
                combo.ValueMember = "lookup_id";
                // Binding selects the first row by default. Setting -1 right after binding makes
                // the combo start with that first value unselected.
                combo.SelectedValue = -1;
            }
        }

        /// <summary>
        /// Returns 0 for null, DBNull, empty or non-numeric values, because the TryParse result is
        /// ignored. For example, a null state_id becomes 0, and 0 is then assigned to
        /// SelectedValue.
        /// </summary>
        private static int toInt(object value)
        {
            int result;
            int.TryParse(Convert.ToString(value), out result);
            return result;
        }

        /// <summary>
        /// Returns an empty string for null or DBNull, which Convert.ToString turns into "". Any
        /// other value is formatted by ClassGeneral.getDateString.
        /// </summary>
        private static string dateText(object value)
        {
            return Convert.ToString(value) == string.Empty ? string.Empty : ClassGeneral.getDateString(Convert.ToString(value));
        }

        /// <summary>
        /// Reads the claimant by case, contact id and annuitant id. If no row comes back, the
        /// fields and the contact point ids keep their current values.
        /// </summary>
        private void showClaimant()
        {
            DataTable details = annuitantObj.getAnnuitantDetails(caseId, annuitantContactId, annuitantId);
            if (details.Rows.Count > 0)
            {
                DataRow dr = details.Rows[0];
                txtFirstName.Text = dr["fname"].ToString();
                txtMiddleName.Text = dr["mname"].ToString();
                txtLastName.Text = dr["lname"].ToString();
                txtAddress.Text = dr["address1"].ToString();
                txtAptNo.Text = dr["apartment_no"].ToString();
                txtCity.Text = dr["city"].ToString();
                // Lookup columns go through toInt, so a missing id becomes 0 rather than throwing.
                cmbState.SelectedValue = toInt(dr["state_id"]);
                txtZip.Text = dr["zip"].ToString();
                cmbCountry.SelectedValue = toInt(dr["country_id"]);
                txtDob.Text = dateText(dr["date_of_birth"]);
                cmbGender.Text = dr["sex"].ToString();
                txtSsn.Text = dr["ssn"].ToString();
                txtPhone.Text = dr["telephone"].ToString();
                txtMobile.Text = dr["mobile"].ToString();
                txtEmail.Text = dr["email"].ToString();
                // These ids are sent back by updateAnnuitant so it can change the existing phone,
                // mobile and email rows. A 0 stands for a contact point that does not exist yet.
                phoneId = toInt(dr["telephoneId"]);
                mobileId = toInt(dr["mobileId"]);
                emailId = toInt(dr["emailId"]);
            }
        }

        private void showPayee()
        {
            DataTable payee = annuitantObj.getAnnuitantPayeeDetails(caseId, annuitantContactId);
            // Recomputed on every call, so after an insert the next save takes the update path.
            payeeExists = payee.Rows.Count > 0;
            if (payeeExists)
            {
                DataRow dr = payee.Rows[0];
                txtPayeeFirstName.Text = dr["fname"].ToString();
                txtPayeeMiddleName.Text = dr["mname"].ToString();
                txtPayeeLastName.Text = dr["lname"].ToString();
                txtPayeeAddress.Text = dr["address1"].ToString();
                txtPayeeAptNo.Text = dr["apartment_no"].ToString();
                txtPayeeCity.Text = dr["city"].ToString();
                cmbPayeeState.SelectedValue = toInt(dr["state_id"]);
                txtPayeeZip.Text = dr["zip"].ToString();
            }
        }

        private void showBeneficiaries()
        {
            // The grid's colBenAnnuitantId, colBenContactId and colBenTypeId columns are read back
            // by gridBeneficiary_CellClick.
            gridBeneficiary.DataSource = annuitantObj.getBeneficiaryListByAnnuitantContactId(caseId, annuitantContactId);
        }

        /// <summary>
        /// First and last name and a month/day/year date of birth are required. Stops at the first
        /// failure with a message.
        /// </summary>
        private bool validateClaimant()
        {
            // Trim() means input made only of spaces counts as empty.
            if (txtFirstName.Text.Trim() == string.Empty || txtLastName.Text.Trim() == string.Empty)
            {
                KryptonMessageBox.Show("Please enter the claimant's first and last name.", "CLAIMANT NAME", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtFirstName.Focus();
                return false;
            }
            // Saving depends on this check, because saveClaimant converts txtDob.Text with
            // Convert.ToDateTime, which throws on text it cannot parse.
            if (!ClassGeneral.ValidateDate(txtDob.Text))
            {
                KryptonMessageBox.Show("Date of birth is not valid (mm/dd/yyyy).", "DATE OF BIRTH", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtDob.Focus();
                return false;
            }
            return true;
        }

        private void cmdSave_Click(object sender, EventArgs e)
        {
            // The bool returned by saveClaimant is not used here. A failed insert closes no window
            // and shows no message.
            if (validateClaimant())
            {
                saveClaimant();
            }
        }

        /// <summary>
        /// Inserts or updates the claimant, then its payee: an existing payee is updated, and a new
        /// one is inserted only when a payee name was entered. The saved values are read back so
        /// that the contact point ids are known for the next save. (The update procedures write
        /// several rows, which MariaDB reports as more than one, so their results are not used.)
        /// </summary>
        private bool saveClaimant()
        {
            int zip;
            // A blank or non-numeric ZIP is saved as 0. Leading zeros are lost, so "02134" is
            // stored as 2134.
            int.TryParse(txtZip.Text, out zip);
            // The date of birth was already checked by validateClaimant. It is parsed with the
            // current culture's rules.
            DateTime dob = Convert.ToDateTime(txtDob.Text);
            if (saveMode == annuitantSaveMode.Insert)
            {
                int contactId = annuitantObj.insertAnnuitant(txtFirstName.Text.Trim(), txtMiddleName.Text.Trim(), txtLastName.Text.Trim(),
                    txtAddress.Text, txtCity.Text, zip, toInt(cmbState.SelectedValue), txtAptNo.Text, dob, cmbGender.Text,
                    txtPhone.Text, txtMobile.Text, txtEmail.Text, txtSsn.Text, toInt(cmbCountry.SelectedValue), caseId);
                // A contact id of zero or less stops the save before the payee is written, and the
                // form stays in Insert mode.
                if (contactId <= 0)
                {
                    return false;
                }
                // The new contact id is stored first, because the lookup below, showClaimant and
                // every payee and beneficiary call key on it.
                annuitantContactId = contactId;
                // The insert returns only the contact id, so the annuitant id is found by matching
                // contact_id in the case's annuitant list. If several rows match, the last one
                // wins.
                foreach (DataRow dr in annuitantObj.getAnnuitantListByCaseIdForCombo(caseId).Rows)
                {
                    if (toInt(dr["contact_id"]) == contactId)
                    {
                        annuitantId = toInt(dr["annuitant_id"]);
                    }
                }
                // Switching modes stops a second Save click from inserting a duplicate claimant.
                saveMode = annuitantSaveMode.Update;
            }
            else
            {
                annuitantObj.updateAnnuitant(txtFirstName.Text.Trim(), txtMiddleName.Text.Trim(), txtLastName.Text.Trim(),
                    txtAddress.Text, txtCity.Text, zip, toInt(cmbState.SelectedValue), txtAptNo.Text, dob, cmbGender.Text,
                    txtPhone.Text, phoneId, txtMobile.Text, mobileId, txtEmail.Text, emailId, txtSsn.Text,
                    toInt(cmbCountry.SelectedValue), caseId, annuitantContactId);
            }
            // This must follow the write and come before any later update, so phoneId, mobileId
            // and emailId point at the rows just created.
            showClaimant();

            int payeeZip;
            int.TryParse(txtPayeeZip.Text, out payeeZip);
            // After an insert in this session the flag is still false, so a payee typed in with
            // the claimant is inserted in the same save.
            if (payeeExists)
            {
                annuitantObj.updateAnnuitantPayee(txtPayeeFirstName.Text.Trim(), txtPayeeMiddleName.Text.Trim(), txtPayeeLastName.Text.Trim(),
                    txtPayeeAddress.Text, txtPayeeCity.Text, payeeZip, toInt(cmbPayeeState.SelectedValue), txtPayeeAptNo.Text, annuitantContactId);
            }
            else if (txtPayeeFirstName.Text.Trim() != string.Empty || txtPayeeLastName.Text.Trim() != string.Empty)
            {
                // Only a payee first or last name triggers this insert. Address fields without a
                // name are not saved.
                annuitantObj.insertAnnuitantPayee(txtPayeeFirstName.Text.Trim(), txtPayeeMiddleName.Text.Trim(), txtPayeeLastName.Text.Trim(),
                    txtPayeeAddress.Text, txtPayeeCity.Text, payeeZip, toInt(cmbPayeeState.SelectedValue), txtPayeeAptNo.Text, annuitantContactId, caseId);
                // Reloading sets payeeExists to true when the insert produced a row, so the next
                // save updates this payee instead of inserting another.
                showPayee();
            }
            return true;
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cmdSaveBeneficiary_Click(object sender, EventArgs e)
        {
            // Beneficiaries are stored under the claimant's contact id, which stays 0 until the
            // claimant has been inserted.
            if (annuitantContactId <= 0)
            {
                KryptonMessageBox.Show("Please save the claimant first.", "SAVE CLAIMANT", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            if (txtBenFirstName.Text.Trim() == string.Empty || txtBenLastName.Text.Trim() == string.Empty)
            {
                KryptonMessageBox.Show("Please enter the beneficiary's first and last name.", "BENEFICIARY NAME", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtBenFirstName.Focus();
                return;
            }
            saveBeneficiary();
        }

        /// <summary>
        /// Inserts a new beneficiary of the claimant, or updates the one loaded from the grid, then
        /// clears the beneficiary fields and reloads the grid.
        /// </summary>
        private void saveBeneficiary()
        {
            // A blank or non-numeric ZIP or percentage is saved as 0.
            int zip, percent;
            int.TryParse(txtBenZip.Text, out zip);
            int.TryParse(txtBenPercent.Text, out percent);
            // A positive id means a beneficiary was loaded from the grid. After clearBeneficiary
            // it is 0 again.
            if (beneficiaryContactId <= 0)
            {
                // A new beneficiary takes its type id from the CONTACT_TYPE lookup. The update
                // below reuses the type id read from the grid row instead.
                annuitantObj.insertAnnuitantBeneficiary(txtBenFirstName.Text.Trim(), txtBenMiddleName.Text.Trim(), txtBenLastName.Text.Trim(),
                    txtBenAddress.Text, txtBenCity.Text, zip, toInt(cmbBenState.SelectedValue), txtBenAptNo.Text, txtBenPhone.Text,
                    txtBenMobile.Text, txtBenSsn.Text, caseId, annuitantContactId, lookupObj.getLookupIdByValue("CONTACT_TYPE", "Beneficiary"),
                    percent, toInt(cmbRelationship.SelectedValue), txtOtherRelationship.Text, toInt(cmbPrimaryContingent.SelectedValue));
            }
            else
            {
                // benPhoneId and benMobileId link the typed phone and mobile to the existing rows.
                // A 0 stands for a number the beneficiary did not have yet.
                annuitantObj.updateAnnuitantBeneficiary(txtBenFirstName.Text.Trim(), txtBenMiddleName.Text.Trim(), txtBenLastName.Text.Trim(),
                    txtBenAddress.Text, txtBenCity.Text, zip, toInt(cmbBenState.SelectedValue), txtBenAptNo.Text, txtBenPhone.Text, benPhoneId,
                    txtBenMobile.Text, benMobileId, txtBenSsn.Text, caseId, beneficiaryContactId, beneficiaryTypeId,
                    percent, toInt(cmbRelationship.SelectedValue), txtOtherRelationship.Text, toInt(cmbPrimaryContingent.SelectedValue));
            }
            // The ids are cleared before the reload, so the next save inserts a new beneficiary
            // unless another grid row is clicked.
            clearBeneficiary();
            showBeneficiaries();
        }

        /// <summary>Loads the clicked beneficiary into the fields for editing or removal.</summary>
        private void gridBeneficiary_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A row index of -1 is the column header, which holds no beneficiary.
            if (e.RowIndex >= 0)
            {
                DataGridViewRow row = gridBeneficiary.Rows[e.RowIndex];
                // The annuitant id is read from the clicked row, not from the form's annuitantId.
                int annId = toInt(row.Cells["colBenAnnuitantId"].Value);
                int contactId = toInt(row.Cells["colBenContactId"].Value);
                DataTable details = annuitantObj.getBeneficiaryDetails(caseId, annId, contactId);
                // When no details come back, the ids and fields from the previous selection stay
                // as they were.
                if (details.Rows.Count > 0)
                {
                    DataRow dr = details.Rows[0];
                    beneficiaryContactId = contactId;
                    // The type id comes from the grid row rather than from the details row. It is
                    // later sent with updates and removals.
                    beneficiaryTypeId = toInt(row.Cells["colBenTypeId"].Value);
                    txtBenFirstName.Text = dr["fname"].ToString();
                    txtBenMiddleName.Text = dr["mname"].ToString();
                    txtBenLastName.Text = dr["lname"].ToString();
                    txtBenAddress.Text = dr["address1"].ToString();
                    txtBenAptNo.Text = dr["apartment_no"].ToString();
                    txtBenCity.Text = dr["city"].ToString();
                    cmbBenState.SelectedValue = toInt(dr["state_id"]);
                    txtBenZip.Text = dr["zip"].ToString();
                    txtBenSsn.Text = dr["ssn"].ToString();
                    txtBenPhone.Text = dr["telephone"].ToString();
                    txtBenMobile.Text = dr["mobile"].ToString();
                    benPhoneId = toInt(dr["telephoneId"]);
                    benMobileId = toInt(dr["mobileId"]);
                    txtBenPercent.Text = dr["primary_contingent_percentage"].ToString();
                    cmbRelationship.SelectedValue = toInt(dr["relationship_to_annuitant_id"]);
                    txtOtherRelationship.Text = dr["other_relationship"].ToString();
                    cmbPrimaryContingent.SelectedValue = toInt(dr["primary_or_contingent_id"]);
                }
            }
        }

        private void cmdRemoveBeneficiary_Click(object sender, EventArgs e)
        {
            // Does nothing unless a beneficiary has been loaded from the grid.
            if (beneficiaryContactId > 0)
            {
                // The second button, No, is the default, so pressing Enter does not remove
                // anything.
                DialogResult result = KryptonMessageBox.Show("This will remove the beneficiary.\n Do you want to continue?", "Remove Beneficiary",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                // The removal runs only after Yes. The fields and grid are refreshed only when the
                // removal reports success, and a failure leaves the selection loaded.
                if (result == DialogResult.Yes && annuitantObj.removeAnnuitantBeneficiary(caseId, beneficiaryContactId, beneficiaryTypeId))
                {
                    clearBeneficiary();
                    showBeneficiaries();
                }
            }
        }

        private void cmdClearBeneficiary_Click(object sender, EventArgs e)
        {
            clearBeneficiary();
        }

        private void clearBeneficiary()
        {
            // Zeroing the ids makes the next beneficiary save an insert.
            beneficiaryContactId = beneficiaryTypeId = benPhoneId = benMobileId = 0;
            // Only the direct children of the group panel that are TextBox controls are emptied.
            // Controls nested in other containers, and the combos, are not touched by this loop.
            foreach (Control ctl in grpBeneficiary.Panel.Controls)
            {
                if (ctl is TextBox)
                {
                    ctl.Text = string.Empty;
                }
            }
            // The combos are cleared with -1, the same value fillLookupCombo uses after binding.
            cmbBenState.SelectedValue = -1;
            cmbRelationship.SelectedValue = -1;
            cmbPrimaryContingent.SelectedValue = -1;
        }
    }
}
