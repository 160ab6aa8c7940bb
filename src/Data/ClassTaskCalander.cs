/*
 * Fetches task lists for a user from the MITEREN database through three stored procedures, each
 * returning its rows as a DataTable. The methods share no state: each builds its own command and
 * adapter on a fresh MyCon, fills a new table and hands it back. Failures are shown to the user in
 * a message box rather than thrown, so callers always receive a table.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using System.Windows.Forms;

namespace GALVOMEX.Data
{
    /// <summary>
    /// Reads tasks from the MITEREN database. Every method opens its own MyCon and closes it on
    /// both paths, so no connection is held between calls.
    /// </summary>
    class ClassTaskCalander
    {
        /// <summary>
        /// The method does not inspect displayMode; it is only forwarded with userId to
        /// sp_get_users_task, so any meaning it has is decided by the procedure.
        /// </summary>
        public DataTable getTaskByUserId(int userId, string displayMode)
        {
            DataTable dt = new DataTable();
            MyCon _con = new MyCon(MyCon.dataBase.MITEREN);

            try
            {
                MySqlCommand com = new MySqlCommand("sp_get_users_task", _con.getConnection);
                com.CommandType = CommandType.StoredProcedure;
                com.Parameters.Add(new MySqlParameter("userId", userId));
                com.Parameters.Add(new MySqlParameter("displayMode", displayMode));
                MySqlDataAdapter adapter = new MySqlDataAdapter(com);
                adapter.Fill(dt);
                _con.closeConnection();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                _con.closeConnection();
            }
            // The table is also returned after an exception, so an empty table can mean either no
            // tasks or a failed query; only the message box tells them apart.
            return dt;
        }

        /// <summary>
        /// Both dates go through ClassGeneral.getMysqlDate before being bound, so the procedure
        /// receives whatever that helper produces rather than the raw DateTime.
        /// </summary>
        public DataTable getUserTaskByUserId(int userId, DateTime startDate, DateTime endDate)
        {
            DataTable dt = new DataTable();
            MyCon _con = new MyCon(MyCon.dataBase.MITEREN);

            try
            {
                MySqlCommand com = new MySqlCommand("sp_get_tasks_by_users", _con.getConnection);
                com.CommandType = CommandType.StoredProcedure;
                com.Parameters.Add(new MySqlParameter("userId", userId));
                com.Parameters.Add(new MySqlParameter("startDate", ClassGeneral.getMysqlDate(startDate)));
                com.Parameters.Add(new MySqlParameter("endDate", ClassGeneral.getMysqlDate(endDate)));
                MySqlDataAdapter adapter = new MySqlDataAdapter(com);
                adapter.Fill(dt);
                _con.closeConnection();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                _con.closeConnection();
            }
            return dt;
        }

        /// <summary>
        /// Same pattern as the methods above, but the user id is the only input and the procedure
        /// is sp_get_task_list.
        /// </summary>
        public DataTable getUserTask(int userId)
        {
            DataTable dt = new DataTable();
            MyCon _con = new MyCon(MyCon.dataBase.MITEREN);

            try
            {
                MySqlCommand com = new MySqlCommand("sp_get_task_list", _con.getConnection);
                com.CommandType = CommandType.StoredProcedure;
                com.Parameters.Add(new MySqlParameter("userId", userId));
                MySqlDataAdapter adapter = new MySqlDataAdapter(com);
                adapter.Fill(dt);
                _con.closeConnection();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                _con.closeConnection();
            }
            return dt;
        }


    }
}
