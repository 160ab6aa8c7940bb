/*
 * Reads a case's post-settlement details and updates single fields of them per case and company,
 * through stored procedures in the CRD database. The reader returns a DataTable. Each of the four
 * updaters requires positive case and company ids, sends the current ClassGeneral.userId with the
 * new value, and returns true only when the procedure reports exactly one affected row. Every
 * method creates its own MyCon and closes it on both the success path and the error path. Errors
 * are shown in a modal message box instead of being thrown.
 */
using System;

using MySql.Data.MySqlClient;
using System.Data;
using System.Windows.Forms;

namespace GALVOMEX.Data
{
    /// <summary>
    /// Has no fields, so calls share no state beyond ClassGeneral.userId.
    /// </summary>
    class PostSettlements
    {
        #region METHODS

        /// <summary>
        /// method to get post settlement details by case id
        /// </summary>
        /// <param name="caseId">caseId to get corresponding post settlement details</param>
        /// <returns>returns post settlement details as datatable</returns>
        public DataTable getPostSettlementsDetails(int caseId)
        {   
            // The table is created before the try and is returned even if the query fails, so this
            // method does not return null.
            DataTable dt = new DataTable();
            MyCon myCon = new MyCon(MyCon.dataBase.CRD);
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_get_post_settlement_details", myCon.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                // Unlike the updaters below, caseId has no range check here, so 0 or a negative id
                // still runs the query.
                cmd.Parameters.Add(new MySqlParameter("caseId", caseId));
                MySqlDataAdapter mySqlDataAdapter = new MySqlDataAdapter(cmd);
                mySqlDataAdapter.Fill(dt);
                // The connection is closed on this path and again in the catch, so neither path
                // leaves it open.
                myCon.closeConnection();
            }
            catch (Exception ex)
            {
                // The exception is reported to the user and swallowed, and the caller still
                // receives the table.
                MessageBox.Show("Error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                myCon.closeConnection();
            }
            return dt;
        }

        /// <summary>
        /// method to update policy premium received date
        /// </summary>
        /// <param name="caseId">specific case id</param>
        /// <param name="premiumReceivedDate">specific premium received date to update</param>
        public bool updatePremiumReceivedDate(int caseId, int companyId, DateTime premiumReceivedDate)
        {
            // Both ids must be positive. Otherwise false is returned before a connection is made,
            // the same result a failed update gives.
            if (caseId <= 0)
            {
                return false;
            }
            if (companyId <= 0)
            {
                return false;
            }
         
            // Stays 0 when an exception is caught, which makes the final comparison false.
            int result = 0;
            MyCon myCon = new MyCon(MyCon.dataBase.CRD);
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_update_premium_received_date", myCon.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new MySqlParameter("caseId", caseId));
                // The acting user comes from the static ClassGeneral.userId, whatever it holds at
                // call time.
                cmd.Parameters.Add(new MySqlParameter("userId", ClassGeneral.userId));
                cmd.Parameters.Add(new MySqlParameter("companyId", companyId));
                // DateTime.MinValue means "no date" and is sent as MySQL's zero-date string
                // "0000-00-00". Any other value is sent as a DateTime parameter.
                if (premiumReceivedDate == DateTime.MinValue)
                {
                    cmd.Parameters.Add(new MySqlParameter("premiumReceivedDate", "0000-00-00"));
                }
                else
                {
                    cmd.Parameters.Add(new MySqlParameter("premiumReceivedDate", premiumReceivedDate));
                }
                result = cmd.ExecuteNonQuery();
                myCon.closeConnection();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                myCon.closeConnection();
            }
            // Exactly one affected row counts as success. An update that touches no row, or
            // several rows, returns false.
            return (result == 1);
        }


