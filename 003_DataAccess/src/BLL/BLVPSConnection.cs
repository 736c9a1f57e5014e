/*
 * Static entry point for queries against the VPS database held by DAVPSConnection. Every query
 * method first calls OpenVPSConnection, which rebuilds and reopens the single shared connection,
 * and runs its query only if that succeeded. Otherwise it returns its starting value, and objErr
 * already holds the open error. Exceptions raised here are recorded in objErr and returned as
 * false, 0 or null.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DataAccess.VPS;
using BasicTools.BOL;

namespace DataAccess.BLL
{
    public class BLVPSConnection
    {
        #region Public variables

        /// <summary>
        /// Process-wide error holder, overwritten with DAVPSConnection's state after each call.
        /// </summary>
        public static BOError objErr = new BOError();

        #endregion

        #region Methods

        public static bool OpenVPSConnection()
        {
            bool blnOpen = false;
            try
            {
                blnOpen = DAVPSConnection.OpenVPSConnection();
                objErr = DAVPSConnection.objErr;
                return blnOpen;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "OpenVPSConnection", ex.Message);
                return false;
            }
        }

        public static bool ExecuteNonQuery(string strQuery)
        {
            bool blnExecute = false;
            try
            {
                // Reopening before every statement means no call depends on a connection left open
                // by an earlier one.
                blnExecute = OpenVPSConnection();
                if (blnExecute == true)
                {
                    blnExecute = DAVPSConnection.ExecuteNonQuery(strQuery);
                    objErr = DAVPSConnection.objErr;
                }
                return blnExecute;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ExecuteNonQuery", ex.Message);
                return false;
            }
        }
        public static long ExecuteNonScalarQuery(string strQuery)
        {
            long lngNextNumber = 0;
            bool blnExecute = false;
            try
            {
                blnExecute = OpenVPSConnection();
                if (blnExecute == true)
                {
                    lngNextNumber = DAVPSConnection.ExecuteNonScalarQuery(strQuery);
                    objErr = DAVPSConnection.objErr;
                }
                return lngNextNumber;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ExecuteNonScalarQuery", ex.Message);
                return 0;
            }
        }

        public static DataTable ExecuteDataQuery(string strQuery)
        {
            bool blnOpen = false;
            // If the open fails, this empty table is returned rather than null. Null comes only
            // from an exception here or from the data layer's own failure.
            DataTable dtbOutput = new DataTable();
            try
            {
                blnOpen = OpenVPSConnection();
                if (blnOpen == true)
                {
                    dtbOutput = DAVPSConnection.ExecuteDataQuery(strQuery);
                    objErr = DAVPSConnection.objErr;
                }
                return dtbOutput;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ExecuteDataQuery", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Returns the next key for the given table and key column, which the data layer computes
        /// as the current maximum plus one. A result of 0 means the connection could not be opened
        /// or an exception was thrown here.
        /// </summary>
        public static long NextKeyNumber(string strTableName, string strKeyField)
        {
            long lngNextNumber = 0;
            bool blnOpen = false;
            try
            {
                blnOpen = OpenVPSConnection();
                if (blnOpen == true)
                {
                    lngNextNumber = DAVPSConnection.NextKeyNumber(strTableName, strKeyField);
                    objErr = DAVPSConnection.objErr;
                }
                return lngNextNumber;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "NextKeyNumber", ex.Message);
                return 0;
            }
        }
        #endregion
    }
}
