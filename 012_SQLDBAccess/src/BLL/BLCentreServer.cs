/*
 * Forwards connection and query calls to the static DACentreServer layer. After each call that
 * completes, it replaces its own static objErr with DACentreServer.objErr, so callers read a
 * single error object. Exceptions are caught here: the connection methods return false, and the
 * query methods record code -1 in objErr and return null, 0 or false.
 */
using System;
using System.Data.OleDb;
using System.Data;
using SQLDBAccess.DAL;
using BasicTools.BOL;

namespace SQLDBAccess.BLL
{
    public class BLCentreServer 
    {
        /// <summary>
        /// Holds the last error copied from the data layer. It is overwritten after every call that
        /// completes, so read it before making the next call.
        /// </summary>
        public static BOError objErr = new BOError();

        public static bool OpenConnection()
        {
            bool OK = false;

            try
            {
                 OK = DACentreServer.OpenConnection();

                objErr = DACentreServer.objErr;

                return OK;
            }
            catch (Exception ex)
            {    
                // Unlike the query methods, no error is recorded here, so objErr keeps whatever it
                // held before the call.
                return false;
            }
        }

        public static bool CloseConnection()
        {
            bool OK = false;

            try
            {
                  OK = DACentreServer.CloseConnection();

                 objErr = DACentreServer.objErr;

                return OK;
            }
            catch (Exception ex)
            {            
                return false;
            }
        }

        public static DataTable ExecuteDataQuery(string strQuery)
        {
            DataTable dtbl = new DataTable();
            
            try
            {
                dtbl = DACentreServer.ExecuteDataQuery(strQuery);

                objErr = DACentreServer.objErr;

                return dtbl;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ExecuteDataQuery", ex.Message);
                return null;
            }
        }

        public static double ExecuteScalarQuery(string strQuery)
        {
            double dblVal = 0;

            try
            {
                dblVal =  DACentreServer.ExecuteScalarQuery(strQuery);


                objErr = DACentreServer.objErr;

                return dblVal;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ExecuteDataQuery", ex.Message);
                // A failed call also returns 0, so a caller cannot tell it from a real zero result
                // without checking objErr.
                return 0;
            }
        }

        public static bool ExecuteNonQuery(string strQuery)
        {
            bool OK = false;

            try
            {
                 OK = DACentreServer.ExecuteNonQuery(strQuery);


                objErr = DACentreServer.objErr;

                return OK;

            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ExecuteDataQuery", ex.Message);

                return false;
            }
        }
    }
}
