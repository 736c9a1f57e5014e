/*
 * Static facade over the main database. Plain queries, schema checks, image rows and key numbers
 * go to SQLDBAccess.DAL.DADataAccess, while connection setup, backup, repair and menu screens go
 * to SQLDBAccess.EAL.EADataAccess. Most wrappers make the call, then replace the shared static
 * objErr with the lower layer's error so callers check one place, and on an exception return
 * false, 0 or null. The transaction, backup and menu calls let exceptions pass straight through.
 * External servers are reached by reading a ConfigDataServer row on the main connection and
 * building a BLExtraServer for that row on each call.
 */
using System;
using System.Data;

using BasicTools.BOL;
using BasicTools.BLL;

using DataAccess.BOL;
namespace DataAccess.BLL
{
    /// <summary>
    /// Mixes static members, which hold all the state, with instance members. The instance methods
    /// keep no fields of their own, so any instance behaves the same.
    /// </summary>
    public class BLDataAccess
    {
        #region *** Common ***

        /// <summary>
        /// The local default is overwritten before return, so the value always comes from
        /// DADataAccess.DateChar; the same holds for UniCodeChar, DBEngine, IsSQLEngine and
        /// IsMDBEngine below.
        /// </summary>
        public static char DateChar
        {
            get
            {
                char chrDatChar = '\'';

                chrDatChar = SQLDBAccess.DAL.DADataAccess.DateChar;
                return chrDatChar;
            }
        }//EO DateChar

        public static char UniCodeChar
        {
            get
            {
                char chrUniCodeChar = 'N';

                chrUniCodeChar = SQLDBAccess.DAL.DADataAccess.UniCodeChar;
                return chrUniCodeChar;
            }
        }//EO UniCodeChar

        public static byte DBEngine
        {
            get
            {
                byte TBAWord = 1;

                TBAWord = SQLDBAccess.DAL.DADataAccess.DBEngine;
                return TBAWord;
            }
        }//EO DBEngine

        public static bool IsSQLEngine
        {
            get
            {
                bool blnFlag = true;

                blnFlag = SQLDBAccess.DAL.DADataAccess.IsSQLEngine;
                return blnFlag;
            }
        }//EO IsSQLEngine

        public static bool IsMDBEngine
        {
            get
            {
                bool blnFlag = false;

                blnFlag = SQLDBAccess.DAL.DADataAccess.IsMDBEngine;
                return blnFlag;
            }
        }//EO IsMDBEngine

        /// <summary>
        /// Shared error state for every caller of this class. The wrappers replace it after each
        /// call with the error of the layer they called, so its content reflects only the most
        /// recent wrapped call. The Data Server and lookup wrappers leave it untouched when they
        /// catch an exception.
        /// </summary>
        public static BOError objErr = new BOError();
        #endregion

        #region *** Constructor ***
        /// <summary>
        /// Constructing an instance clears the static objErr, wiping any error a previous call left
        /// for other code to read.
        /// </summary>
        public BLDataAccess()
        {
            DataAccess.BLL.BLDataAccess.objErr.Clear();
        }

        public BLDataAccess(string strDatabase)
        {
            DataAccess.BLL.BLDataAccess.objErr.Clear();
        }
        #endregion

        #region *** Connection ***
        /// <summary>
        /// Instance method over static DAL state. It returns the DAL's answer and adopts its error,
        /// or on an exception returns false with the message recorded.
        /// </summary>
        public bool CheckConnection()
        {
            bool blnStatus = false;

            try
            {
                blnStatus = SQLDBAccess.DAL.DADataAccess.CheckConnection();
                DataAccess.BLL.BLDataAccess.objErr = SQLDBAccess.DAL.DADataAccess.objErr;
                return blnStatus;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BasicTools.BOL.BOConstants.eFoundationError, "CheckConnection", ex.Message);
                return false;
            }
        }//EO CheckConnection

