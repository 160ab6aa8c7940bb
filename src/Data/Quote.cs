/*
 * Wraps stored procedures in one MySQL database for quote processing, so forms can read quote,
 * client, benefit, software, rated-age and report data and insert new quote records. Every method
 * builds its own MyCon for MyCon.dataBase.QT, runs a single procedure, calls closeConnection and
 * returns, so no state is shared between calls. Reads fill and return a DataTable; inserts return
 * a scalar, a -1 sentinel or a bool. Bad input is rejected before any database work. Exceptions
 * are caught, shown to the user in a MessageBox and turned into the method's default result
 * instead of being rethrown.
 */
using System;
using System.Windows.Forms;
using System.Data;
using MySql.Data;
using MySql.Data.MySqlClient;

namespace GALVOMEX.Data
{
    /// <summary>
    /// Stateless wrapper: it has no fields, so one instance can serve any number of calls, and the
    /// methods can run in any order as far as this class is concerned.
    /// </summary>
    class Quote
    {
        #region SELECT

        /// <summary>
        /// Returns the rows of sp_get_quote_list_by_case_num for one case number, or null when the
        /// number is zero.
        /// </summary>
        public DataTable getQuoteDataByCaseNumber(int caseNumber)
        {
            // Only zero is rejected: a negative case number still reaches the procedure. Callers
            // must handle both null and an empty table.
            if (caseNumber == 0)
            {
                return null;
            }
            DataTable table = new DataTable();
            // A new MyCon is created for every call and closed on both the success and the error
            // path, so no connection outlives the method.
            MyCon cn = new MyCon(MyCon.dataBase.QT);
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_get_quote_list_by_case_num", cn.getConnection);
                // With CommandType.StoredProcedure the command text is taken as a procedure name,
                // and the parameters are bound to that procedure's arguments.
                cmd.CommandType = CommandType.StoredProcedure;

                // The parameter name has to match the argument that sp_get_quote_list_by_case_num
                // declares, or the call fails and lands in the catch block.
                cmd.Parameters.Add(new MySqlParameter("caseNumber", caseNumber));

                MySqlDataAdapter da = new MySqlDataAdapter(cmd);
                // The adapter runs the command and adds one DataRow per result row. When no case
                // matches, the table comes back with no rows rather than as null.
                da.Fill(table);
                cn.closeConnection();
            }
            catch (Exception Ex)
            {
                // Errors are reported to the user here and are not rethrown. The caller still gets
                // the table, which may be empty or only partly filled.
                MessageBox.Show("Error! " + Ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                cn.closeConnection();
            }

            // Reached on both success and failure, so a non-null result does not by itself mean
            // the query worked.
            return table;
        }

        /// <summary>
        /// Takes no input and has no guard, so it never returns null: on error the caller gets an
        /// empty table after the MessageBox.
        /// </summary>
        public DataTable getLifeCompanyList()
        {
            DataTable table = new DataTable();
            MyCon cn = new MyCon(MyCon.dataBase.QT);
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_get_life_company_list", cn.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;

                MySqlDataAdapter da = new MySqlDataAdapter(cmd);
                da.Fill(table);
                cn.closeConnection();
            }
            catch (Exception Ex)
            {
                MessageBox.Show("Error! " + Ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                cn.closeConnection();
            }

            return table;
        }

        /// <summary>
        /// Returns the rows of sp_get_lookup_value_by_type for one lookup type, or null for an
        /// empty type.
        /// </summary>
        public DataTable getLookupValuesByType(string lookupType)
        {
            // The check compares with string.Empty only. A null or whitespace-only type goes on to
            // the procedure.
            if (lookupType == string.Empty)
            {
                return null;
            }
            DataTable table = new DataTable();
            MyCon cn = new MyCon(MyCon.dataBase.QT);
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_get_lookup_value_by_type", cn.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.Add(new MySqlParameter("lookupType", lookupType));

                MySqlDataAdapter da = new MySqlDataAdapter(cmd);
                da.Fill(table);
                cn.closeConnection();
            }
            catch (Exception Ex)
            {
                MessageBox.Show("Error! " + Ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                cn.closeConnection();
            }

            return table;
        }

