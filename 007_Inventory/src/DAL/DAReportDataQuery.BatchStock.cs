/*
 * Builds batch-level and opening-stock report tables by assembling SQL text over TransItemStock,
 * TransItemOpening and the item master tables, running it through BLDataAccess and returning the
 * resulting DataTable. Each method reads its date range, key numbers and filter type from a
 * BOReportBasic, and shares the global settings BOGlobal.OpeningStock, LocationNumber, YearNumber
 * and BOGeneralOption.StockConsolidated, plus the chrDate delimiter placed around dates formatted
 * as dd/MMM/yyyy. The stock register computes running opening, closing and value columns in C#
 * after the query, and the valuation adds one computed column; the other methods return query rows
 * unchanged. Every method catches exceptions, records them in objErr with code -1 and its own
 * name, and returns null, so callers must check for null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;

using System.Data;

using DataAccess.BLL;

using BasicTools.BOL;

using BasicTools.BLL;

using TransTools.BOL;

using Inventory.BOL;
using BOGeneralOption = Inventory.BOL.BOGeneralOption;

namespace Inventory.DAL
{
    public partial class DAReportDataQuery
    {
        /// <summary>
        /// Returns the movement rows of one batch (ReportKeyNumber) between the report dates, each
        /// carrying the stock before and after it and a running stock value, seeded from the
        /// movements between OpeningStock and the start date.
        /// </summary>
        public DataTable ShowBatchStockRegister(BOReportBasic boRptBasic)
        {
            string strSQLQuery = "";

            double dblUnitValue = 0;

            double dblItemOpening = 0;

            double dblItemBalance = 0;

            double dblSales = 0;

            double dblSalesOpening = 0;

            DataTable DTab = new DataTable();

            try
            {
                // The difference is taken before the start date is clamped, so its sign reflects
                // the date the caller passed in; a start date equal to OpeningStock gives zero
                // days and also skips the opening queries, which is correct because that range
                // would be empty.
                TimeSpan tsOpening = boRptBasic.ReportStartDate - BOGlobal.OpeningStock;

                // A start date before OpeningStock is moved up to it. Because tsOpening.Days is then
                // negative, the opening queries are skipped and the opening balance and value stay
                // zero.
                if (tsOpening.Days < 0)
                {
                    // The clamp writes into the caller's BOReportBasic, so the caller sees the
                    // changed start date after this call.
                    boRptBasic.ReportStartDate = BOGlobal.OpeningStock;
                }

                // The opening window is OpeningStock inclusive to the report start date exclusive,
                // so a movement on the start date is counted once, in the detail rows below, and
                // not also in the opening.
                if (tsOpening.Days > 0)
                {


                    // Opening Stock
                    strSQLQuery = "SELECT SUM(StockInward) - SUM(StockOutward) ";
                    strSQLQuery += "FROM TransItemStock ";
                    strSQLQuery += "WHERE (TransactionDate >= " + chrDate + BOGlobal.OpeningStock.ToString("dd/MMM/yyyy") + chrDate + ") ";
                    strSQLQuery += "AND (TransactionDate < " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                    // A location filter is added only when a specific location is selected and
                    // stock is not consolidated; LocationNumber 0 means all locations.
                    if (BOGlobal.LocationNumber != 0 && !BOGeneralOption.StockConsolidated)
                    {
                        strSQLQuery += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";
                    }

                    strSQLQuery += "AND (BatchNumber = " + boRptBasic.ReportKeyNumber + ")";
                    dblItemOpening = BLDataAccess.ExecuteScalarQuery(strSQLQuery);



                    // Opening Amount
                    strSQLQuery = "SELECT SUM(StockInward * TransItemStock.ItemSalesPrice) - SUM(StockOutward * TransItemStock.ItemSalesPrice) ";
                    strSQLQuery += "FROM TransItemStock ";
                    strSQLQuery += "WHERE (TransactionDate >= " + chrDate + BOGlobal.OpeningStock.ToString("dd/MMM/yyyy") + chrDate + ") ";
                    strSQLQuery += "AND (TransactionDate < " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                    if (BOGlobal.LocationNumber != 0 && !BOGeneralOption.StockConsolidated)
                    {
                        strSQLQuery += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";
                    }

                    strSQLQuery += "AND (BatchNumber = " + boRptBasic.ReportKeyNumber + ")";
                    dblSalesOpening = BLDataAccess.ExecuteScalarQuery(strSQLQuery);



                }


                // ItemSalesPrice is aliased as ItemUnitValue; that alias is the column the running
                // value calculation reads.
                strSQLQuery = "SELECT TransItemStock.TransTypeNumber, ConfigTransType.TransTypeName, TransItemStock.TransHeadNumber, TransItemStock.TransactionDate, TransItemStock.BatchNumber, TransItemStock.ItemCostPrice, TransItemStock.ItemSalesPrice AS ItemUnitValue, TransItemStock.StockInward, TransItemStock.StockOutward ";
                strSQLQuery += "FROM TransItemStock LEFT OUTER JOIN ConfigTransType ON TransItemStock.TransTypeNumber = ConfigTransType.TransTypeNumber ";
                strSQLQuery += "WHERE (TransItemStock.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                if (BOGlobal.LocationNumber != 0 && !BOGeneralOption.StockConsolidated)
                {
                    strSQLQuery += "AND (TransItemStock.LocationNumber = " + BOGlobal.LocationNumber + ") ";
                }

                strSQLQuery += "AND (TransItemStock.BatchNumber = " + boRptBasic.ReportKeyNumber + ")";
                // The running balances below follow this row order: date first, then stock
                // direction, then the transaction type sort order within a day.
                strSQLQuery += "ORDER BY TransItemStock.TransactionDate, ConfigTransType.ItemStockDirection, ConfigTransType.TransTypeSortOrder ";

                DTab = BLDataAccess.ExecuteDataQuery(strSQLQuery);

                // Takes the data layer's error object so that a failure inside the query is
                // visible through this class's objErr.
                objErr = BLDataAccess.objErr;


                // These three columns do not come from the query; they are added here and filled
                // row by row below.
                DTab.Columns.Add("OpeningStock", typeof(double));
                DTab.Columns.Add("ClosingStock", typeof(double));
                DTab.Columns.Add("ItemStockValue", typeof(double));


                if (DTab.Rows.Count > 0)
                {
                    // The first row's opening is the opening balance computed above, or zero when
                    // the opening queries were skipped.
                    DTab.Rows[0]["OpeningStock"] = dblItemOpening;

                    // Closing = opening + inward - outward, e.g. opening 10, inward 5, outward 2
                    // gives closing 13.
                    dblItemBalance = dblItemOpening + BLCommon.UnboxDouble(DTab.Rows[0]["StockInward"]);
                    dblItemBalance = dblItemBalance - BLCommon.UnboxDouble(DTab.Rows[0]["StockOutward"]);
                    DTab.Rows[0]["ClosingStock"] = Math.Round(dblItemBalance, 4);


                    dblUnitValue = BLCommon.UnboxDouble(DTab.Rows[0]["ItemUnitValue"]);
                    // Value moves by quantity times the row's own unit value, e.g. opening value
                    // 100 with price 10, inward 5, outward 2 gives 100 + 50 - 20 = 130.
                    dblSales = dblSalesOpening + (BLCommon.UnboxDouble(DTab.Rows[0]["StockInward"]) * dblUnitValue);
                    dblSales = dblSales - (BLCommon.UnboxDouble(DTab.Rows[0]["StockOutward"]) * dblUnitValue);
                    DTab.Rows[0]["ItemStockValue"] = Math.Round(dblSales, 4);

                    // Each later row opens at the previous row's closing, e.g. closing 13 then
                    // inward 0, outward 4 gives opening 13 and closing 9. The unrounded balance
                    // and value are carried forward, and only the stored cells are rounded to 4
                    // places.
                    for (int i = 1; i < DTab.Rows.Count; i++)
                    {
                        DTab.Rows[i]["OpeningStock"] = Math.Round(dblItemBalance, 4);

                        dblItemBalance = dblItemBalance + BLCommon.UnboxDouble(DTab.Rows[i]["StockInward"]);
                        dblItemBalance = dblItemBalance - BLCommon.UnboxDouble(DTab.Rows[i]["StockOutward"]);
                        DTab.Rows[i]["ClosingStock"] = Math.Round(dblItemBalance, 4);

                        dblUnitValue = BLCommon.UnboxDouble(DTab.Rows[i]["ItemUnitValue"]);
                        dblSales = dblSales + (BLCommon.UnboxDouble(DTab.Rows[i]["StockInward"]) * dblUnitValue);
                        dblSales = dblSales - (BLCommon.UnboxDouble(DTab.Rows[i]["StockOutward"]) * dblUnitValue);
                        DTab.Rows[i]["ItemStockValue"] = Math.Round(dblSales, 4);
                    }

                }
                else
                {
                    // With no movements in range, a single placeholder row is added so the opening
                    // balance still shows; the value 1 fills the first column, TransTypeNumber,
                    // and the other query columns stay empty.
                    DTab.Rows.Add(1);

                    DTab.Rows[0]["OpeningStock"] = dblItemOpening;

                    // Closing equals opening here because no movements were found in the range.
                    DTab.Rows[0]["ClosingStock"] = dblItemOpening;

                    DTab.Rows[0]["TransTypeName"] = "Opening Stock Details";

                    DTab.Rows[0]["ItemStockValue"] = BLCommon.AmountFormat(dblSalesOpening);
                }

                return DTab;

            }
            catch (Exception e)
            {
                // The error text comes from the exception message; the null return is the only
                // failure signal the caller receives.
                objErr.SetError(-1, "ShowBatchStockRegister", e.Message);

                return null;

            }
        }

        /// <summary>
        /// Returns the stock on hand per item and batch as of ReportStopDate, priced at the rate
        /// column chosen by ReportKeyNumber, with StockValue = rate times stock.
        /// </summary>
        public DataTable ShowBatchStockValuation(BOReportBasic boRptBasic)
        {
            string strSQLQuery = "";

            string strItemRate = "";

            DataTable DTab = new DataTable();


            try
            {


                // ReportKeyNumber picks the price column; 1 and 3 to 8 map to the named columns,
                // and any other value, including 0 and 2, falls back to ItemCostPrice.
                if (boRptBasic.ReportKeyNumber == 3)  // Max Retail Price
                {
                    strItemRate = "MstrItemPrice.MaxRetailPrice";
                }
                else if (boRptBasic.ReportKeyNumber == 4)  // Retail Sales Price
                {
                    strItemRate = "MstrItemPrice.RetailSalesPrice";
                }
                else if (boRptBasic.ReportKeyNumber == 5)  // Member Sales Price
                {
                    strItemRate = "MstrItemPrice.MemberSalesPrice";
                }
                else if (boRptBasic.ReportKeyNumber == 6)  // Dealer Sales Price
                {
                    strItemRate = "MstrItemPrice.DealerSalesPrice";
                }
                else if (boRptBasic.ReportKeyNumber == 7)  // Branch Sales Price
                {
                    strItemRate = "MstrItemPrice.BranchSalesPrice";
                }
                else if (boRptBasic.ReportKeyNumber == 8)  // Minimum Operating Price
                {
                    strItemRate = "MstrItemPrice.MinOperatingPrice";
                }
                else if (boRptBasic.ReportKeyNumber == 1)  // Purchase Price
                {
                    strItemRate = "MstrItemPrice.PurchasePrice";
                }
                else  // Item Cost Price
                {
                    strItemRate = "MstrItemPrice.ItemCostPrice";
                }

                // The chosen rate column is not aggregated, so it is repeated in the GROUP BY
                // below; a batch with different rates for the same item and code would yield one
                // row per rate.
                strSQLQuery = "SELECT TransItemStock.ItemNumber AS MasterKeyNumber, SUM(TransItemStock.StockInward) - SUM(TransItemStock.StockOutward) AS ItemStock, " + strItemRate + " AS UnitValue, ";
                strSQLQuery += "MstrItems.ItemName AS MasterKeyName, MstrItems.ItemCode, MstrItemBatch.BatchCode, MstrItems.GSTRate ";
                // The price row must match the item, its basic unit and the batch; being a left
                // join, a batch with no such price row is kept with an empty UnitValue. This text
                // opens three parentheses and closes two; each branch below closes the third.
                strSQLQuery += "FROM (((MstrItemBatch RIGHT OUTER JOIN TransItemStock INNER JOIN MstrItems ON TransItemStock.ItemNumber = MstrItems.ItemNumber ON MstrItemBatch.BatchNumber = TransItemStock.BatchNumber) LEFT OUTER JOIN MstrItemPrice ON MstrItems.ItemNumber = MstrItemPrice.ItemNumber AND MstrItems.UnitNumberBasic = MstrItemPrice.UnitNumber AND MstrItemBatch.BatchNumber = MstrItemPrice.BatchNumber) ";

                // Group types 25, 26 and 27 filter on MstrBatchDetails columns, so only those
                // types join that table; the other filters use MstrItemBatch columns already
                // joined.
                if (boRptBasic.GroupTypeNumber == 27 || boRptBasic.GroupTypeNumber == 26 || boRptBasic.GroupTypeNumber == 25)
                {
                    strSQLQuery += "LEFT OUTER JOIN MstrBatchDetails ON MstrItemBatch.BatchNumber = MstrBatchDetails.BatchNumber) ";
                }
                else
                {
                    strSQLQuery += ") ";
                }


                // The range starts at OpeningStock rather than ReportStartDate, so the sums are
                // the full balance up to the stop date, not movement within a period.
                strSQLQuery += "WHERE (TransItemStock.TransactionDate BETWEEN " + chrDate + BOGlobal.OpeningStock.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                if (BOGlobal.LocationNumber != 0 && !BOGeneralOption.StockConsolidated)
                {
                    strSQLQuery += "AND (TransItemStock.LocationNumber = " + BOGlobal.LocationNumber + ") ";
                }

                // GroupKeyNumber 0 means no group filter; a nonzero key with a group type other
                // than 21, 25, 26, 27 or 29 also adds no filter.
                if (boRptBasic.GroupKeyNumber != 0)
                {
                    if (boRptBasic.GroupTypeNumber == 21)
                    {
                        strSQLQuery += "AND (MstrItemBatch.ItemNumber = " + boRptBasic.GroupKeyNumber + ")";
                    }
                    else if (boRptBasic.GroupTypeNumber == 29)
                    {
                        strSQLQuery += "AND (MstrItemBatch.LedgerNumberSupplier = " + boRptBasic.GroupKeyNumber + ")";
                    }
                    else if (boRptBasic.GroupTypeNumber == 27)
                    {
                        strSQLQuery += "AND (MstrBatchDetails.BrandNumber = " + boRptBasic.GroupKeyNumber + ")";
                    }
                    else if (boRptBasic.GroupTypeNumber == 26)
                    {
                        strSQLQuery += "AND (MstrBatchDetails.ColourNumber = " + boRptBasic.GroupKeyNumber + ")";
                    }
                    else if (boRptBasic.GroupTypeNumber == 25)
                    {
                        strSQLQuery += "AND (MstrBatchDetails.SizeNumber = " + boRptBasic.GroupKeyNumber + ")";
                    }
                }


                strSQLQuery += "GROUP BY TransItemStock.ItemNumber, MstrItems.ItemName, MstrItems.ItemCode, MstrItemBatch.BatchCode, MstrItems.GSTRate, " + strItemRate + " ";
                // Item-batch rows whose net stock is exactly zero are dropped; negative balances
                // are kept.
                strSQLQuery += "HAVING (SUM(TransItemStock.StockInward) - SUM(TransItemStock.StockOutward) <> 0) ";
                strSQLQuery += "ORDER BY MstrItems.ItemName, MstrItemBatch.BatchCode ";

                DTab = BLDataAccess.ExecuteDataQuery(strSQLQuery);

                DTab.Columns.Add("StockValue", typeof(double));

                // Select() with no filter returns every row, and setting the column through the
                // list writes into DTab itself.
                List<DataRow> lstRow = DTab.Select().ToList<DataRow>();

                // e.g. ItemStock 12 at UnitValue 7.5 gives StockValue 90, passed through
                // AmountRound.
                lstRow.ForEach(rw => rw["StockValue"] = BLCommon.AmountRound(BLCommon.UnboxDouble(rw["UnitValue"]) * BLCommon.UnboxDouble(rw["ItemStock"])));

                return DTab;

            }
            catch (Exception e)
            {
                objErr.SetError(-1, "ShowBatchStockValuation", e.Message);

                return null;

            }
        }

        /// <summary>
        /// Lists batches whose expiry date falls between the report dates, each with its current
        /// stock summed over all recorded movements.
        /// </summary>
        public DataTable ShowBatchExpiry(BOReportBasic boRptBasic)
        {
            string strSQLQuery = "";

            DataTable DTab = new DataTable();


            try
            {

                // No transaction date condition is applied, so CurrentStock is the all-time
                // balance of the batch, and batches with zero stock are not excluded.
                strSQLQuery = "SELECT TransItemStock.ItemNumber, MstrItems.ItemName, TransItemStock.BatchNumber, MstrItemBatch.BatchCode, MstrItemBatch.ExpiryDateInfo, MstrItemBatch.ItemExpiryDate, SUM(TransItemStock.StockInward) - SUM(TransItemStock.StockOutward) AS CurrentStock ";
                strSQLQuery += "FROM ((TransItemStock INNER JOIN MstrItemBatch ON TransItemStock.ItemNumber = MstrItemBatch.ItemNumber AND TransItemStock.BatchNumber = MstrItemBatch.BatchNumber) INNER JOIN MstrItems ON MstrItemBatch.ItemNumber = MstrItems.ItemNumber) ";
                // MstrItemBatch.LocationNumber is grouped on so that the HAVING clause below can
                // filter on it; the expiry date is likewise a grouped column.
                strSQLQuery += "GROUP BY TransItemStock.ItemNumber, MstrItems.ItemName, TransItemStock.BatchNumber, MstrItemBatch.BatchCode, MstrItemBatch.ExpiryDateInfo, MstrItemBatch.ItemExpiryDate, MstrItemBatch.LocationNumber ";

                strSQLQuery += "HAVING (MstrItemBatch.ItemExpiryDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                // Unlike the other batch reports, this location filter does not check
                // StockConsolidated, and it uses the batch's location rather than the
                // transaction's.
                if (BOGlobal.LocationNumber != 0)
                {
                    strSQLQuery += "AND (MstrItemBatch.LocationNumber = " + BOGlobal.LocationNumber + ") ";
                }

                // ReportKeyNumber here is an item number; 0 lists all items.
                if (boRptBasic.ReportKeyNumber != 0)
                {
                    strSQLQuery += "AND (TransItemStock.ItemNumber = " + boRptBasic.ReportKeyNumber + ")";
                }

                strSQLQuery += "ORDER BY MstrItems.ItemName, MstrItemBatch.BatchCode";

                DTab = BLDataAccess.ExecuteDataQuery(strSQLQuery);

                return DTab;

            }
            catch (Exception e)
            {
                objErr.SetError(-1, "ShowBatchExpiry", e.Message);

                return null;

            }
        }

        /// <summary>
        /// Summarises per item the inward and outward quantities and amounts over the report dates,
        /// with current stock and a profit figure.
        /// </summary>
        public DataTable ShowBatchStockAmount(BOReportBasic boRptBasic)
        {
            string strSQLQuery = "";

            DataTable DTab = new DataTable();


            try
            {


                // Inward is valued at cost and outward at sales price; e.g. inward 10 at cost 4
                // (40) and outward 6 at price 9 (54) give CurrentStock 4 and ProfitAmount 14.
                strSQLQuery = "SELECT TransItemStock.ItemNumber, MstrItems.ItemName, SUM(TransItemStock.StockInward) AS StockInward, SUM(TransItemStock.StockInward * TransItemStock.ItemCostPrice) AS InwardCost, SUM(TransItemStock.StockOutward) AS StockOutward, SUM(TransItemStock.StockOutward * TransItemStock.ItemSalesPrice) AS OutwardAmount, SUM(TransItemStock.StockInward) - SUM(TransItemStock.StockOutward) AS CurrentStock, (SUM(TransItemStock.StockOutward * TransItemStock.ItemSalesPrice) - SUM(TransItemStock.StockInward * TransItemStock.ItemCostPrice)) AS ProfitAmount ";
                strSQLQuery += "FROM ((TransItemStock INNER JOIN MstrItemBatch ON TransItemStock.ItemNumber = MstrItemBatch.ItemNumber AND TransItemStock.BatchNumber = MstrItemBatch.BatchNumber) INNER JOIN MstrItems ON MstrItemBatch.ItemNumber = MstrItems.ItemNumber) ";

                // This method filters on ReportTypeNumber and ReportKeyNumber, not the Group
                // fields used by the valuation; as an inner join, batches without a
                // MstrBatchDetails row drop out for types 25 to 27.
                if (boRptBasic.ReportTypeNumber == 27 || boRptBasic.ReportTypeNumber == 26 || boRptBasic.ReportTypeNumber == 25)
                {
                    strSQLQuery += "INNER JOIN MstrBatchDetails ON MstrItemBatch.BatchNumber = MstrBatchDetails.BatchNumber ";
                }

                strSQLQuery += "WHERE (TransItemStock.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                if (BOGlobal.LocationNumber != 0 && !BOGeneralOption.StockConsolidated)
                {
                    strSQLQuery += "AND (TransItemStock.LocationNumber = " + BOGlobal.LocationNumber + ") ";
                }

                // A key of 0 adds no filter, and a report type outside the listed cases adds none
                // either.
                if (boRptBasic.ReportKeyNumber != 0)
                {
                    switch (boRptBasic.ReportTypeNumber)
                    {
                        case 21:
                            strSQLQuery += "AND (MstrItemBatch.ItemNumber = " + boRptBasic.ReportKeyNumber + ") ";
                            break;


                        case 29:
                            strSQLQuery += "AND (MstrItemBatch.LedgerNumberSupplier = " + boRptBasic.ReportKeyNumber + ") ";
                            break;



                        case 27:
                            strSQLQuery += "AND (MstrBatchDetails.BrandNumber = " + boRptBasic.ReportKeyNumber + ") ";
                            break;


                        case 26:
                            strSQLQuery += "AND (MstrBatchDetails.ColourNumber = " + boRptBasic.ReportKeyNumber + ") ";
                            break;


                        case 25:
                            strSQLQuery += "AND (MstrBatchDetails.SizeNumber = " + boRptBasic.ReportKeyNumber + ") ";
                            break;
                    }

                }

                // Rows are grouped by item only, so all batches of an item are combined into one
                // line.
                strSQLQuery += "GROUP BY TransItemStock.ItemNumber, MstrItems.ItemName ";
                strSQLQuery += "ORDER BY MstrItems.ItemName";



                DTab = BLDataAccess.ExecuteDataQuery(strSQLQuery);

                return DTab;

            }
            catch (Exception e)
            {
                objErr.SetError(-1, "ShowBatchStockAmount", e.Message);

                return null;

            }
        }

        /// <summary>
        /// Lists the opening stock entries of the current financial year (BOGlobal.YearNumber),
        /// with quantity, unit price, cost price and their totals, optionally narrowed by one item
        /// attribute.
        /// </summary>
        public DataTable ShowReportOpeningStock(BOReportBasic boRptBasic)
        {
            string strSQLQuery = "";

            string strQuerySelect = "";

            string strQueryFrom = "";

            string strQueryWhere = "";

            string strQueryGroup = "";

            string strQueryOrder = "";

            DataTable DTab = new DataTable();


            try
            {

                // The totals are per entry (price or cost times quantity); no grouping is done,
                // since strQueryGroup stays empty.
                strQuerySelect = "SELECT MstrItems.ItemNumber, MstrItems.ItemName, MstrItems.ItemCode, TransItemOpening.ItemQuantity, TransItemOpening.ItemUnitPrice, TransItemOpening.ItemCostPrice, TransItemOpening.ItemUnitPrice * TransItemOpening.ItemQuantity AS TotalItemPrice, TransItemOpening.ItemCostPrice * TransItemOpening.ItemQuantity AS TotalItemCost ";
                strQueryFrom = "FROM MstrItems INNER JOIN TransItemOpening ON MstrItems.ItemNumber = TransItemOpening.ItemNumber ";
                strQueryWhere = "WHERE (TransItemOpening.YearNumber = " + BOGlobal.YearNumber + ")";

                // As in the expiry report, the location filter applies whenever a location is set,
                // regardless of StockConsolidated.
                if (BOGlobal.LocationNumber != 0)
                {
                    strQueryWhere += "AND (TransItemOpening.LocationNumber = " + BOGlobal.LocationNumber + ") ";
                }

                // ReportTypeNumber selects which attribute ReportKeyNumber is matched against;
                // types without a case, such as 3, add no filter and list all entries.
                switch (boRptBasic.ReportTypeNumber)
                {
                    case 1:
                        strQueryWhere += "AND (MstrItems.ItemGroupNumber = " + boRptBasic.ReportKeyNumber + ") ";
                        break;


                    case 2:
                        strQueryWhere += "AND (MstrItems.CategoryNumber = " + boRptBasic.ReportKeyNumber + ") ";
                        break;




                    case 4:
                        strQueryWhere += "AND (MstrItems.HSNNumber = " + boRptBasic.ReportKeyNumber + ") ";
                        break;


                    case 8:
                        // Types 8 and 10 replace the FROM clause to bring in MstrItemDetails;
                        // because the filter is then on a MstrItemDetails column in WHERE, items
                        // without a details row are excluded despite the outer join.
                        strQueryFrom = "FROM (MstrItems INNER JOIN TransItemOpening ON MstrItems.ItemNumber = TransItemOpening.ItemNumber) ";
                        strQueryFrom += "LEFT OUTER JOIN MstrItemDetails ON MstrItems.ItemNumber = MstrItemDetails.ItemNumber ";
                        strQueryWhere += "AND (MstrItemDetails.ManufactureNumber = " + boRptBasic.ReportKeyNumber + ") ";
                        break;



                    case 10:
                        strQueryFrom = "FROM (MstrItems INNER JOIN TransItemOpening ON MstrItems.ItemNumber = TransItemOpening.ItemNumber) ";
                        strQueryFrom += "LEFT OUTER JOIN MstrItemDetails ON MstrItems.ItemNumber = MstrItemDetails.ItemNumber ";
                        strQueryWhere += "AND (MstrItemDetails.LedgerNumberSupplier = " + boRptBasic.ReportKeyNumber + ") ";
                        break;




                    case 31:
                        // The GST rate is taken from ReportKeyName converted with UnboxInteger,
                        // not from ReportKeyNumber.
                        strQueryWhere += "AND (MstrItems.GSTRate = " + BLCommon.UnboxInteger(boRptBasic.ReportKeyName) + ") ";
                        break;
                }

                strQueryOrder = "ORDER BY MstrItems.ItemName ";


                // The parts are joined in select, from, where, group, order sequence, so each
                // switch case only needs to change its own part.
                strSQLQuery = strQuerySelect + strQueryFrom + strQueryWhere + strQueryGroup + strQueryOrder;

                DTab = BLDataAccess.ExecuteDataQuery(strSQLQuery);

                return DTab;

            }
            catch (Exception e)
            {
                objErr.SetError(-1, "ShowReportOpeningStock", e.Message);

                return null;

            }
        }




    }
}
