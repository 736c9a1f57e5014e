/*
 * Builds a SQL Server connection string from the static settings in BOExtraAccess and runs one
 * statement per call over it. Each call opens a fresh connection and disposes it before returning.
 * Every public method first clears objErr. On any exception it records the message in objErr and
 * returns a fallback instead of throwing: false, null, or the DataTable as filled so far. Callers
 * must therefore check objErr or the returned value rather than catch exceptions.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BasicTools.BOL;
using ExtraAccess.BOL;

namespace ExtraAccess.DAL
{
    /// <summary>
    /// Runs statements on the extra SQL Server connection named by BOExtraAccess. Each call opens
    /// and closes its own connection; failures are recorded in objErr.
    /// </summary>
    public class DAExtraAccess
    {
        public static BOError objErr = new BOError();

        /// <summary>
        /// A null server or database name becomes an empty string. An empty or null UserName
        /// selects Windows authentication; otherwise a SQL login is used, with a null password sent
        /// as empty. The connect timeout is 15 seconds.
        /// </summary>
        private static SqlConnection NewConnection()
        {
            SqlConnectionStringBuilder sqlBuilder = new SqlConnectionStringBuilder();
            sqlBuilder.DataSource = BOExtraAccess.ServerName ?? "";
            sqlBuilder.InitialCatalog = BOExtraAccess.DatabaseName ?? "";
            if (string.IsNullOrEmpty(BOExtraAccess.UserName))
            {
                sqlBuilder.IntegratedSecurity = true;
            }
            else
            {
                sqlBuilder.UserID = BOExtraAccess.UserName;
                sqlBuilder.Password = BOExtraAccess.Password ?? "";
            }
            sqlBuilder.ConnectTimeout = 15;
            return new SqlConnection(sqlBuilder.ConnectionString);
        }

        public static bool CheckConnection()
        {
            try
            {
                objErr.Clear();
                using (SqlConnection cnExtra = NewConnection())
                {
                    // Opening is the whole test; the using block closes the connection again at
                    // once.
                    cnExtra.Open();
                }
                return true;
            }
            catch (Exception ex)
            {
                objErr.SetError(4, "DAExtraAccess : CheckConnection", "Can not connect to server '" + BOExtraAccess.ServerName + "'.\n" + ex.Message);
                return false;
            }
        }

        public static bool ExecuteNonQuery(string strQuery)
        {
            try
            {
                objErr.Clear();
                using (SqlConnection cnExtra = NewConnection())
                using (SqlCommand cmdExtra = new SqlCommand(strQuery, cnExtra))
                {
                    cnExtra.Open();
                    cmdExtra.ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAExtraAccess : ExecuteNonQuery", "Execution failed - " + ex.Message);
                return false;
            }
        }

        public static object ExecuteScalar(string strQuery)
        {
            try
            {
                objErr.Clear();
                using (SqlConnection cnExtra = NewConnection())
                using (SqlCommand cmdExtra = new SqlCommand(strQuery, cnExtra))
                {
                    cnExtra.Open();
                    // Yields the first column of the first row; the using blocks still dispose the
                    // command and connection after the value is taken.
                    return cmdExtra.ExecuteScalar();
                }
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAExtraAccess : ExecuteScalar", "Execution failed - " + ex.Message);
                return null;
            }
        }

        public static DataTable ExecuteDataQuery(string strQuery)
        {
            // Created before the try so the catch can return it: on failure callers get an empty
            // or partly filled table, never null.
            DataTable dtResult = new DataTable();
            try
            {
                objErr.Clear();
                using (SqlConnection cnExtra = NewConnection())
                using (SqlDataAdapter daExtra = new SqlDataAdapter(strQuery, cnExtra))
                {
                    // Fill opens and closes a closed connection by itself, so no explicit Open is
                    // needed here.
                    daExtra.Fill(dtResult);
                }
                return dtResult;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAExtraAccess : ExecuteDataQuery", "Execution failed - " + ex.Message);
                return dtResult;
            }
        }
    }
}
