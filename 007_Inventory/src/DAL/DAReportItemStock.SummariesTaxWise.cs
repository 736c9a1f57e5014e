/*
 * Builds report queries as SQL text, runs them through BLDataAccess.ExecuteDataQuery and returns
 * the resulting DataTable. Most methods first call AssignReportTables with the report type number
 * to get the head, detail and service table names. They then join the head and detail tables on
 * TransHeadNumber, filter on a TransactionDate range whose bounds are wrapped in chrDate, and
 * optionally narrow the result by ReportKeyNumber. ShowReportMainTransactions instead names four
 * fixed transaction table pairs. ShowTaxWiseReport uses ReportKeyNumber as a mode number and hands
 * off to one of seven tax report builders. Every method returns null when any exception is raised,
 * so callers must tell a null result apart from an empty table.
 */
using System;
using System.Data;
using TransTools.BOL;
using DataAccess.BLL;
using BasicTools.BOL;

namespace Inventory.DAL
{
    public partial class DAReportItemStock
    {
        /// <summary>
        /// Totals sales detail lines per item for the date range, with one row per item and tax
        /// rate pair. ReportKeyNumber, when non-zero, limits the rows to transactions whose head
        /// LedgerNumber matches it. The MasterKeyName and MasterKeyNumber aliases are shared with
        /// the other summary methods, so one consumer can read any of them.
        /// </summary>
        public DataTable ShowReportItemSummary(BOReportBasic boRptBasic)
        {
            string strSql = string.Empty;
            string tableHead = string.Empty;
            string tableDetails = string.Empty;
            string tableService = string.Empty;
            DataTable myTable = new DataTable();
            try
            {
                // The three names are filled through ref by the report type, so the same SQL text
                // serves several transaction kinds; the strings must be set before any of the
                // concatenation below.
                AssignReportTables(boRptBasic.ReportTypeNumber, ref tableHead, ref tableDetails, ref tableService);
                // AVG of ItemUnitPrice is a plain average over detail lines and ignores quantity.
                // For example, one line at 10 with quantity 1 and one at 20 with quantity 9 give
                // 15, not the weighted 19.
                strSql = "SELECT MstrItems.ItemName AS MasterKeyName, " + tableDetails + ".ItemNumber AS MasterKeyNumber, AVG(" + tableDetails + ".ItemUnitPrice) AS AvgOfNetUnitPrice, SUM(" + tableDetails + ".ItemQuantity) AS SumOfItemQuantity, SUM(" + tableDetails + ".DiscQuantity) AS SumOfDiscQuantity, " + tableDetails + ".SalesTaxRate ";
                // Report type 107 reads no discount, tax, cess or KFC sums and reports them as
                // constant zeros. Its total is taken from GrossAmount, so the result keeps the
                // same column set as the other branch.
                if (boRptBasic.ReportTypeNumber == 107)
                {
                    strSql = strSql + ", 0 AS SumOfItemDiscAmount, 0 AS SumOfSalesTaxAmount, 0 AS SumOfItemCessAmount, 0 AS SumOfKFCAmount, SUM(" + tableDetails + ".GrossAmount) AS SumOfItemTotalAmount ";
                }
                else
                {
                    strSql = strSql + ", SUM(" + tableDetails + ".ItemDiscAmount) AS SumOfItemDiscAmount, SUM(" + tableDetails + ".SalesTaxAmount) AS SumOfSalesTaxAmount, SUM(" + tableDetails + ".ItemCessAmount) AS SumOfItemCessAmount, SUM(" + tableDetails + ".ItemKFCAmount) AS SumOfKFCAmount, SUM(" + tableDetails + ".ItemTotalAmount) AS SumOfItemTotalAmount ";
                }
                // Both joins are inner, so detail lines whose ItemNumber has no MstrItems row drop
                // out of the totals. The nesting parentheses keep the multi-join form that Access
                // requires, and the same text also runs on SQL Server.
                strSql = strSql + "FROM ((" + tableHead + " INNER JOIN " + tableDetails + " ON " + tableHead + ".TransHeadNumber = " + tableDetails + ".TransHeadNumber) INNER JOIN MstrItems ON " + tableDetails + ".ItemNumber = MstrItems.ItemNumber) ";
                // The date bounds are formatted as day, abbreviated month name and four-digit
                // year. Because no format provider is passed, the month name and the separator
                // follow the current culture. BETWEEN includes both end dates.
                strSql = strSql + "WHERE (" + tableHead + ".TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                // Zero means no ledger was chosen, so every ledger in the range is included.
                if (boRptBasic.ReportKeyNumber != 0)
                {
                    strSql = strSql + "AND (" + tableHead + ".LedgerNumber = " + boRptBasic.ReportKeyNumber + ") ";
                }
                // SalesTaxRate is grouped along with the item, so an item sold at two different
                // rates yields two rows with the same MasterKeyName.
                strSql = strSql + "GROUP BY MstrItems.ItemName, " + tableDetails + ".ItemNumber, " + tableDetails + ".SalesTaxRate ";
                strSql = strSql + "ORDER BY MstrItems.ItemName";
                myTable = BLDataAccess.ExecuteDataQuery(strSql);
                return myTable;
            }
            catch (Exception myException)
            {
                // The exception is dropped and null is returned, so no partial table from a failed
                // query reaches the caller.
                return null;
            }
        }

