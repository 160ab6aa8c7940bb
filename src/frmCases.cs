/*
 * Holds the state and controls of a Windows Forms window built on Krypton toolkit controls, with
 * eleven tab pages covering contacts, tasks, documents, notes, annuitant, annuity, financial,
 * rated age, case data, closing documents and quoting. Alongside the controls it keeps a public
 * save-mode field, a DataTable, one boolean per tab page, and integer and string values for a
 * case, an annuitant, a contact form and an additional form. The properties caseId, annuitantId,
 * contactFormId, contactFormName and contactFormType are plain wrappers over their backing fields,
 * storing whatever they are given without checks. Because caseId and the three contact properties
 * are public, another object holding the form can set them directly; annuitantId is private, so
 * only this class can read or change it.
 */
using System.ComponentModel;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using MySql.Data;
using MySql.Data.MySqlClient;
using System.Data;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.Shared;
using System.Security;
using System.Security.Principal;
using GALVOMEX.Properties;
namespace GALVOMEX
{
    public partial class frmCases : Form
    {
        #region FORM AND FUNCTION LEVEL VARIABLES
        /// <summary>
        /// Public field of the nested type frmCases.SaveMode with no property in front of it, so
        /// any code holding a reference to the form can read or overwrite it at any time; it starts
        /// at that type's default value.
        /// </summary>
        public frmCases.SaveMode sMode;
        /// <summary>
        /// Private reference that stays null from construction until something assigns it, so any
        /// read must allow for null.
        /// </summary>
        private DataTable contactDataTable;
        /// <summary>
        /// The eleven flags from here down each share a name with one of the eleven tab page fields
        /// below (tabContacts, tabNotes, tabTasks and so on). As bool fields they all start false
        /// when the form is created and change only when this class assigns them.
        /// </summary>
        private bool tabContactFill;
        private bool tabNotesFill;
        private bool tabTaskFill;
        private bool tabDocumentFill;
        private bool tabAnnuitantFill;
        private bool tabAnnuityFill;
        private bool tabClosingDocFill;
        private bool tabFinancialFill;
        private bool tabRatedAgeFill;
        private bool tabCaseDataFill;
        private bool tabQuotingFill;

        /// <summary>
        /// Backing store for the public caseId property; it reads 0 until a value is set, so 0
        /// cannot be told apart from an unset case id.
        /// </summary>
        private int caseIdValue;
        /// <summary>
        /// Backing store for the private annuitantId property, also 0 by default.
        /// </summary>
        private int annuitantIdValue;

        //contact form variables
        private int contactFormIdValue;
        /// <summary>
        /// Backing store for contactFormName; starts null, not an empty string, so callers
        /// comparing or trimming it must handle null.
        /// </summary>
        private string contactFormNameValue;
        /// <summary>
        /// Backing store for contactFormType; like the name, it starts null.
        /// </summary>
        private string contactFormTypeValue;

        /// <summary>
        /// These three values have no property wrappers and are private, so only code in this class
        /// can set them; they start as null, null and 0.
        /// </summary>
        private string additionalFormName;
        private string additionalFormType;
        private int additionalFormId;
        #endregion

