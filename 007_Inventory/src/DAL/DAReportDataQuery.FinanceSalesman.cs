/*
 * Builds and runs SQL report queries over sales, card and finance payments, e-way bill records,
 * salesman and store issue/return data, and returns each result as a DataTable from
 * BLDataAccess.ExecuteDataQuery. Every method takes its inclusive date range from BOReportBasic,
 * wrapping the dates in chrDate, and reuses ReportTypeNumber and ReportKeyNumber as filter
 * selectors whose meaning differs from method to method. Any exception is recorded through
 * objErr.SetError with code -1, and the method returns null instead of throwing. ShowEWBReport is
 * the only method that calls AssignReportTables, and ShowReportSalesmanProfit is the only one that
 * reworks rows after the query.
 */
using System;
using System.Data;
using System.Linq;
using BasicTools.BLL;
using BasicTools.BOL;
using TransTools.BOL;
using GeneralTools.BOL;
using DataAccess.BLL;
using static BasicTools.BLL.BLCommon;

namespace Inventory.DAL
{
    public partial class DAReportDataQuery
    {
        /// <summary>
        /// Lists transactions of the type given by ReportTypeNumber, with series code, delivery
        /// distance and any e-invoice or e-way bill data; ReportKeyNumber picks which rows are
        /// kept.
        /// </summary>
        public DataTable ShowEWBReport(BOReportBasic boRptBasic)
        {
            string strQuery = "";
            string strTransHeadTable = "";
            string strTransItemTable = "";
            string strTransMoreTable = "";        
            DataTable dtbResult = new DataTable();
            try
            {
                // Fills the three table-name variables from the report type. Only the head table
                // is read after this, and every column reference below is built from it.
                AssignReportTables(boRptBasic.ReportTypeNumber, ref strTransHeadTable, ref strTransItemTable, ref strTransMoreTable);
                strQuery = "SELECT " + strTransHeadTable + ".TransHeadNumber, MstrSeries.SeriesCode, " + strTransHeadTable + ".TransactionNumber, " + strTransHeadTable + ".TransactionDate, " + strTransHeadTable + ".CustomerName, " + strTransHeadTable + ".GSTNumber, " + strTransHeadTable + ".TransactionAmount, TransDeliveryDetails.DeliveryDistance, InvoiceOnline.eInvAckNumber, InvoiceOnline.eInvAckDate, InvoiceOnline.InvRefNumber, InvoiceOnline.EWBNumber, InvoiceOnline.EWBDate, InvoiceOnline.EWBValidity, InvoiceOnline.TransHeadNumber AS TransHeadNumberOnline ";
                strQuery = strQuery + "FROM " + strTransHeadTable + " LEFT OUTER JOIN (SELECT TransTypeNumber, TransHeadNumber, eInvAckNumber, eInvAckDate, InvRefNumber, EWBNumber, EWBDate, EWBValidity, ImageStreamValue ";
                // Both joined subqueries are restricted to the same TransTypeNumber, so only
                // online and delivery rows of this report's transaction type can attach to a head
                // row.
                strQuery = strQuery + "FROM TransGSPOnline WHERE (TransTypeNumber = " + boRptBasic.ReportTypeNumber + ")";
                // Because this is a LEFT OUTER JOIN, TransHeadNumberOnline is NULL when no online
                // record exists, which lets the caller tell missing records apart from empty ones.
                strQuery = strQuery + ") AS InvoiceOnline ON " + strTransHeadTable + ".TransHeadNumber = InvoiceOnline.TransHeadNumber ";
                strQuery = strQuery + "LEFT OUTER JOIN (SELECT TransTypeNumber, TransHeadNumber, DeliveryDistance ";
                strQuery = strQuery + "FROM TransSalesGroupDetails WHERE (TransTypeNumber = " + boRptBasic.ReportTypeNumber + ")";
                strQuery = strQuery + ") AS TransDeliveryDetails ON " + strTransHeadTable + ".TransHeadNumber = TransDeliveryDetails.TransHeadNumber ";
                strQuery = strQuery + "LEFT OUTER JOIN MstrSeries ON " + strTransHeadTable + ".SeriesNumber = MstrSeries.SeriesNumber ";
                // BETWEEN includes both ends. The "MMM" format writes the month's abbreviated name
                // in the current culture, so the date text is the day, that name and a four-digit
                // year.
                strQuery = strQuery + "WHERE (TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy")
                    + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ")";
                // Key 0 keeps rows meeting either threshold plus any row that already has an e-way
                // bill number. Key 1 keeps rows that have a number, and key 2 keeps rows meeting a
                // threshold that have none. Any other key adds no filter.
                if (boRptBasic.ReportKeyNumber == 0)
                {
                    // Example: an invoice of 40000 sent 60 units of distance passes on distance
                    // alone. One of 40000 sent 10 with no bill number is dropped. A NULL distance
                    // never meets the threshold.
                    strQuery = strQuery + "AND (((" + strTransHeadTable + ".TransactionAmount >= 50000) OR (TransDeliveryDetails.DeliveryDistance >= 50)) OR ((InvoiceOnline.EWBNumber IS NOT NULL) AND (InvoiceOnline.EWBNumber <> '')))";
                }
                else if (boRptBasic.ReportKeyNumber == 1)
                {
                    // The check covers both NULL, meaning no joined online row, and an empty
                    // string stored in that row.
                    strQuery = strQuery + "AND ((InvoiceOnline.EWBNumber IS NOT NULL) AND (InvoiceOnline.EWBNumber <> '')) ";
                }
                else if (boRptBasic.ReportKeyNumber == 2)
                {
                    strQuery = strQuery + "AND (((" + strTransHeadTable + ".TransactionAmount >= 50000) OR (TransDeliveryDetails.DeliveryDistance >= 50)) AND ((InvoiceOnline.EWBNumber IS NULL) OR (InvoiceOnline.EWBNumber = '')))";
                }               
                // Rows are ordered by date and then by transaction number within a date.
                strQuery = strQuery + "ORDER BY " + strTransHeadTable + ".TransactionDate, " + strTransHeadTable + ".TransactionNumber ";
                dtbResult = BLDataAccess.ExecuteDataQuery(strQuery);
            }
            catch(System.Exception ex)
            {
                // Sets the result to null so callers can tell a failed query apart from an empty
                // table.
                objErr.SetError(-1, "ShowReportEInvoiceReport", ex.Message);
                dtbResult = null;
            }
            return dtbResult;
        }

