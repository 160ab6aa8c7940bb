/*
 * Reads group membership from the UAD database in both directions: the groups of a user and the
 * users of a group. Each method returns an empty table after showing a message box on error, and
 * closes its connection in a finally block.
 */
using System;
using MySql.Data.MySqlClient;
using System.Data;
using System.Windows.Forms;


namespace GALVOMEX.Data
{
    class UserGroups
    {
        public DataTable getUserGroupsById(int userId)
        {
            // myDb starts null so the finally block can tell whether construction succeeded. If
            // the MyCon constructor throws, there is nothing to close.
            MyCon myDb = null;
            DataTable dt = new DataTable();
            try
            {
                myDb = new MyCon(MyCon.dataBase.UAD);
                MySqlConnection myCon = myDb.getConnection;
                MySqlCommand cmd = new MySqlCommand("sp_get_user_groups_by_id", myCon);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new MySqlParameter("userId", userId));
                MySqlDataAdapter da = new MySqlDataAdapter(cmd);
                da.Fill(dt);
                // The finally block still runs after this return, so the connection is closed
                // before the caller receives the table.
                return dt;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message);
                return dt;
            }
            finally
            {
                if (myDb != null)
                    myDb.closeConnection();
            }
        }

        public DataTable getUsersByGroupId(int groupId)
        {
            MyCon myDb = null;
            DataTable dt = new DataTable();
            try
            {
                myDb = new MyCon(MyCon.dataBase.UAD);
                MySqlConnection myCon = myDb.getConnection;
                MySqlCommand cmd = new MySqlCommand("sp_get_users_by_group_id", myCon);
                cmd.CommandType = CommandType.StoredProcedure;
                // groupId is passed unchecked. A group with no members yields an empty table,
                // which is indistinguishable from the error result.
                cmd.Parameters.Add(new MySqlParameter("groupId", groupId));
                MySqlDataAdapter da = new MySqlDataAdapter(cmd);
                da.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message);
                return dt;
            }
            finally
            {
                if (myDb != null)
                    myDb.closeConnection();
            }
        }
    }
}
