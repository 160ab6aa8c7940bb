/*
 * Reads and changes lookup rows (each with a type, a value, an id and a meaning) through stored
 * procedures on the CRD connection, and answers lookups for combo boxes from the shared
 * ClassGeneral.CRDLookupTable cache. FillLookupAll loads that cache, and once it has rows
 * getLookupValuesByType and getLookupIdByValue filter it in memory instead of querying. Lookup
 * lists get a blank first row with id -1 so a combo box can start with no choice. The insert, edit
 * and delete methods write straight to the database and leave the cache as it is, so FillLookupAll
 * has to run again before cached lists show the change.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace GALVOMEX.Data
{
    class BRILETECLookup
    {
        /// <summary>
        /// To get all lookup value by looup_type to bind with combobox
        /// </summary>
        /// <param name="lookupType"></param>
        /// <returns></returns>
        public DataTable getLookupValuesByType(string lookupType)
        {
            // The cache decides the source: an empty cache, whether never filled or left empty by
            // a failed FillLookupAll, sends every call to the database.
            if (ClassGeneral.CRDLookupTable.Rows.Count > 0)
                return getLookupFromLinq(lookupType);
            else
            {
                MyCon myCon = new MyCon(MyCon.dataBase.CRD);

                try
                {
                    MySqlCommand cmd = new MySqlCommand("sp_get_lookup_value_by_type", myCon.getConnection);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add(new MySqlParameter("lookupType", lookupType));
                    MySqlDataAdapter da = new MySqlDataAdapter(cmd);

                    DataTable dt = new DataTable();
                    DataRow row;
                    row = dt.NewRow();

                    // Fill gives the table its columns and the rows that the procedure returns for
                    // this type.
                    da.Fill(dt);
                    row["lookup_value"] = "";
                    row["lookup_id"] = "-1";
                    // The blank entry goes first, as on the cached path.
                    dt.Rows.InsertAt(row, 0);
                    return dt;
                }
                catch (Exception ex)
                {
                    // On any failure the user sees the message and the caller gets null, not an
                    // empty table, so callers binding the result must handle null.
                    MessageBox.Show(ex.Message);
                    return null;
                }
                finally
                {
                    // Runs on both the success and the failure path, so the connection is closed
                    // even after the early returns above.
                    myCon.closeConnection();
                }
            }
        }


        public void FillLookupAll()
        {
            MyCon myCon = new MyCon(MyCon.dataBase.CRD);

            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_get_lookup_all", myCon.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                
                // The cache is cleared before the fill. If the procedure then fails, the cache may
                // be left empty or half filled, and getLookupValuesByType falls back to the
                // database.
                ClassGeneral.CRDLookupTable.Clear();

                MySqlDataAdapter da = new MySqlDataAdapter(cmd);
                da.Fill(ClassGeneral.CRDLookupTable);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                myCon.closeConnection();
            }
        }




        private DataTable getLookupFromLinq(string lookupType)
        {
            DataTable outputDt = new DataTable();

            if (ClassGeneral.CRDLookupTable.Rows.Count > 0)
            {
                // Matching on lookup_type is exact and case-sensitive string equality.
                var linqDt = from val in ClassGeneral.CRDLookupTable.AsEnumerable()
                             where val.Field<string>("lookup_type") == lookupType
                             select val;

                // CopyToDataTable throws when the sequence is empty, so an unknown type instead
                // gets Clone, which copies the cache's columns and no rows. For an unknown type
                // the caller then gets a table holding only the blank row.
                if(linqDt.Any())
                    outputDt = linqDt.CopyToDataTable();
                else
                    outputDt = ClassGeneral.CRDLookupTable.Clone();

                DataRow row;
                row = outputDt.NewRow();

                row["lookup_value"] = "";
                row["lookup_id"] = "-1";

                try
                {
                    // A failure to insert the blank row is only written to the console; the
                    // filtered rows are still returned without it.
                    outputDt.Rows.InsertAt(row, 0);
                }
                catch (Exception ex) { Console.WriteLine(ex.Message); }
            }
            // If the cache is empty, the result is a new table with no columns and no rows.
            // getLookupValuesByType only calls this when the cache has rows.
            return outputDt;
        }




        /// <summary>
        /// Reverse lookup from a displayed value to its id, using the cache only.
        /// </summary>
        public int getLookupIdByValue(string lookupType, string lookupValue)
        {
            // 0 is returned when the cache is empty or no row matches both type and value.
            // editLookup and deleteLookup reject an id of 0.
            int outputValue = 0;

            if (ClassGeneral.CRDLookupTable.Rows.Count > 0)
            {
                var linqDt = from val in ClassGeneral.CRDLookupTable.AsEnumerable()
                             where val.Field<string>("lookup_type") == lookupType && val.Field<string>("lookup_value") == lookupValue
                             select val;

                foreach (DataRow row in linqDt)
                {
                    outputValue = Convert.ToInt32(row.Field<int>("lookup_id"));
                    // If several rows share the same type and value, the id of the first in cache
                    // order wins.
                    break;
                }
            }
            return outputValue;
        }






        /// <summary>
        /// Unlike FillLookupAll, this fills and returns a new table and leaves the shared cache
        /// untouched. On failure it returns whatever rows were filled before the error, possibly
        /// none.
        /// </summary>
        public DataTable getLookupAll()
        {
            MyCon myCon = new MyCon(MyCon.dataBase.CRD);
            DataTable dataTable = new DataTable();
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_get_lookup_all", myCon.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                MySqlDataAdapter da = new MySqlDataAdapter(cmd);
                da.Fill(dataTable);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return dataTable;
        }




        /// <summary>
        /// To edit a lookup detail
        /// </summary>
        /// <returns></returns>


        public bool editLookup(int lookupId, string lookupValue, string lookupMeaning, string lookupType)
        {
            // Ids of 0 or below are refused before any database call. This covers the -1 id of the
            // blank combo row and the 0 that getLookupIdByValue returns for no match.
            if (lookupId <= 0)
                return false;
            // Only the empty string is refused here; a null value passes these checks.
            if (lookupValue == string.Empty)
                return false;
            if (lookupMeaning == string.Empty)
                return false;
            if (lookupType == string.Empty)
                return false;

            int success = 0;
            MyCon myCon = new MyCon(MyCon.dataBase.CRD);
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_update_lookup", myCon.getConnection);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add(new MySqlParameter("lookupId", lookupId));
                cmd.Parameters.Add(new MySqlParameter("lookupValue", lookupValue));
                cmd.Parameters.Add(new MySqlParameter("lookupType", lookupType));
                // The acting user is taken from ClassGeneral.userId rather than from a parameter.
                cmd.Parameters.Add(new MySqlParameter("userId", ClassGeneral.userId));
                cmd.Parameters.Add(new MySqlParameter("lookupMeaning", lookupMeaning));

                success = cmd.ExecuteNonQuery();
                myCon.closeConnection();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                myCon.closeConnection();
            }
            // Counts as success only when the procedure reports exactly one affected row; zero
            // rows, several rows or an exception all give false.
            return success == 1;
        }

        /// <summary>
        /// To delete a lookup detail
        /// </summary>
        /// <returns></returns>
        public bool deleteLookup(int lookupId)
        {
            // Ids of 0 or below are refused before any database call. This covers the -1 blank row
            // and the 0 that getLookupIdByValue returns for no match.
            if (lookupId <= 0)
                return false;
            int success = 0;
            MyCon myCon = new MyCon(MyCon.dataBase.CRD);
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_delete_lookup", myCon.getConnection);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add(new MySqlParameter("lookupId", lookupId));
                cmd.Parameters.Add(new MySqlParameter("userId", ClassGeneral.userId));
                // The result is the affected row count as the procedure reports it, which is
                // compared with 1 below.
                success = cmd.ExecuteNonQuery();
                myCon.closeConnection();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                myCon.closeConnection();
            }
            return success == 1;
        }

        /// <summary>
        /// To insert a lookup detail
        /// </summary>
        /// <returns></returns>
        public bool insertLookup(string lookupValue, string lookupMeaning, string lookupType)
        {
            // Insert takes no id; it requires all three text fields to be non-empty before it
            // touches the database.
            if (lookupValue == string.Empty)
                return false;
            if (lookupMeaning == string.Empty)
                return false;
            if (lookupType == string.Empty)
                return false;

            int success = 0;
            MyCon myCon = new MyCon(MyCon.dataBase.CRD);
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_insert_lookup", myCon.getConnection);
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Add(new MySqlParameter("lookupValue", lookupValue));
                cmd.Parameters.Add(new MySqlParameter("lookupType", lookupType));
                cmd.Parameters.Add(new MySqlParameter("userId", ClassGeneral.userId));
                cmd.Parameters.Add(new MySqlParameter("lookupMeaning", lookupMeaning));
                success = cmd.ExecuteNonQuery();
                myCon.closeConnection();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                myCon.closeConnection();
            }
            // As with edit and delete, true means exactly one row was affected. The cache is not
            // refreshed here.
            return success == 1;
        }
    }
}
