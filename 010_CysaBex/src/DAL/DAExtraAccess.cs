/*
 * Opens a second Access file, named by BOExtraAccess, through its own static connection, command
 * and adapter, and follows the same pattern as DACentreServer. CheckConnection builds the
 * connection string, binds the shared command and opens it; the query methods then reuse that
 * command and report failures through objErr. Its lookups read configuration tables, and
 * FindKeyConfiguration supplies the key column names that DACentreServer.UpdateDataConfiguration
 * uses to decide which rows to insert.
 */
using System;
using System.IO;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using BasicTools.BOL;
using BasicTools.BLL;
using BasicTools.UIL;
using CysaBex.BOL;

namespace CysaBex.DAL
{
    public class DAExtraAccess
    {
        /// <summary>
        /// Has no connection until CheckConnection sets one, so every query method fails into
        /// objErr before that call.
        /// </summary>
        private static OleDbCommand cmdMainExtra = new OleDbCommand();
        protected static OleDbConnection gConExtra = new OleDbConnection();
        private static OleDbDataAdapter daMainExtra = new OleDbDataAdapter();

        /// <summary>
        /// Separate from DACentreServer.objErr, so errors raised here must be read from this
        /// object.
        /// </summary>
        public static BOError objErr = new BOError();
        

        //============================
        // Open Connection
        //============================
        public static bool OpenConnection()
        {
            // Reopens with the connection string that CheckConnection stored; before that, Open
            // throws and the method returns false with error -1.
            try
            {
                objErr.ErrorNumber = 0;

                if (gConExtra.State == ConnectionState.Open)
                {
                    gConExtra.Close();
                }

                gConExtra.Open();

                return true;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "OpenConnection", ex.Message);
                return false;
            }
        }


