/*
 * Holds process-wide helpers and session state for a Windows Forms client. Static fields carry the
 * signed-in user's id, name, group, roles and login history id, which any form can read once they
 * are set. The FTP user id and password are chosen on every read by whether the MYSQL app setting
 * equals "PROD_SERVER". The other methods are stateless text utilities: date checks and
 * reformatting built on DateTime.TryParse, an age count, a long branch that turns single-letter
 * type and frequency codes into a payment description, a URL pattern test, a text-box handler that
 * inserts slashes as a date is typed, and quote escaping for MySQL literals. addDateSlash relies
 * on isDate, and getDateString repeats isDate's eight-character rewrite.
 */
using System;
using System.Linq;
using System.Data;
using System.DirectoryServices;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using ComponentFactory.Krypton.Toolkit;
using System.Data.Odbc;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using MySql.Data.MySqlClient;
using System.Configuration;
using Starksoft.Net.Ftp;
using System.Data.SqlClient;


namespace GALVOMEX
{
    class ClassGeneral
    {
        /// <summary>
        /// An instance field, filled per object from the "MYSQL" app setting. The static FTP
        /// properties below read the same key on each call instead of using this field.
        /// </summary>
        public string serverType = ConfigurationManager.AppSettings.Get("MYSQL");
        /// <summary>
        /// Shared by every user of the class and created empty when the static fields initialize;
        /// nothing in this class adds columns or rows to it.
        /// </summary>
        public static DataTable CRDLookupTable = new DataTable();
        /// <summary>
        /// Set once, when the type's static fields are initialized, to the local clock time; no
        /// method here updates it afterwards.
        /// </summary>
        public static DateTime lastConnectTime = DateTime.Now;

    
        /// <summary>
        /// Read a single time during static initialization, so it keeps whatever the setting held
        /// at that moment for the rest of the process.
        /// </summary>
        public static string FTP_SERVER = ConfigurationManager.AppSettings.Get("FTP_SERVER");


        /// <summary>
        /// A public static field, not a constant, so any code can overwrite the value 1 at run
        /// time.
        /// </summary>
        public static int CRD_SOFTWARE_ID = 1;
        /// <summary>
        /// The setting is re-read on each get and compared exactly and case-sensitively with
        /// "PROD_SERVER". Any other value, including a missing key (null), selects the second
        /// branch. FTP_USERID uses the same test, so the two stay paired only while both checks are
        /// kept identical.
        /// </summary>
        public static string FTP_PASSWORD
        {
            get
            {
                if (ConfigurationManager.AppSettings.Get("MYSQL") == "PROD_SERVER")
                {
                    return "<PROD_FTP_PASSWORD>"; 
                }
                else
                {
                    return "<TEST_FTP_PASSWORD>";
                }
            }
        }

        /// <summary>
        /// Mirrors FTP_PASSWORD's branch on the "MYSQL" setting, so a production setting yields the
        /// production user id alongside the production password.
        /// </summary>
        public static string FTP_USERID
        {
            get
            {
                if (ConfigurationManager.AppSettings.Get("MYSQL") == "PROD_SERVER")
                {
                    return "prodftpuser"; 
                }
                else
                {
                    return "testftpuser";
                }
            }
        }
        /// <summary>
        /// UNSET is 0, the default value of the enum, so a role field that is never assigned reads
        /// as UNSET without explicit initialization.
        /// </summary>
        public enum userRoleType
        {
            UNSET = 0,
            EXECUTIVE = 1,
            ADMIN = 2,
            AGENT = 3
        }

        /// <summary>
        /// The unit role is kept apart from the user role; both start at UNSET, this one explicitly
        /// and userRole through the enum's default of 0.
        /// </summary>
        private static userRoleType unitRole = userRoleType.UNSET;
        /// <summary>
        /// Wraps the private userRole field declared further down, which stays UNSET until a caller
        /// assigns it.
        /// </summary>
        public static userRoleType UserRole
        {
            get { return ClassGeneral.userRole; }
            set { ClassGeneral.userRole = value; }
        }

        public static userRoleType UnitRole
        {
            get { return ClassGeneral.unitRole; }
            set { ClassGeneral.unitRole = value; }
        }
        /// <summary>
        /// These plain static fields default to 0 and null until assigned, so reading them before
        /// login yields those defaults.
        /// </summary>
        public static int userId;
        public static string userName;
        /// <summary>
        /// Initially 0, it can be 1,2,3.
        /// 1:Executive 2:admins 3:agents
        /// </summary>
        private static userRoleType userRole;
        public static int userGroupId;

