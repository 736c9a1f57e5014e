/*
 * Runs SQL against a second server described by the ExtraServer property, in the same way
 * DACentreServer works for the central server. Each public Execute method calls the private
 * OpenConnection, which rebuilds the connection string from ExtraServer and closes and reopens the
 * shared connection. It then hands the text to a matching private ExecuteExternal method. The
 * connection, command and adapter are static and shared by every instance, while objErr,
 * ExtraServer and ConnectionStringExtra belong to each instance. ExtraServer must be set before
 * any call; if it is null, OpenConnection catches the resulting exception, records it in objErr,
 * and the Execute method returns its empty result.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BasicTools.BLL;
using BasicTools.BOL;

namespace SQLDBAccess.DAL
{
    /// <summary>
    /// Each instance keeps its own objErr, even though all instances share the static connection,
    /// command and adapter.
    /// </summary>
    public class DAExtraServer
    {
        //Error Information
        public BOError objErr = new BOError();

        //Private Variables
        private static SqlCommand cmdExtra = new SqlCommand();
        /// <summary>
        /// Static, so a call on one instance closes and repoints the connection that another
        /// instance may be using.
        /// </summary>
        protected static SqlConnection conExtra = new SqlConnection();
        private static SqlDataAdapter daExtra = new SqlDataAdapter();

        //Public Variables
        public string ConnectionStringExtra { get; set; }
        /// <summary>
        /// Supplies the server name, database name, user name and password for every connection
        /// string built here. It is read again on each call, so a change takes effect on the next
        /// call. ConnectionStringExtra, above, is overwritten with each string before the open is
        /// attempted.
        /// </summary>
        public SQLDBAccess.BOL.BODataServer ExtraServer { get; set; }

        //Functions to deal with Client Databases
        #region Common Data Handling Functions
        public bool ExecuteNonQuery(string strQuery)
        {
            //Function for execute a non query (insert, update, delete)
            bool IsConnected = false;
            bool BlnSucceeded = false;

            //Open Database
            try
            {
                // OpenConnection records a failed open in objErr and returns false.
                IsConnected = OpenConnection();
                // The statement runs only after a successful open. ExecuteExternalNonQuery catches
                // its own exceptions and returns false, so a failing statement is recorded there,
                // not in the catch below.
                if (IsConnected)
                {
                    BlnSucceeded = ExecuteExternalNonQuery(strQuery);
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
        /// Returns the single value converted by BLCommon.UnboxDouble, or 0 when the open or the
        /// query fails; only objErr tells a failure from a real zero.
        /// </summary>
        public double ExecuteScalarQuery(string strQuery)
        {
            bool IsConnected = false;
            double DblResult = 0;
            try
            {
                IsConnected = OpenConnection();
                if (IsConnected)
                {
                    DblResult = ExecuteExternalScalarQuery(strQuery);
                }
                return DblResult;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ExecuteScalarQuery", "Execution failed - " + ex.Message);
                return 0;
            }

        }

        /// <summary>
        /// Follows the same path as ExecuteScalarQuery, but the single value is converted into a
        /// long with BLCommon.UnboxLongInt.
        /// </summary>
        public long ExecuteNonScalarQuery(string strQuery)
        {
            bool IsConnected = false;
            long LngReturn = 0;
            //Open Database
            try
            {
                IsConnected = OpenConnection();
                if (IsConnected)
                {
                    LngReturn = ExecuteExternalNonScalarQuery(strQuery);
                }
                return LngReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ExecuteNonScalarQuery", "Execution failed - " + ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Returns an empty table when the open fails, null when the query itself fails (because
        /// ExecuteExternalDataQuery returns null), and the filled table otherwise.
        /// </summary>
        public DataTable ExecuteDataQuery(string strQuery)
        {
            //Function for execute a data query (select)
            bool IsConnected = false;
            DataTable dt = new DataTable();
            try
            {
                IsConnected = OpenConnection();
                if (IsConnected)
                {
                    dt = ExecuteExternalDataQuery(strQuery);
                }
                return dt;

            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ExecuteDataQuery", ex.Message);
                return null;
            }

        }
        #endregion

        #region Server Connection Functions
        /// <summary>
        /// Checks ExtraServer in two steps, like DACentreServer.CheckConnection. A server-only open
        /// fails with error 4, and the open with Database added fails with error 5. An exception
        /// while building the first string, such as from a null ExtraServer, is error 3.
        /// ConnectionStringExtra is set before each open, so after a failure it holds the string of
        /// the step that failed. After success it holds the full string, and the connection stays
        /// open.
        /// </summary>
        public bool CheckConnection()
        {
            string ConnectionString = "";
            //Making Connection String Common For Both Form Load and Database Connection
            try
            {
                ConnectionString = "SERVER=" + ExtraServer.ServerName + ";";
                if (!string.IsNullOrEmpty(ExtraServer.UserName) && !string.IsNullOrEmpty(ExtraServer.Password))
                {
                    ConnectionString = ConnectionString + "Integrated Security=false;";
                    ConnectionString = ConnectionString + "User ID=" + ExtraServer.UserName + ";Password=" + ExtraServer.Password + ";";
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
                objErr.SetError(3, "CheckConnection", "Can not connect to sepecifed server '" + (ExtraServer == null ? "" : ExtraServer.ServerName) + "'." + Environment.NewLine + ex.Message);
                return false;
            }
            try
            {
                objErr.ErrorNumber = 0;
                if (conExtra.State == ConnectionState.Open) conExtra.Close();
                this.ConnectionStringExtra = ConnectionString;
                conExtra.ConnectionString = ConnectionString;
                cmdExtra.Connection = conExtra;
                conExtra.Open();
            }
            catch (Exception ex)
            {
                //Closed
                objErr.SetError(4, "CheckConnection", "Can not connect to sepecifed server '" + ExtraServer.ServerName + "'." + Environment.NewLine + ex.Message);
                return false;
            }

            //Making Connection String Common For Both Form Load and Database Connection
            try
            {
                objErr.ErrorNumber = 0;
                // Rebuilt from scratch before Database is appended, so the server-only string from
                // the first step is not reused.
                ConnectionString = "SERVER=" + ExtraServer.ServerName + ";";
                if (!string.IsNullOrEmpty(ExtraServer.UserName) && !string.IsNullOrEmpty(ExtraServer.Password))
                {
                    ConnectionString = ConnectionString + "Integrated Security=false;";
                    ConnectionString = ConnectionString + "User ID=" + ExtraServer.UserName + ";Password=" + ExtraServer.Password + ";";
                }
                else
                {
                    //Trusted Windows Connection
                    ConnectionString = ConnectionString + "Integrated Security=true;";
                }
                ConnectionString = ConnectionString + "Database=" + ExtraServer.DatabaseName + ";";
                if (conExtra.State == ConnectionState.Open) conExtra.Close();
                this.ConnectionStringExtra = ConnectionString;
                conExtra.ConnectionString = ConnectionString;
                cmdExtra.Connection = conExtra;
                conExtra.Open();
                objErr.ErrorNumber = 0;
                return true;
            }
            catch (Exception ex)
            {
                //Setting Error
                objErr.SetError(5, "CheckConnection", "Can not connect to sepecifed database '" + ExtraServer.DatabaseName + "'." + Environment.NewLine + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Rebuilds the string and reopens on every call. Any failure returns false and is
        /// recorded in objErr.
        /// </summary>
        private bool OpenConnection()
        {
            string ConnectionString = "";
            try
            {
                //Making Connection String Common For Both Form Load and Database Connection
                ConnectionString = "SERVER=" + ExtraServer.ServerName + ";";
                if (!string.IsNullOrEmpty(ExtraServer.UserName) && !string.IsNullOrEmpty(ExtraServer.Password))
                {
                    ConnectionString = ConnectionString + "Integrated Security=false;";
                    ConnectionString = ConnectionString + "User ID=" + ExtraServer.UserName + ";Password=" + ExtraServer.Password + ";";
                }
                else
                {
                    //Trusted Windows Connection
                    ConnectionString = ConnectionString + "Integrated Security=true;";
                }
                ConnectionString = ConnectionString + "Database=" + ExtraServer.DatabaseName + ";";

                // The connection must be closed before its string can be replaced. It stays open
                // after success for the ExecuteExternal method that follows.
                if (conExtra.State == ConnectionState.Open) conExtra.Close();
                // Stored before Open, so it reflects the last attempt even when the open fails.
                this.ConnectionStringExtra = ConnectionString;
                conExtra.ConnectionString = ConnectionString;
                cmdExtra.Connection = conExtra;
                conExtra.Open();

                return true;
            }
            catch (Exception ex)
            {
                //Closed
                objErr.SetError(-1, "OpenConnection", "Execution failed - " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Expects OpenConnection to have just succeeded on the shared command. It sets the text,
        /// runs it and discards the count of affected rows, returning true; on an exception it
        /// records the error and returns false.
        /// </summary>
        private bool ExecuteExternalNonQuery(string strQuery)
        {
            //Function for execute a non query (insert, update, delete)

            try
            {
                objErr.ErrorNumber = 0;
                cmdExtra.CommandText = strQuery;
                cmdExtra.ExecuteNonQuery();

                return true;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ExecuteNonQuery", "Execution failed - " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Runs the text with ExecuteScalar on the already open connection and converts the value
        /// with BLCommon.UnboxDouble; returns 0 after an exception.
        /// </summary>
        private double ExecuteExternalScalarQuery(string strQuery)
        {
            double dblResult = 0;
            DataSet dsResult = new DataSet();
            object result = new object();

            try
            {

                objErr.ErrorNumber = 0;
                cmdExtra.CommandText = strQuery;
                result = cmdExtra.ExecuteScalar();

                dblResult = BLCommon.UnboxDouble(result);

                return dblResult;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ExecuteScalarQuery", "Execution failed - " + ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Works like ExecuteExternalScalarQuery, but converts the single value to a long with
        /// BLCommon.UnboxLongInt.
        /// </summary>
        private long ExecuteExternalNonScalarQuery(string strQuery)
        {
            long LngReturn = 0;
            DataSet dsResult = new DataSet();

            try
            {

                objErr.ErrorNumber = 0;
                cmdExtra.CommandText = strQuery;
                object result = new object();
                result = cmdExtra.ExecuteScalar();

                LngReturn = BLCommon.UnboxLongInt(result);

                return LngReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ExecuteNonScalarQuery", "Execution failed - " + ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Fills a new table through the shared adapter, which is pointed at cmdExtra here; returns
        /// null after an exception.
        /// </summary>
        private DataTable ExecuteExternalDataQuery(string strQuery)
        {
            //Function for execute a data query (select)
            DataTable dt = new DataTable();

            try
            {
                objErr.ErrorNumber = 0;

                cmdExtra.CommandText = strQuery;

                daExtra.SelectCommand = cmdExtra;
                dt.Clear();
                daExtra.Fill(dt);

                return dt;

            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ExecuteDataQuery", "Execution failed - " + ex.Message);
                return null;
            }

        }
        /// <summary>
        /// Closes and disposes the shared connection only when it is open, and returns true also
        /// when it was already closed. Because the connection is static, this affects every
        /// instance.
        /// </summary>
        private bool CloseConnection()
        {
            try
            {
                objErr.ErrorNumber = 0;
                if (conExtra.State == ConnectionState.Open)
                {
                    conExtra.Close();
                    conExtra.Dispose();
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
