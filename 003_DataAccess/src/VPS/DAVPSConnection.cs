/*
 * Data layer for the VPS database, built on one static SqlConnection, SqlCommand and
 * SqlDataAdapter shared by the whole process. OpenVPSConnection must run first: it builds the
 * connection string, binds the shared command to the connection and opens it. The query methods
 * then only set the command text and execute. Every method catches its own exceptions, records
 * them in objErr and returns false, 0 or null.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BasicTools.BOL;
using BasicTools.BLL;

namespace DataAccess.VPS
{
    class DAVPSConnection
    {
        #region Objects

        /// <summary>
        /// The connection is static, so all callers share it, and a later OpenVPSConnection closes
        /// and reopens it for everyone.
        /// </summary>
        protected static SqlConnection cnVpsSqldb = new SqlConnection();
        private static SqlCommand cmdVpsSqldb = new SqlCommand();
        private static SqlDataAdapter daVpsSqldb = new SqlDataAdapter();
        public static BOError objErr = new BOError();

        #endregion

        public static bool OpenVPSConnection()
        {
            string strConn = "";
            try
            {
                strConn = "SERVER=" + SQLDBAccess.Properties.Settings.Default.CentralServer + ";";
                strConn = strConn + "Integrated Security=false;";
                strConn = strConn + "User ID=YOUR_USER_ID;Password=YOUR_PASSWORD;";
                strConn = strConn + "Database=MainDb;";

                // SqlConnection does not allow its ConnectionString to change while open, so an
                // open connection is closed first.
                if (cnVpsSqldb.State == ConnectionState.Open)
                {
                    cnVpsSqldb.Close();
                }

                cnVpsSqldb.ConnectionString = strConn;
                // Binding the command here lets the query methods run without touching the
                // connection themselves.
                cmdVpsSqldb.Connection = cnVpsSqldb;

                cnVpsSqldb.Open();

                return true;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "OpenVPSConnection", ex.Message);
                return false;
            }
        }

        public static bool ExecuteNonQuery(string strQuery)
        {
            try
            {
                // Clears any previous error number so that a success here is not reported as a
                // failure.
                objErr.ErrorNumber = 0;
                cmdVpsSqldb.CommandText = strQuery;
                cmdVpsSqldb.ExecuteNonQuery();

                return true;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ExecuteNonQuery", ex.Message);
                return false;
            }
        }

        public static Int64 ExecuteNonScalarQuery(string strQuery)
        {
            Int64 intExecute = 0;
            DataSet dstOutput = new DataSet();

            try
            {
                cmdVpsSqldb.CommandText = strQuery;

                object objAdded = new object();
                objAdded = cmdVpsSqldb.ExecuteScalar();
                // ExecuteScalar gives null when the query returns no rows and DBNull when the
                // first value is NULL, for example MAX over an empty table. Both cases become 0.
                if (objAdded is DBNull || objAdded == null)
                {
                    intExecute = 0;
                }
                else
                {
                    intExecute = BLCommon.UnboxLongInt(objAdded);
                }

                return intExecute;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ExecuteDataQuery", ex.Message);
                return 0;
            }
        }

        public static DataTable ExecuteDataQuery(string strQuery)
        {
            DataTable dtbOutput = new DataTable();
            try
            {
                objErr.ErrorNumber = 0;

                cmdVpsSqldb.CommandText = strQuery;
                daVpsSqldb.SelectCommand = cmdVpsSqldb;

                dtbOutput.Clear();
                daVpsSqldb.Fill(dtbOutput);

                objErr.ErrorNumber = 0;
                return dtbOutput;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ExecuteDataQuery", ex.Message);
                return null;
            }
        }

        public static long NextKeyNumber(string strTableName, string strKeyField)
        {
            string strQuery = "";
            long lngNextNumber = 0;

            try
            {
                // If the key column's maximum is 41 this returns 42. For an empty table MAX is
                // NULL, which is read as 0 and gives 1. ExecuteNonScalarQuery catches its own
                // errors and returns 0, so a failed query also gives 1 here, with the error in
                // objErr.
                strQuery = "SELECT Max(" + strKeyField + ") AS NextNumber FROM " + strTableName;
                lngNextNumber = ExecuteNonScalarQuery(strQuery);
                return lngNextNumber + 1;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "NextKeyNumber", ex.Message);
                return 0;
            }
        }
    }
}
