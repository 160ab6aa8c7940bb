/*
 * Reads and writes annuitant, payee and beneficiary records for a case by calling stored
 * procedures in the CRD database. Every method builds its own MyCon, adds parameters by name, runs
 * one procedure and calls closeConnection on each path it takes. Results come back as a filled
 * DataTable, as a scalar converted to an int id, or as an affected-row count tested against
 * exactly one. On any exception the message is shown in a MessageBox and a fallback value is
 * returned: an empty table, -1, false, or true for the existence check. The beneficiary list is
 * the only method that reshapes its rows before returning them.
 */
using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using System.Data;
using System.Windows.Forms;

namespace GALVOMEX.Data
{
    /// <summary>
    /// Holds no fields, so methods share no state between calls and can be called in any order on
    /// any instance; each call opens its own connection.
    /// </summary>
    class Annuitant
    {
        /// <summary>
        /// Checks if the Annuitant Already exists for the Case
        /// </summary>
        private bool checkExistingAnnuitantByCaseId(int caseId,string fName,string mName,string lName)
        {
            // A caseId of zero or below returns true without a query, so a caller that treats true
            // as "already present" will refuse to add an annuitant to an unset case.
            if(caseId<=0)
                return true;
            // Each method makes a new MyCon for the CRD database and releases it itself through
            // closeConnection, so connections are never kept between calls.
            MyCon MyConnection = new MyCon(MyCon.dataBase.CRD);
            try
            {
                int Exists;
                // The caseId and the three name parts are passed as procedure parameters whose
                // names have to match those the procedure declares.
                MySqlCommand cmd = new MySqlCommand("sp_check_annuitant_for_case", MyConnection.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new MySqlParameter("caseId", caseId));
                cmd.Parameters.Add(new MySqlParameter("firstName", fName));
                cmd.Parameters.Add(new MySqlParameter("middleName", mName));
                cmd.Parameters.Add(new MySqlParameter("lastName", lName));
                // ExecuteScalar returns the first column of the first row, or null when the
                // procedure returns no rows, and that null goes to the else branch below.
                object result=cmd.ExecuteScalar();
                if (result != null)
                {
                    // The scalar is read through its string form, so a count of 3 parses to 3 and
                    // gives true, while a DBNull (whose string is empty) or any non-number fails
                    // to parse and leaves Exists at 0, giving false.
                    Int32.TryParse(result.ToString(), out Exists);
                    MyConnection.closeConnection();
                    return Exists > 0 ? true : false;
                }
                else
                {
                    MyConnection.closeConnection();
                    return false;
                }
            }
            catch (Exception ex)
            {
                // On error the message is shown, the connection is closed and true is returned, so
                // a failed check is reported the same way as a match.
                MessageBox.Show(ex.Message, "ERROR:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                MyConnection.closeConnection();
                return true;
            }
        }

        /// <summary>
        /// Returns the Annuitant list for a given caseId
        /// </summary>
        public DataTable getAnnuitantListByCaseId(int caseId)
        {
            // The table is created before the try, so when the query fails the caller still gets
            // an empty, column-less table rather than null.
            DataTable annuitantDetails = new DataTable();
            MyCon MyConnection = new MyCon(MyCon.dataBase.CRD);
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_get_annuitant_by_case_id", MyConnection.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new MySqlParameter("caseId", caseId));
                MySqlDataAdapter da = new MySqlDataAdapter(cmd);
                // Fill takes its column names and types from the procedure's result set, so the
                // table's shape is set entirely by sp_get_annuitant_by_case_id.
                da.Fill(annuitantDetails);
                MyConnection.closeConnection();
            }
            catch (Exception ex)
            {
                // After an error the message box is shown and the empty table created above is
                // returned, so callers should test Rows.Count rather than null.
                MessageBox.Show("Error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                MyConnection.closeConnection();
            }
            return annuitantDetails;
        }

        /// <summary>
        /// Returns the Annuitant Details for the first row.
        /// </summary>
        public DataTable getAnnuitantHeaderListByCaseId(int caseId)
        {
            DataTable annuitantDetails = new DataTable();
            MyCon MyConnection = new MyCon(MyCon.dataBase.CRD);
            try
            {
                // Same load pattern as the list above, but the header procedure defines which rows
                // and columns come back for the case.
                MySqlCommand cmd = new MySqlCommand("sp_get_annuitant_by_case_id_header", MyConnection.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new MySqlParameter("caseId", caseId));
                MySqlDataAdapter da = new MySqlDataAdapter(cmd);
                da.Fill(annuitantDetails);
                MyConnection.closeConnection();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                MyConnection.closeConnection();
            }
            return annuitantDetails;
        }

        /// <summary>
        /// Returns a Annuitant list Datatable for a given caseId for the combo
        /// </summary>
        public DataTable getAnnuitantListByCaseIdForCombo(int caseId)
        {
            DataTable annuitantDetails = new DataTable();
            MyCon MyConnection = new MyCon(MyCon.dataBase.CRD);
            try
            {
                // Fills a table from the list procedure for the case; the table is bound to a
                // combo by callers, so its columns come from the procedure unchanged.
                MySqlCommand cmd = new MySqlCommand("sp_get_annuitant_list_by_case_id", MyConnection.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new MySqlParameter("caseId", caseId));
                MySqlDataAdapter da = new MySqlDataAdapter(cmd);
                da.Fill(annuitantDetails);
                MyConnection.closeConnection();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                MyConnection.closeConnection();
            }
            return annuitantDetails;
        }

        /// <summary>
        /// Returns a Annuitant Record for a given caseId and Contact ID and Annuitant ID
        /// </summary>
        public DataTable getAnnuitantDetails(int caseId,int contactId,int annuitantId)
        {
            DataTable annuitantDetails = new DataTable();
            MyCon MyConnection = new MyCon(MyCon.dataBase.CRD);
            try
            {
                // Looks up one record by case, contact and annuitant id together through the
                // sp_get_claimant_details_by_id procedure; all three ids go in as parameters.
                MySqlCommand cmd = new MySqlCommand("sp_get_claimant_details_by_id", MyConnection.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new MySqlParameter("caseId", caseId));
                cmd.Parameters.Add(new MySqlParameter("contactId", contactId));
                cmd.Parameters.Add(new MySqlParameter("annuitantId", annuitantId));
                MySqlDataAdapter da = new MySqlDataAdapter(cmd);
                // With no matching record Fill leaves the table with columns but no rows, which
                // callers see the same way as a failed query.
                da.Fill(annuitantDetails);
                MyConnection.closeConnection();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                MyConnection.closeConnection();
            }
            return annuitantDetails;
        }

        /// <summary>
        /// Get the Payee Details
        /// </summary>
        public DataTable getAnnuitantPayeeDetails(int caseId,int contactId)
        {
            DataTable payeeDetails = new DataTable();
            MyCon MyConnection = new MyCon(MyCon.dataBase.CRD);
            try
            {
                // Payee details are found by case and contact id; the annuitant id is not part of
                // this lookup.
                MySqlCommand cmd = new MySqlCommand("sp_get_payee_details_by_id", MyConnection.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new MySqlParameter("caseId", caseId));
                cmd.Parameters.Add(new MySqlParameter("contactId", contactId));
                MySqlDataAdapter da = new MySqlDataAdapter(cmd);
                da.Fill(payeeDetails);
                MyConnection.closeConnection();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                MyConnection.closeConnection();
            }
            return payeeDetails;
        }

        /// <summary>
        /// Inserts and Annuitant Record
        /// </summary>
        public int insertAnnuitant(string firstName, string mName, string lName, string address, string city, int zip, int state,
                                                 string aptNo, DateTime dateOfBirth, string gender, string phone, string mobile, string email,
                                                 string ssn,int countryId,int caseId)
        {

            // The new contact id is read back as a scalar from sp_insert_contact_annuitant, so the
            // procedure must return that id in its first column.
            MyCon MyConnection = new MyCon(MyCon.dataBase.CRD);
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_insert_contact_annuitant", MyConnection.getConnection);

                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new MySqlParameter("caseId", caseId));
                cmd.Parameters.Add(new MySqlParameter("pfname", firstName));
                cmd.Parameters.Add(new MySqlParameter("pmname", mName));
                cmd.Parameters.Add(new MySqlParameter("plname", lName));
                cmd.Parameters.Add(new MySqlParameter("paddress1", address));
                cmd.Parameters.Add(new MySqlParameter("pcity", city));
                // A zip of zero or below is sent as a null parameter value instead of the number,
                // so 0 means "no zip" (for example zip 0 stores no zip, zip 12345 stores 12345).
                if (zip > 0)
                    cmd.Parameters.Add(new MySqlParameter("pzip", zip));
                else
                    cmd.Parameters.Add(new MySqlParameter("pzip", null));
                cmd.Parameters.Add(new MySqlParameter("pstate_id", state));
                cmd.Parameters.Add(new MySqlParameter("papartment_no", aptNo));
                cmd.Parameters.Add(new MySqlParameter("pdate_of_birth", dateOfBirth));
                // The acting user comes from the shared ClassGeneral.userId value rather than from
                // a parameter, so it has to be set before any insert or update runs.
                cmd.Parameters.Add(new MySqlParameter("userId", ClassGeneral.userId));
                cmd.Parameters.Add(new MySqlParameter("psex", gender));
                cmd.Parameters.Add(new MySqlParameter("telephone", phone));
                cmd.Parameters.Add(new MySqlParameter("mobile", mobile));
                cmd.Parameters.Add(new MySqlParameter("email", email));
                cmd.Parameters.Add(new MySqlParameter("SSNum", ssn));
                cmd.Parameters.Add(new MySqlParameter("countryId", countryId));
                // Convert.ToInt32 turns a null scalar into 0 and throws on DBNull or text that is
                // not a number, which lands in the catch and yields -1; so results are the id, 0
                // or -1.
                int contactId = Convert.ToInt32(cmd.ExecuteScalar());
                MyConnection.closeConnection();
                return contactId;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                MyConnection.closeConnection();
                // -1 marks failure to the caller; because 0 can also come back when the procedure
                // returns nothing, callers should treat any value of zero or below as no new
                // contact.
                return -1;
            }


        }

