/*
 * Wraps MySQL stored procedures for annuity records and the life-company list. Each method creates
 * its own MyCon for the BRILETEC database and builds a stored-procedure command on its connection.
 * It then either fills a DataTable or runs ExecuteNonQuery, and calls closeConnection on both the
 * success path and the error path. Exceptions raised inside a try block are shown in a message box
 * instead of being rethrown. Reads hand back whatever table they have, and writes report a bool.
 * Insert, update and delete also send ClassGeneral.userId with the record keys.
 */
using System;
using MySql.Data.MySqlClient;
using System.Data;
using System.Windows.Forms;

namespace GALVOMEX.Data
{
    /// <summary>
    /// Holds no fields, so every call is independent and needs no earlier setup call.
    /// </summary>
    class Annuity
    {

        /// <summary>
        /// Appends one extra row after the fill, with company_name empty and company_id "-1", so a
        /// list bound to the result gets a blank entry. This needs the procedure result to contain
        /// columns with exactly those names. If it does not, the row indexer throws, the extra row
        /// is never added, and the catch returns the table as filled.
        /// </summary>
        public DataTable getLifeCompanyList()
        {
            DataTable dt = new DataTable();
            MyCon conn = new MyCon(MyCon.dataBase.BRILETEC);
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_get_life_company_list", conn.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                MySqlDataAdapter da = new MySqlDataAdapter(cmd);
                da.Fill(dt);
                DataRow row = dt.NewRow();
                row["company_name"] = "";
                row["company_id"] = "-1";
                dt.Rows.Add(row);
                conn.closeConnection();
            }
            catch (Exception x)
            {
                MessageBox.Show("Error! " + x.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                conn.closeConnection();
            }
            // The caller always gets a DataTable, never null. A failed read therefore looks like
            // an empty or partial result, apart from the message box.
            return dt;
        }

        /// <summary>
        /// Sends caseId unchecked, so 0 or negative ids go to the procedure unchanged. On error it
        /// returns the table as filled so far.
        /// </summary>
        public DataTable getAnnuityListByCaseId(int caseId)
        {
            DataTable dt = new DataTable();
            MyCon conn = new MyCon(MyCon.dataBase.BRILETEC);
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_get_annuity_list_by_case_id", conn.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new MySqlParameter("caseId", caseId));
                MySqlDataAdapter da = new MySqlDataAdapter(cmd);
                da.Fill(dt);
                conn.closeConnection();
            }
            catch (Exception x)
            {
                MessageBox.Show("Error! " + x.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                conn.closeConnection();
            }
            return dt;
        }

        /// <summary>
        /// The contactId argument is sent under the parameter name claimantId. The procedure name
        /// string must match the stored procedure's name in the database exactly.
        /// </summary>
        public DataTable getAnnuityListByClaimantId(int caseId, int contactId)
        {
            DataTable dt = new DataTable();
            MyCon conn = new MyCon(MyCon.dataBase.BRILETEC);
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_get_annyity_list_by_claimant_id", conn.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new MySqlParameter("caseId", caseId));
                cmd.Parameters.Add(new MySqlParameter("claimantId", contactId));
                MySqlDataAdapter da = new MySqlDataAdapter(cmd);
                da.Fill(dt);
                conn.closeConnection();
            }
            catch (Exception x)
            {
                MessageBox.Show("Error! " + x.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                conn.closeConnection();
            }
            return dt;
        }

