/*
 * Builds and hands out MySQL connections for four databases, picking host, account and schema from
 * the MYSQL app setting: "SERVER", "PROD_SERVER", or any other value, including a missing key. The
 * constructor only fills in connection strings on four static connections that the whole process
 * shares. getConnection later opens the matching one on demand and reuses it across all instances.
 * getNewConnection instead builds, opens and returns a private connection that the instance keeps
 * so closeConnection can close it. getConnection stamps ClassGeneral.lastConnectTime, and
 * handleIdelConnection reads it to decide when to touch the CRD and UAD connections again.
 */
using System;
using MySql.Data.MySqlClient;
using System.Configuration;
using System.Data;

namespace GALVOMEX.Data
{
    class MyCon
    {
        private string conStr;
        /// <summary>
        /// Holds the MYSQL app setting read by the constructor. getNewConnection branches on it
        /// again, so changing it after construction affects only private connections built later.
        /// </summary>
        public string mysqlServer;
        /// <summary>
        /// These are static, so every MyCon instance shares one connection per database. Its
        /// connection string is set by the first constructor call for that database and is kept
        /// after that.
        /// </summary>
        public static MySqlConnection crdCon = new MySqlConnection();
        public static MySqlConnection uadCon = new MySqlConnection();
        public static MySqlConnection dmsCon = new MySqlConnection();
        public static MySqlConnection qtCon = new MySqlConnection();

        public enum dataBase
        {
            /// <summary>
            /// BRILETEC and MITEREN below reuse the values of CRD and UAD. Every switch on dbVal
            /// therefore treats BRILETEC exactly as CRD and MITEREN exactly as UAD.
            /// </summary>
            CRD,
            UAD,
            DMS,
            QT,
            // Older names of the CRD and UAD databases, still used by some callers.
            BRILETEC = CRD,
            MITEREN = UAD
        }

        /// <summary>
        /// Holds the private connection built by getNewConnection. It is null until then and is
        /// replaced on each call, so closeConnection reaches only the most recent one.
        /// </summary>
        private MySqlConnection con = null;