        /// <summary>
        /// Returns the rows sp_get_process_details gives for one process id. The same zero guard,
        /// error handling and return rules apply as in getQuoteDataByCaseNumber.
        /// </summary>
        public DataTable getProcessDetailsById(int processId)
        {
            if (processId == 0)
            {
                return null;
            }
            DataTable table = new DataTable();
            MyCon cn = new MyCon(MyCon.dataBase.QT);
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_get_process_details", cn.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.Add(new MySqlParameter("processId", processId));

                MySqlDataAdapter da = new MySqlDataAdapter(cmd);
                da.Fill(table);
                cn.closeConnection();
            }
            catch (Exception Ex)
            {
                MessageBox.Show("Error! " + Ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                cn.closeConnection();
            }

            return table;
        }

        /// <summary>
        /// Despite the method name, the key passed to sp_get_client_details_by_process_id is a
        /// process id, so this returns every client row the procedure links to that process.
        /// </summary>
        public DataTable getClientDetailsById(int processId)
        {
            if (processId == 0)
            {
                return null;
            }
            DataTable table = new DataTable();
            MyCon cn = new MyCon(MyCon.dataBase.QT);
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_get_client_details_by_process_id", cn.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.Add(new MySqlParameter("processId", processId));

                MySqlDataAdapter da = new MySqlDataAdapter(cmd);
                da.Fill(table);
                cn.closeConnection();
            }
            catch (Exception Ex)
            {
                MessageBox.Show("Error! " + Ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                cn.closeConnection();
            }

            return table;
        }

        /// <summary>
        /// Returns the benefit rows for one process id from sp_get_benefit_details_by_process_id. A
        /// zero id gives null and a failure gives the possibly empty table.
        /// </summary>
        public DataTable getBenefitDetailsById(int processId)
        {
            if (processId == 0)
            {
                return null;
            }
            DataTable table = new DataTable();
            MyCon cn = new MyCon(MyCon.dataBase.QT);
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_get_benefit_details_by_process_id", cn.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.Add(new MySqlParameter("processId", processId));

                MySqlDataAdapter da = new MySqlDataAdapter(cmd);
                da.Fill(table);
                cn.closeConnection();
            }
            catch (Exception Ex)
            {
                MessageBox.Show("Error! " + Ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                cn.closeConnection();
            }

            return table;
        }
        
        /// <summary>
        /// Returns the software rows that sp_get_software_list_by_process_id gives for one process
        /// id. Zero gives null.
        /// </summary>
        public DataTable getSoftwareDetailsById(int processId)
        {
            if (processId == 0)
            {
                return null;
            }
            DataTable table = new DataTable();
            MyCon cn = new MyCon(MyCon.dataBase.QT);
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_get_software_list_by_process_id", cn.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.Add(new MySqlParameter("processId", processId));

                MySqlDataAdapter da = new MySqlDataAdapter(cmd);
                da.Fill(table);
                cn.closeConnection();
            }
            catch (Exception Ex)
            {
                MessageBox.Show("Error! " + Ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                cn.closeConnection();
            }

            return table;
        }
        
        /// <summary>
        /// Looks up rated ages by client id, unlike the process-id lookups above. A zero client id
        /// gives null.
        /// </summary>
        public DataTable getRatedAgeByClientId(int clientId)
        {
            if (clientId == 0)
            {
                return null;
            }
            DataTable table = new DataTable();
            MyCon cn = new MyCon(MyCon.dataBase.QT);
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_get_rated_age_by_client_id", cn.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.Add(new MySqlParameter("clientId", clientId));

                MySqlDataAdapter da = new MySqlDataAdapter(cmd);
                da.Fill(table);
                cn.closeConnection();
            }
            catch (Exception Ex)
            {
                MessageBox.Show("Error! " + Ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                cn.closeConnection();
            }

            return table;
        }

