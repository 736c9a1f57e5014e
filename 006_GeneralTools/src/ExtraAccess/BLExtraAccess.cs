/*
 * Wraps each DAExtraAccess call and afterwards points objErr at DAExtraAccess.objErr, so callers
 * read the outcome of the last call here. The two scalar methods turn a null or DBNull result into
 * 0. A failed query also yields 0, so only objErr tells a failure apart from an empty result.
 */
using System;
using System.Data;
using BasicTools.BLL;
using BasicTools.BOL;
using ExtraAccess.DAL;

namespace ExtraAccess.BLL
{
    /// <summary>
    /// Business access to the extra SQL Server connection (BOExtraAccess): connection check and
    /// statements. objErr carries the outcome of the last call.
    /// </summary>
    public class BLExtraAccess
    {
        /// <summary>
        /// After every call this refers to the same object as DAExtraAccess.objErr, not a copy of
        /// it.
        /// </summary>
        public static BOError objErr = new BOError();

        public bool CheckConnection()
        {
            bool blnConnected = DAExtraAccess.CheckConnection();
            objErr = DAExtraAccess.objErr;
            return blnConnected;
        }

        public static bool ExecuteNonQuery(string strQuery)
        {
            bool blnResult = DAExtraAccess.ExecuteNonQuery(strQuery);
            objErr = DAExtraAccess.objErr;
            return blnResult;
        }

        public static long ExecuteNonScalarQuery(string strQuery)
        {
            object objValue = DAExtraAccess.ExecuteScalar(strQuery);
            objErr = DAExtraAccess.objErr;
            // No rows, a NULL first column or a failed query all come back as 0 here.
            if (objValue == null || objValue is DBNull) return 0;
            return BLCommon.UnboxLongInt(objValue);
        }

        public static double ExecuteScalarQuery(string strQuery)
        {
            object objValue = DAExtraAccess.ExecuteScalar(strQuery);
            objErr = DAExtraAccess.objErr;
            if (objValue == null || objValue is DBNull) return 0;
            return Convert.ToDouble(objValue);
        }

        public static DataTable ExecuteDataQuery(string strQuery)
        {
            DataTable dtResult = DAExtraAccess.ExecuteDataQuery(strQuery);
            objErr = DAExtraAccess.objErr;
            return dtResult;
        }
    }
}
