/*
 * Builds per-item stock valuation tables for inventory reports by composing SQL text, running it
 * through BLDataAccess, then adding or adjusting value columns in memory. StockValuation_LATEST
 * values the net stock at a price taken from MstrItemPrice. StockValuation_REALTIME values each
 * stock movement at the price recorded on the transaction itself. StockValuationLastYear_FIFO
 * rebuilds the shared TempStockValuation table, spreads each item's closing stock over its inward
 * rows and sums their cost. Every method applies the same location rule, records failures through
 * objErr.SetError with code -1 and returns null instead of throwing.
 */
using BasicTools.BLL;
using BasicTools.BOL;
using DataAccess.BLL;
using GeneralTools.BOL;
using System;
using System.Data;
using System.Linq;
using TransTools.BOL;

namespace Inventory.DAL
{ 
    public partial class DAReportDataQuery
    {
        /// <summary>
        /// Returns one row per item and price value with a nonzero net stock from
        /// BOGlobal.OpeningStock up to ReportStopDate, with a StockValue column equal to UnitValue
        /// times ItemStock.
        /// </summary>
        private DataTable StockValuation_LATEST(BOReportBasic boRptBasic)
        {
            var sSQLCmd = ""; var strCostOrSales = "";
            var datTable = new DataTable();
            try
            {
                // ReportKeyNumber selects which MstrItemPrice column becomes UnitValue, with 1 and
                // 3 to 8 each mapping to one price column; any other value, including 2 and 0,
                // falls back to ItemCostPrice.
                if (boRptBasic.ReportKeyNumber == 3)
                    strCostOrSales = "MstrItemPrice.MaxRetailPrice";
                else if (boRptBasic.ReportKeyNumber == 4)
                    strCostOrSales = "MstrItemPrice.RetailSalesPrice";
                else if (boRptBasic.ReportKeyNumber == 5)
                    strCostOrSales = "MstrItemPrice.MemberSalesPrice";
                else if (boRptBasic.ReportKeyNumber == 6)
                    strCostOrSales = "MstrItemPrice.DealerSalesPrice";
                else if (boRptBasic.ReportKeyNumber == 7)
                    strCostOrSales = "MstrItemPrice.BranchSalesPrice";
                else if (boRptBasic.ReportKeyNumber == 8)
                    strCostOrSales = "MstrItemPrice.MinOperatingPrice";
                else if (boRptBasic.ReportKeyNumber == 1)
                    strCostOrSales = "MstrItemPrice.PurchasePrice";
                else
                    strCostOrSales = "MstrItemPrice.ItemCostPrice";

                // Net stock is inward minus outward summed over the date range; the chosen price
                // column is spliced in both here and in GROUP BY, so the two must stay the same
                // text.
                sSQLCmd = "SELECT TransItemStock.ItemNumber AS MasterKeyNumber, SUM(TransItemStock.StockInward) - SUM(TransItemStock.StockOutward) AS ItemStock, " + strCostOrSales + " AS UnitValue, ";
                sSQLCmd += "MstrItems.ItemName AS MasterKeyName, MstrItems.ItemCode, MstrItems.GSTRate, MstrItems.VolumeQuantity, MstrHSNCode.HSNCode ";
                // The price join also matches on the item's basic unit and the transaction batch,
                // so batches with different prices end up in separate groups; for example, 5 units
                // at 10 and 3 units at 12 give two rows for one item.
                sSQLCmd += "FROM ((((TransItemStock INNER JOIN MstrItems ON TransItemStock.ItemNumber = MstrItems.ItemNumber) LEFT OUTER JOIN MstrHSNCode ON MstrItems.HSNNumber = MstrHSNCode.HSNNumber) LEFT OUTER JOIN MstrItemPrice ON MstrItems.ItemNumber = MstrItemPrice.ItemNumber AND MstrItems.UnitNumberBasic = MstrItemPrice.UnitNumber AND TransItemStock.BatchNumber = MstrItemPrice.BatchNumber) ";
                // MstrItemDetails is joined only for group types 10 and 8, whose filters read its
                // columns; the else branch still emits the closing parenthesis that the nested
                // FROM expects.
                if (boRptBasic.GroupTypeNumber == 10 || boRptBasic.GroupTypeNumber == 8)
                    sSQLCmd += "LEFT OUTER JOIN MstrItemDetails ON MstrItems.ItemNumber = MstrItemDetails.ItemNumber) ";
                else
                    sSQLCmd += ") ";
                // Both ends of the BETWEEN range are formatted dd/MMM/yyyy and wrapped in chrDate,
                // so the bounds are sent as date literals inside the SQL text.
                sSQLCmd += "WHERE (TransItemStock.TransactionDate BETWEEN " + chrDate + BOGlobal.OpeningStock.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                // Filtering by location happens only when a location is set and stock is not
                // consolidated; otherwise all locations are summed together.
                if (BOGlobal.LocationNumber != 0 && !Inventory.BOL.BOGeneralOption.StockConsolidated)
                    sSQLCmd += "AND (TransItemStock.LocationNumber = " + BOGlobal.LocationNumber + ") ";
                // A nonzero GroupKeyNumber restricts items by the column that matches
                // GroupTypeNumber, and unknown types add no filter; with a zero key, type 31 still
                // filters on GSTRate = 0, so only items at that rate are kept.
                if (boRptBasic.GroupKeyNumber != 0)
                {
                    if (boRptBasic.GroupTypeNumber == 1)
                        sSQLCmd += "AND (MstrItems.ItemGroupNumber = " + boRptBasic.GroupKeyNumber + ")";
                    else if (boRptBasic.GroupTypeNumber == 2)
                        sSQLCmd += "AND (MstrItems.CategoryNumber = " + boRptBasic.GroupKeyNumber + ")";
                    else if (boRptBasic.GroupTypeNumber == 4)
                        sSQLCmd += "AND (MstrItems.HSNNumber = " + boRptBasic.GroupKeyNumber + ")";
                    else if (boRptBasic.GroupTypeNumber == 31)
                        sSQLCmd += "AND (MstrItems.GSTRate = " + boRptBasic.GroupKeyNumber + ")";
                    else if (boRptBasic.GroupTypeNumber == 10)
                        sSQLCmd += "AND (MstrItemDetails.LedgerNumberSupplier = " + boRptBasic.GroupKeyNumber + ")";
                    else if (boRptBasic.GroupTypeNumber == 8)
                        sSQLCmd += "AND (MstrItemDetails.ManufactureNumber = " + boRptBasic.GroupKeyNumber + ")";
                }
                else if (boRptBasic.GroupTypeNumber == 31)
                    sSQLCmd += "AND (MstrItems.GSTRate = " + boRptBasic.GroupKeyNumber + ")";
                // Grouping on the price column as well as the item lets each distinct unit value
                // for an item form its own row.
                sSQLCmd = sSQLCmd + "GROUP BY TransItemStock.ItemNumber, MstrItems.ItemName, MstrItems.ItemCode, MstrItems.GSTRate, " + strCostOrSales + ", MstrItems.VolumeQuantity, MstrHSNCode.HSNCode ";
                // Items whose net stock comes to exactly zero are left out of the result.
                sSQLCmd += "HAVING (SUM(TransItemStock.StockInward) - SUM(TransItemStock.StockOutward) <> 0) ";
                sSQLCmd += "ORDER BY MstrItems.ItemName ";
                datTable = BLDataAccess.ExecuteDataQuery(sSQLCmd);

                // StockValue is not returned by the query and is filled in per row below.
                datTable.Columns.Add("StockValue", typeof(Double));

                // With volume-based pricing, UnitValue becomes a price per pack; for example,
                // price 2.5 with VolumeQuantity 4 gives UnitValue 10.
                if (Inventory.BOL.BOGeneralOption.VolumeBasedPrice)
                {
                    // A VolumeQuantity of zero is replaced by 1 so that the multiplication below
                    // keeps the plain price rather than zeroing it; ToList forces the otherwise
                    // lazy Select so the assignments actually run.
                    datTable.AsEnumerable().Where(row => row.Field<double>("VolumeQuantity") == 0).Select(b => b["VolumeQuantity"] = 1).ToList();
                    // This must run before the StockValue pass, because StockValue reads the
                    // already adjusted UnitValue.
                    datTable.Select().ToList().ForEach(rw => rw["UnitValue"] = BLCommon.AmountRound(BLCommon.UnboxDouble(rw["UnitValue"]) * BLCommon.UnboxDouble(rw["VolumeQuantity"])));
                }

                // StockValue is the rounded product of unit value and net stock; for example,
                // UnitValue 10 and ItemStock 6 give 60.
                datTable.Select().ToList().ForEach(rw => rw["StockValue"] = BLCommon.AmountRound(BLCommon.UnboxDouble(rw["UnitValue"]) * BLCommon.UnboxDouble(rw["ItemStock"])));

                return datTable;
            }
            catch (Exception ex)
            {
                // The error is recorded under this method's name and null is returned, so callers
                // must check for null rather than catch.
                objErr.SetError(-1, "StockValuation_LATEST", ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Values stock from the price stored on each stock transaction, so UnitValue comes out as
        /// a weighted average of those prices and not as a single master price.
        /// </summary>
        private DataTable StockValuation_REALTIME(BOReportBasic boRptBasic)
        {
            var sSQLCmd = ""; var strCostOrSales = "";
            var datTable = new DataTable();
            try
            {
                // ReportKeyNumber 3 values movements at the transaction's sales price; every other
                // value uses its cost price.
                if (boRptBasic.ReportKeyNumber == 3)
                    strCostOrSales = "TransItemStock.ItemSalesPrice";
                else
                    strCostOrSales = "TransItemStock.ItemCostPrice";

                sSQLCmd = "SELECT TransItemStock.ItemNumber AS MasterKeyNumber, MstrItems.ItemName AS MasterKeyName, MstrItems.ItemCode, MstrHSNCode.HSNCode, MstrItems.GSTRate, ";
                // With volume-based pricing, each movement quantity is multiplied by the item's
                // VolumeQuantity and the price; unlike StockValuation_LATEST, a VolumeQuantity of
                // zero is not replaced and gives zero value.
                if (Inventory.BOL.BOGeneralOption.VolumeBasedPrice)
                {
                    sSQLCmd += "SUM(TransItemStock.StockInward * MstrItems.VolumeQuantity * " + strCostOrSales + ") AS InwardValue, ";
                    sSQLCmd += "SUM(TransItemStock.StockOutward * MstrItems.VolumeQuantity * " + strCostOrSales + ") AS OutwardValue, ";
                    sSQLCmd += "SUM(TransItemStock.StockInward * MstrItems.VolumeQuantity * " + strCostOrSales + ") - SUM(TransItemStock.StockOutward * MstrItems.VolumeQuantity * " + strCostOrSales + ") AS StockValue, ";
                }
                else
                {
                    sSQLCmd += "SUM(TransItemStock.StockInward * " + strCostOrSales + ") AS InwardValue, ";
                    sSQLCmd += "SUM(TransItemStock.StockOutward * " + strCostOrSales + ") AS OutwardValue, ";
                    sSQLCmd += "SUM(TransItemStock.StockInward * " + strCostOrSales + ") - SUM(TransItemStock.StockOutward * " + strCostOrSales + ") AS StockValue, ";
                }
                // Raw inward and outward totals are returned next to their values; ItemStock is
                // the net rounded to four decimals.
                sSQLCmd += "SUM(TransItemStock.StockInward) AS StockInward, SUM(TransItemStock.StockOutward) AS StockOutward, ";
                sSQLCmd += "ROUND((SUM(TransItemStock.StockInward) - SUM(TransItemStock.StockOutward)), 4) AS ItemStock ";
                // The parentheses pair with the optional MstrItemDetails join below, in the same
                // way as in StockValuation_LATEST.
                sSQLCmd += "FROM (((TransItemStock INNER JOIN MstrItems ON TransItemStock.ItemNumber = MstrItems.ItemNumber)LEFT OUTER JOIN MstrHSNCode ON MstrItems.HSNNumber = MstrHSNCode.HSNNumber) ";
                if (boRptBasic.GroupTypeNumber == 10 || boRptBasic.GroupTypeNumber == 8)
                    sSQLCmd += "LEFT OUTER JOIN MstrItemDetails ON MstrItems.ItemNumber = MstrItemDetails.ItemNumber) ";
                else
                    sSQLCmd += ") ";
                sSQLCmd += "WHERE (TransItemStock.TransactionDate BETWEEN " + chrDate + BOGlobal.OpeningStock.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                if (BOGlobal.LocationNumber != 0 && !Inventory.BOL.BOGeneralOption.StockConsolidated)
                    sSQLCmd += "AND (TransItemStock.LocationNumber = " + BOGlobal.LocationNumber + ") ";
                if (boRptBasic.GroupKeyNumber != 0)
                {
                    if (boRptBasic.GroupTypeNumber == 1)
                        sSQLCmd += "AND (MstrItems.ItemGroupNumber = " + boRptBasic.GroupKeyNumber + ")";
                    else if (boRptBasic.GroupTypeNumber == 2)
                        sSQLCmd += "AND (MstrItems.CategoryNumber = " + boRptBasic.GroupKeyNumber + ")";
                    else if (boRptBasic.GroupTypeNumber == 4)
                        sSQLCmd += "AND (MstrItems.HSNNumber = " + boRptBasic.GroupKeyNumber + ")";
                    else if (boRptBasic.GroupTypeNumber == 31)
                        sSQLCmd += "AND (MstrItems.GSTRate = " + boRptBasic.GroupKeyNumber + ")";
                    else if (boRptBasic.GroupTypeNumber == 10)
                        sSQLCmd += "AND (MstrItemDetails.LedgerNumberSupplier = " + boRptBasic.GroupKeyNumber + ")";
                    else if (boRptBasic.GroupTypeNumber == 8)
                        sSQLCmd += "AND (MstrItemDetails.ManufactureNumber = " + boRptBasic.GroupKeyNumber + ")";
                }
                else if (boRptBasic.GroupTypeNumber == 31)
                    sSQLCmd += "AND (MstrItems.GSTRate = " + boRptBasic.GroupKeyNumber + ")";
                // The price is not grouped here because it is already aggregated inside the value
                // sums, so each item gives exactly one row.
                sSQLCmd += "GROUP BY TransItemStock.ItemNumber, MstrItems.ItemName, MstrItems.ItemCode, MstrHSNCode.HSNCode, MstrItems.GSTRate ";
                sSQLCmd += "HAVING (SUM(TransItemStock.StockInward) - SUM(TransItemStock.StockOutward) <> 0) ";
                sSQLCmd += "ORDER BY MstrItems.ItemName ";
                datTable = BLDataAccess.ExecuteDataQuery(sSQLCmd);

                // UnitValue is derived afterwards, not selected by the query.
                datTable.Columns.Add("UnitValue", typeof(Double));

                // UnitValue is value divided by quantity; for example, inward 10 at 5 and 10 at 7
                // give 120, outward 5 at 6 gives 30, so the result is 90 / 15 = 6.
                datTable.Select().ToList().ForEach(rw => rw["UnitValue"] = BLCommon.UnboxDouble(rw["StockValue"]) / BLCommon.UnboxDouble(rw["ItemStock"]));

                return datTable;
            }
            catch (Exception ex)
            {
                // The error is recorded under this method's name and null is returned to the
                // caller.
                objErr.SetError(-1, "StockValuation_REALTIME", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Rebuilds TempStockValuation from the inward movements between ReportStartDate and
        /// ReportStopDate, assigns each item's closing stock to those rows in serial order, and
        /// returns ItemStock, StockValue and an average UnitValue per item.
        /// </summary>
        private DataTable StockValuationLastYear_FIFO(BOReportBasic boRptBasic)
        {
            var sSQLCmd = "";
            // These hold the state of the allocation loop for the current item; nSerialNumber and
            // dblInwardQty keep the last row handled, which the overflow branch reuses.
            long nItemNumber = 0, nSerialNumber = 0;
            double dblInwardQty = 0, dblCurrentStock = 0;
            var datTable = new DataTable();
            var datInward = new DataTable();
            var datOutward = new DataTable();

            try
            {
                //==================================== Clear the Temporary Table =============================================================
                sSQLCmd = "DELETE FROM TempStockValuation;";
                // The temporary table is shared state, so it is emptied first and rebuilt on every
                // call.
                BLDataAccess.ExecuteNonQuery(sSQLCmd);

                //==================================== Fill the Temporary Table with Inward Data =============================================
                if (BLDataAccess.IsSQLEngine)
                {
                    // On the SQL engine, SerialNumber comes from ROW_NUMBER, ordered by item,
                    // date, transaction type and descending head number, which fixes the order in
                    // which stock is allocated.
                    sSQLCmd = "INSERT INTO TempStockValuation (SerialNumber, TransTypeNumber, TransHeadNumber, LocationNumber, TransactionDate, ItemNumber, InwardQuantity, ItemCostAmount, BalanceQuantity) ";
                    sSQLCmd += "SELECT ROW_NUMBER() OVER(ORDER BY ItemNumber, TransactionDate, TransTypeNumber, TransHeadNumber DESC) AS SerialNumber, ";
                }
                else
                {
                    // On other engines the column is reset to a counter that starts at 1 with step
                    // 1, so the inserted rows number themselves in the insert's ORDER BY order.
                    sSQLCmd = "ALTER TABLE TempStockValuation ALTER COLUMN SerialNumber COUNTER";
                    BLDataAccess.ExecuteNonQuery(sSQLCmd);
                    sSQLCmd = "ALTER TABLE TempStockValuation ALTER COLUMN SerialNumber COUNTER(1,1)";
                    BLDataAccess.ExecuteNonQuery(sSQLCmd);
                    sSQLCmd = "INSERT INTO TempStockValuation (TransTypeNumber, TransHeadNumber, LocationNumber, TransactionDate, ItemNumber, InwardQuantity, ItemCostAmount, BalanceQuantity) ";
                    sSQLCmd += "SELECT ";
                }
                // Movements are collapsed to one row per transaction, location, date and item,
                // with summed inward quantity and averaged cost price; BalanceQuantity starts at 0
                // and is set only by the allocation below.
                sSQLCmd += "TransTypeNumber, TransHeadNumber, LocationNumber, TransactionDate, ItemNumber, SUM(StockInward) AS InwardQuantity, AVG(ItemCostPrice) AS ItemCostAmount, 0 AS BalanceQuantity ";
                sSQLCmd += "FROM (";
                sSQLCmd += "SELECT TransItemStock.TransTypeNumber, TransItemStock.TransHeadNumber, TransItemStock.LocationNumber, TransItemStock.TransactionDate, TransItemStock.ItemNumber, TransItemStock.StockInward, TransItemStock.ItemCostPrice ";
                sSQLCmd += "FROM TransItemStock ";
                // MstrItems is joined only when a group filter is needed, since only that filter
                // reads its columns.
                if (boRptBasic.GroupKeyNumber != 0)
                    sSQLCmd += "INNER JOIN MstrItems ON TransItemStock.ItemNumber = MstrItems.ItemNumber ";
                sSQLCmd += "WHERE ";
                sSQLCmd += "(TransItemStock.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                if (BOGlobal.LocationNumber != 0 && !Inventory.BOL.BOGeneralOption.StockConsolidated)
                    sSQLCmd += "AND (TransItemStock.LocationNumber = " + BOGlobal.LocationNumber + ") ";
                if (boRptBasic.GroupKeyNumber != 0)
                {
                    // Here the group filter is chosen by ReportTypeNumber, and only the types 1, 2
                    // and 4 add a condition.
                    if (boRptBasic.ReportTypeNumber == 1)
                        sSQLCmd += "AND (MstrItems.ItemGroupNumber = " + boRptBasic.GroupKeyNumber + ")";
                    else if (boRptBasic.ReportTypeNumber == 2)
                        sSQLCmd += "AND (MstrItems.CategoryNumber = " + boRptBasic.GroupKeyNumber + ")";
                    else if (boRptBasic.ReportTypeNumber == 4)
                        sSQLCmd += "AND (MstrItems.HSNNumber = " + boRptBasic.GroupKeyNumber + ")";
                }
                sSQLCmd += ") AS StockInward ";
                // Rows with no inward quantity are kept as well; the branch for items without
                // inward rows relies on them for MAX(SerialNumber).
                sSQLCmd += "GROUP BY TransHeadNumber, TransTypeNumber, LocationNumber, TransactionDate, ItemNumber ";
                sSQLCmd += "ORDER BY ItemNumber, TransactionDate, TransTypeNumber, TransHeadNumber";
                BLDataAccess.ExecuteNonQuery(sSQLCmd);

                //==================================== Find the Current Stock for the Items ==================================================
                sSQLCmd = "SELECT ItemNumber, SUM(StockInward) AS StockInward, SUM(StockOutward) AS StockOutward, SUM(StockInward) - SUM(StockOutward) AS CurrentStock ";
                // Closing stock per item is taken over the same dates and location rule, and items
                // that net to zero are skipped.
                sSQLCmd += "FROM TransItemStock ";
                sSQLCmd += "WHERE (TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                if (BOGlobal.LocationNumber != 0 && !Inventory.BOL.BOGeneralOption.StockConsolidated)
                    sSQLCmd += "AND (TransItemStock.LocationNumber = " + BOGlobal.LocationNumber + ") ";
                sSQLCmd += "GROUP BY ItemNumber ";
                sSQLCmd += "HAVING ((SUM(StockInward)-SUM(StockOutward)) <> 0) ";
                sSQLCmd += "ORDER BY ItemNumber ";
                datOutward = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(sSQLCmd);

                if (datOutward.Rows.Count > 0)
                {
                    for (int nCount = 0; nCount < datOutward.Rows.Count; nCount++)
                    {
                        nItemNumber = BLCommon.UnboxLongInt(datOutward.Rows[nCount]["ItemNumber"]);
                        dblCurrentStock = BLCommon.UnboxDouble(datOutward.Rows[nCount]["CurrentStock"]);
                        sSQLCmd = "SELECT SerialNumber, ItemNumber, InwardQuantity ";
                        sSQLCmd += "FROM TempStockValuation ";
                        // Only rows with inward quantity take part, read in SerialNumber order, so
                        // the lowest serial numbers are filled first.
                        sSQLCmd += "WHERE ((ItemNumber = " + nItemNumber + ") AND (InwardQuantity <> 0))";
                        sSQLCmd += "ORDER BY SerialNumber";
                        datInward = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(sSQLCmd);

                        if (datInward.Rows.Count > 0)
                        {
                            int nInwardRow = 0;
                            // A closing stock of zero or less is placed whole on the first inward
                            // row, and the while loop below then does not run.
                            if (dblCurrentStock <= 0)
                            {
                                nSerialNumber = BLCommon.UnboxLongInt(datInward.Rows[nInwardRow]["SerialNumber"]);
                                dblInwardQty = BLCommon.UnboxDouble(datInward.Rows[nInwardRow]["InwardQuantity"]);
                                sSQLCmd = "UPDATE TempStockValuation SET BalanceQuantity = " + dblCurrentStock + " WHERE (SerialNumber = " + nSerialNumber + ")";
                                DataAccess.BLL.BLDataAccess.ExecuteNonQuery(sSQLCmd);
                            }
                            // Each pass gives the next row as much as it received, capped at what
                            // is left; for example, closing stock 15 over rows of 10 and 8 gives
                            // 10 and then 5.
                            while (dblCurrentStock > 0)
                            {
                                if (nInwardRow < datInward.Rows.Count)
                                {
                                    nSerialNumber = BLCommon.UnboxLongInt(datInward.Rows[nInwardRow]["SerialNumber"]);
                                    dblInwardQty = BLCommon.UnboxDouble(datInward.Rows[nInwardRow]["InwardQuantity"]);
                                    // The cap keeps the allocated total equal to the closing stock
                                    // and never above it.
                                    if (dblInwardQty > dblCurrentStock)
                                        dblInwardQty = dblCurrentStock;
                                    sSQLCmd = "UPDATE TempStockValuation SET BalanceQuantity = " + dblInwardQty + " WHERE (SerialNumber = " + nSerialNumber + ")";
                                    DataAccess.BLL.BLDataAccess.ExecuteNonQuery(sSQLCmd);
                                    dblCurrentStock -= dblInwardQty;
                                }
                                else
                                {
                                    // When inward rows run out, the remainder is added to the last
                                    // row's allocation; for example, 25 over rows 10 and 8 sets
                                    // that last row to 8 + 7 = 15.
                                    dblInwardQty += dblCurrentStock;
                                    sSQLCmd = "UPDATE TempStockValuation SET BalanceQuantity = " + dblInwardQty + " WHERE (SerialNumber = " + nSerialNumber + ")";
                                    DataAccess.BLL.BLDataAccess.ExecuteNonQuery(sSQLCmd);
                                    dblCurrentStock = 0;
                                }
                                nInwardRow++;
                            }
                        }
                        else
                        {
                            // With no inward rows in range, the whole closing stock goes on the
                            // item's highest serial row in the temporary table.
                            sSQLCmd = "SELECT MAX(SerialNumber) AS MaxSerialNumber ";
                            sSQLCmd += "FROM TempStockValuation ";
                            sSQLCmd += "WHERE (ItemNumber = " + nItemNumber + ")";
                            nSerialNumber = BLDataAccess.ExecuteNonScalarQuery(sSQLCmd);
                            sSQLCmd = "UPDATE TempStockValuation ";
                            sSQLCmd += "SET BalanceQuantity = " + dblCurrentStock + " WHERE (SerialNumber = " + nSerialNumber + ")";
                            BLDataAccess.ExecuteNonQuery(sSQLCmd);
                        }
                    }
                }

                //==================================== Retrieve Stock Data With Inward Value =================================================
                sSQLCmd = "SELECT TempStockValuation.ItemNumber AS MasterKeyNumber, MstrItems.ItemCode, MstrItems.GSTRate, MstrItems.ItemName AS MasterKeyName, SUM(TempStockValuation.BalanceQuantity) AS ItemStock, SUM(TempStockValuation.ItemCostAmount * TempStockValuation.BalanceQuantity) AS StockValue ";
                // Stock value is the sum of each row's average cost times its allocated balance,
                // so rows that received no allocation contribute nothing.
                sSQLCmd += "FROM TempStockValuation INNER JOIN MstrItems ON TempStockValuation.ItemNumber = MstrItems.ItemNumber ";
                // Rows with a zero balance are excluded, so items that got no allocation do not
                // appear in the result.
                sSQLCmd += "WHERE (TempStockValuation.BalanceQuantity <> 0) ";
                sSQLCmd += "GROUP BY TempStockValuation.ItemNumber, MstrItems.ItemCode, MstrItems.GSTRate, MstrItems.ItemName ";
                sSQLCmd += "ORDER BY MstrItems.ItemName ";
                datTable = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(sSQLCmd);

                datTable.Columns.Add("UnitValue", typeof(Double));
                // UnitValue is the cost per unit of the allocated stock; for example, 10 at 4 plus
                // 5 at 6 gives 70 / 15, about 4.67.
                datTable.Select().ToList().ForEach(rw => rw["UnitValue"] = BLCommon.UnboxDouble(rw["StockValue"]) / BLCommon.UnboxDouble(rw["ItemStock"]));

                return datTable;
            }
            catch (Exception ex)
            {
                // On any failure, including in the temporary table steps, the error is recorded
                // under this method's name and null is returned.
                objErr.SetError(-1, "StockValuationLastYear_FIFO", ex.Message);
                return null;
            }
        }

    }
}
