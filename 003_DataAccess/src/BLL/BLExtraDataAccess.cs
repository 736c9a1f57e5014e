/*
 * Runs queries against an extra data source described by a BOExtraServer. The constructor builds a
 * source string from the server and database names, stores it in the static
 * BODataAccess.DataFileName and creates a BLExtraAccess with it. The query methods then call
 * static members of BLExtraAccess and copy its objErr, turning any exception into false, 0.0 or
 * null.
 */
using System;
using System.Data;
using CysaBex.BLL;
using CysaBex.BOL;
using BasicTools.BOL;
using DataAccess.BOL;

namespace DataAccess.BLL
{
    public class BLExtraDataAccess
    {
        #region Objects

        private BLExtraAccess blExtraAccess;
        public BOError objErr = new BOError();

        #endregion

        #region BLExtraDataAccess - Constructor
        public BLExtraDataAccess(BOExtraServer boExtra)
        {
            string strSource = "";
            new BODataAccess();

            try
            {
                // The names are joined with no separator, so server SRV1 and database Sales give
                // SRV1Sales.
                strSource = boExtra.ServerName + boExtra.DatabaseName;
                // DataFileName is static, so a second instance replaces the source for every
                // instance.
                BODataAccess.DataFileName = strSource;
                blExtraAccess = new BLExtraAccess(strSource);
            }
            catch (Exception ex)
            {
                // A failure here is only recorded in objErr and the object is still created, so
                // callers must check objErr before querying.
                this.objErr.SetError(-1, "BLExtraAccess", ex.Message);
            }
        }
        #endregion

        public bool ExecuteNonQuery(string strQuery)
        {
            bool blnExecute = false;
            try
            {
                blnExecute = BLExtraAccess.ExecuteNonQuery(strQuery);
                objErr = BLExtraAccess.objErr;
                return blnExecute;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ExecuteNonQuery", ex.Message);
                return false;
            }
        }
        public double ExecuteScalarQuery(string strQuery)
        {
            double dblExecute = 0.0;
            try
            {
                dblExecute = BLExtraAccess.ExecuteScalarQuery(strQuery);
                objErr = BLExtraAccess.objErr;
                return dblExecute;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ExecuteScalarQuery", ex.Message);
                return 0.0;
            }
        }
        public DataTable ExecuteDataQuery(string strQuery)
        {
            DataTable dtbOutput = new DataTable();
            try
            {
                dtbOutput = BLExtraAccess.ExecuteDataQuery(strQuery);
                objErr = BLExtraAccess.objErr;
                return dtbOutput;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ExecuteDataQuery", ex.Message);
                return null;
            }
        }
    }
}
