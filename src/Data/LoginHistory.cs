/*
 * Records a user's session in the CRD database through two stored procedures. insertLogin writes
 * the login entry and returns the procedure's scalar result, and updateLogoutTime stamps the
 * logout time on the entry named by ClassGeneral.loginHistoryId. Both take the shared CRD
 * connection from MyCon.getConnection and show errors in a message box instead of throwing.
 */
using System;
using MySql.Data.MySqlClient;
using System.Data;
using System.Reflection;

namespace GALVOMEX.Data
{
    class LoginHistory
    {
        public int insertLogin(string addressList)
        {
            // Only an exact empty string returns early; a null list still goes on to the
            // procedure. The caller gets 0 both for empty input and for a failed call.
            if (addressList == string.Empty) return 0;
            int id = 0;
            MyCon con = new MyCon(MyCon.dataBase.CRD);
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_insert_login_history", con.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.Add(new MySqlParameter("userId", ClassGeneral.userId));
                cmd.Parameters.Add(new MySqlParameter("loginTime", DateTime.Now));
                cmd.Parameters.Add(new MySqlParameter("addressList", addressList));
                cmd.Parameters.Add(new MySqlParameter("version", System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString()));

                // ExecuteScalar reads the first column of the first row. If the procedure returns
                // no rows, the result is null, which converts to 0.
                id = Convert.ToInt32(cmd.ExecuteScalar());
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error! " + ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                con.closeConnection();
            }

            return id;
        }

        public bool updateLogoutTime()
        {
            int result = 0;
            MyCon con = new MyCon(MyCon.dataBase.CRD);
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_insert_logout_time", con.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.Add(new MySqlParameter("loginHistoryId", ClassGeneral.loginHistoryId));
                cmd.Parameters.Add(new MySqlParameter("logoutTime", DateTime.Now));
                result = cmd.ExecuteNonQuery();
                con.closeConnection();

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error! " + ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                con.closeConnection();

            }
            // The result is true only when exactly one row changed. Zero rows, such as for an id
            // that matches nothing, or an exception caught above both give false.
            return result == 1;
        }
    }
}
