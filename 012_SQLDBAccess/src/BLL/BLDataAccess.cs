/*
 * Wraps the SQL data layer for callers: connection setup and checks, queries and procedures,
 * transactions, schema export and import, configuration copy between the SQL database and a local
 * data file, and XML download and upload of table data. Connection settings live in static members
 * of BODataAccess and BODBInfo. The constructors, GetRegistry or DownloadDatabase set them, and
 * ValidateConnection reads them before any open. Most methods catch their own exceptions, return
 * false, zero or null, and leave the error in the static objErr. Many of them then replace objErr
 * with DADataAccess.objErr, so both names refer to one error object.
 */
namespace SQLDBAccess.BLL
{
    using BasicTools.BLL;
    using BasicTools.BOL;
    using DataPrimary.BLL;
    using SQLDBAccess.BOL;
    using SQLDBAccess.DAL;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Web.Script.Serialization;
    using System.Windows.Forms;
    using System.Xml;

    /// <summary>
    /// Inherits BOError but reports through the static objErr field, so every instance and every
    /// static method shares one error state.
    /// </summary>
    public class BLDataAccess : BOError
    {
        /// <summary>
        /// Shared error holder. After calls such as OpenConnection or ExecuteNonQuery it is the
        /// same object as DADataAccess.objErr, so clearing or setting either one changes both until
        /// a later reassignment.
        /// </summary>
        public static BOError objErr = new BOError();

        public BLDataAccess()
        {
            // Clears the shared static error, so constructing any instance wipes an error left by
            // an earlier call, including one on DADataAccess.objErr while the two are aliased.
            objErr.Clear();
        }

        public BLDataAccess(string strDatabase)
        {
            // Only the database name changes; a server name set earlier stays in the static
            // settings.
            BODataAccess.DatabaseName = strDatabase;
        }

        public BLDataAccess(string strServer, string strDatabase)
        {
            BODataAccess.ServerName = strServer;
            BODataAccess.DatabaseName = strDatabase;
        }

        /// <summary>
        /// Loads the connection settings from the registry subkey into the static BODataAccess and
        /// BODBInfo members. Returns true once all five reads finish. If any read or the
        /// SelectServer conversion throws, it returns false with error 1, and the settings read
        /// before the failure stay set.
        /// </summary>
        public bool GetRegistry(string strSubKey)
        {
            string strBoxing = "";
            try
            {
                BLRegistry registry = new BLRegistry();
                BODataAccess.ServerName = registry.GetRegistry(strSubKey, "ServerName");
                BODataAccess.DatabaseName = registry.GetRegistry(strSubKey, "DatabaseName");
                BODBInfo.UserName = registry.GetRegistry(strSubKey, "DatabaseUser");
                BODBInfo.Password = registry.GetRegistry(strSubKey, "DataPassword");
                strBoxing = registry.GetRegistry(strSubKey, "SelectServer");
                // The SelectServer text becomes a byte flag through BLCommon.UnboxByte.
                BODBInfo.AskServer = BLCommon.UnboxByte(strBoxing);
                return true;
            }
            catch (Exception err)
            {
                objErr.SetError(1, "GetRegistry", err.Message);
                return false;
            }
        }

        /// <summary>
        /// Validates the static settings, then opens the connection, and OpenConnection repeats the
        /// validation. The result is true only when both succeed, and then ErrorNumber is reset to
        /// 0.
        /// </summary>
        public bool CheckConnection()
        {
            bool blnResult = false;
            try
            {
                if (this.ValidateConnection() && this.OpenConnection())
                {
                    BODBInfo.UserName = BODBInfo.UserName;
                    BODBInfo.Password = BODBInfo.Password;
                    objErr.ErrorNumber = 0;
                    blnResult = true;
                }
                return blnResult;
            }
            catch (Exception exception)
            {
                objErr.SetError(-1, "CheckConnection", exception.Message);
                return false;
            }
        }

        /// <summary>
        /// Refuses to open when the server or database name is missing. Otherwise it opens only if
        /// DADataAccess.CheckConnection passes, and on every path that does not throw it replaces
        /// objErr with the data layer's error object, so callers read the data layer's outcome.
        /// </summary>
        public bool OpenConnection()
        {
            bool blnResult = false;
            try
            {
                if (!this.ValidateConnection())
                {
                    return false;
                }
                if (DADataAccess.CheckConnection())
                {
                    blnResult = DADataAccess.OpenConnection();
                }
                objErr = DADataAccess.objErr;
                return blnResult;
            }
            catch (Exception err)
            {
                objErr.SetError(-1, "OpenConnection", err.Message);
                return false;
            }
        }

