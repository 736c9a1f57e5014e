/*
 * Builds SQL text for inventory stock valuation and sales movement reports, runs it through
 * BLDataAccess, and returns either one number or a DataTable. Opening-stock figures come from
 * TransItemStock rows of transaction types 107 and 118 dated on BOGlobal.OpeningStock.
 * Alternatively, they come from every row between that date and the day before a given date.
 * Closing figures net inward against outward quantities through a given date.
 * BOGlobal.LocationNumber and BOGeneralOption.StockConsolidated decide the location filter, and
 * BOGeneralOption.VolumeBasedPrice decides whether quantities are scaled by an item's
 * VolumeQuantity. Each method catches any exception, records it through objErr and returns 0 or
 * null.
 */
using System;
using System.Data;
using BLDataAccess = DataAccess.BLL.BLDataAccess;
using TransTools.BOL;
using BasicTools.BOL;
using BOGlobal = BasicTools.BOL.BOGlobal;
using BOGeneralOption = Inventory.BOL.BOGeneralOption;
using GeneralTools.BOL;

namespace Inventory.DAL
{
    public partial class DAReportDataQuery
    {
        /// <summary>
        /// Returns the money value of the opening stock: ItemUnitPrice times StockInward, summed
        /// over rows of types 107 and 118 dated on BOGlobal.OpeningStock. A failure is recorded in
        /// objErr and gives 0, so callers see the same result as for an empty opening stock.
        /// </summary>
        public double CalculateOpeningStockValue()
        {
            string strSQL = "";
            double dblStockValue = 0;
            try
            {
                // With volume pricing each row is scaled by VolumeQuantity, and a null or 0 volume
                // counts as 1. For example, price 2.5, inward 4 and volume 12 give 120. The same
                // row with no volume gives 10.
                if (BOGeneralOption.VolumeBasedPrice)
                {
                    strSQL = "SELECT SUM(TransItemStock.ItemUnitPrice * TransItemStock.StockInward * CASE WHEN ISNULL(MstrItems.VolumeQuantity, 0) = 0 THEN 1 ELSE MstrItems.VolumeQuantity END) AS StockOpening ";
                    strSQL = strSQL + "FROM TransItemStock INNER JOIN MstrItems ON TransItemStock.ItemNumber = MstrItems.ItemNumber ";
                    // The second parenthesis opened here is closed only by the "))" at the end of
                    // the date clause, so the optional location clause sits inside the same group.
                    strSQL = strSQL + "WHERE ((TransItemStock.TransTypeNumber = " + 107 + " OR TransItemStock.TransTypeNumber = " + 118 + ")";
                    // The filter applies only when a specific location is set and stock is not
                    // consolidated. A LocationNumber of 0, or consolidated stock, sums every
                    // location.
                    if (BOGlobal.LocationNumber != 0 && !BOGeneralOption.StockConsolidated)
                        strSQL = strSQL + "AND (TransItemStock.LocationNumber = " + BOGlobal.LocationNumber + ") ";
                    // chrDate is placed on both sides of the formatted date. Because the literal
                    // carries no time, the match is on the calendar day.
                    strSQL = strSQL + "AND (TransItemStock.TransactionDate = " + chrDate + BOGlobal.OpeningStock.ToString("dd/MMM/yyyy") + chrDate + "))";
                }
                else
                {
                    // Without volume pricing the value is plain price times inward quantity, with
                    // no join to MstrItems.
                    strSQL = "SELECT SUM(ItemUnitPrice * StockInward) AS StockOpening ";
                    strSQL = strSQL + "FROM TransItemStock ";
                    strSQL = strSQL + "WHERE ((TransTypeNumber = " + 107 + ") OR (TransTypeNumber = " + 118 + ")) ";
                    if (BOGlobal.LocationNumber != 0 && !BOGeneralOption.StockConsolidated)
                        strSQL = strSQL + "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";
                    strSQL = strSQL + "AND (TransactionDate = " + chrDate + BOGlobal.OpeningStock.ToString("dd/MMM/yyyy") + chrDate + ")";
                }
                // The single SUM column is converted to double. If that conversion throws, the
                // catch below records the error and returns 0.
                dblStockValue = Convert.ToDouble(BLDataAccess.ExecuteScalarQuery(strSQL));
                return dblStockValue;
            }
            catch (Exception ex)
            {
                objErr.SetError(BOError.enumErrorType.etError, "CalculateOpeningStockValue", ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Totals the StockValue column of the table that ShowStockValuation builds for the same
        /// report settings. The closing value therefore follows that method's valuation rather than
        /// the cost-price query in GroupClosingStock.
        /// </summary>
        public double CalculateClosingStockValue(BOReportBasic boRptBasic)
        {
            double dblStockValue = 0;
            DataTable dtyStock = new DataTable();
            try
            {
                dtyStock = ShowStockValuation(boRptBasic);
                // Compute with an empty filter sums every row and returns an object, which is
                // DBNull when the table is empty. That object is passed to UnboxDouble rather than
                // cast.
                dblStockValue = BasicTools.BLL.BLCommon.UnboxDouble(dtyStock.Compute("SUM(StockValue)", ""));
                return dblStockValue;
            }
            catch (Exception ex)
            {
                objErr.SetError(BOError.enumErrorType.etError, "CalculateClosingStockValue", ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Returns an opening quantity, not a money value, for one item as of dtStock: no price
        /// enters any of the four queries. Errors give 0, the same as an item with no stock.
        /// </summary>
        public double CalculateItemOpeningStock(long lngItemNumber, DateTime dtStock)
        {
            string strSQL = "";
            double dblStockValue = 0;
            try
            {
                if (BOGeneralOption.VolumeBasedPrice)
                {
                    strSQL = "SELECT ((SUM(TransItemStock.StockInward) - SUM(TransItemStock.StockOutward)) * CASE WHEN ISNULL(MstrItems.VolumeQuantity, 0) = 0 THEN 1 ELSE MstrItems.VolumeQuantity END) AS StockOpening ";
                    strSQL = strSQL + "FROM TransItemStock INNER JOIN MstrItems ON TransItemStock.ItemNumber = MstrItems.ItemNumber ";
                    // Comparing the formatted strings tests for the same calendar day and ignores
                    // any time of day. On the opening day itself, only rows of types 107 and 118
                    // on that day count.
                    if (BOGlobal.OpeningStock.ToString("dd/MMM/yyyy") == dtStock.ToString("dd/MMM/yyyy"))
                    {
                        strSQL = strSQL + "WHERE ((TransItemStock.TransTypeNumber = " + 107 + " OR TransItemStock.TransTypeNumber = " + 118 + ")";
                        strSQL = strSQL + "AND (TransItemStock.TransactionDate = " + chrDate + BOGlobal.OpeningStock.ToString("dd/MMM/yyyy") + chrDate + ")) ";
                    }
                    else
                    {
                        // For a later date the range ends the day before dtStock. For example, a
                        // dtStock three days after the opening date covers the opening date
                        // through two days after it, both ends included by BETWEEN. No type filter
                        // applies here, so the opening rows are counted too.
                        dtStock = dtStock.AddDays(-1);
                        strSQL = strSQL + "WHERE (TransItemStock.TransactionDate BETWEEN " + chrDate + BOGlobal.OpeningStock.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + dtStock.ToString("dd/MMM/yyyy") + chrDate + ") ";
                    }
                    if (BOGlobal.LocationNumber != 0 && !BOGeneralOption.StockConsolidated)
                        strSQL = strSQL + "AND (TransItemStock.LocationNumber = " + BOGlobal.LocationNumber + ") ";
                    strSQL = strSQL + "AND (TransItemStock.ItemNumber = " + lngItemNumber + ") ";
                    // VolumeQuantity is used outside the SUMs, so it must be grouped. Because the
                    // query is filtered to one item, it returns a single group.
                    strSQL = strSQL + "GROUP BY MstrItems.VolumeQuantity ";
                }
                else
                {
                    if (BOGlobal.OpeningStock.ToString("dd/MMM/yyyy") == dtStock.ToString("dd/MMM/yyyy"))
                    {
                        // On the opening day without volume pricing, only StockInward is summed.
                        // The volume branch above subtracts StockOutward on that day as well.
                        strSQL = "SELECT SUM(TransItemStock.StockInward) AS StockOpening ";
                        strSQL = strSQL + "FROM TransItemStock ";
                        strSQL = strSQL + "WHERE ((TransTypeNumber = " + 107 + ") OR (TransTypeNumber = " + 118 + ")) ";
                        strSQL = strSQL + "AND (TransactionDate = " + chrDate + BOGlobal.OpeningStock.ToString("dd/MMM/yyyy") + chrDate + ")";
                    }
                    else
                    {
                        dtStock = dtStock.AddDays(-1);

                        // Net quantity over the range, inward minus outward.
                        strSQL = "SELECT (SUM(TransItemStock.StockInward) - SUM(TransItemStock.StockOutward)) AS StockOpening ";
                        strSQL = strSQL + "FROM TransItemStock ";
                        strSQL = strSQL + "WHERE (TransactionDate BETWEEN " + chrDate + BOGlobal.OpeningStock.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + dtStock.ToString("dd/MMM/yyyy") + chrDate + ")";
                    }

                    if (BOGlobal.LocationNumber != 0 && !BOGeneralOption.StockConsolidated)
                        strSQL = strSQL + "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";
                    strSQL = strSQL + "AND (TransItemStock.ItemNumber = " + lngItemNumber + ")";
                }
                // Same conversion and failure path as the opening value query.
                dblStockValue = Convert.ToDouble(BLDataAccess.ExecuteScalarQuery(strSQL));
                return dblStockValue;
            }
            catch (Exception ex)
            {
                objErr.SetError(BOError.enumErrorType.etError, "CalculateItemOpeningStock", ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Returns one debit row per item group with ParentGroup 11. DebitAmount is ItemUnitPrice
        /// times StockInward; outward quantities are not subtracted in either date case. Returns
        /// null on error.
        /// </summary>
        public DataTable GroupOpeningStock(DateTime dtStockOpening)
        {
            string strSQL = "";
            string strSQLFld = "";
            string strSQLFrm = "";
            string strSQLWhr = "";
            string strSQLGrp = "";
            string strSQLOrd = "";
            string strSQLUni = "";
            DataTable dtyData = new DataTable();
            try
            {
                strSQLFld = "SELECT MstrItemGroups.ItemGroupNumber AS DebitNumber, MstrItemGroups.ItemGroupName AS DebitLedger, " + 11 + " AS ParentGroup, ";
                // The LEFT OUTER JOIN keeps items whose group is missing. Their stock is summed
                // into one row whose group number and name are null.
                strSQLFrm = "FROM TransItemStock INNER JOIN MstrItems ON TransItemStock.ItemNumber = MstrItems.ItemNumber LEFT OUTER JOIN MstrItemGroups ON MstrItems.ItemGroupNumber = MstrItemGroups.ItemGroupNumber ";
                if (BOGeneralOption.VolumeBasedPrice)
                    strSQLFld = strSQLFld + "SUM(TransItemStock.ItemUnitPrice * TransItemStock.StockInward * CASE WHEN ISNULL(MstrItems.VolumeQuantity, 0) = 0 THEN 1 ELSE MstrItems.VolumeQuantity END) AS DebitAmount ";
                else
                    strSQLFld = strSQLFld + "SUM(TransItemStock.ItemUnitPrice * TransItemStock.StockInward) AS DebitAmount ";
                // Same day test as CalculateItemOpeningStock. On the opening day only types 107
                // and 118 count; later dates take every row type.
                if (BOGlobal.OpeningStock.ToString("dd/MMM/yyyy") == dtStockOpening.ToString("dd/MMM/yyyy"))
                {
                    strSQLWhr = "WHERE ((TransItemStock.TransTypeNumber = " + 107 + " OR TransItemStock.TransTypeNumber = " + 118 + ")";
                    strSQLWhr = strSQLWhr + "AND (TransItemStock.TransactionDate = " + chrDate + BOGlobal.OpeningStock.ToString("dd/MMM/yyyy") + chrDate + "))";
                }
                else
                {
                    // Moves the end of the range back one day, so transactions on dtStockOpening
                    // itself are left out.
                    dtStockOpening = dtStockOpening.AddDays(-1);

                    strSQLWhr = "WHERE (TransItemStock.TransactionDate BETWEEN " + chrDate + BOGlobal.OpeningStock.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + dtStockOpening.ToString("dd/MMM/yyyy") + chrDate + ") ";
                }
                if (BOGlobal.LocationNumber != 0 && !BOGeneralOption.StockConsolidated)
                    strSQLWhr = strSQLWhr + "AND (TransItemStock.LocationNumber = " + BOGlobal.LocationNumber + ") ";
                strSQLGrp = "GROUP BY MstrItemGroups.ItemGroupNumber, MstrItemGroups.ItemGroupName ";
                strSQLOrd = "ORDER BY MstrItemGroups.ItemGroupName ";
                // The pieces are joined in SQL clause order: select list, FROM, WHERE, GROUP BY,
                // then ORDER BY.
                strSQL = strSQLFld + strSQLFrm + strSQLWhr + strSQLGrp + strSQLUni + strSQLOrd;
                dtyData = BLDataAccess.ExecuteDataQuery(strSQL);
                return dtyData;
            }
            catch (Exception ex)
            {
                objErr.SetError(BOError.enumErrorType.etError, "GroupOpeningStock", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns one credit row per item group with ParentGroup 4. Each group's value is its
        /// items' net quantity priced at MstrItemPrice.ItemCostPrice, not at the unit prices stored
        /// on the transactions. Returns null on error.
        /// </summary>
        public DataTable GroupClosingStock(DateTime dtStockClosing)
        {
            string strSQL = "";
            DataTable dtyStock = new DataTable();
            try
            {
                strSQL = "SELECT ItemStockList.ItemGroupNumber AS CreditNumber, MstrItemGroups.ItemGroupName AS CreditLedger, " + 4 + " AS ParentGroup, SUM(ClosingStockValue) AS CreditAmount ";
                strSQL = strSQL + "FROM (";
                // The inner query works per item; the outer query then adds item values up by
                // group.
                strSQL = strSQL + "SELECT TransItemStock.ItemNumber, MstrItems.ItemGroupNumber, ";
                // For example, inward 50, outward 20, volume 12 and cost 3 give (30 × 12) × 3 =
                // 1080 with volume pricing, and 30 × 3 = 90 without it.
                if (BOGeneralOption.VolumeBasedPrice)
                    strSQL = strSQL + "SUM((TransItemStock.StockInward - TransItemStock.StockOutward) * CASE WHEN ISNULL(MstrItems.VolumeQuantity, 0) = 0 THEN 1 ELSE MstrItems.VolumeQuantity END) * MstrItemPrice.ItemCostPrice AS ClosingStockValue ";
                else
                    strSQL = strSQL + "(SUM(TransItemStock.StockInward) - SUM(TransItemStock.StockOutward)) * MstrItemPrice.ItemCostPrice AS ClosingStockValue ";
                // The INNER JOIN on the item's basic unit drops any item that has no price row for
                // that unit, so it adds nothing to its group.
                strSQL = strSQL + "FROM TransItemStock INNER JOIN MstrItems ON TransItemStock.ItemNumber = MstrItems.ItemNumber INNER JOIN MstrItemPrice ON MstrItems.ItemNumber = MstrItemPrice.ItemNumber AND MstrItems.UnitNumberBasic = MstrItemPrice.UnitNumber ";
                // Unlike the opening queries, the range runs through dtStockClosing itself, with
                // no day taken off.
                strSQL = strSQL + "WHERE (TransItemStock.TransactionDate BETWEEN " + chrDate + BOGlobal.OpeningStock.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + dtStockClosing.ToString("dd/MMM/yyyy") + chrDate + ") ";
                // The location filter matches the one on the opening stock, so both sides count
                // the same stock.
                if (BOGlobal.LocationNumber != 0 && !BOGeneralOption.StockConsolidated)
                    strSQL = strSQL + "AND (TransItemStock.LocationNumber = " + BOGlobal.LocationNumber + ") ";
                // ItemCostPrice is used outside the aggregate, so it is part of the grouping.
                strSQL = strSQL + "GROUP BY TransItemStock.ItemNumber, MstrItems.ItemGroupNumber, MstrItemPrice.ItemCostPrice ";
                // Items whose net quantity is exactly 0 are dropped, while negative nets stay and
                // lower their group's total. Since the volume factor is never 0, both branches
                // drop the same items.
                strSQL = strSQL + "HAVING (SUM(TransItemStock.StockInward) - SUM(TransItemStock.StockOutward) <> 0)) AS ItemStockList LEFT OUTER JOIN MstrItemGroups ON ItemStockList.ItemGroupNumber = MstrItemGroups.ItemGroupNumber ";
                strSQL = strSQL + "GROUP BY ItemStockList.ItemGroupNumber, MstrItemGroups.ItemGroupName ";
                strSQL = strSQL + "ORDER BY MstrItemGroups.ItemGroupName";
                dtyStock = BLDataAccess.ExecuteDataQuery(strSQL);
                return dtyStock;
            }
            catch (Exception ex)
            {
                objErr.SetError(BOError.enumErrorType.etError, "GroupClosingStock", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns one debit row per item group with ParentGroup 3. The amount is the stored
        /// ItemTotalAmount from purchases, sales returns and stock inward within the report dates.
        /// No location filter is applied. Returns null on error.
        /// </summary>
        public DataTable GroupInwardStock(BOReportBasic boRptBasic)
        {
            string strSQL = "";
            DataTable dtyData = new DataTable();
            try
            {
                // Each source is already summed per group. This outer query adds the sources
                // together: for example, purchases of 500 and returns of 40 give 540. A group
                // missing from one source simply has no row there.
                strSQL = "SELECT ItemGroupNumber AS DebitNumber, ItemGroupName AS DebitLedger, " + 3 + " AS ParentGroup, SUM(TotalAmount) AS DebitAmount ";
                strSQL = strSQL + "FROM (";
                // Purchase
                strSQL = strSQL + "SELECT 'Purchase' AS TransactionType, MstrItemGroups.ItemGroupNumber, MstrItemGroups.ItemGroupName, SUM(TransPurchaseDetails.ItemTotalAmount) AS TotalAmount ";
                strSQL = strSQL + "FROM TransPurchaseHead INNER JOIN TransPurchaseDetails ON TransPurchaseHead.TransHeadNumber = TransPurchaseDetails.TransHeadNumber INNER JOIN MstrItems ON TransPurchaseDetails.ItemNumber = MstrItems.ItemNumber LEFT OUTER JOIN MstrItemGroups ON MstrItems.ItemGroupNumber = MstrItemGroups.ItemGroupNumber ";
                // The report start and stop dates are both included.
                strSQL = strSQL + "WHERE (TransPurchaseHead.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                strSQL = strSQL + "GROUP BY MstrItemGroups.ItemGroupNumber, MstrItemGroups.ItemGroupName ";
                strSQL = strSQL + "UNION ALL ";
                // Sales Return
                strSQL = strSQL + "SELECT 'SalesReturn' AS TransactionType, MstrItemGroups.ItemGroupNumber, MstrItemGroups.ItemGroupName, SUM(TransSalesReturnDetails.ItemTotalAmount) AS TotalAmount ";
                strSQL = strSQL + "FROM TransSalesReturnHead INNER JOIN TransSalesReturnDetails ON TransSalesReturnHead.TransHeadNumber = TransSalesReturnDetails.TransHeadNumber INNER JOIN MstrItems ON TransSalesReturnDetails.ItemNumber = MstrItems.ItemNumber LEFT OUTER JOIN MstrItemGroups ON MstrItems.ItemGroupNumber = MstrItemGroups.ItemGroupNumber ";
                strSQL = strSQL + "WHERE (TransSalesReturnHead.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                strSQL = strSQL + "GROUP BY MstrItemGroups.ItemGroupNumber, MstrItemGroups.ItemGroupName ";
                strSQL = strSQL + "UNION ALL ";
                // Stock Inward
                strSQL = strSQL + "SELECT 'StockInward' AS TransactionType, MstrItemGroups.ItemGroupNumber, MstrItemGroups.ItemGroupName, SUM(TransStockInwardDetails.ItemTotalAmount) AS TotalAmount ";
                strSQL = strSQL + "FROM TransStockInwardHead INNER JOIN TransStockInwardDetails ON TransStockInwardHead.TransHeadNumber = TransStockInwardDetails.TransHeadNumber INNER JOIN MstrItems ON TransStockInwardDetails.ItemNumber = MstrItems.ItemNumber LEFT OUTER JOIN MstrItemGroups ON MstrItems.ItemGroupNumber = MstrItemGroups.ItemGroupNumber ";
                strSQL = strSQL + "WHERE (TransStockInwardHead.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                strSQL = strSQL + "GROUP BY MstrItemGroups.ItemGroupNumber, MstrItemGroups.ItemGroupName ";
                // The outer GROUP BY merges the up to three per-source rows of each group into
                // one.
                strSQL = strSQL + ") AS Inward ";
                strSQL = strSQL + "GROUP BY ItemGroupNumber, ItemGroupName ";
                strSQL = strSQL + "ORDER BY ItemGroupName ";
                dtyData = BLDataAccess.ExecuteDataQuery(strSQL);
                return dtyData;
            }
            catch (Exception ex)
            {
                objErr.SetError(BOError.enumErrorType.etError, "GroupInwardStock", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Mirrors GroupInwardStock for sales, purchase returns and stock outward. It returns
        /// credit columns with ParentGroup 4, the same value GroupClosingStock uses. Returns null
        /// on error.
        /// </summary>
        public DataTable GroupOutwardStock(BOReportBasic boRptBasic)
        {
            string strSQL = "";
            DataTable dtyData = new DataTable();
            try
            {
                strSQL = "SELECT ItemGroupNumber AS CreditNumber, ItemGroupName AS CreditLedger, " + 4 + " AS ParentGroup, SUM(TotalAmount) AS CreditAmount ";
                strSQL = strSQL + "FROM (";
                // Sales
                strSQL = strSQL + "SELECT 'Sales' AS TransactionType, MstrItemGroups.ItemGroupNumber, MstrItemGroups.ItemGroupName, SUM(TransSalesDetails.ItemTotalAmount) AS TotalAmount ";
                strSQL = strSQL + "FROM TransSalesHead INNER JOIN TransSalesDetails ON TransSalesHead.TransHeadNumber = TransSalesDetails.TransHeadNumber INNER JOIN MstrItems ON TransSalesDetails.ItemNumber = MstrItems.ItemNumber LEFT OUTER JOIN MstrItemGroups ON MstrItems.ItemGroupNumber = MstrItemGroups.ItemGroupNumber ";
                strSQL = strSQL + "WHERE (TransSalesHead.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                strSQL = strSQL + "GROUP BY MstrItemGroups.ItemGroupNumber, MstrItemGroups.ItemGroupName ";
                strSQL = strSQL + "UNION ALL ";
                // Purchase Return
                strSQL = strSQL + "SELECT 'PurchaseReturn' AS TransactionType, MstrItemGroups.ItemGroupNumber, MstrItemGroups.ItemGroupName, SUM(TransPurchReturnDetails.ItemTotalAmount) AS TotalAmount ";
                strSQL = strSQL + "FROM TransPurchReturnHead INNER JOIN TransPurchReturnDetails ON TransPurchReturnHead.TransHeadNumber = TransPurchReturnDetails.TransHeadNumber INNER JOIN MstrItems ON TransPurchReturnDetails.ItemNumber = MstrItems.ItemNumber LEFT OUTER JOIN MstrItemGroups ON MstrItems.ItemGroupNumber = MstrItemGroups.ItemGroupNumber ";
                strSQL = strSQL + "WHERE (TransPurchReturnHead.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                strSQL = strSQL + "GROUP BY MstrItemGroups.ItemGroupNumber, MstrItemGroups.ItemGroupName ";
                strSQL = strSQL + "UNION ALL ";
                // Stock Outward
                strSQL = strSQL + "SELECT 'StockOutward' AS TransactionType, MstrItemGroups.ItemGroupNumber, MstrItemGroups.ItemGroupName, SUM(TransStockOutwardDetails.ItemTotalAmount) AS TotalAmount ";
                strSQL = strSQL + "FROM TransStockOutwardHead INNER JOIN TransStockOutwardDetails ON TransStockOutwardHead.TransHeadNumber = TransStockOutwardDetails.TransHeadNumber INNER JOIN MstrItems ON TransStockOutwardDetails.ItemNumber = MstrItems.ItemNumber LEFT OUTER JOIN MstrItemGroups ON MstrItems.ItemGroupNumber = MstrItemGroups.ItemGroupNumber ";
                strSQL = strSQL + "WHERE (TransStockOutwardHead.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                strSQL = strSQL + "GROUP BY MstrItemGroups.ItemGroupNumber, MstrItemGroups.ItemGroupName ";
                // As on the inward side, one row per group comes out of the per-source totals.
                strSQL = strSQL + ") AS Outward ";
                strSQL = strSQL + "GROUP BY ItemGroupNumber, ItemGroupName ";
                strSQL = strSQL + "ORDER BY ItemGroupName ";
                dtyData = BLDataAccess.ExecuteDataQuery(strSQL);
                return dtyData;
            }
            catch (Exception ex)
            {
                objErr.SetError(BOError.enumErrorType.etError, "GroupOutwardStock", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Pivots sales detail lines into one row per item, with a column per time bucket and a
        /// grand total. Returns null on error.
        /// </summary>
        public DataTable ShowItemMovement(BOReportBasic boRptBasic)
        {
            string strSQL = "";
            string strSQLFld = "ItemQuantity";
            DataTable dtyMovement = new DataTable();
            try
            {
                // ReportKeyNumber 1 switches every bucket and the total to amounts. The total
                // column keeps the name TotalQuantity either way.
                if (boRptBasic.ReportKeyNumber == 1)
                    strSQLFld = "ItemTotalAmount";

                strSQL = "SELECT MstrItems.ItemName, MstrItems.ItemCode, ";
                // ReportTypeNumber picks 7 weekday columns, 31 day-of-month columns or 12 month
                // columns. Any other value adds no bucket columns, leaving only the total.
                if (boRptBasic.ReportTypeNumber == (int)BOL.eRptItmMovement.Day_Wise)
                {
                    for (int intDay = 1; intDay <= 7; intDay++)
                    {
                        // DATEPART(dw) numbers weekdays according to the server's DATEFIRST
                        // setting, so which weekday lands in Day1 depends on that setting.
                        strSQL = strSQL + "SUM(CASE WHEN DATEPART (dw,TransSalesHead.TransactionDate) = " + intDay + " THEN " + strSQLFld + " ELSE 0 END) AS [Day" + intDay + "], ";
                    }
                }
                else if (boRptBasic.ReportTypeNumber == (int)BOL.eRptItmMovement.Date_Wise)
                {
                    for (int intDate = 1; intDate <= 31; intDate++)
                    {
                        // DAY ignores the month, so the 5th of every month in the range adds into
                        // Date5. Short months simply put nothing into the higher columns.
                        strSQL = strSQL + "SUM(CASE WHEN DAY(TransSalesHead.TransactionDate) = " + intDate + " THEN " + strSQLFld + " ELSE 0 END) AS [Date" + intDate + "], ";
                    }
                }
                else if (boRptBasic.ReportTypeNumber == (int)BOL.eRptItmMovement.Month_Wise)
                {
                    for (int intMonth = 1; intMonth <= 12; intMonth++)
                    {
                        // MONTH ignores the year, so a range spanning two years adds both Marches
                        // into Month3.
                        strSQL = strSQL + "SUM(CASE WHEN MONTH(TransSalesHead.TransactionDate) = " + intMonth + " THEN " + strSQLFld + " ELSE 0 END) AS [Month" + intMonth + "], ";
                    }
                }
                // The total sums every row. For the three bucket types it equals the sum of the
                // bucket columns.
                strSQL = strSQL + "SUM(" + strSQLFld + ") AS TotalQuantity, ";
                // Each loop leaves a trailing ", ", so this ItemCode ends the select list.
                strSQL = strSQL + "MstrItems.ItemCode ";
                // The LEFT OUTER JOIN keeps sales lines whose item is missing. They are grouped
                // under a null name and code.
                strSQL = strSQL + "FROM ((TransSalesHead INNER JOIN TransSalesDetails ON TransSalesHead.TransHeadNumber = TransSalesDetails.TransHeadNumber) LEFT OUTER JOIN MstrItems ON TransSalesDetails.ItemNumber = MstrItems.ItemNumber) ";
                strSQL = strSQL + "WHERE (TransSalesHead.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                // Only LocationNumber is checked here; StockConsolidated plays no part in sales
                // movement.
                if (BOGlobal.LocationNumber != 0)
                    strSQL = strSQL + "AND (TransSalesHead.LocationNumber = " + BOGlobal.LocationNumber + ") ";
                strSQL = strSQL + "GROUP BY MstrItems.ItemName, MstrItems.ItemCode ";
                strSQL = strSQL + "ORDER BY MstrItems.ItemName ";
                dtyMovement = BLDataAccess.ExecuteDataQuery(strSQL);
                return dtyMovement;
            }
            catch (Exception ex)
            {
                objErr.SetError(BOError.enumErrorType.etError, "ShowItemMovement", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Always buckets by month. It builds CASE expressions when BLDataAccess.IsSQLEngine is
        /// set, and otherwise an IIF form inside a derived table.
        /// </summary>
        public DataTable ShowItemMovement_MDB(BOReportBasic boRptBasic)
        {
            string strSQL = "";
            string strSQLFld = "ItemQuantity";
            DataTable dtyMovement = new DataTable();
            try
            {
                // Here the switch to amounts follows ReportTypeNumber being Date_Wise, not
                // ReportKeyNumber as in ShowItemMovement.
                if (boRptBasic.ReportTypeNumber == (int)BOL.eRptItmMovement.Date_Wise)
                    strSQLFld = "ItemTotalAmount";

                if (BLDataAccess.IsSQLEngine)
                {
                    strSQL = "SELECT MstrItems.ItemName, ";
                    for (int intMonth = 1; intMonth <= 12; intMonth++)
                    {
                        strSQL = strSQL + "SUM(CASE WHEN MONTH(TransSalesHead.TransactionDate) = " + intMonth + " THEN " + strSQLFld + " ELSE 0 END) AS [Month" + intMonth + "], ";
                    }
                    strSQL = strSQL + "SUM(" + strSQLFld + ") AS TotalQuantity, ";
                }
                else
                {
                    // The outer query sums the per-row Month_1 to Month_12 values into Month1 to
                    // Month12 and the per-row amounts into TotalQuantity, one row per item.
                    strSQL = "SELECT MstrItems.ItemName, MstrItems.ItemCode, SUM(Month_1) AS Month1, SUM(Month_2) AS Month2, SUM(Month_3) AS Month3, SUM(Month_4) AS Month4, SUM(Month_5) AS Month5, SUM(Month_6) AS Month6, SUM(Month_7) AS Month7, SUM(Month_8) AS Month8, SUM(Month_9) AS Month9, SUM(Month_10) AS Month10, SUM(Month_11) AS Month11, SUM(Month_12) AS Month12, SUM(TotalQuantity) AS TotalQuantity ";
                    strSQL = strSQL + "FROM (";
                    strSQL = strSQL + "SELECT MstrItems.ItemName, ";
                    for (int intMonth = 1; intMonth <= 12; intMonth++)
                    {
                        // Each sales line becomes one row whose matching month column holds the
                        // quantity or amount, with every other month at 0.
                        strSQL = strSQL + "IIF(MONTH(TransSalesHead.TransactionDate) = " + intMonth + " ,  " + strSQLFld + " , 0 ) AS [Month_" + intMonth + "], ";
                    }
                    strSQL = strSQL + strSQLFld + " AS TotalQuantity, ";
                }
                // The shared FROM and WHERE lines land at the top level for the SQL engine, but
                // inside the derived table for the other path.
                strSQL = strSQL + "MstrItems.ItemCode ";
                strSQL = strSQL + "FROM ((TransSalesHead INNER JOIN TransSalesDetails ON TransSalesHead.TransHeadNumber = TransSalesDetails.TransHeadNumber) LEFT OUTER JOIN MstrItems ON TransSalesDetails.ItemNumber = MstrItems.ItemNumber) ";
                strSQL = strSQL + "WHERE (TransSalesHead.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                if (BOGlobal.LocationNumber != 0)
                    strSQL = strSQL + "AND (TransSalesHead.LocationNumber = " + BOGlobal.LocationNumber + ") ";

                if (BLDataAccess.IsSQLEngine)
                {
                    strSQL = strSQL + "GROUP BY MstrItems.ItemName, MstrItems.ItemCode ";
                    strSQL = strSQL + "ORDER BY MstrItems.ItemName ";
                }
                else
                {
                    // The derived table is closed only after the date and location filters, so
                    // those filters apply to each line before summing.
                    strSQL = strSQL + ") AS ItemMovement ";
                    strSQL = strSQL + "GROUP BY ItemName, ItemCode ";
                    strSQL = strSQL + "ORDER BY ItemName ";
                }
                dtyMovement = BLDataAccess.ExecuteDataQuery(strSQL);
                return dtyMovement;
            }
            catch (Exception ex)
            {
                // Errors here are recorded under the name ShowItemMovement, the same name the
                // method above uses.
                objErr.SetError(BOError.enumErrorType.etError, "ShowItemMovement", ex.Message);
                return null;
            }
        }
    }
}