        /// <summary>
        /// Totals detail lines per item group for the date range. ReportKeyNumber is not applied
        /// here, so every group with sales in the range is listed.
        /// </summary>
        public DataTable ShowReportItemGroupWise(BOReportBasic boRptBasic)
        {
            string strSql = string.Empty;
            string tableHead = string.Empty;
            string tableDetails = string.Empty;
            string tableService = string.Empty;
            DataTable myTable = new DataTable();
            try
            {
                AssignReportTables(boRptBasic.ReportTypeNumber, ref tableHead, ref tableDetails, ref tableService);
                // The key number is read from MstrItems.ItemGroupNumber rather than from the group
                // table. A group number with no MstrItemGroups row still gets its own row, with a
                // null name.
                strSql = "SELECT MstrItemGroups.ItemGroupName AS MasterKeyName, MstrItems.ItemGroupNumber AS MasterKeyNumber, AVG(" + tableDetails + ".ItemUnitPrice) AS AvgOfNetUnitPrice, SUM(" + tableDetails + ".ItemQuantity) AS SumOfItemQuantity, SUM(" + tableDetails + ".ItemDiscAmount) AS SumOfItemDiscAmount, SUM(" + tableDetails + ".SalesTaxAmount) AS SumOfSalesTaxAmount, SUM(" + tableDetails + ".ItemCessAmount) AS SumOfItemCessAmount, SUM(" + tableDetails + ".ItemKFCAmount) AS SumOfKFCAmount, SUM(" + tableDetails + ".ItemTotalAmount) AS SumOfItemTotalAmount ";
                // The inner join to MstrItems means that only detail lines whose item exists are
                // counted in any group.
                strSql = strSql + "FROM (((" + tableHead + " INNER JOIN " + tableDetails + " ON " + tableHead + ".TransHeadNumber = " + tableDetails + ".TransHeadNumber) INNER JOIN MstrItems ON " + tableDetails + ".ItemNumber = MstrItems.ItemNumber) ";
                // The left join keeps items whose group number has no match in MstrItemGroups, so
                // their amounts are not lost from the totals.
                strSql = strSql + "LEFT OUTER JOIN MstrItemGroups ON MstrItems.ItemGroupNumber = MstrItemGroups.ItemGroupNumber) ";
                strSql = strSql + "WHERE (" + tableHead + ".TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                // Both group columns must appear here because both are selected without an
                // aggregate.
                strSql = strSql + "GROUP BY MstrItems.ItemGroupNumber, MstrItemGroups.ItemGroupName ";
                strSql = strSql + "ORDER BY MstrItemGroups.ItemGroupName";
                myTable = BLDataAccess.ExecuteDataQuery(strSql);
                return myTable;
            }
            catch (Exception myException)
            {
                return null;
            }
        }

