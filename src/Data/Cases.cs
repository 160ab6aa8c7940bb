/*
 * Provides the case-related database calls for a WinForms client: searching cases, reading a
 * case's details and contacts, creating and updating case records, linking contacts to cases and
 * deleting cases. Almost every method follows one path: reject empty strings or non-positive ids
 * before touching the database, build a MyCon for the CRD database, run a named stored procedure
 * with named parameters, then close the connection and return. Most calls also send
 * ClassGeneral.userId as a userId parameter. Errors are shown in a MessageBox and turned into
 * null, false, -1 or 0 rather than thrown, so callers must check return values.
 */
using System;
using System.Linq;
using System.Data;
using MySql.Data.MySqlClient;
using System.Windows.Forms;

namespace GALVOMEX.Data
{
    class Cases
    {
        /// <summary>
        /// Returns null, not an empty table, when either argument is empty, so null means no query
        /// ran while an empty DataTable means the search found nothing.
        /// </summary>
        public DataTable searchCases(string searchBy, string searchValue)
        {
            if (searchBy == string.Empty)
                return null;
            if (searchValue==string.Empty)
                return null;
            MyCon mc = new MyCon(MyCon.dataBase.CRD);
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_search_cases", mc.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new MySqlParameter("searchBy", searchBy));
                cmd.Parameters.Add(new MySqlParameter("searchValue", searchValue));

                // Maps the current user's role to the level the procedure expects: AGENT gives
                // LOW, ADMIN gives MEDIUM, and every other role value gives HIGH.
                string userLevel;
                if (ClassGeneral.UnitRole == ClassGeneral.userRoleType.AGENT)
                    userLevel = "LOW";
                else if (ClassGeneral.UnitRole == ClassGeneral.userRoleType.ADMIN)
                    userLevel = "MEDIUM";
                else
                    userLevel = "HIGH";
                cmd.Parameters.Add(new MySqlParameter("userLevel", userLevel));
                cmd.Parameters.Add(new MySqlParameter("userId", ClassGeneral.userId));

                // Fill executes the procedure and copies every row of its result set into dt, so
                // the caller receives a detached table it can bind or read after the connection is
                // closed.
                MySqlDataAdapter da = new MySqlDataAdapter(cmd);
                DataTable dt = new DataTable();
                da.Fill(dt);
                mc.closeConnection();
                return dt;
            }
            catch (Exception ex)
            {
                // The exception text is shown to the user and null is returned, the same value as
                // for empty input, so callers cannot tell a failed query from a rejected argument.
                MessageBox.Show(ex.Message,"ERROR:",MessageBoxButtons.OK,MessageBoxIcon.Error);
                mc.closeConnection();
                return null;
            }
        }

