/*
 * Reads and writes claimants' rated ages and medical-sent dates in the CRD database. Each public
 * method first checks its ids, then opens a MyCon to CRD and builds a stored-procedure or
 * scalar-function command tagged with ClassGeneral.userId. It runs the command, closes the
 * connection and, on any exception, shows a message box instead of throwing. Write methods report
 * success only when the command reports exactly one affected row. For single-cell edits, callers
 * set ClaimantRatedAgeId, UpdateColumn and UpdateValue before calling updateClaimantRatedAgeAsync,
 * then read UpdateComplete.
 */
using System;
using System.Data;

using MySql.Data.MySqlClient;

namespace GALVOMEX.Data
{
    /// <summary>
    /// Most methods depend only on their arguments and the current user id. The exceptions are the
    /// single-cell update, which reads the three Update-related properties, and the methods that
    /// write UpdateComplete or medicalSentDate.
    /// </summary>
    class RatedAge
    {
        /// <summary>
        /// DateTime.MinValue stands for "no date" here. getDateMedicalSent resets it to that value
        /// before each lookup, then overwrites it.
        /// </summary>
        public DateTime medicalSentDate = DateTime.MinValue;
        /// <summary>
        /// Sent as companyClaimantId by updateClaimantRatedAgeAsync. A value of zero or below makes
        /// that call return false without touching the database.
        /// </summary>
        public int ClaimantRatedAgeId { get; set; }
        /// <summary>
        /// Converted to text and parsed as both an int and a DateTime. Whichever parse fails sends
        /// 0 or DateTime.MinValue for that parameter.
        /// </summary>
        public object UpdateValue { get; set; }
        /// <summary>
        /// Turned into a database column name by getUpdateColName when updateClaimantRatedAgeAsync
        /// builds its command.
        /// </summary>
        public updateColumn UpdateColumn { get; set; }
        /// <summary>
        /// Set by both updateClaimantRatedAgeAsync and updateMedicalSentDate, so it reflects
        /// whichever of the two ran last.
        /// </summary>
        public bool UpdateComplete { get; set; }
        /// <summary>
        /// Each member maps to one column name in getUpdateColName. A new member needs a case
        /// there, or it maps to an empty string.
        /// </summary>
        public enum updateColumn
        {
            RatedAge,
            DateReceived,
            RevisedRatedAge1,
            RevisedRatedAgeDate1,
            RevisedRatedAge2,
            RevisedRatedAgeDate2,
            ExpirationDate
        }

        /// <summary>
        /// Calls sp_delete_ms_claimant_rated_age for one claimant-company id. A non-positive id
        /// returns false before any connection is made.
        /// </summary>
        public bool deleteCompanyRatedAge(int claimantCompanyId)
        {
            if (claimantCompanyId <= 0) { return false; }

            int isSuccess = 0;
            // Each method creates its own MyCon and closes it itself, so no connection is shared
            // between calls.
            MyCon conn = new MyCon(MyCon.dataBase.CRD);

            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_delete_ms_claimant_rated_age", conn.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.Add(new MySqlParameter("pclaimant_company_id", claimantCompanyId));
                cmd.Parameters.Add(new MySqlParameter("userId", ClassGeneral.userId));

                // ExecuteNonQuery returns the affected-row count. Only a count of exactly 1 counts
                // as success below, so 0 or 2 both give false.
                isSuccess = cmd.ExecuteNonQuery();

                // There is no finally block, so the connection is closed separately on the success
                // path and in the catch block.
                conn.closeConnection();
            }
            catch (Exception ex)
            {
                // The error is shown and swallowed. isSuccess keeps its initial 0, so the caller
                // still gets false.
                System.Windows.Forms.MessageBox.Show("Error! " + ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                conn.closeConnection();
            }

            if (isSuccess == 1)
                return true;
            else
                return false;
        }

