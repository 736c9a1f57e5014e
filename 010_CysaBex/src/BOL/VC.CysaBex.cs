/*
 * Holds the main and extra database file settings in static state, the startup code that opens the
 * connection form, and business-layer methods that check, open, query and update those databases
 * by delegating to the DAL and EAL classes. Setting BODataAccess.DataFileName splits the full path
 * into the inherited DataLocation (folder) and DataSource (file name). BLDataAccess works against
 * DADataAccess and BLExtraAccess against DAExtraAccess. Each keeps a static objErr that is
 * replaced by the DAL class's error object after most connection and query calls, so callers
 * should read errors from objErr after each call. The file name has to be set first, through
 * GetRegistry, a constructor or the property. CheckConnection or OpenConnection comes next, and
 * queries after that. UpdateConfiguration ties both sides together: it opens the extra database
 * and, for each configuration table, passes records read through DAExtraAccess to
 * DADataAccess.UpdateDataConfiguration.
 */
using System;
using System.Data;
using System.IO;
using BasicTools.BLL;
using System.Windows.Forms;
using BasicTools.BOL;
using DataPrimary.BLL;
using System.Xml;

namespace CysaBex.BOL
{
    /// <summary>
    /// Static settings for the main database file. Writing DataFileName keeps the inherited
    /// DataLocation and DataSource members in step with it.
    /// </summary>
    public class BODataAccess : BODBInfo
    {
        private static String strFileName = "";
        /// <summary>
        /// Scratch value that first holds the folder and then the file name. After a non-empty set
        /// it holds only the file name.
        /// </summary>
        private static String strFilePath = "";
        
        /// <summary>
        /// For example, "C:\Data\Shop.mdb" gives DataLocation "C:\Data" and DataSource "Shop.mdb".
        /// </summary>
        public static String DataFileName
        {
            get { return strFileName; }
            set
            {
                strFileName = value;
                // A null or empty name clears both parts and returns early, because
                // Directory.GetParent would throw on an empty path.
                if (String.IsNullOrEmpty(strFileName))
                {
                    DataLocation = "";
                    DataSource   = "";
                    return;
                }

                strFilePath  = Directory.GetParent(strFileName).ToString(); DataLocation = strFilePath;
                strFilePath  = Path.GetFileName(strFileName);               DataSource   = strFilePath; 
            }
        }

        /// <summary>
        /// Filled from the "OlderVersion" registry value by BLDataAccess.GetRegistry.
        /// </summary>
        public static Int16 OlderVersion { get; set; }
        public static String ProductName { get; set; }

        /// <summary>
        /// Builds a backup path from the folder stored under ProductName by SaveFilePath, or from
        /// the application base directory when none is stored. The stamp is two-digit year, month,
        /// day, hour and minute, so "D:\Bak" becomes "D:\Bak\" plus ten digits plus ".dbk". Two
        /// calls in the same minute give the same name, which BackupDatabase then refuses as
        /// existing. Any exception yields "".
        /// </summary>
        public static string BackupFileName()
        {
            String strBackupFile = "";

            try
            {
                strBackupFile = new BLRegistry().GetRegistry(ProductName, "BackupFileName");

                // IsNullOrEmpty must come first, because Substring at Length - 1 would throw on an
                // empty string.
                if (String.IsNullOrEmpty(strBackupFile))
                    strBackupFile = AppDomain.CurrentDomain.BaseDirectory;
                else if (strBackupFile.Substring(strBackupFile.Length - 1, 1) != "\\")
                    strBackupFile += "\\";

                strBackupFile += DateTime.Now.ToString("yyMMddHHmm");
                strBackupFile += ".dbk";
                return strBackupFile;
            }
            catch (Exception)
            {  return ""; }
        }

