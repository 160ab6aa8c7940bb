/*
 * Reads and writes task records in the UAD database through stored procedures, with each call
 * creating its own MyCon. The two write methods check their arguments first and return false
 * without a message at the first failing check. After that, any exception is shown in a message
 * box and also yields false, and success means exactly one affected row. The three read methods
 * return a filled DataTable, or null both for a non-positive id and for a failed query. Every
 * write stamps the acting user from the shared static ClassGeneral.userId and takes its dates from
 * the local clock.
 */
using System;
using MySql.Data.MySqlClient;
using System.Data;
using System.Windows.Forms;
namespace GALVOMEX.Data
{
    class Tasks
    {
        /// <summary>
        /// Checks run in order and stop at the first failure. taskPriority is never checked, so an
        /// empty priority still goes through. forContact lifts only the case check: with forContact
        /// true and caseId 0, the value 0 is still sent as pcase_id.
        /// </summary>
        public bool insertTask(string taskName, string taskDesc, string taskPriority, int assignedTo, DateTime dueDate, DateTime completionDate, int caseId, int taskStatusId, int percentComplete, int contactId, int taskTypeId, int applicationId, bool isComplete,bool forContact)
        {
            if (taskName == string.Empty)
                return false;
            if (taskDesc == string.Empty)
                return false;
            if (assignedTo <= 0)
                return false;
            if (caseId <= 0&&!forContact)
                return false;
            if (taskStatusId <= 0)
                return false;
            // Only negatives are refused and no upper bound is checked, so a value of 150 passes.
            if (percentComplete < 0)
                return false;
            if (contactId <= 0)
                return false;
            if (taskTypeId <= 0)
                return false;
            // applicationId is checked only here, because updateTask has no such argument.
            if (applicationId <= 0)
                return false;
            // n stays 0 unless the command runs, so any exception makes the result false.
            int n = 0;
            MyCon c=new MyCon(MyCon.dataBase.UAD);
            
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_insert_task", c.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new MySqlParameter("ptask_name", taskName));
                cmd.Parameters.Add(new MySqlParameter("ptask_desc", taskDesc));
                cmd.Parameters.Add(new MySqlParameter("ptask_priority", taskPriority));
                cmd.Parameters.Add(new MySqlParameter("passigned_by", ClassGeneral.userId));
                cmd.Parameters.Add(new MySqlParameter("passigned_to", assignedTo));
                cmd.Parameters.Add(new MySqlParameter("ptask_creation_date", DateTime.Now));
                cmd.Parameters.Add(new MySqlParameter("ptask_due_date", dueDate));
                // completionDate is sent only when isComplete is true. Otherwise the argument is
                // ignored and a null value goes in its place, so callers may pass any date for an
                // open task.
                if (isComplete)
                {
                    cmd.Parameters.Add(new MySqlParameter("ptask_completion_date", completionDate));
                }
                else
                {
                    cmd.Parameters.Add(new MySqlParameter("ptask_completion_date", null));
                }
                // Each timestamp calls DateTime.Now separately, so the creation and last-update
                // values can differ by a few ticks.
                cmd.Parameters.Add(new MySqlParameter("pcreation_date", DateTime.Now));
                cmd.Parameters.Add(new MySqlParameter("pcreated_by", ClassGeneral.userId));
                cmd.Parameters.Add(new MySqlParameter("plast_update_date",DateTime.Now));
                cmd.Parameters.Add(new MySqlParameter("plast_updated_by", ClassGeneral.userId));
                cmd.Parameters.Add(new MySqlParameter("pcase_id", caseId));
                // The status id goes as text, so 3 is sent as "3".
                cmd.Parameters.Add(new MySqlParameter("ptask_status", taskStatusId.ToString()));
                cmd.Parameters.Add(new MySqlParameter("ppercentage_complete", percentComplete));
                cmd.Parameters.Add(new MySqlParameter("pcontact_id", contactId));
                cmd.Parameters.Add(new MySqlParameter("ptask_type_id", taskTypeId));
                cmd.Parameters.Add(new MySqlParameter("papplication_id", applicationId));
 
                n = cmd.ExecuteNonQuery();
                c.closeConnection();
                
            }
            catch (Exception ee)
            {
                MessageBox.Show("Error! "+ee.Message, "Error", MessageBoxButtons.OK,MessageBoxIcon.Error);
                c.closeConnection();
            }
            // This is true only when exactly one row is reported affected. Zero rows, or more than
            // one, gives false just as an exception does.
            return n==1;
        }

