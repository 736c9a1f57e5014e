/*
 * Reads sales and sales-return amounts, and the most recent transaction of the current year, from
 * the local database through BLDataAccess. It reads the same figures from a second database
 * through a BLExtraServer connection. FindExtraServer must succeed first: it reads the row for
 * server number 2 from the local ConfigDataServer table and stores the connection in static fields
 * shared by every instance. Each Second method, ListSeriesDetails and SearchCompanyRemarks uses
 * that static connection; before a successful FindExtraServer they hit a null reference and fall
 * into their catch, returning 0, null or an empty string. The paired local and second methods
 * build identical SQL and differ only in the connection they run it on.
 */
using DataAccess.BLL;
using DataAccess.BOL;
using BasicTools.BOL;
using BasicTools.BLL;
using System.Data;
using System;

namespace Inventory.DAL
{
    /// <summary>
    /// Keeps no instance state; all connection state lives in the two static fields, so one
    /// FindExtraServer call affects every instance.
    /// </summary>
    public class DATransCounterServerWise
    {
        /// <summary>
        /// Connection settings for the second server, built from the ConfigDataServer row and used
        /// only to construct blExtServer.
        /// </summary>
        static BOExtraServer boSQLExtra;
        /// <summary>
        /// Shared query runner for the second server. It is null until FindExtraServer finds a row,
        /// and replaced on each later successful call.
        /// </summary>
        static BLExtraServer blExtServer;

        /// <summary>
        /// LocalServerSalesAmount
        /// </summary>
        /// <param name="intSeries"></param>
        /// <param name="intTransNumber"></param>
        /// <returns></returns>
        public double LocalServerSalesAmount(int intSeries, int intTransNumber)
        {
            string strQuery = "";
            int intYearNumber = 0;
            double dblOutput = 0;

            try
            {
                // The year is read at call time, so a change to BOGlobal.YearNumber affects the
                // next lookup without creating a new instance.
                intYearNumber = BOGlobal.YearNumber;

                // Looks up one sale by year, series and transaction number. Any exception yields
                // 0, so through the return value a failure looks the same as a zero amount.
                strQuery = "SELECT TransactionAmount ";
                strQuery += "FROM TransSalesHead ";
                strQuery += "WHERE (YearNumber = " + intYearNumber + ") ";
                strQuery += "AND (SeriesNumber = " + intSeries + ") ";
                strQuery += "AND (TransactionNumber = " + intTransNumber + ")";
                dblOutput = BLDataAccess.ExecuteScalarQuery(strQuery) ;

                return dblOutput;
            }
            catch (Exception) { return 0; }
        }

        /// <summary>
        /// SecondServerSalesAmount
        /// </summary>
        /// <param name="intSeries"></param>
        /// <param name="intTransNumber"></param>
        /// <returns></returns>
        public double SecondServerSalesAmount(int intSeries, int intTransNumber)
        {
            string strQuery = "";
            int intYearNumber = 0;
            double dblOutput = 0;

            try
            {
                intYearNumber = BOGlobal.YearNumber;

                strQuery = "SELECT TransactionAmount ";
                strQuery += "FROM TransSalesHead ";
                strQuery += "WHERE (YearNumber = " + intYearNumber + ") ";
                strQuery += "AND (SeriesNumber = " + intSeries + ") ";
                strQuery += "AND (TransactionNumber = " + intTransNumber + ")";
                // Same query as LocalServerSalesAmount, run on the second server. If
                // FindExtraServer has not succeeded, blExtServer is null, the call throws, and 0
                // is returned.
                dblOutput = blExtServer.ExecuteScalarQuery(strQuery);

                return dblOutput;
            }
            catch (Exception) { return 0; }
        }

        /// <summary>
        /// LocalServerReturnAmount
        /// </summary>
        /// <param name="intSeries"></param>
        /// <param name="intTransNumber"></param>
        /// <returns></returns>
        public double LocalServerReturnAmount(int intSeries, int intTransNumber)
        {
            string strQuery = "";
            int intYearNumber = 0;
            double dblOutput = 0;

            try
            {
                intYearNumber = BOGlobal.YearNumber;

                // Same lookup as LocalServerSalesAmount, but against the TransSalesReturnHead
                // table.
                strQuery = "SELECT TransactionAmount ";
                strQuery += "FROM TransSalesReturnHead ";
                strQuery += "WHERE (YearNumber = " + intYearNumber + ") ";
                strQuery += "AND (SeriesNumber = " + intSeries + ") ";
                strQuery += "AND (TransactionNumber = " + intTransNumber + ")";
                dblOutput = BLDataAccess.ExecuteScalarQuery(strQuery);

                return dblOutput;
            }
            catch (Exception) { return 0; }
        }

