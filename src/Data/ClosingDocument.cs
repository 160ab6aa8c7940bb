/*
 * Reads and updates closing-document records in the DMS database through stored procedures. Each
 * method checks its ids first and returns early without touching the database when they are out of
 * range, then opens a fresh MyCon for a single command. The two update methods report success as a
 * bool that is true only when exactly one row was affected, and errors surface as a message box,
 * not an exception.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using System.Windows.Forms;

namespace GALVOMEX.Data
{
    class ClosingDocument
    {
        public DataTable getClosingDocByCaseId(int caseId)
        {
            // Only zero is rejected here, and it returns null instead of a table; negative ids
            // still reach the procedure.
            if (caseId == 0)
                return null;

            DataTable dt = new DataTable();
            MyCon _con = new MyCon(MyCon.dataBase.DMS);

            try
            {
                MySqlCommand com = new MySqlCommand("sp_get_closing_document_by_case_id", _con.getConnection);
                com.CommandType = CommandType.StoredProcedure;
                com.Parameters.Add(new MySqlParameter("caseId", caseId));                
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

        public bool saveDocumentCompleteStatus(int uploadingDocId, int documentTypeId,int caseId, string compeleteStatus)
        {
            // These checks run before any connection is made: an empty status, or any id of zero
            // or below, returns false at once.
            if (compeleteStatus == string.Empty)
                return false;

            if (!(uploadingDocId > 0))
                return false;

            if (!(documentTypeId > 0))
                return false;

            if (!(caseId > 0))
                return false;

            int result = 0;
            MyCon _con = new MyCon(MyCon.dataBase.DMS);

            try
            {
                MySqlCommand com = new MySqlCommand("sp_update_document_type_complete", _con.getConnection);
                com.CommandType = CommandType.StoredProcedure;
                com.Parameters.Add(new MySqlParameter("caseId", caseId));
                // The acting user is taken from the static ClassGeneral.userId, not from the
                // caller.
                com.Parameters.Add(new MySqlParameter("userId", ClassGeneral.userId));
                com.Parameters.Add(new MySqlParameter("uploadingDocId", uploadingDocId));
                com.Parameters.Add(new MySqlParameter("documentTypeId", documentTypeId));
                com.Parameters.Add(new MySqlParameter("completeStatus", compeleteStatus));
                result = com.ExecuteNonQuery();
                _con.closeConnection();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                _con.closeConnection();
            }
            // True only for exactly one affected row; 0 (no match, or the error path where result
            // stays 0) and 2 or more both give false.
            return result == 1 ? true : false;
        }


        public bool updateSentDate(int caseDetailsId, DateTime sentDate)
        {
            if (!(caseDetailsId > 0))
                return false;

            // Starts at 0, so an exception before ExecuteNonQuery leaves the method returning
            // false.
            int result = 0;
            MyCon _con = new MyCon(MyCon.dataBase.DMS);

            try
            {
                MySqlCommand com = new MySqlCommand("sp_update_closing_doc_sent_date", _con.getConnection);
                com.CommandType = CommandType.StoredProcedure;
                com.Parameters.Add(new MySqlParameter("caseDetailsId", caseDetailsId));
                com.Parameters.Add(new MySqlParameter("userId", ClassGeneral.userId));
                // DateTime.MinValue (a cleared date) is sent as the zero date, which clears it.
                com.Parameters.Add(new MySqlParameter("sentDate", sentDate == DateTime.MinValue ? (object)"0000-00-00" : sentDate));                
                result = com.ExecuteNonQuery();
                _con.closeConnection();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                _con.closeConnection();
            }
            return result == 1 ? true : false;
        }


    }
}
