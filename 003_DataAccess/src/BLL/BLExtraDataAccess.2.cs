/*
 * Wraps the static query methods of CysaBex.BLL.BLExtraAccess: the constructor points that library
 * at one data file, then each Execute method runs its query and replaces objErr with the library's
 * static error, turning any exception into error -1.
 */
using System;
using System.Data;
using BasicTools.BOL;
using DataAccess.BOL;
namespace DataAccess.BLL
{
    public class BLExtraDataAccess
    {
        CysaBex.BLL.BLExtraAccess blExtraAccess;
        public BOError objErr = new BOError();
        public BLExtraDataAccess(BOExtraServer boExtra)
        {
            string strFileName = "";
            CysaBex.BOL.BODataAccess boDataLibrary = new CysaBex.BOL.BODataAccess();
            try
            {
                // The two parts are joined with no separator, so a ServerName of "C:\data\" and a
                // DatabaseName of "app.mdb" give "C:\data\app.mdb"; without the trailing backslash
                // the two names run together.
                strFileName = boExtra.ServerName + boExtra.DatabaseName;
                // This is a static value, so the last instance constructed replaces any file name
                // set earlier.
                CysaBex.BOL.BODataAccess.DataFileName = strFileName;
                blExtraAccess = new CysaBex.BLL.BLExtraAccess(strFileName);
            }
            catch (Exception ex)
            {
                // The object is still built after this failure, so check objErr before running
                // queries.
                objErr.SetError(-1, "BLExtraAccess", ex.Message);
            }
        }
        public bool ExecuteNonQuery(String strQuery)
        {
            bool blnReturn = false;
            try
            {
                blnReturn = CysaBex.BLL.BLExtraAccess.ExecuteNonQuery(strQuery);
                // This takes the library's error for this call, so objErr reflects only the latest
                // query.
                objErr = CysaBex.BLL.BLExtraAccess.objErr;
                return blnReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ExecuteNonQuery", ex.Message);
                return false;
            }
        }
        public double ExecuteScalarQuery(String strQuery)
        {
            double dblReturn = 0;
            try
            {
                dblReturn = CysaBex.BLL.BLExtraAccess.ExecuteScalarQuery(strQuery);
                objErr = CysaBex.BLL.BLExtraAccess.objErr;
                return dblReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ExecuteScalarQuery", ex.Message);
                // A failure returns 0, which looks the same as a real zero result, so check
                // objErr.
                return 0;
            }
        }
        public DataTable ExecuteDataQuery(String strQuery)
        {
            DataTable dtReturn = new DataTable();
            try
            {
                dtReturn = CysaBex.BLL.BLExtraAccess.ExecuteDataQuery(strQuery);
                objErr = CysaBex.BLL.BLExtraAccess.objErr;
                return dtReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ExecuteDataQuery", ex.Message);
                // Returns null rather than the empty table made above, so callers need a null
                // check.
                return null;
            }
        }
    }
}
