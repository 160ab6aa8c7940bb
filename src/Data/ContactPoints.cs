/*
 * Reads and writes a contact's contact points through stored procedures in the CRD database. Each
 * method makes its own MyCon, runs one procedure and closes the connection on both the success and
 * the error path. Any exception is shown in a message box instead of being thrown, so callers get
 * an empty table, an empty string or false. Insert and update share execute, which adds the key
 * parameters first and then the same value parameters. A write counts as done only when exactly
 * one row is affected.
 */
using System;
using MySql.Data.MySqlClient;
using System.Data;
using System.Windows.Forms;

namespace GALVOMEX.Data
{
    /// <summary>
    /// E-mail addresses, fax, telephone and mobile numbers of a contact (table ms_contact_point).
    /// A fax number is kept in area_code, telephone and mobile numbers in telephone_number.
    /// </summary>
    class ContactPoints
    {
        /// <summary>
        /// The member chosen here sets the type string sent to sp_get_contact_point_value: EMAIL is
        /// sent as "Email", and PHONE as "Telephone".
        /// </summary>
        public enum CotactPointType
        {
            EMAIL,
            PHONE
        }

        /// <summary>
        /// Every contact point of the contact with its type's lookup_value; empty on error.
        /// </summary>
        public DataTable getContactPointsByContactId(int contactId)
        {
            // The table is created before the try, so an error still returns an empty table and
            // never null.
            DataTable dt = new DataTable();
            MyCon myCon = new MyCon(MyCon.dataBase.CRD);
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_get_contact_points_by_contact_id", myCon.getConnection);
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

        /// <summary>
        /// The primary (else the first) e-mail address or telephone number of the contact, or an
        /// empty string.
        /// </summary>
        public string getContactPointValue(int contactId, CotactPointType type)
        {
            // Starts empty, so an error or a missing row gives string.Empty: ExecuteScalar returns
            // null when there is no row, and a DBNull value's ToString is also empty.
            string value = string.Empty;
            MyCon myCon = new MyCon(MyCon.dataBase.CRD);
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_get_contact_point_value", myCon.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new MySqlParameter("contactId", contactId));
                // Every type other than EMAIL is sent as "Telephone".
                cmd.Parameters.Add(new MySqlParameter("contactPointType", type == CotactPointType.EMAIL ? "Email" : "Telephone"));
                object o = cmd.ExecuteScalar();
                if (o != null)
                    value = o.ToString();
                myCon.closeConnection();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                myCon.closeConnection();
            }
            return value;
        }

        /// <summary>
        /// contactPointType goes to the procedure as the caller's string, not through the
        /// CotactPointType enum. The method returns true only when exactly one row is affected.
        /// </summary>
        public bool insertContactPoint(int contactId, string fax, string telephone, string email, string mobile, bool isPrimary, string contactPointType)
        {
            return execute("sp_insert_contact_point", fax, telephone, email, mobile, isPrimary,
                new MySqlParameter("contactId", contactId), new MySqlParameter("contactPointType", contactPointType));
        }

        /// <summary>
        /// Takes the same value parameters as insertContactPoint but is keyed by the contact
        /// point's own id instead of the contact id and type.
        /// </summary>
        public bool updateContactPoint(string fax, string telephone, string email, string mobile, bool isPrimary, int contactPointId)
        {
            return execute("sp_update_contact_point", fax, telephone, email, mobile, isPrimary,
                new MySqlParameter("contactPointId", contactPointId));
        }

        public bool deleteContactPoint(int contactPointId)
        {
            // Stays 0 when the command throws, so an error returns false.
            int result = 0;
            MyCon myCon = new MyCon(MyCon.dataBase.CRD);
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_delete_contact_point", myCon.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new MySqlParameter("contactPointId", contactPointId));
                result = cmd.ExecuteNonQuery();
                myCon.closeConnection();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                myCon.closeConnection();
            }
            // Zero affected rows and more than one affected row both return false.
            return (result == 1);
        }

        /// <summary>
        /// keys holds the caller's identifying parameters. They are added ahead of the shared fax,
        /// telephone, email, mobile, isPrimary and userId parameters, which are the same for insert
        /// and update.
        /// </summary>
        private bool execute(string procedure, string fax, string telephone, string email, string mobile, bool isPrimary, params MySqlParameter[] keys)
        {
            int result = 0;
            MyCon myCon = new MyCon(MyCon.dataBase.CRD);
            try
            {
                MySqlCommand cmd = new MySqlCommand(procedure, myCon.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddRange(keys);
                cmd.Parameters.Add(new MySqlParameter("fax", fax));
                cmd.Parameters.Add(new MySqlParameter("telephone", telephone));
                cmd.Parameters.Add(new MySqlParameter("email", email));
                cmd.Parameters.Add(new MySqlParameter("mobile", mobile));
                // The flag is stored as the text "Y" or "N", not as a boolean.
                cmd.Parameters.Add(new MySqlParameter("isPrimary", isPrimary ? "Y" : "N"));
                // Every insert and update is written with the id held in ClassGeneral.userId at
                // the time of the call.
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
    }
}
