/*
 * Wraps stored procedures and a stored function on the CRD database for admission rows: reading
 * them by admit id or case id, getting a case total, and deleting, inserting or updating one row.
 * Each method builds its own MyCon, runs one MySqlCommand on its connection and returns a plain
 * value. Errors are shown to the user in a message box and turned into a neutral result: the table
 * created at the start, zero or false. The write methods pass ClassGeneral.userId along with their
 * data.
 */
using System.Data;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace GALVOMEX.Data
{
    /// <summary>
    /// Holds no fields, so each call is independent and instances can be created per use.
    /// </summary>
    class AdmitDetails
    {
        #region select blocks

        /// <summary>
        /// The id is not checked, so 0 or negative ids still reach the procedure. On error the same
        /// table object is returned rather than null.
        /// </summary>
        public DataTable getAdmitDetailsByAdmitId(int admitId)
        {
            var dtblAdmitDetails = new DataTable();

            var myCon = new MyCon(MyCon.dataBase.CRD);

            try
            {
                var cmd = new MySqlCommand("sp_get_ms_admit_details_by_admit_id", myCon.getConnection)
                {
                    CommandType = CommandType.StoredProcedure
                };
                // Named without the @ used in the text query below, since this is a stored
                // procedure parameter.
                cmd.Parameters.Add(new MySqlParameter("admitId", admitId));

                var da = new MySqlDataAdapter(cmd);

                da.Fill(dtblAdmitDetails);

                myCon.closeConnection();
            }
            catch( System.Exception ex)
            {
                MessageBox.Show("Error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                myCon.closeConnection();
            }
            return dtblAdmitDetails;
        }//end getAdmitDetailsByAdmitId

        /// <summary>
        /// Non-positive ids return 0 without a query, so 0 can mean no admissions, an invalid id or
        /// a failure.
        /// </summary>
        public int getAdmitTotalByCaseId(int  caseId)
        {
            if (caseId <= 0)
                return 0;

            var myCon = new MyCon(MyCon.dataBase.CRD);

            try
            {

                // A plain text query that selects a stored function's result, so the parameter is
                // referenced as @caseId inside the SQL.
                var cmd = new MySqlCommand("select fun_get_admit_total_by_case_id(@caseId)", myCon.getConnection);
                cmd.Parameters.Add(new MySqlParameter("@caseId", caseId));

                var admitDetailsTotal = 0;

                // The scalar goes through ToString and then TryParse, so text that is not a whole
                // number, such as "12.5", leaves the total at 0.
                int.TryParse(cmd.ExecuteScalar().ToString(), out admitDetailsTotal);

                return admitDetailsTotal;
            }
            catch( System.Exception ex)
            {
                MessageBox.Show("Error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 0;
            }
        }//end getAdmitTotalByCaseId

        /// <summary>
        /// Only 0 returns null here; negative ids run the procedure and give a table. Callers have
        /// to handle both null and an empty table.
        /// </summary>
        public DataTable getAdmitDetailsByCaseId(int caseId)
        {
            if (caseId == 0)
                return null;

            var dtblAdmitDetails = new DataTable();

            var myCon = new MyCon(MyCon.dataBase.CRD);

            try
            {
                var cmd = new MySqlCommand("sp_get_ms_admit_details_by_case_id", myCon.getConnection)
                {
                    CommandType = CommandType.StoredProcedure
                };
                cmd.Parameters.Add(new MySqlParameter("caseId", caseId));

                var da = new MySqlDataAdapter(cmd);

                da.Fill(dtblAdmitDetails);

                myCon.closeConnection();
            }
            catch( System.Exception ex)
            {
                MessageBox.Show("Error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                myCon.closeConnection();
            }
            return dtblAdmitDetails;
        }//end getAdmitDetailsByCaseId
         #endregion

        #region insert
        /// <summary>
        /// Returns true only if the procedure reports exactly one affected row.
        /// </summary>
        public bool deleteAdmitDetails(int admitId)
        {
            if (admitId <= 0)
                return false;

            var rowsAffected = 0;

            var myCon = new MyCon(MyCon.dataBase.CRD);

            try
            {
                var cmd = new MySqlCommand("sp_delete_ms_admit_details", myCon.getConnection)
                {
                    CommandType = CommandType.StoredProcedure
                };
                // The acting user is sent with the id, so the procedure receives who deleted the
                // row.
                cmd.Parameters.Add(new MySqlParameter("userId", ClassGeneral.userId));
                cmd.Parameters.Add(new MySqlParameter("admitId", admitId));

                rowsAffected = cmd.ExecuteNonQuery();

                myCon.closeConnection();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                myCon.closeConnection();
            }

            // rowsAffected stays 0 when an exception is caught, so failures give false. A report
            // of 2 rows also gives false.
            return rowsAffected == 1;
        }//end deleteAdmitDetails

        /// <summary>
        /// Only the empty string is rejected; a null description passes this check. Parameters are
        /// added by name, so their order does not follow the argument list.
        /// </summary>
        public bool insertAdmitDetails(string admitDesc, System.DateTime admitDate, System.DateTime dischargeDate, int days, int dailyRates, int caseId)
        {
            if (admitDesc == string.Empty)
                return false;

            if (caseId <= 0)
                return false;

            var rowsAffected = 0;

            var myCon = new MyCon(MyCon.dataBase.CRD);

            try
            {

                var cmd = new MySqlCommand("sp_insert_ms_admit_details", myCon.getConnection)
                {
                    CommandType = CommandType.StoredProcedure
                };

                cmd.Parameters.Add(new MySqlParameter("admitDesc", admitDesc));
                cmd.Parameters.Add(new MySqlParameter("days", days));
                cmd.Parameters.Add(new MySqlParameter("caseId", caseId));

                // DateTime.MinValue stands for no date. For example, admitDate = DateTime.MinValue
                // sends the string "0000-00-00" in place of a DateTime, while any other value is
                // sent as the DateTime itself.
                if (admitDate != System.DateTime.MinValue)
                    cmd.Parameters.Add(new MySqlParameter("admitDate", admitDate));
                else
                    cmd.Parameters.Add(new MySqlParameter("admitDate", "0000-00-00"));

                // The discharge date is handled the same way, separately from the admit date, so
                // either one can be missing.
                if (dischargeDate != System.DateTime.MinValue)
                    cmd.Parameters.Add(new MySqlParameter("dischargeDate", dischargeDate));
                else
                    cmd.Parameters.Add(new MySqlParameter("dischargeDate", "0000-00-00"));

                cmd.Parameters.Add(new MySqlParameter("userId", ClassGeneral.userId));
                cmd.Parameters.Add(new MySqlParameter("dailyRates", dailyRates));

                rowsAffected = cmd.ExecuteNonQuery();

                myCon.closeConnection();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                myCon.closeConnection();
            }

            return rowsAffected == 1;
        }//end insertAdmitDetails
        #endregion

        #region update
        /// <summary>
        /// Same checks, date handling and result rule as the insert, but keyed by admitId instead
        /// of caseId.
        /// </summary>
        public bool updatedAdmitDetails(string admitDesc, System.DateTime admitDate, System.DateTime dischargeDate, int days, int dailyRates, int admitId)
        {
            if (admitDesc == string.Empty)
                return false;

            if (admitId <= 0)
                return false;

            var rowsAffected = 0;

            var myCon = new MyCon(MyCon.dataBase.CRD);

            try
            {
                var cmd = new MySqlCommand("sp_update_ms_admit_details", myCon.getConnection)
                {
                    CommandType = CommandType.StoredProcedure
                };

                cmd.Parameters.Add(new MySqlParameter("admitDesc", admitDesc));
                cmd.Parameters.Add(new MySqlParameter("days", days));
                cmd.Parameters.Add(new MySqlParameter("admitId", admitId));

                if (admitDate != System.DateTime.MinValue)
                    cmd.Parameters.Add(new MySqlParameter("admitDate", admitDate));
                else
                    cmd.Parameters.Add(new MySqlParameter("admitDate", "0000-00-00"));

                // As in the insert, a missing discharge date is sent as "0000-00-00".
                if (dischargeDate != System.DateTime.MinValue)
                    cmd.Parameters.Add(new MySqlParameter("dischargeDate", dischargeDate));
                else
                    cmd.Parameters.Add(new MySqlParameter("dischargeDate", "0000-00-00"));

                cmd.Parameters.Add(new MySqlParameter("userId", ClassGeneral.userId));
                cmd.Parameters.Add(new MySqlParameter("dailyRates", dailyRates));

                rowsAffected = cmd.ExecuteNonQuery();

                myCon.closeConnection();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                myCon.closeConnection();
            }

            // True only for exactly one reported row; a caught exception leaves 0 and so returns
            // false.
            return rowsAffected == 1;
        }//end updatedAdmitDetails
        #endregion
    }
}
