/*
 * Builds stock valuation tables for an item stock report, using one of four pricing approaches.
 * The approaches are FIFO allocation, the last transaction price, the current master price, and
 * the prices stored on each stock movement. Each method assembles a SQL string from the
 * BOReportBasic settings (stop date, price type, group filter) and runs it through BLDataAccess.
 * It then adds the derived UnitValue or StockValue column in memory and returns a DataTable keyed
 * by MasterKeyNumber and sorted by item name, or null if any step throws. All stock ranges run
 * from BOGlobal.OpeningStock to ReportStopDate, and SQL syntax switches on
 * BLDataAccess.IsSQLEngine. The FIFO method uses TempStockValuation as scratch space that must be
 * cleared, filled, allocated and aggregated in that order.
 */
using System;
using System.Linq;
using BasicTools.BLL;
using BasicTools.BOL;
using TransTools.BOL;
using TransTools.DAL;
using System.Data;
using System.Data.SqlClient;
using DataAccess.BLL;
using System.Windows.Forms;

namespace Inventory.DAL
{
    public partial class DAReportItemStock
    {
        /// <summary>
        /// Values remaining stock by spreading each item's current balance over its inward rows in
        /// TempStockValuation, starting from the lowest SerialNumber. The allocated quantity is
        /// written into BalanceQuantity, and the final query sums ItemCostAmount × BalanceQuantity
        /// per item. The scratch table is shared by every step below, so the steps cannot be
        /// reordered or run concurrently against the same database.
        /// </summary>
        private DataTable StockValuation_FIFO(BOReportBasic boRptBasic)
        {
            // Reused for every SQL statement in turn; each block starts by assigning it fresh
            // before appending clauses.
            String strCommand = "";
            long lngItemNumber = 0;
            long lngSerialNumber = 0;
            double dblStockQuantity = 0;
            double dblInwardQuantity = 0;

            DataTable dtbStockValuation = new DataTable();
            DataTable dtbStockInward = new DataTable();
            DataTable dtbStockOutward = new DataTable();
            DataTable dtbStockBalance = new DataTable();

            try
            {
                // Clears rows from any earlier run, so stale balances and serial numbers cannot
                // leak into the MAX lookup or the final SUM.
                strCommand = "DELETE FROM TempStockValuation;";
                BLDataAccess.ExecuteNonQuery(strCommand);

                /*** Create Serial Number ***/
                if (BLDataAccess.IsSQLEngine == true)
                {
                    // On the SQL engine, serial numbers come from ROW_NUMBER. The ordering is
                    // ascending on item, date and type, with only TransHeadNumber descending, so
                    // each item's rows get consecutive serials in date order.
                    strCommand = "INSERT INTO TempStockValuation (SerialNumber, TransTypeNumber, TransHeadNumber, TransactionDate, ItemNumber, InwardQuantity, ItemCostAmount, BalanceQuantity) ";
                    strCommand += "SELECT ROW_NUMBER() OVER(ORDER BY ItemNumber, TransactionDate, TransTypeNumber, TransHeadNumber DESC) AS SerialNumber, ";
                }
                else
                {
                    // On the other engine, SerialNumber is an Access COUNTER (autonumber).
                    // Re-declaring it and then setting COUNTER(1,1) restarts numbering at 1 with
                    // step 1 after the DELETE. This lets the insert below number rows in its ORDER
                    // BY sequence.
                    strCommand = "ALTER TABLE TempStockValuation ALTER COLUMN SerialNumber COUNTER";
                    BLDataAccess.ExecuteNonQuery(strCommand);

                    strCommand = "ALTER TABLE TempStockValuation ALTER COLUMN SerialNumber COUNTER(1,1)";
                    BLDataAccess.ExecuteNonQuery(strCommand);

                    strCommand = "INSERT INTO TempStockValuation (TransTypeNumber, TransHeadNumber, TransactionDate, ItemNumber, InwardQuantity, ItemCostAmount, BalanceQuantity) ";
                    strCommand += "SELECT ";
                }

                // Collapses stock rows to one row per transaction head, type, date and item,
                // summing inward quantity and averaging cost price. BalanceQuantity starts at 0
                // and is set later only on rows that end up holding remaining stock.
                strCommand += "TransTypeNumber, TransHeadNumber, TransactionDate, ItemNumber, SUM(StockInward) AS InwardQuantity, AVG(ItemCostPrice) AS ItemCostAmount, 0 AS BalanceQuantity ";
                strCommand += "FROM (";
                strCommand += "SELECT TransItemStock.TransTypeNumber, TransItemStock.TransHeadNumber, TransItemStock.TransactionDate, TransItemStock.ItemNumber, TransItemStock.StockInward, TransItemStock.ItemCostPrice ";
                strCommand += "FROM TransItemStock ";

                // MstrItems is joined only when a group filter applies, because the filter columns
                // live on the item master.
                if (boRptBasic.GroupKeyNumber != 0)
                {
                    strCommand += "INNER JOIN MstrItems ON TransItemStock.ItemNumber = MstrItems.ItemNumber ";
                }

                strCommand += "WHERE ";

                // Dates are written as dd/MMM/yyyy literals wrapped in chrDate, from the global
                // opening stock date up to the report stop date inclusive.
                strCommand += "(TransItemStock.TransactionDate BETWEEN " + chrDate + BasicTools.BOL.BOGlobal.OpeningStock.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";

                // GroupKeyNumber 0 means no group filter. A ReportTypeNumber outside the three
                // group types keeps the join but adds no condition.
                if (boRptBasic.GroupKeyNumber != 0)
                {
                    if (boRptBasic.ReportTypeNumber == (long)BOL.eGroupType.ItemGroup)
                    {
                        strCommand += "AND (MstrItems.ItemGroupNumber = " + boRptBasic.GroupKeyNumber + ")";
                    }
                    else if (boRptBasic.ReportTypeNumber == (long)BOL.eGroupType.Category)
                    {
                        strCommand += "AND (MstrItems.CategoryNumber = " + boRptBasic.GroupKeyNumber + ")";
                    }
                    else if (boRptBasic.ReportTypeNumber == (long)BOL.eGroupType.HSNCode)
                    {
                        strCommand += "AND (MstrItems.HSNNumber = " + boRptBasic.GroupKeyNumber + ")";
                    }
                }

                // Each filter condition closes its own parenthesis before the derived table is
                // closed here.
                strCommand += ") AS StockInward ";

                strCommand += "GROUP BY TransHeadNumber, TransTypeNumber, TransactionDate, ItemNumber ";
                // On the non-SQL path this ORDER BY decides which COUNTER value each row receives.
                // On the SQL path the ROW_NUMBER ordering sets the serials instead.
                strCommand += "ORDER BY ItemNumber, TransactionDate, TransTypeNumber, TransHeadNumber";

                BLDataAccess.ExecuteNonQuery(strCommand);
                /*** Create Serial Number ***/

                /*** Get Current Stock ***/
                strCommand = "SELECT ItemNumber, SUM(StockInward) AS StockInward, SUM(StockOutward) AS StockOutward, SUM(StockInward) - SUM(StockOutward) AS CurrentStock ";
                // This balance query has no group filter, so it lists every item with stock in the
                // date range.
                strCommand += "FROM TransItemStock ";
                strCommand += "WHERE (TransactionDate BETWEEN " + chrDate + BasicTools.BOL.BOGlobal.OpeningStock.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                strCommand += "GROUP BY ItemNumber ";
                // Items whose inward and outward totals cancel are dropped, so every item in the
                // loop below has a non-zero balance.
                strCommand += "HAVING ((SUM(StockInward)-SUM(StockOutward)) <> 0) ";

                strCommand += "ORDER BY ItemNumber ";

                dtbStockBalance = BLDataAccess.ExecuteDataQuery(strCommand);

                if (dtbStockBalance.Rows.Count > 0)
                {
                    for (int pintCurrent = 0; pintCurrent < dtbStockBalance.Rows.Count; pintCurrent++)
                    {
                        // Each pass handles one item: it finds the item's rows in the scratch
                        // table and writes its balance onto them.
                        lngItemNumber = BLCommon.UnboxLongInt(dtbStockBalance.Rows[pintCurrent]["ItemNumber"]);
                        dblStockQuantity = BLCommon.UnboxDouble(dtbStockBalance.Rows[pintCurrent]["CurrentStock"]);

                        /*** Get Stock Details ***/
                        strCommand = "SELECT SerialNumber, ItemNumber, InwardQuantity ";
                        strCommand += "FROM TempStockValuation ";
                        // Rows with zero inward quantity are skipped, so only receipts can take a
                        // FIFO balance. Ordering by SerialNumber makes the walk below start from
                        // the earliest transaction in the insert ordering.
                        strCommand += "WHERE ((ItemNumber = " + lngItemNumber + ") AND (InwardQuantity <> 0))";
                        strCommand += "ORDER BY SerialNumber";


                        dtbStockInward = BLDataAccess.ExecuteDataQuery(strCommand);

                        if (dtbStockInward.Rows.Count > 0)
                        {
                            int rowCount = 0;

                            // The HAVING clause excludes zero, so this branch means a negative
                            // balance. The whole negative quantity is written onto the item's
                            // first inward row.
                            if (dblStockQuantity <= 0)
                            {
                                lngSerialNumber = BLCommon.UnboxLongInt(dtbStockInward.Rows[rowCount]["SerialNumber"]);
                                dblInwardQuantity = BLCommon.UnboxDouble(dtbStockInward.Rows[rowCount]["InwardQuantity"]);

                                strCommand = "UPDATE TempStockValuation SET BalanceQuantity = " + dblStockQuantity + " WHERE (SerialNumber = " + lngSerialNumber + ")";
                                BLDataAccess.ExecuteNonQuery(strCommand);
                            }
                            else
                            {
                                // Walks inward rows in serial order, giving each row up to its own
                                // inward quantity until the balance is used up. Example: balance
                                // 15 with inward rows of 10 and 8 gives BalanceQuantity 10 on the
                                // first row, then min(8, 5) = 5 on the second, leaving 0 and
                                // ending the loop.
                                do
                                {
                                    lngSerialNumber = BLCommon.UnboxLongInt(dtbStockInward.Rows[rowCount]["SerialNumber"]);
                                    dblInwardQuantity = BLCommon.UnboxDouble(dtbStockInward.Rows[rowCount]["InwardQuantity"]);

                                    // Caps the last row's share at what is still left, so the
                                    // total allocated equals the item's current balance.
                                    if (dblInwardQuantity > dblStockQuantity)
                                    {
                                        dblInwardQuantity = dblStockQuantity;
                                    }

                                    strCommand = "UPDATE TempStockValuation SET BalanceQuantity = " + dblInwardQuantity + " WHERE (SerialNumber = " + lngSerialNumber + ")";
                                    BLDataAccess.ExecuteNonQuery(strCommand);

                                    // The reduced balance decides whether the loop continues to
                                    // the next inward row.
                                    dblStockQuantity = dblStockQuantity - dblInwardQuantity;
                                    rowCount++;

                                } while (dblStockQuantity > 0);
                            }
                        }
                        else
                        {
                            // With no inward rows to spread over, the whole balance is placed on
                            // the item's highest SerialNumber row. This keeps the item's stock in
                            // the final sum.
                            strCommand = "SELECT MAX(SerialNumber) AS MaxSerialNumber ";
                            strCommand += "FROM TempStockValuation ";
                            strCommand += "WHERE (ItemNumber = " + lngItemNumber + ")";

                            // The value returned by ExecuteNonScalarQuery for the MAX query is
                            // used as the serial number to update.
                            lngSerialNumber = BLDataAccess.ExecuteNonScalarQuery(strCommand);

                            strCommand = "UPDATE TempStockValuation ";
                            strCommand += "SET BalanceQuantity = " + dblStockQuantity + " WHERE (SerialNumber = " + lngSerialNumber + ")";

                            BLDataAccess.ExecuteNonQuery(strCommand);
                        }
                    }
                }
                /*** Get Current Stock ***/

                /*** Stock Valuation - FIFO ***/
                strCommand = "SELECT TempStockValuation.ItemNumber AS MasterKeyNumber, MstrItems.ItemCode, MstrItems.GSTRate, MstrItems.ItemName AS MasterKeyName, ";
                strCommand += "SUM(TempStockValuation.BalanceQuantity) AS ItemStock, SUM(TempStockValuation.ItemCostAmount * TempStockValuation.BalanceQuantity) AS StockValue ";

                if (BLDataAccess.IsSQLEngine == true)
                {
                    // A VolumeQuantity of 0 is reported as 1, so the volume multiplication below
                    // leaves the value unchanged instead of zeroing it. CASE is used for the SQL
                    // engine and IIF for the other engine.
                    strCommand += ", CASE WHEN MstrItems.VolumeQuantity = 0 THEN 1 ELSE MstrItems.VolumeQuantity END AS VolumeQuantity ";
                }
                else
                {
                    strCommand += ", IIF((MstrItems.VolumeQuantity = 0), 1, MstrItems.VolumeQuantity) AS VolumeQuantity ";
                }

                strCommand += "FROM TempStockValuation ";
                strCommand += "INNER JOIN MstrItems ON TempStockValuation.ItemNumber = MstrItems.ItemNumber ";
                // Only rows that received a balance in the allocation step contribute.
                strCommand += "WHERE (TempStockValuation.BalanceQuantity <> 0) ";

                // Item columns appear in GROUP BY because they are selected without aggregation.
                strCommand += "GROUP BY TempStockValuation.ItemNumber, MstrItems.ItemCode, MstrItems.ItemName, MstrItems.GSTRate, MstrItems.VolumeQuantity ";

                strCommand += "ORDER BY MstrItems.ItemName ";

                /********************************  Execute Command *********************************/
                dtbStockValuation = BLDataAccess.ExecuteDataQuery(strCommand);
                /********************************  Execute Command *********************************/

                if (Inventory.BOL.BOGeneralOption.VolumeBasedPrice == true)
                {
                    // With volume-based pricing, StockValue is scaled by the item's volume.
                    // Example: value 200 with VolumeQuantity 5 becomes 1000.
                    dtbStockValuation.Select().ToList().ForEach(rw => rw["StockValue"] = BLCommon.UnboxDouble(rw["StockValue"]) * BLCommon.UnboxDouble(rw["VolumeQuantity"]));
                }

                dtbStockValuation.Columns.Add("UnitValue", typeof(double));
                // UnitValue is derived after any volume scaling. Example: StockValue 1000 over
                // ItemStock 10 gives 100.
                dtbStockValuation.Select().ToList().ForEach(rw => rw["UnitValue"] = BLCommon.UnboxDouble(rw["StockValue"]) / BLCommon.UnboxDouble(rw["ItemStock"]));
                /*** Stock Valuation - FIFO ***/

                return dtbStockValuation;
            }
            catch (Exception)
            {
                // Any failure in any step returns null instead of a partial table; callers must
                // test for null.
                return null;
            }
        }