        /// <summary>
        /// Returns true only when ExecuteNonQuery returns exactly 1. Parameters are bound by name,
        /// so each name must match a parameter of sp_insert_annuity. A jointAnnuitantId of 0 or
        /// less and DateTime.MinValue pay dates mark missing values and are replaced before
        /// sending. fundingDate and lockInDate get no such check and are sent as given, MinValue
        /// included.
        /// </summary>
        public bool insertAnnuity(int caseId,int contactId,int jointAnnuitantId,int companyId,string annuityType,DateTime firstPayDate,DateTime endPayDate,
                                    string paymentMode,int payYears,int payMonths,double incPercent,double premiumAmount,double benefitAmount,
                                    double guaranteedAmount,double expectedAmount,string description, DateTime fundingDate, DateTime lockInDate)
        {
            MyCon conn = new MyCon(MyCon.dataBase.BRILETEC);
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_insert_annuity",conn.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new MySqlParameter("caseId", caseId));
                cmd.Parameters.Add(new MySqlParameter("userId", ClassGeneral.userId));
                cmd.Parameters.Add(new MySqlParameter("contactId", contactId));

                // An id of 0 or less means no joint annuitant. In that case a default-constructed
                // MySqlDbType value is passed in place of the id.
                if (jointAnnuitantId > 0)
                {
                    cmd.Parameters.Add(new MySqlParameter("jointAnnuitant", jointAnnuitantId));
                }
                else
                {
                    cmd.Parameters.Add(new MySqlParameter("jointAnnuitant", new MySqlDbType()));
                }

                cmd.Parameters.Add(new MySqlParameter("companyId", companyId));
                cmd.Parameters.Add(new MySqlParameter("annuityType", annuityType));

                // DateTime.MinValue marks a missing first pay date, which is sent as a null
                // parameter value.
                if (firstPayDate != DateTime.MinValue)
                {
                    cmd.Parameters.Add(new MySqlParameter("firstPayDate", firstPayDate));
                }
                else
                {
                    cmd.Parameters.Add(new MySqlParameter("firstPayDate", null ));
                }

                // A missing end date is sent as the zero-date string "0000-00-00" rather than
                // null.
                if (endPayDate != DateTime.MinValue)
                {
                    cmd.Parameters.Add(new MySqlParameter("endPayDate", endPayDate));
                }
                else
                {
                    cmd.Parameters.Add(new MySqlParameter("endPayDate", "0000-00-00"));
                }

                cmd.Parameters.Add(new MySqlParameter("paymentMode", paymentMode));
                cmd.Parameters.Add(new MySqlParameter("payYears", payYears));
                cmd.Parameters.Add(new MySqlParameter("payMonths", payMonths));
                cmd.Parameters.Add(new MySqlParameter("incrPercent", incPercent));
                cmd.Parameters.Add(new MySqlParameter("premiumAmt", premiumAmount));
                cmd.Parameters.Add(new MySqlParameter("benefitAmt", benefitAmount));
                cmd.Parameters.Add(new MySqlParameter("guaranteedAmt", guaranteedAmount));
                cmd.Parameters.Add(new MySqlParameter("expectedAmt", expectedAmount));
                cmd.Parameters.Add(new MySqlParameter("description", description));
                cmd.Parameters.Add(new MySqlParameter("fundingDate", fundingDate));
                cmd.Parameters.Add(new MySqlParameter("lockInDate", lockInDate));

                // c holds the affected-row count reported for the whole procedure call.
                int c = cmd.ExecuteNonQuery();

                conn.closeConnection();

                return (c == 1);
            }
            catch (Exception x)
            {
                // This catch covers failures in closeConnection too. If the insert ran and the
                // close then threw, the method still returns false.
                MessageBox.Show("Error! " + x.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                conn.closeConnection();
                return false;
            }
        }

        /// <summary>
        /// Follows the same flow as insertAnnuity, but the row is identified by annuitantSno and
        /// annuityDetailsId. Several parameter names differ from the insert: jointAnnuitantId,
        /// lastPayDate, years, months, premiumAmount, benDescription and others. They must match
        /// sp_update_annuity, not sp_insert_annuity. No id is validated here.
        /// </summary>
        public bool updateAnnuity(int caseId, int contactId, int jointAnnuitantId, int companyId, string annuityType, DateTime firstPayDate, DateTime endPayDate,
                                    string paymentMode, int payYears, int payMonths, double incPercent, double premiumAmount, double benefitAmount,
                                    double guaranteedAmount, double expectedAmount, string description, DateTime fundingDate, DateTime lockInDate,
                                    int annuitantSno,int annuityDetailsId)
        {
            MyCon conn = new MyCon(MyCon.dataBase.BRILETEC);
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_update_annuity", conn.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new MySqlParameter("caseId", caseId));
                cmd.Parameters.Add(new MySqlParameter("userId", ClassGeneral.userId));
                cmd.Parameters.Add(new MySqlParameter("contactId", contactId));

                if (jointAnnuitantId > 0)
                {
                    cmd.Parameters.Add(new MySqlParameter("jointAnnuitantId", jointAnnuitantId));
                }
                else
                {
                    cmd.Parameters.Add(new MySqlParameter("jointAnnuitantId", new MySqlDbType()));
                }

                cmd.Parameters.Add(new MySqlParameter("companyId", companyId));
                cmd.Parameters.Add(new MySqlParameter("annuityType", annuityType));
                
                // Unlike the insert, a missing first pay date is sent here as "0000-00-00", the
                // same form as the missing last pay date below.
                if (firstPayDate != DateTime.MinValue)
                {
                    cmd.Parameters.Add(new MySqlParameter("firstPayDate", firstPayDate));
                }
                else
                {
                    cmd.Parameters.Add(new MySqlParameter("firstPayDate", "0000-00-00"));
                }

                if (endPayDate != DateTime.MinValue)
                {
                    cmd.Parameters.Add(new MySqlParameter("lastPayDate", endPayDate));
                }
                else
                {
                    cmd.Parameters.Add(new MySqlParameter("lastPayDate", "0000-00-00"));
                }

                cmd.Parameters.Add(new MySqlParameter("paymentMode", paymentMode));
                cmd.Parameters.Add(new MySqlParameter("years", payYears));
                cmd.Parameters.Add(new MySqlParameter("months", payMonths));
                cmd.Parameters.Add(new MySqlParameter("incrPercent", incPercent));
                cmd.Parameters.Add(new MySqlParameter("premiumAmount", premiumAmount));
                cmd.Parameters.Add(new MySqlParameter("benefitAmount", benefitAmount));
                cmd.Parameters.Add(new MySqlParameter("guaranteedAmount", guaranteedAmount));
                cmd.Parameters.Add(new MySqlParameter("expectedAmount", expectedAmount));
                cmd.Parameters.Add(new MySqlParameter("benDescription", description));
                cmd.Parameters.Add(new MySqlParameter("fundingDate", fundingDate));
                cmd.Parameters.Add(new MySqlParameter("lockInDate", lockInDate));
                cmd.Parameters.Add(new MySqlParameter("annuitantSno", annuitantSno));
                cmd.Parameters.Add(new MySqlParameter("annuityDetailsId", annuityDetailsId));
                int c = cmd.ExecuteNonQuery();

                conn.closeConnection();

                return (c == 1);
            }
            catch (Exception x)
            {
                MessageBox.Show("Error! " + x.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                conn.closeConnection();
                return false;
            }
        }