        /// <summary>
        /// Loads one case's basic fields through sp_get_case_basic_info_by_number; ids of zero or
        /// below return null without a query.
        /// </summary>
        public DataTable getCaseBasicInfo(int caseId)
        {
            if (caseId <= 0)
                return null;
            MyCon mc = new MyCon(MyCon.dataBase.CRD);
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_get_case_basic_info_by_number", mc.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                // The adapter keeps a reference to this same command object, so the caseId
                // parameter added on the next line is still sent when Fill runs.
                MySqlDataAdapter da = new MySqlDataAdapter(cmd);
                cmd.Parameters.Add(new MySqlParameter("caseId", caseId));

                DataTable dt = new DataTable();
                da.Fill(dt);
                mc.closeConnection();
                return dt;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                mc.closeConnection();
                return null;
            }
        }

        /// <summary>
        /// Returns the contact rows linked to a case from sp_get_case_contact, null for a
        /// non-positive id or any database error.
        /// </summary>
        public DataTable getCaseContact(int caseId)
        {
            if (caseId <= 0)
                return null;
            MyCon mc = new MyCon(MyCon.dataBase.CRD);
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_get_case_contact", mc.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                MySqlDataAdapter da = new MySqlDataAdapter(cmd);
                cmd.Parameters.Add(new MySqlParameter("caseId", caseId));
                DataTable dt = new DataTable();
                da.Fill(dt);
                mc.closeConnection();
                return dt;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Same flow as getCaseContact but runs sp_get_case_contact_names, giving the caller a
        /// separate result set from the full contact rows.
        /// </summary>
        public DataTable getCaseContactForCombobox(int caseId)
        {
            if (caseId <= 0)
                return null;
            MyCon mc = new MyCon(MyCon.dataBase.CRD);
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_get_case_contact_names", mc.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                MySqlDataAdapter da = new MySqlDataAdapter(cmd);
                cmd.Parameters.Add(new MySqlParameter("caseId", caseId));
                DataTable dt = new DataTable();
                da.Fill(dt);
                mc.closeConnection();
                return dt;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                mc.closeConnection();
                return null;
            }
        }

        /// <summary>
        /// Sets which contact is the case's primary one, and tags the change with the current user
        /// id.
        /// </summary>
        public bool updateCasePrimaryContact(int caseId, int contactId)
        {
            if (caseId <= 0)
                return false;
            if (contactId <= 0)
                return false;
            MyCon mc = new MyCon(MyCon.dataBase.CRD);
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_update_case_primary_contact", mc.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new MySqlParameter("caseId", caseId));
                cmd.Parameters.Add(new MySqlParameter("contactId", contactId));
                cmd.Parameters.Add(new MySqlParameter("userId", ClassGeneral.userId));
                int i = cmd.ExecuteNonQuery();
                mc.closeConnection();
                // Success means ExecuteNonQuery reported exactly one affected row; zero or several
                // rows return false even though no exception occurred.
                return (i == 1);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                mc.closeConnection();
                return false;
            }
        }
        /// <summary>
        /// Writes every editable field of an existing case in one procedure call. Only shortName
        /// and the status, stage, type, source and owner ids are checked; priorityId, caseId, the
        /// odds and all money amounts are passed through as given.
        /// </summary>
        public bool updateCaseInfo(string shortName, string longName, string formalCaseNumber, int statusId, int stageId, int caseTypeId, int caseSourceId, DateTime filingDate,string caseUrl, int caseOwnerid,double oddsPercent, int priorityId,double caseWorth, double structuredAmount, double grossRevenue, DateTime anticipatedLockInDate, double globalSettlementAmount, double postStructureAmount, double postGrossRevenue, int caseId)
        {
            if (shortName == string.Empty)
                return false;
            if (statusId <= 0)
                return false;
            if (stageId <= 0)
                return false;
            if (caseTypeId <= 0)
                return false;
            if (caseSourceId <= 0)
                return false;
            if (caseOwnerid <= 0)
                return false;
            // Convert.ToDateTime on a value that is already a DateTime returns it unchanged, so fd
            // equals filingDate.
            DateTime fd = Convert.ToDateTime(filingDate);

            MyCon mc = new MyCon(MyCon.dataBase.CRD);
            try
            {
                // Parameter names must match the procedure's declared names exactly as spelled,
                // for example fillingDate and expGrossRevenue, or the call fails and this method
                // returns false.
                MySqlCommand cmd = new MySqlCommand("sp_update_case_info", mc.getConnection);  
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new MySqlParameter("caseShortName", shortName));
                cmd.Parameters.Add(new MySqlParameter("caseLongName", longName));
                cmd.Parameters.Add(new MySqlParameter("formalCaseNumber", formalCaseNumber));
                cmd.Parameters.Add(new MySqlParameter("statusId", statusId));
                cmd.Parameters.Add(new MySqlParameter("stageId", stageId));
                cmd.Parameters.Add(new MySqlParameter("caseTypeId", caseTypeId));
                cmd.Parameters.Add(new MySqlParameter("caseSourceId", caseSourceId));
                cmd.Parameters.Add(new MySqlParameter("fillingDate", fd));
                cmd.Parameters.Add(new MySqlParameter("caseUrl", caseUrl));
                cmd.Parameters.Add(new MySqlParameter("caseOwnerId", caseOwnerid));
                cmd.Parameters.Add(new MySqlParameter("oddsPercent", oddsPercent));
                cmd.Parameters.Add(new MySqlParameter("priorityId", priorityId));

                cmd.Parameters.Add(new MySqlParameter("caseWorth", caseWorth));
                cmd.Parameters.Add(new MySqlParameter("structuredAmount", structuredAmount));
                cmd.Parameters.Add(new MySqlParameter("expGrossRevenue", grossRevenue));
                // DateTime.MinValue is the caller's marker for no lock-in date; in that case the
                // string "0000-00-00" is sent instead of a real date. For example, a caller
                // passing default(DateTime) gets the string sent.
                if (anticipatedLockInDate != DateTime.MinValue)
                    cmd.Parameters.Add(new MySqlParameter("anticipatedLockInDate", anticipatedLockInDate));
                else
                    cmd.Parameters.Add(new MySqlParameter("anticipatedLockInDate", "0000-00-00"));
                cmd.Parameters.Add(new MySqlParameter("globalSettlementAmount", globalSettlementAmount));
                cmd.Parameters.Add(new MySqlParameter("postStructureAmount", postStructureAmount));
                cmd.Parameters.Add(new MySqlParameter("postGrossRevenue", postGrossRevenue));

                cmd.Parameters.Add(new MySqlParameter("caseId", caseId));
                cmd.Parameters.Add(new MySqlParameter("userId", ClassGeneral.userId));
               
                int i = cmd.ExecuteNonQuery();
                mc.closeConnection();
                // True only for exactly one affected row, the same rule as the other update
                // methods.
                return (i == 1);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                mc.closeConnection();
                return false;
            }
        }

        /// <summary>
        /// Creates a case and returns the first column of the first row the procedure returns, read
        /// as the new case's id. Failed validation or any exception gives -1. Unlike
        /// updateCaseInfo, it takes no money amounts or lock-in date, but it does take the initial
        /// primaryContactId, which is not checked.
        /// </summary>
        public int insertCaseInfo(string shortName, string longName, string formalCaseNumber, int statusId, int stageId, int caseTypeId, int caseSourceId, DateTime filingDate,string caseUrl,int caseOwnerid,double oddsPercent,int  priorityId, int primaryContactId)
        {
            if (shortName == string.Empty)
                return -1;
            if (statusId <= 0)
                return -1;
            if (stageId <= 0)
                return -1;
            if (caseTypeId <= 0)
                return -1;
            if (caseSourceId <= 0)
                return -1;
            if (caseOwnerid <= 0)
                return -1;
            DateTime fd = Convert.ToDateTime(filingDate); 

            MyCon mc = new MyCon(MyCon.dataBase.CRD);
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_insert_case_info", mc.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new MySqlParameter("caseShortName", shortName));
                cmd.Parameters.Add(new MySqlParameter("caseLongName", longName));
                cmd.Parameters.Add(new MySqlParameter("formalCaseNumber", formalCaseNumber));
                cmd.Parameters.Add(new MySqlParameter("statusId", statusId));
                cmd.Parameters.Add(new MySqlParameter("stageId", stageId));
                cmd.Parameters.Add(new MySqlParameter("caseTypeId", caseTypeId));
                cmd.Parameters.Add(new MySqlParameter("caseSourceId", caseSourceId));
                cmd.Parameters.Add(new MySqlParameter("fillingDate", fd));
                cmd.Parameters.Add(new MySqlParameter("caseUrl", caseUrl));
                cmd.Parameters.Add(new MySqlParameter("caseOwnerId", caseOwnerid));
                cmd.Parameters.Add(new MySqlParameter("oddsPercent", oddsPercent));
                cmd.Parameters.Add(new MySqlParameter("priorityId", priorityId));

                cmd.Parameters.Add(new MySqlParameter("primaryContactId", primaryContactId));
                cmd.Parameters.Add(new MySqlParameter("userId", ClassGeneral.userId));

                // Convert.ToInt32 turns a null scalar, meaning no rows returned, into 0, so 0 is
                // also a possible failure result. A DBNull value throws, is caught, and ends as
                // -1.
                int i = Convert.ToInt32(cmd.ExecuteScalar());
                mc.closeConnection();
                return i;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                mc.closeConnection();
                return -1;
            }
        }

        /// <summary>
        /// Links a contact to a case and records whether it is the primary contact.
        /// </summary>
        public bool insertCaseContact(int caseId,int contactId,bool isPrimary)
        {
            if (caseId <= 0)
                return false;
            if (contactId <= 0)
                return false;
            // The procedure takes the primary flag as a one-letter string, so true becomes "Y" and
            // false becomes "N".
            string primary;
            if (isPrimary)
                primary = "Y";
            else
                primary = "N";

            MyCon mc = new MyCon(MyCon.dataBase.CRD);
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_insert_case_contact", mc.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new MySqlParameter("caseId", caseId));
                cmd.Parameters.Add(new MySqlParameter("contactId", contactId));
                cmd.Parameters.Add(new MySqlParameter("isPrimary", primary));
                cmd.Parameters.Add(new MySqlParameter("userId", ClassGeneral.userId));
                int i = cmd.ExecuteNonQuery();
                mc.closeConnection();
                return (i == 1);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                mc.closeConnection();
                return false;
            }
        }

        /// <summary>
        /// Changes the role a linked contact holds on a case. All three ids must be positive or the
        /// method returns false without calling the database.
        /// </summary>
        public bool upateCaseContactRole(int caseId, int contactId, int roleId)
        {
            if (caseId <= 0)
                return false;
            if (contactId <= 0)
                return false;
            if (roleId <= 0)
                return false;
            MyCon mc = new MyCon(MyCon.dataBase.CRD);

            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_update_case_contact_role", mc.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new MySqlParameter("caseId", caseId));
                cmd.Parameters.Add(new MySqlParameter("contactId", contactId));
                cmd.Parameters.Add(new MySqlParameter("roleId", roleId));
                cmd.Parameters.Add(new MySqlParameter("userId", ClassGeneral.userId));
                int i = cmd.ExecuteNonQuery();
                mc.closeConnection();
                return (i == 1);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                mc.closeConnection();
                return false;
            }
        }

        /// <summary>
        /// Unlinks one contact from a case through sp_delete_case_contact and returns true only
        /// when exactly one row was affected.
        /// </summary>
        public bool removeCaseContact(int caseId, int contactId)
        {
            if (caseId <= 0)
                return false;
            if (contactId <= 0)
                return false;
            MyCon mc = new MyCon(MyCon.dataBase.CRD);

            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_delete_case_contact", mc.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new MySqlParameter("caseId", caseId));
                cmd.Parameters.Add(new MySqlParameter("contactId", contactId));
                cmd.Parameters.Add(new MySqlParameter("userId", ClassGeneral.userId));
                int i = cmd.ExecuteNonQuery();
                mc.closeConnection();
                return (i == 1);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                mc.closeConnection();
                return false;
            }
        }


        /// <summary>
        /// Reads a single case_number value with a plain SQL text command rather than a stored
        /// procedure. Because caseId is an int, the concatenated text holds only digits.
        /// </summary>
        public int getCaseNumberById(int caseId)
        {
            if (caseId <= 0)
                return 0;
            MyCon mc = new MyCon(MyCon.dataBase.CRD);
            try
            {
                MySqlCommand cmd = new MySqlCommand("select case_number from ms_cases where case_id=" + caseId, mc.getConnection);
                int j = 0;
                // Every failure ends as 0. An empty result makes ExecuteScalar return null, so
                // ToString throws and the catch returns 0. A DBNull value becomes an empty string,
                // TryParse fails, and j stays 0. For example, case_id 17 with case_number 2045
                // returns 2045.
                int.TryParse(cmd.ExecuteScalar().ToString(), out j);
                return j;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 0;
                
            }
        }

        /// <summary>
        /// Deletes a case's data through sp_delete_case_data with the current user id. It returns
        /// true only when the procedure reports exactly one affected row, and false for a
        /// non-positive id or any error.
        /// </summary>
        public bool deleteCase(int caseId)
        {
            if (caseId <= 0)
                return false;
            MyCon mc = new MyCon(MyCon.dataBase.CRD);

            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_delete_case_data", mc.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new MySqlParameter("caseId", caseId));
                cmd.Parameters.Add(new MySqlParameter("userId", ClassGeneral.userId));
                int i = cmd.ExecuteNonQuery();
                return (i == 1);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
    }
}