        /// <summary>
        /// Inserts the Annuitant Payee Detail
        /// </summary>
        public bool insertAnnuitantPayee(string fName, string mName, string lName, string address, string city, int zip, int stateId,
                                     string aptNo,int annuitantContactId,int caseID)
        {
            MyCon MyConnection = new MyCon(MyCon.dataBase.CRD);
            try
            {
                // Payee insert links to the annuitant through annuitantContactId, and it reports
                // success by affected rows instead of returning a new id.
                MySqlCommand cmd = new MySqlCommand("sp_insert_contact_payee", MyConnection.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new MySqlParameter("caseId", caseID));
                cmd.Parameters.Add(new MySqlParameter("pfname", fName));
                cmd.Parameters.Add(new MySqlParameter("pmname", mName));
                cmd.Parameters.Add(new MySqlParameter("plname", lName));
                cmd.Parameters.Add(new MySqlParameter("paddress1", address));
                cmd.Parameters.Add(new MySqlParameter("pcity", city));
                // As in the other writes, a zip of zero or below is sent as null.
                if (zip > 0)
                    cmd.Parameters.Add(new MySqlParameter("pzip", zip));
                else
                    cmd.Parameters.Add(new MySqlParameter("pzip", null));
                cmd.Parameters.Add(new MySqlParameter("pstate_id", stateId));
                cmd.Parameters.Add(new MySqlParameter("papartment_no", aptNo));
                cmd.Parameters.Add(new MySqlParameter("annuitantContactId", annuitantContactId));
                cmd.Parameters.Add(new MySqlParameter("userId", ClassGeneral.userId));

                // ExecuteNonQuery returns the row count the driver reports for the procedure call.
                int recsAffected = cmd.ExecuteNonQuery();
                MyConnection.closeConnection();
                // Only a count of exactly one counts as success: 0 rows or 2 rows both return
                // false, so a procedure that touches several rows in one call reports failure
                // here.
                return recsAffected == 1 ? true : false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                MyConnection.closeConnection();
                return false;
            }
        }

