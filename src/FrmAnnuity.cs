/*
 * Lets a user add, edit and delete the annuity benefit records of one case, held in caseId, and
 * shows them in gridAnnuity. On load, Init fills the combos, inserting a blank row with id -1 into
 * the annuitant and life company lists, and fillAnnuityGrid binds the case's annuities. Any change
 * to annuity type, payment mode, years, months, first pay date, benefit amount or increase percent
 * reruns setEndDate and calculateGuarExpectedAmt; the latter picks a per-type helper that fills
 * the guaranteed and expected boxes through ClassAnnuity. Selecting a grid row copies its cells
 * into the inputs and sets sMode to Update, and the Add button validates, inserts or updates by
 * sMode, reloads the grid and clears the inputs back to Insert. The fillingGrid flag makes the
 * selection and life company handlers ignore events raised while data sources are being bound.
 */
using GALVOMEX.Data;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace GALVOMEX
{
    public partial class frmAnnuity : Form
    {
        #region "Variable Declaration"

        /// <summary>
        /// Must be set before the form loads, because frmAnnuity_Load and Init read it. With 0 or
        /// less no annuitants are loaded and the grid is never bound. It is also passed to every
        /// insert, update and delete call and to updateCaseFinancialCompany.
        /// </summary>
        public int caseId { get; set; }

        /// <summary>
        /// Annuitants of the case, with a blank row at index 0. The combos bind to copies, and this
        /// table is the one searched by contact_id for date_of_birth and life_expectancy. It is
        /// null when caseId is not positive.
        /// </summary>
        private DataTable AnnuitantDataSet;
        /// <summary>
        /// Life companies with a blank first row whose company_id is -1; cmbLifeCompany binds to a
        /// copy of it.
        /// </summary>
        private DataTable LifeCompanyTable;

        private Annuitant annuitantObj;
        /// <summary>
        /// Created in Init and used for the company list, the grid list, insertAnnuity,
        /// updateAnnuity and updateCaseFinancialCompany. fillAnnuityGrid depends on it, so Init
        /// must run before any grid load.
        /// </summary>
        private Annuity annuityObj;
        private BRILETECLookup lookupObj;
        /// <summary>
        /// Key of the row last loaded from the grid, set by gridAnnuity_Click or
        /// gridAnnuity_SelectionChanged and passed to updateAnnuity. clear leaves it unchanged, so
        /// it keeps the last selected row's value until another row is selected.
        /// </summary>
        int annuitantSno;
        /// <summary>
        /// Second key of the selected grid row, set and used together with annuitantSno when
        /// updating.
        /// </summary>
        int annuityDetailsId;
        /// <summary>
        /// Decides what the Add button does. It starts as Insert, the default value 0. Selecting a
        /// grid row sets Update, and clear sets Insert again.
        /// </summary>
        private SaveMode sMode { get; set; }
        /// <summary>
        /// True only while a data source is being bound. gridAnnuity_SelectionChanged and
        /// cmbLifeCompany_SelectedIndexChanged check it so that the events raised by binding do not
        /// load a row or copy dates.
        /// </summary>
        private bool fillingGrid = false;
        /// <summary>
        /// The two save paths chosen by cmdAddAnnuity_Click.
        /// </summary>
        public enum SaveMode
        {
            Insert = 0,
            Update = 1
        }

        #endregion

        #region "Form Events"

        public frmAnnuity()
        {
            // Builds the controls and wires the event handlers. No data is loaded until
            // frmAnnuity_Load.
            InitializeComponent();
        }

        private void frmAnnuity_Load(object sender, EventArgs e)
        {
            // Init goes first because it creates annuityObj, which fillAnnuityGrid uses.
            Init();
            if (caseId > 0)
            {
                // Only a positive caseId loads rows. Otherwise the grid stays without a data
                // source.
                fillAnnuityGrid();
            }
        }

        #endregion

        #region "Controls methods"

        #region "Methods"

        /// <summary>
        /// Fills every list on the form: the four payment modes, the years, both annuitant combos,
        /// the life companies and the annuity types. The annuitant and company tables get a blank
        /// first row with an empty display text. Empty combo text is what validateForm and the
        /// calculation helpers test for.
        /// </summary>
        private void Init()
        {
            // Clearing first means a second call does not add the four modes twice.
            cmbPaymentMode.Items.Clear();
            // These four strings are matched literally in fillMonths, setEndDate, saveAnnuity,
            // updateAnnuity and the calculation helpers. Renaming one here needs the same change
            // in all of them.
            cmbPaymentMode.Items.Add("Monthly");
            cmbPaymentMode.Items.Add("Quarterly");
            cmbPaymentMode.Items.Add("Semi-Annually");
            cmbPaymentMode.Items.Add("Annually");

            // Only the year list is fixed. The month list depends on the payment mode and is
            // rebuilt by fillMonths.
            fillMonthYearCombo();

            annuitantObj = new Annuitant();
            if (caseId > 0)
            {
                // Annuitants are loaded only for a real case, so with caseId 0 AnnuitantDataSet
                // stays null and both annuitant combos stay unbound.
                AnnuitantDataSet = annuitantObj.getAnnuitantListByCaseIdForCombo(caseId);

                // The blank row has an empty Name and contact_id -1. It goes in at index 0 so it
                // heads the list.
                DataRow annuitantDr = this.AnnuitantDataSet.NewRow();
                annuitantDr["Name"] = "";
                annuitantDr["contact_id"] = "-1";
                AnnuitantDataSet.Rows.InsertAt(annuitantDr, 0);
            }

            annuityObj = new Annuity();
            // Companies are loaded whatever caseId is, and they get the same kind of blank row
            // with company_id -1.
            LifeCompanyTable = annuityObj.getLifeCompanyList();
            DataRow lifeCompanyDr = this.LifeCompanyTable.NewRow();
            lifeCompanyDr["company_name"] = "";
            lifeCompanyDr["company_id"] = "-1";
            LifeCompanyTable.Rows.InsertAt(lifeCompanyDr, 0);

            // The lookup object supplies the annuity type names further down.
            lookupObj = new BRILETECLookup();
            if (AnnuitantDataSet != null)
            {
                // Each combo gets its own copy of the table, so the two combos do not share one
                // binding position and choosing in one does not move the other. AnnuitantDataSet
                // itself stays unbound for lookups.
                this.cmbAnnuitant.DataSource = AnnuitantDataSet.Copy();
                this.cmbAnnuitant.DisplayMember = "Name";
                this.cmbAnnuitant.ValueMember = "contact_id";
                this.cmbAnnuitant.SelectedValue = "-1";

                // The joint annuitant list holds the same people as the annuitant list.
                // validateForm rejects choosing the same name in both.
                cmbJointAnnuitant.DataSource = AnnuitantDataSet.Copy();
                cmbJointAnnuitant.DisplayMember = "Name";
                cmbJointAnnuitant.ValueMember = "contact_id";
                cmbJointAnnuitant.SelectedValue = "-1";
            }

            #region "Life Company"
            if (LifeCompanyTable != null)
            {
                // Binding the data source raises SelectedIndexChanged. The flag stops
                // cmbLifeCompany_SelectedIndexChanged from copying dates out of the grid during
                // setup.
                fillingGrid = true;
                this.cmbLifeCompany.DataSource = LifeCompanyTable.Copy();
                this.cmbLifeCompany.DisplayMember = "company_name";
                this.cmbLifeCompany.ValueMember = "company_id";
                this.cmbLifeCompany.SelectedValue = "-1";
                fillingGrid = false;
            }
            #endregion

            // Annuity type names come from the lookup table, but the handlers compare the
            // displayed text with fixed names such as "Joint Life", "Lump Sum" and "Assignment
            // Fee". Unlike the lists above, no blank row is inserted here, and the table is bound
            // directly rather than as a copy.
            DataTable annuityTypeTable = lookupObj.getLookupValuesByType("ANNUITY_TYPE");
            if (annuityTypeTable != null)
            {
                this.cmbAnnuityType.DataSource = annuityTypeTable;
                this.cmbAnnuityType.DisplayMember = "lookup_value";
                this.cmbAnnuityType.ValueMember = "lookup_id";
                this.cmbAnnuityType.SelectedValue = "-1";
            }
        }
        /// <summary>
        /// Rebinds the grid to a fresh list for the case. fillingGrid stays true during binding, so
        /// the selection change that binding raises does not load a row into the inputs or switch
        /// to Update mode. A null list leaves the previous data source in place.
        /// </summary>
        private void fillAnnuityGrid()
        {
            fillingGrid = true;
            DataTable annuityList = annuityObj.getAnnuityListByCaseId(this.caseId);

            if (annuityList != null)
            {
                this.gridAnnuity.DataSource = annuityList;
            }
            fillingGrid = false;
        }
        /// <summary>
        /// Year list: a blank entry followed by 0 to 99, 101 items in all. The blank entry and 0
        /// both parse to 0 years in later TryParse calls.
        /// </summary>
        private void fillMonthYearCombo()
        {
            cmbYear.Items.Clear();
            cmbYear.Items.Add(string.Empty);
            for (int i = 0; i < 100; i++)
            {
                cmbYear.Items.Add(i);
            }
        }
        /// <summary>
        /// Rebuilds the month offsets for the current payment mode: a blank entry, then 0 up to 11
        /// in steps of the payment interval. Quarterly gives blank, 0, 3, 6, 9. Semi-Annually gives
        /// blank, 0, 6. Monthly gives blank and 0 to 11. Annually, or no mode, leaves only the
        /// blank entry.
        /// </summary>
        private void fillMonths()
        {
            cmbMonth.Items.Clear();
            cmbMonth.Items.Add(string.Empty);
            // Every path that leaves interval at 0 returns before the loop, so the loop never runs
            // with a zero step.
            int interval = 0;
            switch (cmbPaymentMode.Text)
            {
                case "Annually":
                    return;
                case "Semi-Annually":
                    interval = 6;
                    break;
                case "Quarterly":
                    interval = 3;
                    break;
                case "Monthly":
                    interval = 1;
                    break;
                default:
                    return;
            }
            for (int i = 0; i < 12; i = i + interval)
            {
                cmbMonth.Items.Add(i);
            }
        }
        #endregion

        /// <summary>
        /// Enables, disables and blanks the inputs that apply to the chosen annuity type, then
        /// recomputes the totals. Fields that are disabled here are mostly also blanked, so
        /// saveAnnuity and the calculation helpers do not read stale values from them.
        /// </summary>
        private void cmbAnnuityType_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cmbAnnuityType.Text)
            {
                // Joint Life uses every field, including the joint annuitant and an editable end
                // date. Months stay off for an annual mode because fillMonths gives that mode no
                // month offsets.
                case "Joint Life":
                    txtFirstPayDate.Enabled = true;
                    txtBenefitAmount.Enabled = true;
                    cmbMonth.Enabled = true;
                    cmbYear.Enabled = true;
                    txtEndDate.Enabled = true;
                    txtEndDate.ReadOnly = false;
                    cmbPaymentMode.Enabled = true;
                    txtIncPercent.Enabled = true;
                    txtIncPercent.ReadOnly = false;
                    if (cmbPaymentMode.Text =="Annually")
                    {
                        cmbMonth.Enabled = false;
                        cmbMonth.Text=string.Empty;
                    }

                    cmbJointAnnuitant.Enabled = true;
                    break;
                // Lump Sum is one payment, so term, end date, payment mode, joint annuitant and
                // increase are all turned off. The first pay date and benefit amount stay open.
                case "Lump Sum":
                    txtFirstPayDate.Enabled = true;
                    txtBenefitAmount.Enabled = true;
                    cmbYear.Enabled = false;
                    cmbYear.Text=string.Empty;
                    cmbMonth.Enabled = false;
                    cmbMonth.Text=string.Empty;
                    txtEndDate.Enabled = false;
                    txtEndDate.Text=string.Empty;
                    cmbJointAnnuitant.Enabled = false;
                    cmbJointAnnuitant.SelectedValue = -1;
                    cmbPaymentMode.Enabled = false;
                    cmbPaymentMode.Text =string.Empty;
                    txtIncPercent.Enabled = false;
                    txtIncPercent.ReadOnly = true;
                    break;
                // Life Only has no fixed term, so years, months and end date are cleared. Payment
                // mode and increase stay open because lifeOnly still uses them for the expected
                // amount.
                case "Life Only":
                    txtFirstPayDate.Enabled = true;
                    txtBenefitAmount.Enabled = true;
                    cmbYear.Enabled = false;
                    cmbYear.Text =string.Empty;
                    cmbMonth.Enabled = false;
                    cmbMonth.Text =string.Empty;
                    txtEndDate.Enabled = false;
                    txtEndDate.Text = string.Empty;
                    cmbJointAnnuitant.Enabled = false;
                    cmbJointAnnuitant.SelectedValue = -1;
                    cmbPaymentMode.Enabled = true;
                    txtIncPercent.Enabled = true;
                    txtIncPercent.ReadOnly = false;
                    break;
                // Assignment Fee has no benefit stream, so every payment input is cleared and
                // disabled, first pay date and benefit amount included. validateForm still
                // requires a premium for it.
                case "Assignment Fee":
                    cmbYear.Enabled = false;
                    cmbYear.Text =string.Empty;
                    cmbMonth.Enabled = false;
                    cmbMonth.Text =string.Empty;
                    txtEndDate.Enabled = false;
                    txtEndDate.Text=string.Empty;
                    cmbJointAnnuitant.Enabled = false;
                    cmbJointAnnuitant.SelectedValue = -1;
                    txtFirstPayDate.Enabled = false;
                    txtFirstPayDate.Text=string.Empty;
                    txtBenefitAmount.Enabled = false;
                    txtBenefitAmount.Text =string.Empty;
                    cmbPaymentMode.Enabled = false;
                    cmbPaymentMode.Text =string.Empty;
                    txtIncPercent.Enabled = false;
                    txtIncPercent.Text=string.Empty;
                    break;
                // Temp Life needs a term. Until a payment mode is chosen the month list holds only
                // its blank entry, so months stay off.
                case "Temp Life":
                    txtFirstPayDate.Enabled = true;
                    cmbYear.Enabled = true;
                    cmbMonth.Enabled = true;
                    txtEndDate.Enabled = true;
                    cmbPaymentMode.Enabled = true;
                    txtIncPercent.Enabled = true;
                    txtIncPercent.ReadOnly = false;
                    txtBenefitAmount.Enabled = true;
                    if (cmbPaymentMode.Text == "")
                    {
                        cmbMonth.Enabled = false;
                        cmbMonth.Text=string.Empty;
                    }
                    cmbJointAnnuitant.Enabled = false;
                    break;
                // Covers "Life", "Period Certain" and any other lookup value. The full set of term
                // and payment inputs is enabled, and the joint annuitant is not.
                default:
                    txtFirstPayDate.Enabled = true;
                    txtBenefitAmount.Enabled = true;
                    cmbYear.Enabled = true;
                    cmbMonth.Enabled = true;
                    txtEndDate.Enabled = true;
                    cmbPaymentMode.Enabled = true;
                    txtIncPercent.Enabled = true;
                    txtIncPercent.ReadOnly = false;
                    if (cmbPaymentMode.Text == "")
                    {
                        cmbMonth.Enabled = false;
                        cmbMonth.Text=string.Empty;
                    }
                    cmbJointAnnuitant.Enabled = false;
                    break;
            }
            // Runs after the fields are enabled or blanked, so the totals match the new type. For
            // example, switching to Lump Sum copies the benefit amount into both total boxes.
            calculateGuarExpectedAmt();
        }

        /// <summary>
        /// Rebuilds the month offsets for the new mode before anything else, because setEndDate and
        /// the totals both depend on the interval and on the month chosen from that list.
        /// </summary>
        private void cmbPaymentMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            fillMonths();
            if (cmbPaymentMode.Text == "Annually")
            {
                cmbMonth.Enabled = false;
                cmbMonth.Text=string.Empty;
            }
            else
            {
                cmbMonth.Enabled = true;
            }
            // Clears the error icon that validateForm sets when no mode was chosen.
            if (cmbPaymentMode.Text != string.Empty)
            {
                errorProvider1.SetError(cmbPaymentMode, "");
            }
            setEndDate();
            calculateGuarExpectedAmt();
        }

        /// <summary>
        /// An empty box passes here, and validateForm asks for it later. Text that is not a date
        /// cancels validation, which keeps the focus in the box until it is fixed or emptied.
        /// </summary>
        private void txtFundingDate_Validating(object sender, CancelEventArgs e)
        {
            if (txtFundingDate.Text != "")
            {
                if (!ClassGeneral.isDate(txtFundingDate.Text))
                {
                    e.Cancel = true;
                    errorProvider1.SetError(txtFundingDate, "Not a valid date");
                }
                else
                {
                    errorProvider1.SetError(txtFundingDate, "");
                }
            }
        }

        /// <summary>
        /// Validated runs only after Validating has passed, so a non-empty text here has already
        /// been accepted by ClassGeneral.isDate before getDateString rewrites it.
        /// </summary>
        private void txtFundingDate_Validated(object sender, EventArgs e)
        {
            if (txtFundingDate.Text != string.Empty)
            {
                txtFundingDate.Text =  ClassGeneral.getDateString(txtFundingDate.Text);
            }
        }

        /// <summary>
        /// Same rule as the funding date: empty passes, a non-date keeps the focus here.
        /// </summary>
        private void txtLockInDate_Validating(object sender, CancelEventArgs e)
        {
            if (txtLockInDate.Text != "")
            {
                if (!ClassGeneral.isDate(txtLockInDate.Text))
                {
                    e.Cancel = true;
                    errorProvider1.SetError(txtLockInDate, "Not a valid date");
                }
                else
                {
                    errorProvider1.SetError(txtLockInDate, "");
                }
            }
        }

        /// <summary>
        /// Rewrites an accepted lock-in date through ClassGeneral.getDateString, as is done for the
        /// funding date.
        /// </summary>
        private void txtLockInDate_Validated(object sender, EventArgs e)
        {
            if (txtLockInDate.Text != string.Empty)
            {
                txtLockInDate.Text = ClassGeneral.getDateString(txtLockInDate.Text);
            }
        }

        /// <summary>
        /// Text starting with "a" is the age shortcut that txtFirstPayDate_Leave turns into a date.
        /// Leave runs before Validating, so an "a" text that is still here means the shortcut was
        /// not converted. When that is because no annuitant is chosen, the user is told, the box is
        /// emptied and the focus goes to the annuitant combo.
        /// </summary>
        private void txtFirstPayDate_Validating(object sender, CancelEventArgs e)
        {
            if (txtFirstPayDate.Text != "")
            {
                // Cancel is not set on this path, so the focus can really move to cmbAnnuitant.
                if (txtFirstPayDate.Text.StartsWith("a") && cmbAnnuitant.Text==string.Empty)
                {
                    KryptonMessageBox.Show("Please select Annuitant first!", "SELECT ANNUITANT", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    errorProvider1.SetError(txtFirstPayDate, "Please select Annuitant first!");
                    cmbAnnuitant.Focus();
                    txtFirstPayDate.Text = string.Empty;
                    return;
                }
                else if (!ClassGeneral.isDate(txtFirstPayDate.Text))
                {
                    e.Cancel = true;
                    errorProvider1.SetError(txtFirstPayDate, "Not a valid date");
                }
                else
                {
                    errorProvider1.SetError(txtFirstPayDate, "");
                }
            }
        }
        /// <summary>
        /// The first pay date drives both the end date and, through getBenefitStartAge, the
        /// annuitant's age at the first payment, so both are recomputed after the text is
        /// normalised.
        /// </summary>
        private void txtFirstPayDate_Validated(object sender, EventArgs e)
        {
            if (txtFirstPayDate.Text != string.Empty)
            {
                txtFirstPayDate.Text = ClassGeneral.getDateString(txtFirstPayDate.Text);
            }
            setEndDate();
            calculateGuarExpectedAmt();
        }

        /// <summary>
        /// A new year term moves the end date and changes the guaranteed amount.
        /// </summary>
        private void cmbYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            setEndDate();
            calculateGuarExpectedAmt();
        }
        /// <summary>
        /// The end date is the date of the last payment. It is the first pay date plus years plus
        /// months, then back one payment interval when a term is given. Example: first pay 01/01 of
        /// year Y, 10 years, Monthly gives 01/01 of Y+10, then minus one month, which is 12/01 of
        /// Y+9.
        /// </summary>
        private void setEndDate()
        {
            // While the first pay date is empty or not valid, nothing is written and txtEndDate
            // keeps its previous text.
            if (txtFirstPayDate.Text != string.Empty)
            {
                if (ClassGeneral.ValidateDate(txtFirstPayDate.Text))
                {
                    DateTime newDt = Convert.ToDateTime(txtFirstPayDate.Text);
                    if (cmbYear.Text != string.Empty)
                    {
                        // Years and months come from combo text, which is the blank entry or a
                        // whole number from the lists, so the conversions only run when a value is
                        // present.
                        newDt = newDt.AddYears(Convert.ToInt32(cmbYear.Text));
                    }
                    if (cmbMonth.Text != string.Empty)
                    {
                        newDt = newDt.AddMonths(Convert.ToInt32(cmbMonth.Text));
                    }
                    // The step back applies whenever a term (years or months) is entered.
                    if (cmbYear.Text != string.Empty || cmbMonth.Text != string.Empty)
                    {
                        // Another example: Quarterly, 0 years and 6 months, starting in month M,
                        // first moves to M+6 and then back to M+3, the second of two quarterly
                        // payments. An empty mode, as left by Lump Sum, skips the step back.
                        switch (cmbPaymentMode.Text)
                        {
                            case "Annually":
                                newDt = newDt.AddYears(-1);
                                break;
                            case "Semi-Annually":
                                newDt = newDt.AddMonths(-6);
                                break;
                            case "Quarterly":
                                newDt = newDt.AddMonths(-3);
                                break;
                            case "Monthly":
                                newDt = newDt.AddMonths(-1);
                                break;
                        }
                    }
                    // With no term the end date equals the first pay date, so txtEndDate always
                    // holds a date once the first pay date is valid.
                    txtEndDate.Text = newDt.ToString("MM/dd/yyyy");
                }
            }
        }

        private void cmbMonth_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new month term moves the end date and the guaranteed amount, just as a new year
            // term does.
            setEndDate();
            calculateGuarExpectedAmt();
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cmdClearRow_Click(object sender, EventArgs e)
        {
            clear();
        }

        /// <summary>
        /// Resets every input to blank, disables months and the joint annuitant, and goes back to
        /// Insert mode. The grid and the stored annuitantSno and annuityDetailsId are left as they
        /// are.
        /// </summary>
        private void clear()
        {
            this.cmbAnnuitant.SelectedValue = "-1";
            cmbJointAnnuitant.SelectedValue = "-1";
            cmbJointAnnuitant.Enabled = false;
            cmbLifeCompany.SelectedValue = "-1";
            txtLockInDate.Text=string.Empty;
            txtFundingDate.Text=string.Empty;
            cmbAnnuityType.SelectedValue = "-1";
            cmbPaymentMode.Text =string.Empty;
            txtBenefitAmount.Text=string.Empty;
            txtFirstPayDate.Text=string.Empty;
            cmbYear.Text=string.Empty;
            cmbMonth.Text=string.Empty;
            cmbMonth.Enabled = false;
            txtEndDate.Text=string.Empty;
            txtIncPercent.Text=string.Empty;
            txtPremium.Text=string.Empty;
            txtGuaranteed.Text=string.Empty;
            txtExpected.Text=string.Empty;
            // Setting Insert last means the next Add creates a new record even if a row was being
            // edited.
            sMode = SaveMode.Insert;
        }

        /// <summary>
        /// Age shortcut: "a" followed by an age from 1 to 99 becomes the annuitant's birth date
        /// plus that many years, written in the culture's short date pattern. For example, "a65"
        /// gives the date 65 years after the birth date. All "a" characters are removed before
        /// parsing. A bad number parses to 0 and is skipped, which leaves the text for Validating.
        /// </summary>
        private void txtFirstPayDate_Leave(object sender, EventArgs e)
        {
            int age = 0;
            if (txtFirstPayDate.Text.StartsWith("a"))
            {
                int.TryParse(txtFirstPayDate.Text.Replace("a", ""), out age);
                if (age > 0 && age < 100 && cmbAnnuitant.Text!=string.Empty)
                {
                    txtFirstPayDate.Text = getAnnuitantDob().AddYears(age).ToString("d");
                }
            }
        }

        /// <summary>
        /// Finds the selected annuitant's row in AnnuitantDataSet by contact_id and parses its
        /// date_of_birth. It returns DateTime.MinValue when nothing is selected, when no row
        /// matches or when the value does not parse. The loop does not stop at a match, so the last
        /// matching row wins.
        /// </summary>
        private DateTime getAnnuitantDob()
        {
            DateTime dob = DateTime.MinValue;
            if (cmbAnnuitant.Text!=string.Empty)
            {
                foreach (DataRow dr in AnnuitantDataSet.Rows)
                {
                    // Both sides are converted to int, so the comparison does not depend on
                    // whether the binding gives back a number or a string.
                    if (Convert.ToInt32(dr["contact_id"]) == Convert.ToInt32(cmbAnnuitant.SelectedValue))
                    {
                        DateTime.TryParse(dr["date_of_birth"].ToString(), out dob);
                    }
                }
            }
            return dob;
        }
        /// <summary>
        /// This method read the value of field life expectancy of selected annutitant
        /// </summary>
        /// <returns></returns>
        private int getAnnuitantLifeExpectancy()
        {
            // Starts at 0 and stays 0 when nothing is selected, no row matches, or life_expectancy
            // is empty or not a whole number.
            int lifeExp = 0;
            if (cmbAnnuitant.Text !=string.Empty)
            {
                foreach (DataRow dr in AnnuitantDataSet.Rows)
                {
                    if (Convert.ToInt32(dr["contact_id"]) == Convert.ToInt32(cmbAnnuitant.SelectedValue))
                    {
                        int.TryParse(dr["life_expectancy"].ToString(), out lifeExp);
                    }
                }
            }
            return lifeExp;
        }

        /// <summary>
        /// Same lookup as getAnnuitantLifeExpectancy, but for the joint annuitant combo. jointLife
        /// uses it for the expected amount.
        /// </summary>
        private int getJointAnnuitantLifeExpectancy()
        {
            int lifeExp = 0;
            if (cmbJointAnnuitant.Text!=string.Empty)
            {
                foreach (DataRow dr in AnnuitantDataSet.Rows)
                {
                    if (Convert.ToInt32(dr["contact_id"]) == Convert.ToInt32(cmbJointAnnuitant.SelectedValue))
                    {
                        int.TryParse(dr["life_expectancy"].ToString(), out lifeExp);
                    }
                }
            }
            return lifeExp;
        }
        /// <summary>
        /// This method calculate the age at which the benefit will start.
        /// </summary>
        /// <returns></returns>
        private int getBenefitStartAge()
        {
            // When the annuitant has no usable birth date, dob is DateTime.MinValue and the age is
            // counted from the start of the calendar.
            DateTime dob = getAnnuitantDob();
            DateTime firstPayDate;
            DateTime.TryParse(txtFirstPayDate.Text, out firstPayDate);
            TimeSpan span = firstPayDate.Subtract(dob);
            // The day count is divided by 365 and truncated, so leap days make the age go up
            // early. For example, 23,741 days gives 23,741 / 365 = 65.04, so age 65, about 16 days
            // before the 65th birthday, since 65 × 365 = 23,725. If the first pay date does not
            // parse, firstPayDate is MinValue and the result is zero or negative.
            int benefitAge = span.Days/365;
            return benefitAge;
        }
        /// <summary>
        /// Nothing is saved or cleared when validation fails. On success the grid is reloaded from
        /// the store, and clear returns the form to Insert mode whichever path ran.
        /// </summary>
        private void cmdAddAnnuity_Click(object sender, EventArgs e)
        {
            if (validateForm())
            {
                if (this.sMode == SaveMode.Insert)
                {
                    this.saveAnnuity();
                    // Reloading shows the new row with the keys and formatting the store gives it,
                    // instead of the typed values.
                    this.fillAnnuityGrid();
                }
                else if (this.sMode == SaveMode.Update)
                {
                    this.updateAnnuity();
                    this.fillAnnuityGrid();
                }
                this.clear();
            }
        }
        /// <summary>
        /// Reads every input and turns the type and mode into one-letter codes for
        /// ClassGeneral.CreateDescription. The parsed values and the full type and mode names go to
        /// insertAnnuity. Every conversion uses TryParse, so unparseable numbers become 0 and
        /// unparseable dates DateTime.MinValue instead of throwing.
        /// </summary>
        private void saveAnnuity()
        {
            string annuityType = string.Empty;
            switch (cmbAnnuityType.Text)
            {
                // The codes only feed the description. "A" here stands for Assignment Fee, while
                // in the payment mode switch below "A" stands for Annually.
                case "Life":
                    annuityType = "L";
                    break;
                case "Period Certain":
                    annuityType = "C";
                    break;
                case "Lump Sum":
                    annuityType = "G";
                    break;
                case "Life Only":
                    annuityType = "O";
                    break;
                case "Joint Life":
                    annuityType = "J";
                    break;
                case "Assignment Fee":
                    annuityType = "A";
                    break;
                case "Temp Life":
                    annuityType = "T";
                    break;
            }
            string paymentMode = string.Empty;
            switch (cmbPaymentMode.Text)
            {
                case "Monthly":
                    paymentMode = "M";
                    break;
                case "Quarterly":
                    paymentMode = "Q";
                    break;
                case "Semi-Annually":
                    paymentMode = "S";
                    break;
                case "Annually":
                    paymentMode = "A";
                    break;
            }
            string premium = string.Empty;
            // Only Assignment Fee puts the premium text into the description. All other types pass
            // an empty string.
            if (annuityType == "A")
            {
                premium = txtPremium.Text;
            }
            int years;
            int months;
            DateTime endDate;
            DateTime firstPayDate;
            int.TryParse(cmbYear.Text, out years);
            int.TryParse(cmbMonth.Text, out months);
            DateTime.TryParse(txtEndDate.Text, out endDate);
            DateTime.TryParse(txtFirstPayDate.Text, out firstPayDate);
            double IncPercentage;
            double.TryParse(txtIncPercent.Text, out IncPercentage);
            string description = ClassGeneral.CreateDescription(annuityType, paymentMode,
                txtBenefitAmount.Text, firstPayDate,
                years, months, endDate, IncPercentage,
                cmbAnnuitant.Text, getAnnuitantDob(), premium);
            int contact_id;
            // The annuitant's SelectedValue is read as text and parsed, so a value that does not
            // parse is saved as 0.
            int.TryParse(cmbAnnuitant.SelectedValue.ToString(), out contact_id);
            // 0 stands for no joint annuitant. The combo is enabled only for Joint Life, so a
            // joint annuitant left in it after switching type is not saved.
            int joint_annuitant_id = 0;
            if (cmbJointAnnuitant.Enabled && cmbJointAnnuitant.Text!=string.Empty)
            {
                int.TryParse(cmbJointAnnuitant.SelectedValue.ToString(), out joint_annuitant_id);
            }
            int life_company_id;
            int.TryParse(cmbLifeCompany.SelectedValue.ToString(), out life_company_id);
            double premium_amount;
            // The amount boxes hold currency text written with "{0:c}", so "$" and "," are removed
            // first. For example, "$1,250.00" becomes "1250.00", which is 1250. The same applies
            // to the three amounts below.
            double.TryParse(txtPremium.Text.Replace("$",string.Empty).Replace(",",string.Empty), out premium_amount);
            double benefit_amount;
            double.TryParse(txtBenefitAmount.Text.Replace("$", string.Empty).Replace(",", string.Empty), out benefit_amount);
            double guaranteed_amount;
            double.TryParse(txtGuaranteed.Text.Replace("$", string.Empty).Replace(",", string.Empty), out guaranteed_amount);
            double expected_amount;
            double.TryParse(txtExpected.Text.Replace("$", string.Empty).Replace(",", string.Empty), out expected_amount);
            DateTime funding_date;
            DateTime lock_in_date;
            // Both dates were already checked by validateForm, so they parse here.
            DateTime.TryParse(txtFundingDate.Text, out funding_date);
            DateTime.TryParse(txtLockInDate.Text, out lock_in_date);
            // Full type and mode names are stored, not the codes. The type is the text of the
            // annuity type combo.
            annuityObj.insertAnnuity(this.caseId, contact_id, joint_annuitant_id,
                life_company_id, cmbAnnuityType.Text, firstPayDate,
                endDate, cmbPaymentMode.Text, years, months, IncPercentage,
                premium_amount, benefit_amount, guaranteed_amount, expected_amount, description,funding_date,lock_in_date);
        }
        /// <summary>
        /// Builds the same values as saveAnnuity, then calls updateAnnuity with a set of arguments
        /// that depends on the type, keyed by annuitantSno and annuityDetailsId from the selected
        /// row. Unlike saveAnnuity, most dates and ids here go through Convert, so the types that
        /// pass txtFirstPayDate or txtEndDate need a valid date in those boxes.
        /// </summary>
        private void updateAnnuity()
        {
            string annuityType = string.Empty;
            switch (cmbAnnuityType.Text)
            {
                case "Life":
                    annuityType = "L";
                    break;
                case "Period Certain":
                    annuityType = "C";
                    break;
                case "Lump Sum":
                    annuityType = "G";
                    break;
                case "Life Only":
                    annuityType = "O";
                    break;
                case "Joint Life":
                    annuityType = "J";
                    break;
                case "Assignment Fee":
                    annuityType = "A";
                    break;
                case "Temp Life":
                    annuityType = "T";
                    break;
            }
            string paymentMode = string.Empty;
            switch (cmbPaymentMode.Text)
            {
                case "Monthly":
                    paymentMode = "M";
                    break;
                case "Quarterly":
                    paymentMode = "Q";
                    break;
                case "Semi-Annually":
                    paymentMode = "S";
                    break;
                case "Annually":
                    paymentMode = "A";
                    break;
            }
            string premium = string.Empty;
            if (annuityType == "A")
            {
                premium = txtPremium.Text;
            }
            int years;
            int months;
            DateTime endDate;
            DateTime firstPayDate;
            int.TryParse(cmbYear.Text, out years);
            int.TryParse(cmbMonth.Text, out months);
            DateTime.TryParse(txtEndDate.Text, out endDate);
            DateTime.TryParse(txtFirstPayDate.Text, out firstPayDate);
            double IncPercentage;
            double.TryParse(txtIncPercent.Text, out IncPercentage);
            
            // The description is built from the same inputs as in saveAnnuity, so an updated
            // record carries a description built the same way as a new one.
            string description = ClassGeneral.CreateDescription(annuityType, paymentMode,
                txtBenefitAmount.Text, firstPayDate,
                years, months, endDate, IncPercentage,
                cmbAnnuitant.Text, getAnnuitantDob(), premium);
            
            int contact_id;
            int.TryParse(cmbAnnuitant.SelectedValue.ToString(), out contact_id);
            int joint_annuitant_id = 0;
            if (cmbJointAnnuitant.Text!=string.Empty)
            {
                int.TryParse(cmbJointAnnuitant.SelectedValue.ToString(), out joint_annuitant_id);
            }
            int life_company_id;
            int.TryParse(cmbLifeCompany.SelectedValue.ToString(), out life_company_id);
            double premium_amount;
            double.TryParse(txtPremium.Text.Replace("$", string.Empty).Replace(",", string.Empty), out premium_amount);
            double benefit_amount;
            double.TryParse(txtBenefitAmount.Text.Replace("$", string.Empty).Replace(",", string.Empty), out benefit_amount);
            double guaranteed_amount;
            double.TryParse(txtGuaranteed.Text.Replace("$", string.Empty).Replace(",", string.Empty), out guaranteed_amount);
            double expected_amount;
            double.TryParse(txtExpected.Text.Replace("$", string.Empty).Replace(",", string.Empty), out expected_amount);
            DateTime funding_date;
            DateTime lock_in_date;
            DateTime.TryParse(txtFundingDate.Text, out funding_date);
            DateTime.TryParse(txtLockInDate.Text, out lock_in_date);
            // Each case fixes which fields are stored. Lump Sum stores no end date, mode, term or
            // increase. Life Only stores no end date. Assignment Fee stores no pay dates and no
            // benefit, guaranteed or expected amounts, only the premium and description. Only
            // Joint Life passes a joint annuitant; the others pass 0.
            switch (cmbAnnuityType.Text)
            {
                case "Life":
                    annuityObj.updateAnnuity(this.caseId, Convert.ToInt32(cmbAnnuitant.SelectedValue), 0,
                    Convert.ToInt32(cmbLifeCompany.SelectedValue), "Life",
                    Convert.ToDateTime(txtFirstPayDate.Text),
                    Convert.ToDateTime(txtEndDate.Text), cmbPaymentMode.Text, years, months, IncPercentage,
                    premium_amount, benefit_amount, guaranteed_amount, expected_amount, description
                    , Convert.ToDateTime(funding_date), Convert.ToDateTime(lock_in_date)
                    , this.annuitantSno, this.annuityDetailsId);
                    break;
                case "Period Certain":
                    annuityObj.updateAnnuity(this.caseId, 
                    Convert.ToInt32(cmbAnnuitant.SelectedValue),
                    0,
                    Convert.ToInt32(cmbLifeCompany.SelectedValue), "Period Certain",
                    Convert.ToDateTime(txtFirstPayDate.Text),
                    Convert.ToDateTime(txtEndDate.Text), cmbPaymentMode.Text, years, months, IncPercentage,
                    premium_amount, benefit_amount, guaranteed_amount, expected_amount, description
                    , Convert.ToDateTime(funding_date), Convert.ToDateTime(lock_in_date)
                    , this.annuitantSno, this.annuityDetailsId);
                    break;
                case "Lump Sum":
                    annuityObj.updateAnnuity(this.caseId, Convert.ToInt32(cmbAnnuitant.SelectedValue), 0,
                    Convert.ToInt32(cmbLifeCompany.SelectedValue), "Lump Sum",
                    Convert.ToDateTime(txtFirstPayDate.Text),
                    DateTime.MinValue, string.Empty, 0, 0, 0, premium_amount,
                    benefit_amount, guaranteed_amount, expected_amount, description
                    , Convert.ToDateTime(funding_date), Convert.ToDateTime(lock_in_date)
                    , this.annuitantSno, this.annuityDetailsId);
                    break;
                case "Life Only":
                    annuityObj.updateAnnuity(this.caseId, Convert.ToInt32(cmbAnnuitant.SelectedValue), 0,
                    Convert.ToInt32(cmbLifeCompany.SelectedValue), "Life Only",
                    Convert.ToDateTime(txtFirstPayDate.Text),
                    DateTime.MinValue, cmbPaymentMode.Text, years, months, IncPercentage,
                    premium_amount, benefit_amount, guaranteed_amount, expected_amount, description
                    , Convert.ToDateTime(funding_date), Convert.ToDateTime(lock_in_date)
                    , this.annuitantSno, this.annuityDetailsId);
                    break;
                case "Joint Life":
                    annuityObj.updateAnnuity(this.caseId, Convert.ToInt32(cmbAnnuitant.SelectedValue), Convert.ToInt32(cmbJointAnnuitant.SelectedValue),
                    Convert.ToInt32(cmbLifeCompany.SelectedValue), "Joint Life",
                    Convert.ToDateTime(txtFirstPayDate.Text),
                    Convert.ToDateTime(txtEndDate.Text), cmbPaymentMode.Text, years, months, IncPercentage,
                    premium_amount, benefit_amount, guaranteed_amount, expected_amount, description
                    , Convert.ToDateTime(funding_date), Convert.ToDateTime(lock_in_date)
                    , this.annuitantSno, this.annuityDetailsId);
                    break;
                case "Assignment Fee":
                    annuityObj.updateAnnuity(this.caseId, Convert.ToInt32(cmbAnnuitant.SelectedValue), 0,
                    Convert.ToInt32(cmbLifeCompany.SelectedValue), "Assignment Fee",
                    DateTime.MinValue, DateTime.MinValue, string.Empty, 0, 0, 0, premium_amount,
                    0, 0, 0, description
                    , Convert.ToDateTime(funding_date), Convert.ToDateTime(lock_in_date)
                    , this.annuitantSno, this.annuityDetailsId);
                    break;
                case "Temp Life":
                    annuityObj.updateAnnuity(this.caseId, Convert.ToInt32(cmbAnnuitant.SelectedValue), 0,
                    Convert.ToInt32(cmbLifeCompany.SelectedValue), "Temp Life",
                    Convert.ToDateTime(txtFirstPayDate.Text),
                    Convert.ToDateTime(txtEndDate.Text), cmbPaymentMode.Text, years, months, IncPercentage,
                    premium_amount, benefit_amount, guaranteed_amount, expected_amount, description
                    , Convert.ToDateTime(funding_date), Convert.ToDateTime(lock_in_date)
                    , this.annuitantSno, this.annuityDetailsId);
                    break;
            }
            // Runs after the update whatever the type is. A type that none of the cases names
            // updates nothing but still reaches this call.
            annuityObj.updateCaseFinancialCompany(this.caseId);
        }

        /// <summary>
        /// Returns true only when every check passes. It stops at the first failure, shows a
        /// message, sets the error icon and focuses that control. Assignment Fee skips the benefit
        /// and first pay checks. Lump Sum and Assignment Fee skip the payment mode check. Every
        /// type needs a positive premium.
        /// </summary>
        private bool validateForm()
        {
            // The blank list row has an empty Name, so empty text means no real annuitant is
            // chosen. The same holds for the life company below.
            if (cmbAnnuitant.Text == string.Empty)
            {
                KryptonMessageBox.Show("Please select annuitant first.", "SELECT ANNUITANT", MessageBoxButtons.OK, MessageBoxIcon.Error);
                errorProvider1.SetError(cmbAnnuitant, "Please select annuitant.");
                cmbAnnuitant.Focus();
                return false;
            }
            if (cmbLifeCompany.Text == string.Empty)
            {
                KryptonMessageBox.Show("Please select Life Company.", "SELECT LIFE COMPANY", MessageBoxButtons.OK, MessageBoxIcon.Error);
                errorProvider1.SetError(cmbLifeCompany, "Please select Life Company.");
                cmbLifeCompany.Focus();
                return false;
            }
            //Funding date
            if (txtFundingDate.Text == string.Empty )
            {
                KryptonMessageBox.Show("Please enter funding date.", "ENTER FUNDING DATE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                errorProvider1.SetError(txtFundingDate, "Please enter funding date.");
                txtFundingDate.Focus();
                return false;
            }
            // A funding date typed but never validated, for example because the user clicked Add
            // directly, is checked here with ClassGeneral.ValidateDate.
            if (!ClassGeneral.ValidateDate(txtFundingDate.Text))
            {
                KryptonMessageBox.Show("Funding date is not valid.", "INVALID FUNDING DATE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                errorProvider1.SetError(txtFundingDate, "Invalid date.");
                txtFundingDate.Focus();
                return false;
            }
            //lock-in date
            if (txtLockInDate.Text == string.Empty)
            {
                KryptonMessageBox.Show("Please enter Lock-In date.", "ENTER LOCK-IN DATE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                errorProvider1.SetError(txtLockInDate, "Please enter Lock-In date.");
                txtLockInDate.Focus();
                return false;
            }
            if (!ClassGeneral.ValidateDate(txtLockInDate.Text))
            {
                KryptonMessageBox.Show("Lock-In date is not valid.", "INVALID LOCK-IN DATE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                errorProvider1.SetError(txtLockInDate, "Invalid date.");
                txtLockInDate.Focus();
                return false;
            }
            if (cmbAnnuityType.Text == string.Empty)
            {
                KryptonMessageBox.Show("Please select annuity type.", "SELECT ANNUITY TYPE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                errorProvider1.SetError(cmbAnnuityType, "Please select annuity type.");
                cmbAnnuityType.Focus();
                return false;
            }
            // Only Joint Life requires a joint annuitant. For other types the combo is disabled,
            // and its value is not checked.
            if (cmbAnnuityType.Text == "Joint Life")
            {
                if (cmbJointAnnuitant.Text == string.Empty)
                {
                    KryptonMessageBox.Show("Please select joint annuitant.", "SELECT JOINT ANNUITANT", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    errorProvider1.SetError(cmbJointAnnuitant, "Please select joint annuitant.");
                    cmbJointAnnuitant.Focus();
                    return false;
                }
                // The comparison is on display names, so two different annuitants with the same
                // name are also rejected.
                if (cmbJointAnnuitant.Text == cmbAnnuitant.Text)
                {
                    KryptonMessageBox.Show("Joint Annuitant and Annuitant name should not be same!", "JOINT ANNUITANT", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    errorProvider1.SetError(cmbJointAnnuitant, "Please select different joint annuitant.");
                    cmbJointAnnuitant.Focus();
                    return false;
                }
            }
            // The else branch also runs for Assignment Fee and for any non-empty text, which is
            // why each inner check repeats the type test.
            if (txtBenefitAmount.Text == string.Empty && cmbAnnuityType.Text!="Assignment Fee")
            {
                KryptonMessageBox.Show("Benefit amount should not be empty!", "BENEFIT AMOUNT", MessageBoxButtons.OK, MessageBoxIcon.Error);
                errorProvider1.SetError(txtBenefitAmount, "Benefit amount should not be empty!");
                txtBenefitAmount.Focus();
                return false;
            }
            else
            {
                double benefitAmount;
                // Empty or unparseable text gives 0, which fails the positive-amount check below.
                // For example, "abc" becomes 0 and is rejected.
                double.TryParse(txtBenefitAmount.Text.Replace("$", "").Replace(",", ""), out benefitAmount);
                if (benefitAmount <= 0 && cmbAnnuityType.Text != "Assignment Fee")
                {
                    KryptonMessageBox.Show("Benefit amount is not valid!", "BENEFIT AMOUNT", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    errorProvider1.SetError(txtBenefitAmount, "Benefit amount is not valid!");
                    txtBenefitAmount.Focus();
                    return false;
                }

                DateTime firstPayDate;
                DateTime.TryParse(txtFirstPayDate.Text, out firstPayDate);
                // DateTime.MinValue means the first pay date did not parse. An empty box and an
                // unconverted "a65" fail the same way.
                if (cmbAnnuityType.Text != "Assignment Fee" && firstPayDate == DateTime.MinValue)
                {
                    KryptonMessageBox.Show("First payment date is not valid!", "FIRST PAYMENT DATE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    errorProvider1.SetError(txtFirstPayDate, "Invalid date!");
                    txtFirstPayDate.Focus();
                    return false;
                }
            }

            // This check applies to every annuity type, Assignment Fee included.
            if (txtPremium.Text == string.Empty)
            {
                KryptonMessageBox.Show("Premium amount should not be empty!", "PREMIUM AMOUNT", MessageBoxButtons.OK, MessageBoxIcon.Error);
                errorProvider1.SetError(txtPremium, "Premium amount should not be empty!");
                txtPremium.Focus();
                return false;
            }
            else
            {
                double premiumAmount;
                double.TryParse(txtPremium.Text.Replace("$", "").Replace(",", ""), out premiumAmount);
                if (premiumAmount <= 0)
                {
                    KryptonMessageBox.Show("Premium amount is not valid!", "PREMIUM AMOUNT", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    errorProvider1.SetError(txtPremium, "Premium amount is not valid!");
                    txtPremium.Focus();
                    return false;
                }
            }

            // Modes are required for all periodic types. Lump Sum and Assignment Fee are the two
            // types whose inputs leave the mode blank.
            if (cmbAnnuityType.Text != "Lump Sum" && cmbPaymentMode.Text == string.Empty && cmbAnnuityType.Text!="Assignment Fee")
            {
                KryptonMessageBox.Show("Please select mode of payment!", "PAYMENT MODE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                errorProvider1.SetError(cmbPaymentMode, "Please select mode of payment!");
                cmbPaymentMode.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Does nothing. The designer wires it to the funding date box, so removing it also needs
        /// that wiring removed.
        /// </summary>
        private void txtFundingDate_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void txtFundingDate_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Fills the guaranteed and expected boxes for the chosen type. Lump Sum copies the benefit
        /// text into both. Assignment Fee blanks the payment inputs instead. A type not listed
        /// leaves both boxes unchanged.
        /// </summary>
        private void calculateGuarExpectedAmt()
        {
            switch (cmbAnnuityType.Text)
            {
                case "Lump Sum":
                    // The benefit text is copied as it stands, so after
                    // txtBenefitAmount_Validating has run it is already currency text such as
                    // "$1,250.00".
                    this.txtGuaranteed.Text = this.txtBenefitAmount.Text;
                    this.txtExpected.Text = this.txtBenefitAmount.Text;
                    break;
                case "Period Certain":
                    periodCertain();
                    break;
                case "Life":
                    life();
                    break;
                case "Temp Life":
                    tempLife();
                    break;
                case "Life Only":
                    lifeOnly();
                    break;
                case "Joint Life":
                    jointLife();
                    break;
                case "Assignment Fee":
                    txtBenefitAmount.Text = string.Empty;
                    txtGuaranteed.Text = string.Empty;
                    txtExpected.Text = string.Empty;
                    cmbPaymentMode.Text = string.Empty;
                    txtIncPercent.Text = string.Empty;
                    break;
            }
        }

        /// <summary>
        /// For Life, the expected amount comes from the annuitant's life expectancy and the start
        /// age. Both boxes are blanked, and the method stops, when the benefit is zero or no mode
        /// is chosen.
        /// </summary>
        private void life()
        {
            double benefitAmount;
            double.TryParse(txtBenefitAmount.Text.Replace("$", string.Empty).Replace(",", string.Empty).ToString(), out benefitAmount);
            if (benefitAmount == 0)
            {
                txtGuaranteed.Text = string.Empty;
                txtExpected.Text = string.Empty;
                return;
            }

            if (cmbPaymentMode.Text == string.Empty)
            {
                txtGuaranteed.Text = string.Empty;
                txtExpected.Text = string.Empty;
                return;
            }
            int years;
            int.TryParse(cmbYear.Text, out years);
            int months;
            int.TryParse(cmbMonth.Text, out months);
            // Unlike tempLife, jointLife and periodCertain, Life carries on without a term,
            // because its expected amount needs only the life expectancy.
            if (years == 0 && months == 0)
            {
                txtGuaranteed.Text = string.Empty;
            }

            ClassAnnuity annuity = new ClassAnnuity();
            // Annually is the fallback for any mode text not listed. The empty mode has already
            // returned above.
            ClassAnnuity.ModeType mode = ClassAnnuity.ModeType.Annually;
            switch (cmbPaymentMode.Text)
            {
                case "Monthly":
                    mode = ClassAnnuity.ModeType.Monthly;
                    break;
                case "Quarterly":
                    mode = ClassAnnuity.ModeType.Quarterly;
                    break;
                case "Semi-Annually":
                    mode = ClassAnnuity.ModeType.SemiAnnually;
                    break;
                case "Annually":
                    mode = ClassAnnuity.ModeType.Annually;
                    break;
            }
            double INCPer;
            double.TryParse(txtIncPercent.Text, out INCPer);
            // Formatted with "c" in the current culture. saveAnnuity and updateAnnuity strip "$"
            // and "," to read the number back.
            string Guaranteedamount = annuity.guaranteedAmount(benefitAmount,
                mode, getBenefitStartAge(),
                INCPer, years, months)
                .ToString("c");

            string ExpectedAmount = annuity.getExpectedAmount(benefitAmount,
                mode, getAnnuitantLifeExpectancy(),
                getBenefitStartAge(),
                INCPer)
                .ToString("c");

            // With no term the guaranteed box stays blank, as set above.
            if (years > 0 || months > 0)
                txtGuaranteed.Text = Guaranteedamount;
            txtExpected.Text = ExpectedAmount;
        }

        /// <summary>
        /// Temp Life needs a benefit, a mode and a term. The guaranteedAmount result over the term
        /// is shown as the expected amount, and guaranteed is fixed at "$0".
        /// </summary>
        private void tempLife()
        {
            double benefitAmount;
            double.TryParse(txtBenefitAmount.Text.Replace("$", string.Empty).Replace(",", string.Empty).ToString(), out benefitAmount);
            if (benefitAmount == 0)
            {
                txtGuaranteed.Text = string.Empty;
                txtExpected.Text = string.Empty;
                return;
            }

            if (cmbPaymentMode.Text == string.Empty)
            {
                txtGuaranteed.Text = string.Empty;
                txtExpected.Text = string.Empty;
                return;
            }
            int years;
            int.TryParse(cmbYear.Text, out years);
            int months;
            int.TryParse(cmbMonth.Text, out months);
            if (years == 0 && months == 0)
            {
                txtGuaranteed.Text = string.Empty;
                txtExpected.Text = string.Empty;
                return;
            }

            ClassAnnuity annuity = new ClassAnnuity();
            ClassAnnuity.ModeType mode = ClassAnnuity.ModeType.Annually;
            switch (cmbPaymentMode.Text)
            {
                case "Monthly":
                    mode = ClassAnnuity.ModeType.Monthly;
                    break;
                case "Quarterly":
                    mode = ClassAnnuity.ModeType.Quarterly;
                    break;
                case "Semi-Annually":
                    mode = ClassAnnuity.ModeType.SemiAnnually;
                    break;
                case "Annually":
                    mode = ClassAnnuity.ModeType.Annually;
                    break;
            }
            double INCPer;
            double.TryParse(txtIncPercent.Text, out INCPer);
            string Guaranteedamount = annuity.guaranteedAmount(benefitAmount,
                mode, getBenefitStartAge(),
                INCPer, years, months)
                .ToString("c");

            // Stored as 0, because saveAnnuity strips the "$" before parsing.
            txtGuaranteed.Text = "$0";
            txtExpected.Text = Guaranteedamount;
        }

        /// <summary>
        /// Like life, but a term is required, and the expected amount uses the joint annuitant's
        /// life expectancy. The start age still comes from the main annuitant's birth date through
        /// getBenefitStartAge.
        /// </summary>
        private void jointLife()
        {
            double benefitAmount;
            double.TryParse(txtBenefitAmount.Text.Replace("$", string.Empty).Replace(",", string.Empty).ToString(), out benefitAmount);
            if (benefitAmount == 0)
            {
                txtGuaranteed.Text = string.Empty;
                txtExpected.Text = string.Empty;
                return;
            }

            if (cmbPaymentMode.Text == string.Empty)
            {
                txtGuaranteed.Text = string.Empty;
                txtExpected.Text = string.Empty;
                return;
            }
            int years;
            int.TryParse(cmbYear.Text, out years);
            int months;
            int.TryParse(cmbMonth.Text, out months);
            if (years == 0 && months == 0)
            {
                txtGuaranteed.Text = string.Empty;
                txtExpected.Text = string.Empty;
                return;
            }

            ClassAnnuity annuity = new ClassAnnuity();
            ClassAnnuity.ModeType mode = ClassAnnuity.ModeType.Annually;
            switch (cmbPaymentMode.Text)
            {
                case "Monthly":
                    mode = ClassAnnuity.ModeType.Monthly;
                    break;
                case "Quarterly":
                    mode = ClassAnnuity.ModeType.Quarterly;
                    break;
                case "Semi-Annually":
                    mode = ClassAnnuity.ModeType.SemiAnnually;
                    break;
                case "Annually":
                    mode = ClassAnnuity.ModeType.Annually;
                    break;
            }
            double INCPer;
            double.TryParse(txtIncPercent.Text, out INCPer);
            string Guaranteedamount = annuity.guaranteedAmount(benefitAmount,
                mode, getBenefitStartAge(),
                INCPer, years, months)
                .ToString("c");
            string ExpectedAmount = annuity.getExpectedAmount(benefitAmount,
                mode, getJointAnnuitantLifeExpectancy(),
                getBenefitStartAge(),
                INCPer)
                .ToString("c");
            txtGuaranteed.Text = Guaranteedamount;
            txtExpected.Text = ExpectedAmount;
        }

        /// <summary>
        /// No term is read. Guaranteed is always "$0", and expected comes from the annuitant's life
        /// expectancy, start age, mode and increase percent.
        /// </summary>
        private void lifeOnly()
        {
            double benefitAmount;
            double.TryParse(txtBenefitAmount.Text.Replace("$", string.Empty).Replace(",", string.Empty).ToString(), out benefitAmount);
            if (benefitAmount == 0)
            {
                txtGuaranteed.Text = string.Empty;
                txtExpected.Text = string.Empty;
                return;
            }

            if (cmbPaymentMode.Text == string.Empty)
            {
                txtGuaranteed.Text = string.Empty;
                txtExpected.Text = string.Empty;
                return;
            }
            ClassAnnuity annuity = new ClassAnnuity();
            ClassAnnuity.ModeType mode = ClassAnnuity.ModeType.Annually;
            switch (cmbPaymentMode.Text)
            {
                case "Monthly":
                    mode = ClassAnnuity.ModeType.Monthly;
                    break;
                case "Quarterly":
                    mode = ClassAnnuity.ModeType.Quarterly;
                    break;
                case "Semi-Annually":
                    mode = ClassAnnuity.ModeType.SemiAnnually;
                    break;
                case "Annually":
                    mode = ClassAnnuity.ModeType.Annually;
                    break;
            }
            double INCPer;
            double.TryParse(txtIncPercent.Text, out INCPer);
            string ExpectedAmount = annuity.getExpectedAmount(benefitAmount,
                mode, getAnnuitantLifeExpectancy(),
                getBenefitStartAge(),
                INCPer)
                .ToString("c");
            txtGuaranteed.Text = "$0";
            txtExpected.Text = ExpectedAmount;
        }

        /// <summary>
        /// Needs a benefit, a mode and a term. The same guaranteedAmount result is written to both
        /// boxes, so for Period Certain guaranteed and expected are always equal.
        /// </summary>
        private void periodCertain()
        {
            double benefitAmount;
            double.TryParse(txtBenefitAmount.Text.Replace("$", string.Empty).Replace(",", string.Empty).ToString(), out benefitAmount);
            if (benefitAmount == 0)
            {
                txtGuaranteed.Text = string.Empty;
                txtExpected.Text = string.Empty;
                return;
            }

            if (cmbPaymentMode.Text == string.Empty)
            {
                txtGuaranteed.Text = string.Empty;
                txtExpected.Text = string.Empty;
                return;
            }
            int years;
            int.TryParse(cmbYear.Text, out years);
            int months;
            int.TryParse(cmbMonth.Text, out months);
            if (years == 0 && months == 0)
            {
                txtGuaranteed.Text = string.Empty;
                txtExpected.Text = string.Empty;
                return;
            }


            ClassAnnuity annuity = new ClassAnnuity();
            ClassAnnuity.ModeType mode = ClassAnnuity.ModeType.Annually;
            switch (cmbPaymentMode.Text)
            {
                case "Monthly":
                    mode = ClassAnnuity.ModeType.Monthly;
                    break;
                case "Quarterly":
                    mode = ClassAnnuity.ModeType.Quarterly;
                    break;
                case "Semi-Annually":
                    mode = ClassAnnuity.ModeType.SemiAnnually;
                    break;
                case "Annually":
                    mode = ClassAnnuity.ModeType.Annually;
                    break;
            }
            double INCPer;
            double.TryParse(txtIncPercent.Text, out INCPer);
            string Guaranteedamount = annuity.guaranteedAmount(benefitAmount,
                mode, getBenefitStartAge(),
                INCPer, years, months)
                .ToString("c");
            txtGuaranteed.Text = Guaranteedamount;
            txtExpected.Text = Guaranteedamount;
        }

        /// <summary>
        /// Runs after txtBenefitAmount_Validating has rewritten the text as currency; every helper
        /// strips the formatting again before parsing.
        /// </summary>
        private void txtBenefitAmount_Validated(object sender, EventArgs e)
        {
            calculateGuarExpectedAmt();
        }

        private void txtIncPercent_Validated(object sender, EventArgs e)
        {
            // The increase percent is parsed without stripping symbols, so text such as "3%"
            // parses as 0.
            calculateGuarExpectedAmt();
        }

        /// <summary>
        /// Never cancels validation. A zero or unparseable amount only shows the error icon and
        /// leaves the text as typed. Any other value is rewritten as currency; for example, "1250"
        /// becomes "$1,250.00" in a US culture. Validated then recomputes the totals from that
        /// text.
        /// </summary>
        private void txtBenefitAmount_Validating(object sender, CancelEventArgs e)
        {
            double premiumAmount;
            double.TryParse(txtBenefitAmount.Text.Replace("$", string.Empty).Replace(",", string.Empty), out premiumAmount);
            if (premiumAmount == 0 && cmbAnnuityType.Text!="Assignment Fee")
            {
                errorProvider1.SetError(txtBenefitAmount, "Please enter benefit amount!");
                return;
            }
            else
            {
                errorProvider1.SetError(txtBenefitAmount, "");
                txtBenefitAmount.Text = string.Format("{0:c}", premiumAmount);
            }
        }

        /// <summary>
        /// Same rule as the benefit amount: zero only shows the error icon, and any other amount is
        /// rewritten as currency. validateForm blocks a non-positive premium later.
        /// </summary>
        private void txtPremium_Validating(object sender, CancelEventArgs e)
        {
            double premiumAmount;
            double.TryParse(txtPremium.Text.Replace("$", string.Empty).Replace(",", string.Empty), out premiumAmount);
            if (premiumAmount == 0 && cmbAnnuityType.Text!="Assignment Fee")
            {
                errorProvider1.SetError(txtPremium, "Please enter premium amount!");
                return;
            }
            else
            {
                errorProvider1.SetError(txtPremium, "");
                txtPremium.Text = string.Format("{0:c}", premiumAmount);
            }
        }

        /// <summary>
        /// Does the same copy as gridAnnuity_SelectionChanged but without the fillingGrid check,
        /// and it runs on any click on the grid. Clicking the selected row again therefore reloads
        /// it and discards edits in the inputs.
        /// </summary>
        private void gridAnnuity_Click(object sender, EventArgs e)
        {
            if (this.gridAnnuity.SelectedRows.Count > 0)
            {
                // Update is set before cmbLifeCompany is changed, so
                // cmbLifeCompany_SelectedIndexChanged does not overwrite the funding and lock-in
                // dates with dates from another row.
                this.sMode = SaveMode.Update;
                DataGridViewRow selectedRow = this.gridAnnuity.SelectedRows[0];

                cmbAnnuitant.SelectedValue = selectedRow.Cells["colContactId"].Value;
                cmbJointAnnuitant.SelectedValue = selectedRow.Cells["colJointAnnuitantId"].Value;
                cmbLifeCompany.SelectedValue = selectedRow.Cells["colCompanyId"].Value;
                txtFundingDate.Text = selectedRow.Cells["colFundingDate"].Value.ToString();
                txtLockInDate.Text = selectedRow.Cells["colLockinDate"].Value.ToString();
                // The type is set before the other fields because its handler enables or blanks
                // them. The mode is set before the month so fillMonths has rebuilt the month
                // offsets before the stored month is put back.
                cmbAnnuityType.Text = selectedRow.Cells["colAnnuityType"].Value.ToString();
                txtBenefitAmount.Text = string.Format("{0:c}", selectedRow.Cells["colBenefitAmount"].Value);
                cmbPaymentMode.Text = selectedRow.Cells["colPayMode"].Value.ToString();
                txtFirstPayDate.Text = selectedRow.Cells["colFirstPay"].Value.ToString();
                cmbYear.Text = selectedRow.Cells["colPayYears"].Value.ToString();
                cmbMonth.Text = selectedRow.Cells["colPayMonth"].Value.ToString();
                txtEndDate.Text = selectedRow.Cells["colEndDate"].Value.ToString();
                txtIncPercent.Text = selectedRow.Cells["colIncPercent"].Value.ToString();
                // A null premium cell leaves the premium box as it was.
                if (selectedRow.Cells["colPermium"].Value != null)
                {
                    txtPremium.Text = string.Format("{0:c}", selectedRow.Cells["colPermium"].Value);
                }
                // Setting the type, mode, year and month can run their change handlers, which
                // recompute the totals. The stored amounts are written last, so they are the ones
                // left on screen.
                txtGuaranteed.Text = selectedRow.Cells["colGuarAmount"].Value.ToString();
                txtExpected.Text = selectedRow.Cells["colExpectedAmount"].Value.ToString();
                // These keys identify the record that updateAnnuity changes when Add is pressed in
                // Update mode.
                this.annuitantSno = Convert.ToInt32(selectedRow.Cells["colAnnuitantSno"].Value);
                this.annuityDetailsId = Convert.ToInt32(selectedRow.Cells["colAnnuityDetailsId"].Value);
            }
        }

        /// <summary>
        /// Shows stored zeros as blank cells and formats the amount columns as currency. For
        /// example, 1250 shows as "$1,250.00" and 0 shows as blank. The two date columns are
        /// blanked only when their text is exactly "0/0/0000".
        /// </summary>
        private void gridAnnuity_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            switch (this.gridAnnuity.Columns[e.ColumnIndex].Name)
            {
                case "colBenefitAmount":
                    // The check is on text, so a DBNull value, which gives an empty string, is not
                    // blanked but does get the currency format.
                    if (e.Value.ToString() == "0")
                    {
                        e.Value = string.Empty;
                    }
                    else
                    {
                        e.CellStyle.Format = "c";
                    }
                    break;
                case "colEndDate":
                    if (e.Value.ToString() == "0/0/0000")
                    {
                        e.Value = string.Empty;
                    }
                    break;
                case "colFirstPay":
                    if (e.Value.ToString() == "0/0/0000")
                    {
                        e.Value = string.Empty;
                    }
                    break;
                case "colPayYears":
                    if (e.Value.ToString() == "0")
                    {
                        e.Value = string.Empty;
                    }
                    break;
                case "colPayMonth":
                    if (e.Value.ToString() == "0")
                    {
                        e.Value = string.Empty;
                    }
                    break;
                case "colGuarAmount":
                    if (e.Value.ToString() == "0")
                    {
                        e.Value = string.Empty;
                    }
                    else
                    {
                        e.CellStyle.Format = "c";
                    }
                    break;
                case "colExpectedAmount":
                    if (e.Value.ToString() == "0")
                    {
                        e.Value = string.Empty;
                    }
                    else
                    {
                        e.CellStyle.Format = "c";
                    }
                    break;
                case "colPayMode":
                    if (e.Value.ToString() == "0")
                    {
                        e.Value = string.Empty;
                    }
                    break;
            }
        }

        /// <summary>
        /// Shows a hand cursor over the delete image on data rows. The header row has RowIndex -1,
        /// and the default cursor is restored there.
        /// </summary>
        private void gridAnnuity_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (this.gridAnnuity.Rows.Count > 0)
            {
                if (e.RowIndex >= 0)
                {
                    if (this.gridAnnuity.Columns[e.ColumnIndex].Name == "colDeleteAnnuity")
                    {
                        this.gridAnnuity.Cursor = Cursors.Hand;
                    }
                    else
                    {
                        this.gridAnnuity.Cursor = Cursors.Default;
                    }
                }
                else
                {
                    this.gridAnnuity.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Deletes a record only after the user answers Yes; No is the default button. The row's
        /// keys and the count of rows sharing its life company go to deleteAnnuity. On success the
        /// inputs are cleared and the grid reloaded. On failure nothing on the form changes.
        /// </summary>
        private void gridAnnuity_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (this.gridAnnuity.Rows.Count > 0)
            {
                if (e.RowIndex >= 0)
                {
                    if (this.gridAnnuity.Columns[e.ColumnIndex].Name == "colDeleteAnnuity")
                    {
                        DialogResult result = MessageBox.Show("This will delete the record permanently.\n Do you want to continue?",
                            "Delete Confirm",
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question,
                            MessageBoxDefaultButton.Button2);
                        if (result == DialogResult.Yes)
                        {
                            int annuityId = 0;
                            // Each key is parsed with TryParse, so an empty cell is passed as 0.
                            int.TryParse(this.gridAnnuity.Rows[e.RowIndex].Cells["colAnnuityId"].Value.ToString(), out annuityId);

                            int annuityDetailId = 0;
                            int.TryParse(this.gridAnnuity.Rows[e.RowIndex].Cells["colAnnuityDetailsId"].Value.ToString(), out annuityDetailId);

                            int annuitantSNo = 0;
                            int.TryParse(this.gridAnnuity.Rows[e.RowIndex].Cells["colAnnuitantSno"].Value.ToString(), out annuitantSNo);

                            int lifeCompanyId = 0;
                            int.TryParse(this.gridAnnuity.Rows[e.RowIndex].Cells["colCompanyId"].Value.ToString(), out lifeCompanyId);

                            string lifeCompanyName = this.gridAnnuity.Rows[e.RowIndex].Cells["colLifeCompany"].Value.ToString();
                            // Counts every grid row with the same company name, the row being
                            // deleted included. For example, three annuities with one company give
                            // 3.
                            int lifeCount = 0;
                            foreach (DataGridViewRow row in gridAnnuity.Rows)
                            {
                                if (row.Cells["colLifeCompany"].Value.ToString() == lifeCompanyName)
                                {
                                    lifeCount = lifeCount + 1;
                                }
                            }

                            // A new Annuity object is used here instead of the annuityObj field.
                            Annuity annuityObj = new Annuity();
                            bool status = annuityObj.deleteAnnuity(annuityId, annuitantSNo, annuityDetailId, this.caseId, lifeCompanyId, lifeCount);
                            if (status)
                            {
                                this.clear();
                                this.fillAnnuityGrid();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing. The designer wires it, as it does the two KeyUp handlers below, so
        /// removing one also needs its wiring removed.
        /// </summary>
        private void txtFirstPayDate_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void txtFundingDate_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void txtLockInDate_KeyUp(object sender, KeyEventArgs e)
        {
        }
        /// <summary>
        /// Runs only while adding and not while a list is being bound. It copies the funding and
        /// lock-in dates from a grid row with the same company name. The last matching row wins,
        /// and with no match both boxes are emptied. Example: choosing a company already used in
        /// two rows fills the dates of the second row.
        /// </summary>
        private void cmbLifeCompany_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.sMode != SaveMode.Update && !fillingGrid)
            {
                string cmpName = cmbLifeCompany.Text;
                string fundingDate = string.Empty;
                string lockDate = string.Empty;
                foreach (DataGridViewRow item in gridAnnuity.Rows)
                {
                    if (item.Cells["colLifeCompany"].Value.ToString() == cmpName)
                    {
                        // Only the funding cell is tested for null; the lock-in date is taken from
                        // the same row.
                        if (item.Cells["colFundingDate"].Value != null)
                        {
                            fundingDate = item.Cells["colFundingDate"].Value.ToString();
                            lockDate = item.Cells["colLockinDate"].Value.ToString();
                        }
                    }
                }
                txtFundingDate.Text = fundingDate;
                txtLockInDate.Text = lockDate;
            }
        }

        /// <summary>
        /// Runs whenever the selected row changes, except while fillingGrid is set by a reload. It
        /// copies the row into the inputs in the same order, and for the same reasons, as
        /// gridAnnuity_Click, and sets Update mode first.
        /// </summary>
        private void gridAnnuity_SelectionChanged(object sender, EventArgs e)
        {
            if (gridAnnuity.SelectedRows.Count > 0 && !fillingGrid)
            {
                this.sMode = SaveMode.Update;
                DataGridViewRow dgRow = this.gridAnnuity.SelectedRows[0];

                cmbAnnuitant.SelectedValue = dgRow.Cells["colContactId"].Value;
                cmbJointAnnuitant.SelectedValue = dgRow.Cells["colJointAnnuitantId"].Value;
                cmbLifeCompany.SelectedValue = dgRow.Cells["colCompanyId"].Value;
                txtFundingDate.Text = dgRow.Cells["colFundingDate"].Value.ToString();
                txtLockInDate.Text = dgRow.Cells["colLockinDate"].Value.ToString();
                cmbAnnuityType.Text = dgRow.Cells["colAnnuityType"].Value.ToString();
                txtBenefitAmount.Text = string.Format("{0:c}", dgRow.Cells["colBenefitAmount"].Value);
                cmbPaymentMode.Text = dgRow.Cells["colPayMode"].Value.ToString();
                txtFirstPayDate.Text = dgRow.Cells["colFirstPay"].Value.ToString();
                cmbYear.Text = dgRow.Cells["colPayYears"].Value.ToString();
                cmbMonth.Text = dgRow.Cells["colPayMonth"].Value.ToString();
                txtEndDate.Text = dgRow.Cells["colEndDate"].Value.ToString();
                txtIncPercent.Text = dgRow.Cells["colIncPercent"].Value.ToString();
                if (dgRow.Cells["colPermium"].Value != null)
                {
                    txtPremium.Text = string.Format("{0:c}", dgRow.Cells["colPermium"].Value);
                }
                txtGuaranteed.Text = dgRow.Cells["colGuarAmount"].Value.ToString();
                txtExpected.Text = dgRow.Cells["colExpectedAmount"].Value.ToString();
                // Convert.ToInt32 is used, so a DBNull key here throws instead of becoming 0.
                this.annuitantSno = Convert.ToInt32(dgRow.Cells["colAnnuitantSno"].Value);
                this.annuityDetailsId = Convert.ToInt32(dgRow.Cells["colAnnuityDetailsId"].Value);
            }
        }

        #endregion
    }
}