        /// <summary>
        /// Returns the report rows of sp_get_qt_reports for one process id. Zero gives null, and an
        /// error still returns the table after the MessageBox.
        /// </summary>
        public DataTable getReportListByProcessId(int processId)
        {
            if (processId == 0)
            {
                return null;
            }
            DataTable table = new DataTable();
            MyCon cn = new MyCon(MyCon.dataBase.QT);
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_get_qt_reports", cn.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.Add(new MySqlParameter("processID", processId));

                MySqlDataAdapter da = new MySqlDataAdapter(cmd);
                da.Fill(table);
                cn.closeConnection();
            }
            catch (Exception Ex)
            {
                MessageBox.Show("Error! " + Ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                cn.closeConnection();
            }

            return table;
        }

        #endregion SELECT

        #region INSERT

        /// <summary>
        /// Starts a quote process through sp_insert_qt_start_process and returns the first column
        /// of the procedure's first result row as an int, or -1 when validation fails or the call
        /// throws.
        /// </summary>
        public int insertQuote(
            string case_name,
            string case_key,
            int case_number,            
            DateTime quote_date,
            DateTime purchase_date,
            double total_budget,
            bool assignment_fee,
            int userId,
            int reprocessId,
            int brokerId
            )
        {
            // The checks run in order and the first failure returns -1, so the caller cannot tell
            // which field was bad. DateTime.MinValue is treated as a missing date, which is also
            // the default(DateTime) value. reprocessId and brokerId are not checked and go through
            // as given, including zero.
            if (case_name == string.Empty)
            {
                return -1;
            }
            else if (case_key == string.Empty)
            {
                return -1;
            }
            else if (quote_date == DateTime.MinValue)
            {
                return -1;
            }
            else if (purchase_date == DateTime.MinValue)
            {
                return -1;
            }
            else if (case_number <= 0)
            {
                return -1;
            }
            else if (total_budget <= 0)
            {
                return -1;
            }
            else if (userId <= 0)
            {
                return -1;
            }

            // Starts at -1 so that an exception in the try block leaves the method returning the
            // same sentinel as a failed validation.
            int insertStatus = -1;
            MyCon cn = new MyCon(MyCon.dataBase.QT);
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_insert_qt_start_process", cn.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new MySqlParameter("pcase_name", case_name));
                cmd.Parameters.Add(new MySqlParameter("pcase_key", case_key));
                cmd.Parameters.Add(new MySqlParameter("pcreated_by", ClassGeneral.userId));
                cmd.Parameters.Add(new MySqlParameter("pattorney_name", null));
                cmd.Parameters.Add(new MySqlParameter("pcase_number", case_number));
                cmd.Parameters.Add(new MySqlParameter("pquote_date", quote_date));
                cmd.Parameters.Add(new MySqlParameter("ppurchase_date", purchase_date));
                cmd.Parameters.Add(new MySqlParameter("ptotal_budget", total_budget));
                // The procedure takes flags as "Y"/"N" strings, not booleans, so each bool is
                // mapped before binding. For example, assignment_fee == true binds passignment_fee
                // = "Y".
                if (assignment_fee)
                {
                    cmd.Parameters.Add(new MySqlParameter("passignment_fee", "Y"));
                }
                else
                {
                    cmd.Parameters.Add(new MySqlParameter("passignment_fee", "N"));
                }
                cmd.Parameters.Add(new MySqlParameter("preprocess_id", reprocessId));
                cmd.Parameters.Add(new MySqlParameter("pbroker_id", brokerId));
                // Quotes created through this method are always flagged "N" for pfrom_sq.
                cmd.Parameters.Add(new MySqlParameter("pfrom_sq", "N"));

                // ExecuteScalar gives the first column of the first row. When the procedure
                // returns no rows the result is null, and Convert.ToInt32(null) gives 0, so 0 can
                // come back here as well as a real value. A DBNull result throws and is caught
                // below, and the method then returns -1.
                insertStatus = Convert.ToInt32(cmd.ExecuteScalar());
                cn.closeConnection();
            }
            catch (Exception Ex)
            {
                MessageBox.Show("Error! " + Ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                cn.closeConnection();
            }

            return insertStatus;
        }

