/*
 * Builds SQL text for transaction summary and register reports and returns the query results as
 * DataTables. Each public method assembles its SELECT by string concatenation and inserts the
 * report's start and stop dates between copies of the chrDate field. It runs the text through
 * BLDataAccess.ExecuteDataQuery and returns the table; any exception is recorded through
 * objErr.SetError and the method returns null. ShowMovementSummary and ShowInvoiceRegister get
 * their table names from AssignReportTables using the report type, and narrow rows by
 * BOGlobal.LocationNumber when it is non-zero. The weekly and monthly summaries name the six
 * transaction head tables directly and join their totals onto a fixed list of weekdays or months.
 */
using System;
using System.Data;

using BasicTools.BOL;
using BasicTools.BLL;
using DataAccess.BLL;
using Inventory.DAL;

namespace Inventory.DAL
{
    public partial class DAReportDataQuery
    {
        #region Report Queries

        /// <summary>
        /// Totals the money columns of one transaction head table per period and adds a
        /// SalesPerformance column holding each period's change in total against the row before it.
        /// ReportKeyNumber picks the period: 1 groups by day of the month, 2 by weekday, and any
        /// other value by calendar month. The period key is always returned as MonthNumber and its
        /// label as MonthName, whatever the grouping. Returns null if anything throws.
        /// </summary>
        public DataTable ShowMovementSummary(TransTools.BOL.BOReportBasic boRptBasic)
        {
            String strDataQuery = "";
            String strTransHeadTable = "";
            String strTransDetailsTable = "";
            String strTransServiceTable = "";
            DataTable dtReportData = new DataTable();
            try
            {
                // The head table name filled in here is the only one this query uses; the details
                // and service names are filled in but not read again.
                AssignReportTables(boRptBasic.ReportTypeNumber, ref strTransHeadTable, ref strTransDetailsTable, ref strTransServiceTable);
                // This branch chooses the SELECT columns, and the GROUP BY chosen further down
                // must use the same ReportKeyNumber test. If the two fall out of step, the
                // selected expressions are no longer grouped and the query fails.
                if (boRptBasic.ReportKeyNumber == 1)
                {
                    // For day grouping, the day number also serves as the label, so MonthName
                    // holds a number such as 14 rather than a name.
                    strDataQuery = "SELECT DAY(TransactionDate) AS MonthNumber, DAY(TransactionDate) AS MonthName, ";
                }
                else if (boRptBasic.ReportKeyNumber == 2)
                {
                    // DATEPART(DW) numbers weekdays according to the SQL Server session's
                    // DATEFIRST setting, so which day sorts first depends on that setting.
                    strDataQuery = "SELECT DATEPART(DW, TransactionDate) AS MonthNumber, DATENAME(DW, TransactionDate) AS MonthName, ";
                }
                else
                {
                    // Grouping by MONTH alone merges the same month from different years when the
                    // date range spans more than one year.
                    strDataQuery = "SELECT MONTH(TransactionDate) AS MonthNumber, DATENAME(month, TransactionDate) AS MonthName, ";
                }
                // Every summed column comes from the head table, so the totals are per transaction
                // header, not per item line.
                strDataQuery = strDataQuery + "SUM(InvoiceExpense) AS SumOfInvoiceExpense, SUM(OtherCharges) AS SumOfOtherCharges, ";
                strDataQuery = strDataQuery + "SUM(IncentiveAmount) AS SumOfIncentive, SUM(CommissionAmount) AS SumOfCommission, ";
                strDataQuery = strDataQuery + "SUM(SpecialDiscAmount) AS SumOfSpDiscAmount, SUM(DiscountAmount) AS SumOfDiscAmount, ";
                strDataQuery = strDataQuery + "SUM(RoundOffAmount) AS SumOfRoundOff, SUM(TransactionAmount) AS SumOfTransAmount, ";
                // SalesPerformance starts as a constant 0 placeholder so the result table has the
                // column; the loop after the query fills it in.
                strDataQuery = strDataQuery + "0 AS SalesPerformance ";
                strDataQuery = strDataQuery + "FROM " + strTransHeadTable + " ";
                // BETWEEN includes both ends of the range. ToString with "dd/MMM/yyyy" uses the
                // current culture's month abbreviations, so the text sent to the server follows
                // the client's culture.
                strDataQuery = strDataQuery + "WHERE (TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                // A LocationNumber of zero means no location restriction, so all locations are
                // summed together.
                if (BOGlobal.LocationNumber != 0)
                {
                    strDataQuery = strDataQuery + "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";
                }                
                // Must match the SELECT branch above. Weekday and month groups also include the
                // DATENAME expression so the name column is valid in the grouped SELECT.
                if (boRptBasic.ReportKeyNumber == 1)
                {
                    strDataQuery = strDataQuery + "GROUP BY DAY(TransactionDate) ";
                }
                else if (boRptBasic.ReportKeyNumber == 2)
                {
                    strDataQuery = strDataQuery + "GROUP BY DATEPART(DW, TransactionDate), DATENAME(DW, TransactionDate) ";
                }
                else
                {
                    strDataQuery = strDataQuery + "GROUP BY MONTH(TransactionDate), DATENAME(month, TransactionDate) ";
                }                
                // Sorting on the MonthNumber alias orders rows by period key, and the difference
                // loop below depends on that order.
                strDataQuery = strDataQuery + "ORDER BY MonthNumber ";
                // The table is returned with one row per period that has transactions; periods
                // with none produce no row at all.
                dtReportData = BLDataAccess.ExecuteDataQuery(strDataQuery);
                // Only a non-null result is post-processed. An empty or single-row table skips the
                // loop and is returned unchanged.
                if (dtReportData != null)
                {
                    // The loop starts at row 1, so the first row keeps the 0 placeholder because
                    // it has no earlier row to compare with.
                    for (int intCount = 1; intCount < dtReportData.Rows.Count; intCount++)
                    {
                        // Each row gets its own total minus the previous row's. For example,
                        // totals of 100, 150 and 120 give SalesPerformance values of 0, 50 and
                        // -30.
                        dtReportData.Rows[intCount]["SalesPerformance"] = BLCommon.UnboxDouble(dtReportData.Rows[intCount]["SumOfTransAmount"]) - BLCommon.UnboxDouble(dtReportData.Rows[(intCount - 1)]["SumOfTransAmount"]);
                    }
                }
                return dtReportData;
            }
            catch (Exception er)
            {
                // Logs the failure through objErr with a fixed label; the caller only sees a null
                // result and must check for it.
                objErr.SetError(-1, "ShowItemMovement", er.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns one row per weekday with the transaction amount totals for purchases, sales,
        /// sales returns, purchase returns, stock outward and stock inward in the date range. Each
        /// weekday row comes from a fixed list of seven days, and each transaction type's weekday
        /// totals are joined onto it. Unlike ShowMovementSummary, this query applies no
        /// LocationNumber condition. Returns null if anything throws.
        /// </summary>
        public DataTable ShowWeeklySummary(TransTools.BOL.BOReportBasic boRptBasic)
        {
            String strDataQuery = "";
            DataTable dtReportData = new DataTable();

            try
            {
                // The outer SELECT reads only from the derived tables below, so the six sums keep
                // the column names given inside their subqueries.
                strDataQuery = "SELECT MonthDetails.MonthNumber, MonthDetails.MonthName, SalesInvoice.SumOfSales, PurchaseInvoice.SumOfPurchase, ";
                strDataQuery = strDataQuery + "SalesReturnInvoice.SumOfSalesReturn, PurchReturnInvoice.SumOfPurchReturn, StockOutwardInvoice.SumOfStockOutward, StockInwardInvoice.SumOfStockInward ";
                strDataQuery = strDataQuery + "FROM(";
                // These seven unioned literal dates are consecutive days, so DATEPART and DATENAME
                // give one row for each weekday. The numbers and names follow the server's
                // DATEFIRST and language settings, just like the grouped subqueries, so the keys
                // still match.
                strDataQuery = strDataQuery + "SELECT DATEPART(DW, '01/Dec/2024') AS MonthNumber, DATENAME(DW, '01/Dec/2024') AS MonthName ";
                strDataQuery = strDataQuery + "UNION ALL ";
                strDataQuery = strDataQuery + "SELECT DATEPART(DW, '02/Dec/2024') AS MonthNumber, DATENAME(DW, '02/Dec/2024') AS MonthName ";
                strDataQuery = strDataQuery + "UNION ALL ";
                strDataQuery = strDataQuery + "SELECT DATEPART(DW, '03/Dec/2024') AS MonthNumber, DATENAME(DW, '03/Dec/2024') AS MonthName ";
                strDataQuery = strDataQuery + "UNION ALL ";
                strDataQuery = strDataQuery + "SELECT DATEPART(DW, '04/Dec/2024') AS MonthNumber, DATENAME(DW, '04/Dec/2024') AS MonthName ";
                strDataQuery = strDataQuery + "UNION ALL ";
                strDataQuery = strDataQuery + "SELECT DATEPART(DW, '05/Dec/2024') AS MonthNumber, DATENAME(DW, '05/Dec/2024') AS MonthName ";
                strDataQuery = strDataQuery + "UNION ALL ";
                strDataQuery = strDataQuery + "SELECT DATEPART(DW, '06/Dec/2024') AS MonthNumber, DATENAME(DW, '06/Dec/2024') AS MonthName ";
                strDataQuery = strDataQuery + "UNION ALL ";
                strDataQuery = strDataQuery + "SELECT DATEPART(DW, '07/Dec/2024') AS MonthNumber, DATENAME(DW, '07/Dec/2024') AS MonthName) AS MonthDetails ";
                // LEFT OUTER JOIN keeps all seven weekday rows. A transaction type with no rows on
                // a given weekday returns DBNull for that sum rather than 0.
                strDataQuery = strDataQuery + "LEFT OUTER JOIN (SELECT DATEPART(DW, TransactionDate) AS MonthNumber, SUM(TransactionAmount) AS SumOfPurchase ";
                strDataQuery = strDataQuery + "FROM TransPurchaseHead ";
                // Each of the six subqueries repeats the same date condition, so all six columns
                // cover the same range. Any change to the range logic has to be made in all six
                // places.
                strDataQuery = strDataQuery + "WHERE (TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                strDataQuery = strDataQuery + "GROUP BY DATEPART(DW, TransactionDate)) AS PurchaseInvoice ON MonthDetails.MonthNumber = PurchaseInvoice.MonthNumber ";
                strDataQuery = strDataQuery + "LEFT OUTER JOIN(SELECT DATEPART(DW, TransactionDate) AS MonthNumber, SUM(TransactionAmount) AS SumOfSales ";
                strDataQuery = strDataQuery + "FROM TransSalesHead ";
                strDataQuery = strDataQuery + "WHERE (TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                strDataQuery = strDataQuery + "GROUP BY DATEPART(DW, TransactionDate)) AS SalesInvoice ON MonthDetails.MonthNumber = SalesInvoice.MonthNumber ";
                strDataQuery = strDataQuery + "LEFT OUTER JOIN (SELECT DATEPART(DW, TransactionDate) AS MonthNumber, SUM(TransactionAmount) AS SumOfSalesReturn ";
                strDataQuery = strDataQuery + "FROM TransSalesReturnHead ";
                strDataQuery = strDataQuery + "WHERE (TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                strDataQuery = strDataQuery + "GROUP BY DATEPART(DW, TransactionDate)) AS SalesReturnInvoice ON MonthDetails.MonthNumber = SalesReturnInvoice.MonthNumber ";
                strDataQuery = strDataQuery + "LEFT OUTER JOIN (SELECT DATEPART(DW, TransactionDate) AS MonthNumber, SUM(TransactionAmount) AS SumOfPurchReturn ";
                strDataQuery = strDataQuery + "FROM TransPurchReturnHead ";
                strDataQuery = strDataQuery + "WHERE (TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                strDataQuery = strDataQuery + "GROUP BY DATEPART(DW, TransactionDate)) AS PurchReturnInvoice ON MonthDetails.MonthNumber = PurchReturnInvoice.MonthNumber ";
                strDataQuery = strDataQuery + "LEFT OUTER JOIN (SELECT DATEPART(DW, TransactionDate) AS MonthNumber, SUM(TransactionAmount) AS SumOfStockOutward ";
                strDataQuery = strDataQuery + "FROM TransStockOutwardHead ";
                strDataQuery = strDataQuery + "WHERE (TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                strDataQuery = strDataQuery + "GROUP BY DATEPART(DW, TransactionDate)) AS StockOutwardInvoice ON MonthDetails.MonthNumber = StockOutwardInvoice.MonthNumber ";
                strDataQuery = strDataQuery + "LEFT OUTER JOIN (SELECT DATEPART(DW, TransactionDate) AS MonthNumber, SUM(TransactionAmount) AS SumOfStockInward ";
                strDataQuery = strDataQuery + "FROM TransStockInwardHead ";
                strDataQuery = strDataQuery + "WHERE (TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                strDataQuery = strDataQuery + "GROUP BY DATEPART(DW, TransactionDate)) AS StockInwardInvoice ON MonthDetails.MonthNumber = StockInwardInvoice.MonthNumber ";
                // Rows come back in weekday number order as DATEPART numbers them on the server.
                strDataQuery = strDataQuery + "ORDER BY MonthDetails.MonthNumber";
                // The result always has seven rows when the query succeeds, even when no
                // transactions fall in the range.
                dtReportData = BLDataAccess.ExecuteDataQuery(strDataQuery);
                return dtReportData;
            }
            catch (Exception erro)
            {
                // Any exception is logged and turned into a null return.
                objErr.SetError(-1, "ShowWeeklySummary", erro.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns one row per calendar month with the transaction amount totals for the same six
        /// transaction head tables as the weekly summary. It uses a fixed twelve-row month list as
        /// the base and left-joins each table's monthly totals onto it. It applies no
        /// LocationNumber condition. Returns null if anything throws.
        /// </summary>
        public DataTable ShowMonthlySummary(TransTools.BOL.BOReportBasic boRptBasic)
        {
            String strDataQuery = "";
            DataTable dtReportData = new DataTable();

            try
            {
                strDataQuery = "SELECT MonthDetails.MonthNumber, MonthDetails.MonthName, SalesInvoice.SumOfSales, PurchaseInvoice.SumOfPurchase, ";
                strDataQuery = strDataQuery + "SalesReturnInvoice.SumOfSalesReturn, PurchReturnInvoice.SumOfPurchReturn, StockOutwardInvoice.SumOfStockOutward, StockInwardInvoice.SumOfStockInward ";
                strDataQuery = strDataQuery + "FROM (";
                // The twelve unioned literal dates are only used for their month number and month
                // name. DATENAME returns the name in the server session's language.
                strDataQuery = strDataQuery + "SELECT MONTH('01/Jan/2000') AS MonthNumber, DATENAME(MONTH, '01/Jan/2000') AS MonthName ";
                strDataQuery = strDataQuery + "UNION ALL ";
                strDataQuery = strDataQuery + "SELECT MONTH('01/Feb/2000') AS MonthNumber, DATENAME(MONTH, '01/Feb/2000') AS MonthName ";
                strDataQuery = strDataQuery + "UNION ALL ";
                strDataQuery = strDataQuery + "SELECT MONTH('01/Mar/2000') AS MonthNumber, DATENAME(MONTH, '01/Mar/2000') AS MonthName ";
                strDataQuery = strDataQuery + "UNION ALL ";
                strDataQuery = strDataQuery + "SELECT MONTH('01/Apr/2000') AS MonthNumber, DATENAME(MONTH, '01/Apr/2000') AS MonthName ";
                strDataQuery = strDataQuery + "UNION ALL ";
                strDataQuery = strDataQuery + "SELECT MONTH('01/May/2000') AS MonthNumber, DATENAME(MONTH, '01/May/2000') AS MonthName ";
                strDataQuery = strDataQuery + "UNION ALL ";
                strDataQuery = strDataQuery + "SELECT MONTH('01/Jun/2000') AS MonthNumber, DATENAME(MONTH, '01/Jun/2000') AS MonthName ";
                strDataQuery = strDataQuery + "UNION ALL ";
                strDataQuery = strDataQuery + "SELECT MONTH('01/Jul/2000') AS MonthNumber, DATENAME(MONTH, '01/Jul/2000') AS MonthName ";
                strDataQuery = strDataQuery + "UNION ALL ";
                strDataQuery = strDataQuery + "SELECT MONTH('01/Aug/2000') AS MonthNumber, DATENAME(MONTH, '01/Aug/2000') AS MonthName ";
                strDataQuery = strDataQuery + "UNION ALL ";
                strDataQuery = strDataQuery + "SELECT MONTH('01/Sep/2000') AS MonthNumber, DATENAME(MONTH, '01/Sep/2000') AS MonthName ";
                strDataQuery = strDataQuery + "UNION ALL ";
                strDataQuery = strDataQuery + "SELECT MONTH('01/Oct/2000') AS MonthNumber, DATENAME(MONTH, '01/Oct/2000') AS MonthName ";
                strDataQuery = strDataQuery + "UNION ALL ";
                strDataQuery = strDataQuery + "SELECT MONTH('01/Nov/2000') AS MonthNumber, DATENAME(MONTH, '01/Nov/2000') AS MonthName ";
                strDataQuery = strDataQuery + "UNION ALL ";
                strDataQuery = strDataQuery + "SELECT MONTH('01/Dec/2000') AS MonthNumber, DATENAME(MONTH, '01/Dec/2000') AS MonthName ";
                strDataQuery = strDataQuery + ") AS MonthDetails ";
                // Each subquery groups only by MONTH, so a range that crosses a year boundary
                // adds, for example, both Januaries into the single January row.
                strDataQuery = strDataQuery + "LEFT OUTER JOIN(SELECT MONTH(TransactionDate) AS MonthNumber, SUM(TransactionAmount) AS SumOfPurchase ";
                strDataQuery = strDataQuery + "FROM TransPurchaseHead ";
                strDataQuery = strDataQuery + "WHERE (TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                strDataQuery = strDataQuery + "GROUP BY MONTH(TransactionDate)) AS PurchaseInvoice ON MonthDetails.MonthNumber = PurchaseInvoice.MonthNumber ";
                strDataQuery = strDataQuery + "LEFT OUTER JOIN (SELECT MONTH(TransactionDate) AS MonthNumber, SUM(TransactionAmount) AS SumOfSales ";
                strDataQuery = strDataQuery + "FROM TransSalesHead ";
                strDataQuery = strDataQuery + "WHERE (TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                strDataQuery = strDataQuery + "GROUP BY MONTH(TransactionDate)) AS SalesInvoice ON MonthDetails.MonthNumber = SalesInvoice.MonthNumber ";
                strDataQuery = strDataQuery + "LEFT OUTER JOIN (SELECT MONTH(TransactionDate) AS MonthNumber, SUM(TransactionAmount) AS SumOfSalesReturn ";
                strDataQuery = strDataQuery + "FROM TransSalesReturnHead ";
                strDataQuery = strDataQuery + "WHERE (TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                strDataQuery = strDataQuery + "GROUP BY MONTH(TransactionDate)) AS SalesReturnInvoice ON MonthDetails.MonthNumber = SalesReturnInvoice.MonthNumber ";
                strDataQuery = strDataQuery + "LEFT OUTER JOIN (SELECT MONTH(TransactionDate) AS MonthNumber, SUM(TransactionAmount) AS SumOfPurchReturn ";
                strDataQuery = strDataQuery + "FROM TransPurchReturnHead ";
                strDataQuery = strDataQuery + "WHERE (TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                strDataQuery = strDataQuery + "GROUP BY MONTH(TransactionDate)) AS PurchReturnInvoice ON MonthDetails.MonthNumber = PurchReturnInvoice.MonthNumber ";
                strDataQuery = strDataQuery + "LEFT OUTER JOIN (SELECT MONTH(TransactionDate) AS MonthNumber, SUM(TransactionAmount) AS SumOfStockOutward ";
                strDataQuery = strDataQuery + "FROM TransStockOutwardHead ";
                strDataQuery = strDataQuery + "WHERE (TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                strDataQuery = strDataQuery + "GROUP BY MONTH(TransactionDate)) AS StockOutwardInvoice ON MonthDetails.MonthNumber = StockOutwardInvoice.MonthNumber ";
                strDataQuery = strDataQuery + "LEFT OUTER JOIN (SELECT MONTH(TransactionDate) AS MonthNumber, SUM(TransactionAmount) AS SumOfStockInward ";
                strDataQuery = strDataQuery + "FROM TransStockInwardHead ";
                strDataQuery = strDataQuery + "WHERE (TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                strDataQuery = strDataQuery + "GROUP BY MONTH(TransactionDate)) AS StockInwardInvoice ON MonthDetails.MonthNumber = StockInwardInvoice.MonthNumber ";
                // Ordered January to December by month number, not by the order of the date range.
                // A range starting mid-year still lists January first.
                strDataQuery = strDataQuery + "ORDER BY MonthDetails.MonthNumber ";
                // The result has twelve rows when the query succeeds; months with no transactions
                // of a type hold DBNull in that column.
                dtReportData = BLDataAccess.ExecuteDataQuery(strDataQuery);
                return dtReportData;
            }
            catch (Exception erro)
            {
                // Any exception is logged and turned into a null return.
                objErr.SetError(-1, "ShowMonthlySummary", erro.Message);
                return null;
            }
        }

        /// <summary>
        /// Lists item-level invoice lines for one transaction type, with series code, ledger and
        /// item names, within the date range. The rows can be narrowed by location, ledger, item
        /// and the optional report filter, and are sorted by date, series and transaction number.
        /// Returns null if anything throws.
        /// </summary>
        public DataTable ShowInvoiceRegister(TransTools.BOL.BOReportGeneral boRptBasic)
        {
            String strDataQuery = "";
            String strFilterQuery = "";

            String strTransHeadTable = "";
            String strTransDetailsTable = "";
            String strTransServiceTable = "";

            DataTable dtReportData = new DataTable();
            bool blnFilterReport = false;
            try
            {
                // Filtering is on only when a filter object is present and its FilterEnabled is
                // set. This check guards every later use of boReportFilter against null.
                if (boRptBasic.boReportFilter != null)
                {
                    blnFilterReport = boRptBasic.boReportFilter.FilterEnabled;
                }
                // The head and details table names come from the report type, and the rest of the
                // query is built around them.
                AssignReportTables(boRptBasic.ReportTypeNumber, ref strTransHeadTable, ref strTransDetailsTable, ref strTransServiceTable);
                // Columns are qualified with the resolved table names because the head and details
                // tables share column names such as TransHeadNumber.
                strDataQuery = "SELECT " + strTransHeadTable + ".TransHeadNumber, " + strTransHeadTable + ".TransactionNumber, " + strTransDetailsTable + ".TransSerialNumber, MstrSeries.SeriesCode, " + strTransHeadTable + ".TransactionDate, " ;
                strDataQuery = strDataQuery + strTransHeadTable + ".LedgerNumber, MstrLedger.LedgerName, " + strTransHeadTable + ".CustomerName, " + strTransHeadTable + ".CustomerAddress, " + strTransDetailsTable + ".ItemNumber, MstrItems.ItemName, " ;
                strDataQuery = strDataQuery + strTransDetailsTable + ".ItemQuantity, " + strTransDetailsTable + ".MaxRetailPrice, " + strTransDetailsTable + ".ItemUnitPrice, " + strTransDetailsTable + ".GrossAmount, " + strTransDetailsTable + ".DiscQuantity, " + strTransDetailsTable + ".ItemDiscAmount, " + strTransDetailsTable + ".ItemNetAmount, " ;
                strDataQuery = strDataQuery + strTransDetailsTable + ".SalesTaxAmount, " + strTransDetailsTable + ".ItemKFCAmount, " + strTransDetailsTable + ".ItemTotalAmount, " + strTransDetailsTable + ".ItemRemarks ";

                // The inner join keeps only headers that have detail lines, giving one result row
                // per item line. The nested parentheses make each following left join apply to the
                // joined result so far.
                strDataQuery = strDataQuery + "FROM ((((" + strTransHeadTable + " INNER JOIN " + strTransDetailsTable + " ON " + strTransHeadTable + ".TransHeadNumber = " + strTransDetailsTable + ".TransHeadNumber) " ;
                // Left joins keep a line even when its ledger, item or series has no master row;
                // the joined name columns then come back as DBNull.
                strDataQuery = strDataQuery + "LEFT OUTER JOIN MstrLedger ON " + strTransHeadTable + ".LedgerNumber = MstrLedger.LedgerNumber) " ;
                strDataQuery = strDataQuery + "LEFT OUTER JOIN MstrItems ON " + strTransDetailsTable + ".ItemNumber = MstrItems.ItemNumber) " ;
                strDataQuery = strDataQuery + "LEFT OUTER JOIN MstrSeries ON " + strTransHeadTable + ".SeriesNumber = MstrSeries.SeriesNumber) ";
                // Extra joins are added only when filtering is on. MstrLedgerDetails is joined
                // only when an area code is also set, so queries without those filters avoid the
                // extra joins.
                if (blnFilterReport)
                {
                    strDataQuery = strDataQuery + "LEFT OUTER JOIN MstrItemDetails ON MstrItems.ItemNumber = MstrItemDetails.ItemNumber ";
                    // This reads boReportFilter without a null check, which is covered by
                    // blnFilterReport being true only when the filter object exists.
                    if (boRptBasic.boReportFilter.TRN_AreaCodeNumber != 0)
                    {
                        strDataQuery = strDataQuery + "LEFT OUTER JOIN MstrLedgerDetails ON " + strTransHeadTable + ".LedgerNumber = MstrLedgerDetails.LedgerNumber ";
                    }
                }
                // The date condition is always present and opens the WHERE clause, so every later
                // condition is added as an AND.
                strDataQuery = strDataQuery + "WHERE (" + strTransHeadTable + ".TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                if (BOGlobal.LocationNumber != 0)
                {
                    strDataQuery = strDataQuery + "AND (" + strTransHeadTable + ".LocationNumber = " + BOGlobal.LocationNumber + ") ";
                }
                // A non-zero GroupTypeNumber restricts the report to that ledger number; zero
                // means all ledgers.
                if (boRptBasic.GroupTypeNumber != 0)
                {
                    strDataQuery = strDataQuery + "AND (" + strTransHeadTable + ".LedgerNumber = " + boRptBasic.GroupTypeNumber + ") ";
                }
                // A non-zero GroupKeyNumber restricts the report to that item number on the detail
                // lines; zero means all items.
                if (boRptBasic.GroupKeyNumber != 0)
                {
                    strDataQuery = strDataQuery + "AND (" + strTransDetailsTable + ".ItemNumber = " + boRptBasic.GroupKeyNumber + ") ";
                }
                // The invoice-level and item-level filter text is placed straight after the WHERE
                // conditions and before ORDER BY, in that order.
                if (blnFilterReport)
                {
                    strFilterQuery = ReportFilterQueryInvoice(boRptBasic.boReportFilter, strTransHeadTable);
                    strFilterQuery = strFilterQuery + ReportFilterQueryItem(boRptBasic.boReportFilter, strTransDetailsTable);
                    strDataQuery = strDataQuery + strFilterQuery;
                }
                // Sorting by SeriesCode between date and number keeps transactions from different
                // series on the same date apart.
                strDataQuery = strDataQuery + "ORDER BY " + strTransHeadTable + ".TransactionDate, MstrSeries.SeriesCode, " + strTransHeadTable + ".TransactionNumber ";
                dtReportData = BLDataAccess.ExecuteDataQuery(strDataQuery);
                return dtReportData;
            }
            catch (Exception er)
            {
                // Any exception is logged and turned into a null return.
                objErr.SetError(-1, "ShowInvoiceRegister", er.Message);
                return null;
            }
        }
        #endregion
    }
}