        /// <summary>
        /// Rejects a caseId of 0 or less without touching the database. After a successful call it
        /// returns true whatever count ExecuteNonQuery returned, including 0.
        /// </summary>
        public bool updateCaseFinancialCompany(int caseId)
        {
            if (caseId <= 0) return false;
            int countData= 0;
            MyCon conn = new MyCon(MyCon.dataBase.BRILETEC);
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_update_case_financial_company", conn.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new MySqlParameter("userId", ClassGeneral.userId));
                cmd.Parameters.Add(new MySqlParameter("caseId", caseId));
                countData = cmd.ExecuteNonQuery();
                conn.closeConnection();
                return true;
            }
            catch (Exception x)
            {
                MessageBox.Show("Error! " + x.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                conn.closeConnection();
                // countData is 1 here only if the procedure reported one row and a later step,
                // such as closeConnection, then threw. Otherwise it stays 0 and this returns
                // false.
                return (countData == 1);
            }
        }

        /// <summary>
        /// Checks the five ids in order and returns false at the first one that is 0 or less. For
        /// example, annuityHeaderId 5 with annuitantSno 0 stops at the second check. companyCount
        /// is not checked, so 0 or negative counts reach the procedure.
        /// </summary>
        public bool deleteAnnuity(int annuityHeaderId, int annuitantSno, int annuityDetailsId, int caseId, int companyId, int companyCount)
        {
            if (annuityHeaderId <= 0)
            {
                return false;
            }
            else if (annuitantSno <= 0)
            {
                return false;
            }
            else if (annuityDetailsId <= 0)
            {
                return false;
            }
            else if (caseId <= 0)
            {
                return false;
            }
            else if (companyId <= 0)
            {
                return false;
            }
            int countData =0;
            MyCon conn = new MyCon(MyCon.dataBase.BRILETEC);
            try
            {
                MySqlCommand cmd = new MySqlCommand("sp_delete_annuity", conn.getConnection);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new MySqlParameter("userId", ClassGeneral.userId));
                cmd.Parameters.Add(new MySqlParameter("annuityHeaderId", annuityHeaderId));
                cmd.Parameters.Add(new MySqlParameter("annuitantSno", annuitantSno));
                cmd.Parameters.Add(new MySqlParameter("annuityDetailsId", annuityDetailsId));
                cmd.Parameters.Add(new MySqlParameter("caseId", caseId));
                cmd.Parameters.Add(new MySqlParameter("companyId", companyId));
                cmd.Parameters.Add(new MySqlParameter("companyCount", companyCount));
                countData = cmd.ExecuteNonQuery();
                conn.closeConnection();
                // Returns true only for exactly one reported affected row. The catch uses the same
                // expression, which can be true only if ExecuteNonQuery had already returned 1
                // before the failure.
                return (countData== 1);
            }
            catch (Exception x)
            {
                MessageBox.Show("Error! " + x.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                conn.closeConnection();
                return (countData== 1);
            }
        }




     }
}