        /// <summary>
        /// Values stock at the unit price of the latest transaction up to the stop date. That
        /// transaction is a sale for MRP, a purchase for Purchase or Cost, and a physical stock
        /// entry for Retail. The price is divided by BasicQuantity to get a price per basic unit,
        /// and is then multiplied by the item's current balance.
        /// </summary>
        private DataTable StockValuation_PRIOR(BOReportBasic boRptBasic)
        {
            string strCommand = "", strCommandA = "", strItemUnitPrice = "";
            DataTable dtbStockValuation = new DataTable();

            try
            {
                // Chooses the master price column used as the ISNULL fallback on the SQL engine.
                // This column also has to appear in GROUP BY. MRP and Cost both fall through to
                // ItemCostPrice.
                if (boRptBasic.ReportKeyNumber == (long)BOL.ePriceType.Retail)
                {
                    strItemUnitPrice = "MstrItemPrice.RetailSalesPrice";
                }
                else if (boRptBasic.ReportKeyNumber == (long)BOL.ePriceType.Purchase)
                {
                    strItemUnitPrice = "MstrItemPrice.PurchasePrice";
                }
                else
                {
                    strItemUnitPrice = "MstrItemPrice.ItemCostPrice";
                }

                strCommand = "SELECT TransItemStock.ItemNumber AS MasterKeyNumber, SUM(TransItemStock.StockInward) - SUM(TransItemStock.StockOutward) AS ItemStock, ";

                if (BLDataAccess.IsSQLEngine == true)
                {
                    // On the SQL engine, an item with no matching last transaction gets the master
                    // price from MstrItemPrice. The other engine takes the transaction price as
                    // is.
                    strCommand += @"ISNULL(ItemTransaction.ItemUnitPrice, " + strItemUnitPrice + ") AS UnitValue, ";
                }
                else
                {
                    strCommand += @"ItemTransaction.ItemUnitPrice AS UnitValue, ";
                }

                strCommand += @"MstrItems.ItemName AS MasterKeyName, MstrItems.ItemCode, MstrItems.GSTRate ";

                strCommand += "FROM (((TransItemStock ";
                strCommand += "INNER JOIN MstrItems ON TransItemStock.ItemNumber = MstrItems.ItemNumber) ";
                // Joining on UnitNumberBasic picks the price row for the item's basic unit,
                // matching the per-basic-unit prices computed below.
                strCommand += "INNER JOIN MstrItemPrice ON MstrItems.ItemNumber = MstrItemPrice.ItemNumber AND MstrItems.UnitNumberBasic = MstrItemPrice.UnitNumber) ";
                strCommand += "LEFT OUTER JOIN ";

                if (boRptBasic.ReportKeyNumber == (long)BOL.ePriceType.MRP)
                {
                    // Rewrites stored detail rows with BasicQuantity 0 to 1 before the query, so
                    // the division below never divides by zero. This changes data in
                    // TransSalesDetails, not just the report.
                    strCommandA = "UPDATE TransSalesDetails SET BasicQuantity = 1 WHERE (BasicQuantity = 0)";
                    BLDataAccess.ExecuteNonQuery(strCommandA);

                    // Converts the line price to a price per basic unit rounded to 4 places.
                    // Example: 120 for a BasicQuantity of 12 gives 10.
                    strCommand += "(SELECT LastSalesDetails.ItemNumber, ROUND(ItemSalesDetails.ItemUnitPrice / ItemSalesDetails.BasicQuantity, 4) AS ItemUnitPrice ";
                    // Takes the maximum head, serial and batch for each item and batch. The join
                    // below then fetches the detail row whose head, serial, item and batch equal
                    // those values.
                    strCommand += "FROM (SELECT MAX(TransSalesDetails.TransHeadNumber) AS TransHeadNumber, MAX(TransSalesDetails.TransSerialNumber) AS TransSerialNumber, TransSalesDetails.ItemNumber, MAX(TransSalesDetails.BatchNumber) AS BatchNumber ";
                    strCommand += "FROM TransSalesDetails INNER JOIN TransSalesHead ON TransSalesDetails.TransHeadNumber = TransSalesHead.TransHeadNumber ";
                    strCommand += "WHERE (TransSalesHead.TransactionDate <= " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                    strCommand += "GROUP BY ItemNumber, BatchNumber ";

                    strCommand += ") AS LastSalesDetails ";
                    strCommand += "INNER JOIN TransSalesDetails AS ItemSalesDetails ON LastSalesDetails.TransHeadNumber = ItemSalesDetails.TransHeadNumber AND LastSalesDetails.TransSerialNumber = ItemSalesDetails.TransSerialNumber ";
                    strCommand += "AND LastSalesDetails.ItemNumber = ItemSalesDetails.ItemNumber AND LastSalesDetails.BatchNumber = ItemSalesDetails.BatchNumber ";
                }
                else if ((boRptBasic.ReportKeyNumber == (long)BOL.ePriceType.Purchase) || (boRptBasic.ReportKeyNumber == (long)BOL.ePriceType.Cost))
                {
                    // Same zero-to-one rewrite as the sales branch, applied to
                    // TransPurchaseDetails.
                    strCommandA = "UPDATE TransPurchaseDetails SET BasicQuantity = 1 WHERE (BasicQuantity = 0)";
                    BLDataAccess.ExecuteNonQuery(strCommandA);

                    if (boRptBasic.ReportKeyNumber == (long)BOL.ePriceType.Purchase)
                    {
                        // Purchase pricing uses the line's ItemUnitPrice, while Cost pricing uses
                        // ItemCostAmount. Both are divided by BasicQuantity.
                        strCommand += "(SELECT LastPurchaseDetails.ItemNumber, ROUND(ItemPurchaseDetails.ItemUnitPrice / ItemPurchaseDetails.BasicQuantity, 4) AS ItemUnitPrice ";
                    }
                    else
                    {
                        strCommand += "(SELECT LastPurchaseDetails.ItemNumber, ROUND(ItemPurchaseDetails.ItemCostAmount / ItemPurchaseDetails.BasicQuantity, 4) AS ItemUnitPrice ";
                    }

                    strCommand += "FROM (SELECT MAX(TransPurchaseDetails.TransHeadNumber) AS TransHeadNumber, MAX(TransPurchaseDetails.TransSerialNumber) AS TransSerialNumber, MAX(TransPurchaseDetails.BatchNumber)AS BatchNumber, TransPurchaseDetails.ItemNumber ";
                    strCommand += "FROM TransPurchaseDetails INNER JOIN TransPurchaseHead ON TransPurchaseDetails.TransHeadNumber = TransPurchaseHead.TransHeadNumber ";
                    strCommand += "WHERE (TransPurchaseHead.TransactionDate <= " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                    // Unlike the sales and physical stock branches, the purchase subquery groups
                    // by item only.
                    strCommand += "GROUP BY ItemNumber ";

                    strCommand += ") AS LastPurchaseDetails ";
                    strCommand += "INNER JOIN TransPurchaseDetails AS ItemPurchaseDetails ON LastPurchaseDetails.TransHeadNumber = ItemPurchaseDetails.TransHeadNumber AND LastPurchaseDetails.TransSerialNumber = ItemPurchaseDetails.TransSerialNumber ";
                    strCommand += "AND LastPurchaseDetails.ItemNumber = ItemPurchaseDetails.ItemNumber AND LastPurchaseDetails.BatchNumber = ItemPurchaseDetails.BatchNumber ";
                }
                else if (boRptBasic.ReportKeyNumber == (long)BOL.ePriceType.Retail)
                {
                    // Retail pricing reads the latest physical stock entry after the same
                    // zero-to-one rewrite on its detail table.
                    strCommandA = "UPDATE TransPhysicalStockDetails SET BasicQuantity = 1 WHERE (BasicQuantity = 0)";
                    BLDataAccess.ExecuteNonQuery(strCommandA);

                    strCommand += "(SELECT LastPhysicalDetails.ItemNumber, ROUND(ItemPhysicalDetails.ItemUnitPrice / ItemPhysicalDetails.BasicQuantity, 4) AS ItemUnitPrice ";
                    strCommand += "FROM (SELECT MAX(TransPhysicalStockDetails.TransHeadNumber) AS TransHeadNumber, MAX(TransPhysicalStockDetails.TransSerialNumber) AS TransSerialNumber, TransPhysicalStockDetails.ItemNumber, MAX(TransPhysicalStockDetails.BatchNumber) AS BatchNumber ";
                    strCommand += "FROM TransPhysicalStockDetails INNER JOIN TransPhysicalStockHead ON TransPhysicalStockDetails.TransHeadNumber = TransPhysicalStockHead.TransHeadNumber ";
                    strCommand += "WHERE (TransPhysicalStockHead.TransactionDate <= " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                    strCommand += "GROUP BY ItemNumber, BatchNumber ";

                    strCommand += ") AS LastPhysicalDetails ";
                    strCommand += "INNER JOIN TransPhysicalStockDetails AS ItemPhysicalDetails ON LastPhysicalDetails.TransHeadNumber = ItemPhysicalDetails.TransHeadNumber AND LastPhysicalDetails.TransSerialNumber = ItemPhysicalDetails.TransSerialNumber ";
                    strCommand += "AND LastPhysicalDetails.ItemNumber = ItemPhysicalDetails.ItemNumber AND LastPhysicalDetails.BatchNumber = ItemPhysicalDetails.BatchNumber ";
                }

                // The LEFT join keeps items that have no qualifying last transaction; the
                // SQL-engine ISNULL above then supplies their master price.
                strCommand += ") AS ItemTransaction ON TransItemStock.ItemNumber = ItemTransaction.ItemNumber) ";
                strCommand += "WHERE (TransItemStock.TransactionDate BETWEEN " + chrDate + BasicTools.BOL.BOGlobal.OpeningStock.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                // The transaction price and master price column are grouped because they are
                // selected without aggregation next to the stock sums.
                strCommand += "GROUP BY TransItemStock.ItemNumber, ItemTransaction.ItemUnitPrice, MstrItems.ItemName, MstrItems.ItemCode, MstrItems.GSTRate, " + strItemUnitPrice + " ";
                // Items with zero balance are excluded, so every returned row has a non-zero
                // ItemStock.
                strCommand += "HAVING (SUM(TransItemStock.StockInward) - SUM(TransItemStock.StockOutward) <> 0) ";

                strCommand += "ORDER BY MstrItems.ItemName ";

                /********************************  Execute Command *********************************/
                dtbStockValuation = BLDataAccess.ExecuteDataQuery(strCommand);
                /********************************  Execute Command *********************************/

                dtbStockValuation.Columns.Add("StockValue", typeof(double));
                // StockValue is the rounded product of unit price and balance. Example: UnitValue
                // 10 with ItemStock 15 gives 150 before AmountRound.
                dtbStockValuation.Select().ToList().ForEach(rw => rw["StockValue"] = BLCommon.AmountRound(BLCommon.UnboxDouble(rw["UnitValue"]) * BLCommon.UnboxDouble(rw["ItemStock"])));

                return dtbStockValuation;
            }
            catch (Exception)
            {
                // Any failure, including in the BasicQuantity updates, returns null.
                return null;
            }
        }

