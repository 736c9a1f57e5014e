/*
 * Builds reports for the inventory layer, mainly a receipts-and-payments summary over a date range
 * that one large SQL query produces. The query unions per-source totals from the inventory
 * transaction tables, the accounting vouchers, service records and book entries into four columns:
 * transaction type, ledger, receipt amount and payment amount. Each branch applies the same
 * inclusive date range from BOReportBasic and the same optional location filter from BOGlobal.
 * BLDataAccess.IsSQLEngine picks the engine-specific conditional syntax. The item price list is
 * handed on to DAMstrItemPrice with a transaction type derived from the report key.
 */
using System;
using System.Data;
using System.Globalization;
using BasicTools.BOL;
using DataAccess.BLL;
using Inventory.BOL;
using Inventory.DAL;
using GeneralTools.BOL;
using TransTools.BOL;

namespace Inventory.DAL
{
    public class DAReportGeneral
    {
        #region Variable Initiations

        /// <summary>
        /// After each query this field is replaced by the data layer's error object, so a caller
        /// reads the outcome here once the method returns.
        /// </summary>
        public BOError objErr = new BOError();

        #endregion Variable Initiations

        #region Constructor

        public DAReportGeneral()
        {
        }

        #endregion Constructor
        
        #region Method

        /// <summary>
        /// Returns one flat table of TransTypeName, LedgerName, ReceiptAmount and PaymentAmount
        /// rows for the inclusive range ReportStartDate to ReportStopDate. A UNION takes its column
        /// names from its first SELECT, so these four names apply to every branch below.
        /// </summary>
        public DataTable ShowReportGeneral(BOReportBasic boRptBasic)
        {
            string strQuery = "";
            char chrSingleQuote = BLDataAccess.DateChar;

            DataTable objRetTable;
            DataTable objTable = new DataTable();
            try
            {
                // The outer SELECT keeps four of the five inner columns and drops TransDiscAmount,
                // so the inventory rows line up with the four-column voucher, service and
                // book-entry branches joined after the derived table.
                strQuery = "SELECT TransTypeName, LedgerName, ReceiptAmount, PaymentAmount ";
                strQuery += "FROM (";
                strQuery += "SELECT 'Sales' AS TransTypeName, ";
                // IsSQLEngine chooses a nested CASE; otherwise the nested IIF form is used. Both
                // map AccountType 1 to Cash, 2 to Credit and any other value, for example 3, to
                // Card. This same choice repeats in each inventory branch.
                if (BLDataAccess.IsSQLEngine == true) { strQuery += "CASE WHEN AccountType = 1 THEN 'Cash' ELSE CASE WHEN AccountType = 2 THEN 'Credit' ELSE 'Card' END END AS LedgerName, "; }
                else { strQuery += "IIF(AccountType = 1, 'Cash', IIF(AccountType = 2, 'Credit', 'Card')) AS LedgerName, "; }
                // Sales receipts exclude AdvanceAmount, so a credit sale of 1000 with an advance
                // of 200 gives the row Sales, Credit, 800, 0. The Sales Order and Quotation
                // branches report AdvanceAmount as their receipt instead.
                strQuery += "SUM(DiscountAmount) AS TransDiscAmount, SUM(TransactionAmount-AdvanceAmount) AS ReceiptAmount, 0 AS PaymentAmount ";
                strQuery += "FROM TransSalesHead ";
                // BETWEEN includes both end dates. The dd/MMM/yyyy format writes the month as its
                // English short name, whatever the current culture.
                strQuery += "WHERE (TransactionDate BETWEEN " + chrSingleQuote + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy", CultureInfo.InvariantCulture) + chrSingleQuote + " AND " + chrSingleQuote + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy", CultureInfo.InvariantCulture) + chrSingleQuote + ") ";
                // A LocationNumber of 0 leaves out this filter and totals every location; each
                // branch repeats the check against its own table.
                if (BOGlobal.LocationNumber != 0) { strQuery += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") "; }
                strQuery += "GROUP BY AccountType ";
                strQuery += "UNION ALL ";
                strQuery += "SELECT 'Purchase' AS TransTypeName,  ";
                if (BLDataAccess.IsSQLEngine == true) { strQuery += "CASE WHEN AccountType = 1 THEN 'Cash' ELSE CASE WHEN AccountType = 2 THEN 'Credit' ELSE 'Card' END END AS LedgerName, "; }
                else { strQuery += "IIF(AccountType = 1, 'Cash', IIF(AccountType = 2, 'Credit', 'Card')) AS LedgerName, "; }
                // Purchases count as money paid out, so their total goes to PaymentAmount and
                // ReceiptAmount is 0.
                strQuery += "SUM(DiscountAmount) AS TransDiscAmount, 0 AS ReceiptAmount, SUM(TransactionAmount) AS PaymentAmount ";
                strQuery += "FROM TransPurchaseHead ";
                strQuery += "WHERE (TransactionDate BETWEEN " + chrSingleQuote + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy", CultureInfo.InvariantCulture) + chrSingleQuote + " AND " + chrSingleQuote + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy", CultureInfo.InvariantCulture) + chrSingleQuote + ") ";
                if (BOGlobal.LocationNumber != 0) { strQuery += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") "; }
                strQuery += "GROUP BY AccountType ";
                strQuery += "UNION ALL ";
                strQuery += "SELECT 'Purchase Return' AS TransTypeName, ";
                if (BLDataAccess.IsSQLEngine == true) { strQuery += "CASE WHEN AccountType = 1 THEN 'Cash' ELSE CASE WHEN AccountType = 2 THEN 'Credit' ELSE 'Card' END END AS LedgerName, "; }
                else { strQuery += "IIF(AccountType = 1, 'Cash', IIF(AccountType = 2, 'Credit', 'Card')) AS LedgerName, "; }
                // Returns reverse direction: purchase returns count as receipts here, and sales
                // returns below count as payments.
                strQuery += "SUM(DiscountAmount) AS TransDiscAmount, SUM(TransactionAmount) AS ReceiptAmount, 0 AS PaymentAmount ";
                strQuery += "FROM TransPurchReturnHead ";
                strQuery += "WHERE (TransactionDate BETWEEN " + chrSingleQuote + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy", CultureInfo.InvariantCulture) + chrSingleQuote + " AND " + chrSingleQuote + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy", CultureInfo.InvariantCulture) + chrSingleQuote + ") ";
                if (BOGlobal.LocationNumber != 0) { strQuery += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") "; }
                strQuery += "GROUP BY AccountType ";
                strQuery += "UNION ALL ";
                strQuery += "SELECT 'Sales Return' AS TransTypeName, ";
                if (BLDataAccess.IsSQLEngine == true) { strQuery += "CASE WHEN AccountType = 1 THEN 'Cash' ELSE CASE WHEN AccountType = 2 THEN 'Credit' ELSE 'Card' END END AS LedgerName, "; }
                else { strQuery += "IIF(AccountType = 1, 'Cash', IIF(AccountType = 2, 'Credit', 'Card')) AS LedgerName, "; }
                strQuery += "SUM(DiscountAmount) AS TransDiscAmount, 0 AS ReceiptAmount, SUM(TransactionAmount) AS PaymentAmount ";
                strQuery += "FROM TransSalesReturnHead ";
                strQuery += "WHERE (TransactionDate BETWEEN " + chrSingleQuote + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy", CultureInfo.InvariantCulture) + chrSingleQuote + " AND " + chrSingleQuote + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy", CultureInfo.InvariantCulture) + chrSingleQuote + ") ";
                if (BOGlobal.LocationNumber != 0) { strQuery += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") "; }
                strQuery += "GROUP BY AccountType ";
                strQuery += "UNION ALL ";
                strQuery += "SELECT 'Sales Order' AS TransTypeName, ";
                if (BLDataAccess.IsSQLEngine == true) { strQuery += "CASE WHEN AccountType = 1 THEN 'Cash' ELSE CASE WHEN AccountType = 2 THEN 'Credit' ELSE 'Card' END END AS LedgerName, "; }
                else { strQuery += "IIF(AccountType = 1, 'Cash', IIF(AccountType = 2, 'Credit', 'Card')) AS LedgerName, "; }
                strQuery += "SUM(DiscountAmount) AS TransDiscAmount, SUM(AdvanceAmount) AS ReceiptAmount, 0 AS PaymentAmount ";
                strQuery += "FROM TransSalesOrderHead ";
                strQuery += "WHERE (TransactionDate BETWEEN " + chrSingleQuote + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy", CultureInfo.InvariantCulture) + chrSingleQuote + " AND " + chrSingleQuote + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy", CultureInfo.InvariantCulture) + chrSingleQuote + ") ";
                if (BOGlobal.LocationNumber != 0) { strQuery += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") "; }
                strQuery += "GROUP BY AccountType ";
                strQuery += "UNION ALL ";
                strQuery += "SELECT 'Quotation' AS TransTypeName, ";
                if (BLDataAccess.IsSQLEngine == true) { strQuery += "CASE WHEN AccountType = 1 THEN 'Cash' ELSE CASE WHEN AccountType = 2 THEN 'Credit' ELSE 'Card' END END AS LedgerName, "; }
                else { strQuery += "IIF(AccountType = 1, 'Cash', IIF(AccountType = 2, 'Credit', 'Card')) AS LedgerName, "; }
                strQuery += "SUM(DiscountAmount) AS TransDiscAmount, SUM(AdvanceAmount) AS ReceiptAmount, 0 AS PaymentAmount ";
                strQuery += "FROM TransQuotationHead ";
                strQuery += "WHERE (TransactionDate BETWEEN " + chrSingleQuote + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy", CultureInfo.InvariantCulture) + chrSingleQuote + " AND " + chrSingleQuote + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy", CultureInfo.InvariantCulture) + chrSingleQuote + ") ";
                if (BOGlobal.LocationNumber != 0) { strQuery += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") "; }
                strQuery += "GROUP BY AccountType ";
                // This closes the derived table of inventory branches. The voucher, service and
                // book-entry branches that follow give their own four columns directly.
                strQuery += ") AS InventotyTransaction ";
                strQuery += "UNION ALL ";
                // Receipt vouchers are the AccTransaction rows with TransTypeNumber 11, named by
                // the ledger in LedgerNumberBook. HAVING works after grouping, but since
                // TransTypeNumber is a grouping column it keeps the same rows a WHERE would.
                strQuery += "SELECT 'Receipt Voucher' AS TransTypeName, MstrLedger.LedgerName, SUM(AccTransaction.TransactionAmount) AS ReceiptAmount, 0 AS PaymentAmount ";
                strQuery += "FROM AccTransaction INNER JOIN MstrLedger ON AccTransaction.LedgerNumberBook = MstrLedger.LedgerNumber ";
                strQuery += "WHERE (AccTransaction.TransactionDate BETWEEN " + chrSingleQuote + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy", CultureInfo.InvariantCulture) + chrSingleQuote + " AND " + chrSingleQuote + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy", CultureInfo.InvariantCulture) + chrSingleQuote + ") ";
                if (BOGlobal.LocationNumber != 0) { strQuery += "AND (AccTransaction.LocationNumber = " + BOGlobal.LocationNumber + ") "; }
                strQuery += "GROUP BY AccTransaction.TransTypeNumber, MstrLedger.LedgerName ";
                strQuery += "HAVING (AccTransaction.TransTypeNumber = 11) ";
                strQuery += "UNION ALL ";
                strQuery += "SELECT 'Payment Voucher' AS TransTypeName, MstrLedger.LedgerName, 0 AS ReceiptAmount, SUM(AccTransaction.TransactionAmount) AS PaymentAmount ";
                // Payment vouchers (TransTypeNumber 12) join on LedgerNumberHead rather than
                // LedgerNumberBook, so the ledger shown is the head ledger.
                strQuery += "FROM AccTransaction INNER JOIN MstrLedger ON AccTransaction.LedgerNumberHead = MstrLedger.LedgerNumber ";
                strQuery += "WHERE (AccTransaction.TransactionDate BETWEEN " + chrSingleQuote + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy", CultureInfo.InvariantCulture) + chrSingleQuote + " AND " + chrSingleQuote + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy", CultureInfo.InvariantCulture) + chrSingleQuote + ") ";
                if (BOGlobal.LocationNumber != 0) { strQuery += "AND (AccTransaction.LocationNumber = " + BOGlobal.LocationNumber + ") "; }
                strQuery += "GROUP BY AccTransaction.TransTypeNumber, MstrLedger.LedgerName ";
                strQuery += "HAVING (AccTransaction.TransTypeNumber = 12) ";
                strQuery += "UNION ALL ";
                // Contra entries (TransTypeNumber 13) are labelled head ledger, then " (To) ",
                // then book ledger, and the same total goes in both columns. For example, 500
                // between head ledger A and book ledger B gives the row A (To) B, 500, 500.
                strQuery += "SELECT 'Contra Entry' AS TransTypeName, (MstrLedgerHead.LedgerName + ' (To) ' + MstrLedgerBook.LedgerName) AS LedgerName, SUM(AccTransaction.TransactionAmount) AS ReceiptAmount, SUM(AccTransaction.TransactionAmount) AS PaymentAmount ";
                strQuery += "FROM ((AccTransaction INNER JOIN MstrLedger AS MstrLedgerBook ON AccTransaction.LedgerNumberBook = MstrLedgerBook.LedgerNumber) INNER JOIN MstrLedger AS MstrLedgerHead ON AccTransaction.LedgerNumberHead = MstrLedgerHead.LedgerNumber) ";
                strQuery += "WHERE (TransactionDate BETWEEN " + chrSingleQuote + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy", CultureInfo.InvariantCulture) + chrSingleQuote + " AND " + chrSingleQuote + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy", CultureInfo.InvariantCulture) + chrSingleQuote + ") ";
                if (BOGlobal.LocationNumber != 0) { strQuery += "AND (AccTransaction.LocationNumber = " + BOGlobal.LocationNumber + ") "; }
                strQuery += "GROUP BY AccTransaction.TransTypeNumber, MstrLedgerBook.LedgerName, MstrLedgerHead.LedgerName ";
                strQuery += "HAVING (AccTransaction.TransTypeNumber = 13) ";
                strQuery += "UNION ALL ";
                strQuery += "SELECT 'Customer Service' AS TransTypeName, ";
                // A LedgerNumberBook of 1 shows as Cash and any other value as Bank.
                // AmountReceived counts as the receipt and CommissionPaid as the payment.
                if (BLDataAccess.IsSQLEngine == true) { strQuery += "CASE WHEN LedgerNumberBook = 1 THEN 'Cash' ELSE 'Bank' END AS LedgerName, "; }
                else { strQuery += "IIF(LedgerNumberBook = 1, 'Cash', 'Bank') AS LedgerName, "; }
                strQuery += "SUM(AmountReceived) AS ReceiptAmount, SUM(CommissionPaid) AS PaymentAmount ";
                strQuery += "FROM TransServiceMain ";
                strQuery += "WHERE (TransactionDate BETWEEN " + chrSingleQuote + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy", CultureInfo.InvariantCulture) + chrSingleQuote + " AND " + chrSingleQuote + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy", CultureInfo.InvariantCulture) + chrSingleQuote + ") ";
                if (BOGlobal.LocationNumber != 0) { strQuery += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") "; }
                strQuery += "GROUP BY LedgerNumberBook ";
                strQuery += "UNION ALL ";
                // Book-entry details are joined to their head for the date and location, then
                // grouped by ledger name alone, so all detail lines for one ledger name add up to
                // a single row.
                strQuery += "SELECT 'Book Entry' AS TransTypeName, MstrLedger.LedgerName, SUM(TransLedgerDetails.ReceiptAmount) AS ReceiptAmount, SUM(TransLedgerDetails.PaymentAmount) AS PaymentAmount ";
                strQuery += "FROM ((TransLedgerHead INNER JOIN TransLedgerDetails ON TransLedgerHead.TransHeadNumber = TransLedgerDetails.TransHeadNumber) INNER JOIN MstrLedger ON TransLedgerDetails.LedgerNumberBook = MstrLedger.LedgerNumber) ";
                strQuery += "WHERE (TransLedgerHead.TransactionDate BETWEEN " + chrSingleQuote + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy", CultureInfo.InvariantCulture) + chrSingleQuote + " AND " + chrSingleQuote + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy", CultureInfo.InvariantCulture) + chrSingleQuote + ") ";
                if (BOGlobal.LocationNumber != 0) { strQuery += "AND (TransLedgerHead.LocationNumber = " + BOGlobal.LocationNumber + ") "; }
                strQuery += "GROUP BY MstrLedger.LedgerName ";

                // The finished query runs in one call, and objErr then takes the data layer's
                // error state for that run.
                objTable = BLDataAccess.ExecuteDataQuery(strQuery); objErr = BLDataAccess.objErr;
                objRetTable = objTable;
            }
            catch (Exception ex)
            {
                // On an exception the message is recorded in objErr and null is returned in place
                // of a table.
                objErr.SetError(-1, "ShowReportGeneral", ex.Message);
                objRetTable = null;
            }
            return objRetTable;
        }

        /// <summary>
        /// The report type and key pass unchanged to DAMstrItemPrice.ListGroupedItems. The
        /// transaction type argument is 1 when the key is positive and 0 otherwise: key 15 gives 1,
        /// while 0 or -3 gives 0. On an exception it returns null and leaves objErr untouched.
        /// </summary>
        public DataTable ShowItemPriceList(BOReportBasic boRptBasic)
        {
            byte bytTransType = 0;
            int intReportTypeNumber = 0;
            long lngReportKeyNumber = 0;
            DataTable objTable = new DataTable();

            try
            {
                intReportTypeNumber = boRptBasic.ReportTypeNumber;
                lngReportKeyNumber = boRptBasic.ReportKeyNumber;
                if (boRptBasic.ReportKeyNumber > 0) { bytTransType = 1; }

                DAMstrItemPrice daMstrItemPrice = new DAMstrItemPrice();
                objTable = daMstrItemPrice.ListGroupedItems(bytTransType, intReportTypeNumber, lngReportKeyNumber);

                return objTable;
            }
            catch (Exception) { return null; }
        }

        #endregion Method
    }
}