        /// <summary>
        /// Builds one row per distinct non-empty customer phone over the sales in the date range,
        /// with its invoice count and total sales.
        /// </summary>
        public DataTable ShowReportCustomerPhone(BOReportBasic boRptBasic)
        {
            string strQuery = "";
            DataTable dtbResult = new DataTable();
            try
            {
                // MAX picks the highest head number and the latest date in each phone group, and
                // the alphabetically greatest name when the same phone was used under several
                // names.
                strQuery = "SELECT MAX(TransHeadNumber) AS TransHeadNumber, COUNT(TransHeadNumber) AS TransHeadCount, MAX(TransactionDate) AS TransactionDate, MAX(CustomerName) AS CustomerName, CustomerPhone, SUM(TransactionAmount) AS SalesTotalAmount ";
                strQuery = strQuery + "FROM TransSalesHead ";
                strQuery = strQuery + "WHERE (TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                strQuery = strQuery + "GROUP BY CustomerPhone ";
                // A NULL phone also fails this comparison, so the NULL group is dropped along with
                // the empty-string group.
                strQuery = strQuery + "HAVING (CustomerPhone <> '') ";
                // CustomerName here is the alias of MAX(CustomerName) from the select list.
                strQuery = strQuery + "ORDER BY CustomerName";
                dtbResult = BLDataAccess.ExecuteDataQuery(strQuery);
            }
            catch (System.Exception ex)
            {
                objErr.SetError(-1, "ShowReportCustomerPhone", ex.Message);
                dtbResult = null;
            }
            return dtbResult;
        }

