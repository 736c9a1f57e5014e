using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using BasicTools.BLL;
using BasicTools.BOL;

namespace CysaBex.DAL
{
    /// <summary>
    /// Class to handle database access
    /// </summary>
    public class DADataAccess
    {
        private static OleDbCommand cmdMain = new OleDbCommand();
        private static OleDbCommand cmdProc = new OleDbCommand();
        protected static OleDbConnection gCon = new OleDbConnection();
        private static OleDbDataAdapter daMain = new OleDbDataAdapter();

        /// <summary>
        /// Create Error control object
        /// </summary>
        public static BOError objErr = new BOError();

        /// <summary>
        /// Date delimiter
        /// </summary>
        public static char DateChar
        {
            get { return '#'; }
        }

        /// <summary>
        /// Delimiter to add before Text values to support unicode
        /// </summary>
        public static char UniCodeChar
        {
            // The Unicode prefix is a space here, so callers that prepend it to text literals add
            // only a blank.
            get { return ' '; }
        }

        /// <summary>
        /// Database Type of the active DBHandler
        /// </summary>
        public static byte DBEngine
        {
            get { return 2; }
        }

        /// <summary>
        /// Identify if the engine is SQL
        /// </summary>
        public static bool IsSQLEngine
        {
            get { return false; }
        }

        /// <summary>
        /// Identify if the engine is MDB
        /// </summary>
        public static bool IsMDBEngine
        {
            get { return true; }
        }

