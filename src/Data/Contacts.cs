using System;
using MySql.Data.MySqlClient;
using System.Data;
using System.Windows.Forms;

namespace GALVOMEX.Data
{
    /// <summary>
    /// Contact search. The role filtering is done by the search windows, so every matching contact
    /// comes back with its access, group_id and created_by.
    /// </summary>
    class Contacts
    {
        public enum searchCriteria
        {
            FirstName,
            LastName,
            CompanyName,
            City
        }

        /// <summary>
        /// Returns the contacts whose chosen field is LIKE searchValue, or null on error.
        /// </summary>
        public DataTable searchContact(searchCriteria searchBy, string searchValue)
        {
            MyCon mc = new MyCon(MyCon.dataBase.CRD);
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_search_contact", mc.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new MySqlParameter("searchBy", searchBy.ToString()));
                cmd.Parameters.Add(new MySqlParameter("searchValue", searchValue));
                MySqlDataAdapter da = new MySqlDataAdapter(cmd);
                DataTable dt = new DataTable();
                da.Fill(dt);
                mc.closeConnection();
                return dt;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERROR:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                mc.closeConnection();
                return null;
            }
        }
    }
}
