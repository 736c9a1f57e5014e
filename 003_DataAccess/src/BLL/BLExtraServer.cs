/*
 * Adapts this project's BOExtraServer to the SQLDBAccess layer. The constructor copies the server,
 * database, user and password into a SQLDBAccess BODataServer and builds the SQLDBAccess
 * BLExtraServer of the same name, and every query method forwards to it. After each call objErr is
 * replaced with the inner object's error state. Exceptions are caught here and become false, 0.0,
 * 0 or null.
 */
using System;
using System.Data;
using SQLDBAccess.BLL;
using SQLDBAccess.BOL;
using CysaBex.BOL;
using CysaBex.BLL;
using BasicTools.BOL;
using DataAccess.BOL;

namespace DataAccess.BLL
{
    public class BLExtraServer
    {
        #region Objects

        /// <summary>
        /// This field is fully qualified because this class has the same name. It stays null if the
        /// constructor fails; each method's call through it then throws, is caught, and returns
        /// that method's failure value.
        /// </summary>
        private SQLDBAccess.BLL.BLExtraServer blExtraServer;
        public BOError objErr = new BOError();

        #endregion

        #region BLExtraServer - Constructor
        public BLExtraServer(BOExtraServer boExtra)
        {
            SQLDBAccess.BOL.BODataServer boDataServer = new SQLDBAccess.BOL.BODataServer();
            try
            {
                boDataServer.ServerName = boExtra.ServerName;
                boDataServer.DatabaseName = boExtra.DatabaseName;
                boDataServer.UserName = boExtra.UserName;
                boDataServer.Password = boExtra.Password;

                blExtraServer = new SQLDBAccess.BLL.BLExtraServer(boDataServer);
                // Takes on whatever error the inner constructor recorded, so a connection problem
                // is visible right after construction.
                objErr = blExtraServer.objErr;
            }
            catch (Exception ex)
            {
                this.objErr.SetError(-1, "BLExtraServer", ex.Message);
            }
        }
        #endregion

        public bool ExecuteNonQuery(string strQuery)
        {
            bool blnExecute = false;
            try
            {
                blnExecute = blExtraServer.ExecuteNonQuery(strQuery);
                objErr = blExtraServer.objErr;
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
                dblExecute = blExtraServer.ExecuteScalarQuery(strQuery);
                objErr = blExtraServer.objErr;
                return dblExecute;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ExecuteScalarQuery", ex.Message);
                return 0.0;
            }
        }

        /// <summary>
        /// Returns the inner layer's scalar result as a 64-bit integer. On an exception it returns
        /// 0, which callers can only tell from a real zero through objErr.
        /// </summary>
        public Int64 ExecuteNonScalarQuery(string strQuery)
        {
            Int64 intExecute = 0;
            try
            {
                intExecute = blExtraServer.ExecuteNonScalarQuery(strQuery);
                objErr = blExtraServer.objErr;
                return intExecute;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ExecuteNonQuery", ex.Message);
                return 0;
            }
        }

        public DataTable ExecuteDataQuery(string strQuery)
        {
            DataTable dtbOutput = new DataTable();
            try
            {
                dtbOutput = blExtraServer.ExecuteDataQuery(strQuery);
                objErr = blExtraServer.objErr;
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
