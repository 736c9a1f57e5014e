/*
 * Wraps one process-wide OLE DB connection to a local Access database file, used to run SQL text,
 * read schema, and copy structure and configuration data into that file. CheckConnection must run
 * first: it picks the Jet or ACE provider, sets the connection string on the shared connection,
 * binds the shared command to it and opens it; the query methods then reuse that command and
 * connection. Methods report through the static objErr, resetting ErrorNumber to 0 on entry or on
 * success and setting a code on failure instead of throwing. UpdateDatabase, SaveDataConfiguration
 * and SaveKeyConfiguration build Access SQL from DataTables, quoting text with QuoteText and
 * mapping SQL Server type names to Access types.
 */
using System;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Linq;

using BasicTools.BOL;
using BasicTools.BLL;

namespace SQLDBAccess.DAL
{
    /// <summary>
    /// Data Access Module for MS Access database
    /// Handles all data access from local Access database file
    /// </summary>
    public class DAMSAccess
    {
        #region "Data Elements"
        /// <summary>
        /// cmdMain serves ExecuteNonQuery, both scalar methods and ExecuteDataQuery; its connection
        /// is assigned only in CheckConnection, so those calls fail until that has run, and each
        /// call overwrites the CommandText left by the previous one.
        /// </summary>
        private static OleDbCommand cmdMain = new OleDbCommand();
        private static OleDbCommand cmdProc = new OleDbCommand();

        /// <summary>
        /// ReopenConnection replaces this object with a new one; cmdMain keeps the old connection
        /// until CheckConnection binds it to the new one.
        /// </summary>
        protected static OleDbConnection gCon = new OleDbConnection();
        /// <summary>
        /// Reused by ExecuteDataQuery with cmdMain as its select command; GetDataList builds its
        /// own adapter instead.
        /// </summary>
        private static OleDbDataAdapter daMain = new OleDbDataAdapter();

        /// <summary>
        /// Shared error record for every method in the class; callers read ErrorNumber after a
        /// call, since failures return false, 0 or null rather than throwing.
        /// </summary>
        public static BOError objErr = new BOError();
        #endregion

        #region "Database File Properties"
        public static string DataFileName
        {
            get;
            set;
        }

        /// <summary>
        /// A value of 1 selects the Jet 4.0 provider; any other value, including the default 0,
        /// selects ACE 12.0.
        /// </summary>
        public static Int16 OlderVersion
        {
            get;
            set;
        }

        /// <summary>
        /// Written only after a successful CheckConnection, so it holds the last connection string
        /// that opened; nothing else in the class reads it.
        /// </summary>
        public static string ConnectionString
        {
            get;
            set;
        }
        #endregion

        #region "Constants"
        static public char DateChar
        {
            get
            {
                // '#' is the Access date literal delimiter, the same character DataTypeDelimiter
                // assigns to date columns.
                return '#';
            }
        }
        #endregion

        #region "Database Connectivity"

