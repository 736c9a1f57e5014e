/*
 * Builds and runs the SQL behind several inventory reports: transactions for one batch,
 * per-invoice and per-location sales totals, top-100 rankings, and purchase price comparisons.
 * Each method assembles one query string from fixed table and column names, the report object's
 * date range and key number, and sometimes the table names that AssignReportTables picks for the
 * report type. Every query passes through BLDataAccess.ExecuteDataQuery and comes back as a
 * DataTable. Any exception is passed to objErr.SetError with -1 and a method label, and the method
 * then returns null, so callers must handle a null table.
 */
using System;
using System.Data;
using DataAccess;
using DataAccess.BLL;
using BasicTools.BOL;
using TransTools.BOL;

namespace Inventory.DAL
{
	public partial class DAReportDataQuery
	{
        /// <summary>
        /// Returns one row per transaction detail line, with head, ledger, item and batch columns,
        /// for the given date range. Rows are ordered by date and then by transaction number.
        /// </summary>
        public System.Data.DataTable ShowBatchTransaction(TransTools.BOL.BOReportGeneral boRptBasic)
        {
            string strQuery = "";
            string strTransHeadTable = "";
            string strTransDetailsTable = "";
            string strFilterSQL = "";
            string strTransServiceTable = "";
            DataTable dtReport = new DataTable();

            try
            {
                // Fills the head, detail and service table names by ref from ReportTypeNumber. The
                // same query text can then read sales, purchase or other transaction tables; the
                // service table name is not used here.
                AssignReportTables(boRptBasic.ReportTypeNumber, ref strTransHeadTable, ref strTransDetailsTable, ref strTransServiceTable);

                strQuery = "SELECT " + strTransHeadTable + ".TransHeadNumber, " + strTransHeadTable + ".TransactionNumber, " + strTransDetailsTable + ".TransSerialNumber, " + strTransHeadTable + ".TransactionDate, " + strTransHeadTable + ".LedgerNumber, MstrLedger.LedgerName, " + strTransHeadTable + ".CustomerName, " + strTransHeadTable + ".CustomerAddress, " + strTransDetailsTable + ".ItemNumber, MstrItems.ItemName, MstrItems.ItemCode, MstrItemBatch.BatchCode, " + strTransDetailsTable + ".ItemQuantity, " + strTransDetailsTable + ".MaxRetailPrice, " + strTransDetailsTable + ".ItemUnitPrice, " + strTransDetailsTable + ".GrossAmount, " + strTransDetailsTable + ".DiscQuantity, " + strTransDetailsTable + ".ItemDiscAmount, " + strTransDetailsTable + ".SalesTaxAmount, " + strTransDetailsTable + ".ItemKFCAmount, " + strTransDetailsTable + ".ItemTotalAmount, " + strTransDetailsTable + ".ItemRemarks ";
                // The INNER JOIN keeps only heads that have detail lines. The LEFT OUTER JOINs
                // keep a line even when its ledger, item or batch master row is missing, and those
                // name and code columns then come back as NULL.
                strQuery += "FROM (((" + strTransHeadTable + " INNER JOIN " + strTransDetailsTable + " ON " + strTransHeadTable + ".TransHeadNumber = " + strTransDetailsTable + ".TransHeadNumber) LEFT OUTER JOIN MstrLedger ON " + strTransHeadTable + ".LedgerNumber = MstrLedger.LedgerNumber) LEFT OUTER JOIN MstrItems ON " + strTransDetailsTable + ".ItemNumber = MstrItems.ItemNumber) ";
                strQuery += "LEFT OUTER JOIN MstrItemBatch ON " + strTransDetailsTable + ".BatchNumber = MstrItemBatch.BatchNumber ";
                
                // This extra join is added under the same condition that later appends the filter
                // text, so the two stay in step; with no filter object or a disabled filter,
                // neither is added.
                if (boRptBasic.boReportFilter != null && boRptBasic.boReportFilter.FilterEnabled)
                {
                    strQuery += "LEFT OUTER JOIN MstrItemDetails ON MstrItems.ItemNumber = MstrItemDetails.ItemNumber ";
                }

                // Both ends of the range are written as day/abbreviated-month/four-digit-year text
                // and wrapped in chrDate. BETWEEN includes both ends.
                strQuery += "WHERE (" + strTransHeadTable + ".TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                // A LocationNumber of 0 in the global settings means no location restriction; any
                // other value limits the rows to that location's transactions.
                if (BasicTools.BOL.BOGlobal.LocationNumber != 0)
                {
                    strQuery += "AND (" + strTransHeadTable + ".LocationNumber = " + BasicTools.BOL.BOGlobal.LocationNumber + ") ";
                }
                // ReportKeyNumber is the batch number here; 0 leaves every batch in the result.
                if (boRptBasic.ReportKeyNumber != 0)
                {
                    strQuery += "AND (" + strTransDetailsTable + ".BatchNumber = " + boRptBasic.ReportKeyNumber + ") ";
                }
                
                if (boRptBasic.boReportFilter != null && boRptBasic.boReportFilter.FilterEnabled)
                {
                    // The invoice-level filter text is built against the head table and the
                    // item-level text against the detail table. Both are appended straight after
                    // the WHERE conditions and before ORDER BY, so that text has to fit in that
                    // position.
                    strFilterSQL = ReportFilterQueryInvoice(boRptBasic.boReportFilter, strTransHeadTable);
                    strFilterSQL += ReportFilterQueryItem(boRptBasic.boReportFilter, strTransDetailsTable);
                    strQuery += strFilterSQL;
                }
                
                strQuery += "ORDER BY " + strTransHeadTable + ".TransactionDate, " + strTransHeadTable + ".TransactionNumber ";
                // The empty table created above is replaced by whatever the query returns.
                dtReport = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strQuery);
                return dtReport;
            }
            catch (Exception ex)
            {
                // On any failure the error is recorded and null is returned instead of a partial
                // table.
                objErr.SetError(-1, "ShowBatchTransaction", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Produces one row per invoice. Its detail lines are summed into quantity, gross,
        /// discount, special discount, net, tax and total columns, and the head's round-off,
        /// transaction amount and remarks sit alongside the sums.
        /// </summary>
        public System.Data.DataTable ShowReportLocationInvoice(TransTools.BOL.BOReportGeneral boRptBasic)
        {
            string strQuery = "";
            string strTransHeadTable = "";
            string strTransDetailsTable = "";
            string strTransServiceTable = "";
            DataTable dtReport = new DataTable();

            try
            {
                AssignReportTables(boRptBasic.ReportTypeNumber, ref strTransHeadTable, ref strTransDetailsTable, ref strTransServiceTable);

                // The SUM columns add up every detail line of an invoice. For example, lines with
                // quantities 2 and 3 give SumOfQuantity 5.
                strQuery = "SELECT " + strTransHeadTable + ".TransHeadNumber, MstrSeries.SeriesCode, " + strTransHeadTable + ".TransactionNumber, " + strTransHeadTable + ".TransactionDate, " + strTransHeadTable + ".CustomerName, SUM(" + strTransDetailsTable + ".ItemQuantity) AS SumOfQuantity, SUM(" + strTransDetailsTable + ".GrossAmount) AS SumOfGrossAmount, SUM(" + strTransDetailsTable + ".ItemDiscAmount) AS SumOfDiscAmount, SUM(" + strTransDetailsTable + ".SpecialDiscAmount) AS SumOfSpecialDiscount, SUM(" + strTransDetailsTable + ".ItemNetAmount) AS SumOfNetAmount, SUM(" + strTransDetailsTable + ".SalesTaxAmount) AS SumOfTaxAmount, SUM(" + strTransDetailsTable + ".ItemTotalAmount) AS SumOfTotalAmount, ";
                strQuery += strTransHeadTable + ".RoundOffAmount, " + strTransHeadTable + ".TransactionAmount, " + strTransHeadTable + ".TransactionRemarks ";
                // The LEFT OUTER JOIN to details keeps an invoice even if it has no lines; its SUM
                // columns are then NULL.
                strQuery += "FROM TransSalesHead LEFT OUTER JOIN TransSalesDetails ON TransSalesHead.TransHeadNumber = TransSalesDetails.TransHeadNumber LEFT OUTER JOIN MstrSeries ON TransSalesHead.SeriesNumber = MstrSeries.SeriesNumber ";
                if (boRptBasic.ReportKeyNumber != 0)
                {
                    // ReportKeyNumber is the location here and is applied before grouping; 0
                    // includes all locations.
                    strQuery += "WHERE (" + strTransHeadTable + ".LocationNumber = " + boRptBasic.ReportKeyNumber + ") ";
                }
                // The head-level columns are listed in GROUP BY so that each invoice forms exactly
                // one group and can appear next to the aggregates.
                strQuery += "GROUP BY " + strTransHeadTable + ".TransHeadNumber, MstrSeries.SeriesCode, " + strTransHeadTable + ".TransactionNumber, " + strTransHeadTable + ".TransactionDate, " + strTransHeadTable + ".CustomerName, " + strTransHeadTable + ".RoundOffAmount, " + strTransHeadTable + ".TransactionAmount, " + strTransHeadTable + ".TransactionRemarks ";
                // The date range is tested in HAVING after grouping. This works because
                // TransactionDate is one of the grouping columns, so each group carries a single
                // date.
                strQuery += "HAVING (" + strTransHeadTable + ".TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                strQuery += "ORDER BY " + strTransHeadTable + ".TransactionDate, " + strTransHeadTable + ".TransactionNumber ";
                dtReport = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strQuery);
                return dtReport;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ShowReportInvoiceWise", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Summarises transactions per location and series for the date range. Each row gives
        /// counts, the lowest and highest transaction numbers, and summed line amounts.
        /// </summary>
        public System.Data.DataTable ShowReportLocationInvoiceTotal(TransTools.BOL.BOReportBasic boRptBasic)
        {
            string strQuery = "";
            string strTransHeadTable = "";
            string strTransDetailsTable = "";
            string strTransServiceTable = "";
            DataTable dtReport = new DataTable();

            try
            {
                AssignReportTables(boRptBasic.ReportTypeNumber, ref strTransHeadTable, ref strTransDetailsTable, ref strTransServiceTable);

                // CountOfHeadNumber counts distinct transactions, while CountOfHeadNumberItem
                // counts detail rows. For example, two invoices with 3 and 2 lines give 2 and 5. A
                // head with no lines still adds 1 to the first count but nothing to the second,
                // because COUNT skips the NULL produced by the outer join.
                strQuery = "SELECT " + strTransHeadTable + ".LocationNumber, ConfigComLocation.LocationName, ConfigComLocation.LocationCode, COUNT(DISTINCT " + strTransHeadTable + ".TransHeadNumber) AS CountOfHeadNumber, COUNT(" + strTransDetailsTable + ".TransHeadNumber) AS CountOfHeadNumberItem, MstrSeries.SeriesCode, MIN(" + strTransHeadTable + ".TransactionNumber) AS MinOfTransNumber, MAX(" + strTransHeadTable + ".TransactionNumber) AS MaxOfTransNumber, SUM(" + strTransDetailsTable + ".ItemQuantity) AS SumOfItemQuantity, SUM(" + strTransDetailsTable + ".GrossAmount) AS SumOfGrossAmount, SUM(" + strTransDetailsTable + ".ItemDiscAmount) AS SumOfItemDiscAmount, SUM(" + strTransDetailsTable + ".SpecialDiscAmount) AS SumOfSpecialDiscAmount, SUM(" + strTransDetailsTable + ".ItemNetAmount) AS SumOfItemNetAmount, SUM(" + strTransDetailsTable + ".SalesTaxAmount) AS SumOfSalesTaxAmount, SUM(" + strTransDetailsTable + ".ItemCessAmount) AS SumOfItemCessAmount, SUM(" + strTransDetailsTable + ".ItemTotalAmount) AS SumOfItemTotalAmount ";
                // All joins are LEFT OUTER, so heads with no series, no lines or no location
                // master row still count; their missing names group under NULL.
                strQuery += "FROM " + strTransHeadTable + " LEFT OUTER JOIN MstrSeries ON " + strTransHeadTable + ".SeriesNumber = MstrSeries.SeriesNumber LEFT OUTER JOIN " + strTransDetailsTable + " ON " + strTransHeadTable + ".TransHeadNumber = " + strTransDetailsTable + ".TransHeadNumber LEFT OUTER JOIN ConfigComLocation ON " + strTransHeadTable + ".LocationNumber = ConfigComLocation.LocationNumber ";
                strQuery += "WHERE (" + strTransHeadTable + ".TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                // ReportKeyNumber is a location number here; 0 leaves all locations in the
                // summary.
                if (boRptBasic.ReportKeyNumber != 0)
                {
                    strQuery += "AND (" + strTransHeadTable + ".LocationNumber = " + boRptBasic.ReportKeyNumber + ")";
                }
                // Grouping by series as well as location means a location that used two series
                // produces two rows.
                strQuery += "GROUP BY " + strTransHeadTable + ".LocationNumber, ConfigComLocation.LocationName, ConfigComLocation.LocationCode, MstrSeries.SeriesCode ";
                strQuery += "ORDER BY ConfigComLocation.LocationName, MstrSeries.SeriesCode ";

                dtReport = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strQuery);
                return dtReport;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ShowReportLocationInvoiceTotal", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Gives the same figures as the location summary, but split further by transaction date.
        /// This yields one row per location, date and series combination.
        /// </summary>
        public System.Data.DataTable ShowReportLocationDateTotal(TransTools.BOL.BOReportBasic boRptBasic)
        {
            string strQuery = "";
            string strTransHeadTable = "";
            string strTransDetailsTable = "";
            string strTransServiceTable = "";
            DataTable dtReport = new DataTable();

            try
            {
                AssignReportTables(boRptBasic.ReportTypeNumber, ref strTransHeadTable, ref strTransDetailsTable, ref strTransServiceTable);

                strQuery = "SELECT " + strTransHeadTable + ".LocationNumber, ConfigComLocation.LocationName, ConfigComLocation.LocationCode, " + strTransHeadTable + ".TransactionDate, COUNT(DISTINCT " + strTransHeadTable + ".TransHeadNumber) AS CountOfHeadNumber, COUNT(" + strTransDetailsTable + ".TransHeadNumber) AS CountOfHeadNumberItem, MstrSeries.SeriesCode, MIN(" + strTransHeadTable + ".TransactionNumber) AS MinOfTransNumber, MAX(" + strTransHeadTable + ".TransactionNumber) AS MaxOfTransNumber, SUM(" + strTransDetailsTable + ".ItemQuantity) AS SumOfItemQuantity, SUM(" + strTransDetailsTable + ".GrossAmount) AS SumOfGrossAmount, SUM(" + strTransDetailsTable + ".ItemDiscAmount) AS SumOfItemDiscAmount, SUM(" + strTransDetailsTable + ".SpecialDiscAmount) AS SumOfSpecialDiscAmount, SUM(" + strTransDetailsTable + ".ItemNetAmount) AS SumOfItemNetAmount, SUM(" + strTransDetailsTable + ".SalesTaxAmount) AS SumOfSalesTaxAmount, SUM(" + strTransDetailsTable + ".ItemCessAmount) AS SumOfItemCessAmount, SUM(" + strTransDetailsTable + ".ItemTotalAmount) AS SumOfItemTotalAmount ";
                strQuery += "FROM " + strTransHeadTable + " LEFT OUTER JOIN MstrSeries ON " + strTransHeadTable + ".SeriesNumber = MstrSeries.SeriesNumber LEFT OUTER JOIN " + strTransDetailsTable + " ON " + strTransHeadTable + ".TransHeadNumber = " + strTransDetailsTable + ".TransHeadNumber ";
                strQuery += "LEFT OUTER JOIN ConfigComLocation ON " + strTransHeadTable + ".LocationNumber = ConfigComLocation.LocationNumber ";
                // TransactionDate is part of the grouping, so each date gets its own row within a
                // location and series.
                strQuery += "GROUP BY " + strTransHeadTable + ".LocationNumber, ConfigComLocation.LocationName, ConfigComLocation.LocationCode, " + strTransHeadTable + ".TransactionDate, MstrSeries.SeriesCode ";
                // The date range and the optional location check are applied as HAVING conditions
                // after grouping; both columns are grouping columns, so the result matches a row
                // filter.
                strQuery += "HAVING (" + strTransHeadTable + ".TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                if (boRptBasic.ReportKeyNumber != 0)
                {
                    strQuery += "AND (" + strTransHeadTable + ".LocationNumber = " + boRptBasic.ReportKeyNumber + ")";
                }
                // Rows are ordered by date first, which suits a day-by-day listing, and then by
                // series and location name.
                strQuery += "ORDER BY " + strTransHeadTable + ".TransactionDate, MstrSeries.SeriesCode, ConfigComLocation.LocationName ";

                dtReport = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strQuery);
                return dtReport;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ShowReportLocationDateTotal", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Ranks up to 100 items, ledgers or customers from sales for the date range. The kind of
        /// ranking comes from ReportTypeNumber.
        /// </summary>
        public System.Data.DataTable ShowTopTenTransaction(TransTools.BOL.BOReportBasic boRptBasic)
        {
            string strQuery = "";
            DataTable dtReport = new DataTable();

            try
            {
                // Each case builds a complete query. Any value not matched by a named case falls
                // to the default and runs the member ranking.
                switch (boRptBasic.ReportTypeNumber)
                {
                    case (int)BOL.eRptTopTrans.Quantity:
                    case (int)BOL.eRptTopTrans.Amount:
                        // Quantity and Amount share one query and differ only in the sort column
                        // added below. AgvUnitPrice is a plain average over lines, not weighted by
                        // quantity: lines priced 10 and 20 average 15 whatever their quantities.
                        strQuery = "SELECT TOP (100) TransSalesDetails.ItemNumber, MstrItems.ItemName, MstrItems.ItemCode, SUM(TransSalesDetails.ItemQuantity) AS TotalQuantity, AVG(TransSalesDetails.ItemUnitPrice) AS AgvUnitPrice, SUM(TransSalesDetails.ItemDiscAmount) AS TotalDiscAmount, SUM(TransSalesDetails.SalesTaxAmount) AS TotalTaxAmount, SUM(TransSalesDetails.ItemTotalAmount) AS SumOfTotalAmount ";
                        strQuery += "FROM TransSalesHead INNER JOIN TransSalesDetails ON TransSalesHead.TransHeadNumber = TransSalesDetails.TransHeadNumber INNER JOIN MstrItems ON TransSalesDetails.ItemNumber = MstrItems.ItemNumber ";
                        strQuery += "WHERE (TransSalesHead.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                        strQuery += "GROUP BY TransSalesDetails.ItemNumber, MstrItems.ItemName, MstrItems.ItemCode ";
                        // TOP (100) with a descending ORDER BY returns the 100 highest items by
                        // the chosen measure.
                        if (boRptBasic.ReportTypeNumber == (int)BOL.eRptTopTrans.Quantity)
                        {
                            strQuery += "ORDER BY TotalQuantity DESC";
                        }
                        else if (boRptBasic.ReportTypeNumber == (int)BOL.eRptTopTrans.Amount)
                        {
                            strQuery += "ORDER BY SumOfTotalAmount DESC";
                        }
                        break;
                    case (int)BOL.eRptTopTrans.Profit:
                        // Cost per line is worked out in the inner query before summing. For
                        // example, unit cost 40 times quantity 3 gives ItemTotalCost 120; with
                        // ItemTotalAmount 150 the item's profit is 30.
                        strQuery = "SELECT TOP (100) SalesInvoices.ItemNumber, MstrItems.ItemName, MstrItems.ItemCode, SUM(SalesInvoices.ItemQuantity) AS TotalQuantity, SUM(SalesInvoices.ItemTotalAmount) AS SumOfTotalAmount, SUM(SalesInvoices.ItemTotalCost) AS TotalCostAmount, SUM(SalesInvoices.ItemTotalAmount) - SUM(SalesInvoices.ItemTotalCost) AS TotalProfitAmount ";
                        strQuery += "FROM (SELECT TransSalesDetails.ItemNumber, TransSalesDetails.ItemQuantity, TransSalesDetails.ItemTotalAmount, TransSalesDetails.ItemCostAmount * TransSalesDetails.ItemQuantity AS ItemTotalCost ";
                        strQuery += "FROM TransSalesHead INNER JOIN TransSalesDetails ON TransSalesHead.TransHeadNumber = TransSalesDetails.TransHeadNumber ";
                        strQuery += "WHERE (TransSalesHead.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                        // The derived table must be aliased, here as SalesInvoices, so that the
                        // outer query can join it to MstrItems and group on its columns.
                        strQuery += ") AS SalesInvoices INNER JOIN MstrItems ON SalesInvoices.ItemNumber = MstrItems.ItemNumber ";
                        strQuery += "GROUP BY SalesInvoices.ItemNumber, MstrItems.ItemName, MstrItems.ItemCode ";
                        // ItemNumber breaks ties between items with equal profit, so the order
                        // does not shift between runs.
                        strQuery += "ORDER BY TotalProfitAmount DESC, SalesInvoices.ItemNumber";
                        break;
                    case (int)BOL.eRptTopTrans.Ledger:
                    case (int)BOL.eRptTopTrans.Salesman:
                    case (int)BOL.eRptTopTrans.Agent:
                        // The three ledger-style rankings share these columns; only the head
                        // column joined to MstrLedger changes below.
                        strQuery = "SELECT TOP (100) TransSalesHead.LedgerNumber, MstrLedger.LedgerName AS CustomerName, MstrLedger.LedgerCode AS CustomerCode, COUNT(TransHeadNumber) AS CountOfTransaction, SUM(TransSalesHead.SpecialDiscAmount) AS SumOfSpDiscAmount, SUM(TransSalesHead.DiscountAmount) AS SumOfDiscAmount, SUM(TransSalesHead.TransactionAmount) AS SumOfTransAmount ";
                        // Exactly one of these three checks matches inside this case, so the query
                        // always gets a single FROM clause.
                        if (boRptBasic.ReportTypeNumber == (int)BOL.eRptTopTrans.Ledger)
                        {
                            strQuery += "FROM TransSalesHead INNER JOIN MstrLedger ON TransSalesHead.LedgerNumber = MstrLedger.LedgerNumber ";
                        }
                        if (boRptBasic.ReportTypeNumber == (int)BOL.eRptTopTrans.Salesman)
                        {
                            strQuery += "FROM TransSalesHead INNER JOIN MstrLedger ON TransSalesHead.LedgerNumberSalesman = MstrLedger.LedgerNumber ";
                        }
                        if (boRptBasic.ReportTypeNumber == (int)BOL.eRptTopTrans.Agent)
                        {
                            strQuery += "FROM TransSalesHead INNER JOIN MstrLedger ON TransSalesHead.LedgerNumberAgent = MstrLedger.LedgerNumber ";
                        }
                        strQuery += "WHERE (TransSalesHead.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                        strQuery += "GROUP BY TransSalesHead.LedgerNumber, MstrLedger.LedgerName, MstrLedger.LedgerCode ";
                        strQuery += "ORDER BY SumOfTransAmount DESC, MstrLedger.LedgerName ";
                        break;
                    case (int)BOL.eRptTopTrans.Customer:
                        // Customer names are grouped as free text with no master table. The empty
                        // CustomerCode keeps the same column set as the ledger and member
                        // rankings.
                        strQuery = "SELECT TOP (100) CustomerName, '' AS CustomerCode, SUM(TransSalesHead.SpecialDiscAmount) AS SumOfSpDiscAmount, SUM(TransSalesHead.DiscountAmount) AS SumOfDiscAmount, SUM(TransactionAmount) AS SumOfTransAmount, COUNT(TransHeadNumber) AS CountOfTransaction ";
                        strQuery += "FROM TransSalesHead ";
                        strQuery += "WHERE (TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                        strQuery += "GROUP BY CustomerName ";
                        // Blank names are dropped after grouping. A NULL name is also excluded,
                        // because a comparison with NULL is not true.
                        strQuery += "HAVING (CustomerName <> '') ";
                        strQuery += "ORDER BY SumOfTransAmount DESC, CountOfTransaction DESC";
                        break;
                    case (int)BOL.eRptTopTrans.Member:
                    default:
                        // The INNER JOIN to MstrMember means only sales linked to an existing
                        // member are counted.
                        strQuery = "SELECT TOP (100) TransSalesHead.MemberNumber, MstrMember.MemberName AS CustomerName, MstrMember.MemberCode AS CustomerCode, SUM(TransSalesHead.SpecialDiscAmount) AS SumOfSpDiscAmount, SUM(TransSalesHead.DiscountAmount) AS SumOfDiscAmount, SUM(TransSalesHead.TransactionAmount) AS SumOfTransAmount, COUNT(TransSalesHead.TransHeadNumber) AS CountOfTransaction ";
                        strQuery += "FROM TransSalesHead INNER JOIN MstrMember ON TransSalesHead.MemberNumber = MstrMember.MemberNumber ";
                        strQuery += "WHERE (TransSalesHead.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                        strQuery += "GROUP BY TransSalesHead.MemberNumber, MstrMember.MemberName, MstrMember.MemberCode ";
                        strQuery += "ORDER BY SumOfTransAmount DESC, CountOfTransaction DESC";
                        break;
                }

                dtReport = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strQuery);
                return dtReport;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ShowTopTenTransaction", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Compares purchase prices per supplier ledger and item over the date range. Each row
        /// gives the lowest and highest unit price and cost, together with totals.
        /// </summary>
        public System.Data.DataTable ShowPurchasePrice(TransTools.BOL.BOReportBasic boRptBasic)
        {
            string strQuery = "";
            DataTable dtReport = new DataTable();

            try
            {
                strQuery = "SELECT TransPurchaseHead.LedgerNumber, MstrLedger.LedgerName, MstrLedger.LedgerCode, TransPurchaseDetails.ItemNumber, MstrItems.ItemName, MstrItems.ItemCode, SUM(TransPurchaseDetails.ItemQuantity) AS TotalQuantity, MIN(TransPurchaseDetails.ItemUnitPrice) AS MinUnitPrice, MAX(TransPurchaseDetails.ItemUnitPrice) AS MaxUnitPrice, MIN(TransPurchaseDetails.ItemCostAmount) AS MinCostAmount, MAX(TransPurchaseDetails.ItemCostAmount) AS MaxCostAmount, SUM(TransPurchaseDetails.DiscQuantity) AS TotalDiscQuantity, SUM(TransPurchaseDetails.ItemDiscAmount) AS TotalDiscAmount, SUM(TransPurchaseDetails.SalesTaxAmount) AS TotalTaxAmount, SUM(TransPurchaseDetails.ItemTotalAmount) AS SumOfTotalAmount ";
                // The INNER JOINs leave out purchase lines whose ledger or item master row is
                // missing.
                strQuery += "FROM TransPurchaseHead INNER JOIN TransPurchaseDetails ON TransPurchaseHead.TransHeadNumber = TransPurchaseDetails.TransHeadNumber INNER JOIN MstrLedger ON TransPurchaseHead.LedgerNumber = MstrLedger.LedgerNumber INNER JOIN MstrItems ON TransPurchaseDetails.ItemNumber = MstrItems.ItemNumber ";
                strQuery += "WHERE (TransPurchaseHead.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                // Each ledger and item pair forms one group. If three suppliers sold the same
                // item, that item gets three rows.
                strQuery += "GROUP BY TransPurchaseHead.LedgerNumber, TransPurchaseDetails.ItemNumber, MstrLedger.LedgerName, MstrLedger.LedgerCode, MstrItems.ItemName, MstrItems.ItemCode ";
                // Sorting by item name and then MinUnitPrice lists each item's suppliers from
                // cheapest to dearest.
                strQuery += "ORDER BY MstrItems.ItemName, MinUnitPrice, MstrLedger.LedgerName ";

                dtReport = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strQuery);
                return dtReport;
            }
            catch (Exception ex)
            {
                // The label recorded on error is the fixed text given here.
                objErr.SetError(-1, "ShowInwardPriceComparison", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Lists individual purchase lines with their supplier, price, cost, discount and tax for
        /// the date range. The rows can be limited to one item.
        /// </summary>
        public System.Data.DataTable ShowPurchasePriceItem(TransTools.BOL.BOReportBasic boRptBasic)
        {
            string strQuery = "";
            DataTable dtReport = new DataTable();

            try
            {
                strQuery = "SELECT TransPurchaseHead.TransHeadNumber, TransPurchaseHead.TransactionNumber, TransPurchaseHead.TransactionDate, TransPurchaseDetails.ItemNumber, MstrItems.ItemName, MstrItems.ItemCode, TransPurchaseHead.LedgerNumber, MstrLedger.LedgerName, MstrLedger.LedgerCode, TransPurchaseDetails.ItemQuantity, TransPurchaseDetails.DiscQuantity, TransPurchaseDetails.ItemUnitPrice, TransPurchaseDetails.ItemCostAmount, TransPurchaseDetails.ItemDiscAmount, TransPurchaseDetails.SalesTaxAmount, TransPurchaseDetails.ItemTotalAmount ";
                strQuery += "FROM TransPurchaseHead INNER JOIN TransPurchaseDetails ON TransPurchaseHead.TransHeadNumber = TransPurchaseDetails.TransHeadNumber INNER JOIN MstrLedger ON TransPurchaseHead.LedgerNumber = MstrLedger.LedgerNumber INNER JOIN MstrItems ON TransPurchaseDetails.ItemNumber = MstrItems.ItemNumber ";
                strQuery += "WHERE (TransPurchaseHead.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                // ReportKeyNumber is an item number here; 0 returns lines for every item.
                if (boRptBasic.ReportKeyNumber != 0)
                {
                    strQuery += "AND (TransPurchaseDetails.ItemNumber = " + boRptBasic.ReportKeyNumber + ")";
                }
                // Lines are grouped visually by item and then supplier; lines with the same item
                // and supplier have no further sort key.
                strQuery += "ORDER BY MstrItems.ItemName, MstrLedger.LedgerName ";

                dtReport = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strQuery);
                return dtReport;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ShowPurchasePriceItem", ex.Message);
                return null;
            }
        }
    }
}
