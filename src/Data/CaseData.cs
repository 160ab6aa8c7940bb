/*
 * Wraps stored procedures on the CRD database for a case's main data row and its LOP header row:
 * two inserts, two updates and two reads. Each method builds a stored-procedure MySqlCommand on a
 * new MyCon, adds named parameters, runs it, and calls closeConnection on both the success path
 * and the catch path. Writes report success only when exactly one row is affected. Reads return a
 * DataTable filled by a MySqlDataAdapter. Errors are shown to the user in a MessageBox and not
 * rethrown, and every write also sends ClassGeneral.userId alongside the row values.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GALVOMEX.Data;

namespace GALVOMEX.Data
{
	internal class CaseData
	{
        /// <summary>
        /// insert to case_crd DB and case_data tbl, empty dates are sent as no data values
        /// </summary>
        /// <param name="dateOfLoss"></param>
        /// <param name="accidentLocation"></param>
        /// <param name="estateInvolved"></param>
        /// <param name="specialTruseId"></param>
        /// <param name="medicareSet"></param>
        /// <param name="medicationDate"></param>
        /// <param name="lienResolution"></param>
        /// <param name="cmsApproved"></param>
        /// <param name="demand"></param>
        /// <param name="offer"></param>
        /// <param name="caseId"></param>
        /// <returns></returns>
        public bool insertCaseData(DateTime dateOfLoss, string accidentLocation, string estateInvolved, int specialTruseId, string medicareSet, DateTime medicationDate, string lienResolution, string cmsApproved, int demand, int offer,  int caseId)
        {
            // A non-positive case id returns false before any connection is made, so from the
            // return value alone a caller cannot tell this apart from a database failure.
            if (caseId <= 0)
            {
                return false;
            }
            // Stays 0 if anything in the try throws, which makes the final comparison false.
            int successInt = 0;
            // A new MyCon is made for each call and is not kept on the instance or shared with the
            // other methods.
            MyCon myCon = new MyCon(MyCon.dataBase.CRD);
            try
            {
                MySql.Data.MySqlClient.MySqlCommand myCommand = new MySql.Data.MySqlClient.MySqlCommand("sp_insert_case_data", myCon.getConnection);
                myCommand.CommandType = CommandType.StoredProcedure;
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("caseId", caseId));

                // DateTime.MinValue is the value of an unset DateTime such as default(DateTime),
                // so an untouched date is sent as the literal string "0000-00-00" instead of the
                // year-1 date.
                if (dateOfLoss == DateTime.MinValue)
                {
                    myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("lossDate", "0000-00-00"));
                }
                else
                {
                    myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("lossDate", dateOfLoss));
                }
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("accidentLocation", accidentLocation));
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("estate", estateInvolved));
                // The argument specialTruseId goes out under the parameter name trustGuardian.
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("trustGuardian", specialTruseId));
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("medicare", medicareSet));
                // Same rule as the loss date: DateTime.MinValue becomes the string "0000-00-00",
                // and any other value is sent as a DateTime.
                if (medicationDate == DateTime.MinValue)
                {
                    myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("medicationDate", "0000-00-00"));
                }
                else
                {
                    myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("medicationDate", medicationDate));
                }
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("lienResolution", lienResolution));
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("cmsApproved", cmsApproved));
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("demandAmt", demand));
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("offerAmt", offer));
                // The user id comes from ClassGeneral.userId, not from an argument of this method.
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("userId", ClassGeneral.userId));
                
                // ExecuteNonQuery returns an affected-row count, and the method returns true only
                // when it is exactly 1. For example, 0 rows or 2 rows both give false.
                successInt = myCommand.ExecuteNonQuery();
                myCon.closeConnection();
            }
            catch (Exception insertCaseDataExc)
            {
                // The exception is consumed after the message, so the caller only sees false.
                MessageBox.Show("Error! " + insertCaseDataExc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                myCon.closeConnection();
            }
            //if the sp returns a 1 successful
            return (successInt == 1);
        }

        /// <summary>
        /// Inserts the LOP header for a case, turning each bool into "Y" or "N". Only caseId is
        /// checked; insuranceAmount is sent as given, with no range check.
        /// </summary>
        public bool insertLOPCaseHeaders(int caseId, int insuranceAmount, bool fundingAttorney, bool lienFormAttorney, bool lienFormPatient,
            bool lientNLAuth, bool uwNLAuth, bool accidentReport, bool evalSubmittedAttorney, bool evalCompleted)
        {
            if (caseId <= 0)
            {
                return false;
            }
            int successInt = 0;
            MyCon myCon = new MyCon(MyCon.dataBase.CRD);
            try
            {
                MySql.Data.MySqlClient.MySqlCommand myCommand = new MySql.Data.MySqlClient.MySqlCommand("sp_insert_lop_case_headers", myCon.getConnection);
                myCommand.CommandType = CommandType.StoredProcedure;
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("caseId", caseId));
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("insuranceAmount", insuranceAmount));
                // Example: fundingAttorney true sends "Y" and false sends "N"; every flag below
                // uses the same mapping.
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("fundingAttorney", fundingAttorney ? "Y" : "N"));
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("lienFormAttorney", lienFormAttorney ? "Y" : "N"));
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("lienFormPatient", lienFormPatient ? "Y" : "N"));
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("lientNLAuth", lientNLAuth ? "Y" : "N"));
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("uwNLAuth", uwNLAuth ? "Y" : "N"));
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("accidentReport", accidentReport ? "Y" : "N"));
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("evalSubmittedAttorney", evalSubmittedAttorney ? "Y" : "N"));
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("evalCompleted", evalCompleted ? "Y" : "N"));
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("userId", ClassGeneral.userId));
                // The result is true only when exactly one row is affected; an exception leaves
                // successInt at 0 and gives false.
                successInt = myCommand.ExecuteNonQuery();
                myCon.closeConnection();
            }
            catch (Exception insertCaseDataExc)
            {
                MessageBox.Show("Error! " + insertCaseDataExc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                myCon.closeConnection();
            }
            //if the sp returns a 1 successful
            return (successInt == 1);
        }

        /// <summary>
        /// Takes the same values as insertLOPCaseHeaders plus lopHeaderId, sent to the update
        /// procedure. Only caseId is checked, so a zero or negative lopHeaderId still reaches the
        /// database.
        /// </summary>
        public bool updateLOPCaseHeaders(int caseId, int insuranceAmount, bool fundingAttorney, bool lienFormAttorney, bool lienFormPatient,
            bool lientNLAuth, bool uwNLAuth, bool accidentReport, bool evalSubmittedAttorney, bool evalCompleted, int lopHeaderId)
        {
            if (caseId <= 0)
            {
                return false;
            }
            int successInt = 0;
            MyCon myCon = new MyCon(MyCon.dataBase.CRD);
            try
            {
                MySql.Data.MySqlClient.MySqlCommand myCommand = new MySql.Data.MySqlClient.MySqlCommand("sp_update_lop_case_headers", myCon.getConnection);
                myCommand.CommandType = CommandType.StoredProcedure;
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("caseId", caseId));
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("insuranceAmount", insuranceAmount));
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("fundingAttorney", fundingAttorney ? "Y" : "N"));
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("lienFormAttorney", lienFormAttorney ? "Y" : "N"));
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("lienFormPatient", lienFormPatient ? "Y" : "N"));
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("lientNLAuth", lientNLAuth ? "Y" : "N"));
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("uwNLAuth", uwNLAuth ? "Y" : "N"));
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("accidentReport", accidentReport ? "Y" : "N"));
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("evalSubmittedAttorney", evalSubmittedAttorney ? "Y" : "N"));
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("evalCompleted", evalCompleted ? "Y" : "N"));
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("userId", ClassGeneral.userId));
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("lopHeaderId", lopHeaderId));
                successInt = myCommand.ExecuteNonQuery();
                myCon.closeConnection();
            }
            catch (Exception insertCaseDataExc)
            {
                MessageBox.Show("Error! " + insertCaseDataExc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                myCon.closeConnection();
            }
            //if the sp returns a 1 successful
            return (successInt == 1);
        }

        /// <summary>
        /// Returns null both for a non-positive caseId and after an error, unlike
        /// getCaseDataByCaseId, which returns a table in either case. Callers of this method must
        /// handle null.
        /// </summary>
        public DataTable getLOPCaseHeaderInfo(int caseId)
        {
            if (caseId <= 0)
            {
                return null;
            }
            MyCon myCon = new MyCon(MyCon.dataBase.CRD);
            try
            {
                MySql.Data.MySqlClient.MySqlCommand myCommand = new MySql.Data.MySqlClient.MySqlCommand("sp_get_lop_case_headers_by_case", myCon.getConnection);
                myCommand.CommandType = CommandType.StoredProcedure;
                // The adapter is built before the parameter is added, but it holds the same
                // command object, so the parameter is present when Fill runs.
                MySql.Data.MySqlClient.MySqlDataAdapter myAdapterArchive = new MySql.Data.MySqlClient.MySqlDataAdapter(myCommand);
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("caseId", caseId));
                DataTable myTable = new DataTable();
                // Fill adds one row per row the procedure returns; a result with no rows gives an
                // empty table, not null.
                myAdapterArchive.Fill(myTable);
                myCon.closeConnection();
                return myTable;
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "ERROR:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                myCon.closeConnection();
                return null;
            }

        }
        /// <summary>
        /// update case_data
        /// </summary>
        /// <param name="dateOfLoss"></param>
        /// <param name="accidentLocation"></param>
        /// <param name="estateInvolved"></param>
        /// <param name="specialTruseId"></param>
        /// <param name="medicareSet"></param>
        /// <param name="medicationDate"></param>
        /// <param name="lienResolution"></param>
        /// <param name="cmsApproved"></param>
        /// <param name="demand"></param>
        /// <param name="offer"></param>
        /// <param name="caseId"></param>
        /// <param name="caseDataId"></param>
        /// <returns></returns>
        public bool updateCaseData(DateTime dateOfLoss, string accidentLocation, string estateInvolved, int specialTruseId, string medicareSet, DateTime medicationDate, string lienResolution, string cmsApproved, int demand, int offer, int caseId, int caseDataId)
        {
            // Only caseId is checked; caseDataId is sent as given, even if it is zero or negative.
            if (caseId <= 0)
            {
                return false;
            }
            int successInt = 0;
            MyCon myCon = new MyCon(MyCon.dataBase.CRD);
            try
            {
                MySql.Data.MySqlClient.MySqlCommand myCommand = new MySql.Data.MySqlClient.MySqlCommand("sp_update_case_data", myCon.getConnection);
                myCommand.CommandType = CommandType.StoredProcedure;
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("caseId", caseId));

                // An unset loss date (DateTime.MinValue) is sent as "0000-00-00", the same as in
                // insertCaseData.
                if (dateOfLoss == DateTime.MinValue)
                {
                    myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("lossDate", "0000-00-00"));
                }
                else
                {
                    myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("lossDate", dateOfLoss));
                }
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("accidentLocation", accidentLocation));
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("estate", estateInvolved));
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("trustGuardian", specialTruseId));
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("medicare", medicareSet));
                // An unset medication date is handled the same way.
                if (medicationDate == DateTime.MinValue)
                {
                    myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("medicationDate", "0000-00-00"));
                }
                else
                {
                    myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("medicationDate", medicationDate));
                }
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("lienResolution", lienResolution));
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("cmsApproved", cmsApproved));
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("demandAmt", demand));
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("offerAmt", offer));
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("caseDataId", caseDataId));
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("userId", ClassGeneral.userId));

                // The method succeeds only when exactly one row is affected; for example, 0 rows
                // gives false.
                successInt = myCommand.ExecuteNonQuery();
                myCon.closeConnection();
            }
            catch (Exception insertCaseDataExc)
            {
                MessageBox.Show("Error! " + insertCaseDataExc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                myCon.closeConnection();
            }
            //if the sp returns a 1 successful
            return (successInt == 1);
        }

        /// <summary>
        /// Always returns a DataTable. There is no caseId check, so 0 or a negative id still goes
        /// to the procedure. After an error, the table is returned in whatever state Fill left it,
        /// possibly empty.
        /// </summary>
        public DataTable getCaseDataByCaseId(int caseId)
        {
            // Created before the try so that the catch path can still return it.
            DataTable tbl = new DataTable();
            MyCon myCon = new MyCon(MyCon.dataBase.CRD);
            try
            {
                MySql.Data.MySqlClient.MySqlCommand myCommand = new MySql.Data.MySqlClient.MySqlCommand("sp_get_case_data_by_case_id", myCon.getConnection);
                myCommand.CommandType = CommandType.StoredProcedure;
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("caseId", caseId));

                MySql.Data.MySqlClient.MySqlDataAdapter myAdapterArchive = new MySql.Data.MySqlClient.MySqlDataAdapter(myCommand);
                myAdapterArchive.Fill(tbl);
                myCon.closeConnection();
            }
            catch (Exception insertCaseDataExc)
            {
                MessageBox.Show("Error! " + insertCaseDataExc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                myCon.closeConnection();
            }
            return (tbl);
        }
	}
}
