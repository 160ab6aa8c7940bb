/*
 * Records user actions in the BRILETEC database and reads them back by user or by form over a date
 * range. One MyCon is created per instance, and its connection is shared by all three methods,
 * which open it on demand and leave it open afterwards. The acting user always comes from the
 * static ClassGeneral.userId rather than a parameter. Errors are shown in a Krypton message box:
 * the insert swallows them, while the two readers return null.
 */
using System;
using MySql.Data;
using MySql.Data.MySqlClient;
using System.Data;
using ComponentFactory.Krypton.Toolkit;
using System.Windows.Forms;

namespace GALVOMEX.Data
{
    /// <summary>
    /// Holds one BRILETEC connection for the life of the instance. Every method reopens it only
    /// when its state is Closed.
    /// </summary>
    public class ClassTracking
    {
        /// <summary>
        /// Reassigned on every read call, so it only ever holds the adapter from the most recent
        /// query.
        /// </summary>
        private MySqlDataAdapter mySqlAdapter;

        /// <summary>
        /// Members are sent to the database by name through ToString, so case_form reaches the
        /// procedure as the string "case_form", and renaming a member changes that string.
        /// </summary>
        internal enum form_name
        {
            case_form
        };

        private String connectionString;
        private MySqlConnection mySqlCon = new MySqlConnection();
        private MyCon conObj = new MyCon(MyCon.dataBase.BRILETEC);

        public ClassTracking()
        {
            // Field initializers run before this body, so the MySqlConnection created at the
            // declaration is replaced here by the one MyCon supplies.
            mySqlCon = conObj.getConnection;
        }
        
        internal void InsertTrackingData(string table_name, string primary_column, int primary_value, string tracking_action)
        {
            try
            {
                if (mySqlCon.State == ConnectionState.Closed)
                {
                    mySqlCon.Open();
                }
                MySqlCommand cmdAddParam = new MySqlCommand("sp_track_user_actions", mySqlCon);
                cmdAddParam.CommandType = CommandType.StoredProcedure;

                cmdAddParam.Parameters.Add(new MySqlParameter("?table_name", table_name));
                cmdAddParam.Parameters.Add(new MySqlParameter("?user_id", ClassGeneral.userId));
                cmdAddParam.Parameters.Add(new MySqlParameter("?primary_column", primary_column));
                cmdAddParam.Parameters.Add(new MySqlParameter("?primary_column_value", primary_value));
                // The action is upper-cased before it is stored, so "insert" and "INSERT" are
                // recorded the same way; a null action throws here and lands in the catch below.
                cmdAddParam.Parameters.Add(new MySqlParameter("?action_type", tracking_action.ToUpper()));
                
                // Nothing is returned, so callers cannot tell whether the row was written except
                // by the absence of an error dialog.
                cmdAddParam.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                KryptonMessageBox.Show("Error while calling tracking procedure! " +
                    ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        internal DataSet getTrackingDataByUser(DateTime from_date, DateTime to_date)
        {
            try
            {
                DataSet MyDS = new DataSet();

                if (mySqlCon.State == ConnectionState.Closed)
                {
                    mySqlCon.Open();
                }
                MySqlCommand cmdAddParam = new MySqlCommand("sp_select_tracking_by_user", mySqlCon);
                cmdAddParam.CommandType = CommandType.StoredProcedure;

                cmdAddParam.Parameters.Add(new MySqlParameter("?user_id", ClassGeneral.userId));
                cmdAddParam.Parameters.Add(new MySqlParameter("?from_date", ClassGeneral.getMysqlDate(from_date)));
                cmdAddParam.Parameters.Add(new MySqlParameter("?to_date", ClassGeneral.getMysqlDate(to_date)));

                mySqlAdapter = new MySqlDataAdapter(cmdAddParam);
                // Fill puts each result set the procedure returns into its own table of MyDS.
                mySqlAdapter.Fill(MyDS);
                return MyDS;
            }
            catch (Exception ex)
            {
                KryptonMessageBox.Show("Error while geting user tracking data! " +
                    ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Callers must check for null, unlike the DataTable readers above, which return an
                // empty table on failure.
                return null;
            }
        }

        internal DataSet getTrackingDataByForm( form_name name, DateTime from_date, DateTime to_date)
        {
            try
            {
                DataSet MyDS = new DataSet();

                if (mySqlCon.State == ConnectionState.Closed)
                {
                    mySqlCon.Open();
                }
                MySqlCommand cmdAddParam = new MySqlCommand("sp_select_tracking_by_form", mySqlCon);
                cmdAddParam.CommandType = CommandType.StoredProcedure;

                cmdAddParam.Parameters.Add(new MySqlParameter("?form_name", name.ToString()));
                cmdAddParam.Parameters.Add(new MySqlParameter("?from_date", ClassGeneral.getMysqlDate(from_date)));
                cmdAddParam.Parameters.Add(new MySqlParameter("?to_date", ClassGeneral.getMysqlDate(to_date)));

                mySqlAdapter = new MySqlDataAdapter(cmdAddParam);
                mySqlAdapter.Fill(MyDS);
                return MyDS;
            }
            catch (Exception ex)
            {
                KryptonMessageBox.Show("Error while geting user tracking data! " +
                    ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }
    }
}