        //============================
        // Close Connection
        //============================
        public static bool CloseConnection()
        {
            try
            {
                objErr.ErrorNumber = 0;

                if (gConExtra.State == ConnectionState.Open)
                {
                    gConExtra.Close();
                }

                return true;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "CloseConnection", ex.Message);
                return false;
            }
        }


        //========================================
        // CHECK CONNECTION
        //========================================
        public static bool CheckConnection()
        {
            string strConnection = "";

            try
            {
                // A missing file gives error 4 and a failed open gives error 3; when the file is
                // missing, the existing connection stays as it was.
                if (File.Exists(BOExtraAccess.DataFileName))
                {
                    // OlderVersion 1 picks the older provider; any other value picks the newer
                    // one.
                    if (BOExtraAccess.OlderVersion == 1)
                        strConnection = "Provider = Microsoft.Jet.OLEDB.4.0;Data Source = " + BOExtraAccess.DataFileName + "; Persist Security Info=False;";
                    else
                        strConnection = "Provider = Microsoft.ACE.OLEDB.12.0;Data Source = " + BOExtraAccess.DataFileName + "; Persist Security Info=False;";

                    objErr.ErrorName = "CheckConnection";
                    objErr.ErrorNumber = 0;

                    // The connection is closed first because ConnectionString cannot change while
                    // it is open.
                    if (gConExtra.State == ConnectionState.Open)
                    {
                        gConExtra.Close();
                    }

                    gConExtra.ConnectionString = strConnection;
                    cmdMainExtra.Connection = gConExtra;
                    gConExtra.Open();

                    objErr.SetError(0, "CheckConnection", "Connection successful");

                    // Overwrites the value that DACentreServer.CheckConnection stores, so BODBInfo
                    // ends up with whichever class connected last.
                    BODBInfo.ConnectionString = strConnection;

                    objErr.ErrorNumber = 0;
                    return true;
                }
                else
                {
                    objErr.SetError(4, "CheckConnection", "Specified database file not found '" + System.Environment.NewLine + BOExtraAccess.DataFileName);
                    return false;
                }

            }
            catch (Exception ex)
            {

                objErr.SetError(3, "CheckConnection", "Can not connect to sepecifed database '" + BOExtraAccess.DataFileName + "'." + System.Environment.NewLine + ex.Message);
                return false;
            }
        }


        //============================
        // EXECUTE QUERY
        //============================
        public static bool ExecuteNonQuery(string strQuery)
        {
            try
            {
                objErr.ErrorNumber = 0;

                cmdMainExtra.CommandText = strQuery;
                cmdMainExtra.ExecuteNonQuery();

                return true;
            }
            catch (Exception ex)
            {
                objErr.SetError(5, "ExecuteNonQuery", "Execution failed - " + ex.Message.ToString());
                return false;
            }

        }


        //============================
        // EXECUTE SCALAR QUERY
        //============================
        public static long ExecuteScalarQuery(string strQuery)
        {
            long lngValue = 0;
            DataSet dsDataset = new DataSet();

            try
            {
                // Unlike the DACentreServer version, this one converts the result to long.
                // ErrorNumber is reset only after a success, so when 0 comes back from a failure,
                // objErr shows error 5.
                cmdMainExtra.CommandText = strQuery;
                lngValue = BLCommon.UnboxLongInt(cmdMainExtra.ExecuteScalar());

                objErr.ErrorNumber = 0;
                return lngValue;
            }
            catch (Exception ex)
            {
                objErr.SetError(5, "ExecuteScalarQuery", "Execution failed - " + ex.Message.ToString());
                return 0;
            }
        }


        //============================
        // EXECUTE NON-SCALAR QUERY
        //============================
        public static long ExecuteNonScalarQuery(string strQuery)
        {
            long lngValue = 0;
            DataSet dsDataset = new DataSet();

            try
            {
                cmdMainExtra.CommandText = strQuery;
                lngValue = BLCommon.UnboxLongInt(cmdMainExtra.ExecuteScalar());

                objErr.ErrorNumber = 0;
                return lngValue;
            }
            catch (Exception ex)
            {
                objErr.SetError(5, "ExecuteScalarQuery", "Execution failed - " + ex.Message.ToString());
                return 0;
            }
        }


        //============================
        // EXECUTE DATA QUERY
        //============================
        public static DataTable ExecuteDataQuery(string strQuery)
        {
            DataTable dtDataSet = new DataTable();

            try
            {
                objErr.ErrorNumber = 0;

                cmdMainExtra.CommandText = strQuery;
                // The shared adapter is pointed at the shared command each time; a failure returns
                // null rather than an empty table.
                daMainExtra.SelectCommand = cmdMainExtra;

                dtDataSet.Clear();

                daMainExtra.Fill(dtDataSet);

                objErr.ErrorNumber = 0;

                return dtDataSet;
            }
            catch (Exception ex)
            {
                objErr.SetError(5, "ExecuteDataQuery", "Execution failed - " + ex.Message.ToString());
                return null;
            }
        }


        //============================
        // CHECK IF TABLE EXISTS
        //============================
        public static bool CheckTableExists(string strTableName)
        {
            bool blnTableExists = false;

            try
            {
                // Needs the open connection; an error counts as absent, which makes
                // FindKeyConfiguration return an empty table.
                blnTableExists = (gConExtra.GetSchema("Tables", new string[] { null, null, strTableName, "TABLE" }).Rows.Count > 0);
                return blnTableExists;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "CheckTableExists", ex.Message);
                return false;
            }
        }


        //============================
        // Serching and Reading data
        //============================
        //----------------------------
        // Find Data Configuration
        //----------------------------
        public DataTable FindDataConfiguration(string strConfigTable)
        {
            string strSQL = "";
            DataTable dtRecords = new DataTable();

            try
            {
                strSQL = "SELECT * FROM " + strConfigTable;
                // Null comes back when the query fails, because ExecuteDataQuery returns null
                // rather than throwing.
                dtRecords = DAExtraAccess.ExecuteDataQuery(strSQL);

                return dtRecords;

            }
            catch (Exception)
            {
                return null;
            }
        }



        //----------------------------
        // Find Key Configuration
        //----------------------------
        public static DataTable FindKeyConfiguration(string strTableName)
        {
            string strSQL = "";
            bool blnConfigSource = false;
            DataTable dtRecords = new DataTable();

            try
            {
                // Without a KeyConfiguration table, the empty table created above is returned,
                // which DACentreServer.UpdateDataConfiguration treats as having no keys, so it
                // inserts nothing.
                blnConfigSource = CheckTableExists("KeyConfiguration");
                if (blnConfigSource)
                {
                    strSQL = "SELECT * FROM KeyConfiguration ";
                    // Quotes in the name are doubled and null is treated as empty, so it's becomes
                    // 'it''s' in the filter.
                    strSQL = strSQL + "WHERE (ConfigTable = '" + (strTableName ?? "").Replace("'", "''") + "')";
                    dtRecords = DAExtraAccess.ExecuteDataQuery(strSQL);
                }

                return dtRecords;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "FindKeyConfiguration", ex.Message);
                // Null here means an exception; a failed query already yields null from
                // ExecuteDataQuery without reaching this catch.
                return null;
            }
        }



    }
}
