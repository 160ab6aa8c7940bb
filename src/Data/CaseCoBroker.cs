/*
 * Wraps the co-broker stored procedures for a case: one read that fills a DataTable by caseId,
 * plus insert, update and delete calls that run ExecuteNonQuery. Each method opens its own MyCon
 * for BRILETEC and calls closeConnection on both the success path and the error path. Exceptions
 * in a try block are shown in a message box instead of propagating. The write methods reject ids
 * or a broker percent of 0 or less before any database work. They return true only when exactly
 * one affected row is reported.
 */
using System;
using MySql.Data.MySqlClient;
using System.Data;
using System.Windows.Forms;

namespace GALVOMEX.Data
{
    class CaseCoBroker
    {
       
            /// <summary>
            /// Returns the rows of sp_get_cobroker_details_by_case for caseId. After a failure it
            /// returns whatever was filled before it, possibly an empty table, never null.
            /// </summary>
            public DataTable getCaseCoBroker(int caseId)
            {
                DataTable dt = new DataTable();
                MyCon conn = new MyCon(MyCon.dataBase.BRILETEC);
                try
                {
                    MySqlCommand cmd = new MySqlCommand("sp_get_cobroker_details_by_case",conn.getConnection);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add(new MySqlParameter("caseId", caseId));
                    MySqlDataAdapter da = new MySqlDataAdapter(cmd);
                    da.Fill(dt);
                    conn.closeConnection();
                }
                catch(Exception x)
                {
                    MessageBox.Show("Error! " + x.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    conn.closeConnection();
                }
                return dt;
            }

            /// <summary>
            /// brokerPercent is an int, so only whole percentages fit. It must be at least 1, and
            /// no upper bound is checked here, so a value of 150 would be sent.
            /// </summary>
            public bool insertCoBroker(int caseId,int contactId,int brokerPercent)
            {
                if (brokerPercent <= 0) return false;
                if (caseId <= 0) return false;
                if (contactId <= 0) return false;
                // doneFlag stays 0 if the command throws, so the shared return gives false. It is
                // 1 only when ExecuteNonQuery returned 1, even if closeConnection threw
                // afterwards.
                int doneFlag = 0;
                MyCon conn = new MyCon(MyCon.dataBase.BRILETEC);
                try
                {
                    MySqlCommand cmd = new MySqlCommand("sp_insert_case_co_broker",conn.getConnection);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add(new MySqlParameter("caseId", caseId));
                    cmd.Parameters.Add(new MySqlParameter("userId",ClassGeneral.userId));
                    cmd.Parameters.Add(new MySqlParameter("brokerPercent", brokerPercent));
                    cmd.Parameters.Add(new MySqlParameter("contactId", contactId));
                    doneFlag = cmd.ExecuteNonQuery();
                    conn.closeConnection();
                }
                catch (Exception x)
                {
                    MessageBox.Show("Error! " + x.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    conn.closeConnection();
                }
                return (doneFlag == 1);
            }


            /// <summary>
            /// coBrokerId selects the row to change and is checked first. The remaining checks
            /// match insertCoBroker.
            /// </summary>
            public bool updateCoBroker(int caseId, int contactId, int brokerPercent, int coBrokerId)
            {
                if (coBrokerId <= 0) return false;
                if (brokerPercent <= 0) return false;
                if (caseId <= 0) return false;
                if (contactId <= 0) return false;
                int doneFlag =0;
                MyCon conn = new MyCon(MyCon.dataBase.BRILETEC);
                try
                {
                    MySqlCommand cmd = new MySqlCommand("sp_update_case_co_broker",conn.getConnection);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add(new MySqlParameter("caseId", caseId));
                    cmd.Parameters.Add(new MySqlParameter("userId", ClassGeneral.userId));
                    cmd.Parameters.Add(new MySqlParameter("brokerPercent", brokerPercent));
                    cmd.Parameters.Add(new MySqlParameter("contactId", contactId));
                    cmd.Parameters.Add(new MySqlParameter("coBrokerId", coBrokerId));
                    doneFlag = cmd.ExecuteNonQuery();
                    conn.closeConnection();
                }
                catch (Exception x)
                {
                    MessageBox.Show("Error! " + x.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    conn.closeConnection();
                }
                return (doneFlag == 1);
            }

            /// <summary>
            /// Sends only caseId, coBrokerId and the user id. A delete that reports 0 affected rows
            /// returns false.
            /// </summary>
            public bool deleteCoBroker(int caseId, int coBrokerId)
            {
                if (coBrokerId <= 0) return false;
                if (caseId <= 0) return false;
                int doneFlag = 0;
                MyCon conn = new MyCon(MyCon.dataBase.BRILETEC);
                try
                {
                    MySqlCommand cmd = new MySqlCommand("sp_delete_co_broker",conn.getConnection);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add(new MySqlParameter("caseId", caseId));
                    cmd.Parameters.Add(new MySqlParameter("userId", ClassGeneral.userId));
                    cmd.Parameters.Add(new MySqlParameter("coBrokerId", coBrokerId));
                    doneFlag = cmd.ExecuteNonQuery();
                    conn.closeConnection();
                }
                catch (Exception x)
                {
                    MessageBox.Show("Error! " + x.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    conn.closeConnection();
                }
                return (doneFlag == 1);
            }
    }
}
