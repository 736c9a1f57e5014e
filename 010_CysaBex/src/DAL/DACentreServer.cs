/*
 * Wraps one Access database file behind a static OLE DB connection, command and data adapter that
 * every method shares, and reports failures through the static objErr instead of throwing.
 * CheckConnection must run first: it builds the connection string from BODataAccess, binds the
 * shared command to the connection and opens it. The query methods then reuse that command and
 * overwrite its CommandText on each call. Schema lookups read OLE DB schema collections, and the
 * UpdateDatabase overloads use them to create missing tables and columns through CreateTable and
 * CreateColumn, which map type names through ColumnDataType. UpdateDataConfiguration copies rows
 * into a table and inserts only those whose key columns, found through DAExtraAccess, match no
 * existing row.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using BasicTools.BLL;
using BasicTools.BOL;
using BasicTools.UIL;
using CysaBex.BOL;

namespace CysaBex.DAL
{
    public class DACentreServer
    {
        /// <summary>
        /// The one command that every command-based query method reuses. Only CheckConnection sets
        /// its Connection, so a query run before that call fails and its error lands in objErr.
        /// </summary>
        private static OleDbCommand cmdCentre = new OleDbCommand();
        /// <summary>
        /// ReopenConnection replaces this with a new object. GetDataList and the schema methods
        /// read this field directly rather than going through cmdCentre.
        /// </summary>
        protected static OleDbConnection conCentre = new OleDbConnection();
        /// <summary>
        /// Reused by ExecuteDataQuery, which points its SelectCommand at cmdCentre on every call.
        /// </summary>
        private static OleDbDataAdapter daCentre = new OleDbDataAdapter();



        /// <summary>
        /// Holds the last error. Most methods reset ErrorNumber to 0 on entry or on success, so
        /// callers must read it right after the call they care about, as UpdateDataConfiguration
        /// does after ExecuteNonScalarQuery.
        /// </summary>
        public static BOError objErr = new BOError();


        /// <summary>
        /// '#' is the delimiter Access SQL puts around date literals, the same character
        /// UpdateDataConfiguration writes around date values.
        /// </summary>
        public static char DateChar
        {
            get
            {
                return '#';
            }
        }



        public static char UniCodeChar
        {
            get
            {
                return ' ';
            }
        }


        public static byte DBEngine
        {
            get
            {
                return 2;
            }
        }


        /// <summary>
        /// Fixed answers: this class always reports the MDB engine and never the SQL one.
        /// </summary>
        public static bool IsSQLEngine
        {
            get
            {
                return false;
            }
        }


        public static bool IsMDBEngine
        {
            get
            {
                return true;
            }
        }


        //==============================================
        // READ CENTRAL DATABASE SERVERS
        //==============================================
        public static bool ReadCentralServers()
        {
            return false;
        }



        //============================
        // Open Connection
        //============================
        public static bool OpenConnection()
        {
            // Closes and reopens the connection with whatever ConnectionString it already holds,
            // so CheckConnection must have set one first. Without one, Open throws and the method
            // returns false with error -1.
            try
            {
                objErr.ErrorNumber = 0;

                if (conCentre.State == ConnectionState.Open)
                {
                    conCentre.Close();
                }

                conCentre.Open();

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

                // A connection that is already closed is left alone, so repeated calls still
                // return true.
                if (conCentre.State == ConnectionState.Open)
                {
                    conCentre.Close();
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
                // A missing file gives error 4 and returns false without touching the current
                // connection; a failed open gives error 3.
                if (File.Exists(BODataAccess.DataFileName))
                {
                    // OlderVersion 1 selects the older provider; any other value, including 0,
                    // selects the newer one.
                    if (BODataAccess.OlderVersion == 1)
                        strConnection = "Provider = Microsoft.Jet.OLEDB.4.0;Data Source = " + BODataAccess.DataFileName + "; Persist Security Info=False;";
                    else
                        strConnection = "Provider = Microsoft.ACE.OLEDB.12.0;Data Source = " + BODataAccess.DataFileName + "; Persist Security Info=False;";

                    objErr.ErrorName = "CheckConnection";
                    objErr.ErrorNumber = 0;

                    // The connection is closed first because ConnectionString cannot be changed
                    // while it is open; setting it then would throw.
                    if (conCentre.State == ConnectionState.Open)
                    {
                        conCentre.Close();
                    }

                    conCentre.ConnectionString = strConnection;
                    // This binding is what lets ExecuteNonQuery, ExecuteScalarQuery and the other
                    // command-based methods run; nothing else in this class sets it.
                    cmdCentre.Connection = conCentre;
                    conCentre.Open();

                    objErr.SetError(0, "CheckConnection", "Connection successful");

                    // DAExtraAccess.CheckConnection writes the same property, so it holds the
                    // string of whichever class connected last.
                    BODBInfo.ConnectionString = strConnection;

                    objErr.ErrorNumber = 0;
                    return true;
                }
                else
                {
                    objErr.SetError(4, "CheckConnection", "Specified database file not found '" + System.Environment.NewLine + BODataAccess.DataFileName);
                    return false;
                }

            }
            catch (Exception ex)
            {

                objErr.SetError(3, "CheckConnection", "Can not connect to sepecifed database '" + BODataAccess.DataFileName + "'." + System.Environment.NewLine + ex.Message);
                return false;
            }
        }




        //============================
        // Re-Open Connection
        //============================
        public static bool ReopenConnection()
        {
            bool blnCheck = false;

            try
            {
                objErr.ErrorNumber = 0;
                // A fresh connection object drops the old state. CheckConnection then sets its
                // string, rebinds cmdCentre to it and opens it, and OpenConnection closes it and
                // opens it once more.
                conCentre = new OleDbConnection();

                // reopen the connection
                blnCheck = CheckConnection();
                if (blnCheck == true)
                    blnCheck = OpenConnection();
                return blnCheck;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ReopenConnection", ex.Message);
                return false;
            }
        }



        //==============================================
        // GET DATA LIST
        //==============================================
        public static DataTable GetDataList(string strQuery)
        {
            DataTable dtList = new DataTable();
            // Uses its own adapter on conCentre rather than cmdCentre, so the shared CommandText
            // is left unchanged. Fill opens a closed connection for the call and closes it again
            // afterwards.
            OleDbDataAdapter dapList = new OleDbDataAdapter(strQuery, conCentre);

            try
            {
                objErr.ErrorNumber = 0;

                dapList.Fill(dtList);

                return dtList;

            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "GetDataList", "Execution failed - " + ex.Message.ToString());
                // Failure is signalled by null rather than an empty table, so callers must test
                // for null before reading Rows.
                return null;
            }

        }



        //============================
        // EXECUTE Command
        //============================
        public static bool ExecuteNonQuery(string strQuery)
        {
            // Returns true on success and false with error 5 on any failure; the count of affected
            // rows is discarded.
            try
            {
                objErr.ErrorNumber = 0;

                cmdCentre.CommandText = strQuery;
                cmdCentre.ExecuteNonQuery();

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
        public static double ExecuteScalarQuery(string strQuery)
        {
            double dblValue = 0;
            DataSet dsDataset = new DataSet();

            try
            {
                // ErrorNumber is reset only after a success, not before the call. After a failure
                // it stays at 5, so objErr is the only way to tell a returned 0 from a real zero.
                cmdCentre.CommandText = strQuery;
                // ExecuteScalar yields the first column of the first row, which
                // BLCommon.UnboxDouble converts.
                dblValue = BLCommon.UnboxDouble(cmdCentre.ExecuteScalar());

                objErr.ErrorNumber = 0;
                return dblValue;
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
                cmdCentre.CommandText = strQuery;
                // Works like ExecuteScalarQuery but converts with UnboxLongInt, which suits counts
                // such as the one UpdateDataConfiguration runs.
                lngValue = BLCommon.UnboxLongInt(cmdCentre.ExecuteScalar());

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

                cmdCentre.CommandText = strQuery;
                // The shared adapter is pointed at the shared command on every call, so it always
                // runs the text that was just set.
                daCentre.SelectCommand = cmdCentre;

                dtDataSet.Clear();

                daCentre.Fill(dtDataSet);

                objErr.ErrorNumber = 0;

                return dtDataSet;
            }
            catch (Exception ex)
            {
                objErr.SetError(5, "ExecuteDataQuery", "Execution failed - " + ex.Message.ToString());
                // On failure the result is null; the first UpdateDatabase overload then throws
                // when it reads Rows and returns false.
                return null;
            }
        }


        //============================
        // EXECUTE DATATABLE
        //============================
        public static DataTable ExecuteProcedure(string strProcedure)
        {
            DataTable dtDataSet = new DataTable();

            return dtDataSet;
        }


        //============================
        // ADD PARAMETER
        //============================
        public static void AddParameter(string strParName, object strParValue, bool blnParClear)
        {
        }


        //========================================
        // LIST ALL TABLES
        //========================================
        public DataTable ListTableNames()
        {
            DataTable dtTableNames = new DataTable();

            try
            {
                // GetSchema needs an open connection, so this method and the other schema lookups
                // fail into objErr until CheckConnection has opened one. No table type is
                // restricted here, unlike CheckTableExists, which filters on TABLE.
                dtTableNames = conCentre.GetSchema("Tables");
                return dtTableNames;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ListTableNames", ex.Message);
                return null;
            }
        }


        //========================================
        // LIST ALL COLUMNS
        //========================================
        public DataTable ListColumnNames()
        {
            try
            {
                // Unrestricted, so it returns column rows for every table in the file.
                return conCentre.GetSchema("Columns");
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ListColumnNames", ex.Message);
                return null;
            }
        }


        //========================================
        // LIST TABLE COLUMN
        //========================================
        public DataTable ListTableColumn(string strTableName)
        {
            try
            {
                DataTable dtTableCols = new DataTable();
                // The restrictions are catalog, schema, table and column; the null entries leave
                // catalog and schema unfiltered and only the table name filters.
                dtTableCols = conCentre.GetSchema("Columns", new string[] { null, null, strTableName });
                return dtTableCols;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DatabaseSchema", ex.Message);
                return null;
            }
        }



        //==========================================================
        // FIND THE NEXT SEQUENTIAL NUMBER FOR ITEM TYPE TABLE
        //==========================================================
        public static long NextKeyNumber(string strTableName, string strKeyField)
        {
            string strDesign = "";
            string strValue = "";
            long lngValue = 0;                    // containt the max value of the column
            long lngReturnValue = 0;              // contains the next sequential key

            try
            {
                strDesign = "SELECT Max(" + strKeyField + ") AS NextNumber FROM " + strTableName;
                // A failed query makes ExecuteScalarQuery return 0, so the method then returns 1
                // while objErr holds error 5. For a column whose maximum is 41, the text "41"
                // gives 42.
                strValue = ExecuteScalarQuery(strDesign).ToString();

                lngValue = Convert.ToInt64((string.IsNullOrEmpty(strValue) ? "0" : strValue));
                lngReturnValue = lngValue + 1;

                return lngReturnValue;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "NextKeyNumber", ex.Message);
                // 0 comes back only when the conversion throws, for example when the maximum is
                // 41.5 and its text is not an integer string.
                return 0;
            }
        }


        public static void BeginTransaction()
        {
        }


        //===========================================================
        // COMMIT THE TRANSACTION FOR DATABASE
        //===========================================================
        public static void CommitTransaction()
        {
        }


        //===========================================================
        // ROLL BACK THE TRANSACTION FOR DATABASE
        //===========================================================
        public static void RollBackTransaction()
        {
        }


        //========================================
        // Reveal the active database 
        //========================================
        public static string ActiveDatabase()
        {
            return "";
        }


        //=================================================
        // CHECK IF TABLE EXISTS
        //=================================================
        public static bool CheckTableExists(string strTableName)
        {
            bool blnTableExists = false;

            try
            {
                // The restrictions are catalog, schema, table name and table type. TABLE limits
                // the match to that type, so an object of another type with the same name counts
                // as absent.
                blnTableExists = (conCentre.GetSchema("Tables", new string[] { null, null, strTableName, "TABLE" }).Rows.Count > 0);
                return blnTableExists;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "CheckTableExists", ex.Message);
                // An error also yields false, so a closed connection reads as a missing table, and
                // the UpdateDatabase overloads would then try to create it.
                return false;
            }
        }


        //============================
        // CHECK IF COLUMN EXISTS 
        //============================
        public static bool CheckColumnExists(string strTableName, string strFieldName)
        {
            bool blnColumnExists = false;
            DataTable dtTableSchema = new DataTable();

            try
            {
                // An empty result returns false, and so does a table that does not exist.
                blnColumnExists = (conCentre.GetSchema("COLUMNS", new string[] { null, null, strTableName, strFieldName }).Rows.Count > 0);

                return blnColumnExists;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "CheckTableExists", ex.Message);
                return false;
            }
        }


        //============================
        // UPDATE DATABASE
        //============================
        public static bool UpdateDatabase(DataTable dtTables)
        {
            // C# picks this overload when only one argument is passed, because it prefers the
            // overload that needs no default for an omitted optional parameter. The table passed
            // in is replaced by the rows of TableDesign, one row per column.
            bool blnChanges = false;
            string strSQL = "";
            bool blnTableExists = false;
            string strTableName = "";

            DataView dtvTable;
            DataTable dtTable = new DataTable();

            try
            {
                strSQL = "SELECT TableDesign.TableName, TableDesign.ColumnName, TableDesign.ColumnType, TableDesign.ColumnSize FROM TableDesign;";
                dtTables = ExecuteDataQuery(strSQL);

                // Runs once per column row. A table's first row creates the table with all of its
                // TableDesign columns, and later rows for that table find it already there.
                // Columns added to TableDesign for a table that already exists are not created
                // here.
                for (int i = 0; i < dtTables.Rows.Count; i++)
                {
                    strTableName = dtTables.Rows[i]["TableName"].ToString();

                    blnTableExists = CheckTableExists(strTableName);
                    if (!blnTableExists)
                    {
                        // OriginalRows covers every row here, because rows filled by the adapter
                        // have no pending changes.
                        dtvTable = new DataView(dtTables, "TableName = '" + strTableName + "'", "", DataViewRowState.OriginalRows);

                        // Keeps ColumnName, ColumnType and ColumnSize, but CreateTable reads
                        // COLUMN_NAME, DATA_TYPE and CHARACTER_MAXIMUM_LENGTH, so they are renamed to
                        // those names.
                        dtTable = dtvTable.ToTable("TblCols", false, "ColumnName", "ColumnType", "ColumnSize");
                        dtTable.Columns["ColumnName"].ColumnName = "COLUMN_NAME";
                        dtTable.Columns["ColumnType"].ColumnName = "DATA_TYPE";
                        dtTable.Columns["ColumnSize"].ColumnName = "CHARACTER_MAXIMUM_LENGTH";
                        CreateTable(strTableName, dtTable);
                    }
                }

                return blnChanges;

            }
            catch (Exception)
            {
                return false;
            }
        }


        //=================================================================================
        // UPDATE DATABASE ENTIRELY, WITH PROGRESS BAR SHOWS UPDATE IN PROGRESS
        //=================================================================================
        public static bool UpdateDatabase(DataTable dtStruct, ProgressBar pbrUpdate = null)
        {
            // dtStruct must carry TABLE_NAME, COLUMN_NAME, DATA_TYPE, CHARACTER_MAXIMUM_LENGTH and
            // ORDINAL_POSITION on each column row; if any is missing the code throws and the
            // method returns false.
            DataView dvStructure;
            int intColSize = 0;
            bool blnChanges = false;
            string strDataType = "";
            string strTableName = "";
            string strColName = "";
            bool blnTableExists = false;
            bool blnColumnExists = false;

            DataTable dtTables = new DataTable();
            DataTable dtTable = new DataTable();

            try
            {
                if (pbrUpdate != null)
                {
                    pbrUpdate.Minimum = 0;
                    // Maximum is the row count of dtStruct, which the second pass walks; the first
                    // pass walks only the distinct tables.
                    pbrUpdate.Maximum = dtStruct.Rows.Count;
                }

                dvStructure = new DataView(dtStruct);
                // Distinct table names, so each table is checked once: for rows T.A, T.B and U.C
                // this gives T and U.
                dtTables = dvStructure.ToTable(true, "TABLE_NAME");

                for (int i = 0; i < dtTables.Rows.Count; i++)
                {
                    strTableName = dtTables.Rows[i]["TABLE_NAME"].ToString();

                    blnTableExists = CheckTableExists(strTableName);
                    if (!blnTableExists)
                    {
                        dvStructure.RowFilter = "(TABLE_NAME = '" + strTableName + "')";
                        // Sorting by ORDINAL_POSITION makes CreateTable write the columns in that
                        // order.
                        dvStructure.Sort = "ORDINAL_POSITION";

                        dtTable = dvStructure.ToTable();
                        // A failed CREATE is recorded in objErr by ExecuteNonQuery, and the loop
                        // moves on to the next table.
                        CreateTable(strTableName, dtTable);
                    }

                    if (pbrUpdate != null) { pbrUpdate.Value = i; }
                }

                //---------------------------
                // CHECKING COLUMN FEILDS
                //---------------------------
                if (pbrUpdate != null) { pbrUpdate.Value = 0; }

                // The second pass adds columns that are missing from tables that already existed.
                // It reads dtStruct directly, so the filter left on the view does not affect it,
                // and the columns of tables just created are found and skipped.
                for (int z = 0; z < dtStruct.Rows.Count; z++)
                {
                    strTableName = dtStruct.Rows[z]["TABLE_NAME"].ToString();
                    strColName = dtStruct.Rows[z]["COLUMN_NAME"].ToString();

                    blnColumnExists = CheckColumnExists(strTableName, strColName);
                    if (!blnColumnExists)
                    {
                        strDataType = dtStruct.Rows[z]["DATA_TYPE"].ToString();
                        // A size of 0 falls back to 50 in ColumnDataType.
                        intColSize = BLCommon.UnboxInteger(dtStruct.Rows[z]["CHARACTER_MAXIMUM_LENGTH"]);

                        CreateColumn(strTableName, strColName, strDataType, intColSize);
                    }

                    if (pbrUpdate != null) { pbrUpdate.Value = z; }
                }

                return blnChanges;
            }
            catch (Exception)
            {
                return false;
            }
        }


        //===========================================================
        // CREATE TABLE
        //===========================================================
        public static bool CreateTable(string strTableName, DataTable dtFieldList)
        {
            bool blnChanges = false;
            string strFields = "";
            string strDataType = "";
            int intSize = 0;

            try
            {
                // Names go inside brackets so that spaces or reserved words survive. For ID of
                // type INT and Name of type NVARCHAR with size 100, the text becomes CREATE TABLE
                // [T]([ID] Long DEFAULT 0 , [Name] Text(100) NULL ).
                strFields = "CREATE TABLE [" + strTableName + "](";
                for (int i = 0; i < dtFieldList.Rows.Count; i++)
                {
                    strFields += "[" + dtFieldList.Rows[i]["COLUMN_NAME"].ToString() + "] ";
                    // The size goes through ToString first, so a DBNull length reaches
                    // UnboxInteger as an empty string.
                    intSize = BLCommon.UnboxInteger(dtFieldList.Rows[i]["CHARACTER_MAXIMUM_LENGTH"].ToString());

                    strDataType = ColumnDataType(dtFieldList.Rows[i]["DATA_TYPE"].ToString(), intSize);

                    strFields += strDataType;

                    // The last column closes the list; every other column is followed by a comma.
                    if (i == dtFieldList.Rows.Count - 1)
                    {
                        strFields += ")";
                    }
                    else
                    {
                        strFields += ", ";
                    }
                }

                // Execution errors are not rethrown; they stay in objErr as error 5.
                ExecuteNonQuery(strFields);

                return blnChanges;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "CheckTableExists", ex.Message);
                return false;
            }
        }


        //===========================================================
        // CREATE COLUMN
        //===========================================================
        public static bool CreateColumn(string strTableName, string strFieldName, string strDataType, int intColSize)
        {
            bool blnChanges = false;
            string strDesign = "";

            try
            {
                // For table T, column Qty and type INT, this runs ALTER TABLE T ADD Qty Long
                // DEFAULT 0 .
                strDesign = "ALTER TABLE " + strTableName + " ADD " + strFieldName + " ";

                strDesign += ColumnDataType(strDataType, intColSize);

                // Returns ExecuteNonQuery's result, so false means the ALTER failed and objErr
                // holds error 5.
                blnChanges = ExecuteNonQuery(strDesign);
                return blnChanges;

            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "CreateColumn", ex.Message);
                return false;
            }
        }


        //========================================
        // READ COLUMN DATA-TYPE
        //========================================
        private static string ColumnDataType(string strDataType, int intFieldSize)
        {
            string strColType = "";

            try
            {
                // A size of 0 becomes 50, so VARCHAR with size 0 maps to Text(50) NULL. Only the
                // Text types use the size.
                if (intFieldSize == 0) { intFieldSize = 50; }

                // Case and surrounding spaces are ignored; a null type name throws, and the catch
                // returns an empty string.
                switch (strDataType.ToUpper().Trim())
                {

                    // BIGINT is stored as Double rather than as an integer type.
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
                        // Binary and variant types are stored as sized text as well.
                        strColType = "Text(" + intFieldSize.ToString() + ") NULL ";
                        break;
                    case "NTEXT":
                    case "IMAGE":
                        strColType = "Memo NULL ";
                        break;
                    case "DATE":
                    case "DATETIME":
                    case "DATETIME2":
                    case "SMALLDATETIME":
                    case "TIME":
                    case "TIMESTAMP":
                        strColType = "DateTime NULL ";
                        break;
                    case "NUMERIC":
                    case "DECIMAL":
                    case "FLOAT":
                    case "REAL":
                    case "MONEY":
                    case "SMALLMONEY":
                        strColType = "Double DEFAULT 0 ";
                        break;
                    // BIT and TINYINT become Integer, while INT and SMALLINT become the wider
                    // Long.
                    case "BIT":
                    case "TINYINT":
                        strColType = "Integer DEFAULT 0 ";
                        break;
                    case "INT":
                    case "SMALLINT":
                        strColType = "Long DEFAULT 0 ";
                        break;
                    // Names not listed here yield an empty string.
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



        //-------------------------
        // Data type de-limiter
        //-------------------------
        private static string DataTypeDelimiter(string strDataType)
        {
            string returnValue = "";

            try
            {
                // Accepts both SQL type names and .NET type names. Once SYSTEM and the dots are
                // removed, System.String becomes STRING, System.Int32 becomes INT32 and
                // System.DateTime becomes DATETIME.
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
                        returnValue = "'";
                        break;
                    case "DATE":
                    case "DATETIME":
                    case "DATETIME2":
                    case "SMALLDATETIME":
                    case "TIME":
                    case "TIMESTAMP":
                        // D is a marker rather than a delimiter; UpdateDataConfiguration replaces
                        // it with '#'.
                        returnValue = "D";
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
                        returnValue = "";
                        break;
                    // Unlisted types, such as BOOLEAN from System.Boolean, also fall through to an
                    // empty string and are written unquoted.
                    default:
                        break;
                }

                return returnValue;
            }
            catch (Exception)
            {
                return "";
            }
        }



        //========================================
        // Search the data servers
        //========================================
        public static DataTable SearchDataServers()
        {
            string strSQL = "";
            DataTable dtServers = new DataTable();

            try
            {
                // Returns only rows with ServerStatus 1, with their columns renamed to
                // NumberColumn and NameColumn; a failed query gives null from ExecuteDataQuery.
                strSQL = "SELECT ServerNumber AS NumberColumn, ServerRemarks AS NameColumn ";
                strSQL += "FROM ConfigDataServer ";
                strSQL += "WHERE (ServerStatus = 1)";
                dtServers = ExecuteDataQuery(strSQL);

                return dtServers;
            }
            catch (Exception)
            {
                return null;
            }
        }


        //========================================
        // Update Data Configuration
        //========================================
        public static bool UpdateDataConfiguration(DataTable dtConfig, string strTableName)
        {
            string strSQL = "";
            long lngCount = 0;
            string strCols = "";
            string strValues = "";
            string strWhere = "";
            string strColumn = "";
            string strDelimiter = "";
            string strValue = "";
            string strDataType = "";

            DataRow drwDelimiture;
            DataTable dtDelimiter = new DataTable();
            DataTable dtConfigKeys = new DataTable();

            try
            {
                // One row per dtConfig column, in column order, holding the column's name and
                // delimiter; the row loop below reads it by the same index y.
                dtDelimiter.Columns.Add("ColumnName");
                dtDelimiter.Columns.Add("Delimiter");

                for (int i = 0; i < dtConfig.Columns.Count; i++)
                {
                    drwDelimiture = dtDelimiter.NewRow();

                    strColumn = dtConfig.Columns[i].ColumnName;
                    // DataType.ToString gives the full .NET type name, which DataTypeDelimiter
                    // reduces, for example System.String to a single quote.
                    strDataType = dtConfig.Columns[i].DataType.ToString();

                    strDelimiter = DataTypeDelimiter(strDataType);
                    if (strDelimiter == "D") { strDelimiter = "#"; }

                    drwDelimiture["ColumnName"] = strColumn;
                    drwDelimiture["Delimiter"] = strDelimiter;
                    dtDelimiter.Rows.Add(drwDelimiture);

                    // The column list for the INSERT, such as ID,Name,Code.
                    strCols += strColumn;
                    if (i < (dtConfig.Columns.Count - 1))
                    {
                        strCols += ",";
                    }
                }

                // The keys come from the other database through DAExtraAccess, so its connection
                // must be open too. A null result throws when Rows is read, and the method returns
                // false with error -1.
                dtConfigKeys = DAExtraAccess.FindKeyConfiguration(strTableName);

                string strKeyField01 = "";
                string strKeyField02 = "";
                string strKeyField03 = "";


                // When the table has no KeyConfiguration row, nothing is inserted and the method
                // still returns true.
                if (dtConfigKeys.Rows.Count > 0)
                {
                    strKeyField01 = BLCommon.UnboxString(dtConfigKeys.Rows[0]["KeyField01"], 50);
                    strKeyField02 = BLCommon.UnboxString(dtConfigKeys.Rows[0]["KeyField02"], 50);
                    strKeyField03 = BLCommon.UnboxString(dtConfigKeys.Rows[0]["KeyField03"], 50);

                    for (int x = 0; x < dtConfig.Rows.Count; x++)
                    {
                        strValues = "";
                        strWhere = "";

                        for (int y = 0; y < dtConfig.Columns.Count; y++)
                        {
                            strColumn = dtDelimiter.Rows[y]["ColumnName"].ToString();
                            strDelimiter = dtDelimiter.Rows[y]["Delimiter"].ToString();

                            strValue = BLCommon.UnboxString(dtConfig.Rows[x][strColumn], 250);
                            // An empty value in an unquoted column becomes 0, so the VALUES list
                            // still has an entry in that position.
                            if (string.IsNullOrEmpty(strDelimiter) && string.IsNullOrEmpty(strValue)) { strValue = "0"; }
                            // Doubling single quotes keeps the value inside its literal: it's
                            // becomes 'it''s'.
                            if (strDelimiter == "'" && strValue != null) { strValue = strValue.Replace("'", "''"); }

                            // For ID 7 and Name it's this builds 7,'it''s'.
                            strValues = strValues + strDelimiter + strValue + strDelimiter;
                            if (y < (dtConfig.Columns.Count - 1))
                            {
                                strValues += ",";
                            }

                            // Key matches are joined with AND, so keys ID and Code give (ID = 7)
                            // AND (Code = 'A'). Because of the else-if chain, a column that
                            // matches an earlier key is not tested against later keys.
                            if (strColumn == strKeyField01)
                            {
                                if (!string.IsNullOrEmpty(strWhere)) { strWhere += " AND "; }
                                strWhere = strWhere + "(" + strKeyField01 + " = " + strDelimiter + strValue + strDelimiter + ")";
                            }
                            else if (strColumn == strKeyField02)
                            {
                                if (!string.IsNullOrEmpty(strWhere)) { strWhere += " AND "; }
                                strWhere = strWhere + "(" + strKeyField02 + " = " + strDelimiter + strValue + strDelimiter + ")";
                            }
                            else if (strColumn == strKeyField03)
                            {
                                if (!string.IsNullOrEmpty(strWhere)) { strWhere += " AND "; }
                                strWhere = strWhere + "(" + strKeyField03 + " = " + strDelimiter + strValue + strDelimiter + ")";
                            }
                        }

                        // If no key column matches, the WHERE clause is "()" and the count fails,
                        // so the method returns false without inserting the row.
                        strSQL = "SELECT COUNT(" + strKeyField01 + ") AS RecCount ";
                        strSQL = strSQL + "FROM " + strTableName + " WHERE (" + strWhere + ")";
                        lngCount = ExecuteNonScalarQuery(strSQL);
                        // The error check is needed because a 0 from a failed count would
                        // otherwise look like no match and lead to an insert.
                        if (objErr.ErrorNumber != 0)
                        {
                            return false;
                        }

                        // Rows whose keys already exist are left as they are; only new rows are
                        // inserted.
                        if (lngCount == 0)
                        {
                            strSQL = "INSERT INTO " + strTableName + "(" + strCols + ") VALUES (" + strValues + ")";
                            // The first failed INSERT stops the run, and the rows inserted before
                            // it remain.
                            if (!ExecuteNonQuery(strSQL))
                            {
                                return false;
                            }
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "SaveDataConfiguration", ex.Message);
                return false;
            }
        }

    }
}
