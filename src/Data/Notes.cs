/*
 * Reads and writes note records in the CRD database through stored procedures, with one procedure
 * call per method. The four readers fill a DataTable from a procedure keyed by contact, case, case
 * plus annuitant, or note id. The writers run insert, update or delete procedures and report
 * success as a bool. Each method builds its own MyCon, adds parameters by name, runs the command
 * and closes the connection on both the success path and the catch path, so no connection is kept
 * between calls. Exceptions raised during the command work are shown in a modal error box instead
 * of being thrown. Every write sends the current ClassGeneral.userId.
 */
using System;
using MySql.Data.MySqlClient;
using System.Data;
using System.Windows.Forms;


namespace GALVOMEX.Data
{
    /// <summary>
    /// Holds no fields, so every call is independent and any instance gives the same results.
    /// </summary>
    class Notes
    {
        #region METHODS

        /// <summary>
        /// method to get notes details by specific contact id
        /// </summary>
        /// <param name="contactId">contactId to get corresponding notes details</param>
        /// <returns>returns notes details as datatable</returns>
        public DataTable getNotesByContactId(int contactId)
        {
            
            // The table is created before the try so that it is returned even when the query
            // fails; this method gives callers a table, never null.
            DataTable dt = new DataTable();
            // MyCon is built outside the try, so an exception from its constructor reaches the
            // caller instead of the message box.
            MyCon myCon = new MyCon(MyCon.dataBase.CRD);
            try
            {
                // The procedure name is the command text; CommandType.StoredProcedure on the next
                // line makes the connector call it by name instead of parsing it as SQL.
                MySqlCommand cmd = new MySqlCommand("sp_get_notes_for_contact_id", myCon.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                // Parameters are matched to the procedure by name, so this string must match the
                // parameter name in the procedure's definition.
                cmd.Parameters.Add(new MySqlParameter("contactId", contactId));
                MySqlDataAdapter mySqlDataAdapter = new MySqlDataAdapter(cmd);
                // Fill runs the procedure and copies its result set into dt; a contact with no
                // notes leaves the table without rows.
                mySqlDataAdapter.Fill(dt);
                // The connection is closed straight after the read, and the same close runs in the
                // catch, so both paths release it.
                myCon.closeConnection();
            }
            catch (Exception ex)
            {
                // The error is shown and swallowed, and the table built so far is still returned,
                // so a failure before Fill looks the same to the caller as a search that found
                // nothing.
                MessageBox.Show("Error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                myCon.closeConnection();
            }
            return dt;
        }

        /// <summary>
        /// method to get notes details by specific caseId
        /// </summary>
        /// <param name="caseId"> caseId to get corresponding notes details</param>
        public DataTable getNotesByCaseId(int caseId)
        {
            // A case id of 0 returns null instead of an empty table, so callers of this method
            // must handle null. Negative ids are not caught here and still go to the database.
            if (caseId == 0)
            {
                return null;
            }
            DataTable dt = new DataTable();
            MyCon myCon = new MyCon(MyCon.dataBase.CRD);
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_get_notes_for_case_id", myCon.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new MySqlParameter("caseId", caseId));
                MySqlDataAdapter mySqlDataAdapter = new MySqlDataAdapter(cmd);
                mySqlDataAdapter.Fill(dt);
                myCon.closeConnection();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                myCon.closeConnection();
            }
            return dt;
        }

        /// <summary>
        /// method to get notes details by case id and annuitant id
        /// </summary>
        /// <param name="caseId">caseId to get corresponding notes details</param>
        /// <param name="annuitantId">annuitantId to get corresponding notes details</param>
        public DataTable getNoteByAnnuitantId(int caseId, int annuitantId)
        {
            DataTable dt = new DataTable();
            MyCon myCon = new MyCon(MyCon.dataBase.CRD);
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_get_notes_for_annuitant", myCon.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                // Both ids are sent as given, with no range check, so 0 or negative values still
                // reach the procedure.
                cmd.Parameters.Add(new MySqlParameter("caseId", caseId));
                cmd.Parameters.Add(new MySqlParameter("annuitantId", annuitantId));
                MySqlDataAdapter mySqlDataAdapter = new MySqlDataAdapter(cmd);
                mySqlDataAdapter.Fill(dt);
                myCon.closeConnection();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                myCon.closeConnection();
            }
            return dt;
        }