        public bool OpenConnection()
        {
            bool blnReturn = false;

            try
            {
                blnReturn = SQLDBAccess.DAL.DADataAccess.OpenConnection();
                DataAccess.BLL.BLDataAccess.objErr = SQLDBAccess.DAL.DADataAccess.objErr;
                return blnReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BasicTools.BOL.BOConstants.eFoundationError, "OpenConnection", ex.Message);
                return false;
            }
        }//EO Open

        public bool CloseConnection()
        {
            bool blnReturn = false;

            try
            {
                blnReturn = SQLDBAccess.DAL.DADataAccess.CloseConnection();
                DataAccess.BLL.BLDataAccess.objErr = SQLDBAccess.DAL.DADataAccess.objErr;
                return blnReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BasicTools.BOL.BOConstants.eFoundationError, "CloseConnection", ex.Message);
                return false;
            }
        }//EO CloseConnection

        public bool ReopenConnection()
        {
            bool blnReturn = false;

            try
            {
                blnReturn = SQLDBAccess.DAL.DADataAccess.ReopenConnection();
                DataAccess.BLL.BLDataAccess.objErr = SQLDBAccess.DAL.DADataAccess.objErr;
                return blnReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BasicTools.BOL.BOConstants.eFoundationError, "CloseConnection", ex.Message);
                return false;
            }
        }//EO ReopenConnection
        #endregion

        #region *** Connection (Data Server) ***
        /// <summary>
        /// Opens the main data connection through EADataAccess; the overloads below pass a
        /// database, or a server and a database, instead. An exception here returns false without
        /// recording anything, so objErr keeps whatever it held before.
        /// </summary>
        public static bool DataConnection()
        {
            bool blnReturn = false;

            try
            {
                blnReturn = SQLDBAccess.EAL.EADataAccess.DataConnection();
                DataAccess.BLL.BLDataAccess.objErr = SQLDBAccess.EAL.EADataAccess.objErr;
                return blnReturn;
            }
            catch (Exception)
            {
                return false;
            }
        }//EO DataConnection

        /// <summary>
        /// Same pattern, with the database name handed through unchanged.
        /// </summary>
        public static bool DataConnection(string strDatabase)
        {
            bool blnReturn = false;

            try
            {
                blnReturn = SQLDBAccess.EAL.EADataAccess.DataConnection(strDatabase);
                DataAccess.BLL.BLDataAccess.objErr = SQLDBAccess.EAL.EADataAccess.objErr;
                return blnReturn;
            }
            catch (Exception)
            {
                return false;
            }
            
        }//EO DataConnection

        public static bool DataConnection(string strServer, string strDatabase)
        {
            bool blnReturn = false;

            try
            {
                blnReturn = SQLDBAccess.EAL.EADataAccess.DataConnection(strServer, strDatabase);
                DataAccess.BLL.BLDataAccess.objErr = SQLDBAccess.EAL.EADataAccess.objErr;
                return blnReturn;
            }
            catch (Exception)
            {
                return false;
            }
        }//EO DataConnection

        /// <summary>
        /// Calls EADataAccess.DatabaseSettings and adopts its error state. Program calls this when
        /// its first DataConnection fails.
        /// </summary>
        public static bool DatabaseSettings()
        {
            bool blnReturn = false;

            try
            {
                SQLDBAccess.EAL.EADataAccess.DatabaseSettings();
                DataAccess.BLL.BLDataAccess.objErr = SQLDBAccess.EAL.EADataAccess.objErr;
                return blnReturn;
            }
            catch (Exception)
            {
                return false;
            }
        }//EO Settings
        #endregion

        #region *** Data Connection ***
        /// <summary>
        /// Same wrapper pattern around EADataAccess.CreateDataServers; its outcome is read through
        /// objErr.
        /// </summary>
        public static bool CreateDataServers()
        {
            bool blnReturn = false;
            try
            {
                SQLDBAccess.EAL.EADataAccess.CreateDataServers();
                DataAccess.BLL.BLDataAccess.objErr = SQLDBAccess.EAL.EADataAccess.objErr;
                return blnReturn;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Lists data servers from the DAL. Returns null only when the call throws, and in that
        /// case objErr is not updated.
        /// </summary>
        public static DataTable SearchDataServers()
        {

            DataTable dtbl = new DataTable();
            try
            {
                dtbl = SQLDBAccess.DAL.DADataAccess.SearchDataServers();
                DataAccess.BLL.BLDataAccess.objErr = SQLDBAccess.DAL.DADataAccess.objErr;
                return dtbl;
            }
            catch (Exception)
            {
                return null;
            }
        }//EO SearchDataServers

        /// <summary>
        /// Looks up one data server by number and copies the name, database, user, password and IP
        /// address into a BODataBasic. With no matching row, or on an exception, the fresh empty
        /// BODataBasic is returned rather than null, so callers must check its fields or objErr
        /// instead of testing for null.
        /// </summary>
        public static BasicTools.BOL.BODataBasic FindDataServers(long lngServerNumber)
        {
            DataTable dtbl = new DataTable();
            BODataBasic boData = new BODataBasic();
            try
            {
                dtbl = SQLDBAccess.DAL.DADataAccess.FindDataServers(lngServerNumber);
                DataAccess.BLL.BLDataAccess.objErr = SQLDBAccess.DAL.DADataAccess.objErr;
                // Only row 0 is read; any further rows for the same number are ignored.
                if (dtbl.Rows.Count > 0)
                {
                    boData.Server = BasicTools.BLL.BLCommon.UnboxString(dtbl.Rows[0]["ServerName"], 100);
                    boData.Database = BasicTools.BLL.BLCommon.UnboxString(dtbl.Rows[0]["DatabaseName"], 100);
                    boData.UserName = BasicTools.BLL.BLCommon.UnboxString(dtbl.Rows[0]["DataUserName"], 100);
                    boData.Password = BasicTools.BLL.BLCommon.UnboxString(dtbl.Rows[0]["UserPassword"], 100);
                    boData.IPAddress = BasicTools.BLL.BLCommon.UnboxString(dtbl.Rows[0]["ServerIPAddress"], 100);
                }
                return boData;
            }
            catch (Exception)
            {
                return boData;
            }
        }//EO FindDataServers

        /// <summary>
        /// Uses the same lookup as FindDataServers but hands server, database, user and password,
        /// without the IP address, to EADataAccess.CentreServerDetails. Returns true only when a
        /// row was found and that call did not throw; e.g. an unknown number gives false, with
        /// objErr taken from the lookup.
        /// </summary>
        public static bool CentreServerDetails(long lngServerNumber)
        {
            bool blnReurn = false;
            DataTable dtbl = new DataTable();
            BODataBasic boData = new BODataBasic();

            try
            {
                dtbl = SQLDBAccess.DAL.DADataAccess.FindDataServers(lngServerNumber);
                DataAccess.BLL.BLDataAccess.objErr = SQLDBAccess.DAL.DADataAccess.objErr;
                if (dtbl.Rows.Count>0)
                {
                    boData.Server = BasicTools.BLL.BLCommon.UnboxString(dtbl.Rows[0]["ServerName"], 100);
                    boData.Database = BasicTools.BLL.BLCommon.UnboxString(dtbl.Rows[0]["DatabaseName"], 100);
                    boData.UserName = BasicTools.BLL.BLCommon.UnboxString(dtbl.Rows[0]["DataUserName"], 100);
                    boData.Password = BasicTools.BLL.BLCommon.UnboxString(dtbl.Rows[0]["UserPassword"], 100);

                    SQLDBAccess.EAL.EADataAccess.CentreServerDetails(boData);

                    blnReurn = true;
                }
                return blnReurn;
            }
            catch (Exception)
            {
                return false;
            }
        }//EO CentreServerDetails

        public static DataTable SearchDataLocation()
        {
            DataTable dtbl = new DataTable();
            try
            {
                dtbl = SQLDBAccess.DAL.DADataAccess.SearchDataLocation();
                DataAccess.BLL.BLDataAccess.objErr = SQLDBAccess.DAL.DADataAccess.objErr;
                return dtbl;
            }
            catch (Exception)
            {
                return null;
            }
        }//EO SearchDataLocation

        /// <summary>
        /// Runs the given query through DADataAccess.GetDataList. Returns null only on an
        /// exception, which is not recorded.
        /// </summary>
        public static DataTable GetDataList(string strQuery)
        {
            DataTable dtbl = new DataTable();

            try
            {
                dtbl = SQLDBAccess.DAL.DADataAccess.GetDataList(strQuery);
                DataAccess.BLL.BLDataAccess.objErr = SQLDBAccess.DAL.DADataAccess.objErr;
                return dtbl;
            }
            catch (Exception)
            {
                return null;
            }
        }//EO GetDataList

        /// <summary>
        /// Builds a DADataAccess instance because ListColumnNames is an instance method there. The
        /// error it reads back, however, is that class's static objErr. On an exception it returns
        /// null without recording anything.
        /// </summary>
        public static DataTable DatabaseSchema()
        {
            DataTable dtbl = new DataTable();

            try
            {
                SQLDBAccess.DAL.DADataAccess deData = new SQLDBAccess.DAL.DADataAccess();
                dtbl = deData.ListColumnNames();
                DataAccess.BLL.BLDataAccess.objErr = SQLDBAccess.DAL.DADataAccess.objErr;
                return dtbl;
            }
            catch (Exception)
            {
                return null;
            }
        }//EO DatabaseSchema
        #endregion

        #region *** Transaction ***
        /// <summary>
        /// Starts a transaction on the DAL's connection; pair it with EndTransaction, which commits
        /// or rolls back. Neither method catches exceptions, so failures reach the caller.
        /// </summary>
        public static void BeginTransaction()
        {
            SQLDBAccess.DAL.DADataAccess.BeginTransaction();
        }//EO BeginTransaction

        /// <summary>
        /// This and the admin actions after it hand straight to EADataAccess with no error
        /// handling, so any exception propagates to the caller.
        /// </summary>
        public static void BackupDatabase()
        {
            SQLDBAccess.EAL.EADataAccess.BackupDatabase();
        }//EO BackupDatabase

        public static void BackupMultipleDatabase()
        {
            SQLDBAccess.EAL.EADataAccess.BackupMultipleDatabase();
        }//EO BackupMultipleDatabase

        public static void UpdateDatabase()
        {
            SQLDBAccess.EAL.EADataAccess.UpdateDatabase();
        }//EO UpdateDatabase

        public static void DatabasePreview()
        {
            SQLDBAccess.EAL.EADataAccess.DatabasePreview();
        }//EO DatabasePreview

        public static void RepairDatabase()
        {
            SQLDBAccess.EAL.EADataAccess.RepairDatabase();
        }//EO RepairDatabase

        public static void DownloadDatabase()
        {
            SQLDBAccess.EAL.EADataAccess.DownloadDatabase();
        }
        public static void DownloadMultipleDatabase()
        {
            SQLDBAccess.EAL.EADataAccess.DownloadMultipleDatabase();
        }

        public static void ExportDatabase()
        {
            SQLDBAccess.EAL.EADataAccess.ExportDatabase();
        }//EO ExportDatabase

        public static void DatabaseMenu()
        {
            SQLDBAccess.EAL.EADataAccess.DatabaseMenu();
        }//EO DatabaseMenu

        /// <summary>
        /// Like ListColumnNames and ListTableColumn below, this creates a fresh DADataAccess per
        /// call and returns its table with no error capture, so exceptions propagate.
        /// </summary>
        public DataTable ListTableNames()
        {
            SQLDBAccess.DAL.DADataAccess deData = new SQLDBAccess.DAL.DADataAccess();
            return deData.ListTableNames();
        }//EO ListTableNames
        #endregion

        public DataTable ListColumnNames()
        {
            SQLDBAccess.DAL.DADataAccess deData = new SQLDBAccess.DAL.DADataAccess();
            return deData.ListColumnNames();
        }//EO ListColumnNames

        public DataTable ListTableColumn(string strTableName)
        {
            SQLDBAccess.DAL.DADataAccess deData = new SQLDBAccess.DAL.DADataAccess();
            return deData.ListTableColumn(strTableName);
        }//EO ListTableColumn

        /// <summary>
        /// Reads the current database name from the DAL and passes it to
        /// EADataAccess.ActiveDatabase. If either call throws, nothing more happens and no error is
        /// recorded.
        /// </summary>
        public static void ActiveDatabase()
        {
            string strDataServer = "";
            try
            {
                strDataServer = SQLDBAccess.DAL.DADataAccess.ActiveDatabase();
                SQLDBAccess.EAL.EADataAccess.ActiveDatabase(strDataServer);
            }
            catch (Exception)
            {
            }
        }//EO ActiveDatabase

        #region *** Transaction & Exec ***
        /// <summary>
        /// Commits when blnSuccess is true and rolls back otherwise, so a caller can pass the
        /// combined result of its statements; e.g. pass false when any statement in the unit
        /// returned false, and the rollback branch runs.
        /// </summary>
        public static void EndTransaction(bool blnSuccess)
        {
            if (blnSuccess == true)
            {
                SQLDBAccess.DAL.DADataAccess.CommitTransaction();
            }
            else
            {
                SQLDBAccess.DAL.DADataAccess.RollBackTransaction();
            }
        }//EO Transaction

        /// <summary>
        /// Main-connection counterpart of BLCentreServer.ExecuteNonQuery. BODataBackup runs its
        /// BACKUP statement through here and reads objErr.ErrorMessage when this returns false.
        /// </summary>
        public static bool ExecuteNonQuery(string strQuery)
        {
            bool blnReturn = false;

            try
            {
                blnReturn = SQLDBAccess.DAL.DADataAccess.ExecuteNonQuery(strQuery);
                DataAccess.BLL.BLDataAccess.objErr = SQLDBAccess.DAL.DADataAccess.objErr;
                return blnReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BasicTools.BOL.BOConstants.eFoundationError, "ExecuteNonQuery", ex.Message);
                return false;
            }
        }//EO ExecuteNonQuery

        /// <summary>
        /// Returns the DAL's long result, or 0 when the call throws.
        /// </summary>
        public static long ExecuteNonScalarQuery(string strQuery)
        {
            long lngReturn = 0;

            try
            {
                lngReturn = SQLDBAccess.DAL.DADataAccess.ExecuteNonScalarQuery(strQuery);
                DataAccess.BLL.BLDataAccess.objErr = SQLDBAccess.DAL.DADataAccess.objErr;
                return lngReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BasicTools.BOL.BOConstants.eFoundationError, "ExecuteNonQuery", ex.Message);
                return 0;
            }
        }//EO ExecuteNonScalarQuery

        /// <summary>
        /// A real 0 and a failure both return 0; check objErr to tell them apart.
        /// </summary>
        public static double ExecuteScalarQuery(string strQuery)
        {
            double dblReturn = 0;

            try
            {
                dblReturn = SQLDBAccess.DAL.DADataAccess.ExecuteScalarQuery(strQuery);
                DataAccess.BLL.BLDataAccess.objErr = SQLDBAccess.DAL.DADataAccess.objErr;
                return dblReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BasicTools.BOL.BOConstants.eFoundationError, "ExecuteScalarQuery", ex.Message);
                return 0;
            }
        }//EO ExecuteScalarQuery

        /// <summary>
        /// ExternalServerDetails uses this for its ConfigDataServer lookup. Returns null only on an
        /// exception.
        /// </summary>
        public static DataTable ExecuteDataQuery(string strQuery)
        {
            DataTable dtbl = new DataTable();

            try
            {
                dtbl = SQLDBAccess.DAL.DADataAccess.ExecuteDataQuery(strQuery);
                DataAccess.BLL.BLDataAccess.objErr = SQLDBAccess.DAL.DADataAccess.objErr;
                return dtbl;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BasicTools.BOL.BOConstants.eFoundationError, "ExecuteDataQuery", ex.Message);
                return null;
            }
        }//EO ExecuteDataQuery

        /// <summary>ExecuteDataQuery with the values as parameters @p0, @p1 ... in list order.</summary>
        public static DataTable ExecuteDataQuery(string strQuery, System.Collections.Generic.List<object> lstValues)
        {
            // No try/catch here, unlike the single-argument overload. Exceptions from the
            // parameterised call reach the caller, and objErr is updated only when the DAL
            // returns.
            DataTable dtbl = SQLDBAccess.DAL.DADataAccess.ExecuteDataQuery(strQuery, lstValues);
            DataAccess.BLL.BLDataAccess.objErr = SQLDBAccess.DAL.DADataAccess.objErr;
            return dtbl;
        }

        public static DataTable ExecuteProcedure(string strProcedure)
        {
            DataTable dt = new DataTable();

            // Runs the procedure by name with no catch and no objErr refresh, so exceptions
            // propagate and objErr keeps its earlier content.
            dt = SQLDBAccess.DAL.DADataAccess.ExecuteProcedure(strProcedure);

            return dt;
        }//EO ExecuteProcedure
        #endregion


        #region *** Business Layer (Others) ***
        #region *** Parameter stored procedure ***
        public static void AddParameter(string strParName, object strParValue, bool blnParClear)
        {
            // Forwards name, value and the clear flag to DADataAccess.AddParameter unchanged, with
            // no catch.
            SQLDBAccess.DAL.DADataAccess.AddParameter(strParName, strParValue, blnParClear);
        }//EO AddParameter
        #endregion

        #region *** DBNullToValue ***
        public static double DBNullToValue(object val)
        {
            Type type = typeof(Double);

            if (val is DBNull) return 0;

            if (type == typeof(Int32))
            {
                val = Convert.ToInt32(val);
            }
            else if (type == typeof(Double))
            {
                val = Convert.ToDouble(val);
            }
            else if (type == typeof(Int16))
            {
                val = Convert.ToInt16(val);
            }
            else if (type == typeof(Single))
            {
                val = Convert.ToSingle(val);
            }
            return (Double)val;
        }//EO DBNullToValue
        #endregion

        #region *** NextKeyNumber ***
        /// <summary>
        /// Gets the next key from DADataAccess for the given table and field. 0 is also the
        /// exception result, so callers should check objErr before using a 0.
        /// </summary>
        public static long NextKeyNumber(string strTableName, string strKeyField)
        {
            long lngReturn = 0;
            
            try
            {
                lngReturn = SQLDBAccess.DAL.DADataAccess.NextKeyNumber(strTableName, strKeyField);
                DataAccess.BLL.BLDataAccess.objErr = SQLDBAccess.DAL.DADataAccess.objErr;
                return lngReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BasicTools.BOL.BOConstants.eFoundationError, "NextKeyNumber", ex.Message);
                return 0;
            }
        }//EO NextKeyNumber
        #endregion

        /// <summary>
        /// Adopts the DAL's error after the check. An exception also gives false, the same value as
        /// a missing table.
        /// </summary>
        public static bool CheckTableExists(string strTableName)
        {
            bool blnReturn = false;

            try
            {
                blnReturn = SQLDBAccess.DAL.DADataAccess.CheckTableExists(strTableName);
                DataAccess.BLL.BLDataAccess.objErr = SQLDBAccess.DAL.DADataAccess.objErr;
                return blnReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BasicTools.BOL.BOConstants.eFoundationError, "NextKeyNumber", ex.Message);
                return false;
            }
        }//EO CheckTableExists

        /// <summary>
        /// An exception also gives false, so false alone does not mean the column is absent.
        /// </summary>
        public static bool CheckColumnExists(string strTableName, string strFieldName)
        {
            bool blnReturn = false;

            try
            {
                blnReturn = SQLDBAccess.DAL.DADataAccess.CheckColumnExists(strTableName, strFieldName);
                DataAccess.BLL.BLDataAccess.objErr = SQLDBAccess.DAL.DADataAccess.objErr;
                return blnReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BasicTools.BOL.BOConstants.eFoundationError, "CheckColumnExists", ex.Message);
                return false;
            }
        }//EO CheckColumnExists

        /// <summary>
        /// Creates the tables and columns of dtStruct (TABLE_NAME, COLUMN_NAME, ORDINAL_POSITION,
        /// DATA_TYPE, CHARACTER_MAXIMUM_LENGTH) that the database lacks.
        /// </summary>
        public static bool UpdateTableStructure(DataTable dtStruct)
        {
            bool blnReturn = false;

            try
            {
                // Calls the structure updater in SQLDBAccess.BLL.BLDataAccess, a different class
                // with the same name, and adopts that class's objErr rather than the DAL's.
                blnReturn = SQLDBAccess.BLL.BLDataAccess.UpdateTableStructure(dtStruct);
                DataAccess.BLL.BLDataAccess.objErr = SQLDBAccess.BLL.BLDataAccess.objErr;
                return blnReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BasicTools.BOL.BOConstants.eFoundationError, "UpdateTableStructure", ex.Message);
                return false;
            }
        }//EO UpdateTableStructure

        /// <summary>
        /// The first cell of the query as bytes (an image column); null when it is empty or fails.
        /// </summary>
        public static byte[] ExecuteScalarArray(string strQuery)
        {
            byte[] bytReturn = null;

            try
            {
                // objErr separates the two null cases: on failure it carries the DAL error or the
                // exception message.
                bytReturn = SQLDBAccess.DAL.DADataAccess.ExecuteScalarArray(strQuery);
                DataAccess.BLL.BLDataAccess.objErr = SQLDBAccess.DAL.DADataAccess.objErr;
                return bytReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BasicTools.BOL.BOConstants.eFoundationError, "ExecuteScalarArray", ex.Message);
                return null;
            }
        }//EO ExecuteScalarArray

        public static bool SaveImageMaster(int intTypeNumber, long lngKeyNumber, byte[] bytImage)
        {
            bool blnReturn = false;

            try
            {
                // Image rows are addressed by the pair of type number and key number, the same
                // pair DeleteImageMaster takes.
                blnReturn = SQLDBAccess.DAL.DADataAccess.SaveImageMaster(intTypeNumber, lngKeyNumber, bytImage);
                DataAccess.BLL.BLDataAccess.objErr = SQLDBAccess.DAL.DADataAccess.objErr;
                return blnReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BasicTools.BOL.BOConstants.eFoundationError, "SaveImageMaster", ex.Message);
                return false;
            }
        }//EO SaveImageMaster

        public static bool DeleteImageMaster(int intTypeNumber, long lngKeyNumber)
        {
            bool blnReturn = false;

            try
            {
                blnReturn = SQLDBAccess.DAL.DADataAccess.DeleteImageMaster(intTypeNumber, lngKeyNumber);
                DataAccess.BLL.BLDataAccess.objErr = SQLDBAccess.DAL.DADataAccess.objErr;
                return blnReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BasicTools.BOL.BOConstants.eFoundationError, "DeleteImageMaster", ex.Message);
                return false;
            }
        }//EO DeleteImageMaster

        /// <summary>
        /// Days between backup reminders as set in ConfigSoftwareWarning; 0 when the table is
        /// missing.
        /// </summary>
        public static int ConfigBackupReminder()
        {
            try
            {
                // An exception gives 0 like a missing table but also records the message, so
                // objErr tells the two apart. On success objErr is left as it was.
                return (int)SQLDBAccess.DAL.DADataAccess.ConfigBackupReminder();
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BasicTools.BOL.BOConstants.eFoundationError, "ConfigBackupReminder", ex.Message);
                return 0;
            }
        }//EO ConfigBackupReminder

        /// <summary>
        /// True when the open connection is the online (VPS) server.
        /// </summary>
        public static bool IsVPSConnection
        {
            get
            {
                return SQLDBAccess.DAL.DADataAccess.IsVPSConnection;
            }
        }//EO IsVPSConnection

        #region *** Database Setup ***
        public static bool CreateTableStructure(string strFileName)
        {
            // Returns the EAL result directly, with no catch and no objErr update.
            return SQLDBAccess.EAL.EADataAccess.CreateTableStructure(strFileName);
        }//EO CreateTableStructure
        #endregion
        #endregion

        #region *** Extra Servers ***
        #region *** External SQL Database Execution ***
        /// <summary>
        /// Resolves the server number to connection details, then runs the statement on a new
        /// BLExtraServer built for this call alone, so nothing is kept between calls. The static
        /// objErr is written here only when an exception escapes, with "Execution failed - " before
        /// the message.
        /// </summary>
        public bool ExecuteExternalNonQuery(string strQuery, int ServerNumber)
        {
            bool blnReturn = false;
            try
            {
                BOExtraServer boExtra = ExternalServerDetails(ServerNumber);
                blnReturn = new BLExtraServer(boExtra).ExecuteNonQuery(strQuery);
                return blnReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BasicTools.BOL.BOConstants.eFoundationError, "ExecuteNonQuery", "Execution failed - " + ex.Message);
                return false;
            }
        }//EO ExecuteExternalNonQuery

        /// <summary>
        /// Same flow as ExecuteExternalNonQuery, returning 0 on an exception.
        /// </summary>
        public double ExecuteExternalScalarQuery(string strQuery, int ServerNumber)
        {
            double dblReturn = 0;
            try
            {
                BOExtraServer boExtra = ExternalServerDetails(ServerNumber);
                dblReturn = new BLExtraServer(boExtra).ExecuteScalarQuery(strQuery);
                return dblReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BasicTools.BOL.BOConstants.eFoundationError, "ExecuteScalarQuery", "Execution failed - " + ex.Message);
                return 0;
            }
        }//EO ExecuteExternalScalarQuery

        /// <summary>
        /// Same flow as ExecuteExternalNonQuery, returning null on an exception.
        /// </summary>
        public DataTable ExecuteExternalDataQuery(string strQuery, int ServerNumber)
        {
            DataTable dtblTemp = new DataTable();
            try
            {
                BOExtraServer boExtra = ExternalServerDetails(ServerNumber);
                dtblTemp = new BLExtraServer(boExtra).ExecuteDataQuery(strQuery);
                return dtblTemp;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BasicTools.BOL.BOConstants.eFoundationError, "ExecuteDataQuery", "Execution failed - " + ex.Message);
                return null;
            }
        }//EO ExecuteExternalDataQuery

        /// <summary>
        /// Reads one ConfigDataServer row on the main connection through ExecuteDataQuery; e.g.
        /// ServerNumber 3 builds "... WHERE (ServerNumber = 3)". With no row, every property of the
        /// returned BOExtraServer stays unset, and Description is never filled. If the query
        /// returns null, reading Rows throws and this returns null. The BLExtraServer constructor
        /// then catches that null as its own error.
        /// </summary>
        public BOExtraServer ExternalServerDetails(int ServerNumber)
        {
            string strQuery;
            DataTable dtbl = new DataTable();
            BOExtraServer boData = new BOExtraServer();
            
            try
            {
                strQuery = "SELECT ServerNumber, ServerName, DatabaseName, DataUserName, UserPassword ";
                strQuery = strQuery + "FROM ConfigDataServer ";
                strQuery = strQuery + "WHERE (ServerNumber = " + ServerNumber + ")";
                dtbl = ExecuteDataQuery(strQuery);
                if (dtbl.Rows.Count != 0)
                {
                    boData.ServerName = BasicTools.BLL.BLCommon.UnboxString(dtbl.Rows[0]["ServerName"], 100);
                    boData.DatabaseName = BasicTools.BLL.BLCommon.UnboxString(dtbl.Rows[0]["DatabaseName"], 100);
                    boData.UserName = BasicTools.BLL.BLCommon.UnboxString(dtbl.Rows[0]["DataUserName"], 100);
                    boData.Password = BasicTools.BLL.BLCommon.UnboxString(dtbl.Rows[0]["UserPassword"], 100);
                }
                return boData;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BasicTools.BOL.BOConstants.eFoundationError, "ExternalServerDetails", "Execution failed - " + ex.Message);
                return null;
            }
            
        }//EO ExternalServerDetails
        #endregion
        #endregion
    }//EO Class BLDataAccess
}//EO namespace BLL
