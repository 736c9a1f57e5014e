/*
 * Builds and runs two report queries as raw SQL text. The first, a counter submission, totals
 * takings per transaction kind. The second lists stock levels, picking items against their
 * minimum, reorder or maximum limits. Each method reads its filters from a BOReportBasic and
 * assembles the SQL by string concatenation, with dates formatted dd/MMM/yyyy between chrDate
 * markers. It passes the text to BLDataAccess.ExecuteDataQuery and returns the resulting
 * DataTable. After a successful run the class field objErr takes BLDataAccess.objErr, and on an
 * exception each method returns null.
 */
#region NameSpaces

using System;
using System.Data;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using BasicTools.BOL;
using GeneralTools.BOL;
using Inventory.BOL;
using TransTools.BOL;
using DataAccess.BLL;
using BOGeneralOption = Inventory.BOL.BOGeneralOption;

#endregion

namespace Inventory.DAL
{
    public partial class DAReportDataQuery
    {
        /// <summary>
        /// Returns one row per transaction kind with cash, credit, card and total columns, filtered
        /// to the report date range and to either one counter or one user. The result is two
        /// pivoted queries joined by UNION ALL: sales-type documents pivoted on AccountType, then
        /// ledger receipts and payments pivoted on LedgerGroupNumber. If building or running the
        /// query throws, it records the error on objErr and returns null.
        /// </summary>
        public DataTable SalesCounterSubmission(BOReportBasic boRptBasic)
        {
            string Query = "";
            DataTable dataTable = new DataTable();

            try
            {
                // The SQL is built only on the SQL engine path; otherwise Query stays empty, and
                // that empty text is what gets passed to ExecuteDataQuery.
                if (DataAccess.BLL.BLDataAccess.IsSQLEngine == true)
                {
                    // Single quotes are doubled so the counter name fits inside a quoted SQL
                    // literal, and a null key becomes an empty string; for example O'Neil becomes
                    // O''Neil. Only the Counter_Wise branches use it.
                    string counterName = (boRptBasic.ReportKeyName ?? "").Replace("'", "''");

                    // AccountType values 1, 2 and 3 become CashAmount, CreditAmount and
                    // CardAmount. PIVOT leaves NULL where a kind has no rows of an account type,
                    // so TotalAmount wraps each in ISNULL; e.g. cash 400, no credit rows and card
                    // 300 give CreditAmount NULL and TotalAmount 700.
                    Query += "SELECT TransTypeNumber, TransTypeName, [1] AS CashAmount, [2] AS CreditAmount, [3] AS CardAmount, (ISNULL([1], 0) + ISNULL([2], 0) + ISNULL([3], 0)) AS TotalAmount ";
                    Query += "FROM (";
                    // Sales headers contribute the amount net of advance, TransactionAmount minus
                    // AdvanceAmount; e.g. 500 with 100 advance adds 400 under the header's own
                    // AccountType.
                    Query += "SELECT " + 102 + " AS  TransTypeNumber, 'Sales' AS TransTypeName, TransSalesHead.AccountType, (TransSalesHead.TransactionAmount - TransSalesHead.AdvanceAmount) AS TransactionAmount ";
                    Query += "FROM TransSalesHead ";
                    // Dates are written with ToString("dd/MMM/yyyy"), so the month abbreviation
                    // follows the current culture, and the same pair of bounds is repeated in
                    // every branch.
                    Query += "WHERE (TransSalesHead.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND ";
                    Query += "" + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                    // A sale that has any TransCardPayment row of type 102 is left out here, so
                    // its takings come only from the card payment branch below and are not counted
                    // twice.
                    Query += "AND (NOT (TransHeadNumber IN";
                    Query += "(SELECT DISTINCT TransHeadNumber ";
                    Query += "FROM TransCardPayment ";
                    Query += "WHERE (TransTypeNumber = " + 102 + ")))) ";

                    // Counter_Wise filters by counter name; every other report type compares the
                    // numeric ReportKeyNumber with UserNumber. The same choice is repeated for
                    // each branch and must stay in step so all branches cover the same scope.
                    if (boRptBasic.ReportTypeNumber == (short)eCounterReports.Counter_Wise)
                        Query += "AND (TransSalesHead.CounterName = '" + counterName + "')";
                    else
                        Query += "AND (TransSalesHead.UserNumber = " + boRptBasic.ReportKeyNumber + ")";

                    Query += "UNION ALL ";

                    // Card-paid sales are counted per payment row, with the account type taken
                    // from the card master rather than the sale header, so one sale split across
                    // two cards adds to whichever columns those cards map to. TransTypeNumber
                    // comes from the payment row, but the WHERE pins it to 102, so these rows
                    // group with the header rows above.
                    Query += "SELECT TransCardPayment.TransTypeNumber, 'Sales' AS TransTypeName, MstrCreditCards.AccountType, TransCardPayment.TransactionAmount ";
                    Query += "FROM TransCardPayment INNER JOIN ";
                    Query += "MstrCreditCards ON TransCardPayment.CreditCardNumber = MstrCreditCards.CreditCardNumber INNER JOIN ";
                    Query += "TransSalesHead ON TransCardPayment.TransHeadNumber = TransSalesHead.TransHeadNumber ";
                    Query += "WHERE (TransCardPayment.TransTypeNumber = " + 102 + ") AND (TransSalesHead.TransactionDate BETWEEN ";
                    Query += "" + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND ";
                    Query += "" + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";

                    if (boRptBasic.ReportTypeNumber == (short)eCounterReports.Counter_Wise)
                        Query += "AND (TransSalesHead.CounterName = '" + counterName + "')";
                    else
                        Query += "AND (TransSalesHead.UserNumber = " + boRptBasic.ReportKeyNumber + ")";

                    Query += "UNION ALL ";

                    // Sales returns follow the same header-or-card pattern under type 103, using
                    // the full TransactionAmount with no advance deduction.
                    Query += "SELECT " + 103 + " AS  TransTypeNumber, 'Sales Return' AS TransTypeName, TransSalesReturnHead.AccountType, TransSalesReturnHead.TransactionAmount ";
                    Query += "FROM TransSalesReturnHead ";
                    Query += "WHERE (TransSalesReturnHead.TransactionDate BETWEEN ";
                    Query += "" + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND ";
                    Query += "" + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                    Query += "AND (NOT (TransHeadNumber IN";
                    Query += "(SELECT DISTINCT TransHeadNumber ";
                    Query += "FROM TransCardPayment ";
                    Query += "WHERE (TransTypeNumber = " + 103 + ")))) ";

                    if (boRptBasic.ReportTypeNumber == (short)eCounterReports.Counter_Wise)
                        Query += "AND (TransSalesReturnHead.CounterName = '" + counterName + "')";
                    else
                        Query += "AND (TransSalesReturnHead.UserNumber = " + boRptBasic.ReportKeyNumber + ")";

                    Query += "UNION ALL ";

                    Query += "SELECT TransCardPayment.TransTypeNumber, 'Sales Return' AS TransTypeName, MstrCreditCards.AccountType, TransCardPayment.TransactionAmount ";
                    Query += "FROM TransCardPayment INNER JOIN ";
                    Query += "MstrCreditCards ON TransCardPayment.CreditCardNumber = MstrCreditCards.CreditCardNumber INNER JOIN ";
                    Query += "TransSalesReturnHead ON TransCardPayment.TransHeadNumber = TransSalesReturnHead.TransHeadNumber ";
                    Query += "WHERE (TransCardPayment.TransTypeNumber = " + 103 + ") AND (TransSalesReturnHead.TransactionDate BETWEEN ";
                    Query += "" + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND ";
                    Query += "" + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";

                    if (boRptBasic.ReportTypeNumber == (short)eCounterReports.Counter_Wise)
                        Query += "AND (TransSalesReturnHead.CounterName = '" + counterName + "')";
                    else
                        Query += "AND (TransSalesReturnHead.UserNumber = " + boRptBasic.ReportKeyNumber + ")";

                    Query += "UNION ALL ";

                    // Sales orders, and quotations under type 113 below, contribute only their
                    // AdvanceAmount, not the document total.
                    Query += "SELECT " + 114 + " AS  TransTypeNumber, 'Sales Order' AS TransTypeName, TransSalesOrderHead.AccountType, TransSalesOrderHead.AdvanceAmount AS TransactionAmount ";
                    Query += "FROM TransSalesOrderHead ";
                    Query += "WHERE (TransSalesOrderHead.TransactionDate BETWEEN ";
                    Query += "" + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND ";
                    Query += "" + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                    Query += "AND (NOT (TransHeadNumber IN";
                    Query += "(SELECT DISTINCT TransHeadNumber ";
                    Query += "FROM TransCardPayment ";
                    Query += "WHERE (TransTypeNumber = " + 114 + ")))) ";

                    if (boRptBasic.ReportTypeNumber == (short)eCounterReports.Counter_Wise)
                        Query += "AND (TransSalesOrderHead.CounterName = '" + counterName + "')";
                    else
                        Query += "AND (TransSalesOrderHead.UserNumber = " + boRptBasic.ReportKeyNumber + ")";

                    Query += "UNION ALL ";

                    Query += "SELECT TransCardPayment.TransTypeNumber, 'Sales Order' AS TransTypeName, MstrCreditCards.AccountType, TransCardPayment.TransactionAmount ";
                    Query += "FROM TransCardPayment INNER JOIN ";
                    Query += "MstrCreditCards ON TransCardPayment.CreditCardNumber = MstrCreditCards.CreditCardNumber INNER JOIN ";
                    Query += "TransSalesOrderHead ON TransCardPayment.TransHeadNumber = TransSalesOrderHead.TransHeadNumber ";
                    Query += "WHERE (TransCardPayment.TransTypeNumber = " + 114 + ") AND (TransSalesOrderHead.TransactionDate BETWEEN ";
                    Query += "" + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND ";
                    Query += "" + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";

                    if (boRptBasic.ReportTypeNumber == (short)eCounterReports.Counter_Wise)
                        Query += "AND (TransSalesOrderHead.CounterName = '" + counterName + "')";
                    else
                        Query += "AND (TransSalesOrderHead.UserNumber = " + boRptBasic.ReportKeyNumber + ")";

                    Query += "UNION ALL ";

                    // Collections use type 131 and the full TransactionAmount, with the same
                    // card-payment exclusion and card branch.
                    Query += "SELECT " + 131 + " AS  TransTypeNumber, 'Counter Collection' AS TransTypeName, TransCollectionHead.AccountType, TransCollectionHead.TransactionAmount ";
                    Query += "FROM TransCollectionHead ";
                    Query += "WHERE (TransCollectionHead.TransactionDate BETWEEN ";
                    Query += "" + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND ";
                    Query += "" + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                    Query += "AND (NOT (TransHeadNumber IN";
                    Query += "(SELECT DISTINCT TransHeadNumber ";
                    Query += "FROM TransCardPayment ";
                    Query += "WHERE (TransTypeNumber = " + 131 + ")))) ";

                    if (boRptBasic.ReportTypeNumber == (short)eCounterReports.Counter_Wise)
                        Query += "AND (TransCollectionHead.CounterName = '" + counterName + "')";
                    else
                        Query += "AND (TransCollectionHead.UserNumber = " + boRptBasic.ReportKeyNumber + ")";

                    Query += "UNION ALL ";

                    Query += "SELECT TransCardPayment.TransTypeNumber, 'Counter Collection' AS TransTypeName, MstrCreditCards.AccountType, TransCardPayment.TransactionAmount ";
                    Query += "FROM TransCardPayment INNER JOIN ";
                    Query += "MstrCreditCards ON TransCardPayment.CreditCardNumber = MstrCreditCards.CreditCardNumber INNER JOIN ";
                    Query += "TransCollectionHead ON TransCardPayment.TransHeadNumber = TransCollectionHead.TransHeadNumber ";
                    Query += "WHERE (TransCardPayment.TransTypeNumber = " + 131 + ") AND (TransCollectionHead.TransactionDate BETWEEN ";
                    Query += "" + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND ";
                    Query += "" + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";

                    if (boRptBasic.ReportTypeNumber == (short)eCounterReports.Counter_Wise)
                        Query += "AND (TransCollectionHead.CounterName = '" + counterName + "')";
                    else
                        Query += "AND (TransCollectionHead.UserNumber = " + boRptBasic.ReportKeyNumber + ")";

                    Query += "UNION ALL ";

                    Query += "SELECT " + 113 + " AS  TransTypeNumber, 'Quotation' AS TransTypeName, TransQuotationHead.AccountType, TransQuotationHead.AdvanceAmount AS TransactionAmount ";
                    Query += "FROM TransQuotationHead ";
                    Query += "WHERE (TransQuotationHead.TransactionDate BETWEEN ";
                    Query += "" + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND ";
                    Query += "" + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                    Query += "AND (NOT (TransHeadNumber IN";
                    Query += "(SELECT DISTINCT TransHeadNumber ";
                    Query += "FROM TransCardPayment ";
                    Query += "WHERE (TransTypeNumber = " + 113 + ")))) ";

                    if (boRptBasic.ReportTypeNumber == (short)eCounterReports.Counter_Wise)
                        Query += "AND (TransQuotationHead.CounterName = '" + counterName + "')";
                    else
                        Query += "AND (TransQuotationHead.UserNumber = " + boRptBasic.ReportKeyNumber + ")";

                    Query += "UNION ALL ";

                    Query += "SELECT TransCardPayment.TransTypeNumber, 'Quotation' AS TransTypeName, MstrCreditCards.AccountType, TransCardPayment.TransactionAmount ";
                    Query += "FROM TransCardPayment INNER JOIN ";
                    Query += "MstrCreditCards ON TransCardPayment.CreditCardNumber = MstrCreditCards.CreditCardNumber INNER JOIN ";
                    Query += "TransQuotationHead ON TransCardPayment.TransHeadNumber = TransQuotationHead.TransHeadNumber ";
                    Query += "WHERE (TransCardPayment.TransTypeNumber = " + 113 + ") AND (TransQuotationHead.TransactionDate BETWEEN ";
                    Query += "" + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND ";
                    Query += "" + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";

                    if (boRptBasic.ReportTypeNumber == (short)eCounterReports.Counter_Wise)
                        Query += "AND (TransQuotationHead.CounterName = '" + counterName + "')";
                    else
                        Query += "AND (TransQuotationHead.UserNumber = " + boRptBasic.ReportKeyNumber + ")";

                    // PIVOT groups by the remaining columns, TransTypeNumber and TransTypeName, so
                    // each kind yields one row whose account type columns are sums.
                    Query += ") AS SourceTable ";
                    Query += "PIVOT(SUM(TransactionAmount) FOR AccountType IN([1],[2],[3])) AS PivotTable ";

                    // The second half must produce the same six columns in the same order for
                    // UNION ALL to line them up.
                    Query += "UNION ALL ";

                    // Ledger entries pivot LedgerGroupNumber 11 into CashAmount and 12 into
                    // CardAmount. CreditAmount is a constant 0, so TotalAmount adds only the two
                    // pivoted columns.
                    Query += "SELECT TransTypeNumber, TransTypeName, [11] AS CashAmount, 0 AS CreditAmount, [12] AS CardAmount, (ISNULL([11], 0) + ISNULL([12], 0)) AS TotalAmount ";
                    Query += "FROM(";

                    // Ledger amounts are first summed per transaction type and ledger group, and
                    // the pivot then sums those subtotals again.
                    Query += "SELECT TransLedgerMain.TransTypeNumber, ";
                    // Type 11 is labelled Receipt and anything else Payment; the HAVING below
                    // keeps only 11 and 12, so the ELSE covers only 12.
                    Query += "CASE WHEN TransLedgerMain.TransTypeNumber = 11 THEN 'Receipt' ELSE 'Payment' END AS TransTypeName, ";
                    Query += "SUM(TransLedgerMain.TransactionAmount) AS SumOfTransAmount, MstrLedger.LedgerGroupNumber ";
                    Query += "FROM TransLedgerMain INNER JOIN ";
                    // LedgerNumberBook links to the ledger master to pick up the group number used
                    // as the pivot key.
                    Query += "MstrLedger ON TransLedgerMain.LedgerNumberBook = MstrLedger.LedgerNumber ";
                    Query += "WHERE (TransLedgerMain.TransactionDate BETWEEN ";
                    Query += "" + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND ";
                    Query += "" + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";

                    if (boRptBasic.ReportTypeNumber == (short)eCounterReports.Counter_Wise)
                        Query += "AND (TransLedgerMain.CounterName = '" + counterName + "')";
                    else
                        Query += "AND (TransLedgerMain.UserNumber = " + boRptBasic.ReportKeyNumber + ")";

                    Query += "GROUP BY TransLedgerMain.TransTypeNumber, MstrLedger.LedgerGroupNumber ";
                    // Filtering by type in HAVING rather than WHERE still works because
                    // TransTypeNumber is a grouping column.
                    Query += "HAVING ((TransLedgerMain.TransTypeNumber = 11) OR (TransLedgerMain.TransTypeNumber = 12)) ";

                    Query += ") AS SourceTable ";
                    Query += "PIVOT(SUM(SumOfTransAmount) FOR LedgerGroupNumber IN([11],[12])) AS PivotTable ";
                }

                // objErr is taken from the data access layer right after the call, so callers can
                // read the run's error state from this object.
                dataTable = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(Query);
                objErr = DataAccess.BLL.BLDataAccess.objErr;
                return dataTable;
            }
            catch (Exception ex)
            {
                // Records the exception message under the method name before returning null, so
                // callers need to handle a null table.
                objErr.SetError((sbyte)ErrorTypes.General, "SalesCounterSubmission", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Lists active items whose summed stock movement crosses the chosen limit, optionally
        /// limited to one item group, category, HSN code, manufacturer or supplier. The query is
        /// built in five pieces that are joined in order: select list, FROM and joins, WHERE, GROUP
        /// BY, and HAVING with ORDER BY.
        /// </summary>
        public DataTable ShowStockLevels(BOReportBasic boRptBasic)
        {            
            string stQry = "";

            // stQry1 to stQry5 hold the select list, FROM clause, WHERE, GROUP BY, and HAVING plus
            // ORDER BY respectively. They are filled in out of order and only concatenated at the
            // end.
            string stQry1 = "";
            string stQry2 = "";
            string stQry3 = "";
            string stQry4 = "";
            string stQry5 = "";

            DataTable dataTable = new DataTable();

            try
            {
                // The outer SUMs add the ItemStock figures over each grouped item row.
                stQry1 = "SELECT SUM(StockInward) AS StockInward, SUM(StockOutward) AS StockOutward, SUM(CurrentStock) AS CurrentStock, ";
                // The FROM clause opens three parentheses: the first closes after the item details
                // join, the second after the ItemStock join, and the third is closed by one of the
                // group type branches below.
                stQry2 = "FROM (((MstrItems INNER JOIN MstrItemDetails ON MstrItems.ItemNumber = MstrItemDetails.ItemNumber) ";
                // The derived table ItemStock gives one row per ItemNumber with inward, outward
                // and their difference; e.g. inward 50 and outward 45 give CurrentStock 5.
                stQry2 += "LEFT OUTER JOIN (SELECT ItemNumber, SUM(StockInward) AS StockInward, SUM(StockOutward) AS StockOutward, SUM(StockInward) - SUM(StockOutward) AS CurrentStock ";
                stQry2 += "FROM TransItemStock ";
                // Movements are counted from the global opening stock date up to the report stop
                // date; ReportStartDate is not part of this window.
                stQry2 += "WHERE (TransactionDate BETWEEN " + chrDate + BOGlobal.OpeningStock.ToString("dd/MMM/yyyy") + chrDate + " AND ";
                stQry2 += "" + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";

                // Stock is limited to the current location only when a location is set and the
                // stock consolidated option is off; otherwise all locations are summed.
                if (BOGlobal.LocationNumber != 0 && BOGeneralOption.StockConsolidated == false)
                    stQry2 += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";

                // The LEFT OUTER JOIN keeps items that have no movements in the window, and their
                // stock columns are then NULL.
                stQry2 += "GROUP BY ItemNumber) AS ItemStock ON MstrItems.ItemNumber = ItemStock.ItemNumber) ";

                // The unit name comes from the item's basic unit; the outer join keeps items whose
                // unit is not found.
                stQry2 += "LEFT OUTER JOIN MstrUnits ON MstrItems.UnitNumberBasic = MstrUnits.UnitNumber ";

                // Only items with ItemStatus 1 are listed.
                stQry3 = "WHERE (MstrItems.ItemStatus = 1) ";
                // Each group type filters on GroupKeyNumber: item group, category and HSN use
                // MstrItems columns, while manufacturer and supplier use MstrItemDetails. Every
                // branch, including the final else with no filter, appends the closing parenthesis
                // for the FROM clause, so any new branch must do the same.
                if (boRptBasic.GroupTypeNumber == (short)eGroupType.ItemGroup)
                {
                    stQry2 += ")";
                    stQry3 += "AND (MstrItems.ItemGroupNumber = " + boRptBasic.GroupKeyNumber + ") ";
                }
                else if (boRptBasic.GroupTypeNumber == (short)eGroupType.Category)
                {
                    stQry2 += ")";
                    stQry3 += "AND (MstrItems.CategoryNumber = " + boRptBasic.GroupKeyNumber + ") ";
                }
                else if (boRptBasic.GroupTypeNumber == (short)eGroupType.HSNCode)
                {
                    stQry2 += ")";
                    stQry3 += "AND (MstrItems.HSNNumber = " + boRptBasic.GroupKeyNumber + ") ";
                }
                else if (boRptBasic.GroupTypeNumber == (short)eGroupType.Manufacture)
                {
                    stQry2 += ")";
                    stQry3 += "AND (MstrItemDetails.ManufactureNumber = " + boRptBasic.GroupKeyNumber + ") ";
                }
                else if (boRptBasic.GroupTypeNumber == (short)eGroupType.Supplier)
                {
                    stQry2 += ")";
                    stQry3 += "AND (MstrItemDetails.LedgerNumberSupplier = " + boRptBasic.GroupKeyNumber + ") ";
                }
                else
                {
                    stQry2 += ")";
                }

                {
                    // This block builds the per-item columns, the grouping and the level test.
                    stQry1 += "MstrItems.ItemNumber AS MasterKeyNumber, MstrItems.ItemName, MstrItems.ItemCode, MstrUnits.UnitName, ";
                    stQry1 += "MstrItemDetails.StockMinimum, MstrItemDetails.StockMaximum, MstrItemDetails.StockReorder ";

                    // GROUP BY lists every non-aggregated select column, and the limit columns
                    // must be here for HAVING to compare against them.
                    stQry4 = "GROUP BY MstrItems.ItemNumber, MstrItems.ItemName, MstrItems.ItemCode, UnitName, ";
                    stQry4 += "MstrItemDetails.StockMinimum, MstrItemDetails.StockMaximum, MstrItemDetails.StockReorder ";

                    // Minimum_Level lists items at or below StockMinimum and Reorder_Level lists
                    // items at or below StockReorder; any other report type lists items at or
                    // above StockMaximum. With current stock 5 and minimum 10, the item appears in
                    // the minimum report. An item whose summed stock is NULL meets none of these
                    // comparisons and is not listed.
                    if (boRptBasic.ReportTypeNumber == (short)eStockLevels.Minimum_Level)
                        stQry5 = "HAVING (SUM(CurrentStock) <= MstrItemDetails.StockMinimum) ";
                    else if (boRptBasic.ReportTypeNumber == (short)eStockLevels.Reorder_Level)
                        stQry5 = "HAVING (SUM(CurrentStock) <= MstrItemDetails.StockReorder) ";
                    else
                        stQry5 = "HAVING (SUM(CurrentStock) >= MstrItemDetails.StockMaximum) ";

                    stQry5 += "ORDER BY MstrItems.ItemName, UnitName ";
                }

                // The order of concatenation matters, because the FROM text closes its last
                // parenthesis before the WHERE text starts.
                stQry = stQry1 + stQry2 + stQry3 + stQry4 + stQry5;
                dataTable = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(stQry);
                objErr = DataAccess.BLL.BLDataAccess.objErr;
                return dataTable;
            }
            catch (Exception ex)
            {
                // Unlike SalesCounterSubmission, this method does not record the exception on
                // objErr, so the caller only sees null.
                return null;
            }
        }
    }
}
