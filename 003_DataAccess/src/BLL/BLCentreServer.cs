/*
 * Static business-layer front for the central server that forwards each call to DACentreServer and
 * copies that layer's error state into its own objErr after every step. OpenConnection runs three
 * steps in order: it reads the server list, tests the connection and then opens it, stopping at
 * the first step that fails. The query methods rely on a connection opened this way and add only
 * exception capture. A thrown exception is recorded in objErr and returned as false, 0.0 or null.
 */
using System;
using System.Data;
using BasicTools.BOL;
using SQLDBAccess.BOL;
using SQLDBAccess.DAL;
using DataAccess.BOL;

namespace DataAccess.BLL
{
    public class BLCentreServer
    {
        #region Public variables
        /// <summary>
        /// Shared by every caller in the process. After any call it holds the error state of the
        /// last lower-layer step that ran, so check it right after the call whose result you need.
        /// </summary>
        public static BOError objErr = new BOError();
        #endregion

        #region Methods

        public static bool OpenConnection()
        {
            bool blnOpen = false;
            try
            {
                blnOpen = DACentreServer.ReadCentralServers();
                objErr = DACentreServer.objErr;
                // Each later step runs only if the previous one succeeded, so objErr ends up
                // describing the step that failed.
                if (blnOpen == true)
                {
                    blnOpen = DACentreServer.CheckConnection();
                    objErr = DACentreServer.objErr;
                }
                if (blnOpen == true)
                {
                    blnOpen = DACentreServer.OpenConnection();
                    objErr = DACentreServer.objErr;
                }
                return blnOpen;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "OpenConnection", ex.Message);
                return false;
            }
        }
        public static bool CloseConnection()
        {
            bool blnOpen = false;
            try
            {
                blnOpen = DACentreServer.CloseConnection();
                objErr = DACentreServer.objErr;
                return blnOpen;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "CloseConnection", ex.Message);
                return false;
            }
        }

        public static bool ExecuteNonQuery(string strQuery)
        {
            bool blnExecute = false;
            try
            {
                blnExecute = DACentreServer.ExecuteNonQuery(strQuery);
                objErr = DACentreServer.objErr;
                return blnExecute;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ExecuteNonQuery", ex.Message);
                return false;
            }
        }
        public static double ExecuteScalarQuery(string strQuery)
        {
            double dblExecute = 0.0;
            try
            {
                dblExecute = DACentreServer.ExecuteScalarQuery(strQuery);
                objErr = DACentreServer.objErr;
                return dblExecute;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ExecuteScalarQuery", ex.Message);
                // A successful query can also return 0.0, so only objErr tells a real zero result
                // from a failure.
                return 0.0;
            }
        }
        public static DataTable ExecuteDataQuery(string strQuery)
        {
            DataTable dtbOutput = new DataTable();
            try
            {
                dtbOutput = DACentreServer.ExecuteDataQuery(strQuery);
                objErr = DACentreServer.objErr;
                return dtbOutput;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ExecuteDataQuery", ex.Message);
                return null;
            }
        }

        #endregion
    }
}