        /// <summary>
        /// Totals detail lines per ledger on the transaction head for the date range. This mirrors
        /// ShowReportItemSummary: there the key picks a ledger and the rows are items, while here
        /// the key picks an item and the rows are ledgers.
        /// </summary>
        public DataTable ShowReportCustomerSummary(BOReportBasic boRptBasic)
        {
            string strSql = string.Empty;
            string tableHead = string.Empty;
            string tableDetails = string.Empty;
            string tableService = string.Empty;
            DataTable myTable = new DataTable();
            try
            {
                AssignReportTables(boRptBasic.ReportTypeNumber, ref tableHead, ref tableDetails, ref tableService);
                // Unlike the item summary, no GrossAmount or SalesTaxRate column is read and the
                // discount and tax sums are always computed, whatever the report type.
                strSql = "SELECT MstrLedger.LedgerName AS MasterKeyName, " + tableHead + ".LedgerNumber AS MasterKeyNumber, AVG(" + tableDetails + ".ItemUnitPrice) AS AvgOfNetUnitPrice, SUM(" + tableDetails + ".ItemQuantity) AS SumOfItemQuantity, SUM(" + tableDetails + ".ItemDiscAmount) AS SumOfItemDiscAmount, SUM(" + tableDetails + ".SalesTaxAmount) AS SumOfSalesTaxAmount, SUM(" + tableDetails + ".ItemCessAmount) AS SumOfItemCessAmount, SUM(" + tableDetails + ".ItemKFCAmount) AS SumOfKFCAmount, SUM(" + tableDetails + ".ItemTotalAmount) AS SumOfItemTotalAmount ";
                strSql = strSql + "FROM ((" + tableHead + " INNER JOIN " + tableDetails + " ON " + tableHead + ".TransHeadNumber = " + tableDetails + ".TransHeadNumber) ";
                // The left join keeps heads whose LedgerNumber has no MstrLedger row; their totals
                // are grouped under a null name.
                strSql = strSql + "LEFT OUTER JOIN MstrLedger ON " + tableHead + ".LedgerNumber = MstrLedger.LedgerNumber) ";
                strSql = strSql + "WHERE (" + tableHead + ".TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                // A non-zero key limits the totals to detail lines for that single item number, so
                // each ledger row shows only that item's quantities and amounts.
                if (boRptBasic.ReportKeyNumber != 0)
                {
                    strSql = strSql + "AND (" + tableDetails + ".ItemNumber = " + boRptBasic.ReportKeyNumber + ") ";
                }
                // The sort is by name, so two ledgers sharing a name stay separate rows because
                // LedgerNumber is grouped as well.
                strSql = strSql + "GROUP BY " + tableHead + ".LedgerNumber, MstrLedger.LedgerName ";
                strSql = strSql + "ORDER BY MstrLedger.LedgerName";
                myTable = BLDataAccess.ExecuteDataQuery(strSql);
                return myTable;
            }
            catch (Exception myException)
            {
                return null;
            }
        }