        /// <summary>
        /// Passes the close to the data layer and adopts its error object, as OpenConnection does.
        /// An exception gives false with error -1.
        /// </summary>
        public bool CloseConnection()
        {
            bool blnResult = false;
            try
            {
                blnResult = DADataAccess.CloseConnection();
                objErr = DADataAccess.objErr;
                return blnResult;
            }
            catch (Exception err)
            {
                objErr.SetError(-1, "CloseConnection", err.Message);
                return false;
            }
        }

        /// <summary>
        /// Same pattern as CloseConnection: the data layer's result and error object come back
        /// unchanged.
        /// </summary>
        public bool ReopenConnection()
        {
            bool blnResult = false;
            try
            {
                blnResult = DADataAccess.ReopenConnection();
                objErr = DADataAccess.objErr;
                return blnResult;
            }
            catch (Exception err)
            {
                objErr.SetError(-1, "ReopenConnection", err.Message);
                return false;
            }
        }

        /// <summary>
        /// Checks a candidate server described by boTest without touching the static connection
        /// settings. Error 1 means no server name and error 2 no database name; otherwise the data
        /// layer's result and error object are returned.
        /// </summary>
        public bool TestConnection(BODataServer boTest)
        {
            bool blnResult = false;
            try
            {
                if (string.IsNullOrEmpty(boTest.ServerName))
                {
                    objErr.SetError(1, "TestConnection", "No server name specified.");
                    return false;
                }
                if (string.IsNullOrEmpty(boTest.DatabaseName))
                {
                    objErr.SetError(2, "TestConnection", "No database name specified.");
                    return false;
                }
                blnResult = DADataAccess.CheckTestConnection(boTest);
                objErr = DADataAccess.objErr;
                return blnResult;
            }
            catch (Exception err)
            {
                objErr.SetError(-1, "TestConnection", err.Message);
                return false;
            }
        }

        /// <summary>
        /// Resets ErrorNumber first so a stale error does not survive a passing check. An empty
        /// string counts as missing just like null: error 1 for the server name, 2 for the database
        /// name.
        /// </summary>
        public bool ValidateConnection()
        {
            try
            {
                objErr.ErrorNumber = 0;
                if (string.IsNullOrEmpty(BODataAccess.ServerName))
                {
                    objErr.SetError(1, "ValidateConnection", "No server name specified.");
                    return false;
                }
                if (string.IsNullOrEmpty(BODataAccess.DatabaseName))
                {
                    objErr.SetError(2, "ValidateConnection", "No database name specified.");
                    return false;
                }
                return true;
            }
            catch (Exception err)
            {
                objErr.SetError(-1, err.Message, "ValidateConnection");
                return false;
            }
        }

        /// <summary>
        /// There is no try block here, so an exception from the data layer reaches the caller and
        /// objErr is not touched.
        /// </summary>
        public static DataTable GetDataList(string strQuery)
        {
            return DADataAccess.GetDataList(strQuery);
        }

        /// <summary>
        /// Returns the column listing of the current database from a new DADataAccess instance;
        /// CreateTableStructure reads the same listing.
        /// </summary>
        public static DataTable DatabaseSchema()
        {
            DADataAccess data = new DADataAccess();
            return data.ListColumnNames();
        }

        /// <summary>
        /// Call once before a group of statements, then call EndTransaction once afterward.
        /// </summary>
        public static void BeginTransaction()
        {
            DADataAccess.BeginTransaction();
        }

        /// <summary>
        /// True commits the open transaction and false rolls it back.
        /// </summary>
        public static void EndTransaction(bool blnSuccess)
        {
            if (blnSuccess)
            {
                DADataAccess.CommitTransaction();
            }
            else
            {
                DADataAccess.RollBackTransaction();
            }
        }

