/*
 * Builds and runs one SQL Server query that totals, for each counter or user, sales and sales
 * returns split into four account-type columns, plus cash-in-hand receipts and payments, over a
 * date range and optionally one location. Three pivoted sources (sales, returns and ledger
 * entries) are joined with UNION ALL, and each is padded with zeros for the other sources'
 * columns. The outer query then groups them by CounterUser and derives total sales, total return
 * and a cash difference. The result table is returned, and any exception is recorded in objErr and
 * yields null.
 */
using System;
using System.Data;
using System.Globalization;
using BasicTools.BOL;
using GeneralTools.BOL;
using DataAccess.BLL;
using TransTools.BOL;


namespace Inventory.DAL
{
    public partial class DAReportDataQuery
    {
        /// <summary>
        /// Returns one row per CounterUser, ordered by that name. ReportTypeNumber chooses the
        /// grouping key: 2 groups by the counter name stored on each transaction, and other values
        /// group by the user name joined from MstrUsers.
        /// </summary>
        public DataTable ReportCounterWiseSales(BOReportBasic boRptBasic)
        {
            string strSql = "";
            DataTable dtbl = new DataTable();
            try
            {
                if (DataAccess.BLL.BLDataAccess.IsSQLEngine)
                {
                    // The outer SUMs add up the rows that the three branches produce for the same
                    // CounterUser. CashDifference counts only cash flows. For example, sales cash
                    // 500 plus receipts 200, minus return cash 50 and payments 100, gives 550.
                    strSql = "SELECT CounterUser, SUM(SalesCashAmount) AS SalesCash, SUM(SalesCreditAmount) AS SalesCredit, SUM(SalesCardAmount) AS SalesCard, SUM(SalesCounterAmount) AS SalesCounter, SUM(ReturnCashAmount) AS ReturnCash, SUM(ReturnCreditAmount) AS ReturnCredit, SUM(ReturnCounterAmount) AS ReturnCounter, SUM(ReturnCardAmount) AS ReturnCard, ";
                    strSql += "SUM(CashReceiptAmount) AS CashReceipt, SUM(CashPaymentAmount) AS CashPayment, ";
                    strSql += "(SUM(SalesCashAmount) + SUM(SalesCreditAmount) + SUM(SalesCardAmount) + SUM(SalesCounterAmount)) AS TotalSales, (SUM(ReturnCashAmount) + SUM(ReturnCreditAmount) + SUM(ReturnCardAmount) + SUM(ReturnCounterAmount)) AS TotalReturn, ";
                    strSql += "(SUM(SalesCashAmount) + SUM(CashReceiptAmount) - SUM(ReturnCashAmount) - SUM(CashPaymentAmount)) AS CashDifference ";
                    strSql += "FROM (";
                    // The pivot turns AccountType values 1 to 4 into the SalesCash, SalesCredit,
                    // SalesCard and SalesCounter columns. ISNULL is needed because a counter with
                    // no rows of a given type gets NULL from PIVOT, and that NULL would spoil the
                    // outer arithmetic.
                    strSql += "SELECT CounterUser, ISNULL([1], 0) AS SalesCashAmount, ISNULL([2], 0) AS SalesCreditAmount, ISNULL([3], 0) AS SalesCardAmount, ISNULL([4], 0) AS SalesCounterAmount, 0 AS ReturnCashAmount, 0 AS ReturnCreditAmount, 0 AS ReturnCardAmount, 0 AS ReturnCounterAmount, 0 AS CashReceiptAmount, 0 AS CashPaymentAmount ";
                    strSql += "FROM (";
                    strSql += "SELECT TransSalesHead.AccountType, TransSalesHead.TransactionAmount, ";
                    // With type 2 the counter name comes straight from the head table. Otherwise a
                    // LEFT OUTER JOIN is used, so that sales whose UserNumber has no match in
                    // MstrUsers are still counted under a NULL CounterUser.
                    strSql += (boRptBasic.ReportTypeNumber == 2) ? "TransSalesHead.CounterName AS CounterUser " : "";
                    strSql += (boRptBasic.ReportTypeNumber == 2) ? "FROM TransSalesHead " : "";
                    strSql += (boRptBasic.ReportTypeNumber != 2) ? "MstrUsers.UserName AS CounterUser " : "";
                    strSql += (boRptBasic.ReportTypeNumber != 2) ? "FROM TransSalesHead LEFT OUTER JOIN MstrUsers ON TransSalesHead.UserNumber = MstrUsers.UserNumber " : "";
                    // Both bounds are formatted as dd/MMM/yyyy with the invariant culture and
                    // wrapped in chrDate. BETWEEN includes both the start date and the stop date.
                    strSql += "WHERE (TransSalesHead.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy", CultureInfo.InvariantCulture) + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy", CultureInfo.InvariantCulture) + chrDate + ") ";
                    // A LocationNumber of 0 adds no filter, so every location is included.
                    strSql += ((BOGlobal.LocationNumber == 0) ? "" : "AND (TransSalesHead.LocationNumber = " + BOGlobal.LocationNumber + ") ");
                    // Sales heads that have any card-payment row are left out here, because the
                    // second half of this UNION counts them from TransCardPayment. Without this
                    // step, such bills would be counted twice.
                    strSql += "AND (NOT (TransHeadNumber IN(SELECT DISTINCT TransHeadNumber FROM TransCardPayment WHERE (TransTypeNumber = " + (int)eTransTypes.Sales + ")))) ";
                    strSql += "UNION ALL ";
                    // Each card-payment row adds its own amount under the AccountType of its card.
                    // A bill paid with several cards is therefore spread across those cards'
                    // columns instead of using the head's AccountType.
                    strSql += "SELECT MstrCreditCards.AccountType, TransCardPayment.TransactionAmount, ";
                    strSql += (boRptBasic.ReportTypeNumber == 2) ? "TransSalesHead.CounterName AS CounterUser " : "";
                    strSql += (boRptBasic.ReportTypeNumber == 1) ? "MstrUsers.UserName AS CounterUser " : "";
                    strSql += "FROM TransCardPayment INNER JOIN MstrCreditCards ON TransCardPayment.CreditCardNumber = MstrCreditCards.CreditCardNumber INNER JOIN TransSalesHead ON TransCardPayment.TransHeadNumber = TransSalesHead.TransHeadNumber ";
                    strSql += (boRptBasic.ReportTypeNumber == 1) ? "LEFT OUTER JOIN MstrUsers ON TransSalesHead.UserNumber = MstrUsers.UserNumber " : "";
                    strSql += "WHERE (TransSalesHead.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy", CultureInfo.InvariantCulture) + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy", CultureInfo.InvariantCulture) + chrDate + ") ";
                    strSql += ((BOGlobal.LocationNumber == 0) ? "" : "AND (TransSalesHead.LocationNumber = " + BOGlobal.LocationNumber + ") ");
                    strSql += "AND (TransCardPayment.TransTypeNumber = " + (int)eTransTypes.Sales +")";
                    // The PIVOT groups implicitly by the remaining column, CounterUser, and sums
                    // TransactionAmount for each AccountType. Rows whose AccountType is not 1 to 4
                    // drop out of the result.
                    strSql += ") AS SourceTable PIVOT(SUM(TransactionAmount) FOR AccountType IN([1],[2],[3],[4])) AS PivotTable ";
                    strSql += "UNION ALL ";
                    // The sales-return branch mirrors the sales branch row for row. Its pivoted
                    // amounts fill the four Return columns, and the sales columns are set to zero.
                    strSql += "SELECT CounterUser, 0 AS SalesCashAmount, 0 AS SalesCreditAmount, 0 AS SalesCardAmount, 0 AS SalesCounterAmount, ISNULL([1], 0) AS ReturnCashAmount, ISNULL([2], 0) AS ReturnCreditAmount, ISNULL([3], 0) AS ReturnCardAmount, ISNULL([4], 0) AS ReturnCounterAmount, 0 AS CashReceiptAmount, 0 AS CashPaymentAmount ";
                    strSql += "FROM ( ";
                    strSql += "SELECT TransSalesReturnHead.AccountType, TransSalesReturnHead.TransactionAmount, ";
                    strSql += (boRptBasic.ReportTypeNumber == 2) ? "TransSalesReturnHead.CounterName AS CounterUser " : "";
                    strSql += (boRptBasic.ReportTypeNumber == 2) ? "FROM TransSalesReturnHead " : "";
                    strSql += (boRptBasic.ReportTypeNumber != 2) ? "MstrUsers.UserName AS CounterUser " : "";
                    strSql += (boRptBasic.ReportTypeNumber != 2) ? "FROM TransSalesReturnHead LEFT OUTER JOIN MstrUsers ON TransSalesReturnHead.UserNumber = MstrUsers.UserNumber " : "";
                    strSql += "WHERE (TransSalesReturnHead.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy", CultureInfo.InvariantCulture) + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy", CultureInfo.InvariantCulture) + chrDate + ") ";
                    strSql += ((BOGlobal.LocationNumber == 0) ? "" : "AND (TransSalesReturnHead.LocationNumber = " + BOGlobal.LocationNumber + ") ");
                    // Return heads that have card rows of the SalesReturn type are excluded, for
                    // the same double-counting reason as with sales.
                    strSql += "AND (NOT (TransHeadNumber IN(SELECT DISTINCT TransHeadNumber FROM TransCardPayment WHERE (TransTypeNumber = " + (int)eTransTypes.SalesReturn + ")))) ";
                    strSql += "UNION ALL ";
                    strSql += "SELECT MstrCreditCards.AccountType, TransCardPayment.TransactionAmount, ";
                    strSql += (boRptBasic.ReportTypeNumber == 2) ? "TransSalesReturnHead.CounterName AS CounterUser " : "";
                    strSql += (boRptBasic.ReportTypeNumber == 1) ? "MstrUsers.UserName AS CounterUser " : "";
                    strSql += "FROM TransCardPayment INNER JOIN MstrCreditCards ON TransCardPayment.CreditCardNumber = MstrCreditCards.CreditCardNumber INNER JOIN TransSalesReturnHead ON TransCardPayment.TransHeadNumber = TransSalesReturnHead.TransHeadNumber ";
                    strSql += (boRptBasic.ReportTypeNumber == 1) ? "LEFT OUTER JOIN MstrUsers ON TransSalesReturnHead.UserNumber = MstrUsers.UserNumber " : "";
                    strSql += "WHERE (TransSalesReturnHead.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy", CultureInfo.InvariantCulture) + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy", CultureInfo.InvariantCulture) + chrDate + ") ";
                    strSql += ((BOGlobal.LocationNumber == 0) ? "" : "AND (TransSalesReturnHead.LocationNumber = " + BOGlobal.LocationNumber + ") ");
                    strSql += "AND (TransCardPayment.TransTypeNumber = " + (int)eTransTypes.SalesReturn +")";
                    strSql += ") AS SourceTable PIVOT(SUM(TransactionAmount) FOR AccountType IN([1],[2],[3],[4])) AS PivotTable ";
                    strSql += "UNION ALL ";
                    // The ledger branch pivots on TransTypeNumber rather than AccountType.
                    // ReceiptEntry amounts become CashReceipt and PaymentEntry amounts become
                    // CashPayment, and ledger rows of any other transaction type are ignored.
                    strSql += "SELECT CounterUser, 0 AS SalesCashAmount, 0 AS SalesCreditAmount, 0 AS SalesCardAmount, 0 AS SalesCounterAmount, 0 AS ReturnCashAmount, 0 AS ReturnCreditAmount, 0 AS ReturnCardAmount, 0 AS ReturnCounterAmount, ISNULL([" + (int)eTransTypes.ReceiptEntry + "], 0) AS CashReceiptAmount, ISNULL([" + (int)eTransTypes.PaymentEntry + "], 0) AS CashPaymentAmount ";
                    strSql += "FROM ( ";
                    strSql += "SELECT TransLedgerMain.TransTypeNumber, TransLedgerMain.TransactionAmount, ";
                    strSql += (boRptBasic.ReportTypeNumber == 2) ? "TransLedgerMain.CounterName AS CounterUser " : "";
                    strSql += (boRptBasic.ReportTypeNumber == 2) ? "FROM TransLedgerMain " : "";
                    strSql += (boRptBasic.ReportTypeNumber != 2) ? "MstrUsers.UserName AS CounterUser " : "";
                    strSql += (boRptBasic.ReportTypeNumber != 2) ? "FROM TransLedgerMain LEFT OUTER JOIN MstrUsers ON TransLedgerMain.UserNumber = MstrUsers.UserNumber " : "";
                    // The inner join on the book ledger lets the filter below keep only entries
                    // whose book ledger belongs to the cash-in-hand group.
                    strSql += "INNER JOIN MstrLedger ON TransLedgerMain.LedgerNumberBook = MstrLedger.LedgerNumber ";
                    strSql += "WHERE (TransLedgerMain.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy", CultureInfo.InvariantCulture) + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy", CultureInfo.InvariantCulture) + chrDate + ") ";
                    strSql += ((BOGlobal.LocationNumber == 0) ? "" : "AND (TransLedgerMain.LocationNumber = " + BOGlobal.LocationNumber + ") ");
                    strSql += "AND (MstrLedger.LedgerGroupNumber = " + (int)Accounts.BOL.eAccGroups.CashInHand + ")";
                    strSql += ") AS SourceTable PIVOT(SUM(TransactionAmount) FOR TransTypeNumber IN([" + (int)eTransTypes.ReceiptEntry + "],[" + (int)eTransTypes.PaymentEntry + "])) AS PivotTable ";
                    strSql += ") AS CounterReport ";
                    // Grouping merges the rows from all three branches. For example, a counter
                    // that has only cash receipts still gets a row, with zero sales and returns.
                    strSql += "GROUP BY CounterUser ";
                    strSql += "ORDER BY CounterUser";
                }
                // objErr is copied from the data-access layer, so callers can read the error state
                // reported there even when no exception is thrown.
                dtbl = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strSql);
                objErr = DataAccess.BLL.BLDataAccess.objErr;
            }
            catch (Exception ex)
            {
                // On an exception the method returns null rather than an empty table, so callers
                // must check for null before using the result.
                objErr.SetError((sbyte)TypeErrors.IntCommonError, "ReportCounterWiseSales", ex.Message);
                return null;
            }
            return dtbl;
        }
    }
}