        /// <summary>
        /// Has two result shapes chosen by ReportKeyNumber. With zero it gives one summed row per
        /// salesman ledger. With a salesman number it gives one unsummed row per detail line of
        /// that salesman, ordered by date. The column aliases are the same in both shapes, so one
        /// consumer can read either.
        /// </summary>
        public DataTable ShowReportSalesman(BOReportBasic boRptBasic)
        {
            string strSql = string.Empty;
            string tableHead = string.Empty;
            string tableDetails = string.Empty;
            string tableService = string.Empty;
            DataTable myTable = new DataTable();
            try
            {
                AssignReportTables(boRptBasic.ReportTypeNumber, ref tableHead, ref tableDetails, ref tableService);
                // The select list is chosen before FROM because the detail shape has no aggregates
                // and no GROUP BY, while the summary shape needs both.
                if (boRptBasic.ReportKeyNumber != 0)
                {
                    // Here MasterKeyName is the head's CustomerName and MasterKeyNumber is the
                    // TransHeadNumber. The SumOf and AvgOf aliases hold single line values, not
                    // sums.
                    strSql = "SELECT " + tableHead + ".CustomerName AS MasterKeyName, " + tableHead + ".TransHeadNumber AS MasterKeyNumber, " + tableDetails + ".ItemUnitPrice AS AvgOfNetUnitPrice, " + tableDetails + ".ItemQuantity AS SumOfItemQuantity, " + tableDetails + ".GrossAmount AS SumOfGrossAmount, " + tableDetails + ".ItemDiscAmount AS SumOfItemDiscAmount, " + tableDetails + ".ItemNetAmount AS SumOfItemNetAmount, " + tableDetails + ".SalesTaxAmount AS SumOfSalesTaxAmount, " + tableDetails + ".ItemCessAmount AS SumOfItemCessAmount, " + tableDetails + ".ItemKFCAmount AS SumOfKFCAmount, " + tableDetails + ".ItemTotalAmount AS SumOfItemTotalAmount ";
                }
                else
                {
                    // Here rows are keyed by LedgerNumberSalesman, and the salesman name comes
                    // from MstrLedger through the join below.
                    strSql = "SELECT MstrLedger.LedgerName AS MasterKeyName, " + tableHead + ".LedgerNumberSalesman AS MasterKeyNumber, AVG(" + tableDetails + ".ItemUnitPrice) AS AvgOfNetUnitPrice, SUM(" + tableDetails + ".ItemQuantity) AS SumOfItemQuantity, SUM(" + tableDetails + ".GrossAmount) AS SumOfGrossAmount, SUM(" + tableDetails + ".ItemDiscAmount) AS SumOfItemDiscAmount, SUM(" + tableDetails + ".ItemNetAmount) AS SumOfItemNetAmount, SUM(" + tableDetails + ".SalesTaxAmount) AS SumOfSalesTaxAmount, SUM(" + tableDetails + ".ItemCessAmount) AS SumOfItemCessAmount, SUM(" + tableDetails + ".ItemKFCAmount) AS SumOfKFCAmount, SUM(" + tableDetails + ".ItemTotalAmount) AS SumOfItemTotalAmount ";
                }
                strSql = strSql + "FROM ((" + tableHead + " INNER JOIN " + tableDetails + " ON " + tableHead + ".TransHeadNumber = " + tableDetails + ".TransHeadNumber) ";
                // The left join keeps transactions whose salesman number has no ledger row, so
                // they still appear in the date-range totals.
                strSql = strSql + "LEFT OUTER JOIN MstrLedger ON " + tableHead + ".LedgerNumberSalesman = MstrLedger.LedgerNumber) ";
                strSql = strSql + "WHERE (" + tableHead + ".TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                // The filter and the ordering are added together because GROUP BY is used only in
                // the other branch, and GROUP BY must come before ORDER BY.
                if (boRptBasic.ReportKeyNumber != 0)
                {
                    strSql = strSql + "AND (" + tableHead + ".LedgerNumberSalesman = " + boRptBasic.ReportKeyNumber + ") ";
                    strSql = strSql + "ORDER BY " + tableHead + ".TransactionDate, " + tableHead + ".TransHeadNumber";
                }
                else
                {
                    // Both columns are grouped because the name is selected alongside the number
                    // without an aggregate.
                    strSql = strSql + "GROUP BY " + tableHead + ".LedgerNumberSalesman, MstrLedger.LedgerName ";
                    strSql = strSql + "ORDER BY MstrLedger.LedgerName";
                }
                myTable = BLDataAccess.ExecuteDataQuery(strSql);
                return myTable;
            }
            catch (Exception myException)
            {
                return null;
            }
        }

