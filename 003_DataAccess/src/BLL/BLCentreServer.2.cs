/*
 * Forwards connection and query calls for the central server to SQLDBAccess.DAL.DACentreServer and
 * keeps that layer's error state in a static objErr for callers to read. Each method copies
 * DACentreServer.objErr after the call it makes. On a thrown exception it records the message
 * under its own method name and returns false, 0 or null instead. OpenConnection runs a three-step
 * connect sequence, and the query methods use whatever connection the DAL holds.
 */
#region "Using"

using System;
using System.Data;
using BasicTools.BOL;
using SQLDBAccess.BLL;
#endregion

namespace DataAccess.BLL
{
    public class BLCentreServer
    {
        #region *** Declaration ***
        /// <summary>
        /// Static, so one error slot is shared by all callers. Each call that returns replaces it
        /// with DACentreServer.objErr, so read it right after the call it describes.
        /// </summary>
        public static BOError objErr = new BOError();
        #endregion

        #region *** Connection ***
        /// <summary>
        /// Reads the server list, checks the connection, then opens it, and each step runs only if
        /// the previous one returned true. objErr is refreshed after every step that ran, so on
        /// false it holds the error of the step that stopped the chain; e.g. a failed check skips
        /// the open and leaves the check's error.
        /// </summary>
        public static bool OpenConnection()
        {
            bool blnReturn = false;

            try
            {
                blnReturn = SQLDBAccess.DAL.DACentreServer.ReadCentralServers();
                BLCentreServer.objErr = SQLDBAccess.DAL.DACentreServer.objErr;
                if (blnReturn == true)
                {
                    blnReturn = SQLDBAccess.DAL.DACentreServer.CheckConnection();
                    BLCentreServer.objErr = SQLDBAccess.DAL.DACentreServer.objErr;
                }
                if (blnReturn == true)
                {
                    blnReturn = SQLDBAccess.DAL.DACentreServer.OpenConnection();
                    BLCentreServer.objErr = SQLDBAccess.DAL.DACentreServer.objErr;
                }
                return blnReturn;
            }
            catch (Exception ex)
            {
                // Only an exception reaches here. A false from a DAL step returns through the
                // normal path with the DAL's error already copied.
                objErr.SetError((sbyte)BasicTools.BOL.BOConstants.eFoundationError, "OpenConnection", ex.Message);
                return false;
            }
        }//EO OpenConnection
        #endregion

        #region *** CloseConnection ***
        public static bool CloseConnection()
        {
            bool blnReturn = false;

            try
            {
                blnReturn = SQLDBAccess.DAL.DACentreServer.CloseConnection();
                BLCentreServer.objErr = SQLDBAccess.DAL.DACentreServer.objErr;
                return blnReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BasicTools.BOL.BOConstants.eFoundationError, "CloseConnection", ex.Message);
                return false;
            }
        }//EO CloseConnection
        #endregion

        #region *** Exec and Query ***
        public static bool ExecuteNonQuery(string strQuery)
        {
            bool blnReturn = false;

            try
            {
                blnReturn = SQLDBAccess.DAL.DACentreServer.ExecuteNonQuery(strQuery);
                BLCentreServer.objErr = SQLDBAccess.DAL.DACentreServer.objErr;
                return blnReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BasicTools.BOL.BOConstants.eFoundationError, "ExecuteNonQuery", ex.Message);
                return false;
            }
        }//EO ExecuteNonQuery

        /// <summary>
        /// Returns 0 both for a real zero and on an exception, so objErr is the only way to tell
        /// them apart.
        /// </summary>
        public static double ExecuteScalarQuery(string strQuery)
        {
            double dblReturn = 0;

            try
            {
                dblReturn = SQLDBAccess.DAL.DACentreServer.ExecuteScalarQuery(strQuery);
                BLCentreServer.objErr = SQLDBAccess.DAL.DACentreServer.objErr;
                return dblReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BasicTools.BOL.BOConstants.eFoundationError, "ExecuteScalarQuery", ex.Message);
                return 0;
            }
        }//EO ExecuteScalarQuery

        /// <summary>
        /// Returns the table the DAL produced, or null if the call threw; the empty DataTable
        /// created first is replaced in either case.
        /// </summary>
        public static DataTable ExecuteDataQuery(string strQuery)
        {
            DataTable dtbl = new DataTable();

            try
            {
                dtbl = SQLDBAccess.DAL.DACentreServer.ExecuteDataQuery(strQuery);
                BLCentreServer.objErr = SQLDBAccess.DAL.DACentreServer.objErr;
                return dtbl;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BasicTools.BOL.BOConstants.eFoundationError, "ExecuteDataQuery", ex.Message);
                return null;
            }
        }//EO ExecuteDataQuery

        #endregion
    }//EO Class BLCentreServer
}//EO Namespace DataAccess.BLL
