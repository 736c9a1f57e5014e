/*
 * Builds SQL text for stock reports over the item movement table, runs it through
 * BLDataAccess.ExecuteDataQuery and returns the result as a DataTable. Most of the queries share
 * the same steps: a price column picked from ReportKeyNumber, a date range wrapped in
 * DAReportDataQuery.chrDate, a location filter read from BOGlobal and BOGeneralOption, and an
 * optional group filter. ItemYearBalance reuses the private valuation query with fiscal-year
 * dates, then numbers the rows and renames the columns. Every public method catches exceptions,
 * records them on objErr and returns null, so callers must check for null before reading the
 * table.
 */
namespace Inventory.DAL
{
    using BasicTools.BLL;
    using BasicTools.BOL;
    using DataAccess.BLL;
    using GeneralTools.BLL;
    using GeneralTools.BOL;
    using Inventory.BOL;
    using System;
    using System.Data;
    using System.Linq;
    using TransTools.BOL;
    using BOGeneralOption = Inventory.BOL.BOGeneralOption;

    public partial class DAReportDataQuery
    {

        /// <summary>
        /// Nets each item's stock over the report range and prices it at the chosen price column.
        /// When MultipleBatch is on, each batch is netted separately. A StockValue column is then
        /// filled in C#. Returns null on any exception.
        /// </summary>
        private DataTable StockValuationLastYear_LATEST(BOReportBasic boRptBasic)
        {
            string strQrySQL = "";
            string strPriceType = "";
            DataTable tblQry = new DataTable();

            // The chosen text is spliced into both SELECT and GROUP BY, so it must be a real
            // MstrItemPrice column. Any key other than 1 or 3 to 8, including 0 and 2, falls
            // through to ItemCostPrice.
            try
            {
                // Report Selected Price Type
                if (boRptBasic.ReportKeyNumber == 3L)   // MRP / Trade Price
                {
                    strPriceType = "MstrItemPrice.MaxRetailPrice";
                }
                else if (boRptBasic.ReportKeyNumber == 4L)     // Retail Special Price 1
                {
                    strPriceType = "MstrItemPrice.RetailSalesPrice";
                }
                else if (boRptBasic.ReportKeyNumber == 5L) // Retail Special Price 2
                {
                    strPriceType = "MstrItemPrice.MemberSalesPrice";
                }
                else if (boRptBasic.ReportKeyNumber == 6L)   // Retail Special Price 3
                {
                    strPriceType = "MstrItemPrice.DealerSalesPrice";
                }
                else if (boRptBasic.ReportKeyNumber == 7L)     // Retail Special Price 4
                {
                    strPriceType = "MstrItemPrice.BranchSalesPrice";
                }
                else if (boRptBasic.ReportKeyNumber == 8L)
                {
                    strPriceType = "MstrItemPrice.MinOperatingPrice";
                }
                else if (boRptBasic.ReportKeyNumber == 1L) // Purchase Price
                {
                    strPriceType = "MstrItemPrice.PurchasePrice";
                }
                else
                {
                    strPriceType = "MstrItemPrice.ItemCostPrice";
                }

                // Item Stock
                strQrySQL = "";
                // ItemStock is total inward minus total outward over the range, so inward rows of
                // 10 and 5 with an outward row of 4 give 11. UnitValue follows the chosen price
                // type, while SalesPrice is RetailSalesPrice whatever the key.
                strQrySQL = strQrySQL + "SELECT TransItemStock.ItemNumber AS MasterKeyNumber, SUM(TransItemStock.StockInward) - SUM(TransItemStock.StockOutward) AS ItemStock, " + strPriceType + " AS UnitValue, MstrItemPrice.RetailSalesPrice AS SalesPrice, ";
                strQrySQL = strQrySQL + "MstrItems.ItemName AS MasterKeyName, MstrItems.ItemCode, MstrItems.GSTRate, ";
                // With MultipleBatch the batch number is selected and later grouped on, so each
                // batch is its own row. Without it the column is the literal 0, but rows of one
                // item can still split when its batches join to different price values.
                if (BOGeneralOption.MultipleBatch)
                { strQrySQL = strQrySQL + "TransItemStock.BatchNumber "; }
                else
                { strQrySQL = strQrySQL + "0 AS BatchNumber "; }
                // The left join keeps stock rows that have no price row for the item's basic unit
                // and the row's batch; their UnitValue comes back null.
                strQrySQL = strQrySQL + "FROM (TransItemStock INNER JOIN MstrItems ON TransItemStock.ItemNumber = MstrItems.ItemNumber) LEFT OUTER JOIN MstrItemPrice ON MstrItems.ItemNumber = MstrItemPrice.ItemNumber AND MstrItems.UnitNumberBasic = MstrItemPrice.UnitNumber ";
                strQrySQL = strQrySQL + "AND TransItemStock.BatchNumber = MstrItemPrice.BatchNumber ";
                // BETWEEN includes both ends. Dates are written as day, abbreviated month name and
                // four-digit year, and the month name follows the current culture.
                strQrySQL = strQrySQL + "WHERE (TransItemStock.TransactionDate BETWEEN " + DAReportDataQuery.chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + DAReportDataQuery.chrDate + " AND " + DAReportDataQuery.chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + DAReportDataQuery.chrDate + ") ";

                // A location number of 0, or consolidated stock, leaves every location in the
                // totals.
                if ((BOGlobal.LocationNumber != 0) && !BOGeneralOption.StockConsolidated)
                { strQrySQL = strQrySQL + "AND (TransItemStock.LocationNumber = " + BOGlobal.LocationNumber + ") "; }

                // A group key of 0 means no group filter. Type 1 filters on item group, 2 on
                // category and 4 on HSN; any other type adds nothing.
                if (boRptBasic.GroupKeyNumber != 0L)
                {
                    if (boRptBasic.GroupTypeNumber == 1)
                    { strQrySQL = strQrySQL + "AND (MstrItems.ItemGroupNumber = " + boRptBasic.GroupKeyNumber + ")"; }

                    else if (boRptBasic.GroupTypeNumber == 2)
                    { strQrySQL = strQrySQL + "AND (MstrItems.CategoryNumber = " + boRptBasic.GroupKeyNumber + ")"; }

                    else if (boRptBasic.GroupTypeNumber == 4)
                    { strQrySQL = strQrySQL + "AND (MstrItems.HSNNumber = " + boRptBasic.GroupKeyNumber + ")"; }
                }

                // Every column selected without an aggregate, including the spliced price column,
                // must be listed here, or the query is rejected.
                strQrySQL = strQrySQL + "GROUP BY TransItemStock.ItemNumber, MstrItems.ItemName, MstrItems.ItemCode, MstrItems.GSTRate, " + strPriceType + ", MstrItemPrice.RetailSalesPrice ";
                if (BOGeneralOption.MultipleBatch)
                { strQrySQL = strQrySQL + ", TransItemStock.BatchNumber "; }
                // Items whose net movement is exactly zero are dropped. Negative balances stay in
                // the result.
                strQrySQL = strQrySQL + "HAVING (SUM(TransItemStock.StockInward) - SUM(TransItemStock.StockOutward) <> 0) ";
                strQrySQL = strQrySQL + "ORDER BY MstrItems.ItemName ";

                tblQry = BLDataAccess.ExecuteDataQuery(strQrySQL);

                // Amount Value
                tblQry.Columns.Add("StockValue", typeof(double));

                // The value is computed per row after the query: UnitValue 12.5 times ItemStock 11
                // gives 137.5 before BLCommon.AmountRound is applied.
                tblQry.Select().ToList().ForEach(rw =>
                {
                    rw["StockValue"] = BLCommon.AmountRound(BLCommon.UnboxDouble(rw["UnitValue"]) * BLCommon.UnboxDouble(rw["ItemStock"]));
                });

                return tblQry;
            }
            catch (Exception ex)
            {
                // Error code -1 together with the method name identifies where the failure
                // happened. The null return replaces any partial table.
                objErr.SetError(-1, "StockValuationLastYear_LATEST", ex.Message);
                return null;
            }
        }


