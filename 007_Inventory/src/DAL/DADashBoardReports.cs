/*
 * Totals sales and purchase invoice amounts per calendar month within the BOGlobal.DateYearStart
 * to DateYearStop period by building one SQL query and running it through BLDataAccess. Sales and
 * purchase totals come from separate grouped branches joined by UNION ALL, then merged into one
 * row per month.
 */
using System;
using System.Data;
using DataAccess.BLL;
using BasicTools.BOL;

namespace Inventory.DAL
{
    public class DADashBoardReports
    {
        #region Variable Initiations

        public BOError objErr = new BOError();

        #endregion Variable Initiations

        #region Method

        /// <summary>
        /// Rows come back ordered by month number 1 to 12, so a period that starts mid-year still
        /// lists January first.
        /// </summary>
        public DataTable ReportInvoiceSummary(int intTransType)
        {
            string strQuery = "";
            char chrSingleQuote = BLDataAccess.DateChar;

            DataTable objRetTable;
            DataTable objTable = new DataTable();
            try
            {
                strQuery = "SELECT TOP 12 TransactionDay, Sum(SumOfSalesAmount) AS SalesAmount, SUM(SumOfPurchaseAmount) AS PurchaseAmount ";
                strQuery += "FROM(";
                // Each branch fills its own amount and puts 0 in the other; the outer SUM then
                // merges them, so month 4 with sales of 5000 and purchases of 3000 gives one row:
                // 4, 5000, 3000.
                strQuery += "SELECT MONTH(TransactionDate) AS TransactionDay, SUM(TransactionAmount) AS SumOfSalesAmount, 0 AS SumOfPurchaseAmount ";
                strQuery += "FROM TransSalesHead ";
                strQuery += "WHERE (TransactionDate BETWEEN " + chrSingleQuote + BOGlobal.DateYearStart.ToString("dd/MMM/yyyy") + chrSingleQuote + " AND " + chrSingleQuote + BOGlobal.DateYearStop.ToString("dd/MMM/yyyy") + chrSingleQuote + ") ";
                // A LocationNumber of 0 skips this filter and totals every location.
                if (BOGlobal.LocationNumber != 0) { strQuery += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") "; }
                strQuery += "GROUP BY MONTH(TransactionDate) ";
                strQuery += "UNION ALL ";
                strQuery += "SELECT MONTH(TransactionDate) AS TransactionDay, 0 AS SumOfSalesAmount, SUM(TransactionAmount) AS SumOfPurchaseAmount ";
                strQuery += "FROM TransPurchaseHead ";
                strQuery += "WHERE (TransactionDate BETWEEN " + chrSingleQuote + BOGlobal.DateYearStart.ToString("dd/MMM/yyyy") + chrSingleQuote + " AND " + chrSingleQuote + BOGlobal.DateYearStop.ToString("dd/MMM/yyyy") + chrSingleQuote + ") ";
                if (BOGlobal.LocationNumber != 0) { strQuery += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") "; }
                strQuery += "GROUP BY MONTH(TransactionDate) ";
                strQuery += ") AS InvoiceSummary ";
                strQuery += "GROUP BY TransactionDay ";
                strQuery += "ORDER BY TransactionDay";

                objTable = BLDataAccess.ExecuteDataQuery(strQuery); objErr = BLDataAccess.objErr;
                objRetTable = objTable;
            }
            catch (Exception ex)
            {
                // On an exception the error is recorded in objErr and null is returned, so callers
                // must check for null.
                objErr.SetError(-1, "ReportInvoiceSummary", ex.Message);
                objRetTable = null;
            }
            return objRetTable;
        }

        #endregion Method
    }
}