        /// <summary>
        /// SecondServerReturnAmount
        /// </summary>
        /// <param name="intSeries"></param>
        /// <param name="intTransNumber"></param>
        /// <returns></returns>
        public double SecondServerReturnAmount(int intSeries, int intTransNumber)
        {
            string strQuery = "";
            int intYearNumber = 0;
            double dblOutput = 0;

            try
            {
                intYearNumber = BOGlobal.YearNumber;

                strQuery = "SELECT TransactionAmount ";
                strQuery += "FROM TransSalesReturnHead ";
                strQuery += "WHERE (YearNumber = " + intYearNumber + ") ";
                strQuery += "AND (SeriesNumber = " + intSeries + ") ";
                strQuery += "AND (TransactionNumber = " + intTransNumber + ")";
                // Runs the return lookup on the second server and returns 0 when the static
                // connection is still null or the query fails.
                dblOutput = blExtServer.ExecuteScalarQuery(strQuery);

                return dblOutput;
            }
            catch (Exception) { return 0; }
        }

        /// <summary>
        /// FindExtraServer
        /// </summary>
        /// <returns></returns>
        public bool FindExtraServer()
        {
            string strQuery = "";
            bool blnExtraStatusExists = false;
            DataTable dt = new DataTable();

            try
            {
                // Only ServerName and DatabaseName are read from the row; DataUserName and
                // UserPassword are selected but not read.
                strQuery = "SELECT ServerNumber, ServerName, DatabaseName, DataUserName, UserPassword ";
                strQuery += "FROM ConfigDataServer ";
                strQuery += "WHERE (ServerNumber = 2)";

                dt = BLDataAccess.ExecuteDataQuery(strQuery);

                // With no row, nothing is replaced: the static fields keep whatever an earlier
                // successful call set, and false is returned.
                if (dt.Rows.Count != 0)
                {
                    boSQLExtra = new BOExtraServer();
                    // The login for the second server is copied from BODBInfo rather than taken
                    // from the configuration row.
                    boSQLExtra.UserName = BODBInfo.UserName;
                    boSQLExtra.Password = BODBInfo.Password;
                    boSQLExtra.ServerName = BLCommon.UnboxString(dt.Rows[0]["ServerName"], 250);
                    boSQLExtra.DatabaseName = BLCommon.UnboxString(dt.Rows[0]["DatabaseName"], 250);

                    // Storing the connection in the static field makes it visible to every
                    // instance and to every method that queries the second server.
                    blExtServer = new BLExtraServer(boSQLExtra);
                    blnExtraStatusExists = true;
                }

                return blnExtraStatusExists;
            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// ListSeriesDetails
        /// </summary>
        /// <param name="blnLocation"></param>
        /// <returns></returns>
        public DataTable ListSeriesDetails(bool blnLocation = false)
        {
            string strQuery;
            DataTable dtbOutput = new DataTable();

            try
            {
                // Lists active series (SeriesStatus 1) as NumberColumn and NameColumn pairs,
                // sorted by name.
                strQuery = "SELECT SeriesNumber AS NumberColumn, SeriesName AS NameColumn ";
                strQuery += "FROM MstrSeries ";
                strQuery += "WHERE (SeriesStatus = 1) ";

                //Show Series based on logged in Server and Location "General Settings".
                if (blnLocation)
                {
                    // The filter is added when either global value is nonzero, and then it
                    // restricts on both. For example, ServerNumber 2 with LocationNumber 0 adds
                    // ServerNumber = 2 AND LocationNumber = 0; with both zero, every active series
                    // is listed.
                    if (BOGlobal.LocationNumber != 0 || BOGlobal.ServerNumber != 0)
                    {
                        strQuery += "AND (ServerNumber = " + BOGlobal.ServerNumber + ") ";
                        strQuery += "AND (LocationNumber = " + BOGlobal.LocationNumber + ")";
                    }
                }

                strQuery += "ORDER BY SeriesName ";

                // Runs on the second server, not the local one, so it needs FindExtraServer first
                // and returns null otherwise.
                dtbOutput = blExtServer.ExecuteDataQuery(strQuery);
                return dtbOutput;
            }
            catch (Exception) { return null; }
        }

        /// <summary>
        /// SearchCompanyRemarks
        /// </summary>
        /// <returns></returns>
        public string SearchCompanyRemarks()
        {
            string strQuery = "";
            string strOutput = "";
            DataTable dt = new DataTable();

            try
            {
                // Reads the remarks of company number 1 from the second server. Returns an empty
                // string when that row is missing, when the connection is not set up, or when the
                // query fails.
                strQuery = "SELECT CompanyNumber, CompanyName, CompanyRemarks ";
                strQuery += "FROM ConfigCompany ";
                strQuery += "WHERE (CompanyNumber = 1) ";

                dt = blExtServer.ExecuteDataQuery(strQuery);

                if (dt.Rows.Count > 0)
                {
                    strOutput = BLCommon.UnboxString(dt.Rows[0]["CompanyRemarks"], 250);
                }

                return strOutput;
            }
            catch (Exception) { return ""; }
        }

        /// <summary>
        /// LocalServerSalesLatest
        /// </summary>
        /// <returns></returns>
        public TransTools.BOL.BOBasicTransaction LocalServerSalesLatest()
        {
            string strQuery = "";
            int intYearNumber = 0;
            long lngMaxTransHead = 0;
            DataTable dtTransaction = new DataTable();
            TransTools.BOL.BOBasicTransaction boOutput = new TransTools.BOL.BOBasicTransaction();

            try
            {
                intYearNumber = BOGlobal.YearNumber;

                // Takes the highest TransHeadNumber among the current year's sales as the latest
                // sale; the first step holds the result as a long.
                strQuery = "SELECT MAX(TransHeadNumber)AS TransHeadLatest ";
                strQuery += "FROM TransSalesHead ";
                strQuery += "WHERE (YearNumber = " + intYearNumber + ") ";
                lngMaxTransHead = BLDataAccess.ExecuteNonScalarQuery(strQuery);

                // The second query matches on TransHeadNumber alone, without the year, so that key
                // must identify a single header row.
                strQuery = "SELECT SeriesNumber, TransactionNumber, TransactionAmount ";
                strQuery += "FROM TransSalesHead ";
                strQuery += "WHERE (TransHeadNumber = " + lngMaxTransHead + ") ";

                dtTransaction = BLDataAccess.ExecuteDataQuery(strQuery);
                // If no row matches, boOutput keeps the defaults of a freshly constructed
                // BOBasicTransaction; only an exception makes the method return null.
                if (dtTransaction.Rows.Count > 0)
                {
                    boOutput.SeriesNumber = BLCommon.UnboxInteger(dtTransaction.Rows[0]["SeriesNumber"]);
                    boOutput.TransactionNumber = BLCommon.UnboxInteger(dtTransaction.Rows[0]["TransactionNumber"]);
                    boOutput.TransactionAmount = BLCommon.UnboxDouble(dtTransaction.Rows[0]["TransactionAmount"]);
                }

                return boOutput;
            }
            catch (Exception) { return null; }
        }

        /// <summary>
        /// SecondServerSalesLatest
        /// </summary>
        /// <returns></returns>
        public TransTools.BOL.BOBasicTransaction SecondServerSalesLatest()
        {
            string strQuery = "";
            int intYearNumber = 0;
            long lngMaxTransHead = 0;
            DataTable dtTransaction = new DataTable();
            TransTools.BOL.BOBasicTransaction boOutput = new TransTools.BOL.BOBasicTransaction();

            try
            {
                intYearNumber = BOGlobal.YearNumber;

                strQuery = "SELECT MAX(TransHeadNumber)AS TransHeadLatest ";
                strQuery += "FROM TransSalesHead ";
                strQuery += "WHERE (YearNumber = " + intYearNumber + ") ";
                // Same two-step lookup as LocalServerSalesLatest, with both queries run through
                // blExtServer, so the key and the row come from the second database.
                lngMaxTransHead = blExtServer.ExecuteNonScalarQuery(strQuery);

                strQuery = "SELECT SeriesNumber, TransactionNumber, TransactionAmount ";
                strQuery += "FROM TransSalesHead ";
                strQuery += "WHERE (TransHeadNumber = " + lngMaxTransHead + ") ";

                dtTransaction = blExtServer.ExecuteDataQuery(strQuery);
                if (dtTransaction.Rows.Count > 0)
                {
                    boOutput.SeriesNumber = BLCommon.UnboxInteger(dtTransaction.Rows[0]["SeriesNumber"]);
                    boOutput.TransactionNumber = BLCommon.UnboxInteger(dtTransaction.Rows[0]["TransactionNumber"]);
                    boOutput.TransactionAmount = BLCommon.UnboxDouble(dtTransaction.Rows[0]["TransactionAmount"]);
                }

                return boOutput;
            }
            catch (Exception) { return null; }
        }

        /// <summary>
        /// LocalServerReturnLatest
        /// </summary>
        /// <returns></returns>
        public TransTools.BOL.BOBasicTransaction LocalServerReturnLatest()
        {
            string strQuery = "";
            int intYearNumber = 0;
            long lngMaxTransHead = 0;
            DataTable dtTransaction = new DataTable();
            TransTools.BOL.BOBasicTransaction boOutput = new TransTools.BOL.BOBasicTransaction();

            try
            {
                intYearNumber = BOGlobal.YearNumber;

                // Same two-step lookup as LocalServerSalesLatest, applied to TransSalesReturnHead
                // to find the latest return of the year.
                strQuery = "SELECT MAX(TransHeadNumber)AS TransHeadLatest ";
                strQuery += "FROM TransSalesReturnHead ";
                strQuery += "WHERE (YearNumber = " + intYearNumber + ") ";
                lngMaxTransHead = BLDataAccess.ExecuteNonScalarQuery(strQuery);

                strQuery = "SELECT SeriesNumber, TransactionNumber, TransactionAmount ";
                strQuery += "FROM TransSalesReturnHead ";
                strQuery += "WHERE (TransHeadNumber = " + lngMaxTransHead + ") ";

                dtTransaction = BLDataAccess.ExecuteDataQuery(strQuery);
                if (dtTransaction.Rows.Count > 0)
                {
                    boOutput.SeriesNumber = BLCommon.UnboxInteger(dtTransaction.Rows[0]["SeriesNumber"]);
                    boOutput.TransactionNumber = BLCommon.UnboxInteger(dtTransaction.Rows[0]["TransactionNumber"]);
                    boOutput.TransactionAmount = BLCommon.UnboxDouble(dtTransaction.Rows[0]["TransactionAmount"]);
                }

                return boOutput;
            }
            catch (Exception) { return null; }
        }

        /// <summary>
        /// SecondServerReturnLatest
        /// </summary>
        /// <returns></returns>
        public TransTools.BOL.BOBasicTransaction SecondServerReturnLatest()
        {
            string strQuery = "";
            int intYearNumber = 0;
            long lngMaxTransHead = 0;
            DataTable dtTransaction = new DataTable();
            TransTools.BOL.BOBasicTransaction boOutput = new TransTools.BOL.BOBasicTransaction();

            try
            {
                intYearNumber = BOGlobal.YearNumber;

                strQuery = "SELECT MAX(TransHeadNumber)AS TransHeadLatest ";
                strQuery += "FROM TransSalesReturnHead ";
                strQuery += "WHERE (YearNumber = " + intYearNumber + ") ";
                // Finds the latest return on the second server. Both the maximum key and the row
                // come from that database, so a key from the local server is never mixed in.
                lngMaxTransHead = blExtServer.ExecuteNonScalarQuery(strQuery);

                strQuery = "SELECT SeriesNumber, TransactionNumber, TransactionAmount ";
                strQuery += "FROM TransSalesReturnHead ";
                strQuery += "WHERE (TransHeadNumber = " + lngMaxTransHead + ") ";

                dtTransaction = blExtServer.ExecuteDataQuery(strQuery);
                if (dtTransaction.Rows.Count > 0)
                {
                    boOutput.SeriesNumber = BLCommon.UnboxInteger(dtTransaction.Rows[0]["SeriesNumber"]);
                    boOutput.TransactionNumber = BLCommon.UnboxInteger(dtTransaction.Rows[0]["TransactionNumber"]);
                    boOutput.TransactionAmount = BLCommon.UnboxDouble(dtTransaction.Rows[0]["TransactionAmount"]);
                }

                return boOutput;
            }
            catch (Exception) { return null; }
        }
    }
}
