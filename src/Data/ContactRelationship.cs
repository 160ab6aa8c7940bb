/*
 * Stores and reads links between two contacts through two stored procedures in the CRD database.
 * Each method makes its own MyCon and closes it on both the success and the error path. Any
 * exception is shown in a message box instead of being thrown, so callers get false or an empty
 * table.
 */
using System;
using MySql.Data.MySqlClient;
using System.Data;
using System.Windows.Forms;

namespace GALVOMEX.Data
{
    /// <summary>
    /// Links a contact to another contact (an assistant) under a CONTACT_RELATIONSHIP lookup id.
    /// </summary>
    class ContactRelationship
    {
        /// <summary>
        /// The link is written with ClassGeneral.userId. The method returns true only when exactly
        /// one row is affected; if the command throws, result stays 0 and the method returns false.
        /// </summary>
        public bool insertContactRelationShip(int relationShipId, int contactId, int relatedContactId)
        {
            int result = 0;
            MyCon myCon = new MyCon(MyCon.dataBase.CRD);
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_insert_contact_relationship", myCon.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new MySqlParameter("relationShipId", relationShipId));
                cmd.Parameters.Add(new MySqlParameter("contactId", contactId));
                cmd.Parameters.Add(new MySqlParameter("relatedContactId", relatedContactId));
                cmd.Parameters.Add(new MySqlParameter("userId", ClassGeneral.userId));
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
        /// The contacts linked to a contact, with the relationship's name; empty on error.
        /// </summary>
        public DataTable getContactRelationShips(int contactId)
        {
            // The table is created before the try, so an error still returns an empty table rather
            // than null.
            DataTable dt = new DataTable();
            MyCon myCon = new MyCon(MyCon.dataBase.CRD);
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_get_contact_relationship_by_contact_id", myCon.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new MySqlParameter("contactId", contactId));
                new MySqlDataAdapter(cmd).Fill(dt);
                myCon.closeConnection();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                myCon.closeConnection();
            }
            return dt;
        }
    }
}