        /// <summary>
        /// Lists sales in the date range with their salesman ledger name; ReportKeyNumber chooses a
        /// salesman and document-number filter.
        /// </summary>
        public DataTable ShowReportSalesmanDocument(BOReportBasic boRptBasic)
        {
            string strQuery = "";
            DataTable dtbResult = new DataTable();
            try
            {
                strQuery = "SELECT TransSalesHead.TransHeadNumber, TransSalesHead.TransactionNumber, TransSalesHead.TransactionDate, TransSalesHead.CustomerName, TransSalesHead.CustomerPlace, TransSalesHead.CustomerPhone, TransSalesHead.TransactionAmount, TransSalesHead.DocumentNumber, TransSalesHead.LedgerNumberSalesman, MstrLedger.LedgerName ";
                // A salesman number of 0 or one with no ledger row still keeps the sale, and
                // LedgerName comes back NULL.
                strQuery = strQuery + "FROM TransSalesHead LEFT OUTER JOIN MstrLedger ON TransSalesHead.LedgerNumberSalesman = MstrLedger.LedgerNumber ";
                strQuery = strQuery + "WHERE (TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ")";
                // Keys 0 and 1 and any key above 7 apply no extra filter. Keys 2 and 3 test only
                // for a salesman, and keys 4 to 7 combine the salesman test with an empty or
                // non-empty document number.
                if (boRptBasic.ReportKeyNumber > 1)
                {
                    switch (boRptBasic.ReportKeyNumber)
                    {
                        case 2:
                            strQuery = strQuery + "AND (TransSalesHead.LedgerNumberSalesman <> 0)";
                            break;
                        case 3:
                            strQuery = strQuery + "AND (TransSalesHead.LedgerNumberSalesman = 0)";
                            break;
                        case 4:
                            strQuery = strQuery + "AND (TransSalesHead.LedgerNumberSalesman <> 0) AND (TransSalesHead.DocumentNumber <> '')";
                            break;
                        case 5:
                            // A NULL DocumentNumber fails both "= ''" and "<> ''", so keys 4 to 7
                            // drop such rows entirely.
                            strQuery = strQuery + "AND (TransSalesHead.LedgerNumberSalesman <> 0) AND (TransSalesHead.DocumentNumber = '')";
                            break;
                        case 6:
                            strQuery = strQuery + "AND (TransSalesHead.LedgerNumberSalesman = 0) AND (TransSalesHead.DocumentNumber <> '')";
                            break;
                        case 7:
                            strQuery = strQuery + "AND (TransSalesHead.LedgerNumberSalesman = 0) AND (TransSalesHead.DocumentNumber = '')";
                            break;
                    }
                }
                strQuery = strQuery ?? "";
                strQuery = strQuery + "ORDER BY TransSalesHead.TransHeadNumber";
                dtbResult = BLDataAccess.ExecuteDataQuery(strQuery);
            }
            catch (System.Exception ex)
            {
                objErr.SetError(-1, "ShowReportSalesmanDocument", ex.Message);
                dtbResult = null;
            }
            return dtbResult;
        }

        /// <summary>
        /// Totals sales per item and unit cost in the date range, then fills profit columns in
        /// memory. ReportTypeNumber, when non-zero, is a salesman ledger number, and
        /// ReportKeyNumber, when non-zero, is an item number.
        /// </summary>
        public DataTable ShowReportSalesmanProfit(BOReportBasic boRptBasic)
        {
            string strQuery = "";
            DataTable dtbResult = new DataTable();
            try
            {
                // The two "0.0 AS" columns only create writable profit columns in the returned
                // table. Cost is the unit cost times sold plus discount quantity, so free units
                // carry cost but no revenue.
                strQuery = "SELECT TransSalesDetails.ItemNumber, MstrItems.ItemName, SUM(TransSalesDetails.ItemQuantity) AS SumOfItemQuantity, SUM(TransSalesDetails.DiscQuantity) AS SumOfDiscQuantity, SUM(TransSalesDetails.ItemQuantity + TransSalesDetails.DiscQuantity) AS SumOfTotalQuantity, SUM(TransSalesDetails.ItemTotalAmount) AS SumOfItemTotalAmount, TransSalesDetails.ItemCostAmount, TransSalesDetails.ItemCostAmount * SUM(TransSalesDetails.ItemQuantity + TransSalesDetails.DiscQuantity) AS SumOfTotalCostAmount, 0.0 AS TotalProfitAmount, 0.0 AS UnitProfitAmount ";
                strQuery = strQuery + "FROM TransSalesHead INNER JOIN TransSalesDetails ON TransSalesHead.TransHeadNumber = TransSalesDetails.TransHeadNumber INNER JOIN MstrItems ON TransSalesDetails.ItemNumber = MstrItems.ItemNumber ";
                strQuery = strQuery + "WHERE (TransSalesHead.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ")";
                if (boRptBasic.ReportTypeNumber != 0)
                {
                    strQuery = strQuery + "AND (TransSalesHead.LedgerNumberSalesman = " + boRptBasic.ReportTypeNumber + ")";
                }
                // Grouping by ItemCostAmount splits one item into a separate row for each distinct
                // unit cost it was sold at.
                strQuery = strQuery + "GROUP BY TransSalesDetails.ItemNumber, TransSalesDetails.ItemCostAmount, MstrItems.ItemName ";
                if (boRptBasic.ReportKeyNumber != 0)
                {
                    // HAVING tests a grouping column, so it acts here like a WHERE on the item
                    // number.
                    strQuery = strQuery + "HAVING (TransSalesDetails.ItemNumber = " + boRptBasic.ReportKeyNumber + ") ";
                }
                strQuery = strQuery + "ORDER BY MstrItems.ItemName";
                dtbResult = BLDataAccess.ExecuteDataQuery(strQuery);
                if (dtbResult != null)
                {
                    // Total profit is revenue minus cost. Example: revenue 1200, unit cost 80 and
                    // quantity 10 plus 2 free give cost 960 and profit 240.
                    dtbResult.Select().ToList().ForEach(rw => rw["TotalProfitAmount"] = AmountRound(UnboxDouble(rw["SumOfItemTotalAmount"]) - UnboxDouble(rw["SumOfTotalCostAmount"])));
                    // This must run after the line above because it reads TotalProfitAmount.
                    // Continuing the example, 240 over 12 units gives a unit profit of 20.
                    dtbResult.Select().ToList().ForEach(rw => rw["UnitProfitAmount"] = AmountRound(UnboxDouble(rw["TotalProfitAmount"]) / UnboxDouble(rw["SumOfTotalQuantity"])));
                }
            }
            catch(System.Exception ex)
            {
                objErr.SetError(-1, "ShowReportSalesmanProfit", ex.Message);
                dtbResult = null;
            }
            return dtbResult;
        }

        /// <summary>
        /// Returns one row per sale in the date range, with the sale's amount split into cash,
        /// credit, card and counter columns by AccountType.
        /// </summary>
        public DataTable ShowReportInvoicePaymentWise(BOReportBasic boRptBasic)
        {
            string strQuery = "";
            DataTable dtbResult = new DataTable();
            try
            {
                // The bracketed columns [1] to [4] come from the PIVOT below. ISNULL turns account
                // types with no amount into 0.
                strQuery = "SELECT TransHeadNumber, TransactionNumber, TransactionDate, CustomerName, InvoiceAmount, ISNULL([1], 0) AS SalesCashAmount, ISNULL([2], 0) AS SalesCreditAmount, ISNULL([3], 0) AS SalesCardAmount, ISNULL([4], 0) AS SalesCounterAmount, SalesCommission, SalesIncentive ";
                strQuery = strQuery + "FROM (";
                strQuery = strQuery + "SELECT TransSalesHead.TransHeadNumber, TransSalesHead.AccountType, TransSalesHead.TransactionAmount, TransSalesHead.TransactionNumber, TransSalesHead.TransactionDate, TransSalesHead.CustomerName, TransSalesHead.TransactionAmount AS InvoiceAmount, TransSalesHead.CommissionAmount AS SalesCommission, TransSalesHead.IncentiveAmount AS SalesIncentive ";
                strQuery = strQuery + "FROM TransSalesHead ";
                strQuery = strQuery + "WHERE (TransSalesHead.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                // The first branch takes sales with no TransCardPayment row of type 102 and puts
                // the whole invoice amount under the sale head's own AccountType.
                strQuery = strQuery + "AND (NOT (TransHeadNumber IN(SELECT DISTINCT TransHeadNumber FROM TransCardPayment WHERE (TransTypeNumber = " + 102 + ")))) ";
                strQuery = strQuery + "UNION ALL ";
                // The second branch takes sales that do have such rows and adds one row per card
                // payment, filed under the card's AccountType. Commission and incentive are fixed
                // at 0, so they show as 0 for these sales.
                strQuery = strQuery + "SELECT TransSalesHead.TransHeadNumber, MstrCreditCards.AccountType, TransCardPayment.TransactionAmount, TransSalesHead.TransactionNumber, TransSalesHead.TransactionDate, TransSalesHead.CustomerName, TransSalesHead.TransactionAmount AS InvoiceAmount, 0 AS SalesCommission, 0 AS SalesIncentive ";
                strQuery = strQuery + "FROM TransCardPayment INNER JOIN MstrCreditCards ON TransCardPayment.CreditCardNumber = MstrCreditCards.CreditCardNumber INNER JOIN TransSalesHead ON TransCardPayment.TransHeadNumber = TransSalesHead.TransHeadNumber ";
                strQuery = strQuery + "WHERE (TransSalesHead.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") AND (TransCardPayment.TransTypeNumber = " + 102 + ") ";
                strQuery = strQuery + ") AS SourceTable ";
                // PIVOT groups by every other column and sums the amounts into types 1 to 4.
                // Example: an invoice of 1000 paid 600 on a type-3 card and 400 on a type-5 card
                // shows SalesCardAmount 600, and the 400 appears in no column.
                strQuery = strQuery + "PIVOT(SUM(TransactionAmount) FOR AccountType IN([1],[2],[3],[4])) AS PivotTable ";
                strQuery = strQuery + "ORDER BY TransHeadNumber";
                dtbResult = BLDataAccess.ExecuteDataQuery(strQuery);
            }
            catch (System.Exception ex)
            {
                objErr.SetError(-1, "ShowReportInvoicePaymentWise", ex.Message);
                dtbResult = null;
            }
            return dtbResult;
        }

        /// <summary>
        /// Lists each sales item line in the date range with the invoice's card or finance payment
        /// details, when it has a type-102 payment row.
        /// </summary>
        public DataTable ShowReportFinanceInstallment(BOReportBasic boRptBasic)
        {
            string strQuery = "";
            DataTable dtbResult = new DataTable();
            try
            {
                strQuery = "SELECT TransSalesHead.TransHeadNumber, TransSalesHead.SeriesNumber, TransSalesHead.TransactionNumber, TransSalesHead.TransactionDate, TransSalesHead.CustomerName, TransSalesHead.AccountType, MstrCreditCards.CreditCardName, CardPayment.PaymentReference, CardPayment.InstallmentAmount, TransSalesDetails.ItemNumber, MstrBrandGroup.BrandName, MstrItems.ItemName, TransSalesDetails.ItemTotalAmount ";
                // MstrCreditCards is left-joined to the CardPayment subquery, and that pair is
                // then joined to the head by the second ON clause. Item lines repeat once for each
                // payment row a sale has.
                strQuery = strQuery + "FROM TransSalesDetails INNER JOIN TransSalesHead ON TransSalesDetails.TransHeadNumber = TransSalesHead.TransHeadNumber INNER JOIN MstrItems ON TransSalesDetails.ItemNumber = MstrItems.ItemNumber LEFT OUTER JOIN MstrBrandGroup ON MstrItems.BrandNumber = MstrBrandGroup.BrandNumber LEFT OUTER JOIN MstrCreditCards ";
                strQuery = strQuery + "LEFT OUTER JOIN ";
                strQuery = strQuery + "(SELECT TransTypeNumber, TransHeadNumber, CreditCardNumber, PaymentReference, InstallmentAmount ";
                strQuery = strQuery + "FROM TransCardPayment ";
                strQuery = strQuery + "WHERE (TransTypeNumber = " + 102 + ") ";
                strQuery = strQuery + ") AS CardPayment ON MstrCreditCards.CreditCardNumber = CardPayment.CreditCardNumber ON TransSalesHead.TransHeadNumber = CardPayment.TransHeadNumber ";
                strQuery = strQuery + "WHERE (TransSalesHead.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ")";
                // A non-zero ReportTypeNumber is a credit card number. Because the condition is in
                // the WHERE clause, sales with no payment row are dropped too.
                if (boRptBasic.ReportTypeNumber != 0)
                {
                    strQuery = strQuery + "AND (CardPayment.CreditCardNumber = " + boRptBasic.ReportTypeNumber + ")";
                }
                // Key 1 keeps only AccountType 5, which the CASE in ShowReportFinanceItemWise
                // labels Finance.
                if (boRptBasic.ReportKeyNumber == 1)
                {
                    strQuery = strQuery + "AND (TransSalesHead.AccountType = " + 5 + ") ";
                }
                strQuery = strQuery + "ORDER BY TransSalesHead.TransHeadNumber";
                dtbResult = BLDataAccess.ExecuteDataQuery(strQuery);
            }
            catch(System.Exception ex)
            {
                objErr.SetError(-1, "ShowReportFinanceInstallment", ex.Message);
                dtbResult = null;
            }
            return dtbResult;
        }

        /// <summary>
        /// Totals issued and returned quantity and amount per ledger and item over the date range.
        /// Only the dates and ReportKeyNumber are read, and a non-zero key is a ledger number.
        /// </summary>
        public DataTable ShowReportStoreInventory(BOReportBasic boRptBasic)
        {
            string strQuery = "";
            DataTable dtbResult = new DataTable();
            try
            {
                // Balance is issue minus return. Example: 10 issued for 500 and 3 returned for 150
                // give a balance of 7 and 350.
                strQuery = "SELECT StoreItem.LedgerNumber, MstrLedger.LedgerName, MstrLedger.LedgerCode, StoreItem.ItemNumber, MstrItems.ItemName, MstrItems.ItemCode, SUM(StoreItem.QuantityIssue) AS ItemIssue, SUM(StoreItem.QuantityReturn) AS ItemReturn, SUM(StoreItem.QuantityIssue) - SUM(StoreItem.QuantityReturn) AS QuantityBalance, SUM(StoreItem.AmountIssue) AS AmountIssue, SUM(StoreItem.AmountReturn) AS AmountReturn, SUM(StoreItem.AmountIssue) - SUM(StoreItem.AmountReturn) AS AmountBalance ";
                strQuery = strQuery + "FROM (";
                // Each branch puts zeros in the other side's columns, so the outer SUMs add issues
                // and returns without mixing them.
                strQuery = strQuery + "SELECT TransMakeIssueHead.TransHeadNumber, TransMakeIssueHead.TransactionDate, TransMakeIssueHead.LedgerNumber, TransMakeIssueDetails.ItemNumber, TransMakeIssueDetails.ItemQuantity AS QuantityIssue, 0 AS QuantityReturn, TransMakeIssueDetails.GrossAmount AS AmountIssue, 0 AS AmountReturn ";
                strQuery = strQuery + "FROM TransMakeIssueHead INNER JOIN TransMakeIssueDetails ON TransMakeIssueHead.TransHeadNumber = TransMakeIssueDetails.TransHeadNumber ";
                strQuery = strQuery + "UNION ALL ";
                strQuery = strQuery + "SELECT TransMakeReturnHead.TransHeadNumber, TransMakeReturnHead.TransactionDate, TransMakeReturnHead.LedgerNumber, TransMakeReturnDetails.ItemNumber, 0 AS QuantityIssue, TransMakeReturnDetails.ItemQuantity AS QuantityReturn, 0 AS AmountIssue, TransMakeReturnDetails.GrossAmount AS AmountReturn ";
                strQuery = strQuery + "FROM TransMakeReturnHead INNER JOIN TransMakeReturnDetails ON TransMakeReturnHead.TransHeadNumber = TransMakeReturnDetails.TransHeadNumber ";
                strQuery = strQuery + ") AS StoreItem LEFT OUTER JOIN MstrItems ON StoreItem.ItemNumber = MstrItems.ItemNumber LEFT OUTER JOIN MstrLedger ON StoreItem.LedgerNumber = MstrLedger.LedgerNumber ";
                // The date filter is applied to the combined rows, so issues and returns are both
                // limited to the same range.
                strQuery = strQuery + "WHERE (StoreItem.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                if (boRptBasic.ReportKeyNumber != 0)
                {
                    strQuery = strQuery + "AND (StoreItem.LedgerNumber = " + boRptBasic.ReportKeyNumber + ") ";
                }
                strQuery = strQuery + "GROUP BY StoreItem.LedgerNumber, MstrLedger.LedgerName, MstrLedger.LedgerCode, StoreItem.ItemNumber, MstrItems.ItemName, MstrItems.ItemCode ";
                strQuery = strQuery + "ORDER BY MstrItems.ItemName";
                dtbResult = BLDataAccess.ExecuteDataQuery(strQuery);
            }
            catch(System.Exception ex)
            {
                objErr.SetError(-1, "ShowReportStoreInventory", ex.Message);
                dtbResult = null;
            }
            return dtbResult;
        }

        /// <summary>
        /// Lists sales item lines with series, salesman, batch supplier and summed type-102 card
        /// payment data, filtered by batch supplier (ReportTypeNumber) and salesman
        /// (ReportKeyNumber) when these are non-zero.
        /// </summary>
        public DataTable ShowReportFinanceItemBatch(BOReportBasic boRptBasic)
        {
            string strQuery = "";
            DataTable dtbResult = new DataTable();
            try
            {
                strQuery = "SELECT TransSalesHead.TransHeadNumber, MstrSeries.SeriesName, TransSalesHead.TransactionNumber, TransSalesHead.TransactionDate, TransSalesHead.CustomerName, TransSalesHead.TransactionAmount, MstrLedgerBatchSupplier.LedgerName, MstrItemBatch.BatchCode, MstrLedger.LedgerName AS LedgerNameSaleman, MstrCreditCards.CreditCardName, FinanceCardPayment.PaymentReference, FinanceCardPayment.InstallmentTotal, ";
                strQuery = strQuery + "MstrItemGroups.ItemGroupName, MstrBrandGroup.BrandName, MstrItems.ItemName, MstrItems.ItemCode, TransSalesDetails.ItemUnitPrice, TransSalesDetails.ItemQuantity, TransSalesDetails.ItemDiscAmount, TransSalesDetails.ItemNetAmount, TransSalesDetails.SalesTaxRate, TransSalesDetails.SalesTaxAmount, TransSalesDetails.ItemTotalAmount ";
                strQuery = strQuery + "FROM TransSalesHead LEFT OUTER JOIN MstrCreditCards RIGHT OUTER JOIN ";
                // Payments are summed per head, card and reference, so a sale with several
                // installments under one reference gives a single payment row.
                strQuery = strQuery + "(SELECT TransHeadNumber, CreditCardNumber, PaymentReference, SUM(TransactionAmount) AS TransactionTotal, SUM(InstallmentAmount) AS InstallmentTotal ";
                strQuery = strQuery + "FROM TransCardPayment ";
                strQuery = strQuery + "WHERE (TransTypeNumber = " + 102 + ") ";
                // The right join keeps payment rows whose card is unknown. The outer ON then
                // attaches them to the sale head, which stays even with no payment.
                strQuery = strQuery + "GROUP BY TransHeadNumber, CreditCardNumber, PaymentReference) AS FinanceCardPayment ON MstrCreditCards.CreditCardNumber = FinanceCardPayment.CreditCardNumber ON TransSalesHead.TransHeadNumber = FinanceCardPayment.TransHeadNumber ";
                // These nested joins keep every detail line with its item, group, brand and batch
                // where they exist, and the closing ON before MstrSeries ties that block to the
                // sale head.
                strQuery = strQuery + "LEFT OUTER JOIN MstrLedger ON TransSalesHead.LedgerNumberSalesman = MstrLedger.LedgerNumber LEFT OUTER JOIN MstrItemGroups RIGHT OUTER JOIN MstrItems LEFT OUTER JOIN MstrBrandGroup ON MstrItems.BrandNumber = MstrBrandGroup.BrandNumber RIGHT OUTER JOIN TransSalesDetails ON MstrItems.ItemNumber = TransSalesDetails.ItemNumber ";
                strQuery = strQuery + "LEFT OUTER JOIN MstrItemBatch LEFT OUTER JOIN MstrLedger AS MstrLedgerBatchSupplier ON MstrItemBatch.LedgerNumberSupplier = MstrLedgerBatchSupplier.LedgerNumber ON TransSalesDetails.BatchNumber = MstrItemBatch.BatchNumber ON MstrItemGroups.ItemGroupNumber = MstrItems.ItemGroupNumber ON TransSalesHead.TransHeadNumber = TransSalesDetails.TransHeadNumber LEFT OUTER JOIN MstrSeries ON TransSalesHead.SeriesNumber = MstrSeries.SeriesNumber ";
                strQuery = strQuery + "WHERE (TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ")";
                // The supplier test is in WHERE, so lines with no batch or no supplier drop out
                // when the filter is set.
                if (boRptBasic.ReportTypeNumber != 0)
                {
                    strQuery = strQuery + "AND(MstrItemBatch.LedgerNumberSupplier = " + boRptBasic.ReportTypeNumber + ")";
                }
                if (boRptBasic.ReportKeyNumber != 0)
                {
                    strQuery = strQuery + "AND(TransSalesHead.LedgerNumberSalesman = " + boRptBasic.ReportKeyNumber + ")";
                }
                strQuery = strQuery + "ORDER BY MstrSeries.SeriesName, TransSalesHead.TransactionNumber";
                dtbResult = BLDataAccess.ExecuteDataQuery(strQuery);
            }
            catch (System.Exception ex)
            {
                objErr.SetError(-1, "ShowReportFinanceItemBatch", ex.Message);
                dtbResult = null;
            }
            return dtbResult;
        }

        /// <summary>
        /// Lists sales item lines with tax breakdown, HSN code, state, series and any type-102
        /// installment data; ReportTypeNumber selects a series and key 1 keeps only AccountType 5.
        /// </summary>
        public DataTable ShowReportFinanceItemWise(BOReportBasic boRptBasic)
        {
            string strQuery = "";
            DataTable dtbResult = new DataTable();
            try
            {
                // The CASE gives NULL for any AccountType outside 1 to 5. AmountReceived uses the
                // installment amount when a payment row joined and otherwise falls back to the
                // item line's total.
                strQuery = "SELECT TransSalesHead.TransHeadNumber, MstrSeries.SeriesName, TransSalesHead.TransactionNumber, TransSalesHead.TransactionDate, TransSalesHead.CustomerName, CASE AccountType WHEN 1 THEN 'Cash' WHEN 2 THEN 'Credit' WHEN 3 THEN 'Card' WHEN 4 THEN 'Counter' WHEN 5 THEN 'Finance' END AS AccountTypeName, TransSalesHead.GSTNumber, MstrStateCode.StateName, MstrHSNCode.HSNCode, CardPayment.PaymentReference, CardPayment.InstallmentAmount, TransSalesDetails.ItemNetAmount, TransSalesDetails.SalesTaxAmount, TransSalesDetails.CGSTAmount, TransSalesDetails.SGSTAmount, TransSalesDetails.IGSTAmount, TransSalesDetails.ItemCessAmount, TransSalesDetails.ItemTotalAmount, ISNULL(CardPayment.InstallmentAmount, TransSalesDetails.ItemTotalAmount) AS AmountReceived ";
                strQuery = strQuery + "FROM TransSalesDetails INNER JOIN TransSalesHead ON TransSalesDetails.TransHeadNumber = TransSalesHead.TransHeadNumber INNER JOIN MstrItems ON TransSalesDetails.ItemNumber = MstrItems.ItemNumber LEFT OUTER JOIN MstrHSNCode ON MstrItems.HSNNumber = MstrHSNCode.HSNNumber LEFT OUTER JOIN MstrStateCode ON TransSalesHead.StateNumber = MstrStateCode.StateNumber LEFT OUTER JOIN MstrSeries ON TransSalesHead.SeriesNumber = MstrSeries.SeriesNumber LEFT OUTER JOIN ";
                strQuery = strQuery + "(SELECT TransTypeNumber, TransHeadNumber, CreditCardNumber, PaymentReference, InstallmentAmount ";
                strQuery = strQuery + "FROM TransCardPayment ";
                // A sale with several payment rows repeats each of its item lines once per row.
                strQuery = strQuery + "WHERE (TransTypeNumber = " + 102 + ")) AS CardPayment ON TransSalesHead.TransHeadNumber = CardPayment.TransHeadNumber ";
                strQuery = strQuery + "WHERE (TransSalesHead.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                if (boRptBasic.ReportTypeNumber != 0)
                {
                    strQuery = strQuery + "AND (TransSalesHead.SeriesNumber = " + boRptBasic.ReportTypeNumber + ")";
                }
                if (boRptBasic.ReportKeyNumber == 1)
                {
                    strQuery = strQuery + "AND (TransSalesHead.AccountType = " + 5 + ") ";
                }
                strQuery = strQuery + "ORDER BY TransSalesHead.TransactionDate, TransSalesHead.TransactionNumber";
                dtbResult = BLDataAccess.ExecuteDataQuery(strQuery);
            }
            catch(System.Exception ex)
            {
                objErr.SetError(-1, "ShowReportFinanceItemWise", ex.Message);
                dtbResult = null;
            }
            return dtbResult;
        }
    }
}