        /// <summary>
        /// The claimant-company, claimant and company ids must all be positive. Rated ages and
        /// dates are passed through unchecked.
        /// </summary>
        public bool updateClaimantCompanyRatedAge(int claimantCompanyId, int claimantId, int companyId, int ratedAge, DateTime dateReceived, DateTime revisionDate1,
                                               int revisionRatedAge1, DateTime revisionDate2, int revisionRatedAge2, DateTime expirationDate)
        {
            if (claimantCompanyId <= 0) { return false; }

            if (claimantId <= 0) { return false; }

            if (companyId <= 0) { return false; }

            int isSuccess = 0;
            MyCon conn = new MyCon(MyCon.dataBase.CRD);

            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_update_ms_claimant_rated_age", conn.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.Add(new MySqlParameter("pclaimant_company_id", claimantCompanyId));
                cmd.Parameters.Add(new MySqlParameter("plast_update_by", ClassGeneral.userId));

                cmd.Parameters.Add(new MySqlParameter("pclaimant_id", claimantId));
                cmd.Parameters.Add(new MySqlParameter("pcompany_id", companyId));
                cmd.Parameters.Add(new MySqlParameter("prated_age", ratedAge));
                // The update timestamp comes from the local machine clock, not from the database
                // server.
                cmd.Parameters.Add(new MySqlParameter("plast_update_date", DateTime.Now));

                cmd.Parameters.Add(new MySqlParameter("pdate_received", dateReceived));
                cmd.Parameters.Add(new MySqlParameter("prevision_date1", revisionDate1));
                cmd.Parameters.Add(new MySqlParameter("prevised_rated_age1", revisionRatedAge1));
                cmd.Parameters.Add(new MySqlParameter("pexpiration_date", expirationDate));
                cmd.Parameters.Add(new MySqlParameter("prevised_rated_age2", revisionRatedAge2));
                cmd.Parameters.Add(new MySqlParameter("prevision_date2", revisionDate2));

                isSuccess = cmd.ExecuteNonQuery();

                conn.closeConnection();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error! " + ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                conn.closeConnection();
            }

            if (isSuccess == 1)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Inserts a new rated-age row, so no claimant-company id is taken. Claimant and company
        /// ids must both be positive.
        /// </summary>
        public bool insertClaimantCompanyRatedAge(int claimantId, int companyId, int ratedAge, DateTime dateReceived, DateTime revisionDate1,
                                               int revisionRatedAge1, DateTime revisionDate2, int revisionRatedAge2, DateTime expirationDate)
        {
            if (claimantId <= 0) { return false; }

            if (companyId <= 0) { return false; }

            int isSuccess = 0;
            MyCon conn = new MyCon(MyCon.dataBase.CRD);

            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_insert_ms_claimant_rated_age", conn.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.Add(new MySqlParameter("plast_update_by", ClassGeneral.userId));
                cmd.Parameters.Add(new MySqlParameter("pclaimant_id", claimantId));
                cmd.Parameters.Add(new MySqlParameter("pcompany_id", companyId));
                cmd.Parameters.Add(new MySqlParameter("prated_age", ratedAge));
                cmd.Parameters.Add(new MySqlParameter("plast_update_date", DateTime.Now));

                // Start date and last-update date each read DateTime.Now separately, so they can
                // differ by a few ticks.
                cmd.Parameters.Add(new MySqlParameter("pstart_date", DateTime.Now));
                cmd.Parameters.Add(new MySqlParameter("pdate_received", dateReceived));
                cmd.Parameters.Add(new MySqlParameter("prevision_date1", revisionDate1));
                cmd.Parameters.Add(new MySqlParameter("prevised_rated_age1", revisionRatedAge1));
                cmd.Parameters.Add(new MySqlParameter("pexpiration_date", expirationDate));
                cmd.Parameters.Add(new MySqlParameter("prevised_rated_age2", revisionRatedAge2));
                cmd.Parameters.Add(new MySqlParameter("prevision_date2", revisionDate2));

                isSuccess = cmd.ExecuteNonQuery();

                conn.closeConnection();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error! " + ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                conn.closeConnection();
            }

            if (isSuccess == 1)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Runs the same delete procedure as deleteCompanyRatedAge and applies the same positive-id
        /// check and exactly-one-row rule.
        /// </summary>
        public bool deleteClaimantCompanyRatedAge(int claimantIdCompanyId)
        {
            if (claimantIdCompanyId <= 0) { return false; }

            int isSuccess = 0;
            MyCon conn = new MyCon(MyCon.dataBase.CRD);

            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_delete_ms_claimant_rated_age", conn.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new MySqlParameter("userId", ClassGeneral.userId));
                cmd.Parameters.Add(new MySqlParameter("pclaimant_company_id", claimantIdCompanyId));

                isSuccess = cmd.ExecuteNonQuery();

                conn.closeConnection();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error! " + ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

                conn.closeConnection();
            }