        /// <summary>
        /// Updates the Annuitant Details
        /// </summary>
        public bool updateAnnuitant(string firstName, string mName, string lName, string address, string city, int zip, int state,
                                                 string aptNo, DateTime dateOfBirth, string gender, string phone, int phoneId, string mobile, int mobileId, string email,
                                                  int emailId,string ssn, int countryId,int caseId,int contactId)
        {
            MyCon MyConnection = new MyCon(MyCon.dataBase.CRD);
            try
            {
                // The update sends the same person and address fields as the insert, plus phone,
                // mobile and email row ids and the contactId that picks which contact is changed.
                MySqlCommand cmd = new MySqlCommand("sp_update_contact_annuitant", MyConnection.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new MySqlParameter("caseId", caseId));
                cmd.Parameters.Add(new MySqlParameter("pfname", firstName));
                cmd.Parameters.Add(new MySqlParameter("pmname", mName));
                cmd.Parameters.Add(new MySqlParameter("plname", lName));
                cmd.Parameters.Add(new MySqlParameter("paddress1", address));
                cmd.Parameters.Add(new MySqlParameter("pcity", city));
                if (zip > 0)
                    cmd.Parameters.Add(new MySqlParameter("pzip", zip));
                else
                    cmd.Parameters.Add(new MySqlParameter("pzip", null));
                cmd.Parameters.Add(new MySqlParameter("pstate_id", state));
                cmd.Parameters.Add(new MySqlParameter("papartment_no", aptNo));
                cmd.Parameters.Add(new MySqlParameter("pdate_of_birth", dateOfBirth));
                cmd.Parameters.Add(new MySqlParameter("userId", ClassGeneral.userId));
                cmd.Parameters.Add(new MySqlParameter("psex", gender));
                cmd.Parameters.Add(new MySqlParameter("telephone", phone));
                // Each contact detail travels with its own id (telephoneId, mobileId, emailId) so
                // the procedure can address the matching existing row.
                cmd.Parameters.Add(new MySqlParameter("telephoneId", phoneId));
                cmd.Parameters.Add(new MySqlParameter("mobile", mobile));
                cmd.Parameters.Add(new MySqlParameter("mobileId", mobileId));
                cmd.Parameters.Add(new MySqlParameter("email", email));
                cmd.Parameters.Add(new MySqlParameter("emailId", emailId));
                cmd.Parameters.Add(new MySqlParameter("SSNum", ssn));
                cmd.Parameters.Add(new MySqlParameter("countryId", countryId));
                cmd.Parameters.Add(new MySqlParameter("contactId", contactId));
                int recsAffected = cmd.ExecuteNonQuery();
                MyConnection.closeConnection();
                // Success again means exactly one affected row; an update that matches nothing or
                // writes several rows returns false.
                return recsAffected == 1 ? true : false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                MyConnection.closeConnection();
                return false;
            }
        }