        /// <summary>
        /// Adds one client to a process through sp_insert_qt_client_details and returns the
        /// procedure's scalar result, or -1 on bad input or error.
        /// </summary>
        public int insertClientDetails(
            int processId,
            string firstName,
            string middleName,
            string lastName,
            string gender,
            DateTime dateOfBirth,
            int age,
            int ratedAge,
            double claimantAmount,
            double percent,
            int userId,
            int serialNumber
            )
        {
            // Required: names other than middleName, gender, a real birth date, and positive age,
            // ratedAge, userId, percent and serialNumber. claimantAmount may be zero but not
            // negative. processId is passed to the procedure without a check, and middleName may
            // be empty.
            if (firstName == string.Empty)
            {
                return -1;
            }
            else if (lastName == string.Empty)
            {
                return -1;
            }
            else if (gender == string.Empty)
            {
                return -1;
            }
            else if (dateOfBirth == DateTime.MinValue)
            {
                return -1;
            }
            else if (age <= 0)
            {
                return -1;
            }
            else if (ratedAge <= 0)
            {
                return -1;
            }
            else if (userId <= 0)
            {
                return -1;
            }
            else if (claimantAmount < 0)
            {
                return -1;
            }
            else if (percent <= 0)
            {
                return -1;
            }
            else if (serialNumber <= 0)
            {
                return -1;
            }

            int insertStatus = -1;
            MyCon cn = new MyCon(MyCon.dataBase.QT);
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_insert_qt_client_details", cn.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new MySqlParameter("pprocess_id", processId));
                cmd.Parameters.Add(new MySqlParameter("pfirst_name", firstName));
                cmd.Parameters.Add(new MySqlParameter("pcreated_by", ClassGeneral.userId));
                cmd.Parameters.Add(new MySqlParameter("pmiddle_name", middleName));
                cmd.Parameters.Add(new MySqlParameter("plast_name", lastName));
                cmd.Parameters.Add(new MySqlParameter("pgender", gender));
                cmd.Parameters.Add(new MySqlParameter("pdate_of_birth", dateOfBirth));
                // The age argument is bound to the procedure's pcontract_age, and ratedAge to
                // prated_age.
                cmd.Parameters.Add(new MySqlParameter("pcontract_age", age));
                cmd.Parameters.Add(new MySqlParameter("prated_age", ratedAge));
                cmd.Parameters.Add(new MySqlParameter("pamount", claimantAmount));
                cmd.Parameters.Add(new MySqlParameter("ppercentage", percent));
                cmd.Parameters.Add(new MySqlParameter("pserial_number", serialNumber));

                // The conversion rules here are the same as in insertQuote: no result row gives 0,
                // and a throw leaves -1.
                insertStatus = Convert.ToInt32(cmd.ExecuteScalar());
                cn.closeConnection();
            }
            catch (Exception Ex)
            {
                MessageBox.Show("Error! " + Ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                cn.closeConnection();
            }

            return insertStatus;
        }

