/*
 * Inserts, updates, deletes and reads insurance company rows tied to a case through CRD stored
 * procedures. Each write validates its arguments first and returns false without opening a
 * connection when a check fails. Otherwise it runs its procedure with ClassGeneral.userId added
 * and succeeds only when exactly one row is affected. getCaseDataInsuranceByCase lists rows by
 * case, while getCaseDataInsuranceById reads by the caseCompanyId value that update and delete
 * also send. Errors in every method are shown in a MessageBox and not rethrown.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace GALVOMEX.Data
{
	internal class CaseDataInsurance
	{

        /// <summary>
        /// insert an insurance company record for a case
        /// </summary>
        /// <param name="insuredPerson"></param>
        /// <param name="insuranceCompany"></param>
        /// <param name="insuranceAmount"></param>
        /// <param name="caseId"></param>
        /// <returns></returns>
        public bool insertCaseDataInsurance(string insuredPerson, string insuranceCompany, int insuranceAmount, int caseId)
        {
            // The comparison with String.Empty lets null through: null is not equal to "" and is
            // sent on. Only an exactly empty string is rejected, so whitespace such as " " also
            // passes.
            if (insuredPerson == String.Empty)
            {
                return false;
            }
            if (insuranceCompany == String.Empty)
            {

                return false;
            }
            // Zero and negative amounts are rejected. For example, 0 returns false while 1 is
            // accepted.
            if (insuranceAmount <= 0)
            {

                return false;
            }
            if (caseId <= 0)
            {
                return false;
            }
            // Stays 0 if the command throws, so the method then returns false.
            int successInt = 0;
            MyCon myCon = new MyCon(MyCon.dataBase.CRD);
            try
            {
                MySql.Data.MySqlClient.MySqlCommand myCommand = new MySql.Data.MySqlClient.MySqlCommand("sp_insert_case_data_company", myCon.getConnection);
                myCommand.CommandType = CommandType.StoredProcedure;
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("caseId", caseId));
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("insured", insuredPerson));
                // The company name goes out under the parameter name insuredCompany here, but as
                // insuranceCompany in the update procedure.
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("insuredCompany", insuranceCompany));
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("insuranceAmount", insuranceAmount));
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("userId", ClassGeneral.userId));
                // The method is true only when the procedure reports exactly one affected row.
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
        /// update an insurance company record for a case
        /// </summary>
        /// <param name="caseDataId"></param>
        /// <param name="insuredPerson"></param>
        /// <param name="insuranceCompany"></param>
        /// <param name="insuranceAmount"></param>
        /// <param name="caseId"></param>
        /// <returns></returns>
        public bool updateCaseDataInsurance(int caseDataId, string insuredPerson, string insuranceCompany, int insuranceAmount, int caseId)
        {
            // Applies the same empty-string and amount checks as the insert, with the same
            // handling of null, and then requires both ids to be positive.
            if (insuredPerson == String.Empty)
            {
                return false;
            }
            if (insuranceCompany == String.Empty)
            {

                return false;
            }
            if (insuranceAmount <= 0)
            {

                return false;
            }
            if (caseId <= 0)
            {
                return false;
            }
            if (caseDataId <= 0)
            {
                return false;
            }
            int successInt = 0;
            MyCon myCon = new MyCon(MyCon.dataBase.CRD);
            try
            {
                MySql.Data.MySqlClient.MySqlCommand myCommand = new MySql.Data.MySqlClient.MySqlCommand("sp_update_case_data_company", myCon.getConnection);
                myCommand.CommandType = CommandType.StoredProcedure;
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("caseId", caseId));
                // The caseDataId argument is sent under the parameter name caseCompanyId.
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("caseCompanyId", caseDataId));
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("insured", insuredPerson));
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("insuranceCompany", insuranceCompany));
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("insuranceAmount", insuranceAmount));
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("userId", ClassGeneral.userId));
                // The method succeeds only on exactly one affected row.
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
        /// delete a record
        /// </summary>
        /// <param name="caseDataId"></param>
        /// <param name="caseId"></param>
        /// <returns></returns>
        public bool deleteCaseDataInsurance(int caseDataId, int caseId)
        {
            // Both ids must be positive before the delete procedure runs.
            if (caseId <= 0)
            {
                return false;
            }
            if (caseDataId <= 0)
            {
                return false;
            }
            int successInt = 0;
            MyCon myCon = new MyCon(MyCon.dataBase.CRD);
            try
            {
                MySql.Data.MySqlClient.MySqlCommand myCommand = new MySql.Data.MySqlClient.MySqlCommand("sp_delete_case_data_company", myCon.getConnection);
                myCommand.CommandType = CommandType.StoredProcedure;
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("caseId", caseId));
                // caseDataId is sent as caseCompanyId, the same name the update uses.
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("caseCompanyId", caseDataId));
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("userId", ClassGeneral.userId));
                // A result of 0 rows, as when nothing was deleted, gives false, and so does any
                // count other than 1.
                successInt = myCommand.ExecuteNonQuery();
                myCon.closeConnection();
            }
            catch (Exception insertCaseDataExc)
            {
                // The exception is reported and consumed; the caller only sees false.
                MessageBox.Show("Error! " + insertCaseDataExc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                myCon.closeConnection();
            }
            //if the sp returns a 1 successful
            return (successInt == 1);
        }

        /// <summary>
        /// fill up datatable to return based on case id
        /// </summary>
        /// <param name="caseId"></param>
        /// <returns></returns>
        public DataTable getCaseDataInsuranceByCase(int caseId)
        {
            // There is no caseId check here. The table is returned even after an error, in that
            // case empty or partly filled.
            DataTable tbl = new DataTable();
            MyCon myCon = new MyCon(MyCon.dataBase.CRD);
            try
            {
                MySql.Data.MySqlClient.MySqlCommand myCommand = new MySql.Data.MySqlClient.MySqlCommand("sp_get_case_data_insurance_by_case", myCon.getConnection);
                myCommand.CommandType = CommandType.StoredProcedure;
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("caseId", caseId));

                // Each row the procedure returns becomes one DataRow; no matches give an empty
                // table.
                MySql.Data.MySqlClient.MySqlDataAdapter myAdapterArchive = new MySql.Data.MySqlClient.MySqlDataAdapter(myCommand);
                myAdapterArchive.Fill(tbl);
                myCon.closeConnection();
            }
            catch (Exception caseDataInsExc)
            {
                MessageBox.Show("Error! " + caseDataInsExc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                myCon.closeConnection();
            }
            return (tbl);
        }

        /// <summary>
        /// get insurance company data by caseCompanyId
        /// </summary>
        /// <param name="caseCompanyId"></param>
        /// <returns></returns>
        public DataTable getCaseDataInsuranceById(int caseCompanyId)
        {
            // caseCompanyId is not checked. Like the by-case read, this always returns a table,
            // which is empty when nothing matches or the call failed.
            DataTable tbl = new DataTable();
            MyCon myCon = new MyCon(MyCon.dataBase.CRD);
            try
            {
                MySql.Data.MySqlClient.MySqlCommand myCommand = new MySql.Data.MySqlClient.MySqlCommand("sp_get_case_data_insurance_by_id", myCon.getConnection);
                myCommand.CommandType = CommandType.StoredProcedure;
                myCommand.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("caseCompanyId", caseCompanyId));

                MySql.Data.MySqlClient.MySqlDataAdapter myAdapterArchive = new MySql.Data.MySqlClient.MySqlDataAdapter(myCommand);
                myAdapterArchive.Fill(tbl);
                myCon.closeConnection();
            }
            catch (Exception getCaseDataInsExc)
            {
                MessageBox.Show("Error! " + getCaseDataInsExc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                myCon.closeConnection();
            }
            return (tbl);
        }
	}
}