        /// <summary>
        /// Updates the Annuitant Payee Information
        /// </summary>
        public bool updateAnnuitantPayee(string fName, string mName, string lName, string address, string city, int zip, int stateId,
                                     string aptNo, int annuitantContactId)
        {
            MyCon MyConnection = new MyCon(MyCon.dataBase.CRD);
            try
            {
                // The payee update is keyed only by annuitantContactId; unlike the insert it
                // passes no caseId.
                MySqlCommand cmd = new MySqlCommand("sp_update_contact_payee", MyConnection.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new MySqlParameter("pfname", fName));
                cmd.Parameters.Add(new MySqlParameter("pmname", mName));
                cmd.Parameters.Add(new MySqlParameter("plname", lName));
                cmd.Parameters.Add(new MySqlParameter("paddress1", address));
                cmd.Parameters.Add(new MySqlParameter("pcity", city));
                if (zip > 0)
                    cmd.Parameters.Add(new MySqlParameter("pzip", zip));
                else
                    cmd.Parameters.Add(new MySqlParameter("pzip", null));
                cmd.Parameters.Add(new MySqlParameter("pstate_id", stateId));
                cmd.Parameters.Add(new MySqlParameter("papartment_no", aptNo));
                cmd.Parameters.Add(new MySqlParameter("annuitantContactId", annuitantContactId));
                cmd.Parameters.Add(new MySqlParameter("userId", ClassGeneral.userId));

                int recsAffected = cmd.ExecuteNonQuery();
                MyConnection.closeConnection();
                // True only when exactly one row was affected; zero or several affected rows
                // return false.
                return recsAffected == 1 ? true : false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                MyConnection.closeConnection();
                return false;
            }
        }