        /// <summary>
        /// Adds one benefit line for a client in a process through sp_insert_benefit_details and
        /// returns the procedure's scalar, or -1.
        /// </summary>
        public int insertBenefitDetails(
            int processId,
            int clientId,
            string benefitType,
            string inputType,
            double solvePercent,
            double inputAmount,
            string paymentMode,
            DateTime begDate,            
            int year,
            int month,
            DateTime gthruDate,
            double incPercent,
            string solveFlag,
            string benefitSolveFlag
            )
        {
            // Only benefitType, inputType, begDate and a non-negative inputAmount are checked.
            // processId, clientId, percentages, year, month and the flags go through unchecked,
            // and paymentMode may be empty.
            if (benefitType == string.Empty)
            {
                return -1;
            }
            else if (inputType == string.Empty)
            {
                return -1;
            }
            else if (begDate == DateTime.MinValue)
            {
                return -1;
            }
            else if (inputAmount < 0)
            {
                return -1;
            }

            int insertStatus = -1;
            MyCon cn = new MyCon(MyCon.dataBase.QT);
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_insert_benefit_details", cn.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new MySqlParameter("pprocess_id", processId));
                cmd.Parameters.Add(new MySqlParameter("pclient_id", clientId));
                cmd.Parameters.Add(new MySqlParameter("pcreated_by", ClassGeneral.userId));
                cmd.Parameters.Add(new MySqlParameter("pbenefit_type", benefitType));
                cmd.Parameters.Add(new MySqlParameter("pinput_type", inputType));
                cmd.Parameters.Add(new MySqlParameter("psolve_percentage", solvePercent));
                cmd.Parameters.Add(new MySqlParameter("pinput_amout", inputAmount));
                cmd.Parameters.Add(new MySqlParameter("ppayment_mode", paymentMode));

                // begDate is already known here to be a real date, because the guard above
                // rejected DateTime.MinValue.
                cmd.Parameters.Add(new MySqlParameter("pbegining_date", begDate));

                // The through date is optional. When the caller leaves it at DateTime.MinValue,
                // the beginning date is sent in its place, so the row is stored as starting and
                // ending on the same day instead of carrying the sentinel into the database.
                if (gthruDate != DateTime.MinValue)
                {
                    cmd.Parameters.Add(new MySqlParameter("pthrough_date", gthruDate));
                }
                else
                {
                    cmd.Parameters.Add(new MySqlParameter("pthrough_date", begDate));
                }
                

                cmd.Parameters.Add(new MySqlParameter("pcer_year", year));
                cmd.Parameters.Add(new MySqlParameter("pcer_month", month));
                // pinc_mode is always sent as an empty string. Only the percentage of the increase
                // comes from the caller.
                cmd.Parameters.Add(new MySqlParameter("pinc_mode", string.Empty));
                
                cmd.Parameters.Add(new MySqlParameter("pinc_percentage", incPercent));
                cmd.Parameters.Add(new MySqlParameter("psolve_flag", solveFlag));
                cmd.Parameters.Add(new MySqlParameter("pbenefit_solve_flag", benefitSolveFlag));

                // The scalar is converted with the same 0 and -1 cases as the other insert
                // methods.
                insertStatus = Convert.ToInt32(cmd.ExecuteScalar());
                cn.closeConnection();
            }
            catch (Exception Ex)
            {
                MessageBox.Show("Error! " + Ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                cn.closeConnection();
            }

            return insertStatus;
        }
        
        /// <summary>
        /// Saves the chosen report options for a process through sp_insert_report_options and
        /// reports success as a bool.
        /// </summary>
        public bool insertReportOptions(
            int processId,
            bool stanQuote,
            bool marketAnalysis,
            bool quoteDetails,
            bool irr,
            bool irr1,
            double irr1Value,
            bool lifeExpectancyReport,
            string reportFormat,
            bool consolidatePdf
            )
        {
            // An empty format or a non-positive process id returns false before any database work.
            // The boolean options need no check, since each maps to a flag.
            if (reportFormat == string.Empty)
            {
                return false;
            }
            else if (processId <= 0)
            {
                return false;
            }

            // Starts at 0, not -1, because success is judged by the affected-row count below: an
            // exception leaves 0, and the method returns false.
            int insertStatus = 0;
            MyCon cn = new MyCon(MyCon.dataBase.QT);
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_insert_report_options", cn.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new MySqlParameter("pprocess_id", processId));
                // Each option is sent to the procedure as a "Y"/"N" flag. For example, stanQuote =
                // false and irr = true bind pstand_quote = "N" and pirr = "Y".
                if (stanQuote)
                {
                    cmd.Parameters.Add(new MySqlParameter("pstand_quote", "Y"));
                }
                else
                {
                    cmd.Parameters.Add(new MySqlParameter("pstand_quote", "N"));
                }
                if (marketAnalysis)
                {
                    cmd.Parameters.Add(new MySqlParameter("pmarkt_analysis", "Y"));
                }
                else
                {
                    cmd.Parameters.Add(new MySqlParameter("pmarkt_analysis", "N"));
                }
                if (quoteDetails)
                {
                    cmd.Parameters.Add(new MySqlParameter("pquote_details", "Y"));
                }
                else
                {
                    cmd.Parameters.Add(new MySqlParameter("pquote_details", "N"));
                }
                if (irr)
                {
                    cmd.Parameters.Add(new MySqlParameter("pirr", "Y"));
                }
                else
                {
                    cmd.Parameters.Add(new MySqlParameter("pirr", "N"));
                }
                if (irr1)
                {
                    cmd.Parameters.Add(new MySqlParameter("pirr1", "Y"));
                }
                else
                {
                    cmd.Parameters.Add(new MySqlParameter("pirr1", "N"));
                }
                cmd.Parameters.Add(new MySqlParameter("pcreated_by", ClassGeneral.userId));
                // irr1Value is bound whether or not irr1 is set. It is not zeroed when the flag is
                // "N".
                cmd.Parameters.Add(new MySqlParameter("pirr1value", irr1Value));
                if (lifeExpectancyReport)
                {
                    cmd.Parameters.Add(new MySqlParameter("plife_e_report", "Y"));
                }
                else
                {
                    cmd.Parameters.Add(new MySqlParameter("plife_e_report", "N"));
                }
                // Only the exact string "DOC" maps to "D". Every other value, such as "PDF" or a
                // lowercase "doc", is stored as "P".
                if (reportFormat == "DOC")
                {
                    cmd.Parameters.Add(new MySqlParameter("preport_format", "D"));
                }
                else
                {
                    cmd.Parameters.Add(new MySqlParameter("preport_format", "P"));
                }
                if (consolidatePdf)
                {
                    cmd.Parameters.Add(new MySqlParameter("pconsolidate_pdf_options", "Y"));
                }
                else
                {
                    cmd.Parameters.Add(new MySqlParameter("pconsolidate_pdf_options", "N"));
                }
                // ExecuteNonQuery returns the affected-row count the server reports for the
                // procedure call. No result rows are read.
                insertStatus = cmd.ExecuteNonQuery();
                cn.closeConnection();
            }
            catch (Exception Ex)
            {
                MessageBox.Show("Error! " + Ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                cn.closeConnection();
            }
            
            // Success means exactly one affected row. A count of 0, 2 or more, or an exception,
            // returns false.
            return (insertStatus == 1 ? true : false);
        }