        /// <summary>
        /// Lists transaction heads, one row per invoice, with the area code name reached through
        /// the customer's MstrLedgerDetails row. No detail table is read, so amounts are the head's
        /// DiscountAmount and TransactionAmount.
        /// </summary>
        public DataTable ShowReportInvoiceAreaWise(BOReportBasic boRptBasic)
        {
            string strSql = string.Empty;
            string tableHead = string.Empty;
            string tableDetails = string.Empty;
            string tableService = string.Empty;
            DataTable myTable = new DataTable();
            try
            {
                AssignReportTables(boRptBasic.ReportTypeNumber, ref tableHead, ref tableDetails, ref tableService);
                // Only head columns are used, so the detail and service table names returned by
                // AssignReportTables play no part in this query.
                strSql = "SELECT " + tableHead + ".TransHeadNumber, " + tableHead + ".TransactionNumber, " + tableHead + ".TransactionDate, ";
                // The account type label uses CASE for the SQL engine and nested IIF otherwise,
                // because the other engine evaluated here accepts IIF. In both forms 1 gives Cash,
                // 2 gives Credit and any other value, including null, gives Card.
                if (BLDataAccess.IsSQLEngine)
                {
                    strSql = strSql + "CASE WHEN " + tableHead + ".AccountType = 1 THEN 'Cash' ELSE CASE WHEN " + tableHead + ".AccountType = 2 THEN 'Credit' ELSE 'Card' END END AS AccountType, ";
                }
                else
                {
                    strSql = strSql + "IIF((" + tableHead + ".AccountType = 1), 'Cash', IIF((" + tableHead + ".AccountType = 2), 'Credit', 'Card')) AS AccountType, ";
                }
                strSql = strSql + "MstrAreaCodes.AreaCodeName, " + tableHead + ".CustomerName, " + tableHead + ".CustomerPhone, " + tableHead + ".DiscountAmount, " + tableHead + ".TransactionAmount ";
                // Both joins are inner, so invoices whose ledger has no MstrLedgerDetails row or
                // no matching area code are left out. A ledger with more than one details row
                // would list its invoices once per row.
                strSql = strSql + "FROM (" + tableHead + " INNER JOIN MstrLedgerDetails ON " + tableHead + ".LedgerNumber = MstrLedgerDetails.LedgerNumber) INNER JOIN MstrAreaCodes ON MstrLedgerDetails.AreaCodeNumber = MstrAreaCodes.AreaCodeNumber ";
                strSql = strSql + "WHERE (" + tableHead + ".TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                // A non-zero key limits the list to a single area code number.
                if (boRptBasic.ReportKeyNumber != 0)
                {
                    strSql = strSql + "AND (MstrLedgerDetails.AreaCodeNumber = " + boRptBasic.ReportKeyNumber + ") ";
                }
                // Sorting by area name first keeps each area's invoices together for grouping in
                // the report.
                strSql = strSql + "ORDER BY MstrAreaCodes.AreaCodeName, " + tableHead + ".TransactionNumber ";
                myTable = BLDataAccess.ExecuteDataQuery(strSql);
                return myTable;
            }
            catch (Exception myException)
            {
                return null;
            }
        }

        /// <summary>
        /// Same invoice list as the area report, but it is grouped by the cost centre on the head
        /// instead of by the customer's area.
        /// </summary>
        public DataTable ShowReportInvoiceCostCentre(BOReportBasic boRptBasic)
        {
            string strSql = string.Empty;
            string tableHead = string.Empty;
            string tableDetails = string.Empty;
            string tableService = string.Empty;
            DataTable myTable = new DataTable();
            try
            {
                AssignReportTables(boRptBasic.ReportTypeNumber, ref tableHead, ref tableDetails, ref tableService);
                strSql = "SELECT " + tableHead + ".TransHeadNumber, " + tableHead + ".TransactionNumber, " + tableHead + ".TransactionDate, ";
                if (BLDataAccess.IsSQLEngine)
                {
                    strSql = strSql + "CASE WHEN " + tableHead + ".AccountType = 1 THEN 'Cash' ELSE CASE WHEN " + tableHead + ".AccountType = 2 THEN 'Credit' ELSE 'Card' END END AS AccountType, ";
                }
                else
                {
                    strSql = strSql + "IIF((" + tableHead + ".AccountType = 1), 'Cash', IIF((" + tableHead + ".AccountType = 2), 'Credit', 'Card')) AS AccountType, ";
                }
                strSql = strSql + "MstrCostCentres.CostCentreName, " + tableHead + ".CustomerName, " + tableHead + ".CustomerPhone, " + tableHead + ".DiscountAmount, " + tableHead + ".TransactionAmount ";
                // A left join is used here, unlike the area report, so invoices with no matching
                // cost centre are still listed with a null name.
                strSql = strSql + "FROM (" + tableHead + " LEFT OUTER JOIN MstrCostCentres ON " + tableHead + ".CostCentreNumber = MstrCostCentres.CostCentreNumber) ";
                strSql = strSql + "WHERE (" + tableHead + ".TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                if (boRptBasic.ReportKeyNumber != 0)
                {
                    strSql = strSql + "AND (" + tableHead + ".CostCentreNumber = " + boRptBasic.ReportKeyNumber + ") ";
                }
                // The ORDER BY uses the cost centre name, so invoices from all cost centres with
                // the same name are mixed and then sorted by transaction number.
                strSql = strSql + "ORDER BY MstrCostCentres.CostCentreName, " + tableHead + ".TransactionNumber ";
                myTable = BLDataAccess.ExecuteDataQuery(strSql);
                return myTable;
            }
            catch (Exception myException)
            {
                return null;
            }
        }

