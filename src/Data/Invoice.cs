/*
 * Stores and reads invoice rows for a case in BRILETEC through stored procedures, opening a new
 * MyCon per call and closing it after the command. getInvoiceDetails fills a DataTable, while the
 * insert, update and delete methods validate their arguments before connecting and succeed only
 * when exactly one affected row is reported. Insert and update share one parameter mapping: a
 * negative check number is sent as a null value, an unset check date as a zero-date string, and
 * the commission flag is reduced to Y or N. Writes pass ClassGeneral.userId as the acting user.
 */
using System;
using MySql.Data.MySqlClient;
using System.Windows.Forms;
using System.Data;
namespace GALVOMEX.Data
{
    /// <summary>
    /// Invoice records for cases, all stored in the BRILETEC database; each method shows database
    /// errors in a message box and returns an empty table or false.
    /// </summary>
    class Invoice
    {
        /// <summary>
        /// caseId is not checked here, so 0 or a negative id still goes to sp_get_invoice_details.
        /// After an error the table is returned as it stood.
        /// </summary>
        public DataTable getInvoiceDetails(int caseId) {
            DataTable dataTable = new DataTable();
            MyCon mycon = new MyCon(MyCon.dataBase.BRILETEC);
            try
            {
                MySqlCommand mySqlCommand = new MySqlCommand("sp_get_invoice_details",mycon.getConnection);
                mySqlCommand.CommandType = System.Data.CommandType.StoredProcedure;
                mySqlCommand.Parameters.Add(new MySqlParameter("caseId", caseId));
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
        /// Validation runs before any connection is made. quickBookRecon and commissionReceived
        /// must not equal string.Empty (null passes), and caseRefrenceNumber, invoiceAmt, companyId
        /// and caseId must be positive. invoiceDate must not be DateTime.MinValue, the value of an
        /// unset DateTime. checkNumber and checkDate are optional and are mapped below.
        /// </summary>
        public bool insertInvoice(string quickBookRecon, int caseRefrenceNumber, DateTime invoiceDate, int invoiceAmt,int checkNumber, DateTime checkDate, string commissionReceived, int companyId, int caseId) {
            if (quickBookRecon == string.Empty)
            {
                return false;
            }
            if (commissionReceived == string.Empty)
            {
                return false;
            }
            if (caseRefrenceNumber <= 0)
            {
                return false;
            }
            if (invoiceDate == DateTime.MinValue)
            {
                return false;
            }
            if (invoiceAmt <= 0)
            {
                return false;
            }
            if (companyId <= 0)
            {
                return false;
            }

            if (caseId <= 0)
            {
                return false;
            }
            int result = 0;
            MyCon mycon = new MyCon(MyCon.dataBase.BRILETEC);
            try
            {

                MySqlCommand mySqlCommand = new MySqlCommand("sp_insert_invoice_details", mycon.getConnection);
                mySqlCommand.CommandType = System.Data.CommandType.StoredProcedure;
                mySqlCommand.Parameters.Add(new MySqlParameter("quickBookRecon", quickBookRecon));
                mySqlCommand.Parameters.Add(new MySqlParameter("caseReferenceNo", caseRefrenceNumber));
                mySqlCommand.Parameters.Add(new MySqlParameter("caseId", caseId));
                mySqlCommand.Parameters.Add(new MySqlParameter("userId", ClassGeneral.userId));
                mySqlCommand.Parameters.Add(new MySqlParameter("invoiceDate", invoiceDate));
                mySqlCommand.Parameters.Add(new MySqlParameter("invoiceAmt", invoiceAmt));
                // 0 is accepted as a check number and sent as is. Only a negative value, such as
                // -1, is sent with a null value instead.
                if (checkNumber >= 0 )
                {
                    mySqlCommand.Parameters.Add(new MySqlParameter("checkNumber", checkNumber));    
                
                }
                else
                {
                    mySqlCommand.Parameters.Add(new MySqlParameter("checkNumber",null));    
                
                }

                // An unset checkDate (DateTime.MinValue) is sent as the text 0000-00-00, MySQL's
                // zero date, rather than as the year-1 date it holds.
                if (checkDate != DateTime.MinValue)
                {
                    mySqlCommand.Parameters.Add(new MySqlParameter("checkDate", checkDate));
                }
                else
                {
                    mySqlCommand.Parameters.Add(new MySqlParameter("checkDate", "0000-00-00"));
                }
                // Exact, case-sensitive match: "Yes" becomes Y, and every other non-empty value,
                // including "yes" or "No", becomes N.
                if (commissionReceived == "Yes")
                {
                    mySqlCommand.Parameters.Add(new MySqlParameter("commissionReceived", "Y"));
                }
                else
                {
                    mySqlCommand.Parameters.Add(new MySqlParameter("commissionReceived", "N"));
                }
                mySqlCommand.Parameters.Add(new MySqlParameter("companyId", companyId));
                // result stays 0 if anything above throws, so the method then returns false.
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
        /// Deletes invoiceId within caseId and returns true only for exactly one affected row. Both
        /// ids must be positive, or nothing is sent to the database.
        /// </summary>
        public bool deleteInvoice(int caseId,int invoiceId)
        {
            if (invoiceId <= 0)
            {
                return false;
            }
            if (caseId <= 0)
            {
                return false;
            }
            int result = 0;
            MyCon mycon = new MyCon(MyCon.dataBase.BRILETEC);
            try
            {
                MySqlCommand mySqlCommand = new MySqlCommand("sp_delete_invoice_details", mycon.getConnection);
                mySqlCommand.CommandType = System.Data.CommandType.StoredProcedure;
                mySqlCommand.Parameters.Add(new MySqlParameter("caseId", caseId));
                mySqlCommand.Parameters.Add(new MySqlParameter("userId", ClassGeneral.userId));
                mySqlCommand.Parameters.Add(new MySqlParameter("invoiceId", invoiceId));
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
        /// Applies the same checks and parameter mapping as insertInvoice and additionally requires
        /// a positive invoiceId. That id is sent last as invoiceDetailsId to pick the row to
        /// change.
        /// </summary>
        public bool updateInvoice(string quickBookRecon, int caseRefrenceNumber, DateTime invoiceDate, int invoiceAmt, int checkNumber, DateTime checkDate, string commissionReceived, int companyId, int caseId,int invoiceId)
        {
            if (invoiceId <= 0)
            {
                return false;
            }
            if (quickBookRecon == string.Empty)
            {
                return false;
            }
            if (commissionReceived == string.Empty)
            {
                return false;
            }
            if (caseRefrenceNumber <= 0)
            {
                return false;
            }
            if (invoiceDate == DateTime.MinValue)
            {
                return false;
            }
            if (invoiceAmt <= 0)
            {
                return false;
            }
            if (companyId <= 0)
            {
                return false;
            }

            if (caseId <= 0)
            {
                return false;
            }
            int result = 0;
            MyCon mycon = new MyCon(MyCon.dataBase.BRILETEC);
            try
            {

                MySqlCommand mySqlCommand = new MySqlCommand("sp_update_invoice_details", mycon.getConnection);
                mySqlCommand.CommandType = System.Data.CommandType.StoredProcedure;
                mySqlCommand.Parameters.Add(new MySqlParameter("quickBookRecon", quickBookRecon));
                mySqlCommand.Parameters.Add(new MySqlParameter("caseReferenceNo", caseRefrenceNumber));
                mySqlCommand.Parameters.Add(new MySqlParameter("caseId", caseId));
                mySqlCommand.Parameters.Add(new MySqlParameter("userId", ClassGeneral.userId));
                mySqlCommand.Parameters.Add(new MySqlParameter("invoiceDate", invoiceDate));
                mySqlCommand.Parameters.Add(new MySqlParameter("invoiceAmt", invoiceAmt));
                // Same rule as in insertInvoice: 0 is sent as a check number, and only a negative
                // value becomes a null value.
                if (checkNumber >= 0)
                {
                    mySqlCommand.Parameters.Add(new MySqlParameter("checkNumber", checkNumber));
                }
                else
                {
                    mySqlCommand.Parameters.Add(new MySqlParameter("checkNumber", null));

                }

                if (checkDate != DateTime.MinValue)
                {
                    mySqlCommand.Parameters.Add(new MySqlParameter("checkDate", checkDate));
                }
                else
                {
                    mySqlCommand.Parameters.Add(new MySqlParameter("checkDate", "0000-00-00"));
                }
                // "Yes" maps to Y; every other non-empty text, whatever its case, maps to N.
                if (commissionReceived == "Yes")
                {
                    mySqlCommand.Parameters.Add(new MySqlParameter("commissionReceived", "Y"));
                }
                else
                {
                    mySqlCommand.Parameters.Add(new MySqlParameter("commissionReceived", "N"));
                }
                mySqlCommand.Parameters.Add(new MySqlParameter("companyId", companyId));
                mySqlCommand.Parameters.Add(new MySqlParameter("invoiceDetailsId", invoiceId));
                // Any affected-row count other than 1, or an exception that leaves result at 0,
                // makes the update report false.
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
