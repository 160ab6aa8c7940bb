/*
 * Lists, saves and reports broker commissions against the BRILETEC database, with each call
 * creating its own MyCon. The list filters by the current user's group and by a level derived from
 * the shared ClassGeneral role, and saving records ClassGeneral.userId as the author. Both read
 * methods show any error in a message box and then return an empty table rather than null.
 */
using System;
using MySql.Data.MySqlClient;
using System.Data;
using System.Windows.Forms;

namespace GALVOMEX.Data
{
    /// <summary>
    /// Commission data is kept in the BRILETEC database, not in UAD.
    /// </summary>
    class UserCommission
    {
        public DataTable getUserCommissionList()
        {
            DataTable ds = new DataTable();
            MyCon c = new MyCon(MyCon.dataBase.BRILETEC);
            try
            {
                string brokerLevel = string.Empty;
                // Only the EXECUTIVE role maps to HIGH, and every other role maps to LOW.
                if (ClassGeneral.UnitRole == ClassGeneral.userRoleType.EXECUTIVE)
                    brokerLevel = "HIGH";
                else
                    brokerLevel = "LOW";
                MySqlCommand cmd = new MySqlCommand("sp_get_user_commission", c.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new MySqlParameter("userLevel", brokerLevel));
                cmd.Parameters.Add(new MySqlParameter("userGroup", ClassGeneral.userGroupId));
                MySqlDataAdapter da = new MySqlDataAdapter(cmd);
                // On failure ds is still the empty table created above, so callers get no rows
                // instead of null.
                da.Fill(ds);

                c.closeConnection();

            }
            catch (Exception e)
            {
                MessageBox.Show("Error! " + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                c.closeConnection();
            }
            return ds;
        }

        /// <summary>
        /// Both checks are strict, so a commission of 0 is refused as well as a negative one. A
        /// refusal returns false without a message.
        /// </summary>
        public bool saveCommission(int brokerId, double commission)
        {
            if (brokerId <= 0)
                return false;
            if (commission <= 0)
                return false;
            int n = 0;
            MyCon c = new MyCon(MyCon.dataBase.BRILETEC);

            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_save_user_commission", c.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.Add(new MySqlParameter("agentId", brokerId));
                cmd.Parameters.Add(new MySqlParameter("commission", commission));
                cmd.Parameters.Add(new MySqlParameter("userId", ClassGeneral.userId));

                n = cmd.ExecuteNonQuery();
                c.closeConnection();

            }
            catch (Exception ee)
            {
                MessageBox.Show("Error! " + ee.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                c.closeConnection();
            }
            // This is false both on an exception and when the procedure reports anything other
            // than exactly one affected row.
            return n == 1;
        }
        /// <summary>
        /// brokerId is not range-checked here, so a non-positive id goes to
        /// sp_get_agent_comm_history as given.
        /// </summary>
        public DataTable getBrokerCommissionHistory(int brokerId)
        {
            DataTable ds = new DataTable();
            MyCon c = new MyCon(MyCon.dataBase.BRILETEC);
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_get_agent_comm_history", c.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new MySqlParameter("brokerId", brokerId));
                MySqlDataAdapter da = new MySqlDataAdapter(cmd);
                da.Fill(ds);

                c.closeConnection();

            }
            catch (Exception e)
            {
                MessageBox.Show("Error! " + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                c.closeConnection();
            }
            return ds;
        }
    }
}
