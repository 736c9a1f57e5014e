/*
 * Builds SQL text for several stock and sales reports, runs it through BLDataAccess, and returns
 * the resulting DataTable, or null if any step throws. Each method composes its query from the
 * report object's date range and keys. BLDataAccess.IsSQLEngine chooses between two SQL dialects:
 * ROW_NUMBER, CASE and ISNULL on one side, and COUNTER, IIF and plain columns on the other. The
 * invoice reports get their head and detail table names from AssignReportTables.
 * StockValuationLastYear is the only multi-step routine. It refills TempStockValuation, spreads
 * each item's net stock over that item's rows in serial order, and then aggregates quantity and
 * value per item.
 */
using System;
using System.Data;
using System.Linq;
using BasicTools.BOL;
using BasicTools.BLL;
using TransTools.BOL;
using DataAccess.BLL;

namespace Inventory.DAL
{
    public partial class DAReportItemStock
    {
        /// <summary>
        /// Returns one row per item holding the quantity on hand in the report range and its value.
        /// The net stock is spread over the item's inward rows, earliest serial first, and each
        /// row's share is priced at that row's average cost. The table gets an extra UnitValue
        /// column, and null is returned if anything throws.
        /// </summary>
        private DataTable StockValuationLastYear(BOReportBasic boRptBasic)
        {
            string sSQLCmd = "";
            long lngItemNumber = 0;
            long lngSerialNumber = 0;
            double dblInwardQty = 0;
            double dblCurrentStock = 0;
            DataTable dtbItemStock = new DataTable();
            DataTable dtbItemList = new DataTable();
            DataTable dtbLastInward = new DataTable();

            try
            {
                // A start date earlier than BOGlobal.OpeningStock is moved up to it, and the
                // change is written back into boRptBasic. For example, start 1 Mar and opening 1
                // Apr give a negative Days, so the start becomes 1 Apr. TimeSpan.Days truncates
                // toward zero, so a gap of less than a whole day gives 0 and no clamp.
                TimeSpan spnDays = boRptBasic.ReportStartDate - BOGlobal.OpeningStock;
                if (spnDays.Days < 0)
                {
                    boRptBasic.ReportStartDate = BOGlobal.OpeningStock;
                }

                // The temp table is emptied first so that rows from an earlier run cannot enter
                // the balance allocation or the final SUM.
                sSQLCmd = "DELETE FROM TempStockValuation;";
                BLDataAccess.ExecuteNonQuery(sSQLCmd);

                if (BLDataAccess.IsSQLEngine)
                {
                    // On the SQL engine, ROW_NUMBER assigns SerialNumber in the order item, date,
                    // transaction type, then head number descending. Ascending serials within one
                    // item therefore run from oldest to newest, which is the order the allocation
                    // loop consumes.
                    sSQLCmd = "INSERT INTO TempStockValuation (SerialNumber, TransTypeNumber, TransHeadNumber, TransactionDate, ItemNumber, InwardQuantity, ItemCostAmount, BalanceQuantity) ";
                    sSQLCmd += "SELECT ROW_NUMBER() OVER(ORDER BY ItemNumber, TransactionDate, TransTypeNumber, TransHeadNumber DESC) AS SerialNumber, ";
                }
                else
                {
                    // On the other engine SerialNumber is redefined as an autonumber seeded at 1
                    // with step 1. The INSERT below then leaves that column out, and the engine
                    // numbers the rows in the order they arrive.
                    sSQLCmd = "ALTER TABLE TempStockValuation ALTER COLUMN SerialNumber COUNTER";
                    BLDataAccess.ExecuteNonQuery(sSQLCmd);
                    sSQLCmd = "ALTER TABLE TempStockValuation ALTER COLUMN SerialNumber COUNTER(1,1)";
                    BLDataAccess.ExecuteNonQuery(sSQLCmd);
                    sSQLCmd = "INSERT INTO TempStockValuation (TransTypeNumber, TransHeadNumber, TransactionDate, ItemNumber, InwardQuantity, ItemCostAmount, BalanceQuantity) ";
                    sSQLCmd += "SELECT ";
                }

                // Each group is one transaction of one item. Inward quantities are summed, cost is
                // a plain unweighted average, and BalanceQuantity starts at 0 until the loop sets
                // it. For example, lines of 10 at cost 4 and 6 at cost 6 on one head give
                // InwardQuantity 16 and ItemCostAmount 5.
                sSQLCmd += "TransTypeNumber, TransHeadNumber, TransactionDate, ItemNumber, SUM(StockInward) AS InwardQuantity, AVG(ItemCostPrice) AS ItemCostAmount, 0 AS BalanceQuantity ";
                sSQLCmd += "FROM (";
                sSQLCmd += "SELECT TransItemStock.TransTypeNumber, TransItemStock.TransHeadNumber, TransItemStock.TransactionDate, TransItemStock.ItemNumber, TransItemStock.StockInward, TransItemStock.ItemCostPrice ";
                sSQLCmd += "FROM TransItemStock ";
                // MstrItems is joined only when a group key is set, because the group, category
                // and HSN columns are in that table.
                if (boRptBasic.GroupKeyNumber != 0)
                {
                    sSQLCmd += "INNER JOIN MstrItems ON TransItemStock.ItemNumber = MstrItems.ItemNumber ";
                }
                // Dates are formatted dd/MMM/yyyy and wrapped in chrDate so one text serves both
                // engines. BETWEEN includes both end dates.
                sSQLCmd += "WHERE " + "(TransItemStock.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                if (boRptBasic.GroupKeyNumber != 0)
                {
                    // ReportTypeNumber picks the MstrItems column that GroupKeyNumber must match:
                    // 1 is item group, 2 is category, 4 is HSN. Any other value keeps the join but
                    // adds no condition.
                    if (boRptBasic.ReportTypeNumber == 1)
                    {
                        sSQLCmd += "AND (MstrItems.ItemGroupNumber = " + boRptBasic.GroupKeyNumber + ")";
                    }
                    else if (boRptBasic.ReportTypeNumber == 2)
                    {
                        sSQLCmd += "AND (MstrItems.CategoryNumber = " + boRptBasic.GroupKeyNumber + ")";
                    }
                    else if (boRptBasic.ReportTypeNumber == 4)
                    {
                        sSQLCmd += "AND (MstrItems.HSNNumber = " + boRptBasic.GroupKeyNumber + ")";
                    }
                }
                sSQLCmd += ") AS StockInward ";
                sSQLCmd += "GROUP BY TransHeadNumber, TransTypeNumber, TransactionDate, ItemNumber ";
                // On the autonumber engine this ORDER BY fixes the insert order, and with it the
                // SerialNumber sequence.
                sSQLCmd += "ORDER BY ItemNumber, TransactionDate, TransTypeNumber, TransHeadNumber";

                BLDataAccess.ExecuteNonQuery(sSQLCmd);

                // Computes net stock per item over the same range. HAVING drops items whose inward
                // and outward cancel out, so only items with a nonzero balance go through the
                // allocation below.
                sSQLCmd = "SELECT ItemNumber, SUM(StockInward) AS StockInward, SUM(StockOutward) AS StockOutward, SUM(StockInward) - SUM(StockOutward) AS CurrentStock ";
                sSQLCmd += "FROM TransItemStock ";
                sSQLCmd += "WHERE (TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                sSQLCmd += "GROUP BY ItemNumber ";
                sSQLCmd += "HAVING ((SUM(StockInward)-SUM(StockOutward)) <> 0) ";
                sSQLCmd += "ORDER BY ItemNumber ";

                dtbItemList = BLDataAccess.ExecuteDataQuery(sSQLCmd);

                if (dtbItemList.Rows.Count > 0)
                {
                    // Each item's net stock is placed on its TempStockValuation rows through
                    // BalanceQuantity, and the final query later sums those rows.
                    for (int skipCount = 0; skipCount < dtbItemList.Rows.Count; skipCount++)
                    {
                        lngItemNumber = BLCommon.UnboxLongInt(dtbItemList.Rows[skipCount]["ItemNumber"]);
                        dblCurrentStock = BLCommon.UnboxDouble(dtbItemList.Rows[skipCount]["CurrentStock"]);

                        // Rows with zero inward, such as outward-only transactions, are excluded,
                        // so the allocation touches only receipts, ordered by SerialNumber.
                        sSQLCmd = "SELECT SerialNumber, ItemNumber, InwardQuantity ";
                        sSQLCmd += "FROM TempStockValuation ";
                        sSQLCmd += "WHERE ((ItemNumber = " + lngItemNumber + ") AND (InwardQuantity <> 0))";
                        sSQLCmd += "ORDER BY SerialNumber";
                        dtbLastInward = BLDataAccess.ExecuteDataQuery(sSQLCmd);

                        if (dtbLastInward.Rows.Count > 0)
                        {
                            int scannedRows = 0;

                            // A net stock at or below zero (in practice negative, since HAVING
                            // removed zero) is placed whole on the first inward row. For example,
                            // net -3 sets that row's BalanceQuantity to -3, valued at its cost.
                            // The continue skips the positive allocation.
                            if (dblCurrentStock <= 0)
                            {
                                lngSerialNumber = BLCommon.UnboxLongInt(dtbLastInward.Rows[scannedRows]["SerialNumber"]);
                                dblInwardQty = BLCommon.UnboxDouble(dtbLastInward.Rows[scannedRows]["InwardQuantity"]);
                                sSQLCmd = "UPDATE TempStockValuation SET BalanceQuantity = " + dblCurrentStock + " WHERE (SerialNumber = " + lngSerialNumber + ")";
                                BLDataAccess.ExecuteNonQuery(sSQLCmd);
                                continue;
                            }

                            // Positive stock is consumed from inward rows in serial order, and
                            // each row takes the smaller of its inward quantity and what remains.
                            // For example, stock 25 with rows of 10 and 20 gives 10 to the first
                            // row, leaving 15, then 15 to the second, leaving 0, which ends the
                            // loop.
                            while (dblCurrentStock > 0)
                            {
                                lngSerialNumber = BLCommon.UnboxLongInt(dtbLastInward.Rows[scannedRows]["SerialNumber"]);
                                dblInwardQty = BLCommon.UnboxDouble(dtbLastInward.Rows[scannedRows]["InwardQuantity"]);

                                if (dblInwardQty > dblCurrentStock)
                                {
                                    dblInwardQty = dblCurrentStock;
                                }
                                sSQLCmd = "UPDATE TempStockValuation SET BalanceQuantity = " + dblInwardQty + " WHERE (SerialNumber = " + lngSerialNumber + ")";
                                BLDataAccess.ExecuteNonQuery(sSQLCmd);
                                dblCurrentStock -= dblInwardQty;
                                scannedRows++;
                            }
                        }
                        else
                        {
                            // When the item has no inward rows in the range, its whole net stock
                            // goes on its highest SerialNumber row, which is its latest
                            // transaction in serial order.
                            sSQLCmd = "SELECT MAX(SerialNumber) AS MaxSerialNumber ";
                            sSQLCmd += "FROM TempStockValuation ";
                            sSQLCmd += "WHERE (ItemNumber = " + lngItemNumber + ")";
                            lngSerialNumber = BLDataAccess.ExecuteNonScalarQuery(sSQLCmd);

                            sSQLCmd = "UPDATE TempStockValuation ";
                            sSQLCmd += "SET BalanceQuantity = " + dblCurrentStock + " WHERE (SerialNumber = " + lngSerialNumber + ")";
                            BLDataAccess.ExecuteNonQuery(sSQLCmd);
                        }
                    }
                }

                // Totals each item's allocated balance and values each row as average cost times
                // balance. The filter on nonzero BalanceQuantity drops rows the loop never set,
                // and the INNER JOIN keeps only items present in MstrItems.
                sSQLCmd = "SELECT TempStockValuation.ItemNumber AS MasterKeyNumber, MstrItems.ItemCode, MstrItems.GSTRate, MstrItems.ItemName AS MasterKeyName, SUM(TempStockValuation.BalanceQuantity) AS ItemStock, SUM(TempStockValuation.ItemCostAmount * TempStockValuation.BalanceQuantity) AS StockValue ";
                sSQLCmd += "FROM TempStockValuation INNER JOIN MstrItems ON TempStockValuation.ItemNumber = MstrItems.ItemNumber ";
                sSQLCmd += "WHERE (TempStockValuation.BalanceQuantity <> 0) ";
                sSQLCmd += "GROUP BY TempStockValuation.ItemNumber, MstrItems.ItemCode, MstrItems.GSTRate, MstrItems.ItemName ";
                sSQLCmd += "ORDER BY MstrItems.ItemName ";

                dtbItemStock = BLDataAccess.ExecuteDataQuery(sSQLCmd);

                // UnitValue is StockValue divided by ItemStock, the weighted cost of the balance.
                // For example, 10 at cost 4 plus 15 at cost 6 give value 130 over stock 25, a
                // UnitValue of 5.2.
                dtbItemStock.Columns.Add("UnitValue", typeof(double));
                dtbItemStock.Select().ToList().ForEach(rw =>
                {
                    rw["UnitValue"] = BLCommon.UnboxDouble(rw["StockValue"]) / BLCommon.UnboxDouble(rw["ItemStock"]);
                });

                return dtbItemStock;
            }
            catch (Exception)
            {
                // Callers get null instead of the exception, so any failure, SQL or arithmetic,
                // looks the same to them.
                return null;
            }
        }

