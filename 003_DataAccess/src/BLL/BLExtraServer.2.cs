/*
 * Wraps SQLDBAccess.BLL.BLExtraServer so callers can run statements on a secondary SQL server
 * described by a DataAccess BOExtraServer. The constructor maps server, database, user and
 * password into a BODataServer and builds the inner object once. Each query method then delegates
 * to it and replaces this instance's objErr with the inner one, or records the exception and
 * returns false, 0 or null.
 */
#region "Using"

using System;
using System.Data;
using BasicTools.BOL;
using BasicTools.BLL;
using DataAccess.BOL;
#endregion

namespace DataAccess.BLL
{
    public class BLExtraServer
    {
        #region *** Declaration ***
        /// <summary>
        /// Held per instance, unlike the static objErr in BLDataAccess, so each wrapper reports
        /// only its own calls.
        /// </summary>
        public BOError objErr = new BasicTools.BOL.BOError();
        private SQLDBAccess.BLL.BLExtraServer blExtraServer;
        #endregion

        #region *** Constructor ***
        /// <summary>
        /// Description is not passed on. If anything here throws, for example on a null boExtra,
        /// blExtraServer stays null, and every later method throws into its own catch and returns
        /// its failure value.
        /// </summary>
        public BLExtraServer(DataAccess.BOL.BOExtraServer boExtra)
        {
            SQLDBAccess.BOL.BODataServer boData = new SQLDBAccess.BOL.BODataServer();
            try
            {
                boData.ServerName = boExtra.ServerName;
                boData.DatabaseName = boExtra.DatabaseName;
                boData.UserName = boExtra.UserName;
                boData.Password = boExtra.Password;
                blExtraServer = new SQLDBAccess.BLL.BLExtraServer(boData);
                objErr = blExtraServer.objErr;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BasicTools.BOL.BOConstants.eFoundationError, "BLExtraServer", ex.Message);
            }
        }//EO BLExtraServer
        #endregion

        #region *** Exec + Query ***
        public bool ExecuteNonQuery(string strQuery)
        {
            bool blnReturn = false;

            try
            {
                blnReturn = blExtraServer.ExecuteNonQuery(strQuery);
                objErr = blExtraServer.objErr;
                return blnReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BasicTools.BOL.BOConstants.eFoundationError, "ExecuteNonQuery", ex.Message);
                return false;
            }
        }//EO ExecuteNonQuery

        public double ExecuteScalarQuery(string strQuery)
        {
            double dblReturn = 0;

            try
            {
                dblReturn = blExtraServer.ExecuteScalarQuery(strQuery);
                objErr = blExtraServer.objErr;
                return dblReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BasicTools.BOL.BOConstants.eFoundationError, "ExecuteScalarQuery", ex.Message);
                return 0;
            }
        }//EO ExecuteScalarQuery

        public DataTable ExecuteDataQuery(string strQuery)
        {
            DataTable dtbl = new DataTable();

            try
            {
                dtbl = blExtraServer.ExecuteDataQuery(strQuery);
                objErr = blExtraServer.objErr;
                return dtbl;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)BasicTools.BOL.BOConstants.eFoundationError, "ExecuteDataQuery", ex.Message);
                return null;
            }
        }//EO ExecuteDataQuery
        #endregion
    }//EO Class BLExtraServer
}//EO Namespace DataAccess.BLL