        /// <summary>
        /// This runs the same checks as insertTask except applicationId. taskId itself is not
        /// range-checked, so only the affected-row count decides the result.
        /// </summary>
        public bool updateTask(string taskName, string taskDesc, string taskPriority, int assignedTo, DateTime dueDate, DateTime completionDate, int caseId, int taskStatusId, int percentComplete, int contactId, int taskTypeId,  bool isComplete,int taskId,bool forContact)
        {
            if (taskName == string.Empty)
                return false;
            if (taskDesc == string.Empty)
                return false;
            if (assignedTo <= 0)
                return false;
            if (caseId <= 0 && !forContact)
                return false;
            if (taskStatusId <= 0)
                return false;
            if (percentComplete < 0)
                return false;
            if (contactId <= 0)
                return false;
            if (taskTypeId <= 0)
                return false;
            int n = 0;
            MyCon c = new MyCon(MyCon.dataBase.UAD);

            try
            {
                // No creation date or creator is sent. passigned_by and the last-update fields are
                // sent as the current user on every update.
                MySqlCommand cmd = new MySqlCommand("sp_update_task", c.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new MySqlParameter("ptask_id", taskId));
                cmd.Parameters.Add(new MySqlParameter("ptask_name", taskName));
                cmd.Parameters.Add(new MySqlParameter("ptask_desc", taskDesc));
                cmd.Parameters.Add(new MySqlParameter("ptask_priority", taskPriority));
                cmd.Parameters.Add(new MySqlParameter("passigned_by", ClassGeneral.userId));
                cmd.Parameters.Add(new MySqlParameter("passigned_to", assignedTo));
                cmd.Parameters.Add(new MySqlParameter("ptask_due_date", dueDate));
                if (isComplete)
                {
                    cmd.Parameters.Add(new MySqlParameter("ptask_completion_date", completionDate));
                }
                else
                {
                    // As in insertTask, an open task sends a null value and the completionDate
                    // argument is ignored.
                    cmd.Parameters.Add(new MySqlParameter("ptask_completion_date", null));
                }
                cmd.Parameters.Add(new MySqlParameter("plast_update_date", DateTime.Now));
                cmd.Parameters.Add(new MySqlParameter("plast_updated_by", ClassGeneral.userId));
                cmd.Parameters.Add(new MySqlParameter("pcase_id", caseId));
                cmd.Parameters.Add(new MySqlParameter("ptask_status", taskStatusId.ToString()));
                cmd.Parameters.Add(new MySqlParameter("ppercentage_complete", percentComplete));
                cmd.Parameters.Add(new MySqlParameter("pcontact_id", contactId));
                cmd.Parameters.Add(new MySqlParameter("ptask_type_id", taskTypeId));

                n = cmd.ExecuteNonQuery();
                c.closeConnection();

            }
            catch (Exception ee)
            {
                MessageBox.Show("Error! " + ee.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                c.closeConnection();
            }
            return n == 1;
        }

        /// <summary>
        /// This returns null for a non-positive id and for any failure, but an empty table when the
        /// id is valid and nothing matches. Callers must therefore test for null before reading
        /// rows.
        /// </summary>
        public DataTable getTaskByCaseId(int caseId)
        {
            if (caseId <= 0)
                return null;
            DataTable ds;
            MyCon c = new MyCon(MyCon.dataBase.UAD);
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_get_task_by_case_id", c.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                MySqlDataAdapter da = new MySqlDataAdapter(cmd);
                // Adding the parameter after the adapter is built still works, because the adapter
                // holds this same command object and Fill uses its parameters when it runs.
                cmd.Parameters.Add(new MySqlParameter("caseId", caseId));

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
        /// This follows getTaskByCaseId exactly: null on a non-positive id or an error, and an
        /// empty table when no task matches.
        /// </summary>
        public DataTable getTaskByContactId(int contactId)
        {
            if (contactId <= 0)
                return null;
            DataTable ds;
            MyCon c = new MyCon(MyCon.dataBase.UAD);
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_get_task_by_contact_id", c.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                MySqlDataAdapter da = new MySqlDataAdapter(cmd);
                cmd.Parameters.Add(new MySqlParameter("contactId", contactId));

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
        /// The whole result table is returned rather than a row, so callers read row 0 and must
        /// handle zero rows as well as null.
        /// </summary>
        public DataTable getTaskById(int taskId)
        {
            if (taskId <= 0)
                return null;
            DataTable ds;
            MyCon c = new MyCon(MyCon.dataBase.UAD);
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_get_task_by_id", c.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                MySqlDataAdapter da = new MySqlDataAdapter(cmd);
                cmd.Parameters.Add(new MySqlParameter("taskId", taskId));

                ds = new DataTable();
                da.Fill(ds);
                c.closeConnection();
                return ds;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:", MessageBoxButtons.OK,MessageBoxIcon.Error);
                c.closeConnection();
                return null;
            }
        }
    }
}