        /// <summary>
        /// Returns one row per item in MstrItems with opening stock, period inward and outward
        /// quantity and value, closing stock, and a stock value priced at MinOperatingPrice from
        /// the latest batch for the item's basic unit.
        /// </summary>
        public DataTable ShowStockSummary(BOReportBasic boRptBasic)
        {
            string sSQLCmd = "";
            DataTable dtbReportData = new DataTable();
            DateTime dtmOpeningStock = new DateTime();

            try
            {
                // The start date is clamped to the opening-stock date, as in
                // StockValuationLastYear. The clamp also matters for the equality test further
                // down, which selects how opening stock is computed.
                TimeSpan spnDays = boRptBasic.ReportStartDate - BOGlobal.OpeningStock;
                if (spnDays.Days < 0)
                {
                    boRptBasic.ReportStartDate = BOGlobal.OpeningStock;
                }

                sSQLCmd = "SELECT MstrItems.ItemNumber, MstrItems.ItemName, MstrItems.ItemCode, ";
                if (BLDataAccess.IsSQLEngine)
                {
                    // Outer joins leave nulls for items that have no price or no movement, and
                    // ISNULL turns them into 0 so the sums still work. For example, opening 8,
                    // inward 5 and outward 3 give a closing stock of 10; at price 2 the value is
                    // 20.
                    sSQLCmd += "ISNULL(ItemStockOpening.StockOpening, 0) AS StockOpening, ISNULL(ItemTransaction.StockInward, 0) AS StockInward, ISNULL(ItemTransaction.StockOutward, 0) AS StockOutward, ";
                    sSQLCmd += "ISNULL(MstrItemPrice.MinOperatingPrice, 0) AS UnitPrice, ISNULL(ItemTransaction.PriceInward, 0) AS PriceInward, ISNULL(ItemTransaction.PriceOutward, 0) AS PriceOutward, ";
                    sSQLCmd += "(ISNULL(ItemStockOpening.StockOpening, 0) + ISNULL(ItemTransaction.StockInward, 0))- ISNULL(ItemTransaction.StockOutward, 0) AS StockClosing, ";
                    sSQLCmd += "((ISNULL(ItemStockOpening.StockOpening, 0) + ISNULL(ItemTransaction.StockInward, 0))- ISNULL(ItemTransaction.StockOutward, 0)) * ISNULL(MstrItemPrice.MinOperatingPrice, 0) AS StockValue ";
                }
                else
                {
                    // This dialect has no null replacement, so under standard SQL null arithmetic
                    // a row missing any part gets null StockClosing and StockValue.
                    sSQLCmd += "ItemStockOpening.StockOpening, ItemTransaction.StockInward, ItemTransaction.StockOutward, ";
                    sSQLCmd += "MstrItemPrice.MinOperatingPrice AS UnitPrice, ItemTransaction.PriceInward AS PriceInward, ItemTransaction.PriceOutward AS PriceOutward, ";
                    sSQLCmd += "((ItemStockOpening.StockOpening + ItemTransaction.StockInward)- ItemTransaction.StockOutward) AS StockClosing, ";
                    sSQLCmd += "(((ItemStockOpening.StockOpening + ItemTransaction.StockInward)- ItemTransaction.StockOutward) * MstrItemPrice.MinOperatingPrice) AS StockValue ";
                }

                sSQLCmd += "FROM ((((MstrItemPrice ";
                // For each item the derived table finds the highest BatchNumber among price rows
                // in its basic unit, or null if there are none. MstrItemPrice is then matched on
                // item, unit and batch, and the RIGHT JOIN to MstrItems keeps items that have no
                // price.
                sSQLCmd += "RIGHT OUTER JOIN (";
                sSQLCmd += "SELECT MstrItemsLatest.ItemNumber, MstrItemsLatest.UnitNumberBasic, MAX(MstrItemPriceLatest.BatchNumber) AS LastBatchNumber ";
                sSQLCmd += "FROM (MstrItems AS MstrItemsLatest LEFT OUTER JOIN MstrItemPrice AS MstrItemPriceLatest ON MstrItemsLatest.UnitNumberBasic = MstrItemPriceLatest.UnitNumber AND MstrItemsLatest.ItemNumber = MstrItemPriceLatest.ItemNumber) ";
                sSQLCmd += "GROUP BY MstrItemsLatest.ItemNumber, MstrItemsLatest.UnitNumberBasic ";
                sSQLCmd += ") AS LatestItemBatch ON MstrItemPrice.ItemNumber = LatestItemBatch.ItemNumber AND MstrItemPrice.UnitNumber = LatestItemBatch.UnitNumberBasic AND MstrItemPrice.BatchNumber = LatestItemBatch.LastBatchNumber) ";
                sSQLCmd += "RIGHT OUTER JOIN MstrItems ON LatestItemBatch.ItemNumber = MstrItems.ItemNumber) ";
                sSQLCmd += "LEFT OUTER JOIN (";

                // The dates are compared as formatted day strings, so time of day is ignored. When
                // the start is the opening-stock day, every opening is 0, and entries dated that
                // day fall into the period's inward and outward columns instead.
                if (BOGlobal.OpeningStock.ToString("dd/MMM/yyyy") == boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy"))
                {
                    sSQLCmd += "SELECT ItemNumber, 0 AS StockOpening ";
                    sSQLCmd += "FROM MstrItems AS ItemStockOpening ";
                }
                else
                {
                    // Otherwise opening stock is the net movement from the opening-stock date
                    // through the day before the start. For example, opening 1 Apr and start 10
                    // Apr give the range 1 Apr to 9 Apr.
                    dtmOpeningStock = boRptBasic.ReportStartDate.AddDays(-1);
                    sSQLCmd += "SELECT ItemNumber, SUM(StockInward) - SUM(StockOutward) AS StockOpening ";
                    sSQLCmd += "FROM TransItemStock ";
                    sSQLCmd += "WHERE (TransactionDate BETWEEN " + chrDate + BOGlobal.OpeningStock.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + dtmOpeningStock.ToString("dd/MMM/yyyy") + chrDate + ") ";
                    sSQLCmd += "GROUP BY ItemNumber ";
                }

                sSQLCmd += ") AS ItemStockOpening ON MstrItems.ItemNumber = ItemStockOpening.ItemNumber) ";
                sSQLCmd += "LEFT OUTER JOIN (";
                // Period movement per item: PriceInward and PriceOutward sum quantity times
                // ItemUnitPrice over the report range.
                sSQLCmd += "SELECT ItemNumber, SUM(StockInward) AS StockInward, SUM(StockOutward) AS StockOutward, SUM(StockInward * ItemUnitPrice) AS PriceInward, SUM(StockOutward * ItemUnitPrice) AS PriceOutward, SUM(StockInward * ItemCostPrice) - SUM(StockOutward * ItemCostPrice) AS StockValue ";
                sSQLCmd += "FROM TransItemStock AS ItemStockTransaction ";
                sSQLCmd += "WHERE (TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                sSQLCmd += "GROUP BY ItemNumber ";
                sSQLCmd += ") AS ItemTransaction ON MstrItems.ItemNumber = ItemTransaction.ItemNumber) ";
                sSQLCmd += "ORDER BY MstrItems.ItemName";

                dtbReportData = BLDataAccess.ExecuteDataQuery(sSQLCmd);
                // The data layer's error object is copied into this class's objErr so callers can
                // inspect it after the query.
                objErr = BLDataAccess.objErr;

                return dtbReportData;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the quantity sold per item in each calendar month of the range, plus a total,
        /// taken from sales head and detail lines.
        /// </summary>
        public DataTable ShowItemMovement(BOReportBasic boRptBasic)
        {
            string sSQLCmd = "";
            DataTable dtbReportData = new DataTable();

            try
            {
                int intMonth;

                if (BLDataAccess.IsSQLEngine)
                {
                    sSQLCmd = "SELECT MstrItems.ItemName, ";
                    // Builds twelve conditional sums, Month1 to Month12. For example, a sale of 4
                    // on 15 March adds 4 to Month3 and to TotalQuantity. MONTH ignores the year,
                    // so a range longer than a year merges the same months.
                    for (intMonth = 1; intMonth <= 12; intMonth++)
                    {
                        sSQLCmd += "SUM(CASE WHEN MONTH(TransSalesHead.TransactionDate) = " + intMonth + " THEN ItemQuantity ELSE 0 END) AS [Month" + intMonth + "], ";
                    }
                    sSQLCmd += "SUM(ItemQuantity) AS TotalQuantity, ";
                }
                else
                {
                    // This dialect splits each line into Month_n columns with IIF in an inner
                    // query, and the outer query sums those columns per item.
                    sSQLCmd = "SELECT MstrItems.ItemName, MstrItems.ItemCode, SUM(Month_1) AS Month1, SUM(Month_2) AS Month2, SUM(Month_3) AS Month3, SUM(Month_4) AS Month4, SUM(Month_5) AS Month5, SUM(Month_6) AS Month6, SUM(Month_7) AS Month7, SUM(Month_8) AS Month8, SUM(Month_9) AS Month9, SUM(Month_10) AS Month10, SUM(Month_11) AS Month11, SUM(Month_12) AS Month12, SUM(TotalQuantity) AS TotalQuantity ";
                    sSQLCmd += "FROM (";
                    sSQLCmd += "SELECT MstrItems.ItemName, ";
                    int intMonthSmall;
                    for (intMonthSmall = 1; intMonthSmall <= 12; intMonthSmall++)
                    {
                        sSQLCmd += "IIF(MONTH(TransSalesHead.TransactionDate) = " + intMonthSmall + " ,  ItemQuantity , 0 ) AS [Month_" + intMonthSmall + "], ";
                    }
                    sSQLCmd += "ItemQuantity AS TotalQuantity, ";
                }

                // Both branches end their column list here with ItemCode, so the shared FROM
                // clause can follow.
                sSQLCmd += "MstrItems.ItemCode ";
                // The LEFT JOIN keeps sales lines whose item is missing from MstrItems; they are
                // grouped under a null name.
                sSQLCmd += "FROM ((TransSalesHead INNER JOIN TransSalesDetails ON TransSalesHead.TransHeadNumber = TransSalesDetails.TransHeadNumber) LEFT OUTER JOIN MstrItems ON TransSalesDetails.ItemNumber = MstrItems.ItemNumber) ";
                sSQLCmd += "WHERE (TransSalesHead.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                if (BLDataAccess.IsSQLEngine)
                {
                    sSQLCmd += "GROUP BY MstrItems.ItemName, MstrItems.ItemCode ";
                    sSQLCmd += "ORDER BY MstrItems.ItemName ";
                }
                else
                {
                    // Closes the inner query as ItemMovement and groups on its output columns
                    // rather than on MstrItems columns.
                    sSQLCmd += ") AS ItemMovement ";
                    sSQLCmd += "GROUP BY ItemName, ItemCode ";
                    sSQLCmd += "ORDER BY ItemName ";
                }

                dtbReportData = BLDataAccess.ExecuteDataQuery(sSQLCmd);

                return dtbReportData;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns one row per invoice detail line, with ledger and item names, for the tables
        /// chosen by ReportTypeNumber.
        /// </summary>
        public DataTable ShowInvoiceRegister(BOReportBasic boRptBasic)
        {
            string sSQLCmd = "";
            string sTableHead = "";
            string sTableDetail = "";
            string sTableService = "";
            DataTable dtbReportData = new DataTable();

            try
            {
                // AssignReportTables fills the table names by ref; the head and detail names are
                // then spliced into every column and join reference.
                AssignReportTables(boRptBasic.ReportTypeNumber, ref sTableHead, ref sTableDetail, ref sTableService);

                sSQLCmd = "SELECT " + sTableHead + ".TransHeadNumber, " + sTableHead + ".TransactionNumber, " + sTableDetail + ".TransSerialNumber, " + sTableHead + ".TransactionDate, " + sTableHead + ".LedgerNumber, MstrLedger.LedgerName, " + sTableHead + ".CustomerName, " + sTableDetail + ".ItemNumber, MstrItems.ItemName, " + sTableDetail + ".ItemQuantity, " + sTableDetail + ".ItemUnitPrice, " + sTableDetail + ".GrossAmount, " + sTableDetail + ".DiscQuantity, " + sTableDetail + ".ItemDiscAmount, " + sTableDetail + ".SalesTaxAmount, " + sTableDetail + ".ItemKFCAmount, " + sTableDetail + ".ItemTotalAmount ";
                // The LEFT JOINs keep lines whose ledger or item has no master row, leaving the
                // name null.
                sSQLCmd += "FROM (((" + sTableHead + " INNER JOIN " + sTableDetail + " ON " + sTableHead + ".TransHeadNumber = " + sTableDetail + ".TransHeadNumber) LEFT OUTER JOIN MstrLedger ON " + sTableHead + ".LedgerNumber = MstrLedger.LedgerNumber) LEFT OUTER JOIN MstrItems ON " + sTableDetail + ".ItemNumber = MstrItems.ItemNumber) ";
                sSQLCmd += "WHERE (" + sTableHead + ".TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                // A ReportKeyNumber of 0 means all ledgers; any other value limits the register to
                // that ledger.
                if(boRptBasic.ReportKeyNumber != 0)
                {
                    sSQLCmd += "AND (" + sTableHead + ".LedgerNumber = " + boRptBasic.ReportKeyNumber + ") ";
                }
                sSQLCmd += "ORDER BY " + sTableHead + ".TransactionDate, " + sTableHead + ".TransactionNumber ";

                dtbReportData = BLDataAccess.ExecuteDataQuery(sSQLCmd);

                return dtbReportData;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns one row per invoice head with the account type as text, optionally narrowed by
        /// account type and by the report filter.
        /// </summary>
        public DataTable ShowReportInvoiceWise(BOReportGeneral boRptBasic)
        {
            string sSQLCmd = "";
            string sSQLFilter = "";
            string sTableHead = "";
            string sTableDetail = "";
            string sTableService = "";
            DataTable dtbReportData = new DataTable();

            try
            {
                AssignReportTables(boRptBasic.ReportTypeNumber, ref sTableHead, ref sTableDetail, ref sTableService);

                sSQLCmd = "SELECT TransHeadNumber, TransactionNumber, TransactionDate, ";
                if (BLDataAccess.IsSQLEngine)
                {
                    // Account type 1 shows as Cash, 2 as Credit, and any other value as Card. Each
                    // dialect expresses this its own way, nested CASE here and nested IIF below.
                    sSQLCmd += "CASE WHEN AccountType = 1 THEN 'Cash' ELSE CASE WHEN AccountType = 2 THEN 'Credit' ELSE 'Card' END END ";
                }
                else
                {
                    sSQLCmd += "IIF(AccountType = 1, 'Cash',IIF(AccountType = 2, 'Credit','Card'))";
                }
                sSQLCmd += "AS AccountType, CustomerName, DiscountAmount, TransactionAmount ";
                sSQLCmd += "FROM " + sTableHead + " " +
                                "WHERE (" + sTableHead + ".TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";

                // Here a nonzero ReportKeyNumber is compared with the AccountType code, not a
                // ledger.
                if (boRptBasic.ReportKeyNumber != 0)
                {
                    sSQLCmd += "AND (" + sTableHead + ".AccountType = " + boRptBasic.ReportKeyNumber + ") ";

                }

                // The filter text returned by ReportFilterQueryInvoice is appended straight after
                // the date and account conditions, ahead of ORDER BY.
                if (boRptBasic.boReportFilter != null && boRptBasic.boReportFilter.FilterEnabled)
                {
                    sSQLFilter = ReportFilterQueryInvoice(boRptBasic.boReportFilter, sTableHead);
                    sSQLCmd += sSQLFilter;
                }
                sSQLCmd += "ORDER BY " + sTableHead + ".TransactionNumber ";

                dtbReportData = BLDataAccess.ExecuteDataQuery(sSQLCmd);

                return dtbReportData;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns one row per invoice detail line with its item, tax and amounts. The INNER JOIN
        /// to MstrItems drops lines whose item has no master row.
        /// </summary>
        public DataTable ShowReportItemWise(BOReportGeneral boRptBasic)
        {
            string sSQLCmd = "";
            string sSQLFilter = "";
            string sSQLHeader = "";
            string sTableHead = "";
            string sTableDetail = "";
            string sTableService = "";
            DataTable dtbReportData = new DataTable();

            try
            {
                AssignReportTables(boRptBasic.ReportTypeNumber, ref sTableHead, ref sTableDetail, ref sTableService);

                sSQLCmd = "SELECT " + sTableHead + ".TransHeadNumber, " + sTableHead + ".TransactionNumber, MstrItems.ItemName, " + sTableDetail + ".ItemUnitPrice, " + sTableDetail + ".ItemQuantity, " + sTableDetail + ".ItemDiscAmount, " + sTableDetail + ".SalesTaxRate, " + sTableDetail + ".SalesTaxAmount, " + sTableDetail + ".ItemCessAmount, " + sTableDetail + ".ItemKFCAmount, " + sTableDetail + ".ItemTotalAmount ";
                sSQLCmd += "FROM ((" + sTableHead + " INNER JOIN " + sTableDetail + " ON " + sTableHead + ".TransHeadNumber = " + sTableDetail + ".TransHeadNumber) INNER JOIN MstrItems ON " + sTableDetail + ".ItemNumber = MstrItems.ItemNumber) ";
                // The WHERE clause is built separately in sSQLHeader because an optional JOIN may
                // still have to be added to the FROM clause before WHERE follows it.
                sSQLHeader = "WHERE (" + sTableHead + ".TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";

                if (boRptBasic.ReportKeyNumber != 0)
                {
                    // In this report a nonzero ReportKeyNumber selects a single item number.
                    sSQLHeader += "AND (" + sTableDetail + ".ItemNumber = " + boRptBasic.ReportKeyNumber + ") ";

                }

                if (boRptBasic.boReportFilter != null && boRptBasic.boReportFilter.FilterEnabled)
                {
                    // MstrItemDetails is joined only when a filter is active, so the filter
                    // conditions can refer to its columns. The filter text is added to the WHERE
                    // part.
                    sSQLCmd += "LEFT OUTER JOIN MstrItemDetails ON MstrItems.ItemNumber = MstrItemDetails.ItemNumber ";
                    sSQLFilter = ReportFilterQueryItem(boRptBasic.boReportFilter, sTableDetail);
                    sSQLHeader += sSQLFilter;
                }

                // WHERE is appended only after the optional join so the clauses come out in a
                // valid order.
                sSQLCmd += sSQLHeader;
                sSQLCmd += "ORDER BY MstrItems.ItemName ";

                dtbReportData = BLDataAccess.ExecuteDataQuery(sSQLCmd);

                return dtbReportData;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns invoice-head amount totals grouped by a field that SummaryDetails chooses from
        /// ReportKeyNumber. Type 1 adds a name from a master table.
        /// </summary>
        public DataTable ShowReportInvoiceSummary(BOReportBasic boRptBasic)
        {
            string sSQLCmd = "";
            string sTableHead = "";
            string sTableDetail = "";
            string sTableService = "";
            DataTable dtbReportData = new DataTable();
            SummaryDetails enumSummary = new SummaryDetails();

            try
            {
                // ReportKeyNumber is narrowed to a byte; a value outside 0 to 255 makes
                // Convert.ToByte throw, and the method returns null.
                enumSummary = enumSummary.AssignDetails(Convert.ToByte(boRptBasic.ReportKeyNumber));

                AssignReportTables(boRptBasic.ReportTypeNumber, ref sTableHead, ref sTableDetail, ref sTableService);

                // For type 1 the grouped sums become a derived table keyed by TransFieldNumber,
                // and the outer SELECT shows MasterFieldName. For other types the grouped field
                // itself is returned as MasterKeyName.
                if (enumSummary.SummaryTypeNumber == 1)
                {
                    sSQLCmd = "SELECT " + enumSummary.MasterFieldName + " AS MasterKeyName, InvoiceSummary.InvoiceExpense, InvoiceSummary.OtherCharges, InvoiceSummary.DiscountAmount, InvoiceSummary.SpecialDiscAmount,InvoiceSummary.RoundOffAmount, InvoiceSummary.IncentiveAmount, InvoiceSummary.CommissionAmount, InvoiceSummary.TransactionAmount ";
                    sSQLCmd = sSQLCmd + "FROM (SELECT " + enumSummary.TransFieldNumber + ", ";
                }
                else
                {
                    sSQLCmd = sSQLCmd + "SELECT " + enumSummary.TransFieldNumber + " AS MasterKeyName, ";
                }

                sSQLCmd += "SUM(InvoiceExpense) AS InvoiceExpense, SUM(OtherCharges) AS OtherCharges, SUM(DiscountAmount) AS DiscountAmount, SUM(SpecialDiscAmount) AS SpecialDiscAmount, SUM(RoundOffAmount) AS RoundOffAmount, SUM(IncentiveAmount) AS IncentiveAmount, SUM(CommissionAmount) AS CommissionAmount, SUM(TransactionAmount) AS TransactionAmount ";
                sSQLCmd = sSQLCmd + "FROM " + sTableHead + " ";
                sSQLCmd += "WHERE (TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                sSQLCmd = sSQLCmd + "GROUP BY " + enumSummary.TransFieldNumber + " ";

                if (enumSummary.SummaryTypeNumber == 1)
                {
                    // Type 1 left-joins the totals to the master table so groups with no master
                    // row still appear, then orders by the master name.
                    sSQLCmd = sSQLCmd + ") AS InvoiceSummary LEFT OUTER JOIN " + enumSummary.MasterTableName + " ON InvoiceSummary." + enumSummary.TransFieldNumber + " = " + enumSummary.MasterFieldNumber + " ";
                    sSQLCmd = sSQLCmd + "ORDER BY " + enumSummary.MasterFieldName;
                }
                else if (enumSummary.SummaryTypeNumber == 2)
                {
                    sSQLCmd = sSQLCmd + "ORDER BY " + enumSummary.TransFieldNumber;
                }

                dtbReportData = BLDataAccess.ExecuteDataQuery(sSQLCmd);

                return dtbReportData;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