        /// <summary>
        /// Checks run in order: empty backup name, empty data name, existing backup file, missing
        /// target folder. Each check records code 1 and stops. A null argument throws at Trim and
        /// is recorded as code -1. The result is true only when the copy exists afterwards.
        /// </summary>
        public static Boolean BackupDatabase(String strDataFileName, String strBackupFile)
        {
            Boolean blnBackup = false;

            try
            {
                if (strBackupFile.Trim() == "") { objErr.SetError(1, "BackupDatabase", "Backup file name not specified"); return false; }
                if (strDataFileName.Trim() == "") { objErr.SetError(1, "BackupDatabase", "Database name not specified"); return false; }

                // File.Copy with overwrite false would also throw here, but this check records a
                // readable code-1 message instead.
                if (File.Exists(strBackupFile))
                { objErr.SetError(1, "BackupDatabase", "Backup name specified already exists"); return false; }

                if (!Directory.Exists(Directory.GetParent(strBackupFile).ToString()))
                { objErr.SetError(1, "BackupDatabase", "Backup folder specified does not exists"); return false; }

                File.Copy(strDataFileName, strBackupFile, false);
                blnBackup = File.Exists(strBackupFile);
                return blnBackup;
            }
            catch (Exception ex)
            { objErr.SetError(-1, "BackupDatabase", ex.Message); return false; }
        }

        /// <summary>
        /// Stores the backup file's folder with a trailing backslash, so the next BackupFileName
        /// call places its file there. Any failure is ignored and nothing is recorded.
        /// </summary>
        public static void SaveFilePath(String strBackupFile)
        {
            string strBackupPath = "";

            try
            {
                strBackupPath = Directory.GetParent(strBackupFile).ToString() + "\\";
                new BLRegistry().SaveRegistry(ProductName, "BackupFileName", strBackupPath);
            }
            catch (Exception) { }
        }
    }

    /// <summary>
    /// Settings for the second database used by BLExtraAccess. Unlike BODataAccess, setting
    /// DataFileName here does not touch DataLocation or DataSource.
    /// </summary>
    public class BOExtraAccess : BODBInfo
    {
        public static String DataFileName { get; set; }
        public static Int16 OlderVersion { get; set; }
    }
}

namespace CysaBex
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Runs the message loop with the connection form as the main form, so the process ends
            // when that form closes.
            Application.Run(new UIL.frmDataConnection());
        }
    }
}

namespace CysaBex.BLL
{
    /// <summary>
    /// Business layer for the main database. Instance methods manage the connection through
    /// DADataAccess, and static methods pass queries and updates to the same class.
    /// </summary>
    public class BLDataAccess
    {
        /// <summary>
        /// Static and shared by every instance. Several methods reassign it to DADataAccess.objErr,
        /// so a reference taken before a call may not be the object that holds the latest error.
        /// </summary>
        public static BOError objErr = new BOError();

        public BLDataAccess() { }
        /// <summary>
        /// The first argument is taken as the full data file path and goes through the DataFileName
        /// setter, which splits it into folder and file.
        /// </summary>
        public BLDataAccess(string strFilePath, string strFileName)
        {
            BOL.BODataAccess.DataFileName = strFilePath;
        }