        /// <summary>
        /// Backing store for loginHistoryId; it holds 0 until set.
        /// </summary>
        private static int loginHistoryIdValue;
        public static int loginHistoryId
        {
            get { return ClassGeneral.loginHistoryIdValue; }
            set { ClassGeneral.loginHistoryIdValue = value; }
        }

      

        /// <summary>
        /// Expects month/day/year separated by '/', taking part 0 as the month, part 1 as the day
        /// and part 2 as the year. Any exception means false: too few parts, non-numeric text, an
        /// impossible date or null input. For example, "2/30/2020" fails because February has no
        /// 30th, while "2/3/2020" passes. Parts after the third are ignored, so "1/2/2020/9"
        /// returns true.
        /// </summary>
        public static bool ValidateDate(string date)
        {

            try
            {
                string[] dt = date.Split('/');
                // The DateTime is built only so that its constructor can reject a year outside
                // 1–9999, a month outside 1–12 or a day past the month's end.
                DateTime t = new DateTime(Convert.ToInt32(dt[2]), Convert.ToInt32(dt[0]), Convert.ToInt32(dt[1]));

                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Subtracts the birth year from today's local year, then takes one off if this year's
        /// birthday has not arrived yet. Born in June of year Y and checked in May of Y+30 gives 30
        /// − 1 = 29; checked on the birthday itself, it gives 30. A 29 February birthday counts as
        /// reached from 1 March in non-leap years.
        /// </summary>
        public static int CalculateAge(DateTime birthDate)
        {
            DateTime n = DateTime.Today;
            int age = n.Year - birthDate.Year;
            // Day and month are compared, not the time of day. A birthDate later than today yields
            // a negative age.
            if (n.Month < birthDate.Month || (n.Month == birthDate.Month && n.Day < birthDate.Day))
                age--;

            return age;
        }


        /// <summary>
        /// Returns one sentence built from sBenType ("C", "L", "O", "J", "T", "G" or "A") and, for
        /// the first five, sMDType ("A" annual, or "M", "S", "Q", which the text renders as
        /// monthly, semi-annually and quarterly). Dates use the current culture's short date
        /// pattern. Any pairing that matches no branch, such as "C" with "X" or an unknown type
        /// letter, leaves sResult null.
        /// </summary>
        public static string CreateDescription(string sBenType, string sMDType, string amount, DateTime sBegDate, int sYear, int sMonth, DateTime sEndDate, double cola, string sConactName, DateTime contactDob,string assignmentFee)
        {
            string sResult = null;
            string samount = string.Empty;
            if (amount != string.Empty)
            {
                samount =  string.Format("{0:C}",Convert.ToDouble(amount.Replace("$",string.Empty).Replace(",",string.Empty)));
            }


            // The annual branch. sMonth is not consulted here, so only whole years appear in the
            // guarantee.
            if ((sBenType == "C" || sBenType == "L" || sBenType == "J" || sBenType == "O" || sBenType == "T") && sMDType == "A")
            {
                if (sBenType == "C")
                {
                    // samount is already a string, so the {0:C} specifier leaves it unchanged and
                    // the currency text formatted earlier is inserted as is.
                    sResult = "Period Certain Annuity: " + string.Format("{0:C}", samount);
                    sResult = sResult + " payable annually, guaranteed for " + sYear + " year(s)," ;
                    // The rate clause appears for any non-zero cola, negative values included.
                    // cola prints through double's default ToString, so 2.5 shows as "2.5%".
                    if (cola == 0)
                    {
                        sResult = sResult + " beginning on " + sBegDate.ToString("d") + " with the last guaranteed payment on " + sEndDate.ToString("d");
                    }
                    else
                    {
                        sResult = sResult + " beginning on " + sBegDate.ToString("d") + " increasing at a rate of " + cola + "% compounded annually,with the last guaranteed payment on " + sEndDate.ToString("d");
                    }
                }

                else if (sBenType == "L")
                {
                    sResult = "Life with Certain Annuity: " + string.Format("{0:C}", samount);
                    sResult = sResult + " for Life, payable annually guaranteed for " + sYear.ToString() + " year(s),";
                    if (cola == 0)
                    {
                        sResult = sResult + " beginning on " + sBegDate.ToString("d") + " with the last guaranteed payment on " + sEndDate.ToString("d");
                    }
                    else
                    {
                        sResult = sResult + " beginning on " + sBegDate.ToString("d") + " increasing at a rate of " + cola.ToString()   + "% compounded annually,with the last guaranteed payment on " + sEndDate.ToString("d");
                    }
                }
                else if (sBenType == "O")
                {
                    sResult = "Life Only Annuity: " + string.Format("{0:C}", samount);
                    sResult = sResult + " for Life, payable annually guaranteed for " + sYear.ToString() + " year(s)," ;
                    if (cola == 0)
                    {
                        sResult = sResult + " beginning on " + sBegDate.ToString("d") + " with the last guaranteed payment on " + sEndDate.ToString("d");
                    }
                    else
                    {
                        sResult = sResult + " beginning on " + sBegDate.ToString("d") + " increasing at a rate of " + cola.ToString()  + "% compounded annually,with the last guaranteed payment on " + sEndDate.ToString("d");
                    }
                }


                else if (sBenType == "J")
                {
                    sResult = "Joint Life Annuity: " + string.Format("{0:C}", samount);
                    sResult = sResult + " for Life, payable annually guaranteed for " + sYear.ToString() + " year(s),";
                    if (cola == 0)
                    {
                        sResult = sResult + " beginning on " + sBegDate.ToString("d") + " with the last guaranteed payment on " + sEndDate.ToString("d");
                    }
                    else
                    {
                        sResult = sResult + " beginning on " + sBegDate.ToString("d") + " increasing at a rate of " + cola.ToString() + "% compounded annually,with the last guaranteed payment on " + sEndDate.ToString("d");
                    }
                }

                else if (sBenType == "T")
                {
                    // A "T" description ends with "for a maximum of" sYear year(s) instead of a
                    // last payment date, so sEndDate is not shown in this wording.
                    sResult = "Temporary Life Annuity: " + string.Format("{0:C}", samount)  ;
                    sResult = sResult + " paid if living, payable annually ";
                    if (cola == 0)
                    {
                        sResult = sResult + " beginning on " + sBegDate.ToString("d") + " for a maximum of " + sYear.ToString() + " year(s)";
                    }
                    else
                    {
                        sResult = sResult + " beginning on " + sBegDate.ToString("d") + " increasing at a rate of " + cola.ToString() + "% compounded annually, for a maximum of " + sYear.ToString() + " year(s)";
                    }
                }

            }
            else if ((sBenType == "C" || sBenType == "L" || sBenType == "J" || sBenType == "O" || sBenType == "T") && (sMDType == "M" || sMDType == "S" || sMDType == "Q"))
            {
                if (sBenType == "C")
                {
                    if (sMDType == "M")
                    {
                        sResult = "Period Certain Annuity: " + string.Format("{0:C}", samount);
                        if (sMonth == 0)
                        {
                            sResult = sResult + " payable monthly, guaranteed for " + sYear + " year(s),";
                        }
                        else
                        {
                            sResult = sResult + " payable monthly, guaranteed for " + sYear + " year(s) and " + sMonth + " month(s),";
                        }
                        if (cola == 0)
                        {
                            sResult = sResult + " beginning on " + sBegDate.ToString("d") + " with the last guaranteed payment on " + sEndDate.ToString("d");
                        }
                        else
                        {
                            sResult = sResult + " beginning on " + sBegDate.ToString("d") + " increasing at a rate of " + cola.ToString() + "% compounded annually, with the last guaranteed payment on " + sEndDate.ToString("d");
                        }
                    }
                    else if (sMDType == "S")
                    {
                        sResult = "Period Certain Annuity: " + string.Format("{0:C}", samount);
                        if (sMonth == 0)
                        {
                            sResult = sResult + " payable semi-annually, guaranteed for " + sYear + " year(s) ,";
                        }
                        else
                        {
                            sResult = sResult + " payable semi-annually, guaranteed for " + sYear + " year(s) and " + sMonth + " month(s),";
                        }
                        if (cola == 0)
                        {
                            sResult = sResult + " beginning on " + sBegDate.ToString("d") + " with the last guaranteed payment on " + sEndDate.ToString("d");
                        }
                        else
                        {
                            sResult = sResult + " beginning on " + sBegDate.ToString("d") + " increasing at a rate of " + cola.ToString() + "% compounded annually, with the last guaranteed payment on " + sEndDate.ToString("d");
                        }
                    }
                    else if (sMDType == "Q")
                    {
                        sResult = "Period Certain Annuity: " + string.Format("{0:C}", samount); 
                        if (sMonth == 0)
                        {
                            sResult = sResult + " payable quarterly, guaranteed for " + sYear + " year(s),";
                        }
                        else
                        {
                            sResult = sResult + " payable quarterly, guaranteed for " + sYear + " year(s) and " + sMonth + " month(s),";
                        }
                        if (cola == 0)
                        {
                            sResult = sResult + " beginning on " + sBegDate.ToString("d") + " with the last guaranteed payment on " + sEndDate.ToString("d");
                        }
                        else
                        {
                            sResult = sResult + " beginning on " + sBegDate.ToString("d") + " increasing at a rate of " + cola.ToString() + "% compounded annually, with the last guaranteed payment on " + sEndDate.ToString("d");
                        }
                    }
                }
                else if (sBenType == "O")
                {
                    if (sMDType == "M")
                    {
                        sResult = "Life Only Annuity: " + string.Format("{0:C}", samount);
                        if (sMonth == 0)
                        {
                            sResult = sResult + " payable monthly, guaranteed for " + sYear + " year(s),";
                        }
                        else
                        {
                            sResult = sResult + " payable monthly, guaranteed for " + sYear + " year(s) and " + sMonth + " month(s),";
                        }
                        if (cola == 0)
                        {
                            sResult = sResult + " beginning on " + sBegDate.ToString("d") + " with the last guaranteed payment on " + sEndDate.ToString("d");
                        }
                        else
                        {
                            sResult = sResult + " beginning on " + sBegDate.ToString("d") + " increasing at a rate of " + cola.ToString() + "% compounded annually, with the last guaranteed payment on " + sEndDate.ToString("d");
                        }
                    }
                    else if (sMDType == "S")
                    {
                        sResult = "Life Only Annuity: " + string.Format("{0:C}", samount); 
                        if (sMonth == 0)
                        {
                            sResult = sResult + " payable semi-annually, guaranteed for " + sYear + " year(s) ,";
                        }
                        else
                        {
                            sResult = sResult + " payable semi-annually, guaranteed for " + sYear + " year(s) and " + sMonth + " month(s),";
                        }
                        if (cola == 0)
                        {
                            sResult = sResult + " beginning on " + sBegDate.ToString("d") + " with the last guaranteed payment on " + sEndDate.ToString("d");
                        }
                        else
                        {
                            sResult = sResult + " beginning on " + sBegDate.ToString("d") + " increasing at a rate of " + cola.ToString() + "% compounded annually, with the last guaranteed payment on " + sEndDate.ToString("d");
                        }
                    }
                    else if (sMDType == "Q")
                    {
                        sResult = "Life Only Annuity: " + string.Format("{0:C}", samount); 
                        if (sMonth == 0)
                        {
                            sResult = sResult + " payable quarterly, guaranteed for " + sYear + " year(s),";
                        }
                        else
                        {
                            sResult = sResult + " payable quarterly, guaranteed for " + sYear + " year(s) and " + sMonth + " month(s),";
                        }
                        if (cola == 0)
                        {
                            sResult = sResult + " beginning on " + sBegDate.ToString("d") + " with the last guaranteed payment on " + sEndDate.ToString("d");
                        }
                        else
                        {
                            sResult = sResult + " beginning on " + sBegDate.ToString("d") + " increasing at a rate of " + cola.ToString() + "% compounded annually, with the last guaranteed payment on " + sEndDate.ToString("d");
                        }
                    }
                }
                else if (sBenType == "J")
                {
                    if (sMDType == "M")
                    {
                        sResult = "Joint Life Annuity: " + string.Format("{0:C}", samount);
                        if (sMonth == 0)
                        {
                            sResult = sResult + " payable monthly, guaranteed for " + sYear + " year(s),";
                        }
                        else
                        {
                            sResult = sResult + " payable monthly, guaranteed for " + sYear + " year(s) and " + sMonth + " month(s),";
                        }
                        if (cola == 0)
                        {
                            sResult = sResult + " beginning on " + sBegDate.ToString("d") + " with the last guaranteed payment on " + sEndDate.ToString("d");
                        }
                        else
                        {
                            sResult = sResult + " beginning on " + sBegDate.ToString("d") + " increasing at a rate of " + cola + "% compounded annually, with the last guaranteed payment on " + sEndDate.ToString("d");
                        }
                    }
                    else if (sMDType == "S")
                    {
                        sResult = "Joint Life Annuity: " + string.Format("{0:C}", samount); 
                        if (sMonth == 0)
                        {
                            sResult = sResult + " payable semi-annually, guaranteed for " + sYear + " year(s) ,";
                        }
                        else
                        {
                            sResult = sResult + " payable semi-annually, guaranteed for " + sYear + " year(s) and " + sMonth + " month(s),";
                        }
                        if (cola == 0)
                        {
                            sResult = sResult + " beginning on " + sBegDate.ToString("d") + " with the last guaranteed payment on " + sEndDate.ToString("d");
                        }
                        else
                        {
                            sResult = sResult + " beginning on " + sBegDate.ToString("d") + " increasing at a rate of " + cola.ToString() + "% compounded annually, with the last guaranteed payment on " + sEndDate.ToString("d");
                        }
                    }
                    else if (sMDType == "Q")
                    {
                        sResult = "Joint Life Annuity: " + string.Format("{0:C}", samount); 
                        if (sMonth == 0)
                        {
                            sResult = sResult + " payable quarterly, guaranteed for " + sYear + " year(s),";
                        }
                        else
                        {
                            sResult = sResult + " payable quarterly, guaranteed for " + sYear + " year(s) and " + sMonth + " month(s),";
                        }
                        if (cola == 0)
                        {
                            sResult = sResult + " beginning on " + sBegDate.ToString("d") + " with the last guaranteed payment on " + sEndDate.ToString("d");
                        }
                        else
                        {
                            sResult = sResult + " beginning on " + sBegDate.ToString("d") + " increasing at a rate of " + cola.ToString() + "% compounded annually, with the last guaranteed payment on " + sEndDate.ToString("d");
                        }
                    }
                }
              
                else if (sBenType == "L")
                {
                    if (sMDType == "M")
                    {
                        sResult = "Life with Certain Annuity: " + string.Format("{0:C}", samount);
                        // "L" inserts " for life" before the frequency, unlike "C", "O" and "J" in
                        // this branch.
                        sResult = sResult + " for life";
                        if (sMonth == 0)
                        {
                            sResult = sResult + " payable monthly, guaranteed for " + sYear + " year(s),";
                        }
                        else
                        {
                            sResult = sResult + " payable monthly, guaranteed for " + sYear  + " year(s) and " + sMonth + " month(s),";
                        }
                        if (cola == 0)
                        {
                            sResult = sResult + " beginning on " + sBegDate.ToString("d") + " with the last guaranteed payment on " + sEndDate.ToString("d");
                        }
                        else
                        {
                            sResult = sResult + " beginning on " + sBegDate.ToString("d") + " increasing at a rate of " + cola.ToString() + "% compounded annually, with the last guaranteed payment on " + sEndDate.ToString("d");
                        }
                    }
                    else if (sMDType == "S")
                    {
                        sResult = "Life with Certain Annuity: " + string.Format("{0:C}", samount);
                        sResult = sResult + " for life";
                        if (sMonth == 0)
                        {
                            sResult = sResult + " payable semi-annually, guaranteed for " + sYear + " year(s),";
                        }
                        else
                        {
                            sResult = sResult + " payable semi-annually, guaranteed for " + sYear + " year(s) and " + sMonth + " month(s),";
                        }
                        if (cola == 0)
                        {
                            sResult = sResult + " beginning on " + sBegDate.ToString("d") + " with the last guaranteed payment on " + sEndDate.ToString("d");
                        }
                        else
                        {
                            sResult = sResult + " beginning on " + sBegDate.ToString("d") + " increasing at a rate of " + cola.ToString() + "% compounded annually, with the last guaranteed payment on " + sEndDate.ToString("d");
                        }
                    }
                    else if (sMDType == "Q")
                    {
                        sResult = "Life with Certain Annuity: " + string.Format("{0:C}", samount);
                        sResult = sResult + " for life";
                        if (sMonth == 0)
                        {
                            sResult = sResult + " payable quarterly, guaranteed for " + sYear + " year(s),";
                        }
                        else
                        {
                            sResult = sResult + " payable quarterly, guaranteed for " + sYear + " year(s) and " + sMonth + " month(s),";
                        }
                        if (cola == 0)
                        {
                            sResult = sResult + " beginning on " + sBegDate.ToString("d") + " with the last guaranteed payment on " + sEndDate.ToString("d");
                        }
                        else
                        {
                            sResult = sResult + " beginning on " + sBegDate.ToString("d") + " increasing at a rate of " + cola.ToString() + "% compounded annually, with the last guaranteed payment on " + sEndDate.ToString("d");
                        }
                    }
                }
                else if (sBenType == "T")
                {
                    if (sMDType == "M")
                    {
                        sResult = "Temporary Life Annuity: " + string.Format("{0:C}", samount);
                        // For "T", only monthly uses the word "payable"; semi-annual and quarterly
                        // write the frequency alone. A non-zero sMonth appends ", N month(s)"
                        // after the maximum years instead of the "and" form used by the other
                        // types.
                        sResult = sResult + " paid if living, ";
                        if (sMonth == 0)
                        {
                            sResult = sResult + " payable monthly,";
                            if (cola == 0)
                            {
                                sResult = sResult + " beginning on " + sBegDate.ToString("d") + " for a maximum of " + sYear.ToString() + " year(s)";
                            }
                            else
                            {
                                sResult = sResult + " beginning on " + sBegDate.ToString("d") + "  increasing at a rate of " + cola.ToString() + "% compounded annually, for a maximum of " + sYear + " year(s)";
                            }
                        }
                        else
                        {
                            sResult = sResult + " payable monthly,";
                            if (cola == 0)
                            {
                                sResult = sResult + " beginning on " + sBegDate.ToString("d") + " for a maximum of " + sYear.ToString() + " year(s), " + sMonth + " month(s)";
                            }
                            else
                            {
                                sResult = sResult + " beginning on " + sBegDate.ToString("d") + "  increasing at a rate of " + cola.ToString() + "% compounded annually, for a maximum of " + sYear + " year(s), " + sMonth + " month(s)";
                            }
                        }
                    }
                    else if (sMDType == "S")
                    {
                        sResult = "Temporary Life Annuity: " + string.Format("{0:C}", samount);
                        sResult = sResult + " paid if living, ";
                        if (sMonth == 0)
                        {
                            sResult = sResult + " semi-annually,";
                            if (cola == 0)
                            {
                                sResult = sResult + " beginning on " + sBegDate.ToString("d") + " for a maximum of " + sYear.ToString() + " year(s)";
                            }
                            else
                            {
                                sResult = sResult + " beginning on " + sBegDate.ToString("d") + "  increasing at a rate of " + cola.ToString() + "% compounded annually, for a maximum of " + sYear + " year(s)";
                            }
                        }
                        else
                        {
                            sResult = sResult + " semi-annually,";
                            if (cola == 0)
                            {
                                sResult = sResult + " beginning on " + sBegDate.ToString("d") + " for a maximum of " + sYear.ToString() + " year(s), " + sMonth + " month(s)";
                            }
                            else
                            {
                                sResult = sResult + " beginning on " + sBegDate.ToString("d") + "  increasing at a rate of " + cola.ToString() + "% compounded annually, for a maximum of " + sYear + " year(s), " + sMonth + " month(s)";
                            }
                        }
                    }
                    else if (sMDType == "Q")
                    {
                        sResult = "Temporary Life Annuity: " + string.Format("{0:C}", samount); 
                        sResult = sResult + " paid if living, ";
                        if (sMonth == 0)
                        {
                            sResult = sResult + " quarterly,";
                            if (cola == 0)
                            {
                                sResult = sResult + " beginning on " + sBegDate.ToString("d") + " for a maximum of " + sYear.ToString() + " year(s)";
                            }
                            else
                            {
                                sResult = sResult + " beginning on " + sBegDate.ToString("d") + "  increasing at a rate of " + cola.ToString() + "% compounded annually, for a maximum of " + sYear + " year(s)";
                            }
                        }
                        else
                        {
                            sResult = sResult + " quarterly,";
                            if (cola == 0)
                            {
                                sResult = sResult + " beginning on " + sBegDate.ToString("d") + " for a maximum of " + sYear.ToString() + " year(s), " + sMonth + " month(s)";
                            }
                            else
                            {
                                sResult = sResult + " beginning on " + sBegDate.ToString("d") + "  increasing at a rate of " + cola.ToString() + "% compounded annually, for a maximum of " + sYear + " year(s), " + sMonth + " month(s)";
                            }
                        }
                    }
                }
                else if (sBenType == "A")
                {
                    sResult = "Assignment Fee";

                }
            }
            else if (sBenType == "G")
            {
                // contactDob is a DateTime, so its ToString always produces text, and execution
                // continues into the birthday comparison.
                if (!string.IsNullOrEmpty(contactDob.ToString()))
                {
                    DateTime contactDateofBirth = contactDob;
                    DateTime begDate = Convert.ToDateTime(sBegDate);
                    // When the start date falls on the contact's birthday by month and day, the
                    // text states the age as the plain year difference. A birthday on the 14th of
                    // March with a start on the 14th of March, 65 years later, reads "at the age
                    // 65"; otherwise the start date is printed.
                    if ((contactDateofBirth.Month == begDate.Month) & (contactDateofBirth.Day == begDate.Day))
                    {
                        sResult = "Guaranteed Lump Sum: "
                            + string.Format("{0:C}", samount)
                            + " Paid as a Lump Sum at the age "
                            + (begDate.Year - contactDateofBirth.Year);
                    }
                    else
                    {
                        sResult = "Guaranteed Lump Sum: " + string.Format("{0:C}", samount) + " Paid as a Lump Sum on " + sBegDate.ToString("d") + " Guaranteed";
                    }
                }
                else
                {
                    sResult = "Guaranteed Lump Sum: " + string.Format("{0:C}", samount)   + " Paid as a Lump Sum on " + sBegDate.ToString("d") + " Guaranteed" ;
                }
            }
            else if (sBenType == "A")
            {
                // The fee goes through the same "$" and "," stripping and currency formatting as
                // the amount. amount is still parsed first, so a bad amount throws even for "A",
                // and a null assignmentFee throws at Replace.
                sResult = "Assignment Fee: " + string.Format("{0:C}", Convert.ToDouble(assignmentFee.Replace("$", string.Empty).Replace(",", string.Empty)));
            }


            // Callers receive null for any unmatched code combination and must handle it before
            // using the text.
            return sResult;
        }








        /// <summary>
        /// Accepts anything DateTime.TryParse reads in the current culture. Failing that, it
        /// accepts an eight-character "MMddyyyy" string, which is rewritten to "MM-dd-yyyy" and
        /// parsed again. Null returns false at once, and strings that are neither 8 nor 10
        /// characters long are rejected after the first parse fails.
        /// </summary>
        public static bool isDate(string date)
        {
            DateTime value;
            // Constant true, so reaching the final return always means success.
            const bool result = true;

            if (date == null)
            {
                return false;
            }

            // TryParse leaves value at DateTime.MinValue on failure, so MinValue stands for "not
            // parsed". An input that really means 1/1/0001 is therefore treated as a failure:
            // "1/1/0001" has length 8, is rewritten to "1/-1/-0001", fails and returns false.
            DateTime.TryParse(date, out value );

            if (value != DateTime.MinValue)
            {
                return true;
            }

            // check the length
            if (date.Length != 8 && date.Length != 10)
            {
                return false;
            }

            // a 10-character date must contain a "/"
            if ((date.IndexOf("/") < 0)  && (date.Length == 10))
            {
                return false;
            }

            // Only eight-character inputs are rewritten; a ten-character input that contains "/"
            // is parsed again exactly as it was.
            if (date.Length == 8)
            {
                date = date.Substring(0, 2) + "-" + date.Substring(2, 2) + "-" + date.Substring(4, 4);
            }

            DateTime.TryParse(date, out value);

            if (value == DateTime.MinValue)
            {
                return false;
            }



            return result;
        }

        /// <summary>
        /// Builds year-month-day joined by "-". The day is padded to two digits but the month is
        /// not, so month 3 and day 7 give "YYYY-3-07"; a year below 1000 prints with fewer than
        /// four digits. The time of day is dropped.
        /// </summary>
        public static string getMysqlDate(DateTime date)
        {
           
            string sDate = string.Empty ;
            string sDay = string.Empty ;
            if (date.Day < 10)
            {
                sDay = "0" + date.Day.ToString();
            }
            else
            {
                sDay = date.Day.ToString();
            }
            sDate = date.Year.ToString()+"-"+ date.Month.ToString()+"-"+sDay;

            return sDate;
        }

        /// <summary>
        /// Normalizes to "MM/dd/yyyy" using the same parse-then-rewrite steps as isDate. When
        /// nothing parses, value stays MinValue and the result is "01/01/0001" instead of an error.
        /// A null cellValue fails TryParse and then throws at Length. The "/" in the format is the
        /// current culture's date separator, so other cultures may print a different character.
        /// </summary>
        public static string getDateString(string cellValue)
        {
           
            string dateString = cellValue;
            DateTime value;
            DateTime.TryParse(cellValue, out value);

            if (value != DateTime.MinValue)
            {
                DateTime.TryParse(cellValue, out value);
                return value.ToString("MM/dd/yyyy");
            }

            if (dateString.Length == 8)
            {
                dateString = dateString.Substring(0, 2) + "-" + dateString.Substring(2, 2) + "-" + dateString.Substring(4, 4);
            }

            DateTime.TryParse(dateString, out value);

            return value.ToString("MM/dd/yyyy");
        }

        /// <summary>
        /// Returns false for the empty string. A null urlString is not equal to string.Empty, so it
        /// reaches IsMatch, which throws ArgumentNullException for null input.
        /// </summary>
        public static bool isValidURL(string urlString)
        {
            if (urlString == string.Empty)
            {
                return false;
            }
            // Accepts only http, https or ftp, a host ending in a 2 or 3 letter top-level part, an
            // optional port, and a path that does not end in ".", ",", a parenthesis or
            // whitespace. Longer top-level parts such as ".info" fail. The "&amp;" sequence inside
            // the class adds the characters &, a, m, p and ; rather than standing for one
            // ampersand.
            string RegExPattern = @"^(http|https|ftp)\://[a-zA-Z0-9\-\.]+\.[a-zA-Z]{2,3}(:[a-zA-Z0-9]*)?/?([a-zA-Z0-9\-\._\?\,\'/\\\+&amp;%\$#\=~])*[^\.\,\)\(\s]$";
             // A new compiled Regex is built on every call; nothing is cached between calls, so
             // each call pays the compile cost.
             Regex reURL = new Regex(RegExPattern, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            
           
            return reURL.IsMatch(urlString);
        }



        /// <summary>
        /// Meant as an event handler on a KryptonTextBox; any other sender throws
        /// InvalidCastException at the cast. Once two characters are typed, a slash is added if
        /// they form a valid month when completed as "xx/02/2011". For example, "12" becomes "12/",
        /// while "13" gets no slash in a month-first culture. The check follows the current
        /// culture's parsing, so day-first cultures accept "13".
        /// </summary>
        public static void addDateSlash(object sender, EventArgs e)
        {
            KryptonTextBox s = (KryptonTextBox)sender;
            if ((s.Text.Length == 2) && ClassGeneral.isDate(s.Text + "/02/2011"))
            {

                // If this handler is wired to a change event, setting Text raises it again, but
                // the new length of 3 or 6 matches neither test, so the recursion stops there.
                s.Text = s.Text + "/";
                // Setting Text moves the caret to the start of a WinForms text box, so the caret
                // is put back at the end to let typing continue after the slash.
                s.Select(s.TextLength, 0);
            }
            else if ((s.Text.Length == 5) && ClassGeneral.isDate(s.Text + "/2011"))
            {
                s.Text = s.Text + "/";
                s.Select(s.TextLength, 0);
            }

        }

        /// <summary>
        /// Backslashes and single quotes are escaped, with a backslash, for building MySQL string
        /// literals. Null input throws at Length.
        /// </summary>
        public static string addSlashes(string str)
        {
            // Escape backslashes, then single quotes, if any
            if (str.Length > 0)
            {
                // Backslashes must be doubled before quotes are escaped; otherwise the backslash
                // added in front of each quote would be doubled too. "a'b\c" first becomes
                // "a'b\\c" and then "a\'b\\c"; in the reverse order it would become "a\\'b\\c",
                // and the quote would no longer be escaped.
                str = (str.Replace(@"\", @"\\").Replace(@"'", @"\'"));
                
            }
            // An empty string is returned unchanged.
            return str;
        }
    }
}
