/*
 * Keeps one SQL Server connection in static fields, along with a text command, a stored-procedure
 * command, an adapter and a transaction, so every caller in the process shares the same
 * connection, command text and parameter lists. CheckConnection (or ReopenConnection) must run
 * first: it builds the connection string from BODataAccess and BODBInfo, opens cnSqldb and
 * attaches both commands to it, and the query helpers rely on that. The query helpers then serve
 * the schema tools, which compare a wanted structure with the live schema and add missing tables
 * and columns, and the table copy, configuration, backup-reminder and image methods. Failures are
 * not thrown to callers: each method records them in the static objErr and returns false, null, 0
 * or an empty string. Two methods open separate Jet OLE DB connections to Access files.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using BasicTools.BOL;
using BasicTools.BLL;
using SQLDBAccess.BLL;
using SQLDBAccess.BOL;
using System.Windows.Forms;

namespace SQLDBAccess.DAL
{
    /// <summary>
    /// Derives from BOError, but every member here reports through the static objErr field declared
    /// at the end. Error state is therefore one object shared by all callers and instances.
    /// </summary>
    public class DADataAccess : BOError
    {
        /// <summary>
        /// Creating an instance clears the shared objErr. UpdateDatabase and DownloadDatabase
        /// create instances to reach the instance schema methods, so they also wipe any error
        /// recorded before that point.
        /// </summary>
        public DADataAccess() 
        {
            try
            {
                objErr.Clear();
            }
            catch (Exception Err)
            {
                // Minus one is the general failure number used throughout the class.
                // CheckConnection and CheckTestConnection use 3, 4 and 5 to mark which stage of
                // connecting failed.
                objErr.SetError((SByte)(-1), "DADataAccess", Err.Message);
                Console.WriteLine("{0} DADataAccess", Err);
            }
        }

        /// <summary>
        /// Single quote used around date literals when SQL text is assembled by string
        /// concatenation.
        /// </summary>
        public static char DateChar
        {
            get
            {
                return '\'';
            }
        }

        /// <summary>
        /// N is the T-SQL prefix that marks a string literal as Unicode, for example N'abc'.
        /// </summary>
        public static char UniCodeChar
        {
            get
            {
                return 'N';
            }
        }

        /// <summary>
        /// The engine number is fixed at 1. IsSQLEngine therefore always returns true and
        /// IsMDBEngine always returns false.
        /// </summary>
        public static byte DBEngine
        {
            get
            {
                // 1 = SQL Server
                // 2 = MS Access
                return 1;
            }
        }

        public static bool IsSQLEngine
        {
            get
            {
                if (DADataAccess.DBEngine == 1)
                { 
                    return true; 
                }
                else
                {
                    return false;
                }
            }
        }

        public static bool IsMDBEngine
        {
           get
            {
                if (DADataAccess.DBEngine == 2)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }


#region Open and Close Connection
        /// <summary>
        /// Closes the shared connection if it is open and then opens it again with whatever
        /// ConnectionString it already holds. Closing a SqlConnection rolls back any pending
        /// transaction, so calling this between BeginTransaction and CommitTransaction discards
        /// that work. On a fresh connection with no string set, Open throws and the method returns
        /// false.
        /// </summary>
        public static bool OpenConnection()
        {
            try
            {
                objErr.ErrorNumber = 0;

                if (DADataAccess.cnSqldb.State == ConnectionState.Open)
                {
                    DADataAccess.cnSqldb.Close();
                }

                // Open needs the connection string that CheckConnection stored on cnSqldb. The
                // string is not rebuilt here.
                DADataAccess.cnSqldb.Open();

                return true;
            }
            catch (Exception Err)
            {
                objErr.SetError((SByte)(-1), "OpenConnection", Err.Message); 
                return false;
            }
        }

        /// <summary>
        /// Builds a display line such as "Server Name : X, Database Name : Y" from the live
        /// connection. An empty string is returned only when reading those properties throws.
        /// </summary>
        public static String ActiveDatabase()
        {
            String strReturn = "";

            try
            {
                strReturn = "Server Name : " + DADataAccess.cnSqldb.DataSource;
                strReturn = strReturn + ", Database Name : " + DADataAccess.cnSqldb.Database;
                // Reverses UnMaskServerOnline for display. If the real data source text equals
                // ServerOnlineUnmask, it is shown as the ServerOnline alias instead.
                strReturn = strReturn.Replace(BODataAccess.ServerOnlineUnmask, BODataAccess.ServerOnline);

                return strReturn;
            }
            catch (Exception Err)
            {
                objErr.SetError((SByte)(-1), "ActiveDatabase", Err.Message);
                return "";
            }
        }

        /// <summary>
        /// Returns true when the connected data source is the same server as ServerOnlineUnmask,
        /// after both are normalised the same way. There is no try block, so an exception here
        /// reaches the caller instead of objErr.
        /// </summary>
        public static bool IsVPSConnection
        {
            get
            {
                String strDataServer = "";
                String strServerOnline = "";

                strDataServer = DADataAccess.cnSqldb.DataSource;
                strServerOnline = BODataAccess.ServerOnlineUnmask;

                // Every occurrence of the text 1433 and every comma are removed, then the result
                // is trimmed. For example "host,1433" and "host" both become "host" and compare
                // equal. The comparison is case-sensitive.
                strDataServer = strDataServer.Replace("1433", "");
                strDataServer = strDataServer.Replace(",", "").Trim();

                strServerOnline = strServerOnline.Replace("1433", "");
                strServerOnline = strServerOnline.Replace(",", "").Trim();

                if (strDataServer == strServerOnline)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Starts a named local transaction on the shared connection and assigns it only to
        /// cmdSqldb. cmdProcSqldb, GetDataList's own adapter and the image commands are not given
        /// the transaction, and SqlClient rejects commands on a connection with a pending local
        /// transaction unless they are enlisted. Returns null when the connection is not open or a
        /// transaction is already pending, without touching objErr.
        /// </summary>
        public static SqlTransaction BeginTransaction()
        {
            try
            {
                // Start a local transaction.
                tranSqldb = DADataAccess.cnSqldb.BeginTransaction("MELDANIAData");
                
                // Enlist the command in the current transaction.
                DADataAccess.cmdSqldb.Transaction = tranSqldb;
               
                return tranSqldb;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Commits the transaction last stored in tranSqldb. Any exception is swallowed and nothing
        /// is written to objErr, including the case where no transaction was ever begun and
        /// tranSqldb is null.
        /// </summary>
        public static void CommitTransaction()
        {
            try
            {
                // Attempt to commit the transaction.
                tranSqldb.Commit();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Rolls back tranSqldb the same way. Failures, including a null tranSqldb or an already
        /// completed transaction, are caught and not recorded.
        /// </summary>
        public static void RollBackTransaction()
        {
            try
            {
                // Attempt to roll back the transaction.
                tranSqldb.Rollback();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Closes and disposes the connection only when it is open. The static field keeps the
        /// disposed object, so ReopenConnection, which builds a new SqlConnection, is the way back
        /// to a working connection. Returns true also when the connection was already closed.
        /// </summary>
        public static bool CloseConnection()
        {
            try
            {
                objErr.ErrorNumber = 0;

                if (DADataAccess.cnSqldb.State == ConnectionState.Open)
                {
                    DADataAccess.cnSqldb.Close();
                    DADataAccess.cnSqldb.Dispose();
                }
                return true;
            }
            catch (Exception Err)
            {
                objErr.SetError((SByte)(-1), "CloseConnection", Err.Message); 
                return false;
            }
        }

        /// <summary>
        /// Replaces cnSqldb with a new SqlConnection and runs the full CheckConnection sequence,
        /// which sets its string, wires both commands and opens it. OpenConnection then closes and
        /// reopens it. The result is false if either step fails, with the reason in objErr.
        /// </summary>
        public static bool ReopenConnection()
        {
            bool blnRetValue = false;

            try
            {
                objErr.ErrorNumber = 0;
            
                DADataAccess.cnSqldb = new SqlConnection();
                blnRetValue = DADataAccess.CheckConnection();
                if (blnRetValue == true)
                {
                    blnRetValue = DADataAccess.OpenConnection();
                }
                return blnRetValue;
            }
            catch (Exception Err)
            {
                objErr.SetError((SByte)(-1), "ReopenConnection", Err.Message);
                return false;
            }
        }

        /// <summary>
        /// Connects in stages so each failure gets its own error number. The first stage builds a
        /// server-only connection string (number 3 if that throws). The second opens without a
        /// database, which tests that the server answers (number 4). The third rebuilds the string
        /// with Database= and reopens (number 5). Only after the last open succeeds is the string
        /// copied to BODBInfo.ConnectionString and true returned.
        /// </summary>
        public static bool CheckConnection()
        {
            string strServerMsg = "";
            String strServerName = "";
            String strConnectionString = "";
            //
            try
            {
                strServerName = BODataAccess.ServerName;
                // The configured server name may be the ServerOnline alias; it is swapped for the
                // real address before it goes into the connection string.
                strServerName = DADataAccess.UnMaskServerOnline(strServerName);
                //
                #region Server Connection String

                strConnectionString = "SERVER=" + strServerName + ";";
                // SQL login is used only when both user name and password are non-empty. A user
                // name with an empty password falls through to Windows integrated security.
                if ((!String.IsNullOrEmpty(BODBInfo.UserName)) && (!String.IsNullOrEmpty(BODBInfo.Password)))
                {
                    strConnectionString = strConnectionString + "Integrated Security=false;";
                    strConnectionString = strConnectionString + "User ID=" + BODBInfo.UserName + ";";
                    strConnectionString = strConnectionString + "Password=" + BODBInfo.Password + ";";
                }
                else
                {
                    strConnectionString = strConnectionString + "Integrated Security=true;";
                }
                //
                objErr.ErrorName = "CheckConnection";
                //
                #endregion
            }
            #region Server Not Connected
            catch (Exception Err)
            {
                // Reached only if reading the configuration or building the string throws. The
                // message quotes the configured name, which may be the alias, not the unmasked
                // address.
                strServerMsg = "Can not connect to sepecifed server '" + BODataAccess.ServerName + "'.";
                strServerMsg = strServerMsg + System.Environment.NewLine + Err.Message;
                objErr.SetError((SByte)3, "CheckConnection", strServerMsg);
                return false;
            }
            #endregion
            //
            #region Server Connection Open
            try
            {
                objErr.ErrorNumber = 0;
            
                // SqlConnection refuses a new ConnectionString while it is open, so it is closed
                // first.
                if (DADataAccess.cnSqldb.State == ConnectionState.Open)
                {
				    DADataAccess.cnSqldb.Close();
                }
            
                DADataAccess.cnSqldb.ConnectionString = strConnectionString;
                // Both shared commands are pointed at the connection here. ExecuteNonQuery, the
                // scalar helpers and ExecuteProcedure depend on this having run.
                DADataAccess.cmdSqldb.Connection = DADataAccess.cnSqldb;
                DADataAccess.cmdProcSqldb.Connection = DADataAccess.cnSqldb;
                DADataAccess.cnSqldb.Open();

            }
            catch (Exception Err)
            {
                // Error 4 means the server-level open failed: the server could not be reached or
                // the credentials were refused, before any database was named.
                strServerMsg = "Can not connect to sepecifed server '" + BODataAccess.ServerName + "'.";
                strServerMsg = strServerMsg + System.Environment.NewLine + Err.Message;
                objErr.SetError((SByte)4, "CheckConnection", strServerMsg);
                return false;
            }
            #endregion
            //
            #region Database Connection String

            try
            {
                // The second stage repeats the server and credential parts exactly, then adds the
                // database name. The open below then tests that database on the same server.
                objErr.ErrorNumber = 0;
                //
                strConnectionString = "SERVER=" + strServerName + ";";
                if ((!String.IsNullOrEmpty(BODBInfo.UserName)) && (!String.IsNullOrEmpty(BODBInfo.Password)))
                {
                    strConnectionString = strConnectionString + "Integrated Security=false;";
                    strConnectionString = strConnectionString + "User ID=" + BODBInfo.UserName + ";";
                    strConnectionString = strConnectionString + "Password=" + BODBInfo.Password + ";";
                }
                else
                {
                    strConnectionString = strConnectionString + "Integrated Security=true;";
                }
                // Example: server "S", empty credentials and database "D" give
                // "SERVER=S;Integrated Security=true;Database=D;".
                strConnectionString = strConnectionString + "Database=" + BODataAccess.DatabaseName + ";";
                //
                if (DADataAccess.cnSqldb.State == ConnectionState.Open)
                {
                    // The connection is still open from the server-level test and must be closed
                    // before its string can change.
                    DADataAccess.cnSqldb.Close();
                }
                //
                DADataAccess.cnSqldb.ConnectionString = strConnectionString;
                // The commands are attached again after the string changes. This keeps them bound
                // to cnSqldb even if another object had been assigned in between.
                DADataAccess.cmdSqldb.Connection = DADataAccess.cnSqldb;
                DADataAccess.cmdProcSqldb.Connection = DADataAccess.cnSqldb;
                DADataAccess.cnSqldb.Open();
                //
				BODBInfo.ConnectionString = strConnectionString;

                // The error number is reset before returning true, so callers can test
                // objErr.ErrorNumber as well as the result.
                objErr.ErrorNumber = 0;
                return true;
            }
            #endregion
            #region Database Not Connected
            catch (Exception Err)
            {
                // Error 5 means the server answered but the named database could not be opened
                // with these credentials.
                strServerMsg = "Can not connect to sepecifed database '" + BODataAccess.DatabaseName + "'.";
                strServerMsg = strServerMsg + System.Environment.NewLine + Err.Message;
                objErr.SetError((SByte)5, "CheckConnection", strServerMsg);
                return false;
            }
            #endregion
        }

        /// <summary>
        /// Runs the same two-stage server-then-database check against the settings in boTest, using
        /// its own local SqlConnection. The shared cnSqldb, the commands and BODBInfo are left as
        /// they are. String building and the server open share one try block here, so a failure in
        /// either is reported as 4, never 3.
        /// </summary>
        public static bool CheckTestConnection(BODataServer boTest)
        {
            string strServerMsg = "";
            String strServerName = "";
            String strConnectionString = "";
            SqlConnection cnSqldbTest = new SqlConnection();

            try
            {
                objErr.ErrorNumber = 0;
                // The error name is set to "CheckConnection" so messages from this test look like
                // those of the live connect.
                objErr.ErrorName = "CheckConnection";
                //
                strServerName = boTest.ServerName;
                // The test's server name gets the same alias-to-address swap as the live
                // connection.
                strServerName = DADataAccess.UnMaskServerOnline(strServerName);
                //
                #region Server Connection String

                strConnectionString = "SERVER=" + strServerName + ";";
                if ((!String.IsNullOrEmpty(boTest.UserName)) && (!String.IsNullOrEmpty(boTest.Password)))
                {
                    strConnectionString = strConnectionString + "Integrated Security=false;";
                    strConnectionString = strConnectionString + "User ID=" + boTest.UserName + ";";
                    strConnectionString = strConnectionString + "Password=" + boTest.Password + ";";
                }
                else
                {
                    strConnectionString = strConnectionString + "Integrated Security=true;";
                }
                //
                #endregion
                //
                #region Server Not Connected
                //
                if (cnSqldbTest.State == ConnectionState.Open)
                {
                    // The connection was just created, so it cannot be open yet here. The check
                    // mirrors the live connect sequence.
                    cnSqldbTest.Close();
                }
                //
                cnSqldbTest.ConnectionString = strConnectionString;
                // Success of this open means the server accepted the credentials. The database is
                // not yet involved.
                cnSqldbTest.Open();
            }
            catch (Exception Err)
            {
                strServerMsg = "Can not connect to sepecifed server '" + boTest.ServerName + "'.";
                strServerMsg = strServerMsg + System.Environment.NewLine + Err.Message;
                objErr.SetError((SByte)4, "CheckConnection", strServerMsg);
                return false;
            }
            #endregion
            //
            #region Database Connection String

            try
            {
                objErr.ErrorNumber = 0;
                //
                strConnectionString = "SERVER=" + strServerName + ";";
                if ((!String.IsNullOrEmpty(boTest.UserName)) && (!String.IsNullOrEmpty(boTest.Password)))
                {
                    strConnectionString = strConnectionString + "Integrated Security=false;";
                    strConnectionString = strConnectionString + "User ID=" + boTest.UserName + ";";
                    strConnectionString = strConnectionString + "Password=" + boTest.Password + ";";
                }
                else
                {
                    strConnectionString = strConnectionString + "Integrated Security=true;";
                }
                // Appends boTest.DatabaseName, so this second open checks the database the user is
                // about to configure.
                strConnectionString = strConnectionString + "Database=" + boTest.DatabaseName + ";";
                //
                if (cnSqldbTest.State == ConnectionState.Open)
                {
                    cnSqldbTest.Close();
                }
                //
                cnSqldbTest.ConnectionString = strConnectionString;
                // The test connection is left open when the method returns true.
                cnSqldbTest.Open();

                return true;
            }
            #endregion
            #region Database Not Connected
            catch (Exception Err)
            {
                // Reported as error 5 with the test database name, the same number CheckConnection
                // uses for a database failure.
                strServerMsg = "Can not connect to sepecifed database '" + boTest.DatabaseName + "'.";
                strServerMsg = strServerMsg + System.Environment.NewLine + Err.Message;
                objErr.SetError((SByte)5, "CheckConnection", strServerMsg);
                return false;
            }
            #endregion
        }

        /// <summary>
        /// Compares case-insensitively through ToUpper. For example "myalias" matches an alias of
        /// "MYALIAS" and is replaced with ServerOnlineUnmask. Any other name is returned unchanged,
        /// and if the comparison throws (for instance on a null name) the input is returned as
        /// given.
        /// </summary>
        private static String UnMaskServerOnline(String strServer)
        {
            try
            {
                if (strServer.ToUpper() == BODataAccess.ServerOnline.ToUpper())
                {
                    strServer = BODataAccess.ServerOnlineUnmask;
                }

                return strServer;
            }
            catch (Exception)
            {
                return strServer;
            }
        }
#endregion
//
#region General Query Execution Function
        public static DataTable GetDataList(String strQuery)
        {
            // Uses its own SqlDataAdapter on cnSqldb, not the shared cmdSqldb. Parameters or the
            // transaction set on cmdSqldb do not apply to it. Fill opens a closed connection for
            // the call and closes it again. An empty result gives an empty table, while a failure
            // gives null and an entry in objErr.
            DataTable dtTable = new DataTable();
            //
            SqlDataAdapter adapter = new SqlDataAdapter(strQuery, DADataAccess.cnSqldb);
            //
            try
            {
                //
                #region Fill Table Method
                objErr.ErrorNumber = 0;

                adapter.Fill(dtTable);
                //
                return dtTable;
                #endregion
            }
            catch (Exception Err)
            {
                //
                objErr.SetError((SByte)(-1), "GetDataList", Err.Message);
                return null;
            }
        }

        /// <summary>
        /// Runs any statement through the shared cmdSqldb, replacing its previous CommandText. The
        /// number of affected rows is discarded, so true only means no exception was thrown: an
        /// UPDATE that matches nothing still returns true.
        /// </summary>
        public static bool ExecuteNonQuery(String strQuery)
        {
            try
            {
                objErr.ErrorNumber = 0;

                // No parameters are added here. The parameterised helpers clear
                // cmdSqldb.Parameters in their finally blocks, so none are left over from them.
                DADataAccess.cmdSqldb.CommandText = strQuery;
                DADataAccess.cmdSqldb.ExecuteNonQuery();
                //
                return true; 
            }
            catch (Exception Err)
            {
                objErr.SetError((SByte)(-1), "ExecuteNonQuery", "Execution Failed - " + Err.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns the first column of the first row as a double. Both no rows (a null result) and
        /// a SQL NULL become 0. For example SELECT MAX(x) over an empty table yields DBNull and
        /// returns 0. Because failure also returns 0, callers must read objErr.ErrorNumber to tell
        /// them apart; it is reset to 0 only after a successful run.
        /// </summary>
        public static Double ExecuteScalarQuery(String strQuery)
        {
            Double dblRetValue = 0;
            DataSet dsMSAccess = new DataSet();
            //
            try
            {
                DADataAccess.cmdSqldb.CommandText = strQuery;
                //
                Object objValue = new Object();
                objValue = DADataAccess.cmdSqldb.ExecuteScalar();
                if (objValue is System.DBNull)
                { dblRetValue = 0; }
                else if (objValue == null)
                { dblRetValue = 0; }
                else
                { dblRetValue = BLCommon.UnboxDouble(objValue); }
                
                //
                objErr.ErrorNumber = 0;
                //
                return dblRetValue; 
            }
            catch (Exception Err)
            {
                objErr.SetError((SByte)(-1), "ExecuteScalarQuery", "Execution failed - " + Err.Message);
                return 0;
            }
        }

        /// <summary>
        /// Same flow as ExecuteScalarQuery, but the value is converted with BLCommon.UnboxLongInt
        /// to a long. ConfigBackupReminder reads its frequency through this method.
        /// </summary>
        public static long ExecuteNonScalarQuery(String strQuery)
        {
            long lngRetValue = 0;
            DataSet dsMSAccess = new DataSet();
            //
            try
            {
                DADataAccess.cmdSqldb.CommandText = strQuery;
                //
                Object objValue = new Object();
                objValue = DADataAccess.cmdSqldb.ExecuteScalar();
                if (objValue is System.DBNull)
                { lngRetValue = 0; }
                else if (objValue == null)
                { lngRetValue = 0; }
                else
                { lngRetValue = BLCommon.UnboxLongInt(objValue); }

                //
                objErr.ErrorNumber = 0;
                //
                return lngRetValue;
            }
            catch (Exception Err)
            {
                objErr.SetError((SByte)(-1), "ExecuteNonScalarQuery", "Execution failed - " + Err.Message);
                return 0;
            }
        }

        /// <summary>
        /// Returns the first cell as a byte array. A SQL NULL becomes null. An empty result is also
        /// null, because the null object passes the DBNull test and casting null to byte[] yields
        /// null. A value of any other type fails the cast and is reported as an error with a null
        /// result.
        /// </summary>
        public static byte[] ExecuteScalarArray(String strQuery)
        {
            byte[] ReturnValue;
            Object objValue = new Object();

            try
            {
                DADataAccess.cmdSqldb.CommandText = strQuery;

                objValue = DADataAccess.cmdSqldb.ExecuteScalar();
                if (objValue != DBNull.Value)
                {
                    ReturnValue = (byte[])objValue;
                }
                else
                {
                    ReturnValue = null;
                }

                //
                objErr.ErrorNumber = 0;
                //
                return ReturnValue;
            }
            catch (Exception Err)
            {
                objErr.SetError((SByte)(-1), "ExecuteScalarArray", "Execution failed - " + Err.Message);
                return null;
            }
        }

        /// <summary>
        /// Points the shared adapter's SelectCommand at cmdSqldb and fills a new table. Most of the
        /// query methods in this class go through here. Returning null on failure means callers
        /// that read Rows at once, such as CheckTableExists, land in their own catch blocks.
        /// </summary>
        public static DataTable ExecuteDataQuery(String strQuery)
        {
            DataTable dtiRecordSet = new DataTable();
            //
            try
            {
                objErr.ErrorNumber = 0;
                DADataAccess.cmdSqldb.CommandText = strQuery ;
                //
                DADataAccess.daSqldb.SelectCommand = DADataAccess.cmdSqldb;
                dtiRecordSet.Clear();
                DADataAccess.daSqldb.Fill(dtiRecordSet);
                //
                objErr.ErrorNumber = 0;
                return dtiRecordSet;
            }
            catch (Exception Err)
            {
                objErr.SetError((SByte)(-1), "ExecuteDataQuery", "Execution Failed - " + Err.Message);
                return null;
            }
        }

        /// <summary>ExecuteDataQuery with the values as parameters @p0, @p1 ... in list order.</summary>
        public static DataTable ExecuteDataQuery(String strQuery, List<Object> lstValues)
        {
            // Same flow as the plain overload, but SetQueryParameters fills cmdSqldb.Parameters
            // first. For example the list {5, "A"} binds @p0=5 and @p1="A", and the query text
            // must use those names.
            DataTable dtiRecordSet = new DataTable();
            try
            {
                objErr.ErrorNumber = 0;
                DADataAccess.SetQueryParameters(strQuery, lstValues);
                DADataAccess.daSqldb.SelectCommand = DADataAccess.cmdSqldb;
                DADataAccess.daSqldb.Fill(dtiRecordSet);
                return dtiRecordSet;
            }
            catch (Exception Err)
            {
                objErr.SetError((SByte)(-1), "ExecuteDataQuery", "Execution Failed - " + Err.Message);
                return null;
            }
            finally
            {
                // Parameters are cleared in finally, on success or failure. Without this, the next
                // plain ExecuteNonQuery on the shared cmdSqldb would send stale parameters.
                DADataAccess.cmdSqldb.Parameters.Clear();
            }
        }

        /// <summary>
        /// Runs a stored procedure through cmdProcSqldb with whatever parameters AddParameter has
        /// collected. The call order is AddParameter(..., true) for the first parameter,
        /// AddParameter(..., false) for the rest, then ExecuteProcedure. Parameters are not cleared
        /// afterwards; they stay on the command until the next AddParameter call with the clear
        /// flag set.
        /// </summary>
        public static DataTable ExecuteProcedure(String strProcedure)
        {
            DataTable dtiRecordSet = new DataTable();
            //
            try
            {
                DADataAccess.cmdProcSqldb.CommandText = strProcedure;
                DADataAccess.cmdProcSqldb.CommandType = CommandType.StoredProcedure;
                //
                DADataAccess.daSqldb.SelectCommand = DADataAccess.cmdProcSqldb;
                DADataAccess.daSqldb.Fill(dtiRecordSet);
                //
                objErr.ErrorNumber = 0;
                return dtiRecordSet;
            }
            catch (Exception Err)
            {
                objErr.SetError((SByte)(-1), "ExecuteProcedure", "Execution failed - " + Err.Message);
                return null;
            }
        }

        private static void SetQueryParameters(String strQuery, List<Object> lstValues)
        {
            DADataAccess.cmdSqldb.Parameters.Clear();
            for (int intParam = 0; intParam < lstValues.Count; intParam++)
            {
                DADataAccess.cmdSqldb.Parameters.AddWithValue("@p" + intParam, lstValues[intParam] ?? DBNull.Value);
            }
            DADataAccess.cmdSqldb.CommandText = strQuery;
        }

        /// <summary>
        /// Parameterised counterpart of ExecuteNonQuery, used by UpdateDataConfiguration and
        /// WriteDataTableRecords for their INSERT statements. It reports errors under the name
        /// "ExecuteNonQuery" and returns true whenever no exception is thrown.
        /// </summary>
        private static bool ExecuteParameterNonQuery(String strQuery, List<Object> lstValues)
        {
            try
            {
                objErr.ErrorNumber = 0;
                DADataAccess.SetQueryParameters(strQuery, lstValues);
                DADataAccess.cmdSqldb.ExecuteNonQuery();
                return true;
            }
            catch (Exception Err)
            {
                objErr.SetError((SByte)(-1), "ExecuteNonQuery", "Execution Failed - " + Err.Message);
                return false;
            }
            finally
            {
                DADataAccess.cmdSqldb.Parameters.Clear();
            }
        }

        /// <summary>
        /// Parameterised scalar that returns a long. Null and DBNull both give 0, as in
        /// ExecuteNonScalarQuery, and errors are labelled with that method's name.
        /// UpdateDataConfiguration uses it for its existence COUNT.
        /// </summary>
        private static long ExecuteParameterScalar(String strQuery, List<Object> lstValues)
        {
            try
            {
                DADataAccess.SetQueryParameters(strQuery, lstValues);
                Object objValue = DADataAccess.cmdSqldb.ExecuteScalar();
                objErr.ErrorNumber = 0;
                if ((objValue == null) || (objValue is System.DBNull))
                { return 0; }
                return BLCommon.UnboxLongInt(objValue);
            }
            catch (Exception Err)
            {
                objErr.SetError((SByte)(-1), "ExecuteNonScalarQuery", "Execution failed - " + Err.Message);
                return 0;
            }
            finally
            {
                // Cleared in finally, as in the other parameterised helpers.
                // UpdateDataConfiguration then builds a fresh list for the INSERT that may follow.
                DADataAccess.cmdSqldb.Parameters.Clear();
            }
        }

        /// <summary>
        /// Adds one named parameter to cmdProcSqldb, the procedure command only. Parameters
        /// accumulate across calls until one passes blnParClear as true, which empties the list
        /// before adding. A failure, for example a duplicate name, is recorded in objErr and the
        /// parameter is not added.
        /// </summary>
        public static void AddParameter(String strParName, Object strParValue, bool blnParClear)
        {
            SqlParameter sqlParsValue = new SqlParameter();
            //
            try
            {
                objErr.ErrorNumber = 0;
                //
                if (blnParClear)
                {
                   DADataAccess.cmdProcSqldb.Parameters.Clear();
                }
                //
                sqlParsValue.ParameterName = strParName;
                sqlParsValue.Value = strParValue;
                //
                DADataAccess.cmdProcSqldb.Parameters.Add(sqlParsValue);
            }
            catch (Exception Err)
            {
                objErr.SetError((SByte)(-1), "AddParameter", Err.Message);
            }
        }
#endregion
// 
#region Database Schema
        public System.Data.DataTable ListTableNames()
        {
            System.Data.DataTable dtTableNames = new System.Data.DataTable();

            try
            {
                // GetSchema needs the shared connection to be open. The result is the provider's
                // table catalogue with a TABLE_NAME column, which DownloadDatabase iterates.
                // Failures return null without an objErr entry.
                dtTableNames = DADataAccess.cnSqldb.GetSchema("Tables");
                //
                return dtTableNames;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public System.Data.DataTable ListColumnNames()
        {
			try
			{
				// Returns one row per column of every table in the current database. The rows
				// include the TABLE_NAME, COLUMN_NAME, ORDINAL_POSITION, DATA_TYPE and
				// CHARACTER_MAXIMUM_LENGTH columns that ListTableStructure and UpdateDatabase
				// read.
				return DADataAccess.cnSqldb.GetSchema("Columns");
			}
			catch (Exception Err)
			{
                objErr.SetError((SByte)(-1), "DatabaseSchema", Err.Message);
                return null;
			}
        }
        
        /// <summary>
        /// The restriction array is catalog, owner and table. Null entries do not restrict, so a
        /// table with this name in any schema of the database matches. For example "MstrLedger"
        /// returns that table's column rows, and an unknown name returns an empty table, not null.
        /// </summary>
        public DataTable ListTableColumn(String strTableName)
        {
            try
            {
                //
                return  DADataAccess.cnSqldb.GetSchema("Columns", new String[] { null, null, strTableName });
                //
            }
            catch (Exception Err)
            {
                objErr.SetError((SByte)(-1), "DatabaseSchema", Err.Message);
                return null;
            }
        }

        public DataTable ListGeneralTableColumn()
        {
            DataTable dtTblList = new DataTable();
            //
            String[] strTable = new String[12];

            try
            {
                dtTblList = ListTableStructure(strTable);
                return dtTblList;
            }
            catch (Exception Err)
            {
                objErr.SetError((SByte)(-1), "ListGeneralTableColumn", Err.Message);
                return null;
            }
        }

        /// <summary>
        /// Slot 0 is left null. ListTableStructure skips null and empty entries, so gaps in the
        /// fixed 12-slot array are harmless and only the eleven named tables are read.
        /// </summary>
        public DataTable ListAccountsTableColumn()
        {
            DataTable dtTblList = new DataTable();
            //
            String[] strTable = new String[12];
            //
            try
            {
                strTable[1] = "MstrCostGroup";
                strTable[2] = "MstrCostCentres";
                strTable[3] = "MstrLedgerGroup";
                strTable[4] = "MstrLedger";
                strTable[5] = "TransLedgerOpening";
                strTable[6] = "TransLedgerMain";
                strTable[7] = "TransLedgerHead";
                strTable[8] = "TransLedgerDetails";
                strTable[9] = "TransAccMatching";
                strTable[10] = "AccTransaction";
                strTable[11] = "AccTransDetails";
                //
                dtTblList = ListTableStructure(strTable);
                return dtTblList;
            }
            catch (Exception Err)
            {
                objErr.SetError((SByte)(-1), "ListAccountsTableColumn", Err.Message);
                return null;
            }
        }

        /// <summary>
        /// Only the first two of the twelve slots are filled. The remaining null entries are
        /// skipped.
        /// </summary>
        public DataTable ListCustomerTableColumn()
        {
            DataTable dtTblList = new DataTable();
            //
            String[] strTable = new String[12];
            //
            try
            {
                strTable[0] = "MstrCustomer";
                strTable[1] = "TransCustomerOpening";
                //
                dtTblList = ListTableStructure(strTable);
                return dtTblList;
            }
            catch (Exception Err)
            {
                objErr.SetError((SByte)(-1), "ListCustomerTableColumn", Err.Message);
                return null;
            }
        }

        public DataTable ListMemberTableColumn()
        {
            DataTable dtTblList = new DataTable();
            //
            String[] strTable = new String[5];
            //
            try
            {
                strTable[0] = "MstrMemberType";
                strTable[1] = "MstrMemberClass";
                strTable[2] = "MstrMember";
                strTable[3] = "MstrMemberDetails";
                strTable[4] = "TransMemberOpening";
                //
                dtTblList = ListTableStructure(strTable);
                return dtTblList;
            }
            catch (Exception Err)
            {
                objErr.SetError((SByte)(-1), "ListMemberTableColumn", Err.Message);
                return null;
            }
        }

        public DataTable ListServiceTableColumn()
        {
            DataTable dtTblList = new DataTable();
            //
            String[] strTable = new String[12];
            //
            try
            {
                strTable[0] = "MstrServiceGroups";
                strTable[1] = "MstrService";
                strTable[2] = "TransServiceMain";
                strTable[3] = "TransServiceReceiptHead";
                strTable[4] = "TransServiceReceiptDetails";
                strTable[5] = "TransServicePaymentHead";
                strTable[6] = "TransServicePaymentDetails";
                //
                dtTblList = ListTableStructure(strTable);
                return dtTblList;
            }
            catch (Exception Err)
            {
                objErr.SetError((SByte)(-1), "ListServiceTableColumn", Err.Message);
                return null;
            }
        }

        /// <summary>
        /// Collects column metadata for the named tables into the five-column layout that
        /// UpdateDatabase and CreateTable read. Rows follow the order of the array, and within a
        /// table the order GetSchema returned them in. The view has no Sort, so that order is kept.
        /// </summary>
        public DataTable ListTableStructure(String[] strTableName)
        {
            DataTable dtHeaderDataSet;
            //
            DataTable dtTblList = new DataTable();
            //
            try
            {
                for (int intCount = 0; intCount <= strTableName.GetUpperBound(0); intCount++)
                {
                    if (!String.IsNullOrEmpty(strTableName[intCount]))
                    {
                        dtHeaderDataSet = new DataTable();
                        // ListTableColumn returns null on error. Merge(null) then throws, so the
                        // whole listing fails and returns null rather than skipping that table.
                        dtHeaderDataSet = ListTableColumn(strTableName[intCount]);
                        // The first Merge into the empty table brings in the schema column
                        // definitions, and later merges append rows under the same columns.
                        dtTblList.Merge(dtHeaderDataSet);
                    }
                }
                //
                DataView dtvSorting = new System.Data.DataView(dtTblList);
                // ToTable with distinct set to false keeps every row and keeps only these five
                // columns in this order. This is the structure format that UpdateDatabase accepts.
                dtTblList = dtvSorting.ToTable(false, new String[] { "TABLE_NAME", "COLUMN_NAME", "ORDINAL_POSITION", "DATA_TYPE", "CHARACTER_MAXIMUM_LENGTH" });
                //
                return dtTblList;
            }
            catch (Exception Err)
            {
                objErr.SetError((SByte)(-1), "ListTableStructure", Err.Message);
                return null;
            }
        }

        /// <summary>
        /// Computes the next key as the highest existing value plus one, using one MAX query
        /// through BLDataAccess.ExecuteScalarQuery. For example a current maximum of 41 returns 42.
        /// An empty result text is treated as 0, giving 1. Errors return 0, which is never a valid
        /// next number from this formula.
        /// </summary>
        public static long NextKeyNumber(String strTableName, String strKeyField)
        {
            String strQryString = "";
            String strKeyValue = "";
            long lngKeyValue = 0;
            long lngNextValue;
            try
            {
                // Table and field names are concatenated into the SQL text as given, without
                // brackets or escaping.
                strQryString = "SELECT Max(" + strKeyField + ") AS NextNumber FROM " + strTableName;
                strKeyValue = BLDataAccess.ExecuteScalarQuery(strQryString).ToString();
                lngKeyValue = BLCommon.UnboxLongInt((String.IsNullOrEmpty(strKeyValue)) ? ("0") : (strKeyValue));
                lngNextValue = lngKeyValue + 1;

                return lngNextValue;
            }
            catch (Exception Err)
            {
                objErr.SetError((SByte)(-1), "NextKeyNumber", Err.Message);
                return 0;
            }
        }

        public static bool CheckTableExists(String strTableName)
        {
            String strQryString = "";
            bool blnReturn = false;
            DataTable dtTable = new DataTable();
            //
            try
            {
                // Doubling single quotes keeps the name inside the string literal, so O'Brien
                // becomes 'O''Brien'. The sysobjects query has no type filter, so a view,
                // procedure or any other object with that name also counts as existing.
                strQryString = "SELECT Id FROM sysobjects WHERE (Name = '" + strTableName.Replace("'", "''") + "')";
                dtTable = DADataAccess.ExecuteDataQuery(strQryString);
                // ExecuteDataQuery returns null on a query error. Reading Rows then throws, which
                // the catch turns into false with an entry in objErr.
                if (dtTable.Rows.Count > 0)
                {
                    blnReturn = true;
                }
                return blnReturn;
            }
            catch (Exception Err)
            {
                objErr.SetError((SByte)(-1), "CheckTableExists", Err.Message);
                return false;
            }
        }

        public static bool CheckColumnExists(String strTableName, String strFieldName)
        {
            String strQryString = "";
            bool blnReturn = false;
            DataTable dtTable = new DataTable();
            //
            try
            {
                strQryString = "SELECT Name FROM syscolumns ";
                // The subquery must return one id. If several objects share the table name, SQL
                // Server raises an error, and the method reports it and returns false.
                strQryString = strQryString + "WHERE (id=(SELECT Id FROM sysobjects WHERE Name = '" + strTableName.Replace("'", "''") + "')) ";
                strQryString = strQryString + "AND (Name = '" + strFieldName.Replace("'", "''") + "')";
                //
                dtTable = DADataAccess.ExecuteDataQuery(strQryString);
                if (dtTable.Rows.Count > 0)
                {
                    blnReturn = true;
                }
                return blnReturn;
            }
            catch (Exception Err)
            {
                objErr.SetError((SByte)(-1), "CheckColumnExists", Err.Message);
                return false;
            }
        }

        /// <summary>
        /// Builds and runs CREATE TABLE [name]([col] type, ...) from rows in the ListTableStructure
        /// layout, in the order the rows are given. For example rows (Id, int) and (Name, nvarchar,
        /// 100) give "CREATE TABLE [T]([Id] INT DEFAULT 0 , [Name] NVARCHAR(100) NULL )". The
        /// result is ExecuteNonQuery's success flag.
        /// </summary>
        public static bool CreateTable(String strTableName, DataTable dtFieldList)
        {
            bool blnReturn = false;
            String strQryString = "";
            int intSize = 0;
            //
            try
            {
                strQryString = "CREATE TABLE [" + strTableName + "](";
                for (int intCount = 0; intCount < dtFieldList.Rows.Count; intCount++)
                {
                    //
                    strQryString = strQryString + "[" + dtFieldList.Rows[intCount]["COLUMN_NAME"].ToString() + "] ";
                    // The length column is read as text and converted by BLCommon.UnboxInteger.
                    // For length types, a 0 result later becomes 50 in ColumnDataType and -1
                    // becomes MAX.
                    intSize = BLCommon.UnboxInteger(dtFieldList.Rows[intCount]["CHARACTER_MAXIMUM_LENGTH"].ToString());
                    strQryString = strQryString + DADataAccess.ColumnDataType(dtFieldList.Rows[intCount]["DATA_TYPE"].ToString(), intSize);
                    // The last row closes the parenthesis and every earlier row is followed by a
                    // comma, so the column list is well formed for one or more rows.
                    if (intCount == dtFieldList.Rows.Count - 1)
                    {
                        strQryString = strQryString + ")";
                    }
                    else
                    {
                        strQryString = strQryString + ", ";
                    }
                }
                //
                blnReturn = DADataAccess.ExecuteNonQuery(strQryString);
                return blnReturn;
            }
            catch (Exception Err)
            {
                objErr.SetError((SByte)(-1), "CheckTableExists", Err.Message);
                return false;
            }
        }

        /// <summary>
        /// Adds one column with ALTER TABLE ... ADD, using the definition from ColumnDataType.
        /// Table and column names are not bracketed here, unlike in CreateTable. If the type is not
        /// in ColumnDataType's list, the definition is empty and the server rejects the statement,
        /// which gives false.
        /// </summary>
        public static bool CreateColumn(String strTableName, String strFieldName, String strDataType, int intColSize)
        {
            bool blnReturn = false;
            String strQryString = "";
            //
            try
            {
                strQryString = "ALTER TABLE " + strTableName + " ADD " + strFieldName + " ";
                strQryString = strQryString + DADataAccess.ColumnDataType(strDataType, intColSize);
                blnReturn = DADataAccess.ExecuteNonQuery(strQryString);
                return blnReturn;
            }
            catch (Exception Err)
            {
                objErr.SetError((SByte)(-1), "CreateColumn", Err.Message);
                return false;
            }
        }

        /// <summary>
        /// Maps a SQL type name to a column definition. Length types get a size and NULL,
        /// large-object types get NULL alone, date types are narrowed to DATE, DATETIME or TIME,
        /// and numeric types get DEFAULT 0. A size of 0 becomes 50 and -1 becomes MAX. For example
        /// ("nvarchar", 0) gives "NVARCHAR(50) NULL " and ("varchar", -1) gives "VARCHAR(MAX) NULL
        /// ". An unlisted type gives "".
        /// </summary>
        private static String ColumnDataType(String strDataType, int intFieldSize)
        {
            String strRetValue = "";
            //
            try
            {
                // Only 0 is replaced with 50. A reported -1 is kept and selects the MAX form
                // below.
                if (intFieldSize == 0)
                {
                    intFieldSize = 50;
                }

                strDataType = strDataType.ToUpper().Trim();
                switch(strDataType) 
                {
                    case "BINARY":
                    case "VARBINARY":
                    case "CHAR":
                    case "NCHAR":
                    case "NVARCHAR":
                    case "VARCHAR":
                    case "VARIANT":
                    case "TEXT":
                        //
                        strRetValue = strDataType + "(" + intFieldSize.ToString() + ") NULL ";
                        //
                        if (intFieldSize == -1)
                        {
                            // SQL Server reports -1 as CHARACTER_MAXIMUM_LENGTH for max-length
                            // columns, so -1 maps to the (MAX) form.
                            strRetValue = strDataType + "(MAX) NULL ";
                        }
                        break;
                    case "NTEXT":
                    case "IMAGE":
                        //
                        strRetValue = strDataType + " NULL ";
                        break;
                    case "DATE":
                        strRetValue = "DATE NULL ";
                        break;
                    case "DATETIME":
                    case "DATETIME2":
                    case "SMALLDATETIME":
                        // DATETIME2 and SMALLDATETIME are both created as DATETIME, so a copied
                        // column can differ in precision and range from its source.
                        strRetValue = "DATETIME NULL ";
                        break;
                    case "TIME":
                    case "TIMESTAMP":
                        // TIMESTAMP is created as TIME here, the same as TIME.
                        strRetValue = "TIME NULL ";
                        break;
                    case "NUMERIC":
                    case "BIGINT":
                    case "DECIMAL":
                    case "FLOAT":
                    case "REAL":
                        // The numeric types get DEFAULT 0 and no NULL clause, so they take the
                        // server's default nullability.
                        strRetValue = strDataType + " DEFAULT 0 ";
                        break;
                    case "MONEY":
                    case "SMALLMONEY":
                        strRetValue = strDataType + " DEFAULT 0 ";
                        break;
                    case "BIT":
                    case "TINYINT":
                    case "INT":
                    case "SMALLINT":
                        strRetValue = strDataType + " DEFAULT 0 ";
                        break;
                    default:
                        strRetValue = "";
                        break;
                }

                return strRetValue;
            }
            catch (Exception)
            {
                return "";
            }
        }
        
        /// <summary>
        /// Classifies a .NET type name by how its values are handled when rows are written. It
        /// returns a quote for text, D for dates, and an empty string for numbers and anything
        /// unlisted. For example "System.String" upper-cases to "SYSTEM.STRING", loses "SYSTEM" and
        /// the dot, and becomes "STRING", giving a quote. "System.DateTime" gives D, and
        /// "System.Int32" becomes "INT32", giving "".
        /// </summary>
        private static String DataTypeDelimiter(String strDataType)
        {
            String strRetValue = "";
            //
            try
            {
                strDataType = strDataType.ToUpper();
                strDataType = strDataType.Replace("SYSTEM", "");
                strDataType = strDataType.Replace(".", "");
                strDataType = strDataType.Trim(); ;
                // Names not listed, such as "BOOLEAN" from System.Boolean or "BYTE[]" from
                // System.Byte[], reach default and are treated like numbers.
                switch (strDataType) 
                { 
                    case "BINARY":
                    case "VARBINARY":
                    case "CHAR":
                    case "NCHAR":
                    case "NVARCHAR":
                    case "VARCHAR":
                    case "VARIANT":
                    case "TEXT":
                    case "NTEXT":
                    case "IMAGE":
                    case "STRING":
                        strRetValue = "'";
                        break;
                    case "DATE":
                    case "DATETIME":
                    case "DATETIME2":
                    case "SMALLDATETIME":
                    case "TIME":
                    case "TIMESTAMP":
                        strRetValue = "D";
                        break;
                    case "NUMERIC":
                    case "BIGINT":
                    case "DECIMAL":
                    case "FLOAT":
                    case "REAL":
                    case "MONEY":
                    case "SMALLMONEY":
                    case "BIT":
                    case "TINYINT":
                    case "INT":
                    case "SMALLINT":
                    case "INT16":
                    case "INT32":
                    case "INT64":
                    case "LONG":
                    case "DOUBLE":
                    case "BYTE":
                    case "SINGLE":
                        strRetValue = "";
                        break;
                    default:
                        strRetValue = "";
                        break;
                }

                return strRetValue;
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Brings the live database up to the structure in dtStruct, which uses the
        /// ListTableStructure layout. It runs two passes: the first creates each missing table from
        /// its rows, and the second adds each column that is still absent. Results of individual
        /// CREATE and ALTER calls are not checked, so true means the loops completed; their
        /// failures are only in objErr. Any exception ends the run with false.
        /// </summary>
        public static bool UpdateDatabase(DataTable dtStruct, ProgressBar pbrUpdate = null) 
        {
            DataView srtStruct;
            //
            int intSize = 0;
            bool blnReturn = true;
            String strDataType = "";
            String strTableName = "";
            String strColumnName = "";
            DataTable dtTableName = new DataTable();
            DataTable dtInfo = new DataTable();
            DataTable dtSchema = new DataTable();
            DataTable dtColumn = new DataTable();
            //
            try
            {
                if (pbrUpdate != null)
                {
                    pbrUpdate.Minimum = 0;
                    // This maximum is replaced below by the number of distinct tables for the
                    // first pass. It is set back to the row count before the second pass.
                    pbrUpdate.Maximum = dtStruct.Rows.Count;
                }

                srtStruct = new DataView(dtStruct);
                dtTableName = srtStruct.ToTable(true, new String[] { "TABLE_NAME" });
                // Creating an instance resets the shared objErr before the schema snapshot is
                // taken. This snapshot is used only to decide which tables are missing.
                dtSchema = new DADataAccess().ListColumnNames();
            
                if (pbrUpdate != null)
                {
                    pbrUpdate.Maximum = dtTableName.Rows.Count;
                }

                for (int intRow = 0; intRow < dtTableName.Rows.Count; intRow++)
                {
                    strTableName = dtTableName.Rows[intRow]["TABLE_NAME"].ToString();
                    //
                    if (dtSchema.Select("TABLE_NAME = '" + strTableName + "'").Length == 0)
                    {
                        srtStruct.RowFilter = "(TABLE_NAME = '" + strTableName + "')";
                        // CreateTable emits columns in row order, so the filtered view is sorted
                        // by ORDINAL_POSITION first.
                        srtStruct.Sort = "ORDINAL_POSITION";
                        dtInfo = srtStruct.ToTable();
                        //
                        DADataAccess.CreateTable(strTableName, dtInfo);
                    }

                    if (pbrUpdate != null)
                    {
                        pbrUpdate.Value = intRow;
                    }
                }
                //
                if (pbrUpdate != null)
                {
                    pbrUpdate.Value = 0;
                    pbrUpdate.Minimum = 0;
                    pbrUpdate.Maximum = dtStruct.Rows.Count;
                }

                // The schema is read again after the first pass, so tables just created are seen
                // with their columns and are not given the same columns a second time. This read
                // also clears objErr through the constructor.
                dtSchema = new DADataAccess().ListColumnNames();
                for (int intRow = 0; intRow < dtStruct.Rows.Count; intRow++)
                {
                    strTableName = dtStruct.Rows[intRow]["TABLE_NAME"].ToString();
                    strColumnName = dtStruct.Rows[intRow]["COLUMN_NAME"].ToString();
                    //
                    DataView srtColumn = new DataView(dtSchema);
                    // CopyToDataTable throws when the selection has no rows, for example for a
                    // table whose CREATE failed in the first pass. The exception ends the whole
                    // update with false.
                    dtColumn = dtSchema.Select("TABLE_NAME = '" + strTableName + "'").CopyToDataTable();
                    //
                    if (dtColumn.Select("COLUMN_NAME = '" + strColumnName + "'").Length == 0)
                    {
                        strDataType = dtStruct.Rows[intRow]["DATA_TYPE"].ToString();
                        // The length is passed straight to ColumnDataType, where 0 becomes 50 and
                        // -1 becomes MAX.
                        intSize = BLCommon.UnboxInteger(dtStruct.Rows[intRow]["CHARACTER_MAXIMUM_LENGTH"]);

                        DADataAccess.CreateColumn(strTableName, strColumnName, strDataType, intSize);
                    }

                    if (pbrUpdate != null)
                    {
                        pbrUpdate.Value = intRow;
                    }
                }
                //
                return blnReturn;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Writes the data of every table in the table catalogue to its own XML file, named after
        /// the table, in the download folder. The tables are read one at a time with SELECT *.
        /// Returns true only if every table was written. The first failure, for example a null
        /// result from ExecuteDataQuery, stops the loop and is reported as "ImportDataXML".
        /// </summary>
        public static bool DownloadDatabase(BODataDownload boDownload)
        {
            String strQryString = "";
            String strFileName = "";
            String strTableName = "";
            DataTable dtTableName = new DataTable();
            DataTable dtDataDownload;
            //
            String strDownLoadFolder = "";
            ProgressBar pbrSend = null;
            //
            try
            {
                strDownLoadFolder = boDownload.DownLoadFolder;
                pbrSend = boDownload.pbrUpdate;

                // Creating an instance to reach ListTableNames also clears the shared objErr.
                dtTableName = new DADataAccess().ListTableNames();
                //
                if (pbrSend != null)
                {
                    pbrSend.Minimum = 0;
                    // The maximum is one more than the number of tables, and the loop sets Value
                    // to the zero-based index.
                    pbrSend.Maximum = dtTableName.Rows.Count + 1;
                }
                //
                for (int intPointer = 0; intPointer < dtTableName.Rows.Count; intPointer++)
                {
                    strTableName = BLCommon.UnboxString(dtTableName.Rows[intPointer]["TABLE_NAME"], 250);
                    //
                    strQryString = "SELECT * FROM " + strTableName;
                    strFileName = strDownLoadFolder + "\\" + strTableName + ".xml";
                    //
                    dtDataDownload = new DataTable(strTableName);
                    dtDataDownload = ExecuteDataQuery(strQryString);
                    //
                    dtDataDownload.TableName = strTableName;
                    dtDataDownload.WriteXml(strFileName);
                    //
                    if (pbrSend != null)
                    {
                        pbrSend.Value = intPointer;
                    }
                }
                //
                return true;
            }
            catch (Exception Err)
            {
                objErr.SetError((SByte)(-1), "ImportDataXML", Err.Message);
                return false;
            }
        }

        public System.Data.DataTable ListTablesConfiguration()
        {
            String strQryString = "";
            //
            DataTable dtTable = new DataTable();
            
            try
            {
                //    
                strQryString = "SELECT TABLE_NAME AS TableName, COLUMN_NAME AS ColumnName, DATA_TYPE AS ColumnType, CHARACTER_MAXIMUM_LENGTH AS ColumnSize ";
                // Reads column metadata for every table whose name starts with CONFIG in any case.
                // UPPER makes the match case-insensitive, and the aliases give the column names
                // TableName, ColumnName, ColumnType and ColumnSize. Rows come ordered by table and
                // then column position.
                strQryString += "FROM INFORMATION_SCHEMA.COLUMNS ";
                strQryString += "WHERE (UPPER(TABLE_NAME) LIKE 'CONFIG%')";
                strQryString += "ORDER BY TABLE_NAME, ORDINAL_POSITION";
                //
                dtTable = DADataAccess.ExecuteDataQuery(strQryString);
                return dtTable;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static DataTable ListKeysConfiguration()
        {
            String strQryString = "";
            //
            DataTable dtTable = new DataTable();
            
            try
            {
                //    
                strQryString = "SELECT ConfigTable, [1]AS KeyField01, [2] AS KeyField02, [3] AS KeyField03 ";
                strQryString += "FROM (";
                strQryString += "SELECT TABLE_NAME AS ConfigTable, COLUMN_NAME, ORDINAL_POSITION ";
                strQryString += "FROM INFORMATION_SCHEMA.KEY_COLUMN_USAGE ";
                strQryString += "WHERE (UPPER(TABLE_NAME) LIKE 'CONFIG%')";
                strQryString += ") Config ";
                strQryString += "PIVOT(";
                strQryString += "MIN(COLUMN_NAME) ";
                strQryString += "FOR ORDINAL_POSITION IN ([1],[2],[3])";
                strQryString += ") AS Config_Table;";
                //
                dtTable = DADataAccess.ExecuteDataQuery(strQryString);
                return dtTable;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public DataTable FindDataConfiguration(String strConfigTable)
        {
            String strQryString = "";
            //
            DataTable dtTable = new DataTable();
            
            try
            {
                //    
                strQryString = "SELECT * FROM " + strConfigTable;
                //
                dtTable = DADataAccess.ExecuteDataQuery(strQryString);
                return dtTable;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static bool UpdateDataConfiguration(DataTable dtConfig, String strTableName)
        {
            String strQryString = "";
            //
            long lngRecords = 0;
            String strDataType = "";
            String strColumns = "";
            String strValues = "";
            String strWhere = "";
            //
            String strKeyField01 = "";
            String strKeyField02 = "";
            String strKeyField03 = "";
            //
            String strDelimiter = "";
            String strColumnName = "";
            String strValue = "";
            String strParam = "";
            Object objCell;
            List<Object> lstValues;
            DataRow drwRecord;
            DataTable dtFormat = new System.Data.DataTable();
            DataTable dtConfigKey = new System.Data.DataTable();
            //
            try
            {
                dtFormat.Columns.Add("ColumnName");
                dtFormat.Columns.Add("Delimiter");
                //
                if (dtConfig != null)
                {
                    for (int intColumn = 0; intColumn < dtConfig.Columns.Count; intColumn++)
                    {
                        drwRecord = dtFormat.NewRow();
                        strColumnName = dtConfig.Columns[intColumn].ColumnName;
                        strDataType = dtConfig.Columns[intColumn].DataType.ToString();
                        // Each column is classified once from its .NET type. The stored delimiter
                        // then decides for every row how its values are bound.
                        strDelimiter = DataTypeDelimiter(strDataType);
                        // Dates are folded into the text class here, so they are sent as their
                        // string form, the same as strings.
                        if (strDelimiter == "D") {strDelimiter = "'";}
                        //
                        drwRecord["ColumnName"] = strColumnName;
                        drwRecord["Delimiter"] = strDelimiter;

                        dtFormat.Rows.Add(drwRecord);
                        //
                        strColumns = strColumns + strColumnName;
                        if (intColumn < dtConfig.Columns.Count - 1) 
                            { strColumns = strColumns + ","; }
                    }
                }
                //
                dtConfigKey = DAMSAccess.FindKeyConfiguration(strTableName);
                if (dtConfigKey.Rows.Count > 0)
                {
                    //
                    strKeyField01 = BLCommon.UnboxString(dtConfigKey.Rows[0]["KeyField01"], 50);
                    strKeyField02 = BLCommon.UnboxString(dtConfigKey.Rows[0]["KeyField02"], 50);
                    strKeyField03 = BLCommon.UnboxString(dtConfigKey.Rows[0]["KeyField03"], 50);
                    //
                    for (int intRow = 0; intRow < dtConfig.Rows.Count; intRow++)
                    {
                        strValues = "";
                        strWhere = "";
                        lstValues = new List<Object>();
                        //
                        for (int intColumn = 0; intColumn < dtConfig.Columns.Count; intColumn++)
                        {
                            //
                            strColumnName = dtFormat.Rows[intColumn]["ColumnName"].ToString();
                            strDelimiter = dtFormat.Rows[intColumn]["Delimiter"].ToString();
                            objCell = dtConfig.Rows[intRow][strColumnName];
                            strValue = BLCommon.UnboxString(objCell, 250);
                            if (String.IsNullOrEmpty(strDelimiter))
                            {
                                // For numeric or unclassified columns, an empty text form is sent
                                // as 0 and any other value is sent as the original cell object.
                                // For example an empty Rate cell becomes @p1 = 0.
                                lstValues.Add((String.IsNullOrEmpty(strValue)) ? (Object)0 : objCell);
                            }
                            else
                            {
                                // Text and date columns are bound as their string form from
                                // BLCommon.UnboxString with a limit of 250, with null replaced by
                                // "".
                                lstValues.Add(strValue ?? "");
                            }
                            strParam = "@p" + intColumn;
                            //
                            //Insert String
                            strValues = strValues + strParam;
                            if (intColumn < dtConfig.Columns.Count - 1) 
                                { strValues = strValues + ","; }
                            //
                            //Where String
                            if (strColumnName == strKeyField01)
                            {
                                if (!String.IsNullOrEmpty(strWhere)) { strWhere = strWhere + " AND "; }
                                strWhere = strWhere + "(" + strKeyField01 + " = "  + strParam + ")";
                            }
                            else if (strColumnName == strKeyField02)
                            {
                                if (!String.IsNullOrEmpty(strWhere)) { strWhere = strWhere + " AND "; }
                                strWhere = strWhere + "(" + strKeyField02 + " = "  + strParam + ")";
                            }
                            else if (strColumnName == strKeyField03)
                            {
                                if (!String.IsNullOrEmpty(strWhere)) { strWhere = strWhere + " AND "; }
                                strWhere = strWhere + "(" + strKeyField03 + " = " + strParam + ")";
                            }
                        }
                        //
                        strQryString = "SELECT COUNT(" + strKeyField01 + ") AS RecCount ";
                        // The COUNT query refers only to the key parameters, while the list still
                        // carries every column's value. Because SqlClient declares each parameter
                        // by name, the unused ones do no harm.
                        strQryString = strQryString + "FROM " + strTableName + " WHERE (" + strWhere + ")";
                        lngRecords = DADataAccess.ExecuteParameterScalar(strQryString, lstValues);
                        //
                        if (lngRecords == 0)
                        {
                            strQryString = "INSERT INTO " + strTableName + "(" + strColumns + ") VALUES (" + strValues + ")";
                            DADataAccess.ExecuteParameterNonQuery(strQryString, lstValues);
                        }
                    }
                }
                //
                return true;
            }
            catch (Exception Err)
            {
                objErr.SetError((SByte)(-1), "SaveDataConfiguration", Err.Message);
                return false;
            }
        }

        /// <summary>
        /// Opens a separate Jet OLE DB 4.0 connection to the given Access file, runs one statement,
        /// and closes the connection in finally whether or not it succeeded. The statement is run
        /// through ExecuteReader and the reader is never read. True means no exception, and
        /// failures are not written to objErr.
        /// </summary>
        public static bool WriteAccessDatabase(string strFileName, string strQuery)
        {
            String strProvider = "";
            OleDbCommand cmdAccess;
            OleDbConnection cnAccess = new OleDbConnection();
            //
            try
            {
                strProvider = "Provider=Microsoft.Jet.OLEDB.4.0;";
                strProvider = strProvider + "Data Source=" + strFileName;
                //
                cnAccess = new OleDbConnection(strProvider);
                cmdAccess = new OleDbCommand(strQuery, cnAccess);
                cnAccess.Open();
                
                cmdAccess.ExecuteReader();
                
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                if (cnAccess.State == ConnectionState.Open)
                {
                    cnAccess.Close();
                }
            }
        }

        /// <summary>
        /// Fills a table from an Access file over its own OLE DB connection, which is closed in
        /// finally. Returns null on any failure, with no objErr entry.
        /// </summary>
        public static DataTable ReadAccessDatabase(string strFileName, string strQuery)
        {
            String strProvider = "";
            DataTable dtTable = new DataTable();
            OleDbDataAdapter daAccess;
            OleDbConnection cnAccess = new OleDbConnection();
            //
            try
            {
                strProvider = "Provider=Microsoft.Jet.OLEDB.4.0;";
                strProvider = strProvider + "Data Source=" + strFileName;
                //
                cnAccess = new OleDbConnection(strProvider);
                cnAccess.Open();
                //
                daAccess = new OleDbDataAdapter(strQuery, cnAccess);
                daAccess.Fill(dtTable);
                //
                return dtTable;
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                if (cnAccess.State == ConnectionState.Open)
                {
                    cnAccess.Close();
                }
            }
        }
#endregion
//
#region Data Server Configuration
        public static DataTable SearchDataServers()
        {
            String strQryString = "";
            //
            DataTable dtRetValue = new DataTable();

            try
            {
                // The NumberColumn and NameColumn aliases give the same two-column lookup shape
                // that SearchDataLocation returns. Only servers with ServerStatus 1 are listed.
                strQryString = "SELECT ServerNumber AS NumberColumn, ServerRemarks AS NameColumn ";
                strQryString += "FROM ConfigDataServer ";
                strQryString += "WHERE (ServerStatus = 1)";
                //
                dtRetValue = DADataAccess.ExecuteDataQuery(strQryString);
                return dtRetValue;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static DataTable FindDataServers(long lngServerNumber)
        {
            String strQryString = "";
            //
            DataTable dtRetValue = new DataTable();
            
            try
            {
                strQryString = "SELECT ServerNumber, ServerName, ServerStatus, ServerCode, ServerIPAddress, ServerRemarks, DatabaseName, DataUserName, UserPassword ";
                strQryString += "FROM ConfigDataServer ";
                // The long server number is concatenated into the text, so no quoting is needed.
                // At most the rows for that one number come back, with all connection fields.
                strQryString += "WHERE (ServerNumber = " + lngServerNumber + ")";
                //
                dtRetValue = DADataAccess.ExecuteDataQuery(strQryString);
                return dtRetValue;
            }
            catch (Exception Err)
            {
                objErr.SetError((SByte)(-1), "DAConfigDataServer : SeekDetails", Err.Message);
                return null;
            }
        }
#endregion
//
#region Data Location
        public static DataTable SearchDataLocation()
        {
            String strQryString = "";
            //
            DataTable dtRetValue = new DataTable();

            try
            {
                // Same NumberColumn and NameColumn lookup shape, sorted by location name.
                strQryString = "SELECT LocationNumber AS NumberColumn, LocationName AS NameColumn ";
                strQryString += "FROM ConfigComLocation ";
                strQryString += "ORDER BY LocationName";
                //
                dtRetValue = DADataAccess.ExecuteDataQuery(strQryString);
                return dtRetValue;
            }
            catch (Exception)
            {
                return null;
            }
        }
#endregion
//
#region Export and Import
        public static bool WriteDataTableRecords(DataTable dtTblData, String strTableName)
        {
            String strQryString = "";
            String strDataType = "";
            String strColumns = "";
            String strValues = "";
            String strDelimiter = "";
            String strColumnName = "";
            String strValue = "";
            Object objCell;
            List<Object> lstValues;
            DataRow drwRecord;
            DataTable dtFormat = new System.Data.DataTable();
            //
            try
            {
                dtFormat.Columns.Add("ColumnName");
                dtFormat.Columns.Add("Delimiter");
                //
                if (strTableName.ToUpper() == "ACCTRANSACTION")
                {
                    // The column is removed from the caller's own DataTable, which stays without
                    // it afterwards. If the column is absent, Remove throws before the DELETE
                    // runs, so the target table is left untouched and false is returned.
                    dtTblData.Columns.Remove("ACCTRANSNUMBER");
                }
                //
                if (strTableName.ToUpper() == "TRANSACTIONTRASH")
                {
                    dtTblData.Columns.Remove("TRASHTRANSNUMBER");
                }
                //
                strQryString = "DELETE FROM " + strTableName;
                // If the DELETE fails, the method stops before any insert.
                if (!DADataAccess.ExecuteNonQuery(strQryString)) return false;
                //
                for (int intColumn = 0; intColumn < dtTblData.Columns.Count; intColumn++)
                {
                    drwRecord = dtFormat.NewRow();
                    strColumnName = dtTblData.Columns[intColumn].ColumnName;
                    strDataType = dtTblData.Columns[intColumn].DataType.ToString();
                    strDelimiter = DataTypeDelimiter(strDataType);
                    //
                    drwRecord["ColumnName"] = strColumnName;
                    drwRecord["Delimiter"] = strDelimiter;

                    dtFormat.Rows.Add(drwRecord);
                    //
                    strColumns = strColumns + strColumnName;
                    if (intColumn < dtTblData.Columns.Count - 1) 
                        { strColumns = strColumns + ","; }
                }
                //
                for (int intRow = 0; intRow < dtTblData.Rows.Count; intRow++)
                {
                    strValues = "";
                    lstValues = new List<Object>();
                    for (int intColumn = 0; intColumn < dtTblData.Columns.Count; intColumn++)
                    {
                        
                        strColumnName = dtFormat.Rows[intColumn]["ColumnName"].ToString();
                        strDelimiter = dtFormat.Rows[intColumn]["Delimiter"].ToString();
                        objCell = dtTblData.Rows[intRow][strColumnName];
                        strValue = BLCommon.UnboxString(objCell, 250);
                        if (strDelimiter == "D")
                        {
                            // Date columns are bound as the original cell object, so the parameter
                            // type follows the cell's value. UpdateDataConfiguration instead sends
                            // dates as strings.
                            lstValues.Add(objCell);
                        }
                        else if (String.IsNullOrEmpty(strDelimiter))
                        {
                            // For numeric columns an empty text form is bound as 0, and any other
                            // value is bound as the original cell object. Text columns become
                            // their string form below.
                            lstValues.Add((String.IsNullOrEmpty(strValue)) ? (Object)0 : objCell);
                        }
                        else
                        {
                            lstValues.Add(strValue ?? "");
                        }
                        strValues = strValues + "@p" + intColumn;
                        if (intColumn < dtTblData.Columns.Count - 1) 
                        { strValues = strValues + ","; }
                    }
                    strQryString = "INSERT INTO " + strTableName + "(" + strColumns + ") VALUES (" + strValues + ")";
                    if (!DADataAccess.ExecuteParameterNonQuery(strQryString, lstValues)) return false;
                }
                //
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Copies one table from the current database to another server described by boExport,
        /// through DAExtraServer. The destination table is emptied first and then filled with
        /// SqlBulkCopy, using columns mapped by name. An empty source still returns true with the
        /// destination emptied. A failed destination connection returns false and replaces objErr
        /// with DAExtraServer's error object.
        /// </summary>
        public static bool ExportDatabaseTableData(BODataServer boExport, String strTableName)
        {
            String strQryString = "";
            String strColumns = "";
            bool blnReturn = false;
            String[] strColumnList;
            DataTable dtSchema = new DataTable();
            DataTable dtColumn = new DataTable();
            DAExtraServer daExtraServer = new DAExtraServer();
            //
            try
            {
                if (boExport == null)
                {
                    objErr.SetError((SByte)1, "ExportDatabaseTableData", "Destination connection failed");
                    return false;
                }
                //
                daExtraServer.ExtraServer = boExport;
                //
                if (daExtraServer.CheckConnection())
                {
                    strColumns = "";
                    // The column list comes from the local table's schema, so destination columns
                    // that are not in the source are left to their defaults.
                    dtSchema = new DADataAccess().ListTableColumn(strTableName);
                    for (int intColumn = 0; intColumn < dtSchema.Rows.Count; intColumn++)
                    {
                        strColumns = strColumns + dtSchema.Rows[intColumn]["Column_Name"] + ",";
                    }
                    //
                    if (strTableName.ToUpper() == "ACCTRANSACTION")
                    {
                        // String.Replace is case-sensitive. The column is dropped only when the
                        // schema spells it exactly AccTransNumber, and the trailing comma keeps
                        // the rest of the list intact. For example "Id,AccTransNumber,Amount,"
                        // becomes "Id,Amount,".
                        strColumns = strColumns.Replace("AccTransNumber,", "");
                    }
                    //
                    strColumns = strColumns.Substring(0, strColumns.Length - 1);
                    strColumnList = strColumns.Split(new char[] { ',' });
                    //
                    strQryString = "DELETE FROM " + strTableName;
                    // The result of the destination DELETE is not checked; the copy continues
                    // either way.
                    daExtraServer.ExecuteNonQuery(strQryString);
                    //
                    strQryString = "SELECT " + strColumns + " FROM " + strTableName;
                    dtColumn = DADataAccess.ExecuteDataQuery(strQryString);
                    if (dtColumn != null)
                    {
                        if (dtColumn.Rows.Count > 0)
                        {
                            // The bulk copy opens its own connection from DAExtraServer's
                            // connection string. It is disposed by the using block even if
                            // WriteToServer throws.
                            using (SqlBulkCopy sbcTable = new SqlBulkCopy(daExtraServer.ConnectionStringExtra))
                            {
                                for (int intMap = 0; intMap < strColumnList.Length; intMap++)
                                {
                                    sbcTable.ColumnMappings.Add(strColumnList[intMap], strColumnList[intMap]);
                                }
                                //
                                sbcTable.DestinationTableName = strTableName;
                                sbcTable.WriteToServer(dtColumn);
                            }
                        }
                        //
                        blnReturn = true;
                    }
                }
                else
                {
                    blnReturn = false;
                    // The reference is replaced, not copied. From here on the static objErr for
                    // this whole class is DAExtraServer's error object.
                    objErr = daExtraServer.objErr;
                }

                return blnReturn;
            }
            catch (Exception Err)
            {
                objErr.SetError((SByte)(-1), "ExportDatabaseTableData", Err.Message);
                return false;
            }
        }
#endregion
//
#region Backup Reminder
        public static long ConfigBackupReminder()
        {
            String strQryString = "";
            long lngFrequency = 0;
            bool blnReturn = false;
            try
            {
                strQryString = "SELECT SettingsFrequency ";
                strQryString += "FROM ConfigSoftwareWarning ";
                // Reads SettingsFrequency from the row whose SettingsNumber is 7, and only when
                // the table exists. A missing table, missing row, NULL value or error all return
                // 0.
                strQryString += "WHERE (SettingsNumber = 7)";
                //
                blnReturn = DADataAccess.CheckTableExists("ConfigSoftwareWarning");
                if (blnReturn)
                {
                    lngFrequency = DADataAccess.ExecuteNonScalarQuery(strQryString);
                }
                return lngFrequency;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        public static DataTable SearchBackupReminder()
        {
            String strQryString = "";
            //
            DataTable dtRetValue = new DataTable();
            
            try
            {
                // Returns that same row with its status, dates and frequency columns. The result
                // is null on failure and has no rows if the row is missing.
                strQryString = "SELECT SettingsNumber, SettingsName, SettingsStatus, SettingsStartDate, SettingsFrequency, SettingsLastShown ";
                strQryString += "FROM ConfigSoftwareWarning ";
                strQryString += "WHERE (SettingsNumber = 7)";
                //
                dtRetValue = DADataAccess.ExecuteDataQuery(strQryString);
                return dtRetValue;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static bool SaveBackupReminder(int intRecur)
        {
            String strQryString = "";
            //
            bool blnReturn = false;
            int intToday = 0;
            try
            {
                DateTime dtToday = System.DateTime.Today;
                // The "/" in a custom format is replaced by the current culture's date separator.
                // The text passed to DateToNumber therefore depends on culture, and this method
                // uses a two-digit year.
                intToday = BLCommon.DateToNumber(dtToday.ToString("dd/MM/yy"));
                //
                strQryString = "UPDATE ConfigSoftwareWarning ";
                // Turns the reminder on and sets both the start date and the last-shown date to
                // today's number. All three values are numbers, so they are concatenated without
                // quotes.
                strQryString += "SET SettingsStatus = 1, SettingsFrequency = " + intRecur + ", SettingsStartDate = " + intToday + ", SettingsLastShown = " + intToday + " ";
                strQryString += "WHERE (SettingsNumber = 7)";
                //
                blnReturn = DADataAccess.ExecuteNonQuery(strQryString);
                return blnReturn;
            }
            catch (Exception)
            {
                return false;
            }
        }        
        
        public static bool SaveLastBackupDate()
        {
            String strQryString = "";
            //
            bool blnReturn = false;
            int intToday = 0;
            try
            {
                DateTime dtToday = System.DateTime.Today;
                // This conversion uses a four-digit year in the format text. Only the last-shown
                // date is updated.
                intToday = BLCommon.DateToNumber(dtToday.ToString("dd/MM/yyyy"));
                //
                strQryString = "UPDATE ConfigSoftwareWarning ";
                strQryString += "SET SettingsLastShown = " + intToday + " ";
                strQryString += "WHERE (SettingsNumber = 7)";
                //
                blnReturn = DADataAccess.ExecuteNonQuery(strQryString);
                return blnReturn;
            }
            catch (Exception)
            {
                return false;
            }
        }        
#endregion
// 
#region Image Section
        public static bool SaveImageMaster(int intTypeNumber, long lngKeyNumber, byte[] bytImage)
        {
            String strQryString = "";
            SqlCommand insertCommand = new SqlCommand();
            //
            try
            {
                //Delete Master Image 
                strQryString = "DELETE FROM ImageMaster ";
                // The existing image for this type and key is deleted first, and the result of
                // that delete is ignored. The insert below then leaves one row per type and key
                // when it succeeds.
                strQryString = strQryString + "WHERE (MasterTypeNumber = " + intTypeNumber + ") AND (MasterKeyNumber = " + lngKeyNumber + ")";
                DADataAccess.ExecuteNonQuery(strQryString);
                //
                //Insert Master Image
                strQryString = "INSERT INTO ImageMaster (MasterTypeNumber, MasterKeyNumber, ImageStreamValue) ";
                strQryString = strQryString + "VALUES (" + intTypeNumber + "," + lngKeyNumber + ",@img)";
                //
                insertCommand.CommandType = CommandType.Text;
                insertCommand.CommandText = strQryString;
                insertCommand.Connection = DADataAccess.cnSqldb;
                // The bytes are sent as a typed Image parameter rather than placed in the SQL
                // text. This command is built separately on cnSqldb and is not enlisted in
                // tranSqldb.
                insertCommand.Parameters.Add("@img", SqlDbType.Image).Value = bytImage;
                insertCommand.ExecuteNonQuery();
                //
                return true;
            }
            catch (Exception Err)
            {
                objErr.SetError((SByte)(-1), "SaveImageMaster", Err.Message);
                return false;
            }
        }

        public static bool SaveImageTransaction(String strQryText, byte[] bytImage)
        {
            SqlCommand insertCommand = new SqlCommand();
            //
            try
            {
                insertCommand.CommandType = CommandType.Text;
                // The caller's SQL must contain an @img placeholder, because exactly one parameter
                // with that name is bound to the image bytes.
                insertCommand.CommandText = strQryText;
                insertCommand.Connection = DADataAccess.cnSqldb;
                insertCommand.Parameters.Add("@img", SqlDbType.Image).Value = bytImage;
                insertCommand.ExecuteNonQuery();
                //
                return true;
            }
            catch (Exception Err)
            {
                objErr.SetError((SByte)(-1), "SaveImageTransaction", Err.Message);
                return false;
            }
        }

        public static bool SaveImageCompany(int intComNumber, byte[] bytImage)
        {
            String strQryString = "";
            SqlCommand insertCommand = new SqlCommand();
            //
            try
            {
                // Updates the company row's image in place. True is returned even when no row has
                // that company number, because the affected row count is not checked.
                strQryString = "UPDATE ConfigCompany SET ImageStreamValue = @img ";
                strQryString = strQryString + "WHERE (CompanyNumber = " + intComNumber + ")";
                //
                insertCommand.CommandType = CommandType.Text;
                insertCommand.CommandText = strQryString;
                insertCommand.Connection = DADataAccess.cnSqldb;
                insertCommand.Parameters.Add("@img", SqlDbType.Image).Value = bytImage;
                insertCommand.ExecuteNonQuery();
                //
                return true;
            }
            catch (Exception Err)
            {
                objErr.SetError((SByte)(-1), "SaveImageCompany", Err.Message);
                return false;
            }
        }

        public static bool DeleteImageMaster(int intTypeNumber, long lngKeyNumber)
        {
            String strQryString = "";
            bool blnReturn = false;
            //
            try
            {
                strQryString = "DELETE FROM ImageMaster ";
                // Removes every image row for this type and key through the shared
                // ExecuteNonQuery. True also when nothing matched.
                strQryString = strQryString + "WHERE (MasterTypeNumber = " + intTypeNumber + ") AND (MasterKeyNumber = " + lngKeyNumber + ")";
                //
                blnReturn = DADataAccess.ExecuteNonQuery(strQryString);
                return blnReturn;
            }
            catch (Exception Err)
            {
                objErr.SetError((SByte)(-1), "SaveImageMaster", Err.Message);
                return false;
            }
        }

        public static bool DeleteImageCompany(int intComNumber)
        {
            String strQryString = "";
            bool blnReturn = false;
            //
            try
            {
                // The company row is kept and only its image column is set to NULL.
                strQryString = "UPDATE ConfigCompany SET ImageStreamValue = null ";
                strQryString = strQryString + "WHERE (CompanyNumber = " + intComNumber + ")";
                //
                blnReturn = DADataAccess.ExecuteNonQuery(strQryString);
                return blnReturn;
            }
            catch (Exception Err)
            {
                objErr.SetError((SByte)(-1), "DeleteImageCompany", Err.Message);
                return false;
            }
        }
#endregion
//
#region Variable Declaration
        //
        //SQLDBAccess Database Variables
        private static SqlCommand cmdSqldb = new SqlCommand();
        private static SqlCommand cmdProcSqldb = new SqlCommand();
        /// <summary>
        /// The single shared connection behind every SQL Server method here. CheckConnection sets
        /// its string, and ReopenConnection replaces the object outright.
        /// </summary>
        protected static SqlConnection cnSqldb = new SqlConnection();
        /// <summary>
        /// Shared adapter whose SelectCommand is switched to cmdSqldb or cmdProcSqldb by whichever
        /// query method runs next.
        /// </summary>
        private static SqlDataAdapter daSqldb = new SqlDataAdapter();
        /// <summary>
        /// Holds the transaction from the last BeginTransaction until the next one.
        /// CommitTransaction and RollBackTransaction act on whatever this field holds.
        /// </summary>
        static SqlTransaction tranSqldb;
        //
        //error object for the class
        public static BOError objErr = new BOError();
        #endregion
    }
}