        private Panel panelContactSearchTop;
        private Panel panel1;
        private Panel panel2;
        private TabControl tabControl1;
        private TabPage tabContacts;
        private TabPage tabTasks;
        private KryptonTextBox txtCaseURL;
        private KryptonTextBox formalCaseNumber;
        private KryptonTextBox txtCaseLongName;
        private KryptonTextBox txtCaseShortName;
        private KryptonTextBox txtCaseNumber;
        private KryptonComboBox cmbStatus;
        private KryptonComboBox cmbPriority;
        private KryptonComboBox cmbOdds;
        private KryptonComboBox cmbCaseOwner;
        private KryptonComboBox cmbCaseSource;
        private KryptonComboBox cmbCaseType;
        private KryptonComboBox cmbStage;
        private KryptonButton cmdList;
        private KryptonButton cmdDelete;
        private KryptonButton cmdNewCase;
        private KryptonButton cmdSaveCase;
        private Panel panel3;
        private TabPage tabDocuments;
        private TabPage tabNotes;
        private TabPage tabAnnuitant;
        private TabPage tabAnnuity;
        private TabPage tabFinancial;
        private TabPage tabRatedAge;
        private TabPage tabCaseData;
        private TabPage tabClosingDoc;
        private TabPage tabQuoting;
        private Panel panel5;
        private KryptonDataGridView gridCaseContacts;
        private KryptonPanel kryptonPanel1;
        private KryptonLabel lblDetailsFor;
        private KryptonPanel kryptonPanel2;
        private Label label20;
        private Label label12;
        private Label label10;
        private Label label9;
        private Label label11;
        private Label label8;
        private Label label7;
        private Label label5;
        private Label label22;
        private Label label6;
        private Label label1;
        private Label label3;
        private Label label21;
        private Label label15;
        private Label label14;
        private Label label13;
        private Label label4;
        private Label label16;
        private Label label2;
        private Panel panel4;
        private KryptonButton cmdAddContact;
        private KryptonGroup kryptonGroup1;
        private DataGridViewImageColumn dataGridViewImageColumn1;
        private DataGridViewImageColumn dataGridViewImageColumn2;
        /// <summary>
        /// Despite the txt prefix, this is a date picker, so the filing date is read as a DateTime
        /// value rather than as text.
        /// </summary>
        private KryptonDateTimePicker txtFilingDate;
        private KryptonGroup kryptonGroup2;
        private KryptonButton cmdNewTask;
        private KryptonDataGridView gridTasks;
        private DataGridViewImageColumn dataGridViewImageColumn3;
        private DataGridViewImageColumn dataGridViewImageColumn4;
        private KryptonGroup NotesGroup;
        private KryptonButton cmdNewNote;
        private KryptonDataGridView gridNotes;
        private DataGridViewTextBoxColumn colCaseNoteId;
        private DataGridViewImageColumn colViewNotes;
        private DataGridViewTextBoxColumn colCaseNoteType;
        private DataGridViewTextBoxColumn colNoteFor;
        private DataGridViewTextBoxColumn colNoteDesc;
        private DataGridViewTextBoxColumn colNoteCreatedBy;
        private DataGridViewTextBoxColumn colNoteCreationDate;
        private KryptonGroupBox kryptonGroupBox3;
        private KryptonGroupBox kryptonGroupBox2;
        private KryptonGroupBox kryptonGroupBox1;
        private Label label17;
        /// <summary>
        /// A text box, so the case worth arrives as a string and has to be parsed before any
        /// arithmetic; empty or non-numeric input will fail a strict parse.
        /// </summary>
        private KryptonTextBox txtCaseWorth;
        private KryptonDataGridView gridCaseCoBroker;
        private KryptonButton cmdAddSplitPercent;
        private Label label23;
        private Label label19;
        private Label label18;
        /// <summary>
        /// The anticipated lock-in date is held in a plain text box rather than a date picker, so
        /// it is free text and must be parsed before it can be used as a date.
        /// </summary>
        private KryptonTextBox txtAnticipatedLockInDate;
        private Label label25;
        private Label label24;
        /// <summary>
        /// Gross revenue, potential premium and the two split values on the following lines are all
        /// text boxes, so each amount is a string until it is parsed.
        /// </summary>
        private KryptonTextBox txtGrossRevenue;
        private KryptonTextBox txtPotentialPremium;
        private KryptonTextBox txtDeltaSplit;
        private KryptonTextBox txtBrokerSplit;
        private Label label30;
        private KryptonDataGridView gridPostSettlements;
        private KryptonTextBox txtInvoiceNumber;
        private Label label28;
        private Label label27;
        private Label label29;
        private Label label26;
        /// <summary>
        /// Combo box for the QuickBooks reconciliation value of an invoice row; it sits next to the
        /// invoice number, date, check and amount inputs declared nearby.
        /// </summary>
        private KryptonComboBox cmbQBReconciliation;
        private KryptonComboBox cmbIsCommissionReceived;
        private KryptonButton cmdAddInvoice;
        private KryptonComboBox cmbInvoiceLifeCompany;
        private Label label35;
        private KryptonTextBox txtInvoiceAmount;
        /// <summary>
        /// The check date and the invoice date two lines down are text boxes, not date pickers, so
        /// both hold unvalidated strings.
        /// </summary>
        private KryptonTextBox txtCheckDate;
        private KryptonTextBox txtCheckNumber;
        private KryptonTextBox txtInvoiceDate;
        private Label label43;
        private Label label42;
        private Label label41;
        private Label label40;
        private Label label39;
        private Label label38;
        private Label label37;
        private Label label34;
        private Label label33;
        private Label label32;
        private Label label31;
        private KryptonDataGridView gridAnnuitant;
        private KryptonGroup kryptonGroup3;
        private KryptonButton cmdAddAnnuitant;
        private KryptonGroup kryptonGroup4;
        private KryptonButton cmdAddAnnuity;
        private KryptonDataGridView gridAnnuity;
        private KryptonComboBox cmbClaimant;
        private Label label44;
        private DataGridViewImageColumn colViewAnnuity;
        private KryptonDataGridViewTextBoxColumn kryptonDataGridViewTextBoxColumn3;
        private KryptonDataGridViewTextBoxColumn kryptonDataGridViewTextBoxColumn4;
        private KryptonDataGridViewTextBoxColumn kryptonDataGridViewTextBoxColumn5;
        private KryptonDataGridViewTextBoxColumn kryptonDataGridViewTextBoxColumn6;
        private KryptonDataGridViewTextBoxColumn kryptonDataGridViewTextBoxColumn7;
        private KryptonDataGridViewTextBoxColumn kryptonDataGridViewTextBoxColumn8;
        private DataGridViewTextBoxColumn colAnnuityDob;
        private DataGridViewTextBoxColumn colAnnuityHeaderId;
        private DataGridViewTextBoxColumn colAnnuityDetailsId;
        private DataGridViewTextBoxColumn colAnnuityName;
        private KryptonButton cmdViewReport;
        private DataGridViewImageColumn dataGridViewImageColumn6;
        private DataGridViewImageColumn dataGridViewImageColumn7;
        private KryptonTextBox txtTotalAmountPost;
        private KryptonTextBox txtAcutalPremium;
        private KryptonTextBox txtGrossRevenuePost;
        private KryptonTextBox txtGlobalSettlementAmount;
        /// <summary>
        /// Invoice grid; colInvoiceId and the other col... fields from colDeleteInvoiceRow to
        /// colInvoiceId below are declared alongside it.
        /// </summary>
        private KryptonDataGridView gridInvoice;
        private DataGridViewImageColumn dataGridViewImageColumn9;
        private DataGridViewImageColumn dataGridViewImageColumn10;
        private Label label45;
        /// <summary>
        /// An ErrorProvider shows an icon beside a control once SetError is called with non-empty
        /// text; calling SetError with an empty string removes that icon again.
        /// </summary>
        private ErrorProvider errorProvider1;
        private DataGridViewImageColumn colDeleteInvoiceRow;
        private DataGridViewTextBoxColumn colQuickbookRecon;
        private DataGridViewTextBoxColumn colInvoiceNumber;
        private DataGridViewTextBoxColumn colInvoiceDate;
        private DataGridViewTextBoxColumn colCheckNumber;
        private DataGridViewTextBoxColumn colCheckDate;
        private DataGridViewTextBoxColumn colInvoiceAmount;
        private DataGridViewTextBoxColumn colInvoiceLifeCompany;
        private DataGridViewTextBoxColumn colInvoiceCommission;
        private DataGridViewTextBoxColumn colInvoiceId;
        private KryptonButton cmdClearInvoiceRow;
        private KryptonGroupBox kryptonGroupBox4;
        private Label label36;
        private KryptonComboBox cmbRatedAgeClaimant;
        private KryptonGroupBox kryptonGroupBox5;
        private KryptonGroup kryptonGroup5;
        private KryptonButton cmdAddBrokerNote;
        private KryptonDataGridView gridRatedAgeNote;
        /// <summary>
        /// The medical-sent date is a text box, so its value is a string that must be parsed before
        /// it can be compared as a date.
        /// </summary>
        private KryptonTextBox txtDateMedicalSent;
        private Label label47;
        private Label label52;
        private Label lblClaimantAgeText;
        private Label label49;
        private Label lblCaseOwner;
        private Label lblClaimantAge;
        private Label lblClaimantGender;
        private Label lblClaimantDob;
        private Label label48;
        private Label label46;
        private KryptonButton cmdPrintRatedAge;
        private KryptonButton cmdDeleteRatedAge;
        private KryptonButton cmdAddNewRatedAge;
        private KryptonDataGridView gridRatedAge;
        private DataGridViewImageColumn dataGridViewImageColumn11;
        private DataGridViewTextBoxColumn colRatedAgeCompany;
        private DataGridViewTextBoxColumn colRatedAge;
        private DataGridViewTextBoxColumn colRatedAgeReceivedDate;
        private DataGridViewTextBoxColumn colRevisedRatedAge1;
        private DataGridViewTextBoxColumn colRevisedRatedAgeDate1;
        private DataGridViewTextBoxColumn colRevisedRatedAge2;
        private DataGridViewTextBoxColumn colRevisedRatedAgeDate2;
        private DataGridViewTextBoxColumn colRatedAgeExpireDate;
        private DataGridViewTextBoxColumn colCompanyClaimantId;
        private DataGridViewTextBoxColumn colRatedAgeCompanyId;
        /// <summary>
        /// A BackgroundWorker runs its DoWork handler on a thread-pool thread. Any handler attached
        /// to it must not touch the controls of this form directly, and should pass results back
        /// through ProgressChanged or RunWorkerCompleted, which run on the thread that called
        /// RunWorkerAsync when that thread is the UI thread.
        /// </summary>
        private BackgroundWorker ratedAgeBackgroundWorker;
        private KryptonDataGridView gridDocuments;
        private KryptonGroup documentGroup;
        private KryptonButton buttonAddDocument;
        private DataGridViewImageColumn colDeleteDocument;
        private DataGridViewImageColumn colDownloadDocument;
        private KryptonDataGridViewTextBoxColumn colDocumentName;
        private KryptonDataGridViewTextBoxColumn colFileName;
        private KryptonDataGridViewTextBoxColumn colDocumentVersion;
        private KryptonDataGridViewTextBoxColumn colDocumentNote;
        private KryptonDataGridViewTextBoxColumn colDocCreatedBy;
        private KryptonDataGridViewTextBoxColumn colDocCreationDate;
        private KryptonDataGridViewTextBoxColumn colHiddenDocName;
        private KryptonDataGridViewTextBoxColumn colDocumentId;
        private KryptonDataGridViewTextBoxColumn colDocumentType;
        private KryptonDataGridViewTextBoxColumn colTempleteId;
        private KryptonDataGridViewTextBoxColumn colSoftwareId;
        private KryptonDataGridViewTextBoxColumn colSoftwareCaseId;
        private DataGridViewImageColumn dataGridViewImageColumn5;
        private DataGridViewImageColumn dataGridViewImageColumn8;
        private DataGridViewImageColumn dataGridViewImageColumn12;
        private DataGridViewImageColumn dataGridViewImageColumn13;
        private KryptonGroup caseDataGroup;
        private KryptonButton buttonCaseDataReport;
        private KryptonGroupBox kryptonGroupBox7;
        private KryptonButton btnAddInsurance;
        private KryptonDataGridView gridCaseDataInsurance;
        private KryptonPanel kryptonPanel3;
        private DataGridViewImageColumn caseDataInsuranceDelete;
        private DataGridViewImageColumn caseDataInsuranceView;
        private DataGridViewTextBoxColumn colInsuredPerson;
        private DataGridViewTextBoxColumn colInsuranceCompany;
        private DataGridViewTextBoxColumn colCoverageAmount;
        private DataGridViewTextBoxColumn colCaseDataCompanyId;
        private KryptonDataGridView gridClosingDocument;
        private KryptonGroup closingDocGroup;
        private DataGridViewImageColumn colDownloadClosingDoc;
        private KryptonDataGridViewTextBoxColumn colClosingDocType;
        private KryptonDataGridViewTextBoxColumn colClosingDocDescription;
        private KryptonDataGridViewTextBoxColumn colClosingDocReceivedDate;
        /// <summary>
        /// Check box column. In an unbound grid a cell can hold null before it is set, so code
        /// reading it as a bool has to allow for that.
        /// </summary>
        private KryptonDataGridViewCheckBoxColumn colClosindDocCompleted;
        private KryptonDataGridViewTextBoxColumn colClosindDocSentDate;
        private DataGridViewTextBoxColumn colBlankClosingdoc;
        private DataGridViewTextBoxColumn colClosingDocId;
        private DataGridViewTextBoxColumn colClosingCaseDetailId;
        private DataGridViewTextBoxColumn colClosingFileName;
        private DataGridViewTextBoxColumn colClosingDocTypeId;
        private KryptonDataGridView gridQuote;
        private KryptonGroup kryptonGroup6;
        private KryptonButton btnAddQuote;
        private DataGridViewImageColumn dataGridViewImageColumn14;
        private DataGridViewImageColumn dataGridViewImageColumn15;
        private DataGridViewImageColumn dataGridViewImageColumn16;
        private Panel panel6;
        private KryptonPanel kryptonPanel4;
        private KryptonPanel kryptonPanel5;
        private KryptonPanel kryptonPanel6;
        private KryptonPanel kryptonPanel7;
        private DataGridViewTextBoxColumn colLifeCompanyName;
        private DataGridViewTextBoxColumn colLockInDate;
        private DataGridViewTextBoxColumn colLifeCompanyAmount;
        private DataGridViewTextBoxColumn colLifeCompanyFundingDate;
        private DataGridViewTextBoxColumn colPremiumReceivedDate;
        private KryptonDataGridViewTextBoxColumn colCommissionReceivedDate;
        private DataGridViewTextBoxColumn colPolicyDueDate;
        /// <summary>
        /// Check box column for the policy-received state of a life company row; the same null
        /// caution applies when its cell values are read.
        /// </summary>
        private KryptonDataGridViewCheckBoxColumn colPoicyReceived;
        private DataGridViewTextBoxColumn colCompanyId;
        private DataGridViewTextBoxColumn colLifeCompanyAnnuityHeaderId;
        private DataGridViewTextBoxColumn colCommissionPaid;
        private DataGridViewTextBoxColumn colCoBrokerId;
        private DataGridViewImageColumn colDeleteCoBroker;
        private DataGridViewImageColumn colViewCoBroker;
        private KryptonDataGridViewTextBoxColumn colCoBroker;
        private KryptonDataGridViewTextBoxColumn colCoBrokerSplitPercent;
        private DataGridViewTextBoxColumn colBrokerContactId;
        private DataGridViewImageColumn colRerunQuote;
        private DataGridViewImageColumn colReports;
        private DataGridViewTextBoxColumn colCaseKey;
        private DataGridViewTextBoxColumn colTotalBudget;
        private DataGridViewTextBoxColumn colQuoteCreationDate;
        private DataGridViewTextBoxColumn colQuoteResult;
        private DataGridViewTextBoxColumn colProcessId;
        private DataGridViewTextBoxColumn contactId;
        private DataGridViewImageColumn colDeleteContact;
        private DataGridViewImageColumn colView;
        private KryptonDataGridViewCheckBoxColumn colPrimary;
        private DataGridViewTextBoxColumn colContactName;
        private DataGridViewTextBoxColumn colContactType;
        /// <summary>
        /// Combo box column. A cell value that is not among the column's items, or value members
        /// when a data source is set, makes the grid raise its DataError event. colCaseRoleId a few
        /// lines below is declared as a separate text column.
        /// </summary>
        private DataGridViewComboBoxColumn colCaseRole;
        private DataGridViewTextBoxColumn colEmail;
        private DataGridViewTextBoxColumn colCaseRoleId;
        private DataGridViewTextBoxColumn colPhone;
        private DataGridViewTextBoxColumn colIsPrimary;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn colTaskId;
        private DataGridViewImageColumn colTaskView;
        private DataGridViewTextBoxColumn colPriority;
        private DataGridViewTextBoxColumn colTaskType;
        private DataGridViewTextBoxColumn colTaskName;
        private DataGridViewTextBoxColumn colTaskDescription;
        private DataGridViewTextBoxColumn colTaskAssignedTo;
        private DataGridViewTextBoxColumn colTaskAssignedBy;
        private DataGridViewTextBoxColumn colCreationDate;
        private DataGridViewTextBoxColumn colDueDate;
        private DataGridViewTextBoxColumn colTaskEndDate;
        private DataGridViewImageColumn deleteBrokerNote;
        private DataGridViewImageColumn editBrokerNote;
        private KryptonDataGridViewTextBoxColumn colNoteBrokerName;
        private DataGridViewTextBoxColumn colDateSubmitted;
        private DataGridViewTextBoxColumn colBrokerNote;
        private DataGridViewTextBoxColumn colNoteBrokerId;
        private DataGridViewTextBoxColumn colNoteClaimantId;
        private DataGridViewTextBoxColumn colBrokerNoteId;
        private KryptonButton btnOpenUrl;
        private DataGridViewTextBoxColumn colAnnuitantId;
        private DataGridViewTextBoxColumn colContactId;
        private DataGridViewImageColumn colViewAnnuitant;
        private KryptonDataGridViewTextBoxColumn colAnnuitantName;
        private KryptonDataGridViewTextBoxColumn colAnnuitantSSN;
        private KryptonDataGridViewTextBoxColumn colAnnuitantDOB;
        private KryptonDataGridViewTextBoxColumn colAnnuitantGender;
        private KryptonDataGridViewTextBoxColumn colAnnuitantAddress;
        private KryptonDataGridViewTextBoxColumn colAnnuitantCity;
        private KryptonGroupBox kryptonGroupBox9;
        private KryptonCheckBox chkMedicalLienPatient;
        private KryptonCheckBox chkMedicalLienAttorney;
        private KryptonGroupBox kryptonGroupBox8;
        private KryptonCheckBox chkMFAttorney;
        private KryptonGroup kryptonGroup10;
        private KryptonGroupBox kryptonGroupBox12;
        private KryptonCheckBox chkCECompleted;
        private KryptonCheckBox chkCESubmittedAtty;
        private KryptonCheckBox chkAccidentReport;
        private KryptonGroup kryptonGroup9;
        private KryptonGroupBox kryptonGroupBox11;
        private KryptonCheckBox chkNLAuthorized;
        private KryptonGroup kryptonGroup8;
        private KryptonCheckBox chkMedicalLienNLAuthorized;
        private KryptonGroup kryptonGroup7;
        private KryptonGroupBox kryptonGroupBox10;
        private KryptonTextBox txtInsuranceRepAmount;
        private Label label61;
        private Panel panel7AdmitDetails;
        private KryptonGroupBox kryptonGroupBox6;
        private KryptonDataGridView gridAdmitData;
        private Panel panel8;
        private KryptonButton btnAddAdmitData;
        private Label lblAdmitAmount;
        private DataGridViewTextBoxColumn colAdmitId;
        private DataGridViewImageColumn colAdmitDelete;
        private DataGridViewImageColumn colAdmitEdit;
        private DataGridViewTextBoxColumn colAdmitDesc;
        private DataGridViewTextBoxColumn colAdmitDate;
        private DataGridViewTextBoxColumn colDischargeDate;
        private DataGridViewTextBoxColumn colAdmitDays;
        private DataGridViewTextBoxColumn colAdmitDailyRate;
        private DataGridViewTextBoxColumn colRowTotal;