        /// <summary>
        /// Values stock at today's master price for the basic unit. The price column is picked from
        /// MstrItemPrice by price type and multiplied by each item's balance up to the stop date.
        /// </summary>
        private DataTable StockValuation_LATEST(BOReportBasic boRptBasic)
        {
            string strCommand = "", strItemUnitPrice = "";
            DataTable dtbStockValuation = new DataTable();

            try
            {
                // Maps each price type to one master price column. Any type not listed, including
                // Cost, uses ItemCostPrice.
                if (boRptBasic.ReportKeyNumber == (long)BOL.ePriceType.MRP)
                {
                    strItemUnitPrice = "MstrItemPrice.MaxRetailPrice";
                }
                else if (boRptBasic.ReportKeyNumber == (long)BOL.ePriceType.Retail)
                {
                    strItemUnitPrice = "MstrItemPrice.RetailSalesPrice";
                }
                else if (boRptBasic.ReportKeyNumber == (long)BOL.ePriceType.Member)
                {
                    strItemUnitPrice = "MstrItemPrice.MemberSalesPrice";
                }
                else if (boRptBasic.ReportKeyNumber == (long)BOL.ePriceType.Dealer)
                {
                    strItemUnitPrice = "MstrItemPrice.DealerSalesPrice";
                }
                else if (boRptBasic.ReportKeyNumber == (long)BOL.ePriceType.Branch)
                {
                    strItemUnitPrice = "MstrItemPrice.BranchSalesPrice";
                }
                else if (boRptBasic.ReportKeyNumber == (long)BOL.ePriceType.MOP)
                {
                    strItemUnitPrice = "MstrItemPrice.MinOperatingPrice";
                }
                else if (boRptBasic.ReportKeyNumber == (long)BOL.ePriceType.Purchase)
                {
                    strItemUnitPrice = "MstrItemPrice.PurchasePrice";
                }
                else
                {
                    strItemUnitPrice = "MstrItemPrice.ItemCostPrice";
                }

                // The chosen price column is selected directly as UnitValue, so the value reflects
                // the current master price, not prices on past transactions.
                strCommand = "SELECT TransItemStock.ItemNumber AS MasterKeyNumber, SUM(TransItemStock.StockInward) - SUM(TransItemStock.StockOutward) AS ItemStock, " + strItemUnitPrice + " AS UnitValue, ";

                strCommand += @"MstrItems.ItemName AS MasterKeyName, MstrItems.ItemCode, MstrItems.GSTRate ";

                strCommand += "FROM ((TransItemStock ";
                strCommand += "INNER JOIN MstrItems ON TransItemStock.ItemNumber = MstrItems.ItemNumber) ";
                // The basic-unit join gives one price row per item, so the stock sums are not
                // multiplied by extra price rows.
                strCommand += "INNER JOIN MstrItemPrice ON MstrItems.ItemNumber = MstrItemPrice.ItemNumber AND MstrItems.UnitNumberBasic = MstrItemPrice.UnitNumber) ";

                strCommand += "WHERE (TransItemStock.TransactionDate BETWEEN " + chrDate + BasicTools.BOL.BOGlobal.OpeningStock.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                // The price column is grouped because it is selected without aggregation.
                strCommand += "GROUP BY TransItemStock.ItemNumber, MstrItems.ItemName, MstrItems.ItemCode, MstrItems.GSTRate, " + strItemUnitPrice + " ";

                strCommand += "HAVING (SUM(TransItemStock.StockInward) - SUM(TransItemStock.StockOutward) <> 0) ";

                strCommand += "ORDER BY MstrItems.ItemName ";

                /********************************  Execute Command *********************************/
                dtbStockValuation = BLDataAccess.ExecuteDataQuery(strCommand);
                /********************************  Execute Command *********************************/

                dtbStockValuation.Columns.Add("StockValue", typeof(double));
                // StockValue is computed in memory as AmountRound(UnitValue × ItemStock). Example:
                // price 25 with 4 units gives 100.
                dtbStockValuation.Select().ToList().ForEach(rw => rw["StockValue"] = BLCommon.AmountRound(BLCommon.UnboxDouble(rw["UnitValue"]) * BLCommon.UnboxDouble(rw["ItemStock"])));

                return dtbStockValuation;
            }
            catch (Exception)
            {
                // Any failure returns null instead of a partial table.
                return null;
            }
        }

