/*
 * Handles login checks and lookups about the signed-in user and their group against the UAD
 * database. Several lookups take no id and read the shared static ClassGeneral.userId or
 * ClassGeneral.userGroupId instead, so they depend on those values being set first. Failures show
 * a message box and return an empty string or null. validateUser is the exception: it writes to
 * the console and returns a code.
 */
using System;
using MySql.Data.MySqlClient;
using System.Data;
using System.Windows.Forms;

namespace GALVOMEX.Data
{
    class Users
    {
        /// <summary>
        /// Returns -1 for an empty name or password, -2 when no connection is available or anything
        /// throws, and otherwise the procedure's scalar as an int. Convert.ToInt32 turns a null
        /// scalar into 0, while a DBNull scalar throws and becomes -2. Only the empty string is
        /// tested, so a null name gets past the first check.
        /// </summary>
        public int validateUser(string userName, string password)
        {
            int r = 0;
           
            if (userName == string.Empty || password == string.Empty)
            {
                return -1; //missing data
            }
            MyCon myDB = new MyCon(MyCon.dataBase.UAD);
            MySqlConnection myCon = null;
            try
            {
                MySqlCommand cmd = new MySqlCommand();
                myCon = myDB.getConnection; 
                if (myCon != null)
                {
                    cmd.Connection = myCon;
                    cmd.CommandText = "sp_validate_users";
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add(new MySqlParameter("userName", userName));
                    cmd.Parameters.Add(new MySqlParameter("userPassword", password));
                    r = Convert.ToInt32(cmd.ExecuteScalar());
                }
                else
                    return -2; //error

            }
            catch (Exception ex)
            {
                // The error goes to the console, not a message box, so the caller sees only -2.
                System.Console.WriteLine(ex.Message);
                return -2; //error
            }
            finally
            {
                // The connection is closed only if it was obtained. This finally block also runs
                // on the early -2 returns.
                if (myCon != null)
                    myDB.closeConnection();
            }


            return r;
        }

        /// <summary>
        /// Takes no argument and looks up the role for ClassGeneral.userId through
        /// fun_get_user_role. When getConnection yields null, it returns the empty string without
        /// running the query.
        /// </summary>
        public string getUserRoleById()
        {
            string ret=string.Empty;
            MyCon myDB = new MyCon(MyCon.dataBase.UAD);
            MySqlConnection myCon = new MySqlConnection();
            MySqlCommand cmd = new MySqlCommand();
            myCon = myDB.getConnection; 
            if (myCon != null)
            {
                try
                {
                    cmd.Connection = myCon;
                    cmd.CommandText = "SELECT fun_get_user_role(@userId)";
                    cmd.Parameters.Add(new MySqlParameter("@userId", ClassGeneral.userId));
                    // A null scalar makes ToString throw, which the catch turns into an empty
                    // string. A DBNull scalar converts to an empty string directly.
                    ret = cmd.ExecuteScalar().ToString();
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message, "Error");
                    return string.Empty;
                }
            }
            return ret;
        }


        /// <summary>
        /// This mirrors getUserRoleById using fun_get_user_name_by_id. It gives the same
        /// empty-string results for a missing connection or a failed lookup.
        /// </summary>
        public string getUserFullNameById()
        {
            string ret=string.Empty;
            MyCon myDB = new MyCon(MyCon.dataBase.UAD);
            MySqlConnection myCon = new MySqlConnection();
            MySqlCommand cmd = new MySqlCommand();
            myCon = myDB.getConnection; 
            if (myCon != null)
            {
                try
                {
                    cmd.Connection = myCon;
                    cmd.CommandText = "SELECT fun_get_user_name_by_id(@userId)";
                    cmd.Parameters.Add(new MySqlParameter("@userId", ClassGeneral.userId));
                    ret = cmd.ExecuteScalar().ToString();
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message, "Error");
                    return string.Empty;
                }
            }
            return ret;
        }

        /// <summary>
        /// Builds a comma-separated list of user ids in ClassGeneral.userGroupId, leaving out rows
        /// whose group-level lookup has lookup_meaning 100. For example, ids 4, 7 and 9 give
        /// "4,7,9", while no rows give an empty string, the same as an error. The command and its
        /// connection are created before the try, so a failure there reaches the caller.
        /// </summary>
        public string getUsersCSVinGroup()
        {
            string commandText = "select  ug.user_id from ws_user_groups ug, ws_groups g, ws_lookup l where g.group_id= ug.group_id and ug.group_id=@groupId and l.lookup_id=ug.group_level and l.lookup_meaning <>100";
            MyCon myDB = new MyCon(MyCon.dataBase.UAD);
            MySqlCommand cmd = new MySqlCommand(commandText, myDB.getConnection);
            cmd.Parameters.Add(new MySqlParameter("@groupId", ClassGeneral.userGroupId));
            MySqlDataReader dr = null;
            try
            {
                dr = cmd.ExecuteReader();
                string ret=string.Empty;
                if (dr != null)
                {
                    while (dr.Read())
                    {
                        // A comma goes before every id except the first, so the list has no
                        // leading or trailing separator.
                        if (ret.Length > 0)
                            ret += ",";
                        ret +=dr["user_id"];
                    }
                    dr.Close();
                }
                return ret;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Error");
                // A reader left open would block every later command on the shared connection.
                if (dr != null && !dr.IsClosed)
                    dr.Close();
                return string.Empty;
            }
        }
        /// <summary>
        /// After loading, a blank row with name "" and user_id -1 is inserted at index 0, so three
        /// owners give four rows with the blank one first. The row is added in memory after the
        /// connection is closed. If the result lacks either column, the assignment throws and the
        /// method returns null.
        /// </summary>
        public DataTable getCaseOwners()
        {
            DataTable ds;
            MyCon c = new MyCon(MyCon.dataBase.UAD);
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_get_case_owners", c.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                MySqlDataAdapter da = new MySqlDataAdapter(cmd);

                ds = new DataTable();
                da.Fill(ds);
                c.closeConnection();
                DataRow dr = ds.NewRow();
                dr["name"] = "";
                dr["user_id"] = "-1";
                ds.Rows.InsertAt(dr, 0);
                return ds;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                c.closeConnection();
                return null;
            }
        }

        /// <summary>
        /// This returns null on failure, unlike the empty tables from UserGroups, so callers must
        /// check for null.
        /// </summary>
        public DataTable getBrokersList(int groupId)
        {
            DataTable ds;
            MyCon c = new MyCon(MyCon.dataBase.UAD);
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_get_broker_list", c.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new MySqlParameter("groupId", groupId));
                MySqlDataAdapter da = new MySqlDataAdapter(cmd);

                ds = new DataTable();
                da.Fill(ds);
                c.closeConnection();
                return ds;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                c.closeConnection();
                return null;
            }
        }

        /// <summary>
        /// This is the same as getBrokersList but also sends ClassGeneral.userId as adminId, so the
        /// result depends on the signed-in user.
        /// </summary>
        public DataTable getBrokersListAdmin(int groupId)
        {
            DataTable ds;
            MyCon c = new MyCon(MyCon.dataBase.UAD);
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_get_broker_list_for_admin", c.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new MySqlParameter("groupId", groupId));
                cmd.Parameters.Add(new MySqlParameter("adminId", ClassGeneral.userId));
                MySqlDataAdapter da = new MySqlDataAdapter(cmd);

                ds = new DataTable();
                da.Fill(ds);
                c.closeConnection();
                return ds;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                c.closeConnection();
                return null;
            }
        }
    }
}
