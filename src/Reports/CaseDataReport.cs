/*
 * Collects the details of one case (adjuster, key contact, loss and mediation dates, demand and
 * offer amounts, estate, trust, lien and CMS answers) plus three typed data tables, and showReport
 * turns them into a displayed rptCaseData report. The caller sets the properties first, then calls
 * showReport, which binds the tables to the main report and its two subreports and passes every
 * scalar value as a named report parameter. Unset dates (DateTime.MinValue) and zero amounts are
 * sent as empty strings so the report shows a blank. The finished report is handed to a
 * frmReportViewer window.
 */
using System;
using System.Windows.Forms;
using GALVOMEX.Data;

namespace GALVOMEX.Reports
{
    class CaseDataReport
    {
        /// <summary>
        /// The adjuster values start as empty strings, while the key contact and other string
        /// fields below start as null.
        /// </summary>
        private string adjusterName = string.Empty;
        public string AdjusterName
        {
            get { return adjusterName; }
            set { adjusterName = value; }
        }

        private string adjusterEmail = string.Empty;
        public string AdjusterEmail
        {
            get { return adjusterEmail; }
            set { adjusterEmail = value; }
        }

        private string adjusterPhone = string.Empty;
        public string AdjusterPhone
        {
            get { return adjusterPhone; }
            set { adjusterPhone = value; }
        }

        private string kKeyContact;
        public string keyContact
        {
            get
            {
                return kKeyContact;
            }
            set
            {
                kKeyContact = value;
            }
        }

        private string kKeyContactPhone;
        public string keyContactPhone
        {
            get
            {
                return kKeyContactPhone;
            }
            set
            {
                kKeyContactPhone = value;
            }
        }

        private string kKeyContactEmail;
        public string keyContactEmail
        {
            get
            {
                return kKeyContactEmail;
            }
            set
            {
                kKeyContactEmail = value;
            }
        }
        
        /// <summary>
        /// Left at DateTime.MinValue when no date of loss is known; showReport treats that value as
        /// blank.
        /// </summary>
        private DateTime dDateOfLoss;
        public DateTime dateOfLoss
        {
            get
            {
                return dDateOfLoss;
            }
            set
            {
                dDateOfLoss = value;
            }
        }

        private string aAccidentLocation;
        public string accidentLocation
        {
            get
            {
                return aAccidentLocation;
            }
            set
            {
                aAccidentLocation = value;
            }
        }

        private string sStatusOfCase;
        public string statusOfCase
        {
            get
            {
                return sStatusOfCase;
            }
            set
            {
                sStatusOfCase = value;
            }
        }
        
        /// <summary>
        /// Like dateOfLoss, DateTime.MinValue means no mediation date and is printed as blank.
        /// </summary>
        private DateTime mMediationDate;
        public DateTime mediationDate
        {
            get
            {
                return mMediationDate;
            }
            set
            {
                mMediationDate = value;
            }
        }
        
        /// <summary>
        /// A whole-number amount; zero is treated as "no demand" and printed blank rather than as a
        /// currency zero.
        /// </summary>
        private int dDemandAmount;
        public int demandAmount
        {
            get
            {
                return dDemandAmount;
            }
            set
            {
                dDemandAmount = value;
            }
        }

        /// <summary>
        /// Same zero-means-blank rule as demandAmount.
        /// </summary>
        private int oOfferAmount;
        public int offerAmount
        {
            get
            {
                return oOfferAmount;
            }
            set
            {
                oOfferAmount = value;
            }
        }
        
        private string eEstateInvolved;
        public string estateInvolved
        {
            get
            {
                return eEstateInvolved;
            }
            set
            {
                eEstateInvolved = value;
            }
        }
        
        private string tTrust;
        public string trust
        {
            get
            {
                return tTrust;
            }
            set
            {
                tTrust = value;
            }
        }
        
        private string lLienResolution;
        public string lienResolution
        {
            get
            {
                return lLienResolution;
            }
            set
            {
                lLienResolution = value;
            }
        }
        
        private string cCmsApproved;
        public string cmsApproved
        {
            get
            {
                return cCmsApproved;
            }
            set
            {
                cCmsApproved = value;
            }
        }