        #region "Connect"
        /// <summary>
        /// To Open connection to database object
        /// </summary>
        /// <returns></returns>
        static public bool OpenConnection()
        {
            try
            {
                objErr.ErrorNumber = 0;
                // Closing first cycles an already open connection, since Open on an open
                // connection throws; the connection string must already be set by CheckConnection
                // or Open fails and false is returned.
                if (gCon.State == System.Data.ConnectionState.Open)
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
        /// Closes Local Database Connection
        /// </summary>
        static public bool CloseConnection()
        {
            try
            {
                objErr.ErrorNumber = 0;
                // Closes only when open, so repeated calls are harmless and still return true.
                if (gCon.State == System.Data.ConnectionState.Open)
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
        #endregion

        /// <summary>
        /// To check database connection
        /// </summary>
        /// <returns>True - If successful connection otherwise false</returns>
        static public bool CheckConnection()
        {
            string strConnString = "";

            try
            {
                // A missing file returns false with code 4 and leaves the current connection
                // untouched.
                if (System.IO.File.Exists(DataFileName))
                {
                    if (OlderVersion == 1)
                    {
                        strConnString = "Provider = Microsoft.Jet.OLEDB.4.0;" +
                        "Data Source = " + DataFileName + "; Persist Security Info=False;";
                    }
                    else
                    {
                        strConnString = "Provider = Microsoft.ACE.OLEDB.12.0;" +
                        "Data Source = " + DataFileName + "; Persist Security Info=False;";
                    }
                    objErr.ErrorName = "CheckConnection";
                    objErr.ErrorNumber = 0;

                    // An OLE DB connection string can only be changed while the connection is
                    // closed, so an open connection is closed before the new string is assigned.
                    if (gCon.State == ConnectionState.Open)
                    {
                        gCon.Close();
                    }
                    gCon.ConnectionString = strConnString;
                    // Binds the shared command here, which is why the query methods depend on
                    // CheckConnection having run.
                    cmdMain.Connection = gCon;
                    gCon.Open();

                    // SetError with number 0 stores a success message; ErrorNumber is forced back
                    // to 0 afterwards.
                    objErr.SetError(0, "CheckConnection", "Connection successful");
                    ConnectionString = strConnString;
                    objErr.ErrorNumber = 0;

                    return true;
                }
                else
                {
                    objErr.SetError(4, "CheckConnection", "Specified database file not found '" + System.Environment.NewLine + DataFileName);
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any failure while assigning or opening is reported with code 3, including the
                // provider's own message.
                objErr.SetError(3, "CheckConnection", "Can not connect to sepecifed database '" + DataFileName + "'."
                    + System.Environment.NewLine + ex.Message);
                return false;
            }
        }

        static public bool ReopenConnection()
        {
            bool blnSuccess = false;

            try
            {
                objErr.ErrorNumber = 0;

                // A fresh connection object is created; CheckConnection then sets its string,
                // binds cmdMain and opens it, and OpenConnection closes and reopens it, so success
                // leaves it open.
                gCon = new System.Data.OleDb.OleDbConnection();

                blnSuccess = CheckConnection();
                if (blnSuccess)
                {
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
        #endregion

        #region "Data Query Execution"
        //strQuery - Select Statement
        static public DataTable GetDataList(string strQuery)
        {
            DataTable tblData = new DataTable();
            // Uses its own adapter on gCon rather than daMain; Fill opens a closed connection
            // itself and closes it again, so this works whenever the connection string has been
            // set.
            OleDbDataAdapter objAdap = new OleDbDataAdapter(strQuery, gCon);

            try
            {
                objErr.ErrorNumber = 0;

                objAdap.Fill(tblData);
                return tblData;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "GetDataList", "Execution failed - " + ex.Message);
                // Returns null on failure, while a query with no rows returns an empty table.
                return null;
            }
        }

        /// <summary>
        /// To Execute Query without output.
        /// </summary>
        /// <param name="strQuery"></param>
        static public bool ExecuteNonQuery(string strQuery)
        {
            try
            {
                objErr.ErrorNumber = 0;

                // Needs cmdMain bound to an open connection by CheckConnection; any failure is
                // reported with code 5 and false.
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

        static public Int64 ExecuteScalarQuery(string strQuery)
        {
            long result = 0;
            DataSet dsScalar = new DataSet();

            try
            {
                cmdMain.CommandText = strQuery;
                // The scalar is converted by UnboxLongInt; since a failure also returns 0, only
                // objErr.ErrorNumber tells a real 0 from an error, and it is reset only after
                // success.
                result = BasicTools.BLL.BLCommon.UnboxLongInt(cmdMain.ExecuteScalar());

                objErr.ErrorNumber = 0;
                return result;
            }
            catch (Exception ex)
            {
                objErr.SetError(5, "ExecuteScalarQuery", "Execution failed - " + ex.Message);
                return 0;
            }
        }

        static public Int64 ExecuteNonScalarQuery(string strQuery)
        {
            long result = 0;
            DataSet dsScalar = new DataSet();

            try
            {
                cmdMain.CommandText = strQuery;
                // Same steps as ExecuteScalarQuery, reporting under the same error name.
                result = BasicTools.BLL.BLCommon.UnboxLongInt(cmdMain.ExecuteScalar());

                objErr.ErrorNumber = 0;
                return result;
            }
            catch (Exception ex)
            {
                objErr.SetError(5, "ExecuteScalarQuery", "Execution failed - " + ex.Message);
                return 0;
            }
        }

        static public DataTable ExecuteDataQuery(string strQuery)
        {
            DataTable tblData = new DataTable();

            try
            {
                objErr.ErrorNumber = 0;

                cmdMain.CommandText = strQuery;
                // Routes the text through the shared command and adapter; null means failure and
                // an empty table means no rows.
                daMain.SelectCommand = cmdMain;
                tblData.Clear();
                daMain.Fill(tblData);

                objErr.ErrorNumber = 0;

                return tblData;
            }
            catch (Exception ex)
            {
                objErr.SetError(5, "ExecuteDataQuery", "Execution failed - " + ex.Message);
                return null;
            }
        }

        static public DataTable ExecuteProcedure(String strProcedure)
        {
            DataTable tblData = new DataTable();

            return tblData;
        }

        static public void AddParameter(string strParName, object strParValue, bool blnParClear)
        {
        }
        #endregion

        #region "Database Structure"
        public DataTable ListTableNames()
        {
            DataTable dtSchema = new DataTable();
            try
            {
                // GetSchema needs an open connection; these three schema methods are instance
                // members while the rest of the class is static.
                dtSchema = gCon.GetSchema("Tables");
                return dtSchema;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ListTableNames", ex.Message);
                return null;
            }
        }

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
        public DataTable ListTableColumn(string strTableName)
        {
            DataTable dtColName;
            try
            {
                // Restrictions follow the order catalog, schema, table; the nulls leave catalog
                // and schema unrestricted, so every column of the named table is returned.
                dtColName = gCon.GetSchema("Columns", new string[] { null, null, strTableName });
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DatabaseSchema", ex.Message);
                dtColName = null;
            }
            return dtColName;
        }
        #endregion

        #region "Number Generators"
        public static Int64 NextKeyNumber(string strTableName, string strKeyField)
        {
            string strSQL = "", strMaxKey = "";
            Int64 lngMaxKey = 0;
            Int64 lngNextKey = 0;

            try
            {
                // Example: if the largest key is 41 the result is 42; if the query fails
                // ExecuteScalarQuery returns 0, so this returns 1 while objErr keeps code 5.
                strSQL = "SELECT Max(" + strKeyField + ") AS NextNumber FROM " + strTableName;

                strMaxKey = ExecuteScalarQuery(strSQL).ToString();

                lngMaxKey = Convert.ToInt64((strMaxKey == string.Empty) ? "0" : strMaxKey);

                lngNextKey = lngMaxKey + 1;

                return lngNextKey;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "NextKeyNumber", ex.Message);
                return 0;
            }
        }
        #endregion

        #region "Transaction Handling"
        public static void BeginTransaction()
        {
        }

        public static void CommitTransaction()
        {
        }

        public static void RollBackTransaction()
        {
        }
        #endregion

        #region "Database Updation"
        /// <summary>
        /// Check if a table exists in the database or not
        /// </summary>
        /// <param name="strTableName">Table name</param>
        /// <returns>Return true if table exists otherwise false</returns>
        public static bool CheckTableExists(string strTableName)
        {
            bool blnResult = false;

            try
            {
                // The fourth restriction "TABLE" limits the match to ordinary tables, so views and
                // other table types do not count as existing.
                blnResult = (gCon.GetSchema("Tables", new string[] { null, null, strTableName, "TABLE" }).Rows.Count > 0);
                return blnResult;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "CheckTableExists", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Check if a column is exist in a specified table
        /// </summary>
        /// <param name="strTableName">Table Name</param>
        /// <param name="strFieldName">Column Name</param>
        /// <returns>Return true if column exists otherwise false</returns>
        public static bool CheckColumnExists(string strTableName, string strFieldName)
        {
            bool blnResult = false;

            try
            {
                // Reads every column of every table, then filters in memory with DataTable.Select;
                // the names are quoted with QuoteText because they sit inside string literals in
                // the filter.
                DataRow[] drFields = (gCon.GetSchema("Columns").Select(
                    "TABLE_NAME = '" + QuoteText(strTableName) + "' AND COLUMN_NAME = '" + QuoteText(strFieldName) + "'"));

                if (drFields.Count() > 0) blnResult = true;

                return blnResult;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "CheckTableExists", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Update Database structure according to specified table
        /// </summary>
        /// <param name="dtStruct">Result of Stored Procedure DataDictRestructure : table, column, datatype, size</param>
        /// <returns>Return true if successfully done. Otherwise false</returns>
        public static bool UpdateDatabase(DataTable dtStruct)
        {
            bool blnResult = false;
            bool blnTable = false;
            bool blnColumn = false;
            Int32 intSize = 0;
            string strFieldName = "";
            string strDataType = "";
            string strTableName = "";

            try
            {
                DataTable dtFields = new DataTable();
                DataView dvFilter;

                DataView dvGroup;
                DataTable dtGroup = new DataTable();
                dvGroup = new DataView(dtStruct);
                // Distinct projection: one row per table name, however many column rows that table
                // has in dtStruct.
                dtGroup = dvGroup.ToTable(true, new string[] { "TableName" });
                blnResult = true;

                for (int i = 0; i < dtGroup.Rows.Count; i++)
                {
                    strTableName = dtGroup.Rows[i]["TableName"].ToString();

                    blnTable = CheckTableExists(strTableName);

                    if (blnTable == false)
                    {
                        // OriginalRows takes the original version of each row, so rows still in
                        // the Added state, never accepted, are not included in the filter.
                        dvFilter = new DataView(dtStruct, ("TableName = '" + QuoteText(strTableName) + "'"), "", DataViewRowState.OriginalRows);
                        // Keeps only the three columns CreateTable reads, under the table name
                        // "TblCols".
                        dtFields = dvFilter.ToTable("TblCols", false, new string[] { "ColumnName", "ColumnType", "ColumnSize" });

                        if (!CreateTable(strTableName, dtFields)) blnResult = false;
                    }
                }

                // Second pass over every row: columns of tables created above already exist and
                // are skipped, so only columns missing from tables that already existed get added.
                for (int i = 0; i < dtStruct.Rows.Count; i++)
                {
                    strTableName = dtStruct.Rows[i]["TableName"].ToString();
                    strFieldName = dtStruct.Rows[i]["ColumnName"].ToString();

                    blnColumn = CheckColumnExists(strTableName, strFieldName);

                    if (blnColumn == false)
                    {
                        strDataType = dtStruct.Rows[i]["ColumnType"].ToString();
                        intSize = BasicTools.BLL.BLCommon.UnboxInteger(dtStruct.Rows[i]["ColumnSize"]);

                        if (!CreateColumn(strTableName, strFieldName, strDataType, intSize)) blnResult = false;
                    }
                }

                // blnResult is false if any table or column could not be created.
                return blnResult;
            }
            catch (Exception)
            {
                // An exception returns false without recording anything, so objErr keeps whatever
                // the last inner call stored.
                return false;
            }
        }

        public static bool CreateTable(string strTableName, DataTable dtFieldList)
        {
            bool blnResult = false;
            string strSQL = "";
            Int32 intColSize = 0;

            try
            {
                // Example: rows (Name, NVARCHAR, 100) and (Qty, INT, 0) build "CREATE TABLE
                // [Items]([Name] Text(100) NULL , [Qty] Long DEFAULT 0 )".
                strSQL = "CREATE TABLE [" + strTableName + "](";

                for (int i = 0; i < dtFieldList.Rows.Count; i++)
                {
                    strSQL += "[" + dtFieldList.Rows[i]["ColumnName"].ToString() + "] ";

                    intColSize = BLCommon.UnboxInteger(dtFieldList.Rows[i]["ColumnSize"].ToString());

                    strSQL += ColumnDataType(dtFieldList.Rows[i]["ColumnType"].ToString(), intColSize);

                    // The closing parenthesis is added only after the last row, so the field list
                    // must hold at least one row.
                    if (i == (dtFieldList.Rows.Count - 1))
                    {
                        strSQL += ")";
                    }
                    else
                    {
                        strSQL += ", ";
                    }
                }
                blnResult = ExecuteNonQuery(strSQL);

                return blnResult;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "CheckTableExists", ex.Message);
                return false;
            }
        }

        //Column Structure Updation
        public static bool CreateColumn(string strTableName, string strFieldName, string strDataType, int intColSize)
        {
            bool blnSuccess = false;
            string strSQL = "";

            try
            {
                // Unlike CreateTable, table and column names are written without brackets; a
                // failing statement is reported by ExecuteNonQuery with code 5.
                strSQL = "ALTER TABLE " + strTableName + " ADD " + strFieldName + " ";
                strSQL += ColumnDataType(strDataType, intColSize);

                blnSuccess = ExecuteNonQuery(strSQL);

                return blnSuccess;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "CheckColumnExists", ex.Message);
                return false;
            }
        }

        private static string ColumnDataType(string strDataType, int intFieldSize)
        {
            string strColumnType = "";

            try
            {
                // Sizes are normalised before the type is chosen: 0 becomes 50 and anything over
                // 255 becomes 255, so VARCHAR with size 4000 gives "Text(255) NULL ".
                if (intFieldSize == 0) intFieldSize = 50;
                if (intFieldSize > 255) intFieldSize = 255;

                // Matching ignores case and surrounding spaces, so " nvarchar " and "NVARCHAR"
                // give the same Access type.
                switch (strDataType.ToUpper().Trim())
                {
                    case "BIGINT":
                        // BIGINT is stored as Double with a default of 0.
                        strColumnType = "Double DEFAULT 0 ";
                        break;
                    case "BINARY":
                    case "VARBINARY":
                    case "CHAR":
                    case "NCHAR":
                    case "NTEXT":
                    case "NVARCHAR":
                    case "VARCHAR":
                    case "VARIANT":
                    case "IMAGE":
                    case "TEXT":
                        // -1 passes both clamps unchanged and is replaced here, so VARCHAR with
                        // size -1 gives "Text(250) NULL ".
                        if (intFieldSize == -1) intFieldSize = 250;
                        strColumnType = "Text(" + intFieldSize.ToString() + ") NULL ";
                        break;
                    case "DATE":
                    case "DATETIME":
                    case "DATETIME2":
                    case "SMALLDATETIME":
                    case "TIME":
                    case "TIMESTAMP":
                        strColumnType = "DateTime NULL ";
                        break;
                    case "NUMERIC":
                    case "DECIMAL":
                    case "FLOAT":
                    case "REAL":
                    case "MONEY":
                    case "SMALLMONEY":
                        strColumnType = "Double DEFAULT 0 ";
                        break;
                    case "BIT":
                    case "TINYINT":
                        strColumnType = "Integer DEFAULT 0 ";
                        break;
                    case "INT":
                    case "SMALLINT":
                        strColumnType = "Long DEFAULT 0 ";
                        break;
                    // An unrecognised type returns an empty string, leaving the column definition
                    // with no type text.
                    default:
                        break;
                }
                return strColumnType;
            }
            catch (Exception ex)
            {
                return "";
            }
        }

        private static string DataTypeDelimiter(string strDataType)
        {
            string strResult = "";

            try
            {
                // Takes a .NET type name: "System.String" becomes "STRING" and gets "'",
                // "System.DateTime" becomes "DATETIME" and gets "#", "System.Int32" becomes
                // "INT32" and gets no delimiter.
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
                        strResult = "'";
                        break;
                    case "DATE":
                    case "DATETIME":
                    case "DATETIME2":
                    case "SMALLDATETIME":
                    case "TIME":
                    case "TIMESTAMP":
                        strResult = "#";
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
                    // The default shares the numeric branch, so any unlisted type, such as
                    // "BYTE[]" from System.Byte[], is written without a delimiter.
                    default:
                        strResult = "";
                        break;
                }

                return strResult;
            }
            catch (Exception ex)
            {
                return "";
            }
        }

        private static string QuoteText(string strValue)
        {
            // Null becomes an empty string and each single quote is doubled, so it's becomes
            // it''s, ready to sit inside a quoted SQL literal.
            return (strValue ?? "").Replace("'", "''");
        }
        #endregion

        #region "Database Configuration"
        /// <summary>
        /// Save Database Configuration INTO Access Database
        /// </summary>
        /// <param name="dtConfig"></param>
        /// <param name="strTableName"></param>
        /// <returns></returns>
        public static bool SaveDataConfiguration(DataTable dtConfig, string strTableName)
        {
            string strSQL = "";
            string strFields = "";
            string strValues = "";
            string strDelimit = "";
            string strColName = "";
            string strColVal = "";
            string strDataType = "";
            bool blnSaved = true;

            DataRow dr;

            DataTable dtDataType = new DataTable();
            // One lookup row per column, in the same order as dtConfig.Columns, so index j in the
            // insert loop finds the matching name and delimiter.
            dtDataType.Columns.Add("ColumnName");
            dtDataType.Columns.Add("Delimiter");

            try
            {
                //FILLING UP DATATYPE TABLE
                for (int i = 0; i < dtConfig.Columns.Count; i++)
                {
                    dr = dtDataType.NewRow();

                    strColName = dtConfig.Columns[i].ColumnName;
                    strDataType = dtConfig.Columns[i].DataType.ToString();

                    strDelimit = DataTypeDelimiter(strDataType);

                    dr["ColumnName"] = strColName;
                    dr["Delimiter"] = strDelimit;

                    dtDataType.Rows.Add(dr);

                    // The column list is built once here and reused for every INSERT.
                    strFields += strColName;

                    if (i < dtConfig.Columns.Count - 1) strFields += ",";
                }

                //TRUNCATE PREVIOUS DATA
                strSQL = "DELETE FROM " + strTableName;
                // All existing rows are deleted before inserting; if the DELETE fails, the method
                // returns false with nothing inserted.
                if (!ExecuteNonQuery(strSQL)) return false;

                //INSERT NEW ROWS
                for (int i = 0; i < dtConfig.Rows.Count; i++)
                {
                    strValues = "";
                    for (int j = 0; j < dtConfig.Columns.Count; j++)
                    {
                        strColName = dtDataType.Rows[j]["ColumnName"].ToString();
                        strDelimit = dtDataType.Rows[j]["Delimiter"].ToString();

                        // Each value goes through UnboxString with 250 as its second argument
                        // before the rules below are applied.
                        strColVal = BasicTools.BLL.BLCommon.UnboxString(dtConfig.Rows[i][strColName], 250);
                        // A value that reads back as the text "System.Byte[]" is written as the
                        // SQL literal null.
                        if (strColVal.ToUpper() == "SYSTEM.BYTE[]") strColVal = "null";
                        // Empty values in undelimited, numeric columns become 0, while empty text
                        // stays as an empty quoted string.
                        if (string.IsNullOrEmpty(strDelimit) && string.IsNullOrEmpty(strColVal)) strColVal = "0";
                        if (strDelimit == "'") strColVal = QuoteText(strColVal);

                        // Empty dates become null; example: Name "it's", an empty count and an
                        // empty date give VALUES ('it''s',0,null).
                        if (strDelimit == "#" && strColVal == "")
                            strValues += "null";
                        else
                            strValues += strDelimit + strColVal + strDelimit;

                        if (j < dtConfig.Columns.Count - 1) strValues += ",";
                    }

                    strSQL = "INSERT INTO " + strTableName + "(" + strFields + ") VALUES (" + strValues + ")";

                    // A failed INSERT does not stop the loop; later rows are still written and the
                    // method returns false.
                    if (!ExecuteNonQuery(strSQL)) blnSaved = false;
                }

                return blnSaved;
            }
            catch (Exception e)
            {
                objErr.SetError(-1, "SaveDataConfiguration", e.Message);
                return false;
            }
        }

        /// <summary>
        /// Find Saved Database Configuration
        /// </summary>
        /// <param name="strConfigTable"></param>
        /// <returns></returns>
        public DataTable FindDataConfiguration(string strConfigTable)
        {
            string strSQL = "";
            DataTable dtConfig = new DataTable();

            try
            {
                strSQL = "SELECT * FROM " + strConfigTable;
                // Returns whatever ExecuteDataQuery gives, which is null when the query fails.
                dtConfig = ExecuteDataQuery(strSQL);

                return dtConfig;
            }
            catch (Exception e)
            {
                return null;
            }
        }

        public static bool SaveKeyConfiguration()
        {
            string strSQL = "";
            bool blnTable = false;

            string strKeyField01 = "";
            string strKeyField02 = "";
            string strKeyField03 = "";
            string strConfigTable = "";

            DataTable dtConfigKey = new DataTable();

            int i;

            try
            {
                //CHECK KEYCONFIGURATION TABLE; IF NOT EXISTS CREATE IT
                blnTable = CheckTableExists("KeyConfiguration");
                if (blnTable == false)
                {
                    // Creates the table with four Text(50) columns when it is missing; if creation
                    // fails nothing else runs and false is returned.
                    strSQL = "CREATE TABLE KeyConfiguration(";
                    strSQL += "ConfigTable Text(50) NULL,";
                    strSQL += "KeyField01 Text(50) NULL,";
                    strSQL += "KeyField02 Text(50) NULL,";
                    strSQL += "KeyField03 Text(50) NULL)";

                    blnTable = ExecuteNonQuery(strSQL);
                }

                //TRUNCATE KEYCONFIGURATION TABLE
                if (blnTable)
                {
                    strSQL = "DELETE FROM KeyConfiguration";
                    // A failed DELETE stops the method before any rows are inserted, and it
                    // returns false.
                    blnTable = ExecuteNonQuery(strSQL);
                    if (!blnTable) return false;

                    //BRING MSSQL KEYCONFIGURATION
                    dtConfigKey = DADataAccess.ListKeysConfiguration();

                    //SAVE MSSQL KEY CONFIGURATION TO ACCESS TABLE
                    for (i = 0; i < dtConfigKey.Rows.Count; i++)
                    {
                        // Each field is taken from the rows of DADataAccess.ListKeysConfiguration
                        // via UnboxString; if that call returns null, reading Rows throws and the
                        // catch returns false.
                        strConfigTable = BasicTools.BLL.BLCommon.UnboxString(dtConfigKey.Rows[i]["ConfigTable"], 250);
                        strKeyField01 = BasicTools.BLL.BLCommon.UnboxString(dtConfigKey.Rows[i]["KeyField01"], 250);
                        strKeyField02 = BasicTools.BLL.BLCommon.UnboxString(dtConfigKey.Rows[i]["KeyField02"], 250);
                        strKeyField03 = BasicTools.BLL.BLCommon.UnboxString(dtConfigKey.Rows[i]["KeyField03"], 250);

                        strSQL = "INSERT INTO KeyConfiguration(" +
                            "ConfigTable, KeyField01, KeyField02, KeyField03)";
                        strSQL += "VALUES ('" + QuoteText(strConfigTable) + "','" +
                            QuoteText(strKeyField01) + "','" + QuoteText(strKeyField02) + "','" + QuoteText(strKeyField03) + "')";
                        // A failed INSERT marks the result false but the remaining rows are still
                        // written.
                        if (!ExecuteNonQuery(strSQL)) blnTable = false;
                    }
                }
                return blnTable;
            }
            catch (Exception e)
            {
                objErr.SetError(-1, "SaveKeyConfiguration", e.Message);
                return false;
            }
        }

        /// <summary>
        /// Find Saved Key Fields used for each Configuration Tables
        /// </summary>
        /// <param name="strTableName"></param>
        /// <returns></returns>
        public static DataTable FindKeyConfiguration(string strTableName)
        {
            string strSQL = "";
            bool blnTable = false;

            DataTable dtConfigKey = new DataTable();

            try
            {
                //CHECK KEYCONFIGURATION TABLE
                blnTable = CheckTableExists("KeyConfiguration");
                // When the table is missing, the result is an empty DataTable with no columns
                // rather than null; null comes only from a failed query.
                if (blnTable)
                {
                    strSQL = "SELECT * FROM KeyConfiguration ";
                    strSQL += "WHERE (ConfigTable = '" + QuoteText(strTableName) + "')";

                    dtConfigKey = ExecuteDataQuery(strSQL);
                }

                return dtConfigKey;
            }
            catch (Exception e)
            {
                objErr.SetError(-1, "FindKeyConfiguration", e.Message);
                return null;
            }
        }
        #endregion
    }
}
