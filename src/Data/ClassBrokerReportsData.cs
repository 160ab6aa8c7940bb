/*
 * Builds the SQL behind a set of case, annuity and commission reports and turns each result row
 * into a typed report object. Each public method takes a date range, a text that is pasted inside
 * an SQL IN(...) list of user ids, a trailing ORDER BY fragment and a report type, and picks one
 * SQL text; in several methods CONSOLIDATED sums per case while INDIVIDUAL drops the sums. The
 * statement runs through a new MyCon on MyCon.dataBase.CRD, and the reader loop copies columns
 * into properties, deriving some figures in C#. Most money figures come from premium times 0.04
 * scaled by the database functions fun_get_deltapercentage and fun_get_delta_commission_percent.
 * The methods share no state, and on any exception each shows a message box and returns the rows
 * collected so far.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GALVOMEX.Reports;
using MySql.Data.MySqlClient;

#endregion

namespace GALVOMEX.Data
{
    /// <summary>
    /// Report data access with no fields, so every call builds its own connection wrapper and
    /// reader and leaves nothing behind on the instance. Each method follows the same shape: choose
    /// SQL, execute, read rows into a List, close the reader, and on failure report through a
    /// MessageBox instead of throwing. Callers therefore never see an exception and cannot tell an
    /// empty result from a failed query, apart from the dialog shown to the user.
    /// </summary>
    class ClassBrokerReportsData
    {
        /// <summary>
        /// Lists annuities whose lock_in_date falls within [startDate, endDate] and whose
        /// funding_date is not the zero date, for cases owned by the ids in userIds. Only rows
        /// whose case, annuitant, header and financial-company links have no end date are kept. The
        /// result is one CasesLockedIn per SQL row, carrying names, company, premium, revenue,
        /// delta commission, dates and the primary contact text from fun_get_primary_contact.
        /// </summary>
        public List<CasesLockedIn> GetCasesLockedIn(DateTime startDate, DateTime endDate, string userIds, string orderBy, string ReportType)
        {
            var objList = new List<CasesLockedIn>();
            var myCon = new MyCon(MyCon.dataBase.CRD);
            // Declared before the try as null so the catch block can tell whether ExecuteReader
            // ever returned a reader that still needs closing.
            var mySqlDataReader = (MySqlDataReader)null;
            try
            {
                var sqlStatementt = string.Empty;
                // CONSOLIDATED groups by company, claimant name and case, so premium, revenue and
                // delta commission are sums over every joined annuity detail row in that group.
                // For example, two detail rows of 60000 and 40000 for the same case and company
                // come back as one row with premium 100000. The caller's orderBy text is appended
                // after the GROUP BY, so it must be empty or a complete ORDER BY clause.
                if (ReportType == "CONSOLIDATED")
                {
                    // Revenue is premium × 0.04 × fun_get_deltapercentage/100, and delta
                    // commission also multiplies by fun_get_delta_commission_percent(case owner,
                    // lock-in date)/100. With premium 100000 and the functions returning 50 and
                    // 30: revenue = 100000 × 0.04 × 0.5 = 2000, delta = 100000 × 0.04 × 0.30 × 0.5
                    // = 600. A null or zero-date end_date counts as "not ended" throughout these
                    // filters.
                    sqlStatementt =
                        "SELECT cs.case_number,concat(c.lname,' ',c.fname,' ',c.mname) as name,cs.case_name,cl.company_name,sum(d.premium) premium, sum(d.premium*0.04*(Select fun_get_deltapercentage(cs.case_id)/100)) revenue, sum(d.premium*0.04 *((SELECT fun_get_delta_commission_percent(cs.case_owner,a.lock_in_date))/100)* (Select fun_get_deltapercentage(cs.case_id))/100) as deltacommission,a.funding_date, a.lock_in_date, cs.case_owner,(select fun_get_primary_contact(cs.case_id)) as primarycontact FROM ms_annuity_details d, ms_annuity_header h,ms_annuity_annuitant a, ms_contact c,ms_cases cs,ms_case_financial_company fc, ms_company_list cl WHERE(h.annuity_header_id = d.annuity_header_id And h.annuity_header_id = a.annuity_header_id And a.contact_id = c.contact_id) and h.case_id=cs.case_id and cs.case_id=fc.case_id and fc.company_id=cl.company_id and fc.company_id=a.company_id and a.lock_in_date>='" +
                        ClassGeneral.getMysqlDate(startDate) + "' and a.lock_in_date<='" +
                        ClassGeneral.getMysqlDate(endDate) +
                        "' and a.funding_date<>'0000-00-00'" +
                        " and (cs.end_date is null or cs.end_date='0000-00-00') and "
                        + "(a.end_date is null or a.end_date='0000-00-00') and (h.end_date is null or h.end_date='0000-00-00') "
                        + "and (fc.end_date is null or fc.end_date='0000-00-00') and " + "cs.case_owner In(" + userIds +
                        ") group by fc.company_id,name,cs.case_id  " + orderBy;


                }
                else if (ReportType == "INDIVIDUAL")
                {
                    // INDIVIDUAL returns one row per joined detail row with no sums and is always
                    // sorted by case_name; the orderBy argument is not appended in this branch.
                    // The rate date passed to fun_get_delta_commission_percent falls back to NOW()
                    // when lock_in_date is null or the zero date, though the lock-in range filter
                    // in WHERE already requires a real lock-in date.
                    sqlStatementt =
                        "SELECT cs.case_number, concat(c.lname,' ',c.fname,' ',c.mname) as name,cs.case_name,cl.company_name,(d.premium) premium,(d.premium*0.04*(Select fun_get_deltapercentage(cs.case_id)/100)) revenue,(d.premium*0.04 *((SELECT fun_get_delta_commission_percent(cs.case_owner,if(a.lock_in_date is null or a.lock_in_date='0000-00-00', NOW(),a.lock_in_date)))/100)* (Select fun_get_deltapercentage(cs.case_id))/100) as deltacommission,a.funding_date, a.lock_in_date, cs.case_owner,(select fun_get_primary_contact(cs.case_id)) as primarycontact FROM ms_annuity_details d, ms_annuity_header h,ms_annuity_annuitant a, ms_contact c,ms_cases cs,ms_case_financial_company fc,ms_company_list cl WHERE(h.annuity_header_id = d.annuity_header_id And h.annuity_header_id = a.annuity_header_id And a.contact_id = c.contact_id) and h.case_id=cs.case_id and cs.case_id=fc.case_id and fc.company_id=cl.company_id and fc.company_id=a.company_id and a.lock_in_date>='" +
                        ClassGeneral.getMysqlDate(startDate) + "' and a.lock_in_date<='" +
                        ClassGeneral.getMysqlDate(endDate) +
                        "' and a.funding_date<>'0000-00-00' and " +
                        "(cs.end_date is null or cs.end_date='0000-00-00') and " +
                        "(a.end_date is null or a.end_date='0000-00-00') and (h.end_date is null or h.end_date='0000-00-00') " +
                        "and (fc.end_date is null or fc.end_date='0000-00-00')" + "  and cs.case_owner In(" + userIds +
                        ") order by cs.case_name";
                }
                // Any ReportType other than the two handled strings leaves the statement empty.
                // Executing it then throws, and the catch shows the error and returns an empty
                // list.
                var mySqlCommand = new MySqlCommand(sqlStatementt, myCon.getConnection);
                mySqlDataReader = mySqlCommand.ExecuteReader();
                // Read advances one row at a time; each row becomes a new object, and the object
                // is added only after all of its columns were copied, so a failing conversion
                // drops that row and every row after it.
                while (mySqlDataReader.Read())
                {
                    var objCasesLockedIn = new CasesLockedIn();
                    objCasesLockedIn.CaseName = mySqlDataReader["case_name"].ToString();
                    objCasesLockedIn.ClaimantName = mySqlDataReader["name"].ToString();
                    // Convert.ToInt32 throws on a NULL (DBNull) case_number, which jumps to the
                    // catch and ends the loop with the rows already added.
                    objCasesLockedIn.CaseNumber = Convert.ToInt32(mySqlDataReader["case_number"]);
                    objCasesLockedIn.CaseOwnerId = Convert.ToInt32(mySqlDataReader["case_owner"]);
                    objCasesLockedIn.LifeCompany = mySqlDataReader["company_name"].ToString();

                    if (mySqlDataReader["funding_date"] != null)
                    {
                        objCasesLockedIn.FundingDate = Convert.ToDateTime(mySqlDataReader["funding_date"]);
                    }
                    if (mySqlDataReader["premium"] != null)
                    {
                        objCasesLockedIn.PremiumAmt = Convert.ToDouble(mySqlDataReader["premium"]);
                    }
                    if (mySqlDataReader["revenue"] != null)
                    {
                        objCasesLockedIn.Revenue = Convert.ToDouble(mySqlDataReader["revenue"]);
                    }
                    if (mySqlDataReader["deltacommission"] != null)
                    {
                        double dDelta;
                        // TryParse on the text form means a NULL column (whose text is empty) or
                        // unparsable text leaves dDelta at 0 instead of throwing, so
                        // DeltaCommission is 0 in those cases.
                        double.TryParse(mySqlDataReader["deltacommission"].ToString(), out dDelta);
                        objCasesLockedIn.DeltaCommission = dDelta;
                    }
                    if (mySqlDataReader["lock_in_date"] != null)
                    {
                        DateTime dtDate;
                        // A failed parse leaves dtDate at DateTime.MinValue, and unlike the date
                        // handling in later methods this value is still stored in LockInDate.
                        DateTime.TryParse(mySqlDataReader["lock_in_date"].ToString(), out dtDate);
                        objCasesLockedIn.LockInDate = dtDate;
                    }
                    if (mySqlDataReader["case_owner"] != null)
                    {
                        objCasesLockedIn.CaseOwnerId = Convert.ToInt32(mySqlDataReader["case_owner"]);
                    }
                    if (mySqlDataReader["primarycontact"] != null)
                    {
                        objCasesLockedIn.PrimaryContact = mySqlDataReader["primarycontact"].ToString();
                    }
                    objList.Add(objCasesLockedIn);
                }
                // Closes the reader on the normal path so the connection is free for other
                // commands; the catch repeats this only if the reader is still open.
                mySqlDataReader.Close();
            }
            catch (Exception ex)
            {
                // Reports the failure in a blocking dialog with the exception message, closes the
                // reader if it was created and is still open, then calls closeConnection.
                // Execution then falls through to the return, so the caller receives whatever rows
                // were read before the exception.
                MessageBox.Show("Error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                if (mySqlDataReader != null && !mySqlDataReader.IsClosed)
                {
                    mySqlDataReader.Close();
                }
                myCon.closeConnection();
            }
            // Empty when no rows matched or the query failed before the first row; partial when a
            // row failed mid-read.
            return objList;
        }

        /// <summary>
        /// Lists annuities whose funding_date lies at least one day in the past and for which
        /// fun_premium_received(case, company) returns 'N'. Owners are limited to userIds and ended
        /// rows are excluded. The window is measured from the database server's current time, so
        /// the startDate and endDate arguments play no part in which rows are chosen.
        /// </summary>
        public List<LateFunding> GetLateFunding(DateTime startDate, DateTime endDate, string userIds, string orderBy, string ReportType)
        {
            var objList = new List<LateFunding>();
            var myCon = new MyCon(MyCon.dataBase.CRD);
            var mySqlDataReader = (MySqlDataReader)null;

            try
            {
                var sqlStatementt = string.Empty;
                // Both branches build the same text, grouped by case and followed by orderBy;
                // ReportType only decides whether a statement is built at all, and any other value
                // leads to the empty-statement failure handled in the catch.
                if (ReportType == "CONSOLIDATED")
                {
                    // datediff(now(), funding_date) > 0 keeps only funding dates at least one
                    // calendar day before today; the explicit zero-date and IS NULL tests drop
                    // annuities with no funding date. Grouping by cs.case_id alone sums premium,
                    // revenue and delta commission over all companies and detail rows of the case,
                    // while non-aggregated columns such as company_name and funding_date come from
                    // one row of that group.
                    sqlStatementt =
                        "SELECT concat(c.lname, ' ',c.fname, ' ',c.mname) as name,cs.case_name,cm.company_name,(cs.case_worth)case_worth,sum(d.premium) premium,sum(  d.premium*0.04 *((SELECT fun_get_delta_commission_percent(cs.case_owner,a.lock_in_date))/100)* (Select fun_get_deltapercentage(cs.case_id))/100 )as deltacommission,sum(d.premium*0.04*(Select fun_get_deltapercentage(cs.case_id)/100)) revenue,a.funding_date annuity_funding_date,cs.case_owner, cs.case_stage_id, cs.circuit_court_id, cs.odds, cs.anticipated_lock_in_date,(select fun_get_primary_contact(cs.case_id)) as primarycontact FROM ms_cases cs, ms_contact c,ms_annuity_header h,ms_annuity_details d, ms_annuity_annuitant a,ms_company_list cm, ms_case_financial_company fc WHERE d.annuity_header_id=h.annuity_header_id and a.annuity_header_id=h.annuity_header_id and h.case_id=cs.case_id and a.contact_id=c.contact_id and fc.company_id=cm.company_id and fc.company_id=a.company_id and cs.case_id=fc.case_id  and (cs.end_date is null or cs.end_date='0000-00-00') and cs.case_owner In(" +
                        userIds +
                        ") and (a.funding_date<NOW() and datediff(now(),a.funding_date)>0 and a.funding_date<>'0000-00-00'and not(a.funding_date is null)) and (SELECT fun_premium_received(cs.case_id,a.company_id))='N' and (a.end_date is null or a.end_date ='0000-00-00') and (fc.end_date is null or fc.end_date='0000-00-00') and (h.end_date is null or h.end_date='0000-00-00') group by cs.case_id " +
                        orderBy;

                }
                else if (ReportType == "INDIVIDUAL")
                {
                    sqlStatementt =
                        "SELECT concat(c.lname, ' ',c.fname, ' ',c.mname) as name,cs.case_name,cm.company_name,(cs.case_worth)case_worth,sum(d.premium) premium,sum(  d.premium*0.04 *((SELECT fun_get_delta_commission_percent(cs.case_owner,a.lock_in_date))/100)* (Select fun_get_deltapercentage(cs.case_id))/100 )as deltacommission,sum(d.premium*0.04*(Select fun_get_deltapercentage(cs.case_id)/100)) revenue,a.funding_date annuity_funding_date,cs.case_owner, cs.case_stage_id, cs.circuit_court_id, cs.odds, cs.anticipated_lock_in_date,(select fun_get_primary_contact(cs.case_id)) as primarycontact FROM ms_cases cs, ms_contact c,ms_annuity_header h,ms_annuity_details d, ms_annuity_annuitant a,ms_company_list cm, ms_case_financial_company fc WHERE d.annuity_header_id=h.annuity_header_id and a.annuity_header_id=h.annuity_header_id and h.case_id=cs.case_id and a.contact_id=c.contact_id and fc.company_id=cm.company_id and fc.company_id=a.company_id and cs.case_id=fc.case_id  and (cs.end_date is null or cs.end_date='0000-00-00') and cs.case_owner In(" +
                        userIds + ") " +
                        "and (a.funding_date<NOW() and datediff(now(),a.funding_date)>0 and a.funding_date<>'0000-00-00'and not(a.funding_date is null)) and (SELECT fun_premium_received(cs.case_id,a.company_id))='N' " +
                        "and (a.end_date is null or a.end_date ='0000-00-00') and (fc.end_date is null or fc.end_date='0000-00-00') " +
                        "and (h.end_date is null or h.end_date='0000-00-00') group by cs.case_id " + orderBy;
                }
                var mySqlCommand = new MySqlCommand(sqlStatementt, myCon.getConnection);
                mySqlDataReader = mySqlCommand.ExecuteReader();
                while (mySqlDataReader.Read())
                {
                    var objLateFunding = new LateFunding();
                    objLateFunding.CaseName = mySqlDataReader["case_name"].ToString();
                    objLateFunding.ClaimantName = mySqlDataReader["name"].ToString();
                    // circuit_court_id is compared with DBNull.Value, so a NULL court leaves
                    // CircuitCourtId at its default instead of throwing in Convert.ToInt32.
                    if (mySqlDataReader["circuit_court_id"] != DBNull.Value)
                    {
                        objLateFunding.CircuitCourtId = Convert.ToInt32(mySqlDataReader["circuit_court_id"]);
                    }

                    objLateFunding.CaseOwnerId = Convert.ToInt32(mySqlDataReader["case_owner"]);
                    objLateFunding.LifeCompany = mySqlDataReader["company_name"].ToString();
                    if (mySqlDataReader["premium"] != null)
                    {
                        objLateFunding.Premium = Convert.ToDouble(mySqlDataReader["premium"]);
                    }
                    if (mySqlDataReader["revenue"] != null)
                    {
                        objLateFunding.Revenue = Convert.ToDouble(mySqlDataReader["revenue"]);
                    }
                    if (mySqlDataReader["deltacommission"] != null)
                    {
                        var dDelta = 0D;
                        // dDelta starts at 0 and stays 0 when the text is empty or unparsable,
                        // because TryParse sets its out value to 0 on failure.
                        double.TryParse(mySqlDataReader["deltacommission"].ToString(), out dDelta);
                        objLateFunding.DeltaCommission = dDelta;
                    }
                    if (mySqlDataReader["annuity_funding_date"] != null)
                    {
                        // The funding date is read from the aliased column annuity_funding_date,
                        // the name given to a.funding_date in the SELECT list.
                        objLateFunding.FundingDate = Convert.ToDateTime(mySqlDataReader["annuity_funding_date"]);
                    }
                    if (mySqlDataReader["case_owner"] != null)
                    {
                        objLateFunding.CaseOwnerId = Convert.ToInt32(mySqlDataReader["case_owner"]);
                    }
                    if (mySqlDataReader["primarycontact"] != null)
                    {
                        objLateFunding.PrimaryContact = mySqlDataReader["primarycontact"].ToString();
                    }
                    objList.Add(objLateFunding);
                }
                mySqlDataReader.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                if (mySqlDataReader != null && !mySqlDataReader.IsClosed)
                {
                    mySqlDataReader.Close();
                }
                myCon.closeConnection();
            }
            return objList;
        }

        /// <summary>
        /// Lists cases created within the date range together with their annuity premium, an
        /// anticipated delta commission, odds and the anticipated lock-in date. Filters on
        /// cs.creation_date and the usual not-ended conditions for the case, header, annuitant and
        /// financial company.
        /// </summary>
        public List<CasesOpened> GetCasesOpened(DateTime startDate, DateTime endDate, string userIds, string orderBy, string ReportType)
        {
            var objList = new List<CasesOpened>();
            var myCon = new MyCon(MyCon.dataBase.CRD);
            var mySqlDataReader = (MySqlDataReader)null;

            try
            {
                var sqlStatementt = string.Empty;
                if (ReportType == "CONSOLIDATED")
                {
                    // date_format(cs.creation_date,'%Y-%m-%d') drops the time of day, so BETWEEN
                    // compares calendar days as text against the two formatted bounds. The delta
                    // commission rate date is the anticipated lock-in date, or NOW() when it is
                    // null or the zero date, because the case may not be locked in yet.
                    // CONSOLIDATED sums per company, claimant name and case.
                    sqlStatementt =
                        "Select  concat(c.lname, ' ',c.fname, ' ',c.mname) as name,cm.company_name,(fc.premium_reviceived_date),cs.case_name,(cs.case_worth) case_worth,sum( d.premium) premium,  sum(d.premium*0.04 *((SELECT fun_get_delta_commission_percent(cs.case_owner,if(cs.anticipated_lock_in_date is null or cs.anticipated_lock_in_date='0000-00-00', NOW(),cs.anticipated_lock_in_date)))/100)* (Select fun_get_deltapercentage(cs.case_id))/100) as deltacommission, a.funding_date, (select fun_get_primary_contact(cs.case_id)) as primarycontact, cs.case_owner, cs.case_stage_id, cs.circuit_court_id, cs.odds, cs.anticipated_lock_in_date from ms_annuity_details d, ms_annuity_header h,ms_case_financial_company fc, ms_annuity_annuitant a, ms_contact c,  ms_company_list cm , ms_cases cs WHERE h.annuity_header_id=d.annuity_header_id and h.annuity_header_id=a.annuity_header_id and fc.case_id=cs.case_id and a.contact_id=c.contact_id and cm.company_id=a.company_id and h.case_id=cs.case_id and  fc.company_id=a.company_id and date_format(cs.creation_date,'%Y-%m-%d') between '" +
                        ClassGeneral.getMysqlDate(startDate) + "' and '" + ClassGeneral.getMysqlDate(endDate) +
                        "' and (cs.end_date is null or cs.end_date='0000-00-00') " +
                        "and (h.end_date is null or h.end_date='0000-00-00') and (a.end_date is null or a.end_date='0000-00-00') " +
                        "and (fc.end_date is null or fc.end_date='0000-00-00') and cs.case_owner In(" + userIds +
                        ") group by fc.company_id,name,cs.case_id " + orderBy;
                }
                else if (ReportType == "INDIVIDUAL")
                {
                    // INDIVIDUAL has no GROUP BY, so each joined detail row is returned on its own
                    // with its unsummed premium and delta commission; orderBy follows directly
                    // after the closing parenthesis of the IN list.
                    sqlStatementt =
                        "Select  concat(c.lname, ' ',c.fname, ' ',c.mname) as name,cm.company_name,(fc.premium_reviceived_date),cs.case_name,(cs.case_worth) case_worth,( d.premium) premium,  (d.premium*0.04 *((SELECT fun_get_delta_commission_percent(cs.case_owner,if(cs.anticipated_lock_in_date is null or cs.anticipated_lock_in_date='0000-00-00', NOW(),cs.anticipated_lock_in_date)))/100)* (Select fun_get_deltapercentage(cs.case_id))/100) as deltacommission, a.funding_date, (select fun_get_primary_contact(cs.case_id)) as primarycontact, cs.case_owner, cs.case_stage_id, cs.circuit_court_id, cs.odds, cs.anticipated_lock_in_date,cs.anticipated_lock_in_date from ms_annuity_details d, ms_annuity_header h,ms_case_financial_company fc, ms_annuity_annuitant a, ms_contact c,  ms_company_list cm , ms_cases cs WHERE h.annuity_header_id=d.annuity_header_id and h.annuity_header_id=a.annuity_header_id and fc.case_id=cs.case_id and a.contact_id=c.contact_id and cm.company_id=a.company_id and h.case_id=cs.case_id and  fc.company_id=a.company_id and date_format(cs.creation_date,'%Y-%m-%d') between '" +
                        ClassGeneral.getMysqlDate(startDate) + "' and '" + ClassGeneral.getMysqlDate(endDate) +
                        "' and (cs.end_date is null or cs.end_date='0000-00-00') " +
                        "and (h.end_date is null or h.end_date='0000-00-00') and (a.end_date is null or a.end_date='0000-00-00') and " +
                        "(fc.end_date is null or fc.end_date='0000-00-00') and " + "cs.case_owner In(" + userIds +
                        ") " + orderBy;
                }
                var mySqlCommand = new MySqlCommand(sqlStatementt, myCon.getConnection);
                mySqlDataReader = mySqlCommand.ExecuteReader();
                while (mySqlDataReader.Read())
                {
                    var objCasesOpened = new CasesOpened();
                    objCasesOpened.ClaimantName = mySqlDataReader["name"].ToString();
                    objCasesOpened.CaseOwner = Convert.ToInt32(mySqlDataReader["case_owner"]);
                    if (mySqlDataReader["premium"] != null)
                    {
                        var dLockInValue = 0D;
                        // The value is named for lock-in but holds the premium column; empty or
                        // unparsable text leaves it 0.
                        double.TryParse(mySqlDataReader["premium"].ToString(), out dLockInValue);
                        objCasesOpened.Premium = dLockInValue;
                    }
                    if (mySqlDataReader["deltacommission"] != null)
                    {
                        var AnticipatedDeltaComm = 0D;
                        double.TryParse(mySqlDataReader["deltacommission"].ToString(), out AnticipatedDeltaComm);
                        objCasesOpened.DeltaCommission = AnticipatedDeltaComm;
                    }
                    if (mySqlDataReader["odds"] != null)
                    {
                        var odds = 0D;
                        double.TryParse(mySqlDataReader["odds"].ToString(), out odds);
                        objCasesOpened.Odds = odds;
                    }
                    // Anticipated commission is the product of Odds and Premium as read above, so
                    // it is 0 whenever either failed to parse. For example odds 0.25 and premium
                    // 200000 give 50000; odds of 25 would give 5000000, so the scale of odds
                    // stored in the database decides the meaning.
                    var anticommission = objCasesOpened.Odds * objCasesOpened.Premium;
                    objCasesOpened.AnticipatedCommission = anticommission;
                    if (mySqlDataReader["anticipated_lock_in_date"] != null)
                    {
                        DateTime dtAnticipatedLockInDate;
                        DateTime.TryParse(mySqlDataReader["anticipated_lock_in_date"].ToString(),
                                          out dtAnticipatedLockInDate);
                        // TryParse yields DateTime.MinValue when the text is empty or unparsable;
                        // skipping that value leaves LockInDate at whatever the CasesOpened
                        // constructor set.
                        if (dtAnticipatedLockInDate != DateTime.MinValue)
                        {
                            objCasesOpened.LockInDate = dtAnticipatedLockInDate;
                        }
                    }
                    if (mySqlDataReader["primarycontact"] != null)
                    {
                        objCasesOpened.PrimaryContact = mySqlDataReader["primarycontact"].ToString();
                    }
                    objList.Add(objCasesOpened);
                }
                mySqlDataReader.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                if (mySqlDataReader != null && !mySqlDataReader.IsClosed)
                {
                    mySqlDataReader.Close();
                }
                myCon.closeConnection();
            }
            return objList;
        }

        /// <summary>
        /// Lists cases whose anticipated lock-in date falls in the range, reading only ms_cases, so
        /// there is one row per case with no annuity join and no grouping. ReportType is not
        /// consulted; both report types run the same statement.
        /// </summary>
        public List<PipelineReport> GetPipeline(DateTime startDate, DateTime endDate, string userIds, string orderBy, string ReportType)
        {
            var objList = new List<PipelineReport>();
            var myCon = new MyCon(MyCon.dataBase.CRD);
            var mySqlDataReader = (MySqlDataReader)null;

            try
            {
                var sqlStatementt = string.Empty;

                // Delta commission here starts from cs.structured_amount instead of premium:
                // structured_amount × 0.04 × fun_get_delta_commission_percent(owner, anticipated
                // date or NOW())/100 × fun_get_deltapercentage/100. With 100000, 30 and 50 this
                // gives 600.
                sqlStatementt =
                    "select cs.case_name,(select fun_get_primary_contact(cs.case_id)) as primarycontact,cs.anticipated_lock_in_date,cs.case_owner,cs.structured_amount,cs.structured_amount*0.04 *((SELECT fun_get_delta_commission_percent(cs.case_owner,if(cs.anticipated_lock_in_date is null or cs.anticipated_lock_in_date='0000-00-00', NOW(),cs.anticipated_lock_in_date)))/100)* (Select fun_get_deltapercentage(cs.case_id))/100 as deltacommission,cs.odds, cs.case_id from ms_cases cs WHERE  cs.anticipated_lock_in_date>='" +
                    ClassGeneral.getMysqlDate(startDate) + "' and cs.anticipated_lock_in_date<='" +
                    ClassGeneral.getMysqlDate(endDate) +
                    "' AND (cs.end_date is null or cs.end_date='0000-00-00') " +
                    "and (cs.end_date is null or cs.end_date='0000-00-00')" + "and cs.case_owner In(" + userIds +
                    ") " + orderBy;
                var mySqlCommand = new MySqlCommand(sqlStatementt, myCon.getConnection);
                mySqlDataReader = mySqlCommand.ExecuteReader();
                while (mySqlDataReader.Read())
                {
                    var objPipelineReport = new PipelineReport();
                    objPipelineReport.CaseName = mySqlDataReader["case_name"].ToString();
                    objPipelineReport.CaseOwner = Convert.ToInt32(mySqlDataReader["case_owner"]);
                    if (mySqlDataReader["structured_amount"] != null)
                    {
                        var dLockInValue = 0D;
                        double.TryParse(mySqlDataReader["structured_amount"].ToString(), out dLockInValue);
                        // structured_amount is copied into LockInValue; NULL or unparsable text
                        // gives 0.
                        objPipelineReport.LockInValue = dLockInValue;
                    }
                    if (mySqlDataReader["deltacommission"] != null)
                    {
                        var AnticipatedDeltaComm = 0D;
                        double.TryParse(mySqlDataReader["deltacommission"].ToString(), out AnticipatedDeltaComm);
                        objPipelineReport.AnticipatedDeltaComm = AnticipatedDeltaComm;
                    }
                    if (mySqlDataReader["odds"] != null)
                    {
                        var odds = 0D;
                        double.TryParse(mySqlDataReader["odds"].ToString(), out odds);
                        objPipelineReport.Odds = odds;
                    }
                    if (mySqlDataReader["anticipated_lock_in_date"] != null)
                    {
                        DateTime dtAnticipatedLockInDate;
                        DateTime.TryParse(mySqlDataReader["anticipated_lock_in_date"].ToString(),
                                          out dtAnticipatedLockInDate);
                        // Only a successfully parsed date replaces the default
                        // AnticipatedLockInDate; a NULL or zero-date column leaves it unchanged.
                        if (dtAnticipatedLockInDate != DateTime.MinValue)
                        {
                            objPipelineReport.AnticipatedLockInDate = dtAnticipatedLockInDate;
                        }
                    }
                    objList.Add(objPipelineReport);
                }
                mySqlDataReader.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                if (mySqlDataReader != null && !mySqlDataReader.IsClosed)
                {
                    mySqlDataReader.Close();
                }
                myCon.closeConnection();
            }
            return objList;
        }

        /// <summary>
        /// Lists cases whose financial-company premium_reviceived_date, a real date that is not
        /// null or zero, falls within [startDate, endDate]. It returns premium as CaseValue,
        /// revenue as GrossComm and delta commission, and derives BrokerComm in C#.
        /// </summary>
        public List<FundedCases> GetFundedCases(DateTime startDate, DateTime endDate, string userIds, string orderBy, string ReportType)
        {
            var objList = new List<FundedCases>();
            var myCon = new MyCon(MyCon.dataBase.CRD);
            var mySqlDataReader = (MySqlDataReader)null;

            try
            {
                var sqlStatementt = string.Empty;
                if (ReportType == "CONSOLIDATED")
                {
                    // CONSOLIDATED groups by cs.case_id only, so a case funded by several
                    // companies yields one row whose sums span all of them while company_name and
                    // premium_reviceived_date come from one row of the group. Delta commission
                    // uses a.lock_in_date as the rate date.
                    sqlStatementt =
                        "SELECT fc.case_financial_id,cs.case_name,cm.company_name,cs.case_owner,sum(d.premium) as premium," +
                        "sum(d.premium *0.04 *((SELECT fun_get_delta_commission_percent(cs.case_owner,a.lock_in_date))/100)* " +
                        "(Select fun_get_deltapercentage(cs.case_id))/100 )as deltacommission,sum(d.premium*0.04*(Select fun_get_deltapercentage(cs.case_id)/100)) revenue,(select fun_get_primary_contact(cs.case_id)) as primarycontact,fc.premium_reviceived_date " +
                        "FROM ms_cases cs,ms_annuity_details d,ms_annuity_header h,ms_annuity_annuitant a,ms_case_financial_company " +
                        "fc,ms_company_list cm WHERE h.case_id=cs.case_id AND d.annuity_header_id=h.annuity_header_id AND " +
                        "h.annuity_header_id=a.annuity_header_id AND fc.case_id= cs.case_id AND " +
                        "a.company_id=fc.company_id and fc.company_id=cm.company_id AND (fc.premium_reviceived_date<>'0000-00-00' " +
                        "AND not fc.premium_reviceived_date is null) AND fc.premium_reviceived_date<='" + ClassGeneral.getMysqlDate(endDate) +
                        "' AND fc.premium_reviceived_date>='" + ClassGeneral.getMysqlDate(startDate) +
                        "' " + "AND ( fc.end_date is null or fc.end_date='0000-00-00' ) AND (cs.end_date is null or cs.end_date='0000-00-00') " +
                        "and cs.case_owner In(" + userIds + ") " +
                        "and (a.end_date is null or a.end_date ='0000-00-00') and (h.end_date is null or h.end_date='0000-00-00') " +
                        "group by cs.case_id " + orderBy;

                }
                else if (ReportType == "INDIVIDUAL")
                {
                    // INDIVIDUAL returns each joined detail row unsummed. orderBy is concatenated
                    // straight after the last closing parenthesis with no space, so a non-empty
                    // orderBy must start with whitespace to form valid SQL.
                    sqlStatementt =
                      "SELECT fc.case_financial_id,cs.case_name,cm.company_name,cs.case_owner,(d.premium) as premium,(d.premium *0.04 *((SELECT fun_get_delta_commission_percent(cs.case_owner,a.lock_in_date))/100)* " +
                      "(Select fun_get_deltapercentage(cs.case_id))/100 )as deltacommission,(d.premium*0.04*(Select fun_get_deltapercentage(cs.case_id)/100)) revenue,(select fun_get_primary_contact(cs.case_id)) as primarycontact,fc.premium_reviceived_date " +
                      "FROM ms_cases cs,ms_annuity_details d,ms_annuity_header h,ms_annuity_annuitant a,ms_case_financial_company " +
                      "fc,ms_company_list cm WHERE h.case_id=cs.case_id AND d.annuity_header_id=h.annuity_header_id AND " +
                      "h.annuity_header_id=a.annuity_header_id AND fc.case_id= cs.case_id AND " +
                      "a.company_id=fc.company_id and fc.company_id=cm.company_id AND (fc.premium_reviceived_date<>'0000-00-00' " +
                      "AND not fc.premium_reviceived_date is null) AND fc.premium_reviceived_date<='" + ClassGeneral.getMysqlDate(endDate) +
                      "' AND fc.premium_reviceived_date>='" + ClassGeneral.getMysqlDate(startDate) +
                      "' " + "AND ( fc.end_date is null or fc.end_date='0000-00-00' ) AND (cs.end_date is null or cs.end_date='0000-00-00') " +
                      "and cs.case_owner In(" + userIds + ") " +
                      "and (a.end_date is null or a.end_date ='0000-00-00') and (h.end_date is null or h.end_date='0000-00-00')"+orderBy;
                }
                var mySqlCommand = new MySqlCommand(sqlStatementt, myCon.getConnection);
                mySqlDataReader = mySqlCommand.ExecuteReader();
                while (mySqlDataReader.Read())
                {
                    var obgFundedCases = new FundedCases();
                    obgFundedCases.CaseName = mySqlDataReader["case_name"].ToString();
                    obgFundedCases.CaseOwnerId = Convert.ToInt32(mySqlDataReader["case_owner"]);
                    obgFundedCases.LifeCompany = mySqlDataReader["company_name"].ToString();
                    if (mySqlDataReader["premium"] != null)
                    {
                        var dLockInValue = 0D;
                        double.TryParse(mySqlDataReader["premium"].ToString(), out dLockInValue);
                        obgFundedCases.CaseValue = dLockInValue;
                    }
                    if (mySqlDataReader["deltacommission"] != null)
                    {
                        var dbrokerComm = 0D;
                        double.TryParse(mySqlDataReader["deltacommission"].ToString(), out dbrokerComm);
                        obgFundedCases.DeltaCommission = dbrokerComm;
                    }
                    if (mySqlDataReader["revenue"] != null)
                    {
                        var dGrossComm = 0D;
                        double.TryParse(mySqlDataReader["revenue"].ToString(), out dGrossComm);
                        obgFundedCases.GrossComm = dGrossComm;
                    }

                    // Broker commission is gross revenue minus delta commission, computed after
                    // both fields are read. With revenue 2000 and delta 600 the broker figure is
                    // 1400; if revenue failed to parse, the result is negative (0 − 600).
                    obgFundedCases.BrokerComm = obgFundedCases.GrossComm - obgFundedCases.DeltaCommission;

                    if (mySqlDataReader["premium_reviceived_date"] != null)
                    {
                        DateTime dtPremiumReceivedDate;
                        DateTime.TryParse(mySqlDataReader["premium_reviceived_date"].ToString(),
                                          out dtPremiumReceivedDate);
                        // A MinValue result means the parse failed, so PremiumReceivedDate is left
                        // at its default instead of holding a sentinel date.
                        if (dtPremiumReceivedDate != DateTime.MinValue)
                        {
                            obgFundedCases.PremiumReceivedDate = dtPremiumReceivedDate;
                        }
                    }
                    objList.Add(obgFundedCases);
                }
                mySqlDataReader.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                if (mySqlDataReader != null && !mySqlDataReader.IsClosed)
                {
                    mySqlDataReader.Close();
                }
                myCon.closeConnection();
            }
            return objList;
        }

        /// <summary>
        /// Lists cases whose commission_received_date falls within the range, for financial-company
        /// rows that also have a real premium received date and no end date. One statement serves
        /// both report types, grouped by case. Revenue and delta commission are read back; the rate
        /// date for fun_get_delta_commission_percent is the commission received date rather than a
        /// lock-in date.
        /// </summary>
        public List<CommissionReceived> GetCommissionReceived(DateTime startDate, DateTime endDate, string userIds, string orderBy, string ReportType)
        {
            var objList = new List<CommissionReceived>();
            var myCon = new MyCon(MyCon.dataBase.CRD);
            var mySqlDataReader = (MySqlDataReader)null;

            try
            {
                var sqlStatementt = string.Empty;

                // Both dates are formatted in SQL as month-day-year text, so the reader receives
                // strings, not date values. The query also computes broker_commission with
                // fun_get_broker_commission_percent, but the loop below does not read that column.
                sqlStatementt =
                    "select DATE_FORMAT(mf.commission_received_date,'%m-%d-%Y') commission_received_date,cm.company_name,cs.case_name,(cs.case_worth)case_worth,cs.case_owner,DATE_FORMAT(mf.premium_reviceived_date,'%m-%d-%Y') premium_reviceived_date,sum(d.premium) premium,sum(  d.premium*0.04 * ((SELECT fun_get_delta_commission_percent(cs.case_owner,mf.commission_received_date))/100)*(Select fun_get_deltapercentage(cs.case_id))/100 )as deltacommission,sum(d.premium*0.04 * ((SELECT fun_get_broker_commission_percent(cs.case_owner,mf.commission_received_date))/100)*(Select fun_get_deltapercentage(cs.case_id))/100 ) as broker_commission,sum(d.premium*0.04*(Select fun_get_deltapercentage(cs.case_id)/100)) revenue,(select fun_get_primary_contact(cs.case_id)) as primarycontact " +
                    "FROM ms_case_financial_company mf,ms_cases cs,ms_annuity_header h,ms_annuity_annuitant a,ms_annuity_details d," +
                    "ms_company_list cm" +
                    " WHERE(h.case_id = mf.case_id And d.annuity_header_id = h.annuity_header_id And cs.case_id = mf.case_id) and " +
                    "h.annuity_header_id=a.annuity_header_id and a.company_id=mf.company_id and mf.company_id=cm.company_id and cs.case_id=mf.case_id and mf.premium_reviceived_date<>'0000-00-00' and not(mf.premium_reviceived_date is null) " +
                    "and (mf.end_date is null or mf.end_date='0000-00-00') and mf.commission_received_date<>'0000-00-00'" +
                    " and mf.commission_received_date>='" + ClassGeneral.getMysqlDate(startDate) +
                    "' and mf.commission_received_date <='" + ClassGeneral.getMysqlDate(endDate) + "'" +
                    " and (cs.end_date is null or cs.end_date='0000-00-00') and cs.case_owner In(" +
                    userIds +
                    ") and (a.end_date is null or a.end_date ='0000-00-00') and (h.end_date is null or h.end_date='0000-00-00') group by cs.case_id " +
                    orderBy;
                var mySqlCommand = new MySqlCommand(sqlStatementt, myCon.getConnection);
                mySqlDataReader = mySqlCommand.ExecuteReader();
                while (mySqlDataReader.Read())
                {
                    var objCommissionReceived = new CommissionReceived();
                    objCommissionReceived.CaseName = mySqlDataReader["case_name"].ToString();
                    objCommissionReceived.CaseOwnerId = Convert.ToInt32(mySqlDataReader["case_owner"]);
                    objCommissionReceived.LifeCompany = mySqlDataReader["company_name"].ToString();
                    if (mySqlDataReader["premium"] != null)
                    {
                        var dLockInValue = 0D;
                        double.TryParse(mySqlDataReader["premium"].ToString(), out dLockInValue);
                        objCommissionReceived.Premium = dLockInValue;
                    }
                    if (mySqlDataReader["revenue"] != null)
                    {
                        var dProdComm = 0D;
                        double.TryParse(mySqlDataReader["revenue"].ToString(), out dProdComm);
                        objCommissionReceived.Revenue = dProdComm;
                    }
                    if (mySqlDataReader["deltacommission"] != null)
                    {
                        var dbrokerComm = 0D;
                        double.TryParse(mySqlDataReader["deltacommission"].ToString(), out dbrokerComm);
                        objCommissionReceived.DeltaCommission = dbrokerComm;
                    }

                    if (mySqlDataReader["commission_received_date"] != null)
                    {
                        // Convert.ToDateTime parses the '%m-%d-%Y' text using the current culture,
                        // so the value reads correctly only where month-first order is accepted; a
                        // culture that expects day-first order either throws, which ends the loop
                        // through the catch, or swaps day and month when both are 12 or less.
                        objCommissionReceived.CommissionReceivedDate =
                            Convert.ToDateTime(mySqlDataReader["commission_received_date"]);
                    }
                    objList.Add(objCommissionReceived);
                }
                mySqlDataReader.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                if (mySqlDataReader != null && !mySqlDataReader.IsClosed)
                {
                    mySqlDataReader.Close();
                }
                myCon.closeConnection();
            }
            return objList;
        }

        /// <summary>
        /// Lists premiums received more than 30 days ago whose commission has not arrived, meaning
        /// commission_received_date is null or the zero date. Rows are grouped per case and
        /// company. The age is measured from the server's current time, so the date range arguments
        /// do not affect the result.
        /// </summary>
        public List<LateCommission> GetLateCommission(DateTime startDate, DateTime endDate, string userIds, string orderBy, string ReportType)
        {
            var objList = new List<LateCommission>();
            var myCon = new MyCon(MyCon.dataBase.CRD);
            var mySqlDataReader = (MySqlDataReader)null;

            try
            {
                var sqlStatementt = string.Empty;

                // datediff(NOW(), premium_reviceived_date) > 30 complements GetCommissionDue,
                // which takes 1 to 30 days. A premium received 45 days ago lands here, one
                // received 30 days ago lands there, and one received today appears in neither
                // report.
                sqlStatementt =
                    "select cs.case_name,(cs.case_worth)case_worth,cm.company_name,cs.case_owner,DATE_FORMAT(mf.premium_reviceived_date,'%m-%d-%Y') premium_reviceived_date,sum(d.premium) premium,sum(  d.premium*0.04 *((SELECT fun_get_delta_commission_percent(cs.case_owner,aa.lock_in_date))/100)* (Select fun_get_deltapercentage(cs.case_id))/100 )as deltacommission,(select fun_get_primary_contact(cs.case_id)) as primarycontact,sum(d.premium*0.04*(Select fun_get_deltapercentage(cs.case_id)/100)) revenue " +
                    "FROM ms_case_financial_company mf,ms_company_list cm,ms_cases cs,ms_annuity_header h,ms_annuity_details d,ms_annuity_annuitant aa " +
                    "WHERE " +
                    "h.case_id=mf.case_id and d.annuity_header_id=h.annuity_header_id and cs.case_id=mf.case_id and aa.annuity_header_id=h.annuity_header_id and " +
                    "aa.company_id=mf.company_id and mf.company_id=cm.company_id and mf.premium_reviceived_date<>'0000-00-00' and " +
                    "(mf.end_date is null or mf.end_date='0000-00-00') and not(mf.premium_reviceived_date is null) and " +
                    "datediff(NOW(),mf.premium_reviceived_date)>30 and " +
                    " (mf.commission_received_date is null or mf.commission_received_date='0000-00-00') and (cs.end_date is null or cs.end_date='0000-00-00') and cs.case_owner In(" + userIds + ") and (aa.end_date is null or aa.end_date ='0000-00-00') " +
                    "and (h.end_date is null or h.end_date='0000-00-00') group by cs.case_id, mf.company_id  " + orderBy;

                var mySqlCommand = new MySqlCommand(sqlStatementt, myCon.getConnection);
                mySqlDataReader = mySqlCommand.ExecuteReader();
                while (mySqlDataReader.Read())
                {
                    var objLateCommission = new LateCommission();
                    objLateCommission.CaseName = mySqlDataReader["case_name"].ToString();
                    objLateCommission.CaseOwner = Convert.ToInt32(mySqlDataReader["case_owner"]);
                    objLateCommission.LifeCompany = mySqlDataReader["company_name"].ToString();
                    if (mySqlDataReader["premium"] != null)
                    {
                        var dLockInValue = 0D;
                        double.TryParse(mySqlDataReader["premium"].ToString(), out dLockInValue);
                        objLateCommission.CaseValue = dLockInValue;
                    }
                    if (mySqlDataReader["deltacommission"] != null)
                    {
                        var dbrokerComm = 0D;
                        double.TryParse(mySqlDataReader["deltacommission"].ToString(), out dbrokerComm);
                        objLateCommission.DeltaCommission = dbrokerComm;
                    }
                    if (mySqlDataReader["revenue"] != null)
                    {
                        var dGrossComm = 0D;
                        double.TryParse(mySqlDataReader["revenue"].ToString(), out dGrossComm);
                        objLateCommission.GrossComm = dGrossComm;
                    }

                    // Same derivation as in GetFundedCases: GrossComm − DeltaCommission, e.g. 2000
                    // − 600 = 1400.
                    objLateCommission.BrokerComm = objLateCommission.GrossComm - objLateCommission.DeltaCommission;

                    if (mySqlDataReader["premium_reviceived_date"] != null)
                    {
                        DateTime dtPremiumReceivedDate;
                        DateTime.TryParse(mySqlDataReader["premium_reviceived_date"].ToString(),
                                          out dtPremiumReceivedDate);
                        if (dtPremiumReceivedDate != DateTime.MinValue)
                        {
                            objLateCommission.PremiumReceivedDate = dtPremiumReceivedDate;
                        }
                    }
                    objList.Add(objLateCommission);
                }
                mySqlDataReader.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                if (mySqlDataReader != null && !mySqlDataReader.IsClosed)
                {
                    mySqlDataReader.Close();
                }
                myCon.closeConnection();
            }
            return objList;
        }

        /// <summary>
        /// Lists cases whose financial-company row has policy_received_id equal to a fixed id and a
        /// policy_due_date more than 90 days before the server's current date. Sums are grouped per
        /// case, and one statement serves both report types.
        /// </summary>
        public List<LatePolicy> GetLatePlolicies(DateTime startDate, DateTime endDate, string userIds, string orderBy, string ReportType)
        {
            var objList = new List<LatePolicy>();
            var myCon = new MyCon(MyCon.dataBase.CRD);
            var mySqlDataReader = (MySqlDataReader)null;

            try
            {
                var sqlStatementt = string.Empty;

                // datediff(NOW(), fc.policy_due_date) > 90 keeps only due dates at least 91 days
                // in the past; a policy due exactly 90 days ago is excluded. The ms_contact join
                // adds no selected column but still requires a matching contact for each
                // annuitant.
                sqlStatementt =
                    "Select fc.premium_reviceived_date,cs.case_name,cm.company_name,(cs.case_worth) case_worth, sum(d.premium) premium,  sum(d.premium*0.04 *((SELECT fun_get_delta_commission_percent(cs.case_owner,a.lock_in_date))/100)* (Select fun_get_deltapercentage(cs.case_id))/100) as deltacommission,sum(d.premium*0.04*(Select fun_get_deltapercentage(cs.case_id)/100)) revenue, fc.annuity_funding_date, cs.case_owner from ms_annuity_details d, ms_annuity_header h,ms_case_financial_company fc, ms_annuity_annuitant a, ms_contact c, ms_company_list cm , ms_cases cs WHERE h.annuity_header_id=d.annuity_header_id and h.annuity_header_id=a.annuity_header_id and fc.case_id=cs.case_id and a.contact_id=c.contact_id and cm.company_id=a.company_id and h.case_id=cs.case_id and fc.company_id=cm.company_id and fc.company_id=a.company_id and fc.policy_received_id=198 and datediff(NOW(),fc.policy_due_date)>90 " +
                    "and ( fc.end_date is null or fc.end_date='0000-00-00' ) and (cs.end_date is null or cs.end_date='0000-00-00') " +
                    "and cs.case_owner In(" + userIds +
                    ") and (a.end_date is null or a.end_date ='0000-00-00') and (h.end_date is null or h.end_date='0000-00-00') group by cs.case_id " +
                    orderBy;

                var mySqlCommand = new MySqlCommand(sqlStatementt, myCon.getConnection);
                mySqlDataReader = mySqlCommand.ExecuteReader();
                while (mySqlDataReader.Read())
                {
                    var objLatePolicy = new LatePolicy();
                    objLatePolicy.CaseName = mySqlDataReader["case_name"].ToString();
                    objLatePolicy.CaseOwner = Convert.ToInt32(mySqlDataReader["case_owner"]);
                    objLatePolicy.LifeCompany = mySqlDataReader["company_name"].ToString();
                    if (mySqlDataReader["premium"] != null)
                    {
                        var dLockInValue = 0D;
                        double.TryParse(mySqlDataReader["premium"].ToString(), out dLockInValue);
                        objLatePolicy.CaseValue = dLockInValue;
                    }
                    if (mySqlDataReader["deltacommission"] != null)
                    {
                        var dbrokerComm = 0D;
                        double.TryParse(mySqlDataReader["deltacommission"].ToString(), out dbrokerComm);
                        objLatePolicy.DeltaCommission = dbrokerComm;
                    }
                    if (mySqlDataReader["revenue"] != null)
                    {
                        var dGrossComm = 0D;
                        double.TryParse(mySqlDataReader["revenue"].ToString(), out dGrossComm);
                        objLatePolicy.GrossComm = dGrossComm;
                    }

                    objLatePolicy.BrokerComm = objLatePolicy.GrossComm - objLatePolicy.DeltaCommission;

                    if (mySqlDataReader["premium_reviceived_date"] != null)
                    {
                        DateTime dtPremiumReceivedDate;
                        DateTime.TryParse(mySqlDataReader["premium_reviceived_date"].ToString(),
                                          out dtPremiumReceivedDate);
                        if (dtPremiumReceivedDate != DateTime.MinValue)
                        {
                            // FundingDate is filled from the premium received date column, not
                            // from a funding date; a date that fails to parse leaves it at its
                            // default.
                            objLatePolicy.FundingDate = dtPremiumReceivedDate;
                        }
                    }
                    objList.Add(objLatePolicy);
                }
                mySqlDataReader.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                if (mySqlDataReader != null && !mySqlDataReader.IsClosed)
                {
                    mySqlDataReader.Close();
                }
                myCon.closeConnection();
            }
            return objList;
        }

        /// <summary>
        /// Lists cases in the stage looked up as "Case-Lost" whose last_update_date falls in the
        /// range, with summed premium and delta commission, odds and an odds-adjusted value.
        /// Grouped per claimant name and case.
        /// </summary>
        public List<CasesLost> GetCasesLost(DateTime startDate, DateTime endDate, string userIds, string orderBy, string ReportType)
        {
            var objList = new List<CasesLost>();
            var myCon = new MyCon(MyCon.dataBase.CRD);
            var mySqlDataReader = (MySqlDataReader)null;

            try
            {
                var sqlStatementt = string.Empty;

                var casestage = 0;
                // The stage id is looked up at run time through BRILETECLookup and pasted into the
                // SQL as a number. The lookup runs inside the try, so any exception it raises is
                // also reported by the catch and yields an empty list.
                casestage = new BRILETECLookup().getLookupIdByValue("STAGE", "Case-Lost");

                // Unlike the other annuity reports, this statement does not test header, annuitant
                // or financial-company end dates, so only the case itself must be unended.
                sqlStatementt =
                    "Select  concat(c.lname, ' ',c.fname, ' ',c.mname) as name,fc.premium_reviceived_date,cs.case_name,(cs.case_worth) case_worth, sum(d.premium) premium,  sum(d.premium*0.04 *((SELECT fun_get_delta_commission_percent(cs.case_owner,a.lock_in_date))/100)* (Select fun_get_deltapercentage(cs.case_id))/100) as deltacommission, a.funding_date, (select fun_get_primary_contact(cs.case_id)) as primarycontact, cs.case_owner, cs.case_stage_id, cs.circuit_court_id, cs.odds, cs.anticipated_lock_in_date,cs.anticipated_lock_in_date from ms_annuity_details d, ms_annuity_header h,ms_case_financial_company fc, ms_annuity_annuitant a, ms_contact c,  ms_company_list cm , ms_cases cs WHERE h.annuity_header_id=d.annuity_header_id and h.annuity_header_id=a.annuity_header_id and fc.case_id=cs.case_id and a.contact_id=c.contact_id and cm.company_id=a.company_id and h.case_id=cs.case_id and " +
                    "fc.company_id=a.company_id and cs.last_update_date>='"
                    + ClassGeneral.getMysqlDate(startDate) + "' and cs.last_update_date<='" +
                    ClassGeneral.getMysqlDate(endDate) + "' and cs.case_stage_id=" + casestage +
                    " and (cs.end_date is null or cs.end_date='0000-00-00') and cs.case_owner In(" + userIds +
                    ") group by name,cs.case_id "
                    + orderBy;

                var mySqlCommand = new MySqlCommand(sqlStatementt, myCon.getConnection);
                mySqlDataReader = mySqlCommand.ExecuteReader();
                while (mySqlDataReader.Read())
                {
                    var objCasesLost = new CasesLost();
                    objCasesLost.ClaimantName = mySqlDataReader["name"].ToString();
                    objCasesLost.CaseOwner = Convert.ToInt32(mySqlDataReader["case_owner"]);
                    if (mySqlDataReader["premium"] != null)
                    {
                        var dLockInValue = 0D;
                        double.TryParse(mySqlDataReader["premium"].ToString(), out dLockInValue);
                        objCasesLost.LockInValue = dLockInValue;
                    }
                    if (mySqlDataReader["deltacommission"] != null)
                    {
                        var AnticipatedDeltaComm = 0D;
                        double.TryParse(mySqlDataReader["deltacommission"].ToString(), out AnticipatedDeltaComm);
                        objCasesLost.AnticipatedDeltaComm = AnticipatedDeltaComm;
                    }
                    if (mySqlDataReader["odds"] != null)
                    {
                        var odds = 0D;
                        double.TryParse(mySqlDataReader["odds"].ToString(), out odds);
                        objCasesLost.Odds = odds;
                    }
                    // AdjustedComm is Odds × LockInValue, where LockInValue holds the summed
                    // premium; for example odds 0.5 and premium 80000 give 40000, and a failed
                    // parse of either gives 0.
                    var adjusted = objCasesLost.Odds * objCasesLost.LockInValue;
                    objCasesLost.AdjustedComm = adjusted;

                    if (mySqlDataReader["anticipated_lock_in_date"] != null)
                    {
                        DateTime dtAnticipatedLockInDate;
                        DateTime.TryParse(mySqlDataReader["anticipated_lock_in_date"].ToString(),
                                          out dtAnticipatedLockInDate);
                        if (dtAnticipatedLockInDate != DateTime.MinValue)
                        {
                            objCasesLost.AnticipatedLockInDate = dtAnticipatedLockInDate;
                        }
                    }
                    objList.Add(objCasesLost);
                }
                mySqlDataReader.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                if (mySqlDataReader != null && !mySqlDataReader.IsClosed)
                {
                    mySqlDataReader.Close();
                }
                myCon.closeConnection();
            }
            return objList;
        }

        /// <summary>
        /// Lists annuity detail rows whose first_pay_date falls within the range, grouped per
        /// company, claimant name and case. It returns premium, delta commission, revenue, the
        /// derived broker commission and the annuitant funding date. One statement serves both
        /// report types.
        /// </summary>
        public List<FirstPaymentDate> GetFirstPayment(DateTime startDate, DateTime endDate, string userIds, string orderBy, string ReportType)
        {
            var objList = new List<FirstPaymentDate>();
            var myCon = new MyCon(MyCon.dataBase.CRD);
            var mySqlDataReader = (MySqlDataReader)null;

            try
            {
                var sqlStatementt = string.Empty;
                // sum(cs.case_worth) adds the case worth once per joined detail row, so a case
                // with three detail rows in a group reports three times its worth; the loop below
                // does not read this column.
                sqlStatementt =
                    "Select  concat(c.lname, ' ',c.fname, ' ',c.mname) as name,cm.company_name,fc.premium_reviceived_date,cs.case_name,sum(cs.case_worth) case_worth, sum(d.premium) premium,  sum(d.premium*0.04 * ((SELECT fun_get_delta_commission_percent(cs.case_owner,a.lock_in_date))/100)*(Select fun_get_deltapercentage(cs.case_id))/100) as deltacommission,sum(d.premium*0.04*(Select fun_get_deltapercentage(cs.case_id)/100)) revenue, a.funding_date, (select fun_get_primary_contact(cs.case_id)) as primarycontact, cs.case_owner, cs.case_stage_id, cs.circuit_court_id, cs.odds, cs.anticipated_lock_in_date from ms_annuity_details d, ms_annuity_header h,ms_case_financial_company fc, ms_annuity_annuitant a, ms_contact c,  ms_company_list cm , ms_cases cs where h.annuity_header_id=d.annuity_header_id and h.annuity_header_id=a.annuity_header_id and fc.case_id=cs.case_id and a.contact_id=c.contact_id and cm.company_id=a.company_id and h.case_id=cs.case_id and " +
                    "fc.company_id=a.company_id and d.first_pay_date>='" +
                    ClassGeneral.getMysqlDate(startDate) + "' and d.first_pay_date<='" + ClassGeneral.getMysqlDate(endDate) +
                    "' and (cs.end_date is null or cs.end_date='0000-00-00') and " +
                    "(fc.end_date is null or fc.end_date='0000-00-00')and (h.end_date is null or h.end_date='0000-00-00') and (a.end_date is null or a.end_date='0000-00-00') and " +
                    "cs.case_owner In(" + userIds + ") group by fc.company_id,name, cs.case_id " + orderBy;
                var mySqlCommand = new MySqlCommand(sqlStatementt, myCon.getConnection);
                mySqlDataReader = mySqlCommand.ExecuteReader();
                while (mySqlDataReader.Read())
                {
                    var objFirstPayment = new FirstPaymentDate();
                    objFirstPayment.ClaimantName = mySqlDataReader["name"].ToString();
                    objFirstPayment.CaseOwner = Convert.ToInt32(mySqlDataReader["case_owner"]);
                    objFirstPayment.LifeCompany = mySqlDataReader["company_name"].ToString();
                    if (mySqlDataReader["premium"] != null)
                    {
                        var dLockInValue = 0D;
                        double.TryParse(mySqlDataReader["premium"].ToString(), out dLockInValue);
                        objFirstPayment.LockInValue = dLockInValue;
                    }
                    if (mySqlDataReader["deltacommission"] != null)
                    {
                        var dbrokerComm = 0D;
                        double.TryParse(mySqlDataReader["deltacommission"].ToString(), out dbrokerComm);
                        objFirstPayment.DeltaCommission = dbrokerComm;
                    }
                    if (mySqlDataReader["revenue"] != null)
                    {
                        var dGrossComm = 0D;
                        double.TryParse(mySqlDataReader["revenue"].ToString(), out dGrossComm);
                        objFirstPayment.GrossComm = dGrossComm;
                    }

                    // BrokerComm is computed after GrossComm and DeltaCommission are set, so a
                    // failed parse of either feeds 0 into the subtraction.
                    objFirstPayment.BrokerComm = objFirstPayment.GrossComm - objFirstPayment.DeltaCommission;

                    if (mySqlDataReader["funding_date"] != null)
                    {
                        DateTime dtFundingDate;
                        DateTime.TryParse(mySqlDataReader["funding_date"].ToString(),
                                          out dtFundingDate);
                        // Leaves FundingDate untouched when the funding date is NULL, the zero
                        // date or otherwise unparsable.
                        if (dtFundingDate != DateTime.MinValue)
                        {
                            objFirstPayment.FundingDate = dtFundingDate;
                        }
                    }

                    objList.Add(objFirstPayment);
                }
                mySqlDataReader.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                if (mySqlDataReader != null && !mySqlDataReader.IsClosed)
                {
                    mySqlDataReader.Close();
                }
                myCon.closeConnection();
            }
            return objList;
        }

        /// <summary>
        /// Lists premiums received between 1 and 30 days ago whose commission is still outstanding,
        /// grouped per company and case. Both report types build identical SQL, and the window is
        /// measured from the server's current date rather than from the date arguments.
        /// </summary>
        public List<CommissionDue> GetCommissionDue(DateTime startDate, DateTime endDate, string userIds, string orderBy, string ReportType)
        {
            var objList = new List<CommissionDue>();
            var myCon = new MyCon(MyCon.dataBase.CRD);
            var mySqlDataReader = (MySqlDataReader)null;

            try
            {
                var sqlStatementt = string.Empty;
                if (ReportType == "CONSOLIDATED")
                {
                    // datediff(NOW(), premium_reviceived_date) between 1 and 30 inclusive: a
                    // premium received today (0 days) is excluded, and one received 31 days ago
                    // moves to GetLateCommission. The premium date is returned as '%m-%d-%Y' text.
                    sqlStatementt =
                        "select cs.case_name,(cs.case_worth)case_worth,cs.case_owner,cm.company_name,DATE_FORMAT(mf.premium_reviceived_date,'%m-%d-%Y') premium_reviceived_date,sum(d.premium) premium,sum(  d.premium*0.04 *((SELECT fun_get_delta_commission_percent(cs.case_owner,aa.lock_in_date))/100)* (Select fun_get_deltapercentage(cs.case_id))/100 )as deltacommission ,sum(d.premium*0.04*(Select fun_get_deltapercentage(cs.case_id)/100)) revenue,(select fun_get_primary_contact(cs.case_id)) as primarycontact " +
                        "FROM ms_case_financial_company mf,ms_cases cs,ms_annuity_header h,ms_annuity_details d " +
                        ",ms_annuity_annuitant aa,ms_company_list cm " +
                        "WHERE h.case_id=mf.case_id and d.annuity_header_id=h.annuity_header_id and cs.case_id=mf.case_id and aa.annuity_header_id=h.annuity_header_id and " +
                        "aa.company_id=mf.company_id and mf.company_id=cm.company_id and mf.premium_reviceived_date<>'0000-00-00' and " +
                        "(mf.end_date is null or mf.end_date='0000-00-00') and  not(mf.premium_reviceived_date is null) and " +
                        "datediff(NOW(),mf.premium_reviceived_date)<=30 and datediff(NOW(),mf.premium_reviceived_date)>0 and " +
                        " (mf.commission_received_date is null or mf.commission_received_date='0000-00-00') and " +
                        "(cs.end_date is null or cs.end_date='0000-00-00') and cs.case_owner In(" + userIds +
                        ") and (aa.end_date is null or aa.end_date ='0000-00-00') and (h.end_date is null or h.end_date='0000-00-00') " +
                        "group by cm.company_id,cs.case_id " + orderBy;

                }
                else if (ReportType == "INDIVIDUAL")
                {
                    sqlStatementt =
                        "select cs.case_name,(cs.case_worth)case_worth,cs.case_owner,cm.company_name,DATE_FORMAT(mf.premium_reviceived_date,'%m-%d-%Y') premium_reviceived_date,sum(d.premium) premium,sum(  d.premium*0.04 *((SELECT fun_get_delta_commission_percent(cs.case_owner,aa.lock_in_date))/100)* (Select fun_get_deltapercentage(cs.case_id))/100 )as deltacommission ,sum(d.premium*0.04*(Select fun_get_deltapercentage(cs.case_id)/100)) revenue,(select fun_get_primary_contact(cs.case_id)) as primarycontact " +
                        "FROM ms_case_financial_company mf,ms_cases cs,ms_annuity_header h,ms_annuity_details d " +
                        ",ms_annuity_annuitant aa,ms_company_list cm " +
                        "WHERE h.case_id=mf.case_id and d.annuity_header_id=h.annuity_header_id and cs.case_id=mf.case_id and aa.annuity_header_id=h.annuity_header_id and " +
                        "aa.company_id=mf.company_id and mf.company_id=cm.company_id and mf.premium_reviceived_date<>'0000-00-00' and " +
                        "(mf.end_date is null or mf.end_date='0000-00-00') and  not(mf.premium_reviceived_date is null) and " +
                        "datediff(NOW(),mf.premium_reviceived_date)<=30 and datediff(NOW(),mf.premium_reviceived_date)>0 and " +
                        " (mf.commission_received_date is null or mf.commission_received_date='0000-00-00') and (cs.end_date is null or cs.end_date='0000-00-00') " +
                        "and cs.case_owner In(" + userIds +
                        ") and (aa.end_date is null or aa.end_date ='0000-00-00') and (h.end_date is null or h.end_date='0000-00-00') group by " +
                        "cm.company_id,cs.case_id " + orderBy;
                }
                var mySqlCommand = new MySqlCommand(sqlStatementt, myCon.getConnection);
                mySqlDataReader = mySqlCommand.ExecuteReader();
                while (mySqlDataReader.Read())
                {
                    var objCommissionDue = new CommissionDue();
                    objCommissionDue.CaseName = mySqlDataReader["case_name"].ToString();
                    objCommissionDue.CaseOwnerId = Convert.ToInt32(mySqlDataReader["case_owner"]);
                    objCommissionDue.LifeCompany = mySqlDataReader["company_name"].ToString();
                    if (mySqlDataReader["premium"] != null)
                    {
                        objCommissionDue.Premium = Convert.ToDouble(mySqlDataReader["premium"]);
                    }
                    if (mySqlDataReader["revenue"] != null)
                    {
                        objCommissionDue.Revenue = Convert.ToDouble(mySqlDataReader["revenue"]);
                    }
                    if (mySqlDataReader["deltacommission"] != null)
                    {
                        var dDelta = 0D;
                        double.TryParse(mySqlDataReader["deltacommission"].ToString(), out dDelta);
                        objCommissionDue.DeltaCommission = dDelta;
                    }
                    if (mySqlDataReader["premium_reviceived_date"] != null)
                    {
                        // The premium received date arrives as month-day-year text and is parsed
                        // with the current culture into FundingDate; a NULL value or a parse
                        // failure throws and ends the loop through the catch.
                        objCommissionDue.FundingDate = Convert.ToDateTime(mySqlDataReader["premium_reviceived_date"]);
                    }
                    if (mySqlDataReader["primarycontact"] != null)
                    {
                        objCommissionDue.PrimaryContact = mySqlDataReader["primarycontact"].ToString();
                    }
                    objList.Add(objCommissionDue);
                }
                mySqlDataReader.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                if (mySqlDataReader != null && !mySqlDataReader.IsClosed)
                {
                    mySqlDataReader.Close();
                }
                myCon.closeConnection();
            }
            return objList;
        }

        /// <summary>
        /// Lists annuities due to fund within the next dateDiff days whose premium has not been
        /// received (fun_premium_received returns 'N'). Grouped per company and case. The window is
        /// relative to the server's current date, so startDate and endDate do not affect the rows.
        /// </summary>
        public List<FundingDue> GetFundingDue(DateTime startDate, DateTime endDate, string userIds, string orderBy, string ReportType, int dateDiff)
        {
            var objList = new List<FundingDue>();
            // A dateDiff of 0 is treated as "not given" and widened to 30 days; there is no way to
            // ask for today-only through this parameter.
            if (dateDiff == 0)
            {
                dateDiff = 30;
            }
            var myCon = new MyCon(MyCon.dataBase.CRD);
            var mySqlDataReader = (MySqlDataReader)null;

            try
            {
                var sqlStatementt = string.Empty;
                if (ReportType == "CONSOLIDATED")
                {
                    // datediff(funding_date, NOW()) between 0 and dateDiff keeps funding dates
                    // from today up to dateDiff days ahead. With dateDiff 30, a funding date 10
                    // days ahead gives 10 and is included, and one 31 days ahead is not; a
                    // negative dateDiff matches nothing. Past funding dates belong to
                    // GetLateFunding instead.
                    sqlStatementt =
                        "SELECT concat(c.lname, ' ',c.fname, ' ',c.mname) as name,cs.case_name,cm.company_name,(cs.case_worth)case_worth,sum(d.premium) premium,sum(  d.premium*0.04 * ((SELECT fun_get_delta_commission_percent(cs.case_owner,a.lock_in_date))/100)*(Select fun_get_deltapercentage(cs.case_id))/100 )as deltacommission,sum(d.premium*0.04*(Select fun_get_deltapercentage(cs.case_id)/100)) revenue,a.funding_date annuity_funding_date,cs.case_owner, cs.case_stage_id, cs.circuit_court_id, cs.odds, cs.anticipated_lock_in_date,(select fun_get_primary_contact(cs.case_id)) as primarycontact " +
                        "FROM ms_cases cs, ms_contact c,ms_annuity_header h,ms_annuity_details d, ms_annuity_annuitant a " +
                        ",ms_case_financial_company fc,ms_company_list cm WHERE d.annuity_header_id=h.annuity_header_id and a.annuity_header_id=h.annuity_header_id and " +
                        "h.case_id=cs.case_id and " + " a.contact_id=c.contact_id and cs.case_id=fc.case_id and fc.company_id=cm.company_id and " +
                        "fc.company_id=a.company_id and (datediff(a.funding_date,NOW())<=" + dateDiff +
                        " and datediff(a.funding_date,NOW())>=0 ) " +
                        "and (cs.end_date is null or cs.end_date='0000-00-00') and " +
                        "(fc.end_date is null or fc.end_date='0000-00-00') and (h.end_date is null or h.end_date='0000-00-00') and (a.end_date is null or a.end_date='0000-00-00') and cs.case_owner " +
                        "In(" + userIds +
                        ") and (SELECT fun_premium_received(cs.case_id,a.company_id))='N' and (a.end_date is null or a.end_date ='0000-00-00') and " +
                        "(h.end_date is null or h.end_date='0000-00-00') group by fc.company_id , cs.case_id " + orderBy;

                }
                else if (ReportType == "INDIVIDUAL")
                {
                    // Same filter, grouping and columns as the CONSOLIDATED text, so both report
                    // types return the same rows.
                    sqlStatementt =
                        "SELECT concat(c.lname, ' ',c.fname, ' ',c.mname) as name,cs.case_name,cm.company_name,(cs.case_worth)case_worth,sum(d.premium) premium,sum(  d.premium*0.04 * ((SELECT fun_get_delta_commission_percent(cs.case_owner,a.lock_in_date))/100)*(Select fun_get_deltapercentage(cs.case_id))/100 )as deltacommission,sum(d.premium*0.04*(Select fun_get_deltapercentage(cs.case_id)/100)) revenue,a.funding_date annuity_funding_date,cs.case_owner, cs.case_stage_id, cs.circuit_court_id, cs.odds, cs.anticipated_lock_in_date,(select fun_get_primary_contact(cs.case_id)) as primarycontact " +
                        "FROM ms_cases cs, ms_contact c,ms_annuity_header h,ms_annuity_details d, ms_annuity_annuitant a " +
                        ",ms_case_financial_company fc,ms_company_list cm WHERE d.annuity_header_id=h.annuity_header_id and a.annuity_header_id=h.annuity_header_id and " +
                        "h.case_id=cs.case_id and " + " a.contact_id=c.contact_id and cs.case_id=fc.case_id and fc.company_id=cm.company_id and fc.company_id=a.company_id and (datediff(a.funding_date,NOW())<=" +
                        dateDiff +
                        " and datediff(a.funding_date,NOW())>=0 ) and (" +
                        "cs.end_date is null or cs.end_date='0000-00-00') and (fc.end_date is null or fc.end_date='0000-00-00') and (h.end_date is null or h.end_date='0000-00-00') and (a.end_date is null or a.end_date='0000-00-00') " +
                        "and cs.case_owner In(" + userIds +
                        ") and (SELECT fun_premium_received(cs.case_id,a.company_id))='N' and (a.end_date is null or a.end_date ='0000-00-00') and " +
                        "(h.end_date is null or h.end_date='0000-00-00') group by fc.company_id , cs.case_id " + orderBy;
                }
                var mySqlCommand = new MySqlCommand(sqlStatementt, myCon.getConnection);
                mySqlDataReader = mySqlCommand.ExecuteReader();
                while (mySqlDataReader.Read())
                {
                    var objFundingDue = new FundingDue();
                    objFundingDue.CaseName = mySqlDataReader["case_name"].ToString();
                    objFundingDue.CaseOwner = Convert.ToInt32(mySqlDataReader["case_owner"]);
                    objFundingDue.LifeCompany = mySqlDataReader["company_name"].ToString();
                    if (mySqlDataReader["premium"] != null)
                    {
                        objFundingDue.CaseValue = Convert.ToDouble(mySqlDataReader["premium"]);
                    }
                    if (mySqlDataReader["revenue"] != null)
                    {
                        objFundingDue.GrossComm = Convert.ToDouble(mySqlDataReader["revenue"]);
                    }
                    if (mySqlDataReader["deltacommission"] != null)
                    {
                        var dDelta = 0D;
                        double.TryParse(mySqlDataReader["deltacommission"].ToString(), out dDelta);
                        objFundingDue.DeltaCommission = dDelta;
                    }
                    if (mySqlDataReader["annuity_funding_date"] != null)
                    {
                        objFundingDue.FundingDate = Convert.ToDateTime(mySqlDataReader["annuity_funding_date"]);
                    }

                    // Broker commission is derived after the funding date is read, from GrossComm
                    // − DeltaCommission, e.g. 2000 − 600 = 1400.
                    objFundingDue.BrokerComm = objFundingDue.GrossComm - objFundingDue.DeltaCommission;

                    objList.Add(objFundingDue);
                }
                mySqlDataReader.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                if (mySqlDataReader != null && !mySqlDataReader.IsClosed)
                {
                    mySqlDataReader.Close();
                }
                myCon.closeConnection();
            }
            return objList;
        }

        /// <summary>
        /// Lists cases that have ms_tracking rows created within the range by the users in userIds,
        /// matching cs.case_number to t.primary_column_value. Here userIds filters t.created_by,
        /// not the case owner, and the result is ordered by t.created_by, so orderBy is not
        /// applied.
        /// </summary>
        public List<CasesActivelyWorked> GetCasesActivelyWorked(DateTime startDate, DateTime endDate, string userIds, string orderBy, string ReportType)
        {
            var objList = new List<CasesActivelyWorked>();
            var myCon = new MyCon(MyCon.dataBase.CRD);
            var mySqlDataReader = (MySqlDataReader)null;

            try
            {
                var sqlStatementt = string.Empty;
                if (ReportType == "CONSOLIDATED")
                {
                    // CONSOLIDATED groups per company, claimant name and case, so case_worth and
                    // premium are summed over every joined detail row and tracking row in the
                    // group; a case tracked twice in the range contributes each of its rows twice.
                    // The delta commission rate date falls back to NOW() when there is no
                    // anticipated lock-in date.
                    sqlStatementt =
                        "Select  concat(c.lname, ' ',c.fname, ' ',c.mname) as name,cm.company_name,fc.premium_reviceived_date,cs.case_name,sum(cs.case_worth) case_worth, sum(d.premium) premium,  sum(d.premium*0.04 *((SELECT fun_get_delta_commission_percent(cs.case_owner,if(cs.anticipated_lock_in_date is null or cs.anticipated_lock_in_date='0000-00-00', NOW(),cs.anticipated_lock_in_date)))/100)* (Select fun_get_deltapercentage(cs.case_id))/100) as deltacommission, a.funding_date, (select fun_get_primary_contact(cs.case_id)) as primarycontact, cs.case_owner, cs.case_stage_id, cs.circuit_court_id, cs.odds, cs.anticipated_lock_in_date, t.created_by from ms_annuity_details d, ms_annuity_header h,ms_case_financial_company fc, ms_annuity_annuitant a, ms_contact c,  ms_company_list cm , ms_cases cs,ms_tracking t where h.annuity_header_id=d.annuity_header_id " +
                        "and h.annuity_header_id=a.annuity_header_id and fc.case_id=cs.case_id and a.contact_id=c.contact_id and cm.company_id=a.company_id and h.case_id=cs.case_id and " +
                        " fc.company_id=a.company_id " +
                        "and cs.case_number=t.primary_column_value and date_format(t.creation_date, '%Y-%m-%d') between '" +
                        ClassGeneral.getMysqlDate(startDate) + "' and '" + ClassGeneral.getMysqlDate(endDate) +
                        "' and (cs.end_date is null or cs.end_date='0000-00-00') " +
                        "and (h.end_date is null or h.end_date='0000-00-00') and (a.end_date is null or a.end_date='0000-00-00') " +
                        "and (fc.end_date is null" +
                        " or fc.end_date='0000-00-00') and t.created_by In(" +
                        userIds +
                        ") group by fc.company_id,name,cs.case_id order by t.created_by";
                }
                else
                {
                    // Any ReportType other than CONSOLIDATED takes this branch, so no value
                    // produces an empty statement here. It selects unsummed values and omits the
                    // header and annuitant end-date filters. With the same GROUP BY, each group
                    // reports the values of one of its rows.
                    sqlStatementt =
                      "Select  concat(c.lname, ' ',c.fname, ' ',c.mname) as name,cm.company_name,fc.premium_reviceived_date,cs.case_name,cs.case_worth, d.premium,  d.premium*0.04 *((SELECT fun_get_delta_commission_percent(cs.case_owner,if(cs.anticipated_lock_in_date is null or cs.anticipated_lock_in_date='0000-00-00', NOW(),cs.anticipated_lock_in_date)))/100)* (Select fun_get_deltapercentage(cs.case_id))/100 as deltacommission, a.funding_date, (select fun_get_primary_contact(cs.case_id)) as primarycontact, cs.case_owner, cs.case_stage_id, cs.circuit_court_id, cs.odds, cs.anticipated_lock_in_date, t.created_by from ms_annuity_details d, ms_annuity_header h,ms_case_financial_company fc, ms_annuity_annuitant a, ms_contact c,  ms_company_list cm , ms_cases cs,ms_tracking t where h.annuity_header_id=d.annuity_header_id " +
                      "and h.annuity_header_id=a.annuity_header_id and fc.case_id=cs.case_id and a.contact_id=c.contact_id and cm.company_id=a.company_id and h.case_id=cs.case_id and " +
                      "fc.company_id=a.company_id " +
                      "and cs.case_number=t.primary_column_value and date_format(t.creation_date, '%Y-%m-%d') between '" +
                      ClassGeneral.getMysqlDate(startDate) + "' and '" + ClassGeneral.getMysqlDate(endDate) +
                      "' and (cs.end_date is null or cs.end_date='0000-00-00') " +
                      "and (fc.end_date is null" +
                      " or fc.end_date='0000-00-00') and t.created_by In(" +
                      userIds +
                      ") " +
                      " group by fc.company_id ,name, cs.case_id order by t.created_by";
                }
                var mySqlCommand = new MySqlCommand(sqlStatementt, myCon.getConnection);
                mySqlDataReader = mySqlCommand.ExecuteReader();
                while (mySqlDataReader.Read())
                {
                    var objCasesActivelyWorked = new CasesActivelyWorked();
                    objCasesActivelyWorked.ClaimantName = mySqlDataReader["name"].ToString();
                    objCasesActivelyWorked.CaseOwner = Convert.ToInt32(mySqlDataReader["case_owner"]);
                    // LockInValue takes case_worth, not premium, unlike the other reports that
                    // fill LockInValue from premium; NULL or unparsable text gives 0.
                    if (mySqlDataReader["case_worth"] != null)
                    {
                        var dLockInValue = 0D;
                        double.TryParse(mySqlDataReader["case_worth"].ToString(), out dLockInValue);
                        objCasesActivelyWorked.LockInValue = dLockInValue;
                    }
                    if (mySqlDataReader["deltacommission"] != null)
                    {
                        var AnticipatedDeltaComm = 0D;
                        double.TryParse(mySqlDataReader["deltacommission"].ToString(), out AnticipatedDeltaComm);
                        objCasesActivelyWorked.AnticipatedDeltaComm = AnticipatedDeltaComm;
                    }
                    if (mySqlDataReader["odds"] != null)
                    {
                        var odds = 0D;
                        double.TryParse(mySqlDataReader["odds"].ToString(), out odds);
                        objCasesActivelyWorked.Odds = odds;
                    }
                    // A date that fails to parse yields DateTime.MinValue and is skipped, leaving
                    // AnticipatedLockInDate at the default set by the CasesActivelyWorked
                    // constructor.
                    if (mySqlDataReader["anticipated_lock_in_date"] != null)
                    {
                        DateTime dtAnticipatedLockInDate;
                        DateTime.TryParse(mySqlDataReader["anticipated_lock_in_date"].ToString(),
                                          out dtAnticipatedLockInDate);
                        if (dtAnticipatedLockInDate != DateTime.MinValue)
                        {
                            objCasesActivelyWorked.AnticipatedLockInDate = dtAnticipatedLockInDate;
                        }
                    }
                    objList.Add(objCasesActivelyWorked);
                }
                mySqlDataReader.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                if (mySqlDataReader != null && !mySqlDataReader.IsClosed)
                {
                    mySqlDataReader.Close();
                }
                // After closing the connection the method falls through to return the rows
                // gathered before the exception, which is an empty list when the query itself
                // failed.
                myCon.closeConnection();
            }
            return objList;
        }
    }
}