        /// <summary>
        /// Gives one row per item in MstrItems, with purchase, sales, sales return and purchase
        /// return quantity and value for the date range side by side. It does not call
        /// AssignReportTables; the four transaction table pairs are named directly.
        /// </summary>
        public DataTable ShowReportMainTransactions(BOReportBasic boRptBasic)
        {
            string strSql = string.Empty;
            DataTable myTable = new DataTable();
            try
            {
                // Quantities come from StockQuantity rather than ItemQuantity, which the other
                // reports sum. An item with no movement of a given kind gets nulls, not zeros, in
                // those two columns.
                strSql = "SELECT MstrItems.ItemNumber, MstrItems.ItemName, MstrItems.ItemCode, Purchase.SumOfStockQuantity AS PurchaseQty, Purchase.SumOfTotalAmount AS PurchaseValue, Sales.SumOfStockQuantity AS SalesQty, Sales.SumOfTotalAmount AS SalesValue, SalesReturn.SumOfStockQuantity AS SalesReturnQty, SalesReturn.SumOfTotalAmount AS SalesReturnValue, PurchaseReturn.SumOfStockQuantity AS PurchReturnQty, PurchaseReturn.SumOfTotalAmount AS PurchReturnValue ";
                // MstrItems is the left-most table and every join is a left join, so items with no
                // movement at all in the range are still listed.
                strSql = strSql + "FROM ((((MstrItems LEFT OUTER JOIN ";
                // Each derived table sums one transaction kind per ItemNumber within the date
                // range. Because each is grouped, it gives at most one row per item, and joining
                // the four cannot multiply rows.
                strSql = strSql + "(SELECT TransSalesReturnDetails.ItemNumber, SUM(TransSalesReturnDetails.StockQuantity) AS SumOfStockQuantity, SUM(TransSalesReturnDetails.ItemTotalAmount) AS SumOfTotalAmount ";
                strSql = strSql + "FROM TransSalesReturnHead INNER JOIN TransSalesReturnDetails ON TransSalesReturnHead.TransHeadNumber = TransSalesReturnDetails.TransHeadNumber ";
                strSql = strSql + "WHERE (TransSalesReturnHead.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                strSql = strSql + "GROUP BY TransSalesReturnDetails.ItemNumber) AS SalesReturn ON MstrItems.ItemNumber = SalesReturn.ItemNumber) LEFT OUTER JOIN ";
                strSql = strSql + "(SELECT TransPurchReturnDetails.ItemNumber, SUM(TransPurchReturnDetails.StockQuantity) AS SumOfStockQuantity, SUM(TransPurchReturnDetails.ItemTotalAmount) AS SumOfTotalAmount ";
                strSql = strSql + "FROM TransPurchReturnHead INNER JOIN TransPurchReturnDetails ON TransPurchReturnHead.TransHeadNumber = TransPurchReturnDetails.TransHeadNumber ";
                strSql = strSql + "WHERE (TransPurchReturnHead.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                strSql = strSql + "GROUP BY TransPurchReturnDetails.ItemNumber) AS PurchaseReturn ON MstrItems.ItemNumber = PurchaseReturn.ItemNumber) LEFT OUTER JOIN ";
                strSql = strSql + "(SELECT TransSalesDetails.ItemNumber, SUM(TransSalesDetails.StockQuantity) AS SumOfStockQuantity, SUM(TransSalesDetails.ItemTotalAmount) AS SumOfTotalAmount ";
                strSql = strSql + "FROM TransSalesHead INNER JOIN TransSalesDetails ON TransSalesHead.TransHeadNumber = TransSalesDetails.TransHeadNumber ";
                strSql = strSql + "WHERE (TransSalesHead.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                strSql = strSql + "GROUP BY TransSalesDetails.ItemNumber) AS Sales ON MstrItems.ItemNumber = Sales.ItemNumber) LEFT OUTER JOIN ";
                strSql = strSql + "(SELECT TransPurchaseDetails.ItemNumber, SUM(TransPurchaseDetails.StockQuantity) AS SumOfStockQuantity, SUM(TransPurchaseDetails.ItemTotalAmount) AS SumOfTotalAmount ";
                strSql = strSql + "FROM TransPurchaseHead INNER JOIN TransPurchaseDetails ON TransPurchaseHead.TransHeadNumber = TransPurchaseDetails.TransHeadNumber ";
                strSql = strSql + "WHERE (TransPurchaseHead.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                // The four derived tables are joined one after another inside nested parentheses.
                // Their order only sets the nesting; the selected columns are named by alias.
                strSql = strSql + "GROUP BY TransPurchaseDetails.ItemNumber) AS Purchase ON MstrItems.ItemNumber = Purchase.ItemNumber) ";
                strSql = strSql + "ORDER BY MstrItems.ItemName";
                myTable = BLDataAccess.ExecuteDataQuery(strSql);
                return myTable;
            }
            catch (Exception myException)
            {
                return null;
            }
        }

        /// <summary>
        /// Picks one of seven tax report builders by ReportKeyNumber. For any other mode, including
        /// 0, it returns the empty DataTable created here, not null. Null comes back only when an
        /// exception is raised.
        /// </summary>
        public DataTable ShowTaxWiseReport(BOReportBasic boRptBasic)
        {
            DataTable myTable = new DataTable();
            try
            {
                long reportMode = boRptBasic.ReportKeyNumber;
                // This range check matches the switch cases exactly, so values outside 1 through 7
                // skip the switch and keep the empty table.
                if (reportMode >= 1 && reportMode <= 7)
                {
                    switch (reportMode)
                    {
                        case 1:
                            myTable = ReportTaxInvoiceWise(boRptBasic);
                            break;
                        case 2:
                            myTable = ReportTaxInvoiceSplitup(boRptBasic);
                            break;
                        case 3:
                            myTable = ReportTaxConsolidated(boRptBasic);
                            break;
                        case 4:
                            myTable = ReportTaxHSNConsolidated(boRptBasic);
                            break;
                        case 5:
                            myTable = ReportTaxStateConsolidated(boRptBasic);
                            break;
                        case 6:
                            myTable = ReportTaxDateConsolidated(boRptBasic);
                            break;
                        case 7:
                            myTable = ReportTaxDateSplitup(boRptBasic);
                            break;
                    }
                }
                // A builder that returns null, such as ReportTaxInvoiceWise after an exception,
                // passes that null straight on to the caller.
                return myTable;
            }
            catch (Exception myException)
            {
                // This catch covers only exceptions that escape the builders; ReportTaxInvoiceWise
                // already handles its own exceptions and returns null.
                return null;
            }
        }

        /// <summary>
        /// Summarises tax per invoice: one row per head, with item quantity, net, tax, KFC, CGST,
        /// IGST, SGST and total sums over its detail lines. It reads only invoices whose series
        /// type is 1, and applies optional filters on whether a GST number is present and on
        /// whether the invoice's state is the home state.
        /// </summary>
        private DataTable ReportTaxInvoiceWise(BOReportBasic boRptBasic)
        {
            string strSql = string.Empty;
            string tableHead = string.Empty;
            string tableDetails = string.Empty;
            string tableService = string.Empty;
            string tableFields = string.Empty;
            string tableHaving = string.Empty;
            string tableOrderBy = string.Empty;
            DataTable myTable = new DataTable();
            try
            {
                AssignReportTables(boRptBasic.ReportTypeNumber, ref tableHead, ref tableDetails, ref tableService);
                // FilterKeyNumber 2 swaps the detail table for the service table. All of the sums
                // below then read the service lines, so that table must carry the same amount
                // columns.
                if (boRptBasic.FilterKeyNumber == 2)
                {
                    tableDetails = tableService;
                }
                // The invoice number is built from the series name and the transaction number. For
                // example, series INV with number 42 gives INV-42. This form uses + and CAST,
                // which the SQL engine accepts.
                tableFields = "(MstrSeries.SeriesName + '-' + CAST(" + tableHead + ".TransactionNumber AS varchar(20)))";
                // The MDB engine joins the parts with & instead, which also converts the number to
                // text on its own.
                if (BLDataAccess.IsMDBEngine)
                {
                    tableFields = "(MstrSeries.SeriesName & '-' & " + tableHead + ".TransactionNumber)";
                }
                // Report type 101 replaces the built number with the unqualified DocumentNumber
                // column. Both joined tables are searched for it, so the name must be unambiguous
                // there.
                if (boRptBasic.ReportTypeNumber == 101)
                {
                    tableFields = "DocumentNumber";
                }
                strSql = "SELECT " + tableHead + ".TransHeadNumber, " + tableFields + " AS InvoiceNumber, " + tableHead + ".TransactionDate, " + tableHead + ".GSTNumber, " + tableHead + ".CustomerName, (MstrStateCode.StateCode + '-' + MstrStateCode.StateName) AS CustomerState, SUM(" + tableDetails + ".ItemQuantity) AS SumOfItemQuantity, SUM(" + tableDetails + ".ItemNetAmount) AS SumOfItemNetAmount, SUM(" + tableDetails + ".SalesTaxAmount) AS SumOfSalesTaxAmount, SUM(" + tableDetails + ".ItemKFCAmount) AS SumOfKFCAmount, SUM(" + tableDetails + ".CGSTAmount) AS SumOfCGSTAmount, SUM(" + tableDetails + ".IGSTAmount) AS SumOfIGSTAmount, SUM(" + tableDetails + ".SGSTAmount) AS SumOfSGSTAmount, SUM(" + tableDetails + ".ItemTotalAmount) AS SumOfItemTotalAmount ";
                strSql = strSql + "FROM (((" + tableHead + " INNER JOIN MstrSeries ON " + tableHead + ".SeriesNumber = MstrSeries.SeriesNumber) INNER JOIN " + tableDetails + " ON " + tableHead + ".TransHeadNumber = " + tableDetails + ".TransHeadNumber) LEFT OUTER JOIN MstrStateCode ON " + tableHead + ".StateNumber = MstrStateCode.StateNumber) ";
                // Only rows whose series type number is 1 are included; heads from other series
                // types are excluded by the inner join and this filter.
                strSql = strSql + "WHERE (MstrSeries.SeriesTypeNumber = 1) ";
                // GroupTypeNumber 1 keeps invoices whose GST number is non-blank after trimming,
                // and 2 keeps those that are blank. Any other value applies no filter. A null
                // GSTNumber fails both comparisons, so it is dropped in both filtered modes.
                if (boRptBasic.GroupTypeNumber == 1)
                {
                    strSql = strSql + "AND (LTRIM(RTRIM(" + tableHead + ".GSTNumber)) <> '') ";
                }
                else if (boRptBasic.GroupTypeNumber == 2)
                {
                    strSql = strSql + "AND (LTRIM(RTRIM(" + tableHead + ".GSTNumber)) = '') ";
                }
                // GroupKeyNumber 1 keeps heads in BOGlobal.StateNumber and 2 keeps the rest. Any
                // other value applies no state filter. A null StateNumber matches neither filter.
                if (boRptBasic.GroupKeyNumber == 1)
                {
                    strSql = strSql + "AND (" + tableHead + ".StateNumber = " + BOGlobal.StateNumber + ") ";
                }
                else if (boRptBasic.GroupKeyNumber == 2)
                {
                    strSql = strSql + "AND (" + tableHead + ".StateNumber <> " + BOGlobal.StateNumber + ") ";
                }
                // Each non-aggregated select expression, including the chosen invoice number
                // expression and the state label, is repeated here, because the query is grouped
                // per head.
                strSql = strSql + "GROUP BY " + tableHead + ".TransHeadNumber, " + tableFields + ", " + tableHead + ".TransactionDate, " + tableHead + ".GSTNumber, " + tableHead + ".CustomerName, MstrStateCode.StateCode + '-' + MstrStateCode.StateName ";
                // The date range is applied in HAVING, after grouping. This works because
                // TransactionDate is one of the grouped columns, so it selects the same heads a
                // WHERE filter would. The string is joined straight onto the ORDER BY text on the
                // next lines.
                tableHaving = "HAVING (" + tableHead + ".TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ")";
                tableOrderBy = "ORDER BY " + tableHead + ".TransHeadNumber";
                strSql = strSql + tableHaving + tableOrderBy;
                myTable = BLDataAccess.ExecuteDataQuery(strSql);
                return myTable;
            }
            catch (Exception myException)
            {
                return null;
            }
        }
    }
}