        /// <summary>
        /// Open database connection
        /// </summary>
        /// <returns>True if the operation is successful</returns>
        public static bool OpenConnection()
        {
            try
            {
                objErr.ErrorNumber = 0;
                // An open connection is closed first, because calling Open on an open
                // OleDbConnection throws.
                if (gCon.State == ConnectionState.Open)
                {
                    gCon.Close();
                }
                gCon.Open();
                return true;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "OpenConnection", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Close the database connection
        /// </summary>
        /// <returns>True if the operation is successful</returns>
        public static bool CloseConnection()
        {
            try
            {
                objErr.ErrorNumber = 0;
                if (gCon.State == ConnectionState.Open)
                {
                    gCon.Close();
                }
                return true;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "CloseConnection", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Check database connection properties to use variables while database connect
        /// </summary>
        /// <returns>True if the connection is successful</returns>
        public static bool CheckConnection()
        {
            string strConn = "";

            try
            {
                // The file must exist before a connection string is built. Otherwise error 4 is
                // recorded and no connection is attempted.
                if (File.Exists(BOL.BODataAccess.DataFileName))
                {
                    // OlderVersion 1 selects the Jet 4.0 provider (.mdb). Any other value uses ACE
                    // 12.0, which also reads .accdb files.
                    if (BOL.BODataAccess.OlderVersion == 1)
                    {
                        strConn = "Provider = Microsoft.Jet.OLEDB.4.0;Data Source = " + BOL.BODataAccess.DataFileName +  "; Persist Security Info=False;";
                    }
                    else
                    {
                        strConn = "Provider = Microsoft.ACE.OLEDB.12.0;Data Source = " + BOL.BODataAccess.DataFileName + "; Persist Security Info=False;";
                    }
                    objErr.ErrorName = "CheckConnection";
                    objErr.ErrorNumber = 0;
                    if (gCon.State == ConnectionState.Open)
                    {
                        gCon.Close();
                    }
                    gCon.ConnectionString = strConn;
                    // cmdMain is bound to gCon only here. The query methods that use cmdMain
                    // depend on CheckConnection having run first.
                    cmdMain.Connection = gCon;
                    gCon.Open();
                    objErr.SetError(0, "CheckConnection", "Connection successful");
                    // The connection string is published only after Open succeeds, so BODBInfo
                    // never holds a string that failed to connect.
                    BODBInfo.ConnectionString = strConn;
                    objErr.ErrorNumber = 0;
                    return true;
                }
                else
                {
                    objErr.SetError(4, "CheckConnection", "Specified database file not found '" +  Environment.NewLine + BOL.BODataAccess.DataFileName);
                    return false;
                }
            }
            catch (Exception ex)
            {
                objErr.SetError(3, "CheckConnection", "Can not connect to sepecifed database '" + BOL.BODataAccess.DataFileName + "'." + Environment.NewLine + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Reopen database connection
        /// </summary>
        /// <returns>True if the operation is successful</returns>
        public static bool ReopenConnection()
        {
            bool blnSuccess = false;

            try
            {
                objErr.ErrorNumber = 0;
                // A fresh connection object replaces the old one without closing it.
                // CheckConnection then sets its connection string and attaches it to cmdMain.
                gCon = new OleDbConnection();

                blnSuccess = CheckConnection();
                if (blnSuccess == true)
                {
                    // CheckConnection already opens the connection. OpenConnection closes and
                    // reopens it, so it ends up opened twice.
                    blnSuccess = OpenConnection();
                }
                return blnSuccess;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ReopenConnection", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Get a data table with a sql string. Returns a data table
        /// </summary>
        /// <param name="strQuery">SQL Query to execute</param>
        /// <returns>a data table</returns>
        public static DataTable GetDataList(string strQuery)
        {

            DataTable dtMain = new DataTable();
            // This adapter uses gCon directly instead of cmdMain, so it works even before cmdMain
            // has a connection.
            OleDbDataAdapter da = new OleDbDataAdapter(strQuery, gCon);

            try
            {
                objErr.ErrorNumber = 0;
                da.Fill(dtMain);
                return dtMain;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "GetDataList", "Execution failed - " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Execute a non query database scalar query. Returns boolean value
        /// </summary>
        /// <param name="strQuery">SQL query to execute</param>
        /// <returns>True if the operation commplete successfully</returns>
        public static bool ExecuteNonQuery(string strQuery)
        {
            try
            {
                objErr.ErrorNumber = 0;
                cmdMain.CommandText = strQuery;
                cmdMain.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                objErr.SetError(5, "ExecuteNonQuery", "Execution failed - " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Execute a scalar database scalar query. Returns double value
        /// </summary>
        /// <param name="strQuery">SQL query to execute</param>
        /// <returns>Result as a double value, 0 if the operation fails</returns>
        public static double ExecuteScalarQuery(string strQuery)
        {
            double dblNumber = 0;
            DataSet dsMain = new DataSet();

            try
            {
                cmdMain.CommandText = strQuery;
                dblNumber = 0;
                // UnboxDouble turns a null or DBNull result into a number, so an empty result and
                // a failure both return 0.
                dblNumber = BLCommon.UnboxDouble(cmdMain.ExecuteScalar());
                objErr.ErrorNumber = 0;
                return dblNumber;
            }
            catch (Exception ex)
            {
                objErr.SetError(5, "ExecuteScalarQuery", "Execution failed - " + ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Execute a non-scalar database scalar query. Returns long value
        /// </summary>
        /// <param name="strQuery">SQL query to execute</param>
        /// <returns>Result as a long value, 0 if the operation fails</returns>
        public static long ExecuteNonScalarQuery(string strQuery)
        {
            long lngNumber = 0;
            DataSet dsMain = new DataSet();

            try
            {
                cmdMain.CommandText = strQuery;
                lngNumber = BLCommon.UnboxLongInt(cmdMain.ExecuteScalar());
                objErr.ErrorNumber = 0;
                return lngNumber;
            }
            catch (Exception ex)
            {
                // This records the error under the name "ExecuteScalarQuery", not the method's own
                // name.
                objErr.SetError(5, "ExecuteScalarQuery", "Execution failed - " + ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Execute query. Retuns a data table
        /// </summary>
        /// <param name="strQuery">SQL Query to execute</param>
        /// <returns>Results in a data table</returns>
        public static DataTable ExecuteDataQuery(string strQuery)
        {

            DataTable dtMain = new DataTable();
            try
            {
                objErr.ErrorNumber = 0;
                cmdMain.CommandText = strQuery;
                // Every call shares the static cmdMain and daMain, so these methods are not safe
                // to run at the same time from several threads.
                daMain.SelectCommand = cmdMain;
                dtMain.Clear();
                daMain.Fill(dtMain);
                objErr.ErrorNumber = 0;
                return dtMain;
            }
            catch (Exception ex)
            {
                objErr.SetError(5, "ExecuteDataQuery", "Execution failed - " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Procedures are not supported by this engine; returns an empty data table
        /// </summary>
        /// <param name="strProcedure">Procedure to Execute</param>
        /// <returns>Empty data table</returns>
        public static DataTable ExecuteProcedure(string strProcedure)
        {
            return new DataTable();
        }

        public static byte[] ExecuteScalarArray(string strQuery)
        {
            byte[] result;
            object res = new object();
            try
            {
                cmdMain.CommandText = strQuery;
                res = cmdMain.ExecuteScalar();
                // A result that is not a byte array throws here and returns null. A null or DBNull
                // result also ends up as null.
                result = (byte[])res;
                objErr.ErrorNumber = 0;
                return result;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ExecuteScalarArray", "Execution failed - " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Add parameters to sql (no action for this engine)
        /// </summary>
        /// <param name="strParName">Lable</param>
        /// <param name="strParValue">Assigning value</param>
        /// <param name="blnParClear">Reset parameters if true</param>
        public static void AddParameter(string strParName, object strParValue, bool blnParClear)
        {
        }

        /// <summary>
        /// This Routine Obtains Table Names and Types from the database, and returns it as a data table.
        /// This routine doesn't use SQL.
        /// </summary>
        public DataTable ListTableNames()
        {
            DataTable dtTables = new DataTable();

            try
            {
                dtTables = gCon.GetSchema("Tables");
                return dtTables;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ListTableNames", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// This Routine Obtains Column details of all tables from the database, and returns it as a data table
        /// This routine doesn't use SQL.
        /// </summary>
        public DataTable ListColumnNames()
        {
            try
            {
                return gCon.GetSchema("Columns");
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ListColumnNames", ex.Message);
                return null;
            }
        }

        /// <summary>
        ///  This Routine Obtains Table Column details from the database, and returns it as a data table
        /// This routine doesn't use SQL.
        /// </summary>
        public DataTable ListTableColumn(string strTableName)
        {
            DataTable dtFields;

            try
            {
                // Restrictions are catalog, schema and table. Null leaves catalog and schema
                // unfiltered.
                dtFields = gCon.GetSchema("Columns", new string[] { null, null, strTableName });
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DatabaseSchema", ex.Message);
                dtFields = null;
            }
            return dtFields;
        }

        /// <summary>
        /// Generate NextKeyNumber
        /// Add 1 to avoid the scenario where no records exist
        /// </summary>
        public static long NextKeyNumber(string strTableName, string strKeyField)
        {
            string strQuery = "";
            string strFigure = "";
            long lngFigure = 0;

            try
            {
                // MAX over an empty table returns null. ExecuteScalarQuery turns that into 0
                // through UnboxDouble, so the first key is 1. For example, keys 1..7 give 8.
                strQuery = "SELECT Max(" + strKeyField + ") AS NextNumber FROM " + strTableName;
                // On a failed query ExecuteScalarQuery also returns 0, so a failure looks the same
                // as an empty table and returns 1.
                strFigure = ExecuteScalarQuery(strQuery).ToString();
                // The double's string form is parsed as Int64. A value shown in exponent form
                // would fail this parse and return 0.
                lngFigure = Convert.ToInt64(string.IsNullOrEmpty(strFigure) ? "0" : strFigure);
                return lngFigure + 1;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "NextKeyNumber", ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Start a new transaction (no action for this engine)
        /// </summary>
        public static void BeginTransaction()
        {

        }

        /// <summary>
        /// Commit a new transaction (no action for this engine)
        /// </summary>
        public static void CommitTransaction()
        {

        }

        /// <summary>
        /// Rollback a new transaction (no action for this engine)
        /// </summary>
        public static void RollBackTransaction()
        {

        }

        /// <summary>
        /// Active Database Name
        /// </summary>
        /// <returns>Empty string</returns>
        public static string ActiveDatabase()
        {
            return "";
        }

        /// <summary>
        /// Configure Backup reminder (no action for this engine)
        /// </summary>
        /// <returns>0</returns>
        public static int ConfigBackupReminder()
        {
            return 0;
        }

        /// <summary>
        /// Search Backup Reminder (no action for this engine)
        /// </summary>
        /// <returns>Empty data table</returns>
        public static DataTable SearchBackupReminder()
        {
            return new DataTable();
        }

        /// <summary>
        ///  Returns an empty data table for this engine
        /// </summary>
        public DataTable ListAccountsTableColumn()
        {
            return new DataTable();
        }

        /// <summary>
        ///  Returns an empty data table for this engine
        /// </summary>
        public DataTable ListCustomerTableColumn()
        {
            return new DataTable();
        }

        /// <summary>
        ///  Returns an empty data table for this engine
        /// </summary>
        public DataTable ListMemberTableColumn()
        {
            return new DataTable();
        }

        /// <summary>
        ///  Returns an empty data table for this engine
        /// </summary>
        public DataTable ListGeneralTableColumn()
        {
            return new DataTable();
        }

        /// <summary>
        ///  Returns an empty data table for this engine
        /// </summary>
        public DataTable ListServiceTableColumn()
        {
            return new DataTable();
        }

        /// <summary>
        /// Identify if a table exists
        /// </summary>
        /// <param name="strTableName">Name of the table to check</param>
        /// <returns>True - if exists</returns>
        public static bool CheckTableExists(string strTableName)
        {
            bool tableExists = false;
            DataTable dtTables = new DataTable();


            try
            {
                // The fourth restriction "TABLE" limits the match to user tables, so views and
                // system tables with the same name are not counted.
                dtTables = gCon.GetSchema("Tables", new string[] { null, null, strTableName, "TABLE" });
                tableExists = dtTables.Rows.Count > 0;
                return tableExists;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "CheckTableExists", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Identify if a column exists
        /// </summary>
        /// <param name="strTableName">Name of the table to check</param>
        /// <param name="strFieldName">Name of the Column to check</param>
        /// <returns>True - if exists</returns>
        public static bool CheckColumnExists(string strTableName, string strFieldName)
        {
            bool blnReturn = false;
            DataTable dtFields = new DataTable();

            try
            {
                // Restrictions are catalog, schema, table and column. Null leaves the first two
                // unfiltered.
                blnReturn = (gCon.GetSchema("COLUMNS", new string[] { null, null, strTableName, strFieldName }).Rows.Count > 0);
                return blnReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "CheckTableExists", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Create missing tables
        /// </summary>
        /// <param name="dtTables"></param>
        /// <returns></returns>
        public static bool UpdateDatabase(DataTable dtTables)
        {
            string strQry = "";
            bool blnError = false, blnExists = false;
            string strTableName = "";
            DataView dvFields;
            DataTable dtFieldList = new DataTable();

            try
            {
                strQry = "SELECT TableDesign.TableName, TableDesign.ColumnName, TableDesign.ColumnType, TableDesign.ColumnSize FROM TableDesign;";
                // The dtTables argument is overwritten here, so the caller's table is never read
                // and the TableDesign table drives the update.
                dtTables = ExecuteDataQuery(strQry);

                // A table listed on several rows is checked again on each row. After the first row
                // creates it, CheckTableExists returns true and it is not created twice.
                for (int i = 0; i < dtTables.Rows.Count; i++)
                {
                    strTableName = dtTables.Rows[i]["TableName"].ToString();
                    blnExists = CheckTableExists(strTableName);
                    if (blnExists == false)
                    {
                        // Only rows in their original state are taken, and only ColumnName,
                        // ColumnType and ColumnSize are copied to "TblCols".
                        dvFields = new DataView(dtTables, "TableName = '" + strTableName +  "'", "", DataViewRowState.OriginalRows);

                        dtFieldList = dvFields.ToTable("TblCols", false, "ColumnName", "ColumnType", "ColumnSize");
                        // CreateTable reads COLUMN_NAME, CHARACTER_MAXIMUM_LENGTH and DATA_TYPE,
                        // so the copied ColumnName, ColumnType and ColumnSize columns are
                        // renamed to those names before this call.
                        dtFieldList.Columns["ColumnName"].ColumnName = "COLUMN_NAME";
                        dtFieldList.Columns["ColumnType"].ColumnName = "DATA_TYPE";
                        dtFieldList.Columns["ColumnSize"].ColumnName = "CHARACTER_MAXIMUM_LENGTH";
                        CreateTable(strTableName, dtFieldList);
                    }
                }
                return blnError;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Create missing tables using information schemma
        /// </summary>
        /// <param name="dtStruct">Schema details</param>
        /// <param name="pbrUpdate">Progress bar object</param>
        /// <returns></returns>
        public static bool UpdateDatabase(DataTable dtStruct, ProgressBar pbrUpdate = null)
        {
            DataView dvTables;
            int intSize = 0;
            bool blnError = false;
            string strTableName = "";
            string strDataType = "";
            string strColumnName = "";
            bool blnTableExists = false, blnColumnExists = false;
            DataTable dtTables = new DataTable();
            DataTable dtFieldList = new DataTable();

            try
            {
                if (pbrUpdate != null)
                {
                    pbrUpdate.Minimum = 0;
                    // Maximum is the total number of schema rows. The first loop only counts
                    // distinct tables, so it fills the bar part way and then resets it.
                    pbrUpdate.Maximum = dtStruct.Rows.Count;
                }
                dvTables = new DataView(dtStruct);
                // The distinct table names are taken first so each missing table is created once,
                // with all its columns.
                dtTables = dvTables.ToTable(true, "TABLE_NAME");

                for (int i = 0; i < dtTables.Rows.Count; i++)
                {
                    strTableName = dtTables.Rows[i]["TABLE_NAME"].ToString();
                    blnTableExists = CheckTableExists(strTableName);
                    if (blnTableExists == false)
                    {
                        dvTables.RowFilter = "(TABLE_NAME = '" + strTableName + "')";
                        // Sorting by ORDINAL_POSITION keeps the new table's column order the same
                        // as in the schema.
                        dvTables.Sort = "ORDINAL_POSITION";
                        dtFieldList = dvTables.ToTable();
                        CreateTable(strTableName, dtFieldList);
                    }
                    if (pbrUpdate != null)
                    {
                        pbrUpdate.Value = i;
                    }
                }
                if (pbrUpdate != null)
                {
                    pbrUpdate.Value = 0;
                }
                // This second pass runs over every schema row, including tables created in the
                // first pass, and adds any column still missing to an existing table.
                for (int i = 0; i < dtStruct.Rows.Count; i++)
                {
                    strTableName = dtStruct.Rows[i]["TABLE_NAME"].ToString();
                    strColumnName = dtStruct.Rows[i]["COLUMN_NAME"].ToString();
                    blnColumnExists = CheckColumnExists(strTableName, strColumnName);
                    if (blnColumnExists == false)
                    {
                        strDataType = dtStruct.Rows[i]["DATA_TYPE"].ToString();
                        intSize = BLCommon.UnboxInteger(dtStruct.Rows[i]["CHARACTER_MAXIMUM_LENGTH"]);
                        CreateColumn(strTableName, strColumnName, strDataType, intSize);
                    }
                    if (pbrUpdate != null)
                    {
                        pbrUpdate.Value = i;
                    }
                }
                // blnError is never set, so a completed run returns false and an exception also
                // returns false. The return value does not tell success from failure.
                return blnError;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Create tables in the database based on the definition provides by the given data table
        /// </summary>
        /// <param name="strTableName">Name of the table</param>
        /// <param name="dtFieldList">complete table definition</param>
        /// <returns>True if the process get completed without errors</returns>
        public static bool CreateTable(string strTableName, DataTable dtFieldList)
        {
            bool blnSuccess = false;
            string strQry = "";
            int intSize = 0;

            try
            {
                // Table and column names are bracketed so that names with spaces or reserved words
                // are accepted by Access.
                strQry = "CREATE TABLE [" + strTableName + "](";
                for (int i = 0; i < dtFieldList.Rows.Count; i++)
                {
                    strQry += "[" + dtFieldList.Rows[i]["COLUMN_NAME"].ToString() + "] ";
                    intSize = BasicTools.BLL.BLCommon.UnboxInteger(dtFieldList.Rows[i]["CHARACTER_MAXIMUM_LENGTH"].ToString());
                    strQry += ColumnDataType(dtFieldList.Rows[i]["DATA_TYPE"].ToString(), intSize);
                    // The closing parenthesis is added only after the last column, so an empty
                    // field list produces "CREATE TABLE [name](" with no columns.
                    if (i == dtFieldList.Rows.Count - 1)
                    {
                        strQry += ")";
                    }
                    else
                    {
                        strQry += ", ";
                    }
                }
                blnSuccess = ExecuteNonQuery(strQry);
                return blnSuccess;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "CheckTableExists", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Create missing columns in the existing tables
        /// </summary>
        /// <param name="strTableName">Name of the table</param>
        /// <param name="strFieldName">Field name to create</param>
        /// <param name="strDataType">Data type of the field</param>
        /// <param name="intColSize">Length of the field</param>
        /// <returns>True - if operations successful</returns>
        public static bool CreateColumn(string strTableName, string strFieldName, string strDataType, int intColSize)
        {
            bool blnSuccess = false;
            string strQry = "";

            try
            {
                // Unlike CreateTable, the names here are not bracketed.
                strQry = "ALTER TABLE " + strTableName + " ADD " + strFieldName + " ";
                strQry += ColumnDataType(strDataType, intColSize);
                blnSuccess = ExecuteNonQuery(strQry);
                return blnSuccess;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "CreateColumn", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Convert the infoschema data type to Access database data type
        /// </summary>
        /// <param name="strDataType">Data type given by information schema</param>
        /// <param name="intFieldSize">Length of the field</param>
        /// <returns>Microsoft Access data type</returns>
        private static string ColumnDataType(string strDataType, int intFieldSize)
        {
            string strColType = "";
            try
            {
                // A size of 0 (unknown or non-text) defaults to 50. This only affects the Text
                // branch.
                if (intFieldSize == 0)
                {
                    intFieldSize = 50;
                }
                // The type name is matched case-insensitively after trimming. A null strDataType
                // throws and is caught, returning "".
                switch (strDataType.ToUpper().Trim())
                {
                    // BIGINT maps to Double, not Long, so values beyond 32-bit range can still be
                    // stored (with floating-point precision).
                    case "BIGINT":
                        strColType = "Double DEFAULT 0 ";
                        break;
                    case "BINARY":
                    case "VARBINARY":
                    case "CHAR":
                    case "NCHAR":
                    case "NVARCHAR":
                    case "VARCHAR":
                    case "VARIANT":
                    case "TEXT":
                        // -1 marks an unlimited length (for example, varchar(max)). Both -1 and
                        // anything over 250 are capped at 250, so a schema size of 4000 becomes
                        // Text(250).
                        if ((intFieldSize == -1) || (intFieldSize > 250))
                        {
                            intFieldSize = 250;
                        }
                        strColType = "Text(" + intFieldSize.ToString() + ") NULL ";
                        break;
                    case "NTEXT":
                    case "IMAGE":
                        strColType = "Memo NULL ";
                        break;
                    case "TIME":
                    case "DATE":
                    case "DATETIME":
                    case "DATETIME2":
                    case "SMALLDATETIME":
                    case "TIMESTAMP":
                        strColType = "DateTime NULL ";
                        break;
                    case "NUMERIC":
                    case "DECIMAL":
                    case "REAL":
                    case "FLOAT":
                    case "MONEY":
                    case "SMALLMONEY":
                        strColType = "Double DEFAULT 0 ";
                        break;
                    case "BIT":
                    case "TINYINT":
                        strColType = "Integer DEFAULT 0 ";
                        break;
                    case "INT":
                    case "SMALLINT":
                        strColType = "Long DEFAULT 0 ";
                        break;
                    // Unrecognised types return an empty string, so the column is emitted with no
                    // type.
                    default:
                        break;
                }
                return strColType;
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Check Data type and accordingly returns delimiter to use in sql query
        /// </summary>
        /// <param name="strDataType">Value to check</param>
        /// <returns>Delimiter</returns>
        private static string DataTypeDelimiter(string strDataType)
        {
            string strReturn = "";
            try
            {
                strDataType = strDataType.ToUpper();
                strDataType = strDataType.Replace("SYSTEM", "");
                strDataType = strDataType.Replace(".", "");
                strDataType = strDataType.Trim();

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
                        strReturn = "'";
                        break;
                    case "DATE":
                    case "DATETIME":
                    case "DATETIME2":
                    case "SMALLDATETIME":
                    case "TIME":
                    case "TIMESTAMP":
                        strReturn = "D";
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
                        strReturn = "";
                        break;
                    default:
                        strReturn = "";
                        break;
                }
                return strReturn;
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Search data servers
        /// </summary>
        /// <returns></returns>
        public static DataTable SearchDataServers()
        {
            string strQry = "";
            DataTable dtTable = new DataTable();

            try
            {
                strQry = "SELECT ServerNumber AS NumberColumn, ServerRemarks AS NameColumn ";
                strQry += "FROM ConfigDataServer ";
                strQry += "WHERE (ServerStatus = 1)";
                dtTable = ExecuteDataQuery(strQry);
                return dtTable;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Find specific data server
        /// </summary>
        /// <param name="lngServerNumber">Server number</param>
        /// <returns></returns>
        public static DataTable FindDataServers(long lngServerNumber)
        {
            string strQry = "";
            DataTable dtTable = new DataTable();

            try
            {
                strQry = "SELECT ServerNumber, ServerName, ServerStatus, ServerCode, ServerRemarks, DatabaseName, DataUserName, UserPassword ";
                strQry += "FROM ConfigDataServer ";
                strQry += "WHERE (ServerNumber = " + lngServerNumber + ")";
                dtTable = ExecuteDataQuery(strQry);
                return dtTable;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAConfigDataServer : SeekDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Search data server locations
        /// </summary>
        /// <returns>Data table</returns>
        public static DataTable SearchDataLocation()
        {
            string strQry = "";
            DataTable dtTable = new DataTable();

            try
            {
                strQry = "SELECT ServerNumber AS NumberColumn, ServerLocation AS NameColumn ";
                strQry += "FROM ConfigDataServer ";
                // No space separates this closing parenthesis from the ORDER BY that follows. Jet
                // still parses it.
                strQry += "WHERE (ServerLocation <> '')";
                strQry += "ORDER BY ServerNumber";
                dtTable = ExecuteDataQuery(strQry);
                return dtTable;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Update values in the configuration table
        /// </summary>
        /// <param name="dtConfig">Values as a data table</param>
        /// <param name="strTableName">Table name</param>
        /// <returns>True if the update is succeeded</returns>
        public static bool UpdateDataConfiguration(DataTable dtConfig, string strTableName)
        {
            string strQry = "";
            long lngCount = 0;
            string strKeyField = "";
            string strInsertColumns = "";
            string strUpdateColumns = "";
            string strValues = "";
            string strWhereColumns = "";
            string strDelimiter = "";
            string strColumnName = "";
            string strValue = "";
            string strDataType = "";
            object objRawValue;
            object objParameter;
            List<object> lstValueParameters = new List<object>();
            List<object> lstWhereParameters = new List<object>();
            DataRow drFilter;
            DataTable dtStructure = new DataTable();
            DataTable dtConfigTables = new DataTable();

            try
            {
                dtStructure.Columns.Add("ColumnName");
                dtStructure.Columns.Add("Delimiter");

                if (dtConfig != null)
                {
                    for (int i = 0; i < dtConfig.Columns.Count; i++)
                    {
                        drFilter = dtStructure.NewRow();
                        strColumnName = dtConfig.Columns[i].ColumnName;
                        // DataType.ToString() gives names such as "System.String" or
                        // "System.DateTime". DataTypeDelimiter strips "SYSTEM" and the dots before
                        // matching.
                        strDataType = dtConfig.Columns[i].DataType.ToString();
                        strDelimiter = DataTypeDelimiter(strDataType);
                        // "D" from DataTypeDelimiter becomes "#", which is the Access date
                        // delimiter (DateChar).
                        if (strDelimiter == "D")
                        {
                            strDelimiter = "#";
                        }
                        drFilter["ColumnName"] = strColumnName;
                        drFilter["Delimiter"] = strDelimiter;
                        dtStructure.Rows.Add(drFilter);
                        strInsertColumns += strColumnName;
                        if (i < dtConfig.Columns.Count - 1)
                        {
                            strInsertColumns += ",";
                        }
                    }
                }
                dtConfigTables = DAExtraAccess.FindKeyConfiguration(strTableName);

                if (dtConfigTables.Rows.Count > 0)
                {
                    // Each key field name is read with a 50-character cap. A missing key yields a
                    // value that matches no column, and that key is skipped.
                    strKeyField = BLCommon.UnboxString(dtConfigTables.Rows[0]["KeyField01"], 50);
                    string strKeyField02 = BLCommon.UnboxString(dtConfigTables.Rows[0]["KeyField02"], 50);
                    string strKeyField03 = BLCommon.UnboxString(dtConfigTables.Rows[0]["KeyField03"], 50);
                    // If FindKeyConfiguration finds no row for the table, nothing is inserted and
                    // the method still returns true.
                    for (int j = 0; j < dtConfig.Rows.Count; j++)
                    {
                        strValues = "";
                        strWhereColumns = "";
                        lstValueParameters.Clear();
                        lstWhereParameters.Clear();
                        for (int i = 0; i < dtConfig.Columns.Count; i++)
                        {
                            // dtStructure rows were added in the same index order as
                            // dtConfig.Columns, so row i here describes column i.
                            strColumnName = dtStructure.Rows[i]["ColumnName"].ToString();
                            strDelimiter = dtStructure.Rows[i]["Delimiter"].ToString();

                            objRawValue = dtConfig.Rows[j][strColumnName];
                            // UnboxString caps the text at 250 characters, which matches the
                            // largest Text size that ColumnDataType creates.
                            strValue = BLCommon.UnboxString(objRawValue, 250);
                            if (strDelimiter == "'")
                            {
                                // Text columns always get a string, never DBNull, so an empty or
                                // null text value is stored as an empty string.
                                objParameter = strValue ?? "";
                            }
                            else if (objRawValue == null || Convert.IsDBNull(objRawValue) || string.IsNullOrEmpty(strValue))
                            {
                                // For a non-text column an empty or null value becomes 0 when the
                                // delimiter is empty (numeric), or DBNull when it is "#" (date).
                                objParameter = string.IsNullOrEmpty(strDelimiter) ? (object)0 : DBNull.Value;
                            }
                            else
                            {
                                objParameter = objRawValue;
                            }
                            strValues = strValues + "?";
                            lstValueParameters.Add(objParameter);
                            if (i < dtConfig.Columns.Count - 1)
                            {
                                strValues += ",";
                            }
                            // The key checks are an if/else-if chain, so a column listed under
                            // more than one key field is added to the WHERE clause only once.
                            if (strColumnName == strKeyField)
                            {
                                if (!string.IsNullOrEmpty(strWhereColumns))
                                {
                                    strWhereColumns += " AND ";
                                }
                                strWhereColumns = strWhereColumns + "(" + strKeyField + " = ?)";
                                lstWhereParameters.Add(objParameter);
                            }
                            else if (strColumnName == strKeyField02)
                            {
                                if (!string.IsNullOrEmpty(strWhereColumns))
                                {
                                    strWhereColumns += " AND ";
                                }
                                strWhereColumns = strWhereColumns + "(" + strKeyField02 + " = ?)";
                                lstWhereParameters.Add(objParameter);
                            }
                            else if (strColumnName == strKeyField03)
                            {
                                if (!string.IsNullOrEmpty(strWhereColumns))
                                {
                                    strWhereColumns += " AND ";
                                }
                                strWhereColumns = strWhereColumns + "(" + strKeyField03 + " = ?)";
                                lstWhereParameters.Add(objParameter);
                            }
                        }

                        // When none of the three key fields matches a column, strWhereColumns
                        // stays empty and the query ends in "WHERE ()". The count query then
                        // fails, and the method returns false without inserting the row.
                        strQry = "SELECT COUNT(" + strKeyField + ") AS RecCount ";
                        strQry += "FROM " + strTableName + " WHERE (" + strWhereColumns + ")";
                        // OleDb binds "?" placeholders by position, so lstWhereParameters must
                        // keep the same order as the "?" marks in strWhereColumns. That order is
                        // the column order of dtConfig.
                        SetCommandParameters(lstWhereParameters);
                        lngCount = ExecuteNonScalarQuery(strQry);
                        if (objErr.ErrorNumber != 0)
                        {
                            return false;
                        }
                        // A row is inserted only when no row with the same key values exists.
                        // Existing rows are never updated.
                        if (lngCount == 0)
                        {
                            // strInsertColumns and strValues are built over the same dtConfig
                            // columns in the same order, so the column list and the "?" list line
                            // up one to one.
                            strQry = "INSERT INTO " + strTableName + "(" + strInsertColumns + ") VALUES (" + strValues + ")";
                            SetCommandParameters(lstValueParameters);
                            if (!ExecuteNonQuery(strQry))
                            {
                                return false;
                            }
                        }
                        // The parameters are cleared after each row so that the next row's COUNT
                        // query does not inherit this row's INSERT values.
                        cmdMain.Parameters.Clear();
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "SaveDataConfiguration", ex.Message);
                return false;
            }
            finally
            {
                // The finally block clears parameters even after an exception, so a later query on
                // the shared cmdMain does not run with stale values.
                cmdMain.Parameters.Clear();
            }
        }

        /// <summary>
        /// This replaces all parameters on the shared cmdMain, so it must be called right before
        /// the query that uses them.
        /// </summary>
        private static void SetCommandParameters(List<object> lstValues)
        {
            cmdMain.Parameters.Clear();
            foreach (object objValue in lstValues)
            {
                OleDbParameter parValue = cmdMain.Parameters.AddWithValue("?", objValue);
                // AddWithValue would otherwise infer the type from the DateTime. Setting
                // OleDbType.Date makes the value bind as an Access date.
                if (objValue is DateTime)
                {
                    parValue.OleDbType = OleDbType.Date;
                }
            }
        }

        /// <summary>
        /// Save image in image table (no action for this engine)
        /// </summary>
        /// <param name="intTypeNumber">Master type number</param>
        /// <param name="lngKeyNumber">Master key number</param>
        /// <param name="bytImage">Image as bytes</param>
        /// <returns>TRUE - if the operation successful</returns>
        public static bool SaveImageMaster(int intTypeNumber, long lngKeyNumber, byte[] bytImage)
        {
            try
            {
                return true;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "SaveImageMaster", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Save image in image table (no action for this engine)
        /// </summary>
        /// <param name="strQryText">Parameterised query</param>
        /// <param name="bytImage">Image as bytes</param>
        /// <returns>TRUE - if the operation successful</returns>
        public static bool SaveImageTransaction(string strQryText, byte[] bytImage)
        {
            try
            {
                return true;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "SaveImageTransaction", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Delete image from image table
        /// </summary>
        /// <param name="intTypeNumber">Master type number</param>
        /// <param name="lngKeyNumber">Master key number</param>
        /// <returns>TRUE - if the operation successful</returns>
        public static bool DeleteImageMaster(int intTypeNumber, long lngKeyNumber)
        {
            string strQry = "";
            bool blnSuccess = false;

            try
            {
                strQry = "DELETE FROM ImageMaster ";
                strQry += "WHERE (MasterTypeNumber = " + intTypeNumber + ") ";
                strQry += "AND (MasterKeyNumber = " + lngKeyNumber + ")";
                blnSuccess = ExecuteNonQuery(strQry);
                return blnSuccess;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "SaveImageMaster", ex.Message);
                return false;
            }
        }

    }
}