        /// <summary>
        /// method to get notes details by specific note id
        /// </summary>
        /// <param name="noteId">noteId to get corresponding notes details</param>
        public DataTable getNotesById(int noteId)
        {     
            DataTable dt = new DataTable();
            MyCon myCon = new MyCon(MyCon.dataBase.CRD);
            try
            {
                // Same read pattern as the other getters; a note id that matches nothing yields an
                // empty table.
                MySqlCommand cmd = new MySqlCommand("sp_get_notes_by_note_id", myCon.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new MySqlParameter("noteId", noteId));
                MySqlDataAdapter mySqlDataAdapter = new MySqlDataAdapter(cmd);
                mySqlDataAdapter.Fill(dt);
                myCon.closeConnection();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                myCon.closeConnection();
            }
            return dt;
        }

        
        /// <summary>
        /// method to insert notes details
        /// </summary>
        /// <returns>returns bool value to ensure succesfull insert of notes</returns>
        public bool insertNotes(string noteSubject, string noteDesc, int caseId, int contactId, string noteFlag, int noteTypeId, int claimantId)
        {
            // All checks run before any connection is made. An empty subject, description or flag,
            // or a note type id of 0 or less, returns false without touching the database. A null
            // string passes these checks because null is not equal to string.Empty.
            if (noteSubject == string.Empty)
            {
                return false;
            }
            if (noteDesc == string.Empty)
            {
                return false;
            }
            if (noteFlag == string.Empty)
            {
                return false;
            }
            if (noteTypeId <= 0)
            {
                return false;
            }        
            // result stays 0 if the command throws, so the final comparison gives false on any
            // caught failure.
            int result = 0;
            MyCon myCon = new MyCon(MyCon.dataBase.CRD);
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_insert_notes", myCon.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new MySqlParameter("noteName", noteSubject));
                cmd.Parameters.Add(new MySqlParameter("noteDesc", noteDesc));
                cmd.Parameters.Add(new MySqlParameter("caseId", caseId));
                // The author is not a method parameter. Whatever value the static
                // ClassGeneral.userId holds at call time is sent.
                cmd.Parameters.Add(new MySqlParameter("userId", ClassGeneral.userId));
                cmd.Parameters.Add(new MySqlParameter("noteFlag", noteFlag));
                // caseId, contactId and claimantId are passed through unchecked, so 0 reaches the
                // procedure as 0.
                cmd.Parameters.Add(new MySqlParameter("contactId", contactId));
                cmd.Parameters.Add(new MySqlParameter("noteTypeId", noteTypeId));
                cmd.Parameters.Add(new MySqlParameter("claimantId", claimantId));
                // ExecuteNonQuery returns the affected-row count the server reports for the
                // procedure call.
                result = cmd.ExecuteNonQuery();
                myCon.closeConnection();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                myCon.closeConnection();
            }          
            // Success means exactly one affected row. Zero, from no insert or from a caught
            // exception, gives false, and two or more also gives false.
            return (result == 1);
        }

        
        /// <summary>
        /// method to update notes details
        /// </summary>
        /// <returns>returns bool value to ensure succesfull update of notes</returns>
        public bool updateNotes(string noteSubject, string noteDesc, int noteTypeId, int noteId)
        {
            // Unlike insertNotes there is no flag check here, but the note id must be positive.
            if (noteSubject == string.Empty)
            {
                return false;
            }
            if (noteDesc == string.Empty)
            {
                return false;
            }            
            if (noteTypeId <= 0)
            {
                return false;
            }
            if (noteId <= 0)
            {
                return false;
            }
            int result = 0;
            MyCon myCon = new MyCon(MyCon.dataBase.CRD);
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_update_note", myCon.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new MySqlParameter("noteName", noteSubject));
                cmd.Parameters.Add(new MySqlParameter("noteDesc", noteDesc));
                cmd.Parameters.Add(new MySqlParameter("userId", ClassGeneral.userId));
                cmd.Parameters.Add(new MySqlParameter("noteId", noteId));
                cmd.Parameters.Add(new MySqlParameter("noteTypeId", noteTypeId));
                // The outcome comes from the affected-row count. An update that changes no row
                // therefore returns false.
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
        /// method to insert notes details
        /// </summary>
        /// <returns>returns bool value to ensure succesfull insert of notes</returns>
        public bool insertNotesForBroker(string noteSubject, string noteDesc, int caseId, int contactId, int claimantId, DateTime submitedDate)
        {
            // Only the subject and description are checked here. Ids and the date are sent
            // unchecked.
            if (noteSubject == string.Empty)
            {
                return false;
            }
            if (noteDesc == string.Empty)
            {
                return false;
            }
            int result = 0;
            MyCon myCon = new MyCon(MyCon.dataBase.CRD);
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_insert_note_boker", myCon.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new MySqlParameter("noteName", noteSubject));
                cmd.Parameters.Add(new MySqlParameter("noteDesc", noteDesc));
                cmd.Parameters.Add(new MySqlParameter("caseId", caseId));
                // DateTime.MinValue stands for "no date" and is sent as the string "0000-00-00",
                // MySQL's zero date, instead of as a DateTime value. Any other date is sent as a
                // DateTime parameter.
                if (submitedDate != DateTime.MinValue)
                {
                    cmd.Parameters.Add(new MySqlParameter("submitedDate", submitedDate));
                }
                else
                {
                    cmd.Parameters.Add(new MySqlParameter("submitedDate", "0000-00-00")); 
                }
                cmd.Parameters.Add(new MySqlParameter("userId", ClassGeneral.userId));
                cmd.Parameters.Add(new MySqlParameter("contactId", contactId));
                // The claimantId argument is sent under the procedure parameter name annuitantId.
                cmd.Parameters.Add(new MySqlParameter("annuitantId", claimantId));
                result = cmd.ExecuteNonQuery();
                myCon.closeConnection();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                myCon.closeConnection();
            }
            // Same one-row success rule as insertNotes.
            return (result == 1);
        }