        /// <summary>
        /// Reads both values under strSubKey. Assigning DataFileName also refreshes DataLocation
        /// and DataSource through the setter. Failures record code -1 and return false.
        /// </summary>
        public Boolean GetRegistry(String strSubKey)
        {
            BLRegistry objRegistry;

            try
            {
                objRegistry = new BLRegistry();
                BOL.BODataAccess.OlderVersion = objRegistry.GetRegistry(strSubKey, "OlderVersion").UnboxShortInt();
                BOL.BODataAccess.DataFileName = objRegistry.GetRegistry(strSubKey, "DataFileName");
                return true;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "GetRegistry", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Clears objErr, then handles only an empty file name; a name that is already set is not
        /// checked for existence here. With startup path "C:\App" and name "Shop" the fallback is
        /// "C:\App\Shop.mdb". Finding it records code 2 as a notice but still returns true. Not
        /// finding it records code 1 and returns false.
        /// </summary>
        public Boolean ValidateConnection()
        {
            String strFilePath = "";
            Boolean blnState = true;

            try
            {
                objErr.Clear();
                if (String.IsNullOrEmpty(BOL.BODataAccess.DataFileName))
                {
                    strFilePath = BOGlobal.AppStartupPath + "\\";
                    strFilePath += BOGlobal.AppStartupName + ".mdb";

                    if (File.Exists(strFilePath))
                    {
                        BOL.BODataAccess.DataFileName = strFilePath;
                        objErr.SetError(2, "ValidateConnection", "Database file not specified, trying default database\n" + strFilePath);
                        blnState = true;
                    }
                    else
                    {
                        objErr.SetError(1, "ValidateConnection", "Database file not specified");
                        blnState = false;
                    }
                }

                return blnState;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ValidateConnection", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// OpenConnection validates again, but by then the fallback name is already set, so no
        /// second notice is raised. After both steps succeed the error number is set to 0, so a
        /// code-2 notice does not look like a failure.
        /// </summary>
        public Boolean CheckConnection()
        {
            Boolean blnState = false;

            try
            {
                if (ValidateConnection())
                    if (OpenConnection())
                    { objErr.ErrorNumber = 0; blnState = true; }

                return blnState;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "CheckConnection", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// The DAL's CheckConnection must pass before OpenConnection is attempted. Once validation
        /// passes, objErr is replaced by the DAL's error object whether or not the open succeeds.
        /// When validation fails, objErr keeps the error set by ValidateConnection.
        /// </summary>
        public Boolean OpenConnection()
        {
            Boolean blnState = false;

            try
            {
                if (ValidateConnection())
                {
                    if (DAL.DADataAccess.CheckConnection())
                        blnState = DAL.DADataAccess.OpenConnection();

                    objErr = DAL.DADataAccess.objErr;
                    return blnState;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "OpenConnection", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Delegates to the DAL and adopts its error object, so the result reflects the DAL's own
        /// state.
        /// </summary>
        public Boolean CloseConnection()
        {
            Boolean blnState = false;

            try
            {
                blnState = DAL.DADataAccess.CloseConnection();
                objErr   = DAL.DADataAccess.objErr;
                return blnState;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "CloseConnection", ex.Message);
                return false;
            }
        }

        public Boolean ReopenConnection()
        {
            Boolean blnState = false;

            try
            {
                blnState = DAL.DADataAccess.ReopenConnection();
                objErr = DAL.DADataAccess.objErr;
                return blnState;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "CloseConnection", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Passes the call to the EAL layer. Only exceptions raised on the way are recorded here.
        /// </summary>
        public static Boolean DataConnection()
        {
            Boolean blnState = false;

            try
            {
                blnState = EAL.EADataAccess.DataConnection();
                return blnState;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DataConnection", ex.Message);
                return false;
            }
        }

        public static Boolean DatabaseSettings()
        {
            Boolean blnState = false;

            try
            {
                EAL.EADataAccess.DatabaseSettings();
                return blnState;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DatabaseSettings", ex.Message);
                return false;
            }
        }

        public static DataTable GetDataList(string strQuery)
        {
            return DAL.DADataAccess.GetDataList(strQuery);
        }

        public static DataTable DatabaseSchema()
        {
            return new DataTable();
        }

        public static void BeginTransaction()
        {

        }

        public static void EndTransaction(bool blnSuccess)
        {

        }

        public static Boolean ExecuteNonQuery(String strQuery)
        {
            return DAL.DADataAccess.ExecuteNonQuery(strQuery);
        }

        public static Boolean UpdateDatabase()
        {     
            return DAL.DADataAccess.UpdateDatabase(new DataTable());
        }

        /// <summary>
        /// Unlike the neighbouring pass-throughs, this one adopts the DAL's error object and turns
        /// an exception into 0 with code -1.
        /// </summary>
        public static Int64 ExecuteNonScalarQuery(String strQuery)
        {
            Int64 intExecute = 0;

            try
            {
                intExecute  = DAL.DADataAccess.ExecuteNonScalarQuery(strQuery);
                objErr = DAL.DADataAccess.objErr;
                return intExecute;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ExecuteNonScalarQuery", ex.Message);
                return 0;
            }
        }

        public static Double ExecuteScalarQuery(String strQuery)
        {
            return DAL.DADataAccess.ExecuteScalarQuery(strQuery);
        }
        
        public static DataTable ExecuteDataQuery (String strQuery)
        {
            return DAL.DADataAccess.ExecuteDataQuery(strQuery);
        }

        public static DataTable ExecuteProcedure(String strProcedure)
        {
            return new DataTable();
        }

        public static void AddParameter(String strParName, Object strParValue, Boolean blnParClear)
        {

        }

        public static Double DBNullToValue(Object val)
        {
            try
            {
                Type theType = typeof(double);
                
                if (val is System.DBNull)
                    return 0;
                else
                {
                    if (theType == typeof(System.Int32))
                        val = Convert.ToInt32(val);
                    else if (theType == typeof(System.Double))
                        val = Convert.ToDouble(val);
                    else if (theType == typeof(System.Int16))
                        val = Convert.ToInt16(val);
                    else if (theType == typeof(System.Single))
                        val = Convert.ToSingle(val);
                }

                return (double)val;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DBNullToValue", ex.Message);
                return 0;
            }
        }

        public static Int64 NextKeyNumber(String strTableName, String strKeyField)
        {
            Int64 intLong = 0;

            try
            {
                objErr = DAL.DADataAccess.objErr;
                return intLong;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "NextKeyNumber", ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Filters the table-name list read from the main database. Code 1 selects master tables, 2
        /// transaction tables, 4 configuration tables, and 5 every table that matches none of those
        /// patterns. Any other code, including 3, returns null. The result is a sorted copy, so
        /// changing it does not change the source table.
        /// </summary>
        public static DataTable ListTableTypes(Int32 intTableType)
        {
            DataView objView;
            String strFilter = "";
            DataTable objTable = new DataTable();

            try
            {
                objTable = new DAL.DADataAccess().ListTableNames();
                objView = new DataView(objTable);

                switch (intTableType)
                {
                    case 1:
                        objView.RowFilter = "(TABLE_NAME LIKE 'Mstr%') OR (TABLE_NAME LIKE '%Master')";
                        break;
                    case 2:
                        objView.RowFilter = "(TABLE_NAME LIKE 'Trans%') OR (TABLE_NAME LIKE '%Transaction')";
                        break;
                    case 4:
                        objView.RowFilter = "(TABLE_NAME LIKE 'Config%') OR (TABLE_NAME LIKE '%Configuration')";
                        break;
                    case 5:
                        strFilter = "(TABLE_NAME NOT LIKE 'Mstr%') AND (TABLE_NAME NOT LIKE '%Master')";
                        strFilter += "AND (TABLE_NAME NOT LIKE 'Trans%') AND (TABLE_NAME NOT LIKE '%Transaction')";
                        strFilter += "AND (TABLE_NAME NOT LIKE 'Config%') AND (TABLE_NAME NOT LIKE '%Configuration')";
                        objView.RowFilter = strFilter;
                        break;
                    default:
                        return null;
                }

                objView.Sort = "TABLE_NAME";
                return objView.ToTable();
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ListTableTypes", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns a table with one string column per schema column, plus one row per record
        /// element in the XML file. A missing file gives the empty column set and records code 1.
        /// Any exception returns null and records nothing.
        /// </summary>
        public static DataTable ReadXMLTableRecords(String strFilePath, String strTableName)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlNode xNodeStart;
            DataRow objRow = null;
            
            String strXMLFile = "";
            String strFieldName = "", strDataType = "";
            int i, j;

            DataTable dtTable= new DataTable();
            DataTable dtColumn= new DataTable();

            try
            {
                dtColumn = new DAL.DADataAccess().ListTableColumn(strTableName);
                // This loop reads each column's name and type and adds a column of that name to
                // dtTable, so the Contains check further down decides which XML fields are stored.
                for (i = 0; i < dtColumn.Rows.Count; i++)
                {
                    strFieldName = dtColumn.Rows[i]["COLUMN_NAME"].UnboxString(250);
                    strDataType = dtColumn.Rows[i]["DATA_TYPE"].UnboxString(250);
                    if (!dtTable.Columns.Contains(strFieldName))
                        dtTable.Columns.Add(strFieldName);
                }

                // strFilePath must end with a separator: "C:\Export\" and "ConfigTax" give
                // "C:\Export\ConfigTax.xml".
                strXMLFile = strFilePath + strTableName + ".xml";
                if (File.Exists(strXMLFile))
                {
                    // With no resolver, Load does not fetch external resources referenced by the
                    // file.
                    xmlDoc.XmlResolver = null;
                    xmlDoc.Load(strXMLFile);
                    // The absolute path finds the root only when it is named DocumentElement, the
                    // root that DataTable.WriteXml writes for a table outside a DataSet. Any other
                    // root gives null, and the loop then throws into the catch.
                    xNodeStart = xmlDoc.DocumentElement.SelectSingleNode("/DocumentElement");
                    foreach (XmlNode xNode in xNodeStart.ChildNodes)
                    {
                        objRow = dtTable.NewRow();
                        for (j = 0; j < xNode.ChildNodes.Count; j++)
                        {
                            // Elements whose names match no column are dropped. Columns absent
                            // from an element stay DBNull in that row.
                            strFieldName = xNode.ChildNodes[j].Name.ToString().ToUpper();
                            if (dtTable.Columns.Contains(strFieldName))
                                objRow.SetField(strFieldName, xNode.ChildNodes[j].InnerText);
                        }

                        dtTable.Rows.Add(objRow);
                    }
                }
                else
                    objErr.SetError(1, "UploadDatabase", "Data file " + strXMLFile + " not found");

                return dtTable;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Reads the table structure from strFileName and has the DAL apply it, reporting progress
        /// on the optional bar.
        /// </summary>
        public static Boolean UpdateDatabase(String strFileName, ProgressBar pbrUpdate = null)
        {
            Boolean blnSuccess = false;
            DataTable objTable = new DataTable();

            try
            {
                objTable = BLDataPrimary.ReadTableStructure(strFileName);
                blnSuccess = DAL.DADataAccess.UpdateDatabase(objTable, pbrUpdate);
                return blnSuccess;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "UpdateDatabase", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Update database configuration with default records
        /// </summary>
        public static Boolean UpdateConfiguration(String strFileName, ProgressBar pbrUpdate = null)
        {
            Boolean blnSuccess = false, blnContain = false;

            String strTableName = "", strTableList = "";
            DataTable objTable = new DataTable();
            DataTable dtTblList = new DataTable();
            DataTable dtRecList = new DataTable();
            BLExtraAccess objAccess;

            try
            {
                // Set before the extra connection is created, so BLExtraAccess and DAExtraAccess
                // see it when they connect.
                BOL.BOExtraAccess.OlderVersion = 1;
                objAccess = new BLExtraAccess(strFileName);
                blnSuccess = objAccess.CheckConnection();
                if (blnSuccess)
                {
                    objAccess.OpenConnection();
                    // The table list comes from the main database through DADataAccess, while each
                    // table's records are read through DAExtraAccess.
                    dtTblList = ListTableTypes(4);

                    DataView dtView = new DataView(dtTblList);
                    // Keeps only distinct names in a single column, so each table is processed
                    // once.
                    dtTblList = dtView.ToTable(true, "TABLE_NAME");
                    if (pbrUpdate != null)
                    {
                        pbrUpdate.Minimum = 0;
                        pbrUpdate.Maximum = dtTblList.Rows.Count;
                    }

                    // Membership is a substring test on this space-joined string. Any name
                    // contained in it, such as CONFIGDATA inside CONFIGDATASERVER, is skipped too.
                    strTableList = "CONFIGCOMPANY CONFIGDATASERVER CONFIGTRANSNUMBER";
                    for (Int32 i = 0; i < dtTblList.Rows.Count; i++)
                    {
                        strTableName = dtTblList.Rows[i]["TABLE_NAME"].UnboxString(250);
                        strTableName = strTableName.ToUpper();
                        
                        blnContain = strTableList.Contains(strTableName);
                        if (!blnContain)
                        {
                            dtRecList = new DAL.DAExtraAccess().FindDataConfiguration(strTableName);
                            // blnSuccess is overwritten on every table that is not skipped, so the
                            // returned value reflects the last update only. If every table is
                            // skipped, it keeps the true value from CheckConnection.
                            blnSuccess = DAL.DADataAccess.UpdateDataConfiguration(dtRecList, strTableName);
                        }

                        // Value is set to i, so the bar ends at Count - 1 rather than at Maximum.
                        if (pbrUpdate != null)
                            pbrUpdate.Value = i;
                    }
                    objAccess.CloseConnection();
                }

                return blnSuccess;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "SaveDataConfiguration", ex.Message);
                return false;
            }
        }

        public static Boolean UploadDatabase(String strFilePath, DataTable dtTblList)
        {
            Boolean blnSuccess = false;
            String strTableName = "";

            DataTable objDataTable;
            DataTable dtTable = new DataTable();

            try
            {
                for (Int32 i = 0; i < dtTblList.Rows.Count; i++)
                {
                    strTableName = dtTblList.Rows[i]["TABLE_NAME"].UnboxString(250);
                    // A null from ReadXMLTableRecords makes the next line throw, which lands in
                    // the catch and records code -1.
                    objDataTable = ReadXMLTableRecords(strFilePath, strTableName);
                    Int64 intRows = objDataTable.Rows.Count; 
                }

                return blnSuccess;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "UploadDatabase", ex.Message);
                return false;
            }
        }
    }
}

namespace CysaBex.BLL
{
    /// <summary>
    /// Same connection pattern as BLDataAccess, but for BOExtraAccess.DataFileName and
    /// DAExtraAccess, with no default-file fallback. Each static query method checks the
    /// connection, runs the query, and then calls DAExtraAccess.CloseConnection in finally, even
    /// when the check failed. A connection opened through the instance methods therefore does not
    /// stay open across these calls. These static methods record no error on exceptions.
    /// </summary>
    public class BLExtraAccess
    {
        public static BOError objErr = new BasicTools.BOL.BOError();
       
        /// <summary>
        /// The file name is static, so the most recently constructed instance decides the file for
        /// every instance.
        /// </summary>
        public BLExtraAccess (String strFileName)
        {
            BOL.BOExtraAccess.DataFileName = strFileName;
        }

        public Boolean ValidateConnection()
        {
            Boolean blnState = true;

            try
            {
                objErr.Clear();
                if (String.IsNullOrEmpty(BOL.BOExtraAccess.DataFileName))
                {
                    objErr.SetError(1, "ValidateConnection", "Database file not specified");
                    blnState = false;
                }

                return blnState;
            }
            catch (Exception ex)
            {
                objErr.SetError(1, "ValidateConnection", ex.Message);
                return false;
            }
        }

        public Boolean CheckConnection()
        {
            Boolean blnState = false;

            try
            {
                if (ValidateConnection())
                    if (OpenConnection())
                    { objErr.ErrorNumber = 0; blnState = true; }

                return blnState;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "CheckConnection", ex.Message);
                return false;
            }
        }

        public Boolean OpenConnection()
        {
            Boolean blnState = false;

            try
            {
                if (ValidateConnection())
                {
                    // CheckConnection must succeed before OpenConnection is called. objErr is then
                    // replaced by DAExtraAccess.objErr whether or not the open succeeded.
                    if (DAL.DAExtraAccess.CheckConnection())
                        blnState = DAL.DAExtraAccess.OpenConnection();

                    objErr = DAL.DAExtraAccess.objErr;
                    return blnState;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "OpenConnection", ex.Message);
                return false;
            }
        }

        public Boolean CloseConnection()
        {
            Boolean blnState = false;

            try
            {
                blnState = DAL.DAExtraAccess.CloseConnection();
                objErr = DAL.DAExtraAccess.objErr;
                return blnState;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "CloseConnection", ex.Message);
                return false;
            }
        }
        public static Boolean ExecuteNonQuery(String strQuery)
        {
            Boolean blnSuccess = false;

            try
            {
                blnSuccess = DAL.DAExtraAccess.CheckConnection();
                if (blnSuccess)
                    blnSuccess = DAL.DAExtraAccess.ExecuteNonQuery(strQuery);

                return blnSuccess;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                DAL.DAExtraAccess.CloseConnection();
            }
        }

        public static Int64 ExecuteNonScalarQuery(String strQuery)
        {
            Boolean blnSuccess = false;
            Int64 intExecute = 0;

            try
            {
                blnSuccess = DAL.DAExtraAccess.CheckConnection();
                if (blnSuccess)
                    intExecute = DAL.DAExtraAccess.ExecuteNonScalarQuery(strQuery);

                return intExecute;
            }
            catch (Exception)
            {
                return 0;
            }
            finally
            {
                DAL.DAExtraAccess.CloseConnection();
            }
        }

        public static Double ExecuteScalarQuery(String strQuery)
        {
            Boolean blnSuccess = false;
            Double dblExecute = 0;

            try
            {
                blnSuccess = DAL.DAExtraAccess.CheckConnection();
                if (blnSuccess)
                    dblExecute = DAL.DAExtraAccess.ExecuteScalarQuery(strQuery);

                return dblExecute;
            }
            catch (Exception)
            {
                return 0;
            }
            finally
            {
                DAL.DAExtraAccess.CloseConnection();
            }
        }

        /// <summary>
        /// Returns an empty table when the connection check fails, and null when an exception is
        /// thrown.
        /// </summary>
        public static DataTable ExecuteDataQuery(String strQuery)
        {
            Boolean blnSuccess = false;
            DataTable dtTable = new DataTable();

            try
            {
                blnSuccess = DAL.DAExtraAccess.CheckConnection();
                if (blnSuccess)
                    dtTable = DAL.DAExtraAccess.ExecuteDataQuery(strQuery);

                return dtTable;
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                DAL.DAExtraAccess.CloseConnection();
            }
        }
    }
}