        /// <summary>
        /// Inserts an Annuitant Beneficiary
        /// </summary>
        public int insertAnnuitantBeneficiary(string firstName, string mName, string lName, string address, string city, int zip, int state,
                                                 string aptNo, string phone, string mobile,string ssn, int caseId,int annuitantContactId,
                                                 int beneficiaryTypeId,int percent, int relationshipId,string otherRelationship,int primaryORContigentId)
        {

            MyCon MyConnection = new MyCon(MyCon.dataBase.CRD);
            try
            {
                // The new beneficiary's annuitant id is returned as a scalar, so
                // sp_insert_contact_beneficiary must return it in its first column.
                MySqlCommand cmd = new MySqlCommand("sp_insert_contact_beneficiary", MyConnection.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new MySqlParameter("caseId", caseId));
                cmd.Parameters.Add(new MySqlParameter("pfname", firstName));
                cmd.Parameters.Add(new MySqlParameter("pmname", mName));
                cmd.Parameters.Add(new MySqlParameter("plname", lName));
                cmd.Parameters.Add(new MySqlParameter("paddress1", address));
                cmd.Parameters.Add(new MySqlParameter("pcity", city));
                // A zip of zero or below is sent as null, the same rule as every other write here.
                if (zip > 0)
                    cmd.Parameters.Add(new MySqlParameter("pzip", zip));
                else
                    cmd.Parameters.Add(new MySqlParameter("pzip", null));
                cmd.Parameters.Add(new MySqlParameter("pstate_id", state));
                cmd.Parameters.Add(new MySqlParameter("papartment_no", aptNo));
                cmd.Parameters.Add(new MySqlParameter("userId", ClassGeneral.userId));
                cmd.Parameters.Add(new MySqlParameter("telephone", phone));
                cmd.Parameters.Add(new MySqlParameter("mobile", mobile));
                cmd.Parameters.Add(new MySqlParameter("beneficiaryTypeId", beneficiaryTypeId));
                cmd.Parameters.Add(new MySqlParameter("SSNum", ssn));
                cmd.Parameters.Add(new MySqlParameter("annuitantContactId", annuitantContactId));
                // The share is passed as an int, so a share such as 50 goes in as the whole number
                // 50 with no fractional part.
                cmd.Parameters.Add(new MySqlParameter("primaryContingentPercentage", percent));
                cmd.Parameters.Add(new MySqlParameter("relationshipToAnnuitantId", relationshipId));
                cmd.Parameters.Add(new MySqlParameter("otherRelationShip", otherRelationship));
                cmd.Parameters.Add(new MySqlParameter("primaryORContigentId", primaryORContigentId));
                // As with insertAnnuitant, a null scalar becomes 0 and a DBNull or non-numeric
                // result throws and is turned into -1 by the catch.
                int beneficiaryAnnuitantId = Convert.ToInt32(cmd.ExecuteScalar());
                MyConnection.closeConnection();
                return beneficiaryAnnuitantId;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                MyConnection.closeConnection();
                // -1 marks failure to the caller; 0 can also come back if the procedure returns no
                // row.
                return -1;
            }


        }