        /// <summary>
        /// method to update notes details
        /// </summary>
        /// <returns>returns bool value to ensure succesfull update of notes</returns>
        public bool updateNotesBroker(string noteSubject, string noteDesc, int noteId,DateTime submitedDate)
        {
            // The subject, description and a positive note id are required. The date may be
            // MinValue, which is handled below.
            if (noteSubject == string.Empty)
            {
                return false;
            }
            if (noteDesc == string.Empty)
            {
                return false;
            }         
            if (noteId <= 0)
            {
                return false;
            }
            int result = 0;
            MyCon myCon = new MyCon(MyCon.dataBase.CRD);
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_update_note_broker", myCon.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new MySqlParameter("noteName", noteSubject));
                cmd.Parameters.Add(new MySqlParameter("noteDesc", noteDesc));
                // Uses the same MinValue-to-zero-date mapping as insertNotesForBroker, so both
                // broker methods store "no date" the same way.
                if (submitedDate != DateTime.MinValue)
                {
                    cmd.Parameters.Add(new MySqlParameter("submitedDate", submitedDate));
                }
                else
                {
                    cmd.Parameters.Add(new MySqlParameter("submitedDate", "0000-00-00"));
                }
                cmd.Parameters.Add(new MySqlParameter("userId", ClassGeneral.userId));
                // The note id selects the row to update, and userId is sent with it as for the
                // other writes.
                cmd.Parameters.Add(new MySqlParameter("noteId", noteId));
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
        /// method to delete broker note
        /// </summary>
        /// <returns>returns bool value to ensure succesfull delete of note</returns>
        public bool deleteNotesBroker(int noteId)
        {
            // A note id of 0 or less returns false before any connection is opened.
            if (noteId <= 0)
            {
                return false;
            }
            int result = 0;
            MyCon myCon = new MyCon(MyCon.dataBase.CRD);
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_delete_broker_note", myCon.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                // Only the current user id and the note id are sent. The method itself reads
                // nothing else.
                cmd.Parameters.Add(new MySqlParameter("userId", ClassGeneral.userId));
                cmd.Parameters.Add(new MySqlParameter("noteId", noteId));
                result = cmd.ExecuteNonQuery();
                myCon.closeConnection();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                myCon.closeConnection();
            }
            // true only when the procedure reports exactly one affected row; false if nothing
            // matched or an exception was caught.
            return (result == 1);
        }

        #endregion
    }
}