            if (isSuccess == 1)
                return true;
            else
                return false;
        }

          /// <summary>
          /// caseId and annuitantId are not checked. On an error, the DataTable created on entry is
          /// still returned, so callers never receive null.
          /// </summary>
          public DataTable getRatedAgeListByCaseId(int caseId, int annuitantId)
          {
              DataTable ratedAgeTable = new DataTable();
              MyCon conn = new MyCon(MyCon.dataBase.CRD);

              try
              {
                  MySqlCommand cmd = new MySqlCommand("sp_get_rated_ages_by_case_id", conn.getConnection);
                  cmd.CommandType = CommandType.StoredProcedure;

                  cmd.Parameters.Add(new MySqlParameter("caseId", caseId));
                  cmd.Parameters.Add(new MySqlParameter("annuitantId", annuitantId));

                  // The adapter executes the stored procedure and loads every returned row into
                  // ratedAgeTable.
                  MySqlDataAdapter adap = new MySqlDataAdapter(cmd);
                  adap.Fill(ratedAgeTable);

                  conn.closeConnection();
              }
              catch (Exception ex)
              {
                  System.Windows.Forms.MessageBox.Show("Error! " + ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

                  conn.closeConnection();
              }

              return ratedAgeTable;
          }

          /// <summary>
          /// Writes a single cell, chosen by UpdateColumn, with the value in UpdateValue. Both an
          /// int and a date version of the value are sent, and colName tells the procedure which
          /// column is meant. The call returns false without contacting the database when
          /// ClaimantRatedAgeId is not positive or UpdateValue is null.
          /// </summary>
          public bool updateClaimantRatedAgeAsync()
          {
              if (ClaimantRatedAgeId <= 0) { return false; }
              if (UpdateValue == null) { return false; }

              int isSuccess = 0;
              MyCon conn = new MyCon(MyCon.dataBase.CRD);

              try
              {
                  // This path and updateMedicalSentDate use getNewConnection(), while most other
                  // methods use the getConnection property.
                  MySqlCommand cmd = new MySqlCommand("sp_update_ms_claimant_rated_age_async", conn.getNewConnection());
                  cmd.CommandType = CommandType.StoredProcedure;

                  cmd.Parameters.Add(new MySqlParameter("companyClaimantId", ClaimantRatedAgeId));
                  cmd.Parameters.Add(new MySqlParameter("userId", ClassGeneral.userId));
                  // An UpdateColumn with no mapping sends an empty column name.
                  cmd.Parameters.Add(new MySqlParameter("colName", getUpdateColName(UpdateColumn)));

                  int intVal = 0;
                  // The parse result is ignored. For example, an UpdateValue of 62 sends intVal
                  // 62, while a DateTime value's text fails the int parse and sends 0.
                  int.TryParse(UpdateValue.ToString(), out intVal);
                  cmd.Parameters.Add(new MySqlParameter("intValue", intVal));

                  DateTime dateVal;
                  // A failed parse sets dateVal to DateTime.MinValue. A DateTime value is
                  // formatted and re-parsed with the same current culture, so its time of day is
                  // kept.
                  DateTime.TryParse(UpdateValue.ToString(), out dateVal);
                  cmd.Parameters.Add(new MySqlParameter("dateVal", dateVal));

                  isSuccess = cmd.ExecuteNonQuery();

                  conn.closeConnection();
              }
              catch (Exception ex)
              {
                  System.Windows.Forms.MessageBox.Show("Error! " + ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

                  conn.closeConnection();
              }

              // Assigned after both the success and error paths, so a failure clears a true left
              // by an earlier call.
              UpdateComplete = isSuccess == 1;
              return UpdateComplete;
          }

          /// <summary>
          /// caseId and annuitantId must both be positive. An UpdateComplete flag records the
          /// result in addition to the return value.
          /// </summary>
          public bool updateMedicalSentDate(int annuitantId, int caseId, DateTime dateMedicalSent)
          {
              if (caseId <= 0) { return false; }
              if (annuitantId <= 0) { return false; }

              int isSuccess = 0;
              MyCon conn = new MyCon(MyCon.dataBase.CRD);

              try
              {
                  MySqlCommand cmd = new MySqlCommand("sp_update_date_medical_sent", conn.getNewConnection());
                  cmd.CommandType = CommandType.StoredProcedure;

                  cmd.Parameters.Add(new MySqlParameter("annuitantId", annuitantId));
                  cmd.Parameters.Add(new MySqlParameter("userId", ClassGeneral.userId));

                  // DateTime.MinValue means "no date". It is sent as the MySQL zero-date string
                  // "0000-00-00" instead of a DateTime.
                  if (dateMedicalSent == DateTime.MinValue)
                  {
                      cmd.Parameters.Add(new MySqlParameter("dateMedicalSent", "0000-00-00"));
                  }
                  else
                  {
                      cmd.Parameters.Add(new MySqlParameter("dateMedicalSent", dateMedicalSent));
                  }

                  cmd.Parameters.Add(new MySqlParameter("caseId", caseId));

                  isSuccess = cmd.ExecuteNonQuery();

                  conn.closeConnection();
              }
              catch (Exception ex)
              {
                  System.Windows.Forms.MessageBox.Show("Error! " + ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

                  conn.closeConnection();
              }

              UpdateComplete = isSuccess == 1;

              return UpdateComplete;
          }

          /// <summary>
          /// Looks up the claimant id for an annuitant with a scalar function and returns true only
          /// when that id parses to a positive int.
          /// </summary>
          public bool checkExistingClaimant(int annuitantId)
          {
              if (annuitantId <= 0) { return false; }

              int claimantId = 0;
              MyCon conn = new MyCon(MyCon.dataBase.CRD);

              try
              {
                  // The int id is written into the query text. For example, 17 gives "SELECT
                  // fun_get_claimant_id_by_annuitant_id(17)".
                  MySqlCommand cmd = new MySqlCommand {
                      Connection = conn.getConnection,
                      CommandText = "SELECT fun_get_claimant_id_by_annuitant_id(" + annuitantId + ")"
                  };

                  object o = cmd.ExecuteScalar();
                  // A DBNull result has empty text, so the parse fails and claimantId stays 0,
                  // giving false.
                  if (o != null)
                      int.TryParse(o.ToString(), out claimantId);

                  conn.closeConnection();
              }
              catch (Exception ex)
              {
                  System.Windows.Forms.MessageBox.Show("Error! " + ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                  conn.closeConnection();
              }

              return claimantId > 0;
          }

          /// <summary>
          /// Creates claimant details for an annuitant and case, both of which must be positive. A
          /// missing date is encoded as in updateMedicalSentDate.
          /// </summary>
          public bool insertClaimant(int annuitantId, int caseId, DateTime dateMedicalSent)
          {
              if (annuitantId <= 0) { return false; }
              if (caseId <= 0) { return false; }

              int isSuccess = 0;
              MyCon conn = new MyCon(MyCon.dataBase.CRD);

              try
              {
                  MySqlCommand cmd = new MySqlCommand("sp_insert_claimant_details", conn.getConnection);
                  cmd.CommandType = CommandType.StoredProcedure;

                  cmd.Parameters.Add(new MySqlParameter("annuitantId", annuitantId));
                  cmd.Parameters.Add(new MySqlParameter("userId", ClassGeneral.userId));
                  cmd.Parameters.Add(new MySqlParameter("caseId", caseId));

                  // The test is reversed compared with updateMedicalSentDate, but the mapping is
                  // the same: MinValue is sent as "0000-00-00".
                  if (dateMedicalSent != DateTime.MinValue)
                  {
                      cmd.Parameters.Add(new MySqlParameter("dateMedicalSent", dateMedicalSent));
                  }
                  else
                  {
                      cmd.Parameters.Add(new MySqlParameter("dateMedicalSent", "0000-00-00"));
                  }

                  isSuccess = cmd.ExecuteNonQuery();

                  conn.closeConnection();
              }
              catch (Exception ex)
              {
                  System.Windows.Forms.MessageBox.Show("Error! " + ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                  conn.closeConnection();
              }

              return isSuccess == 1;
          }

          /// <summary>
          /// Calls sp_insert_ms_claimant_rated_age_empty with the annuitant id and the creating
          /// user. A non-positive annuitant id returns false.
          /// </summary>
          public bool insertClaimantRatedAgeEmpty(int annuitantId, int caseId, DateTime dateMedicalSent)
          {
              if (annuitantId <= 0) { return false; }

              int isSuccess = 0;
              MyCon conn = new MyCon(MyCon.dataBase.CRD);

              try
              {
                  MySqlCommand cmd = new MySqlCommand("sp_insert_ms_claimant_rated_age_empty", conn.getConnection);
                  cmd.CommandType = CommandType.StoredProcedure;

                  cmd.Parameters.Add(new MySqlParameter("annuitantId", annuitantId));
                  cmd.Parameters.Add(new MySqlParameter("pcreated_by", ClassGeneral.userId));

                  isSuccess = cmd.ExecuteNonQuery();

                  conn.closeConnection();
              }
              catch (Exception ex)
              {
                  System.Windows.Forms.MessageBox.Show("Error! " + ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                  conn.closeConnection();
              }

              return isSuccess == 1;
          }

          /// <summary>
          /// Maps an enum member to a column name. For example, RevisedRatedAgeDate1 gives
          /// "RATED_AGE_DATE1" and DateReceived gives "RATED_AGE_DATE". A value with no case gives
          /// string.Empty.
          /// </summary>
          private string getUpdateColName(updateColumn col)
          {
              string result = string.Empty;
              switch (col)
              {
                  case updateColumn.DateReceived:
                      result = "RATED_AGE_DATE";
                      break;
                  case updateColumn.ExpirationDate:
                      result = "EXPIRATION_DATE";
                      break;
                  case updateColumn.RatedAge:
                      result = "RATED_AGE";
                      break;
                  case updateColumn.RevisedRatedAge1:
                      result = "RATED_AGE1";
                      break;
                  case updateColumn.RevisedRatedAge2:
                      result = "RATED_AGE2";
                      break;
                  case updateColumn.RevisedRatedAgeDate1:
                      result = "RATED_AGE_DATE1";
                      break;
                  case updateColumn.RevisedRatedAgeDate2:
                      result = "RATED_AGE_DATE2";
                      break;
              }

              return result;
          }

          /// <summary>
          /// The result is stored in the public medicalSentDate field as well as returned. The
          /// field is cleared first, so a failed call leaves no earlier annuitant's date in it.
          /// </summary>
          public DateTime getDateMedicalSent(int annuitantId)
          {
              medicalSentDate = DateTime.MinValue;
              // A non-positive id returns early. The field has already been reset to MinValue, so
              // it matches the return value.
              if (annuitantId <= 0) { return DateTime.MinValue; }

              MyCon conn = new MyCon(MyCon.dataBase.CRD);

              try
              {
                  // Uses a fresh connection from getNewConnection(). The int id is written into
                  // the function call the same way as in checkExistingClaimant.
                  MySqlCommand cmd = new MySqlCommand
                  {
                      Connection = conn.getNewConnection(),
                      CommandText = "SELECT fun_get_date_medical_sent_by_annuitant_id(" + annuitantId + ")"
                  };

                  object o = cmd.ExecuteScalar();
                  // A DBNull or unparsable result makes TryParse write DateTime.MinValue into the
                  // field, which means "no date".
                  if (o != null)
                      DateTime.TryParse(o.ToString(), out medicalSentDate);

                  conn.closeConnection();
              }
              catch (Exception ex)
              {
                  System.Windows.Forms.MessageBox.Show("Error! " + ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                  conn.closeConnection();
              }

              return medicalSentDate;
          }

        /// <summary>
        /// Deletes rated ages by annuitant id through sp_delete_rated_ages. The result is true only
        /// when the reported count is exactly 1, so a count of 0 or 3 gives false even though the
        /// procedure ran.
        /// </summary>
        public bool deleteRatedAges(int annuitantId)
        {
            if (annuitantId <= 0) { return false; }

            int isSuccess = 0;
            MyCon conn = new MyCon(MyCon.dataBase.CRD);

            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_delete_rated_ages", conn.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.Add(new MySqlParameter("annuitantId", annuitantId));
                cmd.Parameters.Add(new MySqlParameter("userId", ClassGeneral.userId));

                isSuccess = cmd.ExecuteNonQuery();

                conn.closeConnection();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error! " + ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

                conn.closeConnection();
            }

            return isSuccess == 1;
        }
    }
}