        /// <summary>
        /// Returns the data layer's success flag and adopts its error object; an exception gives
        /// false with error -1.
        /// </summary>
        public static bool ExecuteNonQuery(string strQuery)
        {
            bool blnResult = false;
            try
            {
                blnResult = DADataAccess.ExecuteNonQuery(strQuery);
                objErr = DADataAccess.objErr;
                return blnResult;
            }
            catch (Exception err)
            {
                objErr.SetError(-1, "ExecuteNonQuery", err.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns the data layer's number, or 0 on an exception. A 0 alone cannot tell a failure
        /// from a zero result, so check objErr.ErrorNumber.
        /// </summary>
        public static long ExecuteNonScalarQuery(string strQuery)
        {
            long lngResult = 0;
            try
            {
                lngResult = DADataAccess.ExecuteNonScalarQuery(strQuery);
                objErr = DADataAccess.objErr;
                return lngResult;
            }
            catch (Exception err)
            {
                objErr.SetError(-1, "ExecuteNonQuery", err.Message);
                return 0;
            }
        }

        /// <summary>
        /// Same contract as ExecuteNonScalarQuery, with a double from the data layer.
        /// </summary>
        public static double ExecuteScalarQuery(string strQuery)
        {
            double dblResult = 0;
            try
            {
                dblResult = DADataAccess.ExecuteScalarQuery(strQuery);
                objErr = DADataAccess.objErr;
                return dblResult;
            }
            catch (Exception err)
            {
                objErr.SetError(-1, "ExecuteScalarQuery", err.Message);
                return 0;
            }
        }

        /// <summary>
        /// Returns the data layer's table. On an exception the result is null rather than the empty
        /// table created first, so callers must test for null.
        /// </summary>
        public static DataTable ExecuteDataQuery(string strQuery)
        {
            DataTable dtResult = new DataTable();
            try
            {
                dtResult = DADataAccess.ExecuteDataQuery(strQuery);
                objErr = DADataAccess.objErr;
                return dtResult;
            }
            catch (Exception err)
            {
                objErr.SetError(-1, "ExecuteDataQuery", err.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns null with error 1 on an exception; objErr is left as it was after a call that
        /// does not throw.
        /// </summary>
        public static DataTable ExecuteProcedure(string strProcedure)
        {
            DataTable dtTable = new DataTable();
            try
            {
                dtTable = DADataAccess.ExecuteProcedure(strProcedure);
                return dtTable;
            }
            catch (Exception err)
            {
                objErr.SetError(1, "ExecuteProcedure", err.Message);
                return null;
            }
        }

        public static void AddParameter(string strParName, object strParValue, bool blnParClear)
        {
            DADataAccess.AddParameter(strParName, strParValue, blnParClear);
        }

        public static double DBNullToValue(object val)
        {
            try
            {
                Type valueType = typeof(double);
                if ((val is DBNull))
                {
                    return 0;
                }
                if (valueType == typeof(int))
                {
                    val = Convert.ToInt32(val);
                    return (double)val;
                }
                if (valueType == typeof(double))
                {
                    val = Convert.ToDouble(val);
                    return (double)val;
                }
                if (valueType == typeof(short))
                {
                    val = Convert.ToInt16(val);
                    return (double)val;
                }
                if (valueType != typeof(float))
                {
                    return (double)val;
                }
                val = Convert.ToSingle(val);
                return (double)val;
            }
            catch (Exception err)
            {
                objErr.SetError(1, "DBNullToValue", err.Message);
                return 0;
            }

        }

        /// <summary>
        /// Asks the data layer for the next key value of strKeyField in strTableName and adopts its
        /// error object; an exception gives 0 with error -1.
        /// </summary>
        public static long NextKeyNumber(string strTableName, string strKeyField)
        {
            long lngKeyResult = 0;
            try
            {
                lngKeyResult = DADataAccess.NextKeyNumber(strTableName, strKeyField);
                objErr = DADataAccess.objErr;
                return lngKeyResult;
            }
            catch (Exception err)
            {
                objErr.SetError(-1, "NextKeyNumber", err.Message);
                return 0;
            }
        }

        /// <summary>
        /// Writes the table, column, ordinal, type and length columns of the schema to an XML file.
        /// The result is true when the file was written; a failed write leaves its error in objErr.
        /// </summary>
        public static bool CreateTableStructure(string strFileName)
        {
            DataView dvTables;
            bool blnSuccess = false;
            DataTable dtTable = new DataTable();
            try
            {
                DADataAccess data = new DADataAccess();
                dtTable = data.ListColumnNames();
                dvTables = new DataView(dtTable);
                // ToTable with distinct false keeps one row per listed column entry and drops
                // every other schema column, in the listed order.
                DataTable dtStruct = dvTables.ToTable(false, new string[]{"TABLE_NAME", 
                                                                          "COLUMN_NAME", 
                                                                          "ORDINAL_POSITION",
                                                                          "DATA_TYPE", 
                                                                          "CHARACTER_MAXIMUM_LENGTH"});
                // Reset before the save because SaveDataStructure swallows its own exception and
                // reports only through objErr. Without the reset, an older error would make a
                // successful write return false.
                objErr.ErrorNumber = 0;
                SaveDataStructure(dtStruct, strFileName);
                blnSuccess = (objErr.ErrorNumber == 0);
              return blnSuccess;
            }
            catch (Exception err)
            {
                objErr.SetError(1, "CreateTableStructure", err.Message);
                return false;
            }
        }

        /// <summary>
        /// Writes the table as XML, replacing an existing file of that name. A failure is recorded
        /// as error -1 and not rethrown, so callers must inspect objErr.
        /// </summary>
        private static void SaveDataStructure(DataTable dtTable, string strFileName)
        {
            try
            {
                dtTable.WriteXml(strFileName);
            }
            catch (Exception err)
            {
                objErr.SetError(-1, "SaveDataStructure", err.Message);
            }
        }

        /// <summary>
        /// Reads a structure file through BLDataPrimary.ReadTableStructure, such as one written by
        /// CreateTableStructure, and hands it with the optional progress bar to the data layer. An
        /// exception gives false with error 1.
        /// </summary>
        public static bool UpdateDatabase(string strFileName, ProgressBar pbrUpdate=null)
        {
            bool blnSuccess = false;
            DataTable dtTable = new DataTable();
            try
            {
                dtTable = BLDataPrimary.ReadTableStructure(strFileName);
                blnSuccess = DADataAccess.UpdateDatabase(dtTable, pbrUpdate);
                return blnSuccess;
            }
            catch (Exception err)
            {
                objErr.SetError(1, "UpdateDatabase", err.Message);
                return false;
            }
        }

        /// <summary>
        /// Same path as UpdateDatabase for a structure table already in memory, without a progress
        /// bar.
        /// </summary>
        public static bool UpdateTableStructure(DataTable dtStruct)
        {
            bool blnSuccess = false;
            try
            {
                blnSuccess = DADataAccess.UpdateDatabase(dtStruct, null);
                return blnSuccess;
            }
            catch (Exception err)
            {
                objErr.SetError(1, "UpdateTableStructure", err.Message);
                return false;
            }
        }

        /// <summary>
        /// Copies configuration tables and their rows from the SQL database into the local data
        /// file given by strFileName. Returns false when the file connection check fails or a
        /// single save fails; the other tables are still saved.
        /// </summary>
        public static bool CreateDataConfiguration(string strFileName)
        {
            bool blnResult = false;
            string strTableName = "";
            DataTable dtConfig = new DataTable();
            DataView dvConfigs;
            DataTable dtConfigTables = new DataTable();
            DataTable dtTableNames = new DataTable();

            try
            {
                // The file name and OlderVersion are set before the file's connection check. When
                // that check fails, nothing is copied and false is returned.
                DAMSAccess.DataFileName = strFileName;
                DAMSAccess.OlderVersion = 1;
                blnResult = DAMSAccess.CheckConnection();
                if (blnResult)
                {
                    dtConfigTables = new DADataAccess().ListTablesConfiguration();
                    DAMSAccess.OpenConnection();
                    // The file receives the full configuration listing first. The loop below then
                    // reuses the same listing reduced to distinct table names.
                    DAMSAccess.UpdateDatabase(dtConfigTables);
                    dvConfigs = new DataView(dtConfigTables);
                    // Distinct TableName values, so a listing with several rows per table yields
                    // one save per table.
                    dtTableNames = dvConfigs.ToTable(true, new string[] { "TableName" });
                    for (int ctr = 0; ctr < dtTableNames.Rows.Count; ctr++) 
                    {
                        strTableName = BLCommon.UnboxString(dtTableNames.Rows[ctr]["TableName"], 250);
                        dtConfig = new DADataAccess().FindDataConfiguration(strTableName);
                        // The save sits on the left of && so it still runs after an earlier table
                        // failed, and blnResult stays false from the first failure on. Example:
                        // saves that return true, false, true give false.
                        blnResult = DAMSAccess.SaveDataConfiguration(dtConfig, strTableName) && blnResult;
                    }
                    // Key configuration is saved after all tables and before the file connection
                    // is closed.
                    DAMSAccess.SaveKeyConfiguration();
                    DAMSAccess.CloseConnection();
                }
                return blnResult;
            }
            catch (Exception err)
            {
                objErr.SetError(-1, "SaveDataConfiguration", err.Message);
                return false;
            }
        }

        /// <summary>
        /// Pushes configuration rows from the local file back into the SQL database. Returns false
        /// when any table's update fails; the other tables are still updated.
        /// </summary>
        public static bool UpdateConfiguration(string strFileName, ProgressBar pbrUpdate=null)
        {
            bool blnSuccess = false;
            string strTableName = "";
            DataView dvConfigs;
            string excludeList = "";
            bool found = false;
            DataTable dtTblConfigs = new DataTable();
            DataTable dtTblConfigList = new DataTable();
            DataTable dtTblColumn = new DataTable();
            try
            {
                // Mono has no OleDb provider for the Access file. A configuration given as XML lists
                // its tables (TABLE_NAME rows, as in the structure file), and each table's rows lie
                // beside it in <Table>.xml as Download Database writes them, for the Upload tab's
                // reader and writer.
                if (string.Equals(Path.GetExtension(strFileName), ".xml", StringComparison.OrdinalIgnoreCase))
                {
                    // For XML, the file is read as a table list with TABLE_NAME rows, and
                    // UploadDatabase looks for each table's file in the same folder. The folder
                    // passed ends with a separator because ReadXMLTableRecords appends the table
                    // name directly. Example: C:\cfg\tables.xml gives C:\cfg\, and table Users is
                    // read from C:\cfg\Users.xml.
                    dtTblConfigList = BLDataPrimary.ReadTableStructure(strFileName);
                    return UploadDatabase(Path.GetDirectoryName(Path.GetFullPath(strFileName)) + Path.DirectorySeparatorChar, dtTblConfigList);
                }
                DAMSAccess.DataFileName = strFileName;
                DAMSAccess.OlderVersion = 1;
                blnSuccess = DAMSAccess.CheckConnection();
                if (blnSuccess)
                {
                    DAMSAccess.OpenConnection();
                    DADataAccess data = new DADataAccess();
                    dtTblConfigs = data.ListTablesConfiguration();
                    dvConfigs = new DataView(dtTblConfigs);
                    // One entry per distinct table name in the SQL configuration listing; that
                    // count also sets the progress bar's range.
                    dtTblConfigList = dvConfigs.ToTable(true, new string[] { "TableName" });
                    if (pbrUpdate != null)
                    {
                        pbrUpdate.Minimum = 0;
                        pbrUpdate.Maximum = dtTblConfigList.Rows.Count;
                    }
                    // Names are upper-cased and tested with Contains on this space-separated
                    // string, which is a substring test. CONFIGCOMPANY is skipped, and so is any
                    // name that is part of an entry, such as COMPANY.
                    excludeList = "CONFIGCOMPANY CONFIGDATASERVER CONFIGTRANSNUMBER";
                    for (int ctr = 0; ctr < dtTblConfigList.Rows.Count; ctr++) 
                    {
                        strTableName = BLCommon.UnboxString(dtTblConfigList.Rows[ctr]["TableName"],250);
                        strTableName = strTableName.ToUpper();
                        found = excludeList.Contains(strTableName);
                        if (!found)
                        {
                            // Tables the local file lacks are skipped and do not change the
                            // result.
                            if (DAMSAccess.CheckTableExists(strTableName))
                            {
                                dtTblColumn = new DAMSAccess().FindDataConfiguration(strTableName);
                                // The update runs before && blnSuccess, so later tables are still
                                // written after a failure while the result stays false.
                                blnSuccess = DADataAccess.UpdateDataConfiguration(dtTblColumn, strTableName) && blnSuccess;
                            }
                        }
                        if (pbrUpdate != null)
                        {
                            // Set to the loop index, so with 3 tables the bar shows 0, 1 and 2
                            // against a maximum of 3.
                            pbrUpdate.Value = ctr;
                        }
                    }
                    DAMSAccess.CloseConnection();
                }
                return blnSuccess;
            }
            catch (Exception err)
            {
                objErr.SetError(-1, "SaveDataConfiguration", err.Message);
                return false;
            }
        }

        /// <summary>
        /// Makes a dated XML folder and has the data layer write the database into it. DownloadPath
        /// must end with a separator, because names are appended directly and Directory.GetParent
        /// on such a path returns its last folder. An existing XMLyyyyMMdd folder is an error, so
        /// each database gets one download per day.
        /// </summary>
        public static bool DownloadDatabase(BODataDownload boDownload)
        {
            bool blnSuccess = false;
            string strFolderDate = "";
            string strPathName = "";

            try
            {
                // A null path or name throws here and ends in the catch with error -1.
                if (boDownload.DownloadPath.Trim() == "")
                {
                    objErr.SetError(1, "DownloadDatabase", "Download path not specified");
                    return false;
                }
                if (boDownload.DatabaseName.Trim() == "")
                {
                    objErr.SetError(1, "DownloadDatabase", "Database name not specified");
                    return false;
                }
                if (Directory.Exists(boDownload.DownloadPath))
                {
                    strPathName = boDownload.DownloadPath;
                    strFolderDate = "XML" + DateTime.Now.ToString("yyyyMMdd");
                    var dinfo = Directory.GetParent(strPathName);
                    // Refuses when the given path already is today's dated XML folder.
                    if (dinfo.Name.ToUpper() == strFolderDate.ToUpper())
                    {
                        objErr.SetError(1, "DownloadDatabase", "Download XML folder name (" + strFolderDate + ") specified already exists");
                        return false;
                    }
                    // The path already names the database folder, so only the dated folder is
                    // added beneath it. Example: D:\Backup\Sales\ with database Sales gives
                    // D:\Backup\Sales\XMLyyyyMMdd\.
                    if (dinfo.Name.ToUpper() == boDownload.DatabaseName.ToUpper())
                    {
                        strPathName = strPathName + strFolderDate + "\\";
                        if (Directory.Exists(strPathName))
                        {
                            objErr.SetError(1, "DownloadDatabase", "Download XML folder name (" + strPathName + ") specified already exists");
                            return false;
                        }
                        else
                        {
                            Directory.CreateDirectory(strPathName);
                        }
                    }
                    else 
                    {
                        // Otherwise the database folder is added first. Example: D:\Backup\ gives
                        // D:\Backup\Sales\XMLyyyyMMdd\, creating Sales when absent; an existing
                        // dated folder under it is an error.
                        strPathName = strPathName + boDownload.DatabaseName + "\\";
                        if(Directory.Exists(strPathName))
                        {
                            strPathName = strPathName + strFolderDate + "\\";
                            if(Directory.Exists(strPathName))
                            {
                                objErr.SetError(1, "DownloadDatabase", "Download XML folder name (" + strPathName + ") specified already exists");
                                return false;
                            }
                            else 
                            {
                                Directory.CreateDirectory(strPathName);
                            }
                        }
                        else
                        {
                            Directory.CreateDirectory(strPathName);
                            strPathName = strPathName + strFolderDate + "\\";
                            Directory.CreateDirectory(strPathName);
                        }
                    }
                }
                else
                {
                    objErr.SetError(1, "DownloadDatabase", "Download folder name specified not exists");
                    return false;
                }
                if (Directory.Exists(strPathName))
                {
                    // The chosen folder goes back on boDownload, and the static connection
                    // settings switch to the download source. Later calls that read those settings
                    // use this server and database too.
                    boDownload.DownLoadFolder = strPathName;
                    BODataAccess.ServerName = boDownload.ServerName;
                    BODataAccess.DatabaseName = boDownload.DatabaseName;
                    // A new instance clears objErr first, so the result and error reflect only
                    // this check.
                    blnSuccess = new BLDataAccess().CheckConnection();
                    if(blnSuccess)
                    {
                        blnSuccess = DADataAccess.DownloadDatabase(boDownload);
                        objErr = DADataAccess.objErr;
                        return blnSuccess;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    objErr.SetError(1, "DownloadDatabase", "Download folder name specified not exists");
                    return false;
                }
            }
            catch (Exception err)
            {
                objErr.SetError(-1, "DownloadDatabase", err.Message);
                return false;
            }
        }

        /// <summary>
        /// Loads &lt;strFilePath&gt;&lt;TABLE_NAME&gt;.xml for each row of dtTblList and writes the
        /// records. Missing or empty files are skipped; returns false when no table is written or
        /// any table's write fails, and the other tables are still written.
        /// </summary>
        public static bool UploadDatabase(string strFilePath, DataTable dtTblList)
        {
            bool blnSuccess = false;
            bool blnFailed = false;
            string strTableName = "";
            DataTable dtTable = new DataTable();
            try
            {
                for (int ctr = 0; ctr < dtTblList.Rows.Count; ctr++)                
                {
                    strTableName = BLCommon.UnboxString(dtTblList.Rows[ctr]["TABLE_NAME"], 250);
                    dtTable = ReadXMLTableRecords(strFilePath, strTableName);
                    if (dtTable.Rows.Count > 0)
                    {
                        // blnSuccess holds only the last written table's result, while blnFailed
                        // remembers any failure, and both feed the return. Example: A written, B's
                        // file missing and skipped, C written gives true; A failed and C written
                        // gives false.
                        blnSuccess = WriteDataTableRecords(dtTable, strTableName);
                        blnFailed = blnFailed || !blnSuccess;
                    }
                }
                return blnSuccess && !blnFailed;
            }
            catch (Exception err)
            {
                objErr.SetError(-1, "UploadDatabase", err.Message);
                return false;
            }
        }

        /// <summary>
        /// Serializes the table as a JSON array with one object per row, keyed by column name, and
        /// replaces strFileName with it. A serialization or write failure returns false with error
        /// 1.
        /// </summary>
        private static bool CreateJsonFile(DataTable dtInfo, string strFileName)
        {
            string strJson = "";
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            List<Dictionary<string, object>> rows = new List<Dictionary<string, object>>();
            Dictionary<string, object> row;
            try
            {
                foreach (DataRow dr in dtInfo.Rows)
                {
                    row = new Dictionary<string, object>();
                    foreach (DataColumn col in dtInfo.Columns)
                    {
                        row.Add(col.ColumnName, dr[col]);
                    }
                    rows.Add(row);
                }
                strJson = serializer.Serialize(rows);
                File.WriteAllText(strFileName, strJson);

                return true;
            }
            catch (Exception err)
            {
                objErr.SetError(1, "CreateJsonFile", err.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns the JSON as the generic object graph from
        /// JavaScriptSerializer.DeserializeObject, where arrays come back as object[] and objects
        /// as Dictionary&lt;string, object&gt;. A read or parse failure returns null with error 1.
        /// </summary>
        private static object ReadJsonFile(DataTable dtInfo, string fileName)
        {
            string strJson = "";
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            try
            {
                strJson = File.ReadAllText(fileName);
                return serializer.DeserializeObject(strJson);
            }
            catch (Exception err)
            {
                objErr.SetError(1, "ReadJsonFile", err.Message);
                return null;
            }
        }

        /// <summary>
        /// Builds an empty typed table from the server's column list for strTableName, then fills
        /// it from strFilePath plus strTableName plus .xml. A missing file sets error 1 but still
        /// returns the empty table, which UploadDatabase then skips. Other failures return null.
        /// </summary>
        public static DataTable ReadXMLTableRecords(string strFilePath, string strTableName)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlNode n;
            DataTable dtTable = new DataTable();
            DataRow drowRecord;
            string strFilename = "";
            string strDataType = "";
            string strColumnName = "";
            DataTable dtTableColumn = new DataTable();
            try
            {
                // Download Database's WriteXml writes numbers in the invariant culture; read them so.
                dtTable.Locale = System.Globalization.CultureInfo.InvariantCulture;
                DADataAccess data = new DADataAccess();
                dtTableColumn = data.ListTableColumn(strTableName);
                for (int ctr = 0; ctr < dtTableColumn.Rows.Count; ctr++)
                {
                    strColumnName = BLCommon.UnboxString(dtTableColumn.Rows[ctr]["COLUMN_NAME"],250);
                    strDataType = BLCommon.UnboxString(dtTableColumn.Rows[ctr]["DATA_TYPE"], 250);
                    // A SQL type without a mapping gets no column, so its XML elements are dropped
                    // below.
                    CreateDataTableColumn(dtTable, strColumnName, strDataType);
                }
                strFilename = strFilePath + strTableName + ".xml";
                if(File.Exists(strFilename))
                {
                    // With no resolver, DTDs or external entities referenced by the file are not
                    // fetched while loading.
                    xmlDoc.XmlResolver = null;
                    xmlDoc.Load(strFilename);
                    // The root must be named DocumentElement, the name DataTable.WriteXml uses for
                    // a table outside a DataSet. Each child is one record and each grandchild one
                    // field. Another root name leaves n null, and the loop throws into the catch,
                    // returning null.
                    n = xmlDoc.DocumentElement.SelectSingleNode("/DocumentElement");
                    foreach (XmlNode childNode in n.ChildNodes)
                    {
                        drowRecord = dtTable.NewRow();
                        for(int ctrField = 0; ctrField < childNode.ChildNodes.Count; ctrField ++)
                        {
                            // Field element names are upper-cased before the column lookup. A
                            // field with no matching column is ignored, and a column with no field
                            // stays DBNull.
                            strColumnName = childNode.ChildNodes[ctrField].Name.ToString().ToUpper();
                            if(dtTable.Columns.Contains(strColumnName))
                            {
                                // Dates and integers go through the BLCommon converters; other
                                // types take the raw text and rely on the column's own conversion.
                                if(dtTable.Columns[strColumnName].DataType == typeof(DateTime))
                                {
                                    drowRecord.SetField(strColumnName, BLCommon.DateDataBoxing(childNode.ChildNodes[ctrField].InnerText));
                                }
                                else if(dtTable.Columns[strColumnName].DataType == typeof(long))
                                {
                                    drowRecord.SetField(strColumnName, BLCommon.UnboxLongInt(childNode.ChildNodes[ctrField].InnerText));
                                }
                                else
                                {
                                    drowRecord.SetField(strColumnName, childNode.ChildNodes[ctrField].InnerText);
                                }
                            }
                        }
                        dtTable.Rows.Add(drowRecord);
                    }
                }
                else
                {
                    objErr.SetError(1, "UploadDatabase", "Data file " + strFilename + " not found");
                }
                return dtTable;
            }
            catch (Exception err)
            {
                objErr.SetError(1, "UploadDatabase", err.Message);
                return null;
            }
        }

        /// <summary>
        /// Hands the typed table to the data layer to write under strTableName; an exception gives
        /// false with error 1.
        /// </summary>
        public static bool WriteDataTableRecords(DataTable dtTblData, string strTableName)
        {
            bool blnSuccess = false;
            try
            {
                blnSuccess = DADataAccess.WriteDataTableRecords(dtTblData, strTableName);
                return blnSuccess;
            }
            catch (Exception err)
            {
                objErr.SetError(1, "WriteDataTableRecords", err.Message);
                return false;
            }
        }

        /// <summary>
        /// Adds one column typed by the SQL type name, matched case-insensitively. Text and binary
        /// types become string, date and time types DateTime, decimal and floating types double,
        /// and integer types including BIT long. An unmapped name such as UNIQUEIDENTIFIER adds
        /// nothing and still returns true. A duplicate column name throws and returns false with
        /// error 1.
        /// </summary>
        private static bool CreateDataTableColumn(DataTable dtServers, string strColumnName, string strDataType)
        {

            try
            {
                switch (strDataType.ToUpper())
                {
                    case "BINARY":
                    case "VARBINARY":
                    case "CHAR":
                    case "VARIANT":
                    case "NCHAR":
                    case "NVARCHAR":
                    case "VARCHAR":
                    case "TEXT":
                        dtServers.Columns.Add(strColumnName, typeof(string));
                        break;
                    case "NTEXT":
                    case "IMAGE":
                        dtServers.Columns.Add(strColumnName, typeof(string));
                        break;
                    case "DATE":
                        dtServers.Columns.Add(strColumnName, typeof(DateTime));
                        break;
                    case "DATETIME":
                    case "DATETIME2":
                    case "TIME":
                    case "TIMESTAMP":
                    case "SMALLDATETIME":
                        dtServers.Columns.Add(strColumnName, typeof(DateTime));
                        break;
                    case "DECIMAL":
                    case "NUMERIC":
                    case "FLOAT":
                    case "REAL":
                    case "MONEY":
                    case "SMALLMONEY":
                        dtServers.Columns.Add(strColumnName, typeof(double));
                        break;
                    case "BIGINT":
                    case "BIT":
                    case "TINYINT":
                    case "INT":
                    case "SMALLINT":
                        dtServers.Columns.Add(strColumnName, typeof(long));
                        break;
                    default:
                        break;
                }
                return true;
            }
            catch (Exception err)
            {
                objErr.SetError(1, "CreateDataTableColumn", err.Message);
                return false;
            }
        }

        /// <summary>
        /// Lists tables by name pattern: 1 gives masters, 2 transactions, 4 configuration, and 5
        /// every table matching none of those. Any other value, including 3, returns null without
        /// setting an error. Results are sorted by TABLE_NAME.
        /// </summary>
        public DataTable ListTableTypes(int intTableType)
        {
            DataView dvTables;
            string strFilter = "";
            DataTable dtTable = new DataTable();
            try
            {
                DADataAccess data = new DADataAccess();
                dtTable = data.ListTableNames();
                dvTables = new DataView(dtTable);
                if (intTableType == 1)
                {
                    dvTables.RowFilter = "(TABLE_NAME LIKE 'Mstr%') OR (TABLE_NAME LIKE '%Master')";
                }
                else if (intTableType == 2)
                {
                    dvTables.RowFilter = "(TABLE_NAME LIKE 'Trans%') OR (TABLE_NAME LIKE '%Transaction')";
                }
                else if (intTableType == 4)
                {
                    dvTables.RowFilter = "(TABLE_NAME LIKE 'Config%') OR (TABLE_NAME LIKE '%Configuration')";
                }
                else if (intTableType == 5)
                {
                    strFilter = "(TABLE_NAME NOT LIKE 'Mstr%') AND (TABLE_NAME NOT LIKE '%Master')";
                    strFilter += "AND (TABLE_NAME NOT LIKE 'Trans%') AND (TABLE_NAME NOT LIKE '%Transaction')";
                    strFilter += "AND (TABLE_NAME NOT LIKE 'Config%') AND (TABLE_NAME NOT LIKE '%Configuration')";
                    dvTables.RowFilter = strFilter;
                }
                else
                {
                    return null;
                }
                dvTables.Sort = "TABLE_NAME";
                return dvTables.ToTable();
            }
            catch (Exception err)
            {
                objErr.SetError(1, "ListTableTypes", err.Message);
                return null;
            }
        }

        /// <summary>
        /// Both error objects are cleared first, since they may be one object after earlier calls,
        /// so the export starts with no error. Afterwards objErr is the data layer's.
        /// </summary>
        public static bool ExportDatabaseTableData(BODataServer boExport, string strTableName)
        {
            bool blnSuccess = false;
            try
            {
                objErr.Clear();
                DADataAccess.objErr.Clear();
                blnSuccess = DADataAccess.ExportDatabaseTableData(boExport, strTableName);
                objErr = DADataAccess.objErr;
                return blnSuccess;
            }
            catch (Exception err)
            {
                objErr.SetError(-1, "ExportDatabaseTableData", err.Message);
                return false;
            }
        }

        /// <summary>
        /// Passes only the recurrence value to the data layer and adopts its error object; an
        /// exception gives false with error 1.
        /// </summary>
        public static bool SaveBackupReminder(RecurFrequency boRecur)
        {
            bool blnSuccess = false;
            try
            {
                blnSuccess = DADataAccess.SaveBackupReminder(boRecur.RecurValue);
                objErr = DADataAccess.objErr;
                return blnSuccess;
            }
            catch (Exception err)
            {
                objErr.SetError(1, "SaveBackupReminder", err.Message);
                return false;
            }
        }

        /// <summary>
        /// The result and error object come straight from the data layer; an exception gives false
        /// with error 1.
        /// </summary>
        public static bool SaveLastBackupDate()
        {
            bool blnSuccess = false;
            try
            {
                blnSuccess = DADataAccess.SaveLastBackupDate();
                objErr = DADataAccess.objErr;
                return blnSuccess;
            }
            catch (Exception err)
            {
                objErr.SetError(1, "SaveLastBackupDate", err.Message);
                return false;
            }
        }
    }
}
