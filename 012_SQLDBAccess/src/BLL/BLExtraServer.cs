/*
 * Runs queries and connection checks against a second server described by a BODataServer, apart
 * from the static settings BLDataAccess uses. Each call builds a fresh DAExtraServer and hands it
 * the stored description. When the call does not throw, the instance takes over that object's
 * error holder as objErr. Only CheckConnection validates the server and database names first; the
 * query methods pass the description on as it is.
 */
using BasicTools.BOL;
using SQLDBAccess.BOL;
using SQLDBAccess.DAL;
using System;
using System.Data;

namespace SQLDBAccess.BLL
{
    public class BLExtraServer 
    {
        public BODataServer ExtraServer { get; set; }
        /// <summary>
        /// Per-instance error holder, replaced by the data-access object's holder after each call
        /// that does not throw, so read it right after the call of interest.
        /// </summary>
        public BOError objErr = new BOError();


        public BLExtraServer(BODataServer boExtra) 
        {
            try
            {
                ExtraServer = boExtra;
            }
            catch (Exception) 
            {
            }
        }

        /// <summary>
        /// Returns the query's table, or null with error -1 on an exception, so callers must test
        /// for null.
        /// </summary>
        public DataTable ExecuteDataQuery(string strQuery)
        {
            DataTable dtResult = new DataTable();
            DAExtraServer data = new DAExtraServer();
            try
            {
                data.ExtraServer = this.ExtraServer;
                dtResult = data.ExecuteDataQuery(strQuery);
                this.objErr = data.objErr;
                return dtResult;
            }
            catch (Exception err)
            {
                objErr.SetError(-1, "ExecuteDataQuery", err.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns the scalar as a double, or 0 on an exception; check objErr to tell a failure
        /// from a real zero.
        /// </summary>
        public double ExecuteScalarQuery(string strQuery)
        {
            double dblResult = 0;
            DAExtraServer data = new DAExtraServer();
            try
            {
                data.ExtraServer = this.ExtraServer;
                dblResult = data.ExecuteScalarQuery(strQuery);
                this.objErr = data.objErr;
                return dblResult;
            }
            catch (Exception err)
            {
                objErr.SetError(-1, "ExecuteDataQuery", err.Message);
                return 0;
            }
        }

        public long ExecuteNonScalarQuery(string strQuery)
        {
            long lngResult = 0;
            DAExtraServer data = new DAExtraServer();
            try
            {
                data.ExtraServer = this.ExtraServer;
                lngResult = data.ExecuteNonScalarQuery(strQuery);
                this.objErr = data.objErr;
                return lngResult;
            }
            catch (Exception err)
            {
                objErr.SetError(-1, "ExecuteNonQuery", err.Message);
                return 0;
            }
        }

        public bool ExecuteNonQuery(string strQuery)
        {
            bool blnResult = false;
            DAExtraServer data = new DAExtraServer();
            try
            {
                data.ExtraServer = this.ExtraServer;
                blnResult = data.ExecuteNonQuery(strQuery);
                this.objErr = data.objErr;
                return blnResult;
            }
            catch (Exception err)
            {
                objErr.SetError(-1, "ExecuteDataQuery", err.Message);
                return false;
            }
        }

        /// <summary>
        /// Validates first. When a name is missing it returns false with objErr set by
        /// ValidateConnection, and no data-access check is made.
        /// </summary>
        public bool CheckConnection()
        {
            bool blnResult = false;
            DAExtraServer data = new DAExtraServer();
            try
            {
                if (ValidateConnection())
                {
                    data.ExtraServer = this.ExtraServer;
                    blnResult = data.CheckConnection();
                    this.objErr = data.objErr;
                    return blnResult;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception err)
            {
                objErr.SetError(-1, "CheckConnection", err.Message);
                return false;
            }
        }

        /// <summary>
        /// Resets ErrorNumber, then requires non-empty server and database names, giving error 1 or
        /// 2. A null ExtraServer throws and ends in the catch, returning false.
        /// </summary>
        private bool ValidateConnection()
        {
            try
            {
                objErr.ErrorNumber = 0;
                if (string.IsNullOrEmpty(ExtraServer.ServerName))
                {
                    objErr.SetError(1, "ValidateConnection", "No server name specified.");
                    return false;
                }
                if (string.IsNullOrEmpty(ExtraServer.DatabaseName))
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
    }
}