        /// <summary>
        /// Values stock from the prices stored on each stock movement. Every inward and outward row
        /// is valued at its own price, the outward total is subtracted from the inward total, and
        /// UnitValue is derived by dividing by the balance.
        /// </summary>
        private DataTable StockValuation_REALTIME(BOReportBasic boRptBasic)
        {
            String strCommand = "", strItemUnitPrice = "";
            DataTable dtbStockValuation = new DataTable();

            try
            {
                // MRP uses each row's ItemSalesPrice; every other price type uses the row's
                // ItemCostPrice.
                if (boRptBasic.ReportKeyNumber == (long)BOL.ePriceType.MRP)
                {
                    strItemUnitPrice = "TransItemStock.ItemSalesPrice";
                }
                else
                {
                    strItemUnitPrice = "TransItemStock.ItemCostPrice";
                }

                strCommand = "SELECT TransItemStock.ItemNumber AS MasterKeyNumber, MstrItems.ItemName AS MasterKeyName, MstrItems.ItemCode, MstrItems.GSTRate, ";

                // With volume-based pricing, each row's quantity is also multiplied by the item's
                // VolumeQuantity. Unlike the FIFO path there is no 0-to-1 substitution here, so a
                // VolumeQuantity of 0 yields a value of 0.
                if (Inventory.BOL.BOGeneralOption.VolumeBasedPrice == true)
                {
                    strCommand += "SUM(TransItemStock.StockInward * MstrItems.VolumeQuantity * " + strItemUnitPrice + ") AS InwardValue, ";
                    strCommand += "SUM(TransItemStock.StockOutward * MstrItems.VolumeQuantity * " + strItemUnitPrice + ") AS OutwardValue, ";
                    strCommand += "SUM(TransItemStock.StockInward * MstrItems.VolumeQuantity * " + strItemUnitPrice + ") - SUM(TransItemStock.StockOutward * MstrItems.VolumeQuantity * " + strItemUnitPrice + ") AS StockValue, ";
                }
                else
                {
                    strCommand += "SUM(TransItemStock.StockInward * " + strItemUnitPrice + ") AS InwardValue, ";
                    strCommand += "SUM(TransItemStock.StockOutward * " + strItemUnitPrice + ") AS OutwardValue, ";
                    // Example: 10 units in at 5 and 4 units out at 5 give InwardValue 50,
                    // OutwardValue 20, and StockValue 30.
                    strCommand += "SUM(TransItemStock.StockInward * " + strItemUnitPrice + ") - SUM(TransItemStock.StockOutward * " + strItemUnitPrice + ") AS StockValue, ";
                }

                strCommand += "SUM(TransItemStock.StockInward) AS StockInward, SUM(TransItemStock.StockOutward) AS StockOutward, ";
                // The raw quantity balance is returned alongside the values and later serves as
                // the divisor for UnitValue.
                strCommand += "SUM(TransItemStock.StockInward) - SUM(TransItemStock.StockOutward) AS ItemStock ";

                strCommand += "FROM TransItemStock ";
                strCommand += "INNER JOIN MstrItems ON TransItemStock.ItemNumber = MstrItems.ItemNumber ";

                strCommand += "WHERE (TransItemStock.TransactionDate BETWEEN " + chrDate + BasicTools.BOL.BOGlobal.OpeningStock.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";

                strCommand += "GROUP BY TransItemStock.ItemNumber, MstrItems.ItemName, MstrItems.ItemCode, MstrItems.GSTRate ";

                // Zero balances are excluded, which keeps the UnitValue division below from
                // dividing by zero.
                strCommand += "HAVING (SUM(TransItemStock.StockInward) - SUM(TransItemStock.StockOutward) <> 0) ";

                strCommand += "ORDER BY MstrItems.ItemName ";

                /********************************  Execute Command *********************************/
                dtbStockValuation = BLDataAccess.ExecuteDataQuery(strCommand);
                /********************************  Execute Command *********************************/

                dtbStockValuation.Columns.Add("UnitValue", typeof(double));
                // UnitValue is the average value per unit in stock. Continuing the example, 30 / 6
                // gives 5.
                dtbStockValuation.Select().ToList().ForEach(rw => rw["UnitValue"] = BLCommon.UnboxDouble(rw["StockValue"]) / BLCommon.UnboxDouble(rw["ItemStock"]));

                return dtbStockValuation;
            }
            catch (Exception)
            {
                // Any failure returns null; callers must handle a null table.
                return null;
            }
        }
    }
}