        /// <summary>
        /// Get the Beneficiary List By Annuitant Contact ID
        /// </summary>
        public DataTable getBeneficiaryListByAnnuitantContactId(int caseId,int annuitantContactId)
        {
            // Raw rows from sp_get_contact_beneficiary_list are loaded first and then copied into
            // a fixed-shape table for the grid.
            DataTable beneficiaryTable = new DataTable();
            MyCon MyConnection = new MyCon(MyCon.dataBase.CRD);
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_get_contact_beneficiary_list", MyConnection.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new MySqlParameter("caseId", caseId));
                cmd.Parameters.Add(new MySqlParameter("annuitantContactId", annuitantContactId));
                MySqlDataAdapter da = new MySqlDataAdapter(cmd);
                da.Fill(beneficiaryTable);
                MyConnection.closeConnection();
            }
            catch (Exception ex)
            {
                // After a failure beneficiaryTable stays empty, so the code below still builds and
                // returns the eight-column table with no rows.
                MessageBox.Show("Error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                MyConnection.closeConnection();
            }

            #region Formation of Beneficiary Data Table for Grid

            // Columns added by name only are string columns, so every value, including ids and
            // percentages, is stored as text and must be parsed by the caller.
            DataTable GetBeneficiaryList = new DataTable();
            GetBeneficiaryList.Columns.Add("annuitant_id");
            GetBeneficiaryList.Columns.Add("fname");
            GetBeneficiaryList.Columns.Add("city");
            GetBeneficiaryList.Columns.Add("ssn");
            GetBeneficiaryList.Columns.Add("primary_contingent_percent");
            GetBeneficiaryList.Columns.Add("relationshipType");
            GetBeneficiaryList.Columns.Add("contact_id");
            GetBeneficiaryList.Columns.Add("beneficiary_type_id");

            // The source rows must carry annuitant_id, Name, fname, city, ssn,
            // primary_contingent_percentage, relationshipType, contact_id and contact_type_id,
            // because each is read by name below.
            if (beneficiaryTable.Rows.Count > 0)
            {
                DataRow myNewDataRow;
                foreach (DataRow myRow in beneficiaryTable.Rows)
                {
                    myNewDataRow = GetBeneficiaryList.NewRow();
                    myNewDataRow["annuitant_id"] = myRow["annuitant_id"].ToString();
                    // A non-empty Name wins over fname; a DBNull Name gives an empty string and
                    // falls back, so Name "" with fname "Ann" shows "Ann".
                    if (myRow["Name"].ToString() == string.Empty)
                        myNewDataRow["fname"] = myRow["fname"].ToString();
                    else
                        myNewDataRow["fname"] = myRow["Name"].ToString();

                    myNewDataRow["city"] = myRow["city"].ToString();
                    myNewDataRow["ssn"] = myRow["ssn"].ToString();
                    // The source column primary_contingent_percentage is stored under the shorter
                    // grid name primary_contingent_percent.
                    myNewDataRow["primary_contingent_percent"] = myRow["primary_contingent_percentage"].ToString();
                    myNewDataRow["relationshipType"] = myRow["relationshipType"].ToString();
                    myNewDataRow["contact_id"] = myRow["contact_id"].ToString();
                    // The source contact_type_id is renamed to beneficiary_type_id, which is the
                    // value removeAnnuitantBeneficiary later takes as its beneficiaryTypeId.
                    myNewDataRow["beneficiary_type_id"] = myRow["contact_type_id"].ToString();

                    GetBeneficiaryList.Rows.Add(myNewDataRow);
                }
            }

            #endregion
            // The returned table always has the eight grid columns, whether the query found rows,
            // found none or failed.
            return GetBeneficiaryList;
        }

        /// <summary>
        /// Gets the Beneficiary Details
        /// </summary>
        public DataTable getBeneficiaryDetails(int caseId, int beneficiaryAnnuitantId, int beneficiaryContactId)
        {
            DataTable BeneficiaryDetails = new DataTable();
            MyCon MyConnection = new MyCon(MyCon.dataBase.CRD);
            try
            {
                // Details are found by case together with the beneficiary's annuitant id and
                // contact id, passed under the procedure's annuitantId and contactId names.
                MySqlCommand cmd = new MySqlCommand("sp_get_claimant_beneficiary_details", MyConnection.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new MySqlParameter("caseId", caseId));
                cmd.Parameters.Add(new MySqlParameter("annuitantId", beneficiaryAnnuitantId));
                cmd.Parameters.Add(new MySqlParameter("contactId", beneficiaryContactId));
                MySqlDataAdapter da = new MySqlDataAdapter(cmd);
                da.Fill(BeneficiaryDetails);
                MyConnection.closeConnection();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                MyConnection.closeConnection();
            }
            return BeneficiaryDetails;
        }

