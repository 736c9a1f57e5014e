/*
 * Manages one SQL Server connection to the central configuration database. ReadCentralServers
 * loads the settings of server number 1 from the ConfigDataServer table into the static
 * BOCentreServer properties. The connection methods rebuild a connection string from those
 * properties on every call, so BOCentreServer must hold the settings before any of them runs. One
 * static connection, command and data adapter are shared by all methods, and each Execute method
 * first reopens the connection through OpenConnection and then runs its text on the shared
 * command. Failures are not thrown to callers: each method returns false, 0 or null and records
 * the cause in the static objErr.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using BasicTools.BOL;
using BasicTools.BLL;

namespace SQLDBAccess.DAL
{
    public class DACentreServer
    {
        //Error Information
        public static BOError objErr = new BOError();

        //Private Variables
        private static SqlCommand cmdCentre = new SqlCommand();
        /// <summary>
        /// One connection object reused by every call. It is closed and given a new connection
        /// string each time CheckConnection or OpenConnection runs, and it is left open after a
        /// call succeeds.
        /// </summary>
        protected static SqlConnection conCentre = new SqlConnection();
        /// <summary>
        /// Adapter reused by ExecuteDataQuery; its SelectCommand is pointed at the shared cmdCentre
        /// before each fill.
        /// </summary>
        private static SqlDataAdapter daCentre = new SqlDataAdapter();

        #region Centre Server Informations

        /// <summary>
        /// Loads the row with ServerNumber 1 from ConfigDataServer and copies its server name,
        /// database name, user name and password into BOCentreServer, which the connection methods
        /// below read. Returns true only when that row exists; with no row it returns false and
        /// leaves BOCentreServer unchanged. The query goes through DADataAccess, not through this
        /// class's own ExecuteDataQuery.
        /// </summary>
        public static bool ReadCentralServers()
        {
            bool BlnSuccessful = false;
            string StrQuery = "";
            DataTable dtMain = new DataTable();
            try
            {
                StrQuery = "SELECT ServerNumber, ServerName, ServerStatus, ServerCode, ServerIPAddress, ServerRemarks, DatabaseName, DataUserName, UserPassword ";
                StrQuery += "FROM ConfigDataServer ";
                StrQuery += "WHERE (ServerNumber = 1)";
                dtMain = DADataAccess.ExecuteDataQuery(StrQuery);
                // Taken before the row check, so callers can still read what DADataAccess recorded
                // even when no row comes back.
                objErr = DADataAccess.objErr;
                if (dtMain.Rows.Count > 0)
                {
                    BlnSuccessful = true;
                    BOL.BOCentreServer.ServerName = BLCommon.UnboxString(dtMain.Rows[0]["ServerName"], 250);
                    BOL.BOCentreServer.DatabaseName = BLCommon.UnboxString(dtMain.Rows[0]["DatabaseName"], 250);
                    BOL.BOCentreServer.UserName = BLCommon.UnboxString(dtMain.Rows[0]["DataUserName"], 250);
                    BOL.BOCentreServer.Password = BLCommon.UnboxString(dtMain.Rows[0]["UserPassword"], 250);
                }
                return BlnSuccessful;
            }
            catch (Exception ex)
            {
                // Any exception while querying or reading the row ends here; BOCentreServer may
                // then already hold the fields copied before the failure.
                objErr.SetError(-1, "DAConfigDataServer : SeekDetails", ex.Message);
                return false;
            }
        }
        #endregion

        #region Server Connection Functions
        /// <summary>
        /// Tests the central server in two stages and, on success, stores the working connection
        /// string. It first opens a connection that names only the server, then reopens with the
        /// database added. The error numbers 3, 4 and 5 separate a failure while building the
        /// string, an unreachable server and an unreachable database. Example: ServerName S1,
        /// UserName u, Password p and DatabaseName D give SERVER=S1;Integrated Security=false;User
        /// ID=u;Password=p;Database=D; with an empty password the result is SERVER=S1;Integrated
        /// Security=true;Database=D;. On success the connection stays open.
        /// </summary>
        public static bool CheckConnection()
        {
            string ConnectionString = "";
            //Making Connection String Common For Both Form Load and Database Connection
            try
            {
                ConnectionString = "SERVER=" + BOL.BOCentreServer.ServerName + ";";
                // SQL authentication needs both the user name and the password to be non-empty. If
                // either is null or empty, Integrated Security=true is used and the other value is
                // ignored.
                if (!string.IsNullOrEmpty(BOL.BOCentreServer.UserName) && !string.IsNullOrEmpty(BOL.BOCentreServer.Password))
                {
                    ConnectionString = ConnectionString + "Integrated Security=false;";
                    ConnectionString = ConnectionString + "User ID=" + BOL.BOCentreServer.UserName + ";Password=" + BOL.BOCentreServer.Password + ";";
                }
                else
                {
                    //Trusted Windows Connection
                    ConnectionString = ConnectionString + "Integrated Security=true;";
                }

                //Checking if Server is available
                objErr.ErrorName = "CheckConnection";
            }
            catch (Exception ex)
            {
                //Setting Error
                objErr.SetError(3, "CheckConnection", "Can not connect to sepecifed server '" + BOL.BOCentreServer.ServerName + "'." + Environment.NewLine + ex.Message);
                return false;
            }
            try
            {
                // Clears an error number left by an earlier call before this attempt.
                objErr.ErrorNumber = 0;
                // SqlConnection accepts a new ConnectionString only while closed, so an open
                // connection is closed first.
                if (conCentre.State == ConnectionState.Open) conCentre.Close();
                conCentre.ConnectionString = ConnectionString;
                cmdCentre.Connection = conCentre;
                // This string has no Database entry, so the open only checks that the server
                // answers and accepts the login; a failure here is error 4.
                conCentre.Open();
            }
            catch (Exception ex)
            {
                //Closed
                objErr.SetError(4, "CheckConnection", "Can not connect to sepecifed server '" + BOL.BOCentreServer.ServerName + "'." + Environment.NewLine + ex.Message);
                return false;
            }

            //Making Connection String Common For Both Form Load and Database Connection
            try
            {
                objErr.ErrorNumber = 0;
                // The server-only string is rebuilt from the start rather than extended, and then
                // the Database entry is appended.
                ConnectionString = "SERVER=" + BOL.BOCentreServer.ServerName + ";";
                if (!string.IsNullOrEmpty(BOL.BOCentreServer.UserName) && !string.IsNullOrEmpty(BOL.BOCentreServer.Password))
                {
                    ConnectionString = ConnectionString + "Integrated Security=false;";
                    ConnectionString = ConnectionString + "User ID=" + BOL.BOCentreServer.UserName + ";Password=" + BOL.BOCentreServer.Password + ";";
                }
                else
                {
                    //Trusted Windows Connection
                    ConnectionString = ConnectionString + "Integrated Security=true;";
                }
                ConnectionString = ConnectionString + "Database=" + BOL.BOCentreServer.DatabaseName + ";";
                if (conCentre.State == ConnectionState.Open) conCentre.Close();
                conCentre.ConnectionString = ConnectionString;
                cmdCentre.Connection = conCentre;
                conCentre.Open();
                // Set here only after the open with the database has succeeded; a failed check
                // leaves the previous value in place.
                BOL.BOCentreServer.ConnectionString = ConnectionString;
                objErr.ErrorNumber = 0;
                return true;
            }
            catch (Exception ex)
            {
                //Setting Error
                objErr.SetError(5, "CheckConnection", "Can not connect to sepecifed database '" + BOL.BOCentreServer.DatabaseName + "'." + Environment.NewLine + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Reopens with a freshly built string but does not update BOCentreServer.ConnectionString.
        /// Failures return false and set objErr.
        /// </summary>
        public static bool OpenConnection()
        {
            string ConnectionString = "";
            try
            {
                //Making Connection String Common For Both Form Load and Database Connection
                ConnectionString = "SERVER=" + BOL.BOCentreServer.ServerName + ";";
                if (!string.IsNullOrEmpty(BOL.BOCentreServer.UserName) && !string.IsNullOrEmpty(BOL.BOCentreServer.Password))
                {
                    ConnectionString = ConnectionString + "Integrated Security=false;";
                    ConnectionString = ConnectionString + "User ID=" + BOL.BOCentreServer.UserName + ";Password=" + BOL.BOCentreServer.Password + ";";
                }
                else
                {
                    //Trusted Windows Connection
                    ConnectionString = ConnectionString + "Integrated Security=true;";
                }
                // The Database entry is added directly, without the server-only stage that
                // CheckConnection uses, so any failure is reported as a database connection error.
                ConnectionString = ConnectionString + "Database=" + BOL.BOCentreServer.DatabaseName + ";";

                // Closing first lets the string be replaced. The connection stays open after this
                // method returns, and every Execute method below relies on it being open on
                // cmdCentre.
                if (conCentre.State == ConnectionState.Open) conCentre.Close();
                conCentre.ConnectionString = ConnectionString;
                // Rebinding the shared command on every call keeps it attached to the connection
                // that was just opened.
                cmdCentre.Connection = conCentre;
                conCentre.Open();
                return true;
            }
            catch (Exception ex)
            {
                //Closed
                objErr.SetError(-1, "OpenConnection", "Can not connect to sepecifed database '" + BOL.BOCentreServer.DatabaseName + "'." + Environment.NewLine + ex.Message);
                return false;
            }
        }
        #endregion

        #region Common Data Handling Functions
        /// <summary>
        /// Reopens the connection, then runs the statement on the shared command and discards the
        /// count of affected rows. When OpenConnection fails, nothing runs and false is returned,
        /// with the cause already in objErr. An exception from the statement itself is recorded
        /// under the name ExecuteNonQuery. The connection stays open afterwards.
        /// </summary>
        public static bool ExecuteNonQuery(string strQuery)
        {
            //Function for execute a non query (insert, update, delete)
            bool IsConnected = false;
            bool BlnSucceeded = false;

            //Open Database
            try
            {
                IsConnected = OpenConnection();
                if (IsConnected)
                {
                    // Reset so that a success after an earlier failure reports error number 0.
                    objErr.ErrorNumber = 0;
                    cmdCentre.CommandText = strQuery;
                    cmdCentre.ExecuteNonQuery();
                    BlnSucceeded = true;
                }
                return BlnSucceeded;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ExecuteNonQuery", "Execution failed - " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Runs a query that returns a single value and converts it with BLCommon.UnboxDouble. It
        /// returns 0 when the connection fails or the query throws, so a 0 result alone cannot tell
        /// a real zero from a failure; only objErr does.
        /// </summary>
        public static double ExecuteScalarQuery(string strQuery)
        {
            bool IsConnected = false;
            double dblResult = 0;
            object result = new object();

            try
            {
                IsConnected = OpenConnection();
                if (IsConnected)
                {
                    objErr.ErrorNumber = 0;
                    cmdCentre.CommandText = strQuery;
                    result = cmdCentre.ExecuteScalar();

                    dblResult = BLCommon.UnboxDouble(result);
                }
                return dblResult;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ExecuteScalarQuery", "Execution failed - " + ex.Message);
                return 0;
            }

        }

        /// <summary>
        /// Fills a new table with the query result through the shared adapter. There are three
        /// outcomes: an empty table when the connection cannot be opened, null when the query
        /// throws, and the filled table otherwise. Callers that read Rows directly must handle the
        /// null case.
        /// </summary>
        public static DataTable ExecuteDataQuery(string strQuery)
        {
            //Function for execute a data query (select)
            bool IsConnected = false;
            DataTable dt = new DataTable();
            try
            {
                IsConnected = OpenConnection();
                if (IsConnected)
                {
                    objErr.ErrorNumber = 0;
                    cmdCentre.CommandText = strQuery;

                    // The adapter uses cmdCentre, so Fill runs the text and connection set just
                    // above.
                    daCentre.SelectCommand = cmdCentre;
                    dt.Clear();
                    daCentre.Fill(dt);
                }
                return dt;

            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ExecuteDataQuery", ex.Message);
                return null;
            }

        }

        /// <summary>
        /// Closes and disposes the shared connection only when it is open. When it is already
        /// closed, nothing happens and true is still returned. Later opens reuse the same static
        /// object.
        /// </summary>
        public static bool CloseConnection()
        {
            try
            {
                objErr.ErrorNumber = 0;
                if (conCentre.State == ConnectionState.Open)
                {
                    conCentre.Close();
                    conCentre.Dispose();
                }
                return true;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "CloseConnection", ex.Message);
                return false;
            }
        }
        #endregion
    }
}