        /// <summary>
        /// Public case id. The getter returns caseIdValue and the setter stores the value as given;
        /// zero, negative numbers and repeated values are all accepted unchanged.
        /// </summary>
        public int caseId
        {
            get
            {
                return caseIdValue;
            }
            set
            {
                caseIdValue = value;
            }
        }

        /// <summary>
        /// Private counterpart for the annuitant id. It works the same way as caseId, but only this
        /// class can read or set it.
        /// </summary>
        private int annuitantId
        {
            get
            {
                return annuitantIdValue;
            }
            set
            {
                annuitantIdValue = value;
            }
        }

        //contact form variables
        public int contactFormId
        {
            // Returns contactFormIdValue unchanged, which is 0 until a value has been stored.
            get
            {
                return contactFormIdValue;
            }
            set
            {
                // Stores the value without any range check, so any int is accepted.
                contactFormIdValue = value;
            }
        }

        /// <summary>
        /// Public wrapper over contactFormNameValue. A null assigned here stays null, and the
        /// getter returns null until something else is set.
        /// </summary>
        public string contactFormName
        {
            get
            {
                return contactFormNameValue;
            }
            set
            {
                contactFormNameValue = value;
            }
        }

        /// <summary>
        /// Public wrapper over contactFormTypeValue, with the same pass-through behaviour as
        /// contactFormName, including null.
        /// </summary>
        public string contactFormType
        {
            get
            {
                return contactFormTypeValue;
            }
            set
            {
                contactFormTypeValue = value;
            }
        }
    }
}
