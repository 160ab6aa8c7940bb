/*
 * Reads, inserts and updates case document header rows through CRD stored procedures. Each method
 * uses a new MyCon per call and named parameters, and calls closeConnection on the success path
 * and on the error path, with errors shown in a MessageBox. The insert takes only a case id plus
 * ClassGeneral.userId. updateSentDate sends start and end dates with a caseDocId. Writes succeed
 * only on exactly one affected row.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace GALVOMEX.Data
{
	internal class CaseDocument
	{
        /// <summary>
        /// return a list of case document headers by individual case
        /// </summary>
        /// <param name="caseId"></param>
        /// <returns></returns>
        public DataTable getCaseDocByCaseId(int caseId)
        {
            // Only 0 returns null. A negative id is sent to the procedure, and the method returns
            // whatever table comes back.
            if (caseId == 0)
            {
                return null;
            }
            DataTable tbl = new DataTable();
            MyCon myCon = new MyCon(MyCon.dataBase.CRD);
            try
            {
                MySql.Data.MySqlClient.MySqlCommand myCommand = new MySql.Data.MySqlClient.MySqlCommand("sp_get_case_document_header_by_case_id", myCon.getConnection);
                myCommand.CommandType = CommandType.StoredProcedure;
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("caseId", caseId));

                MySql.Data.MySqlClient.MySqlDataAdapter myAdapterArchive = new MySql.Data.MySqlClient.MySqlDataAdapter(myCommand);
                // Fill adds one row per header the procedure returns; none gives an empty table.
                myAdapterArchive.Fill(tbl);
                myCon.closeConnection();
            }
            catch (Exception exc)
            {
                MessageBox.Show("Error! " + exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                myCon.closeConnection();
            }
            // This table is never null, even after an error.
            return tbl;
        }

        /// <summary>
        /// insert a caseId into document header
        /// </summary>
        /// <param name="caseId"></param>
        /// <returns></returns>
        public bool inserCaseDocument(int caseId)
        {
            // A non-positive case id returns false without calling the database.
            if (caseId <= 0)
            {
                return false;
            }
            int successInt = 0;
            MyCon myCon = new MyCon(MyCon.dataBase.CRD);
            try
            {
                MySql.Data.MySqlClient.MySqlCommand myCommand = new MySql.Data.MySqlClient.MySqlCommand("sp_insert_case_document_header", myCon.getConnection);
                myCommand.CommandType = CommandType.StoredProcedure;
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("caseId", caseId));
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("userId", ClassGeneral.userId));
                // Returns true only when exactly one row is affected; an exception leaves
                // successInt at 0.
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
        /// Only caseDocId is checked; either date may be left unset.
        /// </summary>
        public bool updateSentDate(int caseDocId, DateTime startDate, DateTime endDate)
        {
            if (caseDocId <= 0)
            {
                return false;
            }
            int successInt = 0;
            MyCon myCon = new MyCon(MyCon.dataBase.CRD);
            try
            {
                MySql.Data.MySqlClient.MySqlCommand myCommand = new MySql.Data.MySqlClient.MySqlCommand("sp_update_case_document_header", myCon.getConnection);
                myCommand.CommandType = CommandType.StoredProcedure;
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("caseDocId", caseDocId));
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("userId", ClassGeneral.userId));
                //startDate
                if (startDate == DateTime.MinValue)
                {
                    // An unset start date (DateTime.MinValue) goes out as "0000-00-00". For
                    // example, setting only the end date still sends a zero start date.
                    myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("startDate", "0000-00-00"));
                }
                else
                {
                    myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("startDate", startDate));
                }
                //endDate
                if (endDate == DateTime.MinValue)
                {
                    // The end date follows the same rule as the start date.
                    myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("endDate", "0000-00-00"));
                }
                else
                {
                    myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("endDate", endDate));
                }
                // The method succeeds only when the procedure reports exactly one affected row.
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
	}
}