        /// <summary>
        /// Updates the Annuitant Beneficiary
        /// </summary>
        public bool updateAnnuitantBeneficiary(string firstName, string mName, string lName, string address, string city, int zip, int state,
                                                 string aptNo, string phone, int phoneId, string mobile, int mobileId, string ssn, int caseId,
                                                 int beneficiaryContactId,int beneficiaryTypeId, int percent, int relationshipId, string otherRelationship, int primaryORContigentId)
        {
            MyCon MyConnection = new MyCon(MyCon.dataBase.CRD);
            try
            {
                // The update sends the same fields as the beneficiary insert, plus phone and
                // mobile row ids, and the contactId that selects the beneficiary.
                MySqlCommand cmd = new MySqlCommand("sp_update_contact_beneficiary", MyConnection.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new MySqlParameter("caseId", caseId));
                cmd.Parameters.Add(new MySqlParameter("pfname", firstName));
                cmd.Parameters.Add(new MySqlParameter("pmname", mName));
                cmd.Parameters.Add(new MySqlParameter("plname", lName));
                cmd.Parameters.Add(new MySqlParameter("paddress1", address));
                cmd.Parameters.Add(new MySqlParameter("pcity", city));
                if (zip > 0)
                    cmd.Parameters.Add(new MySqlParameter("pzip", zip));
                else
                    cmd.Parameters.Add(new MySqlParameter("pzip", null));
                cmd.Parameters.Add(new MySqlParameter("pstate_id", state));
                cmd.Parameters.Add(new MySqlParameter("papartment_no", aptNo));
                cmd.Parameters.Add(new MySqlParameter("userId", ClassGeneral.userId));
                cmd.Parameters.Add(new MySqlParameter("telephone", phone));
                // Phone and mobile ids let the procedure change the existing numbers in place; no
                // email is sent for a beneficiary.
                cmd.Parameters.Add(new MySqlParameter("telephoneId", phoneId));
                cmd.Parameters.Add(new MySqlParameter("mobile", mobile));
                cmd.Parameters.Add(new MySqlParameter("mobileId", mobileId));
                cmd.Parameters.Add(new MySqlParameter("beneficiaryTypeId", beneficiaryTypeId));
                cmd.Parameters.Add(new MySqlParameter("SSNum", ssn));
                cmd.Parameters.Add(new MySqlParameter("contactId", beneficiaryContactId));
                cmd.Parameters.Add(new MySqlParameter("primaryContingentPercentage", percent));
                cmd.Parameters.Add(new MySqlParameter("relationshipToAnnuitantId", relationshipId));
                cmd.Parameters.Add(new MySqlParameter("otherRelationShip", otherRelationship));
                cmd.Parameters.Add(new MySqlParameter("primaryORContigentId", primaryORContigentId));
                // Success means exactly one affected row; zero or several give false, as do
                // exceptions through the catch.
                int recsAffected = Convert.ToInt32(cmd.ExecuteNonQuery());
                MyConnection.closeConnection();
                return recsAffected == 1 ? true : false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                MyConnection.closeConnection();
                return false;
            }


        }

        /// <summary>
        /// Deletes the Annuitant Beneficiary Detail
        /// </summary>
        public bool removeAnnuitantBeneficiary(int caseId,int beneficiaryContactId,int beneficiaryTypeId)
        {
            // Each of the three ids must be positive, so a zero or negative id returns false at
            // once without creating a connection.
            if (beneficiaryContactId <= 0)
                return false;
            if (beneficiaryTypeId <= 0)
                return false;
            if (caseId <= 0)
                return false;

            MyCon MyConnection = new MyCon(MyCon.dataBase.CRD);
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_delete_beneficiary", MyConnection.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new MySqlParameter("caseId", caseId));
                // The beneficiary type is sent under the procedure name contactTypeId, with the
                // acting user taken from ClassGeneral.userId.
                cmd.Parameters.Add(new MySqlParameter("contactTypeId", beneficiaryTypeId));
                cmd.Parameters.Add(new MySqlParameter("userId", ClassGeneral.userId));
                cmd.Parameters.Add(new MySqlParameter("contactId", beneficiaryContactId));

                // A delete that matches no row or removes several returns false, the same
                // exactly-one rule as the updates.
                int recsAffected = Convert.ToInt32(cmd.ExecuteNonQuery());
                MyConnection.closeConnection();
                return recsAffected == 1 ? true : false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error! " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                MyConnection.closeConnection();
                return false;
            }
        }


    }

}