        /// <summary>
        /// Values the closing stock of a fiscal year. The year's row supplies the date range, and
        /// the result gets a serial-number column plus renamed columns.
        /// </summary>
        public DataTable ItemYearBalance(byte bytYearNumber)
        {
            BOReportBasic boRptBasic;
            DataTable tblItemYearBalance;
            BOMstrFiscalYear boFiscalYear;

            // Serial numbers start at 1 and are raised inside the row loop below.
            int intSlNumber = 1;

            boRptBasic = new BOReportBasic();
            tblItemYearBalance = new DataTable();
            boFiscalYear = new BOMstrFiscalYear();

            try
            {
                // Find Finance Year Details
                boFiscalYear = new BLMstrFiscalYear().FindDetails(bytYearNumber);
                // A YearNumber of 0 from FindDetails is taken to mean the year was not found. This
                // path uses error code 1, unlike the -1 used for exceptions.
                if (boFiscalYear.YearNumber == 0)
                {
                    objErr.SetError(1, "Stock Opening", "Financial year (" + bytYearNumber + ") NOT found");
                    return null;
                }

                // Only the dates are set here, so the price type and group filters come from the
                // defaults of a new BOReportBasic.
                boRptBasic.ReportStartDate = boFiscalYear.OpeningStock;
                boRptBasic.ReportStopDate = boFiscalYear.YearStopDate;

                // A null return from the valuation query makes the next line throw. The catch then
                // overwrites the error already recorded with a -1 entry under this method's name.
                tblItemYearBalance = StockValuationLastYear_LATEST(boRptBasic);

                // SetOrdinal(0) moves the new column to the front of the table.
                tblItemYearBalance.Columns.Add("SlNumber", typeof(int)).SetOrdinal(0);
                // Rows are visited in table order, which is the query's ItemName order, so serial
                // numbers run alphabetically: 1, 2, 3 and so on.
                tblItemYearBalance.Select().ToList().ForEach(rw =>
                {
                    rw["SlNumber"] = intSlNumber;
                    intSlNumber = intSlNumber + 1;
                });

                // These renames give callers the item-year-balance column names. BatchNumber,
                // ItemCode and GSTRate keep their query names.
                tblItemYearBalance.Columns["MasterKeyNumber"].ColumnName = "ItemNumber";
                tblItemYearBalance.Columns["MasterKeyName"].ColumnName = "ItemName";
                tblItemYearBalance.Columns["ItemStock"].ColumnName = "ItemQuantity";
                tblItemYearBalance.Columns["StockValue"].ColumnName = "ItemTotalAmount";
                tblItemYearBalance.Columns["UnitValue"].ColumnName = "ItemUnitPrice";
                tblItemYearBalance.Columns["SalesPrice"].ColumnName = "RetailSalesPrice";

                return tblItemYearBalance;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ItemYearBalance", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Lists every item with opening, inward, outward and closing quantities for the report
        /// range. The unit price comes from the item's highest-numbered priced batch, and
        /// StockValue is closing quantity times that price.
        /// </summary>
        public DataTable ShowStockSummary(BOReportBasic boRptBasic)
        {
            string strQrySQL = "";
            string strPriceType = "";
            bool blnYearIgnore = false;
            DataTable tblQry = new DataTable();
            DateTime datPreviousDate = default(DateTime);

            try
            {

                // Report Selected Price Type
                if (boRptBasic.ReportKeyNumber == 3L)   // MRP / Trade Price
                {
                    strPriceType = "MstrItemPrice.MaxRetailPrice";
                }
                else if (boRptBasic.ReportKeyNumber == 4L)     // Retail Special Price 1
                {
                    strPriceType = "MstrItemPrice.RetailSalesPrice";
                }
                else if (boRptBasic.ReportKeyNumber == 5L) // Retail Special Price 2
                {
                    strPriceType = "MstrItemPrice.MemberSalesPrice";
                }
                else if (boRptBasic.ReportKeyNumber == 6L)   // Retail Special Price 3
                {
                    strPriceType = "MstrItemPrice.DealerSalesPrice";
                }
                else if (boRptBasic.ReportKeyNumber == 7L)     // Retail Special Price 4
                {
                    strPriceType = "MstrItemPrice.BranchSalesPrice";
                }
                else if (boRptBasic.ReportKeyNumber == 8L)
                {
                    strPriceType = "MstrItemPrice.MinOperatingPrice";
                }
                else if (boRptBasic.ReportKeyNumber == 1L)   // Purchase Price
                {
                    strPriceType = "MstrItemPrice.PurchasePrice";
                }
                else   // Item Cost Price
                {
                    strPriceType = "MstrItemPrice.ItemCostPrice";
                }

                // A start date before the global opening-stock date is moved up to it, and the
                // change is written onto boRptBasic. TimeSpan.Days truncates toward zero, so a
                // start only hours earlier gives 0 and is not moved.
                TimeSpan tsDays = boRptBasic.ReportStartDate - BOGlobal.OpeningStock;
                if (tsDays.Days < 0)
                {
                    boRptBasic.ReportStartDate = BOGlobal.OpeningStock;
                }
                strQrySQL = "SELECT MstrItems.ItemNumber, MstrItems.ItemName, MstrItems.ItemCode, ";

                // On the SQL engine, ISNULL turns missing opening or movement figures into 0. For
                // example, opening 20, inward 5 and outward 8 give closing 17, and StockValue is
                // 17 times the unit price. The other branch keeps nulls and has no PriceOpening
                // column, so the two result shapes differ.
                if (BLDataAccess.IsSQLEngine)
                {
                    strQrySQL = strQrySQL + "ISNULL(ItemStockOpening.StockOpening, 0) AS StockOpening, ISNULL(ItemTransaction.StockInward, 0) AS StockInward, ISNULL(ItemTransaction.StockOutward, 0) AS StockOutward, ";
                    strQrySQL = strQrySQL + "(ISNULL(ItemStockOpening.StockOpening, 0) + ISNULL(ItemTransaction.StockInward, 0))- ISNULL(ItemTransaction.StockOutward, 0) AS StockClosing, ";
                    strQrySQL = strQrySQL + "ISNULL(" + strPriceType + ", 0) AS UnitPrice, ISNULL(ItemStockOpening.StockOpening, 0) * ISNULL(" + strPriceType + ", 0) AS PriceOpening, ";
                    strQrySQL = strQrySQL + "ISNULL(ItemTransaction.PriceInward, 0) AS PriceInward, ISNULL(ItemTransaction.PriceOutward, 0) AS PriceOutward, ";
                    strQrySQL = strQrySQL + "((ISNULL(ItemStockOpening.StockOpening, 0) + ISNULL(ItemTransaction.StockInward, 0))- ISNULL(ItemTransaction.StockOutward, 0)) * ISNULL(" + strPriceType + ", 0) AS StockValue ";
                }
                else
                {
                    // Without ISNULL, an item with no opening or no movement rows gets null
                    // StockClosing and StockValue, because arithmetic on null yields null.
                    strQrySQL = strQrySQL + "ItemStockOpening.StockOpening, ItemTransaction.StockInward, ItemTransaction.StockOutward, ";
                    strQrySQL = strQrySQL + strPriceType + " AS UnitPrice, ItemTransaction.PriceInward AS PriceInward, ItemTransaction.PriceOutward AS PriceOutward, ";
                    strQrySQL = strQrySQL + "((ItemStockOpening.StockOpening + ItemTransaction.StockInward)- ItemTransaction.StockOutward) AS StockClosing, ";
                    strQrySQL = strQrySQL + "(((ItemStockOpening.StockOpening + ItemTransaction.StockInward)- ItemTransaction.StockOutward) * " + strPriceType + ") AS StockValue ";
                }

                // LatestItemBatch finds, for each item and its basic unit, the highest batch
                // number that has a price row. MstrItemPrice is joined on that batch, and the
                // right join to MstrItems keeps items with no price at all.
                strQrySQL = strQrySQL + "FROM ((((MstrItemPrice ";
                strQrySQL = strQrySQL + "RIGHT OUTER JOIN (";
                strQrySQL = strQrySQL + "SELECT MstrItemsLatest.ItemNumber, MstrItemsLatest.UnitNumberBasic, MAX(MstrItemPriceLatest.BatchNumber) AS LastBatchNumber ";
                strQrySQL = strQrySQL + "FROM (MstrItems AS MstrItemsLatest LEFT OUTER JOIN MstrItemPrice AS MstrItemPriceLatest ON MstrItemsLatest.UnitNumberBasic = MstrItemPriceLatest.UnitNumber AND MstrItemsLatest.ItemNumber = MstrItemPriceLatest.ItemNumber) ";
                strQrySQL = strQrySQL + "GROUP BY MstrItemsLatest.ItemNumber, MstrItemsLatest.UnitNumberBasic ";
                strQrySQL = strQrySQL + ") AS LatestItemBatch ON MstrItemPrice.ItemNumber = LatestItemBatch.ItemNumber AND MstrItemPrice.UnitNumber = LatestItemBatch.UnitNumberBasic AND MstrItemPrice.BatchNumber = LatestItemBatch.LastBatchNumber) ";
                strQrySQL = strQrySQL + "RIGHT OUTER JOIN MstrItems ON LatestItemBatch.ItemNumber = MstrItems.ItemNumber) ";
                strQrySQL = strQrySQL + "LEFT OUTER JOIN (";

                // The dates are compared as formatted strings, so the time of day is ignored. When
                // the report starts on the opening-stock date, opening quantities come from
                // TransItemOpening instead of the movement table.
                if (BOGlobal.OpeningStock.ToString("dd/MMM/yyyy") == boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy"))
                {
                    blnYearIgnore = true;
                    // Starting from MstrItems lists every item, with a null opening where the
                    // current YearNumber has no TransItemOpening rows.
                    strQrySQL = strQrySQL + "SELECT MstrItems.ItemNumber, ItemOpeningStock.StockOpening ";
                    strQrySQL = strQrySQL + "FROM MstrItems ";
                    strQrySQL = strQrySQL + "LEFT OUTER JOIN (SELECT ItemNumber, SUM(ItemQuantity) AS StockOpening ";
                    strQrySQL = strQrySQL + "FROM TransItemOpening ";
                    strQrySQL = strQrySQL + "WHERE (YearNumber = " + BOGlobal.YearNumber + ") ";
                    if ((BOGlobal.LocationNumber != 0) && !BOGeneralOption.StockConsolidated)
                    { strQrySQL = strQrySQL + "AND (LocationNumber = " + BOGlobal.LocationNumber + ") "; }
                    strQrySQL = strQrySQL + "GROUP BY ItemNumber) AS ItemOpeningStock ON MstrItems.ItemNumber = ItemOpeningStock.ItemNumber ";
                }
                else
                {
                    // Otherwise opening is the net movement from the opening-stock date up to the
                    // day before the start. A start on the 10th makes opening cover up to the 9th
                    // and movement begin on the 10th.
                    datPreviousDate = boRptBasic.ReportStartDate.AddDays(-1);
                    strQrySQL = strQrySQL + "SELECT ItemNumber, SUM(StockInward) - SUM(StockOutward) AS StockOpening ";
                    strQrySQL = strQrySQL + "FROM TransItemStock ";
                    strQrySQL = strQrySQL + "WHERE (TransactionDate BETWEEN " + DAReportDataQuery.chrDate + BOGlobal.OpeningStock.ToString("dd/MMM/yyyy") + DAReportDataQuery.chrDate + " AND " + DAReportDataQuery.chrDate + datPreviousDate.ToString("dd/MMM/yyyy") + DAReportDataQuery.chrDate + ") ";

                    if ((BOGlobal.LocationNumber != 0) && !BOGeneralOption.StockConsolidated)
                    { strQrySQL = strQrySQL + "AND (LocationNumber = " + BOGlobal.LocationNumber + ") "; }

                    strQrySQL = strQrySQL + "GROUP BY ItemNumber ";
                }

                strQrySQL = strQrySQL + ") AS ItemStockOpening ON MstrItems.ItemNumber = ItemStockOpening.ItemNumber) ";
                strQrySQL = strQrySQL + "LEFT OUTER JOIN (";
                // PriceInward and PriceOutward use each movement row's own ItemUnitPrice, not the
                // chosen price column. They are transaction values, while UnitPrice and StockValue
                // use master prices.
                strQrySQL = strQrySQL + "SELECT ItemNumber, SUM(StockInward) AS StockInward, SUM(StockOutward) AS StockOutward, SUM(StockInward * ItemUnitPrice) AS PriceInward, SUM(StockOutward * ItemUnitPrice) AS PriceOutward ";
                strQrySQL = strQrySQL + "FROM TransItemStock AS ItemStockTransaction ";
                strQrySQL = strQrySQL + "WHERE (TransactionDate BETWEEN " + DAReportDataQuery.chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + DAReportDataQuery.chrDate + " AND " + DAReportDataQuery.chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + DAReportDataQuery.chrDate + ") ";

                // When opening comes from TransItemOpening, opening-stock transactions are left
                // out of movement so they are not counted twice.
                if (blnYearIgnore)
                { strQrySQL = strQrySQL + "AND (TransTypeNumber <> " + (int)eTransTypes.OpeningStock + ") "; }

                if ((BOGlobal.LocationNumber != 0) && !BOGeneralOption.StockConsolidated)
                { strQrySQL = strQrySQL + "AND (LocationNumber = " + BOGlobal.LocationNumber + ") "; }
                strQrySQL = strQrySQL + "GROUP BY ItemNumber ";
                strQrySQL = strQrySQL + ") AS ItemTransaction ON MstrItems.ItemNumber = ItemTransaction.ItemNumber) ";

                // Both group type and key must be nonzero. Type 31 filters on GST rate; unlisted
                // types add no WHERE. This is the outer query's first condition, hence WHERE and
                // not AND.
                if (boRptBasic.GroupTypeNumber != 0 && boRptBasic.GroupKeyNumber != 0)
                {
                    switch (boRptBasic.GroupTypeNumber)
                    {
                        case 1: // Item Group
                            strQrySQL = strQrySQL + "WHERE (MstrItems.ItemGroupNumber = " + boRptBasic.GroupKeyNumber + ") ";
                            break;

                        case 2: // Item Category
                            strQrySQL = strQrySQL + "WHERE (MstrItems.CategoryNumber = " + boRptBasic.GroupKeyNumber + ") ";
                            break;

                        case 4: // HSN Number
                            strQrySQL = strQrySQL + "WHERE (MstrItems.HSNNumber = " + boRptBasic.GroupKeyNumber + ") ";
                            break;

                        case 31: // Tax Rate (GST Rate)
                            strQrySQL = strQrySQL + "WHERE (MstrItems.GSTRate = " + boRptBasic.GroupKeyNumber + ") ";
                            break;
                    }
                }
                strQrySQL = strQrySQL + "ORDER BY MstrItems.ItemName";

                tblQry = BLDataAccess.ExecuteDataQuery(strQrySQL);
                // objErr is replaced with the data layer's error object, so the caller sees any
                // error the query execution recorded.
                objErr = BLDataAccess.objErr;

                return tblQry;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ShowStockSummary", ex.Message);
                return null;
            }
        }


        /// <summary>
        /// Sums net stock value per transaction type over the report range. Inward rows add to the
        /// total and outward rows subtract from it.
        /// </summary>
        public DataTable ShowStockValueSummary(BOReportBasic boRptBasic)
        {
            string strQrySQL = "";
            string strPriceType = "";
            DataTable tblQry = new DataTable();

            try
            {
                // Report Selected Price Type
                if (boRptBasic.ReportTypeNumber == (int)BOReport.StockValueTypeValueAnalysis)
                {
                    if (boRptBasic.ReportKeyNumber == 3L)   // MRP / Trade Price
                    {
                        strPriceType = "TransItemStock.ItemSalesPrice";
                    }
                    else
                    {
                        strPriceType = "TransItemStock.ItemCostPrice";
                    }
                }
                else
                {
                    // Item Price Type
                    if (boRptBasic.ReportKeyNumber == 3L)   // MRP / Trade Price
                    {
                        strPriceType = "MstrItemPrice.MaxRetailPrice";
                    }
                    else if (boRptBasic.ReportKeyNumber == 4L)     // Retail Special Price 1
                    {
                        strPriceType = "MstrItemPrice.RetailSalesPrice";
                    }
                    else if (boRptBasic.ReportKeyNumber == 5L) // Retail Special Price 2
                    {
                        strPriceType = "MstrItemPrice.MemberSalesPrice";
                    }
                    else if (boRptBasic.ReportKeyNumber == 6L)   // Retail Special Price 3
                    {
                        strPriceType = "MstrItemPrice.DealerSalesPrice";
                    }
                    else if (boRptBasic.ReportKeyNumber == 7L)     // Retail Special Price 4
                    {
                        strPriceType = "MstrItemPrice.BranchSalesPrice";
                    }
                    else if (boRptBasic.ReportKeyNumber == 8L)
                    {
                        strPriceType = "MstrItemPrice.MinOperatingPrice";
                    }
                    else if (boRptBasic.ReportKeyNumber == 1L)   // Purchase Price
                    {
                        strPriceType = "MstrItemPrice.PurchasePrice";
                    }
                    else   // Item Cost Price
                    {
                        strPriceType = "MstrItemPrice.ItemCostPrice";
                    }
                }

                // Value Adding
                TimeSpan tsDays = boRptBasic.ReportStartDate - BOGlobal.OpeningStock;
                // The same clamp as in ShowStockSummary, which also rewrites the caller's
                // ReportStartDate.
                if (tsDays.Days < 0)
                {
                    boRptBasic.ReportStartDate = BOGlobal.OpeningStock;
                }

                // Each row adds (inward − outward) × price. Receiving 10 at 4 adds 40 and issuing
                // 3 at 4 subtracts 12. The left join keeps transaction types that have no
                // ConfigTransType name.
                strQrySQL = "SELECT TransItemStock.TransTypeNumber, ConfigTransType.TransTypeName, SUM((TransItemStock.StockInward - TransItemStock.StockOutward) * " + strPriceType + ") AS SumOfStockValue ";
                strQrySQL = strQrySQL + "FROM (TransItemStock LEFT OUTER JOIN ConfigTransType ON TransItemStock.TransTypeNumber = ConfigTransType.TransTypeNumber) ";
                // The price table is joined only for the valuation report. Being an inner join, it
                // drops movements that have no matching price row.
                if (boRptBasic.ReportTypeNumber == (int)BOReport.StockValueTypeValuation)
                {
                    // The join matches batch as well as item and unit, so each movement row is
                    // priced from one batch price only.
                    strQrySQL = strQrySQL + "INNER JOIN MstrItemPrice ON TransItemStock.ItemNumber = MstrItemPrice.ItemNumber AND TransItemStock.UnitNumber = MstrItemPrice.UnitNumber AND TransItemStock.BatchNumber = MstrItemPrice.BatchNumber ";
                }
                strQrySQL = strQrySQL + "WHERE (TransItemStock.TransactionDate BETWEEN " + DAReportDataQuery.chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + DAReportDataQuery.chrDate + " AND " + DAReportDataQuery.chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + DAReportDataQuery.chrDate + ")";
                strQrySQL = strQrySQL + "GROUP BY TransItemStock.TransTypeNumber, ConfigTransType.TransTypeName";

                tblQry = BLDataAccess.ExecuteDataQuery(strQrySQL);
                // As in ShowStockSummary, the caller reads the data layer's error state after the
                // query.
                objErr = BLDataAccess.objErr;

                return tblQry;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ShowStockValueSummary", ex.Message);
                return null;
            }
        }


        /// <summary>
        /// Item Batch Stock Ledger
        /// </summary>
        public DataTable ShowBatchStockLedger(BOReportBasic boRptBasic)
        {
            // Gives per-item, per-batch inward, outward and current stock up to the report stop
            // date. The start date is not used.
            string strQrySQL = "";
            DataTable tblQry = new DataTable();

            try
            {
                strQrySQL = "";
                strQrySQL = strQrySQL + "SELECT TransItemStock.ItemNumber, MstrItems.ItemName, TransItemStock.BatchNumber, MstrItemBatch.BatchCode, MstrItemBatch.ExpiryDateInfo, SUM(TransItemStock.StockInward) AS StockInward, SUM(TransItemStock.StockOutward) AS StockOutward, SUM(TransItemStock.StockInward) - SUM(TransItemStock.StockOutward) AS CurrentStock ";
                // The inner joins drop movement rows whose item and batch have no MstrItemBatch
                // row.
                strQrySQL = strQrySQL + "FROM ((TransItemStock INNER JOIN MstrItemBatch ON TransItemStock.ItemNumber = MstrItemBatch.ItemNumber AND TransItemStock.BatchNumber = MstrItemBatch.BatchNumber) INNER JOIN MstrItems ON MstrItemBatch.ItemNumber = MstrItems.ItemNumber) ";

                // MstrBatchDetails is joined only for the brand, colour and size reports, whose
                // filters read from it. Batches without a details row then drop out.
                if (boRptBasic.ReportTypeNumber == (int)BOReport.BatchStockByBrand || boRptBasic.ReportTypeNumber == (int)BOReport.BatchStockByColour || boRptBasic.ReportTypeNumber == (int)BOReport.BatchStockBySize)
                {
                    strQrySQL = strQrySQL + "INNER JOIN MstrBatchDetails ON MstrItemBatch.BatchNumber = MstrBatchDetails.BatchNumber ";
                }

                // Counting from the global opening-stock date makes CurrentStock the balance as at
                // the stop date.
                strQrySQL = strQrySQL + "WHERE (TransItemStock.TransactionDate BETWEEN " + DAReportDataQuery.chrDate + BOGlobal.OpeningStock.ToString("dd/MMM/yyyy") + DAReportDataQuery.chrDate + " AND " + DAReportDataQuery.chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + DAReportDataQuery.chrDate + ") ";

                if ((BOGlobal.LocationNumber != 0) && !BOGeneralOption.StockConsolidated)
                { strQrySQL = strQrySQL + "AND (TransItemStock.LocationNumber = " + BOGlobal.LocationNumber + ") "; }

                // Group Key
                if (boRptBasic.ReportKeyNumber != 0)
                {
                    switch (boRptBasic.ReportTypeNumber)
                    {
                        case (int)BOReport.BatchStockByItem:
                            strQrySQL = strQrySQL + "AND (MstrItemBatch.ItemNumber = " + boRptBasic.ReportKeyNumber + ") ";
                            break;

                        case (int)BOReport.BatchStockByParty:
                            strQrySQL = strQrySQL + "AND (MstrItemBatch.LedgerNumberSupplier = " + boRptBasic.ReportKeyNumber + ") ";
                            break;

                        case (int)BOReport.BatchStockByBrand:
                            strQrySQL = strQrySQL + "AND (MstrBatchDetails.BrandNumber = " + boRptBasic.ReportKeyNumber + ") ";
                            break;

                        case (int)BOReport.BatchStockByColour:
                            strQrySQL = strQrySQL + "AND (MstrBatchDetails.ColourNumber = " + boRptBasic.ReportKeyNumber + ") ";
                            break;

                        case (int)BOReport.BatchStockBySize:
                            strQrySQL = strQrySQL + "AND (MstrBatchDetails.SizeNumber = " + boRptBasic.ReportKeyNumber + ") ";
                            break;
                    }
                }

                // There is no HAVING here, so batches with a zero balance still appear, unlike in
                // the valuation query.
                strQrySQL = strQrySQL + "GROUP BY TransItemStock.ItemNumber, MstrItems.ItemName, TransItemStock.BatchNumber, MstrItemBatch.BatchCode, MstrItemBatch.ExpiryDateInfo ";
                strQrySQL = strQrySQL + "ORDER BY MstrItems.ItemName, MstrItemBatch.BatchCode";
                tblQry = BLDataAccess.ExecuteDataQuery(strQrySQL);

                return tblQry;
            }
            catch (Exception ex)
            {
                // As elsewhere, the failure is recorded under this method's name and null is
                // returned.
                objErr.SetError(-1, "ShowBatchStockLedger", ex.Message);
                return null;
            }
        }
    }
}