        /// <summary>
        /// Records a rated age for one client and software within a process through
        /// sp_insert_rated_age. It returns true only when exactly one row is reported as affected.
        /// </summary>
        public bool insertRatedAge(int processId, int softwareId, int clientId, int ratedAge)
        {
            // All four values must be positive. The first one that is not returns false, with no
            // message shown to the user.
            if (processId <= 0)
            {
                return false;
            }
            else if (softwareId <= 0)
            {
                return false;
            }
            else if (clientId <= 0)
            {
                return false;
            }
            else if (ratedAge <= 0)
            {
                return false;
            }

            // Stays at 0 if the call throws, which the final comparison turns into false.
            int insertStatus = 0;
            MyCon cn = new MyCon(MyCon.dataBase.QT);
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_insert_rated_age", cn.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new MySqlParameter("processID", processId));
                cmd.Parameters.Add(new MySqlParameter("clientID", clientId));
                cmd.Parameters.Add(new MySqlParameter("softwareID", softwareId));
                cmd.Parameters.Add(new MySqlParameter("ratedAge", ratedAge));
                
                insertStatus = cmd.ExecuteNonQuery();
                cn.closeConnection();
            }
            catch (Exception Ex)
            {
                MessageBox.Show("Error! " + Ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                cn.closeConnection();
            }

            return (insertStatus == 1 ? true : false);
        }
        
        /// <summary>
        /// Schedules a process for the engine by calling sp_insert_engine_scheduling with only its
        /// id.
        /// </summary>
        public bool insertEngineScheduling(int processId)
        {
            // A zero or negative id returns false at once, without touching the database.
            if (processId <= 0)
            {
                return false;
            }

            int insertStatus = 0;
            MyCon cn = new MyCon(MyCon.dataBase.QT);
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_insert_engine_scheduling", cn.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new MySqlParameter("processID", processId));
                // The affected-row count becomes the result. Anything other than exactly 1,
                // including a procedure that skips the insert, reads as failure.
                insertStatus = cmd.ExecuteNonQuery();
                cn.closeConnection();
            }
            catch (Exception Ex)
            {
                MessageBox.Show("Error! " + Ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                cn.closeConnection();
            }

            // As in the other bool inserts, an exception has already been shown in a MessageBox,
            // so callers only see false.
            return (insertStatus == 1 ? true : false);
        }
        #endregion #INSERT       
    }
}