        /// <summary>
        /// Holds the database chosen at construction; getConnection and getNewConnection both
        /// branch on it.
        /// </summary>
        private dataBase dbVal;
        /// <summary>
        /// Never opens anything. It only fills in the connection string of the shared connection
        /// for db while that string is still empty. So the first instance built for a database
        /// fixes its host, account and schema for the rest of the process, even if the MYSQL
        /// setting changes later.
        /// </summary>
        public MyCon(dataBase db)
        {

            mysqlServer = ConfigurationManager.AppSettings.Get("MYSQL");
            dbVal = db;
            // This is an exact, case-sensitive match. A missing MYSQL key gives null and falls
            // through to the last branch.
            if (mysqlServer == "SERVER")
            {
                if (db == dataBase.QT)
                {
                    if (qtCon.ConnectionString == string.Empty)
                    {
                        string qt_db = ConfigurationManager.AppSettings.Get("QT_DB");
                        // The schema comes from the QT_DB app setting. If that key is missing, the
                        // null concatenates as nothing and the string names no database.
                        qtCon.ConnectionString = "server=db.example;User Id=crd_user;password=<password>;database=" + qt_db + ";Allow Zero Datetime=true;Command Timeout=320;;";
                    }
                }
                else
                {
                    switch (db)
                    {
                        case dataBase.CRD:
                            if (crdCon.ConnectionString == string.Empty)
                            {
                                crdCon.ConnectionString = "server=db.example;User Id=crd_user;password=<password>;database=crd_crdcom;Allow Zero Datetime=true;Command Timeout=320;;";
                            }

                            break;
                        case dataBase.DMS:
                            if (dmsCon.ConnectionString == string.Empty)
                            {
                                dmsCon.ConnectionString = "server=db.example;User Id=crd_user;password=<password>;database=crd_dms;Allow Zero Datetime=true;Command Timeout=320;;";
                            }
                            break;
                        case dataBase.UAD:
                            if (uadCon.ConnectionString == string.Empty)
                            {
                                uadCon.ConnectionString = "server=db.example;User Id=crd_user;password=<password>;database=crd_uaddata;Allow Zero Datetime=true;Command Timeout=320;;";
                            }
                            break;
                        // Reached only by values outside the four named members, such as a cast
                        // integer. It falls back to the shared CRD connection.
                        default:
                            if (crdCon.ConnectionString == string.Empty)
                            {
                                crdCon.ConnectionString = "server=db.example;User Id=crd_user;password=<password>;database=crd_crdcom;Allow Zero Datetime=true;Command Timeout=320;;";
                            }

                            break;
                    }
                }
            }
            else if (mysqlServer == "PROD_SERVER")
            {
                if (db == dataBase.QT)
                {
                    if (qtCon.ConnectionString == string.Empty)
                    {
                        string qt_db = ConfigurationManager.AppSettings.Get("QT_DB");
                        qtCon.ConnectionString = "server=db.example;User Id=qt_qt;password=<password>;database=" + qt_db + ";Allow Zero Datetime=true;Command Timeout=320;;";
                    }
                }
                else
                {
                    switch (db)
                    {
                        case dataBase.CRD:
                            // This branch also treats a null string as unset, whereas the SERVER
                            // and fallback branches test only for empty.
                            if ((crdCon.ConnectionString == string.Empty) || (crdCon.ConnectionString == null))
                            {
                                crdCon.ConnectionString = "server=db.example;User Id=prod_crduser;password=<password>;database=prod_crd;Allow Zero Datetime=true;default command timeout=320;";
                            }

                            break;
                        case dataBase.DMS:
                            if ((dmsCon.ConnectionString == string.Empty) || (dmsCon.ConnectionString == null))
                            {
                                dmsCon.ConnectionString = "server=db.example;User Id=prod_crduser;password=<password>;database=prod_dms;Allow Zero Datetime=true;default command timeout=320;";
                            }
                            break;
                        case dataBase.UAD:
                            if ((uadCon.ConnectionString == string.Empty) || (uadCon.ConnectionString == null))
                            {
                                uadCon.ConnectionString = "server=db.example;User Id=prod_crduser;password=<password>;database=prod_uad;Allow Zero Datetime=true;default command timeout=320;";
                            }
                            break;
                        default:
                            if ((crdCon.ConnectionString == string.Empty) || (crdCon.ConnectionString == null))
                            {
                                crdCon.ConnectionString = "server=db.example;User Id=prod_crduser;password=<password>;database=prod_crd;Allow Zero Datetime=true;";
                            }

                            break;
                    }
                }
            }
            else
            {
                // Any MYSQL value other than the two above lands here, including a missing key. In
                // this branch the QT schema name is fixed in the string rather than read from
                // QT_DB.
                if (db == dataBase.QT)
                {
                    if (qtCon.ConnectionString == string.Empty)
                    {
                        qtCon.ConnectionString = "server=localhost;User Id=root;password=;database=dev_qt;Allow Zero Datetime=true;Command Timeout=320;;";
                    }
                }
                else
                {
                    switch (db)
                    {
                        case dataBase.CRD:
                            if (crdCon.ConnectionString == string.Empty)
                            {
                                crdCon.ConnectionString = "server=localhost;User Id=root;password=;database=app_crdcom;Allow Zero Datetime=true;Command Timeout=320;;";
                            }

                            break;
                        case dataBase.DMS:
                            if (dmsCon.ConnectionString == string.Empty)
                            {
                                dmsCon.ConnectionString = "server=localhost;User Id=root;password=;database=app_DMS;Allow Zero Datetime=true;Command Timeout=320;;";
                            }
                            break;
                        case dataBase.UAD:
                            if (uadCon.ConnectionString == string.Empty)
                            {
                                uadCon.ConnectionString = "server=localhost;User Id=root;password=;database=app_UADData;Allow Zero Datetime=true;Command Timeout=320;;";
                            }
                            break;
                        default:
                            if (crdCon.ConnectionString == string.Empty)
                            {
                                crdCon.ConnectionString = "server=localhost;User Id=root;password=;database=app_crdcom;Allow Zero Datetime=true;Command Timeout=320;;";
                            }

                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the shared connection for dbVal, opening it only when its state is Closed,
        /// Broken or Connecting; a connection that is already Open is returned as is. On any
        /// exception the message box is shown and null is returned. Callers therefore must expect
        /// null rather than an exception.
        /// </summary>
        public MySqlConnection getConnection
        {
            get
            {
                MySqlConnection retCon = null;
                try
                {
                    switch (dbVal)
                    {
                        case dataBase.CRD:
                            if ((crdCon.State == ConnectionState.Broken) || (crdCon.State == ConnectionState.Closed) || (crdCon.State == ConnectionState.Connecting))
                            {
                                // The SET statement runs only right after Open. Each newly opened
                                // session gets these timeouts once, not on every call to this
                                // getter.
                                crdCon.Open();
                                MySqlCommand cmd = new MySqlCommand("set net_write_timeout=99999; set net_read_timeout=99999", crdCon);
                                cmd.ExecuteNonQuery();
                            }
                            retCon = crdCon;
                            break;
                        case dataBase.DMS:
                            if ((dmsCon.State == ConnectionState.Broken) || (dmsCon.State == ConnectionState.Closed) || (dmsCon.State == ConnectionState.Connecting))
                            {
                                dmsCon.Open();
                                MySqlCommand cmd = new MySqlCommand("set net_write_timeout=99999; set net_read_timeout=99999", dmsCon);
                                cmd.ExecuteNonQuery();
                            }
                            retCon = dmsCon;
                            break;
                        case dataBase.UAD:
                            if ((uadCon.State == ConnectionState.Broken) || (uadCon.State == ConnectionState.Closed) || (uadCon.State == ConnectionState.Connecting))
                            {
                                uadCon.Open();
                                MySqlCommand cmd = new MySqlCommand("set net_write_timeout=99999; set net_read_timeout=99999", uadCon);
                                cmd.ExecuteNonQuery();
                            }
                            retCon = uadCon;
                            break;
                        case dataBase.QT:
                            if ((qtCon.State == ConnectionState.Closed) || (qtCon.State == ConnectionState.Broken) || (qtCon.State == ConnectionState.Connecting))
                            {
                                qtCon.Open();
                                MySqlCommand cmd = new MySqlCommand("set net_write_timeout=99999; set net_read_timeout=99999", qtCon);
                                cmd.ExecuteNonQuery();
                            }
                            retCon = qtCon;
                            break;
                        // Reached only for values outside the four named members; retCon stays
                        // null.
                        default:
                            break;
                    }
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show("Error! " + ex.Message);
                }
                // This is stamped even when opening failed, so a failed attempt still restarts the
                // two-minute window that handleIdelConnection checks.
                ClassGeneral.lastConnectTime = DateTime.Now;
                return retCon;
            }
        }

        /// <summary>
        /// Builds a connection string for dbVal from the current mysqlServer, separate from the
        /// shared statics, so each call gives a new connection. On success it returns the open
        /// connection. If Open or the timeout statement fails, it closes the connection, shows the
        /// message and returns null.
        /// </summary>
        public MySqlConnection getNewConnection()
        {
            MySqlConnection newCon = new MySqlConnection();
            string qt_db;
            if (mysqlServer == "SERVER")
            {
                if (dbVal == dataBase.QT)
                {
                    qt_db = ConfigurationManager.AppSettings.Get("QT_DB");
                    newCon.ConnectionString = "server=db.example;User Id=crd_user;password=<password>;database=" + qt_db + ";Allow Zero Datetime=true;Command Timeout=320;;";
                }
                else
                {
                    switch (dbVal)
                    {
                        case dataBase.CRD:
                            newCon.ConnectionString = "server=db.example;User Id=crd_user;password=<password>;database=crd_crdcom;Allow Zero Datetime=true;Command Timeout=320;;";
                            break;
                        case dataBase.DMS:
                            newCon.ConnectionString = "server=db.example;User Id=crd_user;password=<password>;database=crd_dms;Allow Zero Datetime=true;Command Timeout=320;;";
                            break;
                        case dataBase.UAD:
                            newCon.ConnectionString = "server=db.example;User Id=crd_user;password=<password>;database=crd_uaddata;Allow Zero Datetime=true;Command Timeout=320;;";
                            break;
                        default:
                            newCon.ConnectionString = "server=db.example;User Id=crd_user;password=<password>;database=crd_crdcom;Allow Zero Datetime=true;Command Timeout=320;;";
                            break;
                    }
                }
            }
            else if (mysqlServer == "PROD_SERVER")
            {
                if (dbVal == dataBase.QT)
                {
                    if (newCon.ConnectionString == string.Empty)
                    {
                        qt_db = ConfigurationManager.AppSettings.Get("QT_DB");
                        newCon.ConnectionString = "server=db.example;User Id=qt_qt;password=<password>;database=" + qt_db + ";Allow Zero Datetime=true;Command Timeout=320;;";
                    }
                }
                else
                {
                    switch (dbVal)
                    {
                        case dataBase.CRD:
                            if (newCon.ConnectionString == string.Empty)
                            {
                                newCon.ConnectionString = "server=db.example;User Id=app_db_user;password=<password>;database=app_crdcom;Allow Zero Datetime=true;Command Timeout=320;;";
                            }

                            break;
                        case dataBase.DMS:
                            if (newCon.ConnectionString == string.Empty)
                            {
                                newCon.ConnectionString = "server=db.example;User Id=app_db_user;password=<password>;database=app_DMS;Allow Zero Datetime=true;Command Timeout=320;;";
                            }
                            break;
                        case dataBase.UAD:
                            if (newCon.ConnectionString == string.Empty)
                            {
                                newCon.ConnectionString = "server=db.example;User Id=app_db_user;password=<password>;database=app_UADData;Allow Zero Datetime=true;Command Timeout=320;;";
                            }
                            break;
                        default:
                            newCon.ConnectionString = "server=db.example;User Id=app_db_user;password=<password>;database=app_crdcom;Allow Zero Datetime=true;Command Timeout=320;;";

                            break;
                    }
                }
            }
            else
            {
                if (dbVal == dataBase.QT)
                {
                    qt_db = ConfigurationManager.AppSettings.Get("QT_DB");
                    newCon.ConnectionString = "server=localhost;User Id=root;password=;database=dev_qt;Allow Zero Datetime=true;Command Timeout=320;;";
                }
                else
                {
                    switch (dbVal)
                    {
                        case dataBase.CRD:
                            newCon.ConnectionString = "server=localhost;User Id=root;password=;database=app_crdcom;Allow Zero Datetime=true;Command Timeout=320;;";
                            break;
                        case dataBase.DMS:
                            newCon.ConnectionString = "server=localhost;User Id=root;password=;database=app_DMS;Allow Zero Datetime=true;Command Timeout=320;;";
                            break;
                        case dataBase.UAD:
                            newCon.ConnectionString = "server=localhost;User Id=root;password=;database=app_UADData;Allow Zero Datetime=true;Command Timeout=320;;";
                            break;
                        default:
                            newCon.ConnectionString = "server=localhost;User Id=root;password=;database=app_crdcom;Allow Zero Datetime=true;Command Timeout=320;;";
                            break;
                    }
                }
            }
            // Stored before opening so that closeConnection can reach it. After a failed open, con
            // still holds this closed connection.
            con = newCon;
            try
            {
                newCon.Open();
                MySqlCommand cmd = new MySqlCommand("set net_write_timeout=99999; set net_read_timeout=99999", newCon);
                cmd.ExecuteNonQuery();
                return newCon;
            }
            catch (Exception ex)
            {
                newCon.Close();
                System.Windows.Forms.MessageBox.Show("Error! " + ex.Message);
                return null;
            }

        }

        /// <summary>
        /// Does nothing until at least two minutes have passed since ClassGeneral.lastConnectTime.
        /// It then reopens the shared CRD and UAD connections if needed and runs SELECT NOW() on
        /// each. The timestamp is reset only when both queries succeed; DMS and QT are not touched.
        /// Errors go only to the console, and because the timestamp stays old, the next call tries
        /// again.
        /// </summary>
        public void handleIdelConnection()
        {
            DateTime dt = DateTime.Now;
            try
            {
                // Example: a last connect 90 seconds ago gives 1.5 minutes, so nothing runs. A
                // last connect 150 seconds ago gives 2.5 minutes, so both queries run.
                if (DateTime.Now.Subtract(ClassGeneral.lastConnectTime).TotalMinutes >= 2)
                {

                    // Unlike getConnection, a reopen here skips the session timeout statement. If
                    // no CRD instance has been constructed yet, the connection string is still
                    // unset, and any resulting failure reaches only the console.
                    if ((crdCon.State == ConnectionState.Closed) || (crdCon.State == ConnectionState.Broken) || (crdCon.State == ConnectionState.Connecting))
                    {
                        crdCon.Open();
                    }
                    MySqlCommand cmd = new MySqlCommand("SELECT NOW()", crdCon);
                    dt = Convert.ToDateTime(cmd.ExecuteScalar());

                    // The UAD check runs only after the CRD query succeeds; an exception there
                    // skips it.
                    if ((uadCon.State == ConnectionState.Closed) || (uadCon.State == ConnectionState.Broken) || (uadCon.State == ConnectionState.Connecting))
                    {
                        uadCon.Open();
                    }
                    cmd = new MySqlCommand("SELECT NOW()", uadCon);
                    dt = Convert.ToDateTime(cmd.ExecuteScalar());
                    ClassGeneral.lastConnectTime = DateTime.Now;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Closes the connection that getNewConnection built for this instance. The shared
        /// connections stay open for the process.
        /// </summary>
        public void closeConnection()
        {
            // con stays null until getNewConnection runs on this instance, so an instance used
            // only through getConnection closes nothing here.
            if (con != null)
                con.Close();
        }
    }
}
