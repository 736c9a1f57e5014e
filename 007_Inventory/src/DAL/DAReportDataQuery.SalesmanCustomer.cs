/*
 * Builds and runs the sales reports for item groups, customers and salesmen, each as a SQL text
 * string that is returned as a DataTable. Every method first calls AssignReportTables with the
 * report type number, which fills in the head, detail and extended table names by ref. These names
 * are then built into the query, so that call must come before any string building. The methods
 * share a date-range filter from ReportStartDate and ReportStopDate, formatted as dd/MMM/yyyy and
 * wrapped in chrDate. Most of them also add a location filter when BOGlobal.LocationNumber is
 * nonzero, and ReportKeyNumber chooses the layout. On any exception the error goes to objErr and
 * null is returned, so callers must tell a null result (failure) apart from an empty table (no
 * rows).
 */
using System;
using System.Data;
using DataAccess.BLL;

using BasicTools.BOL;
using TransTools.BOL;

namespace Inventory.DAL
{
    public partial class DAReportDataQuery
    {
        /// <summary>
        /// Sums detail lines per item group within the date range, optionally limited to one
        /// location, with one output row per ItemGroupNumber. AvgOfNetUnitPrice is a plain average
        /// of line unit prices that ignores quantity. For example, a line of 1 at 10 and a line of
        /// 3 at 20 give 15, not the quantity-weighted 17.5.
        /// </summary>
        public DataTable ShowReportItemGroupWise(BOReportBasic boRptBasic)
        {
            string strSQL = "";
            string strTransHeadTable = "";
            string strTransDetailsTable = "";
            string strTransExtendedTable = "";
            DataTable dt = new DataTable();
            try
            {
                // The three table names start empty and come back filled for this report type.
                // Every later string uses strTransHeadTable and strTransDetailsTable, so this call
                // must stay first.
                AssignReportTables(boRptBasic.ReportTypeNumber, ref strTransHeadTable, ref strTransDetailsTable, ref strTransExtendedTable);
                // MasterKeyName and MasterKeyNumber are aliases that recur in the customer and
                // salesman queries below, so the key columns have one name across these report
                // tables.
                strSQL = "SELECT MstrItemGroups.ItemGroupName AS MasterKeyName, MstrItems.ItemGroupNumber AS MasterKeyNumber, AVG(" + strTransDetailsTable + ".ItemUnitPrice) AS AvgOfNetUnitPrice, SUM(" + strTransDetailsTable + ".ItemQuantity) AS SumOfItemQuantity, SUM(" + strTransDetailsTable + ".ItemDiscAmount) AS SumOfItemDiscAmount, SUM(" + strTransDetailsTable + ".SalesTaxAmount) AS SumOfSalesTaxAmount, SUM(" + strTransDetailsTable + ".ItemCessAmount) AS SumOfItemCessAmount, SUM(" + strTransDetailsTable + ".ItemKFCAmount) AS SumOfKFCAmount, SUM(" + strTransDetailsTable + ".ItemTotalAmount) AS SumOfItemTotalAmount ";
                // The three opening parentheses are closed one each by the detail join and the
                // item join here, and the last by the group join that follows. Keep the counts
                // balanced when adding joins.
                strSQL += "FROM (((" + strTransHeadTable + " INNER JOIN " + strTransDetailsTable + " ON " + strTransHeadTable + ".TransHeadNumber = " + strTransDetailsTable + ".TransHeadNumber) INNER JOIN MstrItems ON " + strTransDetailsTable + ".ItemNumber = MstrItems.ItemNumber) ";
                // A left join keeps items whose ItemGroupNumber has no MstrItemGroups row. Those
                // rows still group by number but carry a null ItemGroupName.
                strSQL += "LEFT OUTER JOIN MstrItemGroups ON MstrItems.ItemGroupNumber = MstrItemGroups.ItemGroupNumber) ";
                // BETWEEN includes both the start and the stop date. ToString with MMM uses the
                // current culture's abbreviated month name, so the text sent to the server depends
                // on that culture.
                strSQL += "WHERE (" + strTransHeadTable + ".TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                // A LocationNumber of zero means no location condition, so all locations are
                // reported. Any other value keeps only head rows at that location.
                if (BOGlobal.LocationNumber != 0)
                {
                    strSQL += "AND (" + strTransHeadTable + ".LocationNumber = " + BOGlobal.LocationNumber + ") ";
                }
                // ItemGroupName is selected without an aggregate, so it must appear in GROUP BY
                // alongside the number.
                strSQL += "GROUP BY MstrItems.ItemGroupNumber, MstrItemGroups.ItemGroupName ";
                strSQL += "ORDER BY MstrItemGroups.ItemGroupName";

                dt = BLDataAccess.ExecuteDataQuery(strSQL);
                return dt;
            }
            catch (Exception ex)
            {
                // The error is recorded with code -1 and the method name, and the message is
                // passed through. The method then returns null instead of a partial table.
                objErr.SetError(-1, "ShowReportItemGroupWise", ex.Message);
                return null;
            }
            finally
            {
            }
        }
        /// <summary>
        /// Chooses one of three layouts by ReportKeyNumber: 3 gives a month-by-month pivot per
        /// ledger, 2 gives a weekday pivot per ledger, and any other value gives item-line totals
        /// per ledger. The two pivot layouts read head rows only, so each transaction's
        /// TransactionAmount is counted once. They add no location condition and no ORDER BY.
        /// </summary>
        public DataTable ShowReportCustomerSummary(BOReportBasic boRptBasic)
        {
            string strSQL = "";
            string strTransHeadTable = "";
            string strTransDetailsTable = "";
            string strTransExtendedTable = "";
            DataTable dt = new DataTable();
            try
            {
                AssignReportTables(boRptBasic.ReportTypeNumber, ref strTransHeadTable, ref strTransDetailsTable, ref strTransExtendedTable);
                if (boRptBasic.ReportKeyNumber == 3)
                {
                    strSQL = "SELECT " + strTransHeadTable + ".LedgerNumber, MstrLedger.LedgerCode, MstrLedger.LedgerName, ";
                    // Each month column adds a head row's amount only when MONTH returns its
                    // number, and adds 0 otherwise. For example, a transaction dated in month 3
                    // adds to March alone. Months from different years fall into the same column,
                    // so a range spanning two Januaries sums both into January.
                    strSQL += "SUM(CASE MONTH(TransactionDate) WHEN 1 THEN TransactionAmount ELSE 0 END) AS 'January', ";
                    strSQL += "SUM(CASE MONTH(TransactionDate) WHEN 2 THEN TransactionAmount ELSE 0 END) AS 'February', ";
                    strSQL += "SUM(CASE MONTH(TransactionDate) WHEN 3 THEN TransactionAmount ELSE 0 END) AS 'March', ";
                    strSQL += "SUM(CASE MONTH(TransactionDate) WHEN 4 THEN TransactionAmount ELSE 0 END) AS 'April', ";
                    strSQL += "SUM(CASE MONTH(TransactionDate) WHEN 5 THEN TransactionAmount ELSE 0 END) AS 'May', ";
                    strSQL += "SUM(CASE MONTH(TransactionDate) WHEN 6 THEN TransactionAmount ELSE 0 END) AS 'June', ";
                    strSQL += "SUM(CASE MONTH(TransactionDate) WHEN 7 THEN TransactionAmount ELSE 0 END) AS 'July', ";
                    strSQL += "SUM(CASE MONTH(TransactionDate) WHEN 8 THEN TransactionAmount ELSE 0 END) AS 'August', ";
                    strSQL += "SUM(CASE MONTH(TransactionDate) WHEN 9 THEN TransactionAmount ELSE 0 END) AS 'September', ";
                    strSQL += "SUM(CASE MONTH(TransactionDate) WHEN 10 THEN TransactionAmount ELSE 0 END) AS 'October', ";
                    strSQL += "SUM(CASE MONTH(TransactionDate) WHEN 11 THEN TransactionAmount ELSE 0 END) AS 'November', ";
                    strSQL += "SUM(CASE MONTH(TransactionDate) WHEN 12 THEN TransactionAmount ELSE 0 END) AS 'December', ";
                    // Every row falls into exactly one of the twelve month columns, so
                    // SumOfTransAmount equals the sum of those columns.
                    strSQL += "SUM(" + strTransHeadTable + ".TransactionAmount) AS SumOfTransAmount ";
                    // A left join keeps transactions whose LedgerNumber has no MstrLedger row;
                    // their code and name are null.
                    strSQL += "FROM " + strTransHeadTable + " LEFT OUTER JOIN MstrLedger ON " + strTransHeadTable + ".LedgerNumber = MstrLedger.LedgerNumber ";
                    strSQL += "WHERE (" + strTransHeadTable + ".TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                    strSQL += "GROUP BY " + strTransHeadTable + ".LedgerNumber, MstrLedger.LedgerCode, MstrLedger.LedgerName ";
                }
                else if (boRptBasic.ReportKeyNumber == 2)
                {
                    strSQL = "SELECT " + strTransHeadTable + ".LedgerNumber, MstrLedger.LedgerCode, MstrLedger.LedgerName, ";
                    // DATEPART(WEEKDAY) numbering depends on the server's DATEFIRST setting. These
                    // labels assume 1 is Sunday, which is the default for US English; under
                    // another setting the same numbers land under other day names.
                    strSQL += "SUM(CASE DATEPART(WEEKDAY, TransactionDate) WHEN 1 THEN TransactionAmount ELSE 0 END) AS 'Sunday', ";
                    strSQL += "SUM(CASE DATEPART(WEEKDAY, TransactionDate) WHEN 2 THEN TransactionAmount ELSE 0 END) AS 'Monday', ";
                    strSQL += "SUM(CASE DATEPART(WEEKDAY, TransactionDate) WHEN 3 THEN TransactionAmount ELSE 0 END) AS 'Tuesday', ";
                    strSQL += "SUM(CASE DATEPART(WEEKDAY, TransactionDate) WHEN 4 THEN TransactionAmount ELSE 0 END) AS 'Wednesday', ";
                    strSQL += "SUM(CASE DATEPART(WEEKDAY, TransactionDate) WHEN 5 THEN TransactionAmount ELSE 0 END) AS 'Thursday', ";
                    strSQL += "SUM(CASE DATEPART(WEEKDAY, TransactionDate) WHEN 6 THEN TransactionAmount ELSE 0 END) AS 'Friday', ";
                    strSQL += "SUM(CASE DATEPART(WEEKDAY, TransactionDate) WHEN 7 THEN TransactionAmount ELSE 0 END) AS 'Saturday', ";
                    // As in the month layout, every row falls into exactly one weekday column, so
                    // this total equals the sum of the seven day columns.
                    strSQL += "SUM(" + strTransHeadTable + ".TransactionAmount) AS SumOfTransAmount ";
                    strSQL += "FROM " + strTransHeadTable + " LEFT OUTER JOIN MstrLedger ON " + strTransHeadTable + ".LedgerNumber = MstrLedger.LedgerNumber ";
                    strSQL += "WHERE (" + strTransHeadTable + ".TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                    strSQL += "GROUP BY " + strTransHeadTable + ".LedgerNumber, MstrLedger.LedgerCode, MstrLedger.LedgerName ";
                }
                else
                {
                    // This layout joins head to detail, so amounts come from item lines rather
                    // than the head's TransactionAmount. Like the item-group report, it applies
                    // the optional location filter and orders by ledger name.
                    strSQL = "SELECT MstrLedger.LedgerCode, MstrLedger.LedgerName AS MasterKeyName, " + strTransHeadTable + ".LedgerNumber AS MasterKeyNumber, AVG(" + strTransDetailsTable + ".ItemUnitPrice) AS AvgOfNetUnitPrice, SUM(" + strTransDetailsTable + ".ItemQuantity) AS SumOfItemQuantity, SUM(" + strTransDetailsTable + ".ItemDiscAmount) AS SumOfItemDiscAmount, SUM(" + strTransDetailsTable + ".SalesTaxAmount) AS SumOfSalesTaxAmount, SUM(" + strTransDetailsTable + ".ItemCessAmount) AS SumOfItemCessAmount, SUM(" + strTransDetailsTable + ".ItemKFCAmount) AS SumOfKFCAmount, SUM(" + strTransDetailsTable + ".ItemTotalAmount) AS SumOfItemTotalAmount ";
                    strSQL += "FROM ((" + strTransHeadTable + " INNER JOIN " + strTransDetailsTable + " ON " + strTransHeadTable + ".TransHeadNumber = " + strTransDetailsTable + ".TransHeadNumber) ";
                    strSQL += "LEFT OUTER JOIN MstrLedger ON " + strTransHeadTable + ".LedgerNumber = MstrLedger.LedgerNumber) ";
                    strSQL += "WHERE (" + strTransHeadTable + ".TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                    if (BOGlobal.LocationNumber != 0)
                    {
                        strSQL += "AND (" + strTransHeadTable + ".LocationNumber = " + BOGlobal.LocationNumber + ") ";
                    }
                    // LedgerCode and LedgerName are in GROUP BY because they are selected without
                    // an aggregate. Grouping by LedgerNumber as well gives one row per ledger
                    // number, even when the ledger columns are null.
                    strSQL += "GROUP BY MstrLedger.LedgerCode, MstrLedger.LedgerName, " + strTransHeadTable + ".LedgerNumber ";
                    strSQL += "ORDER BY MstrLedger.LedgerName";
                }

                dt = BLDataAccess.ExecuteDataQuery(strSQL);
                return dt;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ShowReportCustomerSummary", ex.Message);
                return null;
            }
            finally
            {
            }
        }
        /// <summary>
        /// A nonzero ReportKeyNumber is taken as a salesman's ledger number, and the result lists
        /// that salesman's detail lines one by one, with each line's incentive amount. A zero key
        /// gives one summary row per salesman, where sales returns in the same range are
        /// subtracted. The FROM and WHERE parts are shared, with branch-specific pieces inserted
        /// between them.
        /// </summary>
        public DataTable ShowReportSalesman(BOReportBasic boRptBasic)
        {
            string strSQL = "";
            string strTransHeadTable = "";
            string strTransDetailsTable = "";
            string strTransExtendedTable = "";
            DataTable dt = new DataTable();
            try
            {
                AssignReportTables(boRptBasic.ReportTypeNumber, ref strTransHeadTable, ref strTransDetailsTable, ref strTransExtendedTable);
                if (boRptBasic.ReportKeyNumber != 0)
                {
                    // There is no aggregation in this layout: each row is one detail line. The
                    // SumOf and AvgOf aliases only reuse the summary layout's column names, so
                    // AvgOfNetUnitPrice is simply that line's unit price.
                    strSQL = "SELECT " + strTransHeadTable + ".TransactionNumber, " + strTransHeadTable + ".CustomerName AS MasterKeyName, " + strTransHeadTable + ".TransHeadNumber AS MasterKeyNumber, " + strTransDetailsTable + ".ItemUnitPrice AS AvgOfNetUnitPrice, " + strTransDetailsTable + ".ItemQuantity AS SumOfItemQuantity, " + strTransDetailsTable + ".GrossAmount AS SumOfGrossAmount, " + strTransDetailsTable + ".ItemDiscAmount AS SumOfItemDiscAmount, " + strTransDetailsTable + ".ItemNetAmount AS SumOfItemNetAmount, " + strTransDetailsTable + ".SalesTaxAmount AS SumOfSalesTaxAmount, " + strTransDetailsTable + ".ItemCessAmount AS SumOfItemCessAmount, " + strTransDetailsTable + ".ItemKFCAmount AS SumOfKFCAmount, " + strTransDetailsTable + ".ItemTotalAmount AS SumOfItemTotalAmount, TransExpense.ItemIncenAmount AS SumOfItemExpenseAmount ";
                }
                else
                {
                    // BalanceAmount is the salesman's summed net amount less returns in the range,
                    // e.g. net 1000 and returns 150 give 850. A salesman with no returns gets NULL
                    // from the left join, so ReturnNetAmount comes back NULL for that row and
                    // BalanceAmount equals his net amount.
                    strSQL = "SELECT MstrLedger.LedgerName AS MasterKeyName, " + strTransHeadTable + ".LedgerNumberSalesman AS MasterKeyNumber, SUM(" + strTransDetailsTable + ".ItemQuantity) AS SumOfItemQuantity, SUM(" + strTransDetailsTable + ".GrossAmount) AS SumOfGrossAmount, SUM(" + strTransDetailsTable + ".ItemDiscAmount) AS SumOfItemDiscAmount, SUM(" + strTransDetailsTable + ".ItemNetAmount) AS SumOfItemNetAmount, SUM(" + strTransDetailsTable + ".SalesTaxAmount) AS SumOfSalesTaxAmount, SUM(" + strTransDetailsTable + ".ItemCessAmount) AS SumOfItemCessAmount, SUM(" + strTransDetailsTable + ".ItemKFCAmount) AS SumOfKFCAmount, SUM(" + strTransDetailsTable + ".ItemTotalAmount) AS SumOfItemTotalAmount, SUM(TransExpense.ItemIncenAmount)AS SumOfItemExpenseAmount, SalesReturn.ReturnNetAmount, (SUM(" + strTransDetailsTable + ".ItemNetAmount) - COALESCE(SalesReturn.ReturnNetAmount, 0)) AS BalanceAmount ";
                }
                // Three parentheses open here and the detail join closes one. Each branch below
                // must close exactly two more: the detail branch closes both at the end of its
                // expense join, and the summary branch closes one after the ledger join and one
                // after the expense join.
                strSQL += "FROM (((" + strTransHeadTable + " INNER JOIN " + strTransDetailsTable + " ON " + strTransHeadTable + ".TransHeadNumber = " + strTransDetailsTable + ".TransHeadNumber) ";
                if (boRptBasic.ReportKeyNumber != 0)
                {
                    // The expense rows are limited to this report's type number and then matched
                    // on head number plus serial number, which ties each incentive amount to its
                    // own detail line. The left join keeps lines that have no expense row; their
                    // SumOfItemExpenseAmount is null.
                    strSQL += "LEFT OUTER JOIN (SELECT TransHeadNumber, TransTypeNumber, TransSerialNumber, ItemNumber, ItemIncenRate, ItemIncenAmount FROM TransItemExpense WHERE (TransTypeNumber = " + boRptBasic.ReportTypeNumber + ")) AS TransExpense ";
                    strSQL += "ON " + strTransDetailsTable + ".TransHeadNumber = TransExpense.TransHeadNumber AND " + strTransDetailsTable + ".TransSerialNumber = TransExpense.TransSerialNumber))";
                }
                else
                {
                    // Returns are summed per salesman inside the subquery, before joining, so each
                    // salesman gets one row of return totals. Joining the return details directly
                    // would repeat them once per sale line. The subquery repeats the report's date
                    // range and location filter so that returns cover the same period and place as
                    // the sales.
                    strSQL += "LEFT OUTER JOIN (SELECT TransSalesReturnHead.LedgerNumberSalesman, SUM(TransSalesReturnDetails.GrossAmount) AS ReturnGrossAmount, SUM(TransSalesReturnDetails.ItemNetAmount) AS ReturnNetAmount, SUM(TransSalesReturnDetails.ItemTotalAmount) AS ReturnTotalAmount ";
                    strSQL += "FROM TransSalesReturnHead INNER JOIN TransSalesReturnDetails ON TransSalesReturnHead.TransHeadNumber = TransSalesReturnDetails.TransHeadNumber  ";
                    strSQL += "WHERE (TransSalesReturnHead.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                    if (BOGlobal.LocationNumber != 0)
                    {
                        strSQL += "AND (TransSalesReturnHead.LocationNumber = " + BOGlobal.LocationNumber + ") ";
                    }
                    // This ON clause completes the returns left join. Because the return totals
                    // hold one value per salesman, they can be grouped on later instead of being
                    // summed again.
                    strSQL += "GROUP BY LedgerNumberSalesman) AS SalesReturn ON SalesReturn.LedgerNumberSalesman = " + strTransHeadTable + ".LedgerNumberSalesman ";
                    // An inner join, so sales whose LedgerNumberSalesman has no MstrLedger row are
                    // left out of the summary.
                    strSQL += "INNER JOIN MstrLedger ON " + strTransHeadTable + ".LedgerNumberSalesman = MstrLedger.LedgerNumber) ";
                    // Same incentive join as in the detail layout, but only the columns the
                    // summary reads are projected. SUM skips the nulls from lines that have no
                    // expense row.
                    strSQL += "LEFT OUTER JOIN (SELECT TransHeadNumber, TransTypeNumber, TransSerialNumber, ItemIncenAmount FROM TransItemExpense WHERE (TransTypeNumber = " + boRptBasic.ReportTypeNumber + ")) AS TransExpense ";
                    strSQL += "ON " + strTransDetailsTable + ".TransHeadNumber = TransExpense.TransHeadNumber AND " + strTransDetailsTable + ".TransSerialNumber = TransExpense.TransSerialNumber) ";
                }
                // This date range applies to the sales head in both layouts; the returns subquery
                // carries its own copy of the range.
                strSQL += "WHERE (" + strTransHeadTable + ".TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                if (BOGlobal.LocationNumber != 0)
                {
                    strSQL += "AND (" + strTransHeadTable + ".LocationNumber = " + BOGlobal.LocationNumber + ") ";
                }
                // The detail layout filters to the one salesman and orders lines by date, then by
                // head number. It has no GROUP BY because nothing is aggregated.
                if (boRptBasic.ReportKeyNumber != 0)
                {
                    strSQL += "AND (" + strTransHeadTable + ".LedgerNumberSalesman = " + boRptBasic.ReportKeyNumber + ") ";
                    strSQL += "ORDER BY " + strTransHeadTable + ".TransactionDate, " + strTransHeadTable + ".TransHeadNumber";
                }
                else
                {
                    // The three return columns are listed in GROUP BY because they are selected
                    // without SUM. Since each salesman has one return row, adding them splits no
                    // group.
                    strSQL += "GROUP BY " + strTransHeadTable + ".LedgerNumberSalesman, MstrLedger.LedgerName, SalesReturn.ReturnGrossAmount, SalesReturn.ReturnNetAmount, SalesReturn.ReturnTotalAmount ";
                    strSQL += "ORDER BY MstrLedger.LedgerName";
                }

                dt = BLDataAccess.ExecuteDataQuery(strSQL);
                return dt;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ShowReportSalesman", ex.Message);
                return null;
            }
            finally
            {
            }
        }
        /// <summary>
        /// Returns one row per transaction date for the salesman given by ReportKeyNumber, with
        /// line totals and summed incentive amounts. A key of 0 is not treated as all salesmen
        /// here; it matches only rows whose salesman number is 0.
        /// </summary>
        public DataTable ShowReportSalesmanDateWise(BOReportBasic boRptBasic)
        {
            string strSQL = "";
            string strTransHeadTable = "";
            string strTransDetailsTable = "";
            string strTransExtendedTable = "";
            DataTable dt = new DataTable();
            try
            {
                AssignReportTables(boRptBasic.ReportTypeNumber, ref strTransHeadTable, ref strTransDetailsTable, ref strTransExtendedTable);
                strSQL = "SELECT " + strTransHeadTable + ".TransactionDate, SUM(" + strTransDetailsTable + ".ItemQuantity) AS SumOfItemQuantity, SUM(" + strTransDetailsTable + ".GrossAmount) AS SumOfGrossAmount, SUM(" + strTransDetailsTable + ".ItemDiscAmount) AS SumOfItemDiscAmount, SUM(" + strTransDetailsTable + ".ItemNetAmount) AS SumOfItemNetAmount, SUM(" + strTransDetailsTable + ".SalesTaxAmount) AS SumOfSalesTaxAmount, SUM(" + strTransDetailsTable + ".ItemCessAmount) AS SumOfItemCessAmount, SUM(" + strTransDetailsTable + ".ItemTotalAmount) AS SumOfItemTotalAmount, SUM(TransExpense.ItemIncenAmount) AS SumOfItemExpenseAmount ";
                strSQL += "FROM " + strTransHeadTable + " INNER JOIN " + strTransDetailsTable + " ON " + strTransHeadTable + ".TransHeadNumber = " + strTransDetailsTable + ".TransHeadNumber ";
                // The incentive subquery is limited to this report type and matched per detail
                // line on head and serial number. If no line on a date has an expense row,
                // SumOfItemExpenseAmount is null for that date.
                strSQL += "LEFT OUTER JOIN (SELECT TransHeadNumber, TransTypeNumber, TransSerialNumber, ItemNumber, ItemIncenRate, ItemIncenAmount FROM TransItemExpense WHERE (TransTypeNumber = " + boRptBasic.ReportTypeNumber + ")) AS TransExpense ";
                strSQL += "ON " + strTransDetailsTable + ".TransHeadNumber = TransExpense.TransHeadNumber AND " + strTransDetailsTable + ".TransSerialNumber = TransExpense.TransSerialNumber ";
                // This condition has no trailing space, so the next piece is appended straight
                // after the closing parenthesis. That parenthesis keeps the tokens apart; keep it
                // if the condition is edited.
                strSQL += "WHERE (" + strTransHeadTable + ".LedgerNumberSalesman = " + boRptBasic.ReportKeyNumber + ")";
                if (BOGlobal.LocationNumber != 0)
                {
                    strSQL += "AND (" + strTransHeadTable + ".LocationNumber = " + BOGlobal.LocationNumber + ") ";
                }
                strSQL += "GROUP BY " + strTransHeadTable + ".TransactionDate ";
                // The date range is applied in HAVING on the grouping key TransactionDate, not in
                // WHERE. Because it tests only that key, it keeps the same dates a WHERE would,
                // but the filter runs after grouping.
                strSQL += "HAVING (" + strTransHeadTable + ".TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                strSQL += "ORDER BY " + strTransHeadTable + ".TransactionDate ";

                dt = BLDataAccess.ExecuteDataQuery(strSQL);
                return dt;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ShowReportSalesmanDateWise", ex.Message);
                return null;
            }
            finally
            {
            }
        }
        /// <summary>
        /// Key 0 gives one row per salesman and item; a nonzero key gives one row per transaction
        /// and item for that salesman. The SELECT, WHERE, GROUP BY and ORDER BY are built as
        /// separate strings, so the key-dependent part can be put first and the shared item part
        /// appended last.
        /// </summary>
        public DataTable ShowReportSalesmanItemDetails(BOReportBasic boRptBasic)
        {
            string strWhere = "";
            string strGroupBy = "";
            string strOrderBy = "";
            string strSQL = "";
            string strTransHeadTable = "";
            string strTransDetailsTable = "";
            string strTransExtendedTable = "";
            DataTable dt = new DataTable();
            try
            {
                AssignReportTables(boRptBasic.ReportTypeNumber, ref strTransHeadTable, ref strTransDetailsTable, ref strTransExtendedTable);
                if (boRptBasic.ReportKeyNumber == 0)
                {
                    // The non-aggregated columns of this prefix must match the GROUP BY prefix set
                    // for key 0 below. Otherwise the server rejects the query.
                    strSQL = "SELECT MstrLedger.LedgerCode, MstrLedger.LedgerName, " + strTransHeadTable + ".LedgerNumberSalesman AS MasterKeyNumber, ";
                }
                else
                {
                    // This prefix must match the transaction GROUP BY set for a nonzero key below,
                    // column for column.
                    strSQL = "SELECT " + strTransHeadTable + ".TransactionNumber, " + strTransHeadTable + ".TransactionDate, " + strTransHeadTable + ".TransHeadNumber AS MasterKeyNumber, " + strTransHeadTable + ".CustomerName,  ";
                }
                // These shared item columns are matched by the item suffix appended to strGroupBy
                // below.
                strSQL += "MstrItems.ItemCode, MstrItems.ItemName, " + strTransDetailsTable + ".ItemNumber, ";
                strSQL += "SUM(" + strTransDetailsTable + ".ItemQuantity) AS SumOfItemQuantity, SUM(" + strTransDetailsTable + ".GrossAmount) AS SumOfGrossAmount, SUM(" + strTransDetailsTable + ".ItemDiscAmount) AS SumOfItemDiscAmount, SUM(" + strTransDetailsTable + ".ItemNetAmount) AS SumOfItemNetAmount, SUM(" + strTransDetailsTable + ".SalesTaxAmount) AS SumOfSalesTaxAmount, SUM(" + strTransDetailsTable + ".ItemCessAmount) AS SumOfItemCessAmount, SUM(" + strTransDetailsTable + ".ItemKFCAmount) AS SumOfKFCAmount, SUM(" + strTransDetailsTable + ".ItemTotalAmount) AS SumOfItemTotalAmount ";
                // Two parentheses open here and are closed by the detail join and the item join.
                // The ledger join is added after them, with no parentheses, only for key 0.
                strSQL += "FROM ((" + strTransHeadTable + " INNER JOIN " + strTransDetailsTable + " ON " + strTransHeadTable + ".TransHeadNumber = " + strTransDetailsTable + ".TransHeadNumber) ";
                strSQL += "INNER JOIN MstrItems ON " + strTransDetailsTable + ".ItemNumber = MstrItems.ItemNumber) ";
                // Only the per-salesman layout reads ledger code and name. The transaction layout
                // selects its salesman through the key condition alone, without joining
                // MstrLedger.
                if (boRptBasic.ReportKeyNumber == 0)
                {
                    strSQL += "INNER JOIN MstrLedger ON " + strTransHeadTable + ".LedgerNumberSalesman = MstrLedger.LedgerNumber ";
                }
                // The date and location conditions come first in strWhere, so the salesman
                // condition for a nonzero key can be appended after them.
                strWhere = "WHERE (" + strTransHeadTable + ".TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                if (BOGlobal.LocationNumber != 0)
                {
                    strWhere += "AND (" + strTransHeadTable + ".LocationNumber = " + BOGlobal.LocationNumber + ") ";
                }
                if (boRptBasic.ReportKeyNumber == 0)
                {
                    strGroupBy = "GROUP BY " + strTransHeadTable + ".LedgerNumberSalesman, MstrLedger.LedgerCode, MstrLedger.LedgerName, ";
                    // strGroupBy and strOrderBy end with a comma so that the shared item suffix
                    // completes them. For key 0 the order becomes ledger name, then item name.
                    strOrderBy = "ORDER BY MstrLedger.LedgerName, ";
                }
                else
                {
                    strWhere += "AND (" + strTransHeadTable + ".LedgerNumberSalesman = " + boRptBasic.ReportKeyNumber + ") ";
                    strGroupBy = "GROUP BY " + strTransHeadTable + ".TransactionNumber, " + strTransHeadTable + ".TransactionDate, " + strTransHeadTable + ".TransHeadNumber, " + strTransHeadTable + ".CustomerName, ";
                    // For a nonzero key the order becomes transaction number, then item name.
                    strOrderBy = "ORDER BY " + strTransHeadTable + ".TransactionNumber, ";
                }
                strGroupBy += strTransDetailsTable + ".ItemNumber, MstrItems.ItemCode, MstrItems.ItemName ";
                strOrderBy += "MstrItems.ItemName";
                // The query is assembled as the FROM part, then WHERE, GROUP BY and ORDER BY. This
                // order is needed because each piece ends with the space or column the next one
                // expects.
                strSQL += strWhere + strGroupBy + strOrderBy;

                dt = BLDataAccess.ExecuteDataQuery(strSQL);
                return dt;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ShowReportSalesmanItemDetails", ex.Message);
                return null;
            }
            finally
            {
            }
        }
        /// <summary>
        /// Does the same as the item-details report, but reads service lines from the extended
        /// table joined to MstrService. The key-0 and nonzero-key layouts, the filters and the
        /// string assembly are the same as in that report.
        /// </summary>
        public DataTable ShowReportSalesmanServiceDetails(BOReportBasic boRptBasic)
        {
            string strWhere = "";
            string strGroupBy = "";
            string strOrderBy = "";
            string strSQL = "";
            string strTransHeadTable = "";
            string strTransDetailsTable = "";
            string strTransExtendedTable = "";
            DataTable dt = new DataTable();
            try
            {
                AssignReportTables(boRptBasic.ReportTypeNumber, ref strTransHeadTable, ref strTransDetailsTable, ref strTransExtendedTable);
                if (boRptBasic.ReportKeyNumber == 0)
                {
                    strSQL = "SELECT MstrLedger.LedgerCode, MstrLedger.LedgerName, " + strTransHeadTable + ".LedgerNumberSalesman AS MasterKeyNumber, ";
                }
                else
                {
                    strSQL = "SELECT " + strTransHeadTable + ".TransactionNumber, " + strTransHeadTable + ".TransactionDate, " + strTransHeadTable + ".TransHeadNumber AS MasterKeyNumber, " + strTransHeadTable + ".CustomerName,  ";
                }
                // Service code and name are aliased to ItemCode and ItemName, so the output
                // matches the item-details report except that ServiceNumber takes the place of
                // ItemNumber.
                strSQL += "MstrService.ServiceCode AS ItemCode, MstrService.ServiceName AS ItemName, " + strTransExtendedTable + ".ServiceNumber, ";
                strSQL += "SUM(" + strTransExtendedTable + ".ItemQuantity) AS SumOfItemQuantity, SUM(" + strTransExtendedTable + ".GrossAmount) AS SumOfGrossAmount, SUM(" + strTransExtendedTable + ".ItemDiscAmount) AS SumOfItemDiscAmount, SUM(" + strTransExtendedTable + ".ItemNetAmount) AS SumOfItemNetAmount, SUM(" + strTransExtendedTable + ".SalesTaxAmount) AS SumOfSalesTaxAmount, SUM(" + strTransExtendedTable + ".ItemCessAmount) AS SumOfItemCessAmount, SUM(" + strTransExtendedTable + ".ItemKFCAmount) AS SumOfKFCAmount, SUM(" + strTransExtendedTable + ".ItemTotalAmount) AS SumOfItemTotalAmount ";
                // Amounts come from strTransExtendedTable, which AssignReportTables fills for this
                // report type; the detail table is not joined here.
                strSQL += "FROM ((" + strTransHeadTable + " INNER JOIN " + strTransExtendedTable + " ON " + strTransHeadTable + ".TransHeadNumber = " + strTransExtendedTable + ".TransHeadNumber) ";
                strSQL += "INNER JOIN MstrService ON " + strTransExtendedTable + ".ServiceNumber = MstrService.ServiceNumber) ";
                if (boRptBasic.ReportKeyNumber == 0)
                {
                    strSQL += "INNER JOIN MstrLedger ON " + strTransHeadTable + ".LedgerNumberSalesman = MstrLedger.LedgerNumber ";
                }
                strWhere = "WHERE (" + strTransHeadTable + ".TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                if (BOGlobal.LocationNumber != 0)
                {
                    strWhere += "AND (" + strTransHeadTable + ".LocationNumber = " + BOGlobal.LocationNumber + ") ";
                }
                if (boRptBasic.ReportKeyNumber == 0)
                {
                    strGroupBy = "GROUP BY " + strTransHeadTable + ".LedgerNumberSalesman, MstrLedger.LedgerCode, MstrLedger.LedgerName, ";
                    strOrderBy = "ORDER BY MstrLedger.LedgerName, ";
                }
                else
                {
                    strWhere += "AND (" + strTransHeadTable + ".LedgerNumberSalesman = " + boRptBasic.ReportKeyNumber + ") ";
                    strGroupBy = "GROUP BY " + strTransHeadTable + ".TransactionNumber, " + strTransHeadTable + ".TransactionDate, " + strTransHeadTable + ".TransHeadNumber, " + strTransHeadTable + ".CustomerName, ";
                    strOrderBy = "ORDER BY " + strTransHeadTable + ".TransactionNumber, ";
                }
                // The service suffix completes GROUP BY with the service columns selected above,
                // and the next line makes service name the last sort key.
                strGroupBy += strTransExtendedTable + ".ServiceNumber, MstrService.ServiceCode, MstrService.ServiceName ";
                strOrderBy += "MstrService.ServiceName";
                strSQL += strWhere + strGroupBy + strOrderBy;

                dt = BLDataAccess.ExecuteDataQuery(strSQL);
                return dt;
            }
            catch (Exception ex)
            {
                // As in the other methods, a failure is recorded under this method's name and null
                // is returned.
                objErr.SetError(-1, "ShowReportSalesmanServiceDetails", ex.Message);
                return null;
            }
            finally
            {
            }
        }
    }
}
