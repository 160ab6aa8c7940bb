/*
 * Wraps the stored procedures and SQL functions behind case and contact documents. Each public
 * method opens its own MyCon to either the DMS or the BRILETEC database, runs one command, and
 * closes the connection afterwards. Lookups fill and return a DataTable, and version and count
 * queries SELECT a single SQL function through ExecuteScalar and parse the result to int. The
 * bool-returning writes run ExecuteNonQuery and succeed only when exactly one affected row is
 * reported. Most methods check their arguments first and return -1, false or null without touching
 * the database, and writes pass ClassGeneral.userId as the acting user.
 */
using System;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.Data;

namespace GALVOMEX.Data
{
    /// <summary>
    /// Data access for case and contact documents, split across the DMS and BRILETEC databases;
    /// every method reports failures in a message box and returns a fallback value instead of
    /// throwing, so callers must check the return.
    /// </summary>
    class Documents
    {

        /// <summary>
        /// Returns the rows sp_get_document_by_contact_id gives for the contact. contactId is not
        /// checked, so 0 or a negative id still reaches the procedure. After an error the table is
        /// returned as it stood when the failure happened.
        /// </summary>
        public DataTable getDocumentsByContactId(int contactId)
        {
            DataTable dataTable = new DataTable();
            MyCon mycon = new MyCon(MyCon.dataBase.DMS);
            try
            {
                MySqlCommand mySqlCommand = new MySqlCommand("sp_get_document_by_contact_id", mycon.getConnection);
                mySqlCommand.CommandType = System.Data.CommandType.StoredProcedure;
                // The parameter name has to match the procedure's argument name, contactId,
                // because stored-procedure arguments are bound by name.
                mySqlCommand.Parameters.Add(new MySqlParameter("contactId", contactId));
                MySqlDataAdapter mySqlDataAdapter = new MySqlDataAdapter(mySqlCommand);
                // Fill creates the columns from the procedure's result set, so the column names
                // callers see come from the procedure and not from this code.
                mySqlDataAdapter.Fill(dataTable);
                mycon.closeConnection();
            }
            catch (Exception e)
            {
                MessageBox.Show("Error! " + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                mycon.closeConnection();
            }
            return dataTable;
        }

        /// <summary>
        /// Returns null rather than an empty table when caseId is 0 or negative, so callers must
        /// handle both null and an empty table. A positive id is looked up through
        /// sp_get_document_list_by_case_id in DMS.
        /// </summary>
        public DataTable getDocumentsByCaseId(int caseId)
        {
            if (caseId > 0)
            {
                DataTable dataTable = new DataTable();
                try
                {
                    // The connection is created inside the try here, so a failure while
                    // constructing MyCon is caught and shown like any query error.
                    MyCon mycon = new MyCon(MyCon.dataBase.DMS);
                    MySqlCommand mySqlCommand = new MySqlCommand("sp_get_document_list_by_case_id", mycon.getConnection);
                    mySqlCommand.CommandType = System.Data.CommandType.StoredProcedure;
                    mySqlCommand.Parameters.Add(new MySqlParameter("caseId", caseId));
                    MySqlDataAdapter mySqlDataAdapter = new MySqlDataAdapter(mySqlCommand);
                    mySqlDataAdapter.Fill(dataTable);
                    mycon.closeConnection();
                }
                catch (Exception e)
                {
                    MessageBox.Show("Error! " + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return dataTable;
            }
            return null;
        }

        /// <summary>
        /// Category lookup list from BRILETEC with an extra blank row appended so a bound list can
        /// show "no selection".
        /// </summary>
        public DataTable getDocumentCategory()
        {
            DataTable dataTable = new DataTable();
            MyCon mycon = new MyCon(MyCon.dataBase.BRILETEC);
            try
            {
                MySqlCommand mySqlCommand = new MySqlCommand("sp_get_document_category_list", mycon.getConnection);
                mySqlCommand.CommandType = System.Data.CommandType.StoredProcedure;
                MySqlDataAdapter mySqlDataAdapter = new MySqlDataAdapter(mySqlCommand);
                mySqlDataAdapter.Fill(dataTable);
                // The blank row is added after Fill, so the lookup_id and lookup_value columns
                // already exist from the procedure's result. If the procedure returned no such
                // columns, the indexer would throw and the error box would be shown. Because it is
                // added last, the blank entry sits at the end of the table.
                DataRow row = dataTable.NewRow();
                row["lookup_id"]    = -1;
                row["lookup_value"] = string.Empty;
                dataTable.Rows.Add(row);
                mycon.closeConnection();
            }
            catch (Exception e)
            {
                MessageBox.Show("Error! " + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                mycon.closeConnection();
            }
            return dataTable;
        }

        /// <summary>
        /// Document type lookup from BRILETEC, returned without the blank row that
        /// getDocumentCategory appends.
        /// </summary>
        public DataTable getDocumentType()
        {
            DataTable dataTable = new DataTable();
            MyCon mycon = new MyCon(MyCon.dataBase.BRILETEC);
            try
            {
                MySqlCommand mySqlCommand = new MySqlCommand("sp_get_document_type_list", mycon.getConnection);
                mySqlCommand.CommandType = System.Data.CommandType.StoredProcedure;
                MySqlDataAdapter mySqlDataAdapter = new MySqlDataAdapter(mySqlCommand);
                mySqlDataAdapter.Fill(dataTable);
                mycon.closeConnection();
            }
            catch (Exception e)
            {
                MessageBox.Show("Error! " + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                mycon.closeConnection();
            }
            return dataTable;
        }

        /// <summary>
        /// Beneficiaries of a case for one document type. documentType is matched case-sensitively
        /// against MAJOR, MINOR and CSA and sent as docType. Any other value, including null or
        /// "major", adds no docType parameter, and only caseId is sent.
        /// </summary>
        public DataTable getBeneficiaryList(int caseId, string documentType)
        {
            DataTable dataTable = new DataTable();
            MyCon mycon = new MyCon(MyCon.dataBase.BRILETEC);
            try
            {
                MySqlCommand mySqlCommand = new MySqlCommand("sp_get_beneficiary_for_documents", mycon.getConnection);
                mySqlCommand.CommandType = System.Data.CommandType.StoredProcedure;

                // The adapter wraps this same command object, so parameters added to the command
                // after this line are still used when Fill runs it.
                MySqlDataAdapter mySqlDataAdapter = new MySqlDataAdapter(mySqlCommand);
                switch (documentType)
                {
                    case "MAJOR":
                        mySqlCommand.Parameters.Add(new MySqlParameter("docType", "MAJOR"));
                        break;

                    case "MINOR":
                        mySqlCommand.Parameters.Add(new MySqlParameter("docType", "MINOR"));
                        break;

                    case "CSA":
                        mySqlCommand.Parameters.Add(new MySqlParameter("docType", "CSA"));
                        break;
                }           
                mySqlCommand.Parameters.Add(new MySqlParameter("caseId", caseId));
                mySqlDataAdapter.Fill(dataTable);
                mycon.closeConnection();
            }
            catch (Exception e)
            {
                MessageBox.Show("Error! " + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                mycon.closeConnection();
            }
            return dataTable;
        }

        /// <summary>
        /// Asks fun_generate_document_version in DMS for a version number for documentName under a
        /// case or contact. It returns -1 when docForId is not positive, when the function yields
        /// null or non-numeric text, or when the query throws.
        /// </summary>
        public int getDocumentVersion(int docForId, string docFor, string documentName)
        {
            if (docForId > 0)
            {
                // -1 is what remains for a null scalar result and for an exception thrown before
                // the parse, because version is assigned nowhere else on those paths.
                int version = -1;
                MyCon mycon = new MyCon(MyCon.dataBase.DMS);
                try
                {
                    MySqlCommand mySqlCommand = new MySqlCommand();
                    mySqlCommand.Connection = mycon.getConnection;
                    object versionObj;
                    // docFor is compared case-sensitively. CASE puts docForId in the function's
                    // first argument and 0 in the second, CONTACT does the reverse, and the last
                    // argument names the kind. For example, docForId 42 with CONTACT runs the
                    // function with (0, 42, name, 'CONTACT').
                    if (docFor == "CASE")
                    {
                        mySqlCommand.CommandText = "SELECT fun_generate_document_version(@docForId,0,@documentName,'CASE')";
                    }
                    else if (docFor == "CONTACT")
                    {
                        mySqlCommand.CommandText = "SELECT fun_generate_document_version(0,@docForId,@documentName,'CONTACT')";
                    }
                    mySqlCommand.Parameters.Add(new MySqlParameter("@docForId", docForId));
                    mySqlCommand.Parameters.Add(new MySqlParameter("@documentName", documentName));
                    versionObj = mySqlCommand.ExecuteScalar();
                    // A DBNull result is not null, so it reaches TryParse; its text does not
                    // parse, and version is then put back to -1.
                    if (versionObj != null && !int.TryParse(versionObj.ToString(), out version))
                    {
                        // int.TryParse sets its out argument to 0 when it fails, so without this
                        // reset an unparsable result would come back as 0 instead of -1.
                        version = -1;
                    }
                    mycon.closeConnection();
                }
                catch (Exception e)
                {
                    MessageBox.Show("Error! " + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    mycon.closeConnection();
                }
                return version;
            }
            return -1;
        }

        /// <summary>
        /// Count from fun_get_life_annuity_count, read from BRILETEC rather than DMS. The method
        /// returns 0 both for a non-positive caseID and after an error, because value starts at 0
        /// and is only replaced by a successful conversion.
        /// </summary>
        public int getLifeAnnuityCount(int caseID)
        {
            if (caseID > 0)
            {
                int value = 0;
                MyCon mycon = new MyCon(MyCon.dataBase.BRILETEC);
                try
                {
                    MySqlCommand mySqlCommand = new MySqlCommand();
                    mySqlCommand.Connection = mycon.getConnection;
                    mySqlCommand.CommandText = "SELECT fun_get_life_annuity_count(@caseId)";
                    mySqlCommand.Parameters.Add(new MySqlParameter("@caseId", caseID));
                    // Convert.ToInt32 turns a null result into 0, while a DBNull result throws
                    // InvalidCastException. That exception lands in the catch and leaves value at
                    // 0.
                    value=Convert.ToInt32(mySqlCommand.ExecuteScalar());
                    mycon.closeConnection();
                }
                catch (Exception e)
                {
                    MessageBox.Show("Error! " + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    mycon.closeConnection();
                }
                return value;
            }
            return 0;
        }

        /// <summary>
        /// Runs the same fun_generate_document_version call as getDocumentVersion, with the same
        /// CASE and CONTACT argument layout and the same -1 fallbacks. For equal inputs the two
        /// methods therefore return the same number.
        /// </summary>
        public int getDocumentCount(int docForId, string docFor, string documentName)
        {
            if (docForId > 0)
            {
                int version = -1;
                MyCon mycon = new MyCon(MyCon.dataBase.DMS);
                try
                {
                    MySqlCommand mySqlCommand = new MySqlCommand();
                    mySqlCommand.Connection = mycon.getConnection;
                    object versionObj;
                    if (docFor == "CASE")
                    {
                        mySqlCommand.CommandText = "SELECT fun_generate_document_version(@docForId,0,@documentName,'CASE')";
                    }
                    else if (docFor == "CONTACT")
                    {
                        mySqlCommand.CommandText = "SELECT fun_generate_document_version(0,@docForId,@documentName,'CONTACT')";
                    }
                    mySqlCommand.Parameters.Add(new MySqlParameter("@docForId", docForId));
                    mySqlCommand.Parameters.Add(new MySqlParameter("@documentName", documentName));
                    versionObj = mySqlCommand.ExecuteScalar();
                    if (versionObj != null && !int.TryParse(versionObj.ToString(), out version))
                    {
                        // Needed for the same reason as in getDocumentVersion: a failed TryParse
                        // leaves version at 0.
                        version = -1;
                    }
                    mycon.closeConnection();
                }
                catch (Exception e)
                {
                    MessageBox.Show("Error! " + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    mycon.closeConnection();
                }
                return version;
            }
            return -1;
        }

        /// <summary>
        /// Creates a case-details row in DMS through sp_Insertms_cases_detail and returns the
        /// scalar the procedure yields, parsed as int. It returns -1 when validation fails, when
        /// the result is null or non-numeric, or when the call throws. The checks pair case and
        /// contact fields, and softwareId must always be positive.
        /// </summary>
        public int insertDocumentCaseDetails(int caseId,int contactId , int softwareId, int caseNumber, string caseName,string contactName)
        {
            if (caseId<= 0 && contactId <= 0)
            {
                return -1;
            }
            if (softwareId <= 0)
            {
                return -1;
            }
            // Together with the first check, a positive contactId lets both caseId and caseNumber
            // be 0. For example, caseId 0, contactId 12, softwareId 3 and caseNumber 0 pass. With
            // contactId 0, both caseId and caseNumber must be positive.
            if (caseNumber <= 0 && contactId <= 0)
            {
                return -1;
            }
            // Compared with string.Empty only, so a null name does not count as empty here. For
            // example, caseName null with contactName empty passes this check, and the empty
            // contactName is then sent as pcase_name.
            if (caseName == string.Empty && contactName == string.Empty)
            {
                return -1;
            }
            int result = -1;
            MyCon mycon = new MyCon(MyCon.dataBase.DMS);
            try
            {
                MySqlCommand mySqlCommand = new MySqlCommand("sp_Insertms_cases_detail", mycon.getConnection);
                mySqlCommand.CommandType = System.Data.CommandType.StoredProcedure;
                mySqlCommand.Parameters.Add(new MySqlParameter("pcontact_id", contactId));
                mySqlCommand.Parameters.Add(new MySqlParameter("psoftware_id", softwareId));
                mySqlCommand.Parameters.Add(new MySqlParameter("psoftware_case_id", caseId));
                mySqlCommand.Parameters.Add(new MySqlParameter("pcase_details", caseNumber));
                // ClassGeneral.userId is read when the method runs, so the row is stamped with
                // whatever value is set there at that moment.
                mySqlCommand.Parameters.Add(new MySqlParameter("pcreated_by", ClassGeneral.userId));
                
                // caseName is used when it has text; otherwise contactName fills the same
                // pcase_name slot. For example, caseName empty with contactName "Contact A" stores
                // "Contact A".
                if (caseName != string.Empty && caseName != null)
                {
                    mySqlCommand.Parameters.Add(new MySqlParameter("pcase_name", caseName));
                }
                else
                {
                    mySqlCommand.Parameters.Add(new MySqlParameter("pcase_name", contactName));
                }
                // DateTime.Now is the local clock of the machine running this code, not the
                // database server's time.
                mySqlCommand.Parameters.Add(new MySqlParameter("pcreation_date", DateTime.Now));
                object returnValue = mySqlCommand.ExecuteScalar();
                if (returnValue != null && !int.TryParse(returnValue.ToString(),out result))
                {
                    // Undoes the 0 that a failed TryParse leaves in result, so a non-numeric
                    // return value is reported as -1.
                    result = -1;
                }
                mycon.closeConnection();
            }
            catch (Exception e)
            {
                MessageBox.Show("Error! " + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                mycon.closeConnection();
            }
            return result;
        }

        /// <summary>
        /// Adds a document row under caseDetailsId in DMS. It returns true only when the procedure
        /// reports exactly one affected row; a failed check, another count or an exception gives
        /// false.
        /// </summary>
        public bool insertDocuments(int caseDetailsId, int categoryId , string documentName , string hiddenDocumentName ,  string note , string version,string fileName ) {
            if (caseDetailsId <= 0)
            {
                return false;
            }

            if (categoryId <= 0)
            {
                return false;
            }

            // These string checks test for string.Empty only. A null documentName, version or
            // hiddenDocumentName passes, and note and fileName are not checked at all.
            if (documentName == string.Empty)
            {
                return false;
            }

            if (version == string.Empty)
            {
                return false;
            }

            if (hiddenDocumentName == string.Empty)
            {
                return false;
            }
            // result starts at 0, so an exception before ExecuteNonQuery leaves the method
            // returning false.
            int result = 0;
            MyCon mycon = new MyCon(MyCon.dataBase.DMS);
            try
            {
                MySqlCommand mySqlCommand = new MySqlCommand("sp_Insertms_document", mycon.getConnection);
                mySqlCommand.CommandType = System.Data.CommandType.StoredProcedure;
                mySqlCommand.Parameters.Add(new MySqlParameter("pcase_details_id", caseDetailsId));
                mySqlCommand.Parameters.Add(new MySqlParameter("pdocument_name", documentName));
                mySqlCommand.Parameters.Add(new MySqlParameter("phidden_document_name", hiddenDocumentName));
                mySqlCommand.Parameters.Add(new MySqlParameter("pnotes", note));
                mySqlCommand.Parameters.Add(new MySqlParameter("pversions", version));
                mySqlCommand.Parameters.Add(new MySqlParameter("pfile_name", fileName));
                mySqlCommand.Parameters.Add(new MySqlParameter("pcategory_id", categoryId));
                mySqlCommand.Parameters.Add(new MySqlParameter("pcreation_date", DateTime.Now));
                mySqlCommand.Parameters.Add(new MySqlParameter("pcreated_by", ClassGeneral.userId));
                // ExecuteNonQuery returns the affected-row count the server reports for the
                // procedure call, and any value other than 1 becomes false below.
                result = mySqlCommand.ExecuteNonQuery();
                mycon.closeConnection();
            }
            catch (Exception e)
            {
                MessageBox.Show("Error! " + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                mycon.closeConnection();
            }
            return result == 1 ;
        }

        /// <summary>
        /// Reads a count for the case and uploading-document type from
        /// fun_get_existing_uploading_doc_count in DMS. -1 stands for a non-positive argument, a
        /// null or non-numeric result, or a failed query, which keeps it apart from a real count of
        /// 0.
        /// </summary>
        public int getUploadingDocumentCount(int caseId, int documentTypeId)
        {
            if (documentTypeId <= 0)
            {
                return -1;
            }

            if (caseId <= 0)
            {
                return -1;
            }

            int result = -1;
            MyCon mycon = new MyCon(MyCon.dataBase.DMS);
            try
            {
                MySqlCommand mySqlCommand = new MySqlCommand();
                mySqlCommand.Connection = mycon.getConnection;
                mySqlCommand.CommandText = "SELECT fun_get_existing_uploading_doc_count(@caseId,@documentTypeId)";
                mySqlCommand.Parameters.Add(new MySqlParameter("@caseId", caseId));
                mySqlCommand.Parameters.Add(new MySqlParameter("@documentTypeId", documentTypeId));
                object returnValue = mySqlCommand.ExecuteScalar();
                if (returnValue != null && !int.TryParse(returnValue.ToString(), out result))
                {
                    // Replaces the 0 a failed TryParse writes into result, so a non-numeric value
                    // still yields -1.
                    result = -1;
                }
                mycon.closeConnection();
            }
            catch (Exception e)
            {
                MessageBox.Show("Error! " + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                mycon.closeConnection();
            }
            return result;
        }

        /// <summary>
        /// Records an uploading-document entry in DMS. Both caseId and contactId are sent as given,
        /// even when one of them is 0 or negative.
        /// </summary>
        public bool insertUploadingDocuments(int caseDetailsId, int docTypeId, int caseId, int contactId)
        {
            if (caseDetailsId <= 0)
            {
                return false;
            }
            // At least one of caseId and contactId must be positive.
            if (caseId <= 0 && contactId <= 0)
            {
                return false;
            }
            if (docTypeId <= 0)
            {
                return false;
            }

            int result = 0;
            MyCon mycon = new MyCon(MyCon.dataBase.DMS);
            try
            {
                MySqlCommand mySqlCommand = new MySqlCommand("sp_insert_uploading_doc", mycon.getConnection);
                mySqlCommand.CommandType = System.Data.CommandType.StoredProcedure;
                mySqlCommand.Parameters.Add(new MySqlParameter("caseDetailsId", caseDetailsId));
                mySqlCommand.Parameters.Add(new MySqlParameter("docTypeId", docTypeId));
                mySqlCommand.Parameters.Add(new MySqlParameter("caseId", caseId));
                mySqlCommand.Parameters.Add(new MySqlParameter("contactId", contactId));
                mySqlCommand.Parameters.Add(new MySqlParameter("userId", ClassGeneral.userId));
                result = mySqlCommand.ExecuteNonQuery();
                mycon.closeConnection();
            }
            catch (Exception e)
            {
                MessageBox.Show("Error! " + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                mycon.closeConnection();
            }
            return result == 1;
        }

        /// <summary>
        /// Unlike insertUploadingDocuments, caseId alone is required here and no contactId is sent.
        /// The type id goes to the procedure as uploadingDocumentTypeId.
        /// </summary>
        public bool updateUploadingDocuments(int caseDetailsId, int docTypeId, int caseId)
        {
            if (caseDetailsId <= 0)
            {
                return false;
            }
            if (caseId <= 0)
            {
                return false;
            }
            if(docTypeId <=0){
                return false;
            }

            int result = 0;
            MyCon mycon = new MyCon(MyCon.dataBase.DMS);
            try
            {
                MySqlCommand mySqlCommand = new MySqlCommand("sp_update_uploading_document", mycon.getConnection);
                mySqlCommand.CommandType = System.Data.CommandType.StoredProcedure;
                mySqlCommand.Parameters.Add(new MySqlParameter("caseDetailsId", caseDetailsId));
                mySqlCommand.Parameters.Add(new MySqlParameter("uploadingDocumentTypeId", docTypeId));
                mySqlCommand.Parameters.Add(new MySqlParameter("caseId", caseId));
                mySqlCommand.Parameters.Add(new MySqlParameter("userId", ClassGeneral.userId));
                result = mySqlCommand.ExecuteNonQuery();
                mycon.closeConnection();
            }
            catch (Exception e)
            {
                MessageBox.Show("Error! " + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                mycon.closeConnection();
            }
            return result == 1;
        }

        /// <summary>
        /// Deletes one document by id through sp_delete_document_by_id, passing ClassGeneral.userId
        /// alongside. It returns true only for exactly one affected row, so a reported count of 0
        /// gives false.
        /// </summary>
        public bool deleteDocument(int documentId)
        {
            if (documentId <= 0)
            {
                return false;
            }
            DataTable dataTable = new DataTable();
            MyCon mycon = new MyCon(MyCon.dataBase.DMS);
            int result = 0;
            try
            {
                MySqlCommand mySqlCommand = new MySqlCommand("sp_delete_document_by_id", mycon.getConnection);
                mySqlCommand.CommandType = System.Data.CommandType.StoredProcedure;
                mySqlCommand.Parameters.Add(new MySqlParameter("docId", documentId));
                mySqlCommand.Parameters.Add(new MySqlParameter("userId", ClassGeneral.userId));
                result = mySqlCommand.ExecuteNonQuery();
                mycon.closeConnection();
            }
            catch (Exception e)
            {
                MessageBox.Show("Error! " + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                mycon.closeConnection();
            }
            return result == 1;
        }
    }
}