        /// <summary>
        /// Feeds the "caseContact" subreport and must be set, or showReport shows nothing.
        /// </summary>
        private QuoteReports.CaseContactDataTable ccCaseContactDataTable;
        public QuoteReports.CaseContactDataTable caseContactDataTable
        {
            get
            {
                return ccCaseContactDataTable;
            }
            set
            {
                ccCaseContactDataTable = value;
            }
        }

        /// <summary>
        /// Feeds the "insuranceData" subreport and must be set, or showReport shows nothing.
        /// </summary>
        private QuoteReports.InsuranceDataDataTable iInsuranceDataTable;
        public QuoteReports.InsuranceDataDataTable insuranceDataTable
        {
            get
            {
                return iInsuranceDataTable;
            }
            set
            {
                iInsuranceDataTable = value;
            }
        }

        /// <summary>
        /// Bound as the main report's data source; showReport does not check it for null the way it
        /// checks the two subreport tables.
        /// </summary>
        private QuoteReports.AnnuitantDataDataTable aAnnuitantDataTable;
        public QuoteReports.AnnuitantDataDataTable annuitantDataTable
        {
            get
            {
                return aAnnuitantDataTable;
            }
            set
            {
                aAnnuitantDataTable = value;
            }
        }

        /// <summary>
        /// Builds the report from the current property values and opens it in a non-modal viewer,
        /// so the method returns as soon as the window is shown.
        /// </summary>
        public void showReport()
        {
            rptCaseData reportDocument = new rptCaseData();

            // If either subreport table is missing, the method returns quietly: no report window
            // appears and no error is raised.
            if (caseContactDataTable == null) { return; }
            else if (insuranceDataTable == null) { return; }            
            else
            {
                // The subreport names "insuranceData" and "caseContact" must match the names in
                // the rptCaseData design.
                reportDocument.Subreports["insuranceData"].SetDataSource(insuranceDataTable);
                reportDocument.Subreports["caseContact"].SetDataSource(caseContactDataTable);
                reportDocument.SetDataSource(annuitantDataTable);

                // Each parameter name must match one defined in rptCaseData exactly, including
                // "Adjuster Phone" below with its space.
                reportDocument.SetParameterValue("KeyContact", keyContact);
                reportDocument.SetParameterValue("KeyContactPhone", keyContactPhone);
                reportDocument.SetParameterValue("KeyContactEmail", keyContactEmail);

                reportDocument.SetParameterValue("AdjusterName", AdjusterName);
                reportDocument.SetParameterValue("Adjuster Phone", AdjusterPhone);
                reportDocument.SetParameterValue("AdjusterEmail", AdjusterEmail);

                // "d" gives the short date pattern of the current culture, so the printed form
                // follows the machine's regional settings.
                if (dateOfLoss != DateTime.MinValue) { reportDocument.SetParameterValue("DateOfLoss", dateOfLoss.ToString("d")); }
                else { reportDocument.SetParameterValue("DateOfLoss", string.Empty); }

                reportDocument.SetParameterValue("AccidentLocation", accidentLocation);
                reportDocument.SetParameterValue("StatusOfCase", statusOfCase);

                if (mediationDate != DateTime.MinValue) { reportDocument.SetParameterValue("MediationDate", mediationDate.ToString("d")); }
                else { reportDocument.SetParameterValue("MediationDate", string.Empty); }
                
                // "{0:c}" formats with the current culture's currency, e.g. 1500 becomes
                // "$1,500.00" under en-US; a zero amount goes out as an empty string.
                if (demandAmount != 0) { reportDocument.SetParameterValue("DemandAmount", String.Format("{0:c}", demandAmount)); }
                else { reportDocument.SetParameterValue("DemandAmount", string.Empty); }
                if (offerAmount != 0) { reportDocument.SetParameterValue("OfferAmount", String.Format("{0:c}", offerAmount)); }
                else { reportDocument.SetParameterValue("OfferAmount", string.Empty); }

                reportDocument.SetParameterValue("EstateInvolved", estateInvolved);
                reportDocument.SetParameterValue("Trust", trust);
                reportDocument.SetParameterValue("LienResolution", lienResolution);
                reportDocument.SetParameterValue("CMSApproved", cmsApproved);

                // The report document goes into the viewer's report property before Show, so the
                // window has it when it opens.
                frmReportViewer frm = new frmReportViewer();
                frm.report = reportDocument;
                frm.Show();
            }
        }
    }
}