        /// <summary>
        /// method to update policy commission received date
        /// </summary>
        /// <param name="caseId">specific case id</param>
        /// <param name="commissionReceivedDate">specific commission received date to update</param>
        public bool updateCommissionReceivedDate(int caseId, int companyId, DateTime commissionReceivedDate)
        {
            // Same guard as updatePremiumReceivedDate: a case or company id of 0 or less gives
            // false with no database call.
            if (caseId <= 0)
            {
                return false;
            }
            if (companyId <= 0)
            {
                return false;
            }
            int result = 0;
            MyCon myCon = new MyCon(MyCon.dataBase.CRD);
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_update_commission_received_date", myCon.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new MySqlParameter("caseId", caseId));
                cmd.Parameters.Add(new MySqlParameter("userId", ClassGeneral.userId));
                cmd.Parameters.Add(new MySqlParameter("companyId", companyId));
                // Same MinValue-to-zero-date mapping as the premium date.
                if (commissionReceivedDate == DateTime.MinValue)
                {
                    cmd.Parameters.Add(new MySqlParameter("commissionReceivedDate", "0000-00-00"));
                }
                else
                {
                    cmd.Parameters.Add(new MySqlParameter("commissionReceivedDate", commissionReceivedDate));
                }
                result = cmd.ExecuteNonQuery();
                myCon.closeConnection();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                myCon.closeConnection();
            }
            return (result == 1);
        }

        /// <summary>
        /// method to update policy due date
        /// </summary>
        /// <param name="caseId">specific case id</param>
        /// <param name="policyDueDate">specific policy due date to update</param>
        public bool updatePolicyDueDate(int caseId, int companyId, DateTime policyDueDate)
        {
            // Same guard on case and company ids as the other updaters.
            if (caseId <= 0)
            {
                return false;
            }
            if (companyId <= 0)
            {
                return false;
            }
            int result = 0;
            MyCon myCon = new MyCon(MyCon.dataBase.CRD);
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_update_policy_due_date", myCon.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new MySqlParameter("caseId", caseId));
                cmd.Parameters.Add(new MySqlParameter("userId", ClassGeneral.userId));
                cmd.Parameters.Add(new MySqlParameter("companyId", companyId));
                // A MinValue due date is sent as the zero-date string, and any other date as a
                // DateTime.
                if (policyDueDate == DateTime.MinValue)
                {
                    cmd.Parameters.Add(new MySqlParameter("policyDueDate", "0000-00-00"));
                }
                else
                {
                    cmd.Parameters.Add(new MySqlParameter("policyDueDate", policyDueDate));
                }
                result = cmd.ExecuteNonQuery();
                myCon.closeConnection();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                myCon.closeConnection();
            }
            return (result == 1);
        }


        /// <summary>
        /// method to update policy received status
        /// </summary>
        /// <param name="caseId">specific case id</param>
        /// <param name="policyReceived">specific policy recieved status to update</param>
        public bool updatePolicyReceivedStatus(int caseId, int companyId, bool policyReceived)
        {
            // Same positive-id guard as the other updaters.
            if (caseId <= 0)
            {
                return false;
            }
            if (companyId <= 0)
            {
                return false;
            }
            int result = 0;
            MyCon myCon = new MyCon(MyCon.dataBase.CRD);
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_update_policy_received_status", myCon.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new MySqlParameter("caseId", caseId));
                cmd.Parameters.Add(new MySqlParameter("userId", ClassGeneral.userId));
                cmd.Parameters.Add(new MySqlParameter("companyId", companyId));
                // The bool is stored as a one-letter code: false is sent as "N" and true as "Y".
                if (!policyReceived)
                {
                    cmd.Parameters.Add(new MySqlParameter("policyReceived", "N"));
                }
                else
                {
                    cmd.Parameters.Add(new MySqlParameter("policyReceived", "Y"));
                }
                result = cmd.ExecuteNonQuery();
                myCon.closeConnection();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                myCon.closeConnection();
            }
            // Same one-row success rule; a caught exception leaves result at 0 and returns false.
            return (result == 1);
        }
        #endregion
    }
}
