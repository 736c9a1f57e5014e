/*
 * Three report queries build SQL text from a BOReportBasic, run it through BLDataAccess and then
 * reshape the returned DataTable in memory. ShowLiabilityRegister values stock movement per
 * transaction date and carries a running balance from an opening value, ShowPurchaseLiability
 * joins purchase and stock-inward rows into one result and adds a percentage column, and
 * ShowLiabilitySummary totals value per transaction type and appends a closing row. All three read
 * the shared BOGlobal settings, and ShowLiabilityRegister also writes back to the caller's report
 * start date. On any exception the first two record the error through objErr and return null,
 * while ShowLiabilitySummary returns null without recording anything.
 */
using System;
using System.Data;

namespace Inventory.DAL
{
    public partial class DAReportDataQuery
    {
        /// <summary>
        /// Returns one row per transaction date in the report range, with movement values split
        /// into purchase, sales, transfer and other pairs plus ValueOpening and ValueClosing. Each
        /// row's opening is the previous row's closing, so the first row starts from a value
        /// computed over everything before the range.
        /// </summary>
        public DataTable ShowLiabilityRegister(TransTools.BOL.BOReportBasic boRptBasic)
        {
            string strQry = "";
            string strPriceFieldName = "";
            double dblOpeningBal = 0;
            double dblClosingBal;
            bool blnLocationKey = false;
            DataTable dtbInvoices = new DataTable();
            TimeSpan tsOpening;
            int i;

            try
            {
                // The chosen column prices every quantity in both the opening query and the
                // movement query, so opening and movement values always use the same price. Type 3
                // gives ItemSalesPrice, type 4 gives ItemSalesNetRate, and any other number, 0
                // included, gives ItemCostPrice.
                if (boRptBasic.ReportTypeNumber == 3)
                {
                    strPriceFieldName = "ItemSalesPrice";
                }
                else if (boRptBasic.ReportTypeNumber == 4)
                {
                    strPriceFieldName = "ItemSalesNetRate";
                }
                else
                {
                    strPriceFieldName = "ItemCostPrice";
                }

                // Rows are filtered to one location only when the key is 2 and a global location
                // is set; otherwise every location is included.
                if (boRptBasic.ReportKeyNumber == 2 && BasicTools.BOL.BOGlobal.LocationNumber != 0)
                {
                    blnLocationKey = true;
                }

                //-----------------------------------------------
                //Value Opening
                //-----------------------------------------------
                tsOpening = boRptBasic.ReportStartDate - BasicTools.BOL.BOGlobal.OpeningStock;

                // A report that starts before the opening-stock date is moved forward to that
                // date. tsOpening is recomputed, so the opening invoice is valued for such a report.
                if (tsOpening.Days < 0)
                {
                    boRptBasic.ReportStartDate = BasicTools.BOL.BOGlobal.OpeningStock;
                    tsOpening = boRptBasic.ReportStartDate - BasicTools.BOL.BOGlobal.OpeningStock;
                }

                // TimeSpan.Days counts whole days and drops the rest, so a start date a few hours
                // after the opening-stock date still takes the Days == 0 branch. After the
                // adjustment above, Days can no longer be negative here.
                if (tsOpening.Days > 0)
                {
                    //Include all invoice before report start date
                    strQry = "SELECT SUM(StockInward * " + strPriceFieldName + ") - SUM(StockOutward * " + strPriceFieldName + ") AS ValueOpening ";
                    strQry += "FROM TransItemStock ";
                    // The opening value covers every transaction type from the opening-stock date
                    // up to, but not including, the start date, so the first day of the report is
                    // left for the movement query.
                    strQry += "WHERE (TransactionDate >= '" + BasicTools.BOL.BOGlobal.OpeningStock.ToString("dd/MMM/yyyy") + chrDate + ") ";
                    strQry += "AND (TransactionDate < '" + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + ") ";

                    if (blnLocationKey)
                    {
                        strQry += "AND (LocationNumber = " + BasicTools.BOL.BOGlobal.LocationNumber + ")";
                    }

                    dblOpeningBal = DataAccess.BLL.BLDataAccess.ExecuteScalarQuery(strQry);
                }
                else if (tsOpening.Days == 0)
                {
                    //Include only Opening invoice
                    strQry = "SELECT SUM(StockInward * " + strPriceFieldName + ") - SUM(StockOutward * " + strPriceFieldName + ") AS ValueOpening ";
                    strQry += "FROM TransItemStock ";
                    // When the report starts on the opening-stock date, only rows of type 118 on
                    // that date make up the opening value. The movement query's last branch leaves
                    // out type 118, so the same rows are not counted twice.
                    strQry += "WHERE (TransactionDate = '" + BasicTools.BOL.BOGlobal.OpeningStock.ToString("dd/MMM/yyyy") + chrDate + ") ";
                    strQry += "AND (TransTypeNumber = " + 118 + ") ";

                    if (blnLocationKey)
                    {
                        strQry += "AND (LocationNumber = " + BasicTools.BOL.BOGlobal.LocationNumber + ")";
                    }

                    dblOpeningBal = DataAccess.BLL.BLDataAccess.ExecuteScalarQuery(strQry);
                }

                //-----------------------------------------------
                //Value
                //-----------------------------------------------
                strQry = "SELECT TransDescription, SUM(ValuePurchase) AS ValuePurchase, SUM(ValuePurchReturn) AS ValuePurchReturn, SUM(ValueSales) AS ValueSales, SUM(ValueSalesReturn) AS ValueSalesReturn, SUM(ValueTransInward) AS ValueTransInward, SUM(ValueTransOutward) AS ValueTransOutward, SUM(ValueOtherInward) AS ValueOtherInward, SUM(ValueOtherOutward) AS ValueOtherOutward ";
                strQry += "FROM (";
                //Purchase
                strQry += "SELECT TransactionDate AS TransDescription, SUM(StockInward * " + strPriceFieldName + ") AS ValuePurchase, SUM(StockOutward * " + strPriceFieldName + ") AS ValuePurchReturn, 0 AS ValueSales, 0 AS ValueSalesReturn, 0 AS ValueTransInward, 0 AS ValueTransOutward, 0 AS ValueOtherInward, 0 AS ValueOtherOutward ";
                strQry += "FROM TransItemStock ";
                // BETWEEN includes both end dates, unlike the opening query, which stops before
                // the start date.
                strQry += "WHERE (TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                strQry += "AND ((TransTypeNumber = " + 101 + ") OR (TransTypeNumber = " + 104 + ")) ";

                if (blnLocationKey)
                {
                    strQry += "AND (LocationNumber = " + BasicTools.BOL.BOGlobal.LocationNumber + ")";
                }

                strQry += "GROUP BY TransactionDate ";
                strQry += "UNION ALL ";

                //Sales
                strQry += "SELECT TransactionDate AS TransDescription, 0 AS ValuePurchase, 0 AS ValuePurchReturn, SUM(StockOutward * " + strPriceFieldName + ") AS ValueSales, SUM(StockInward * " + strPriceFieldName + ") AS ValueSalesReturn, 0 AS ValueTransInward, 0 AS ValueTransOutward, 0 AS ValueOtherInward, 0 AS ValueOtherOutward ";
                strQry += "FROM TransItemStock AS TransItemStockSales ";
                strQry += "WHERE (TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                strQry += "AND ((TransTypeNumber = " + 102 + ") OR (TransTypeNumber = " + 103 + ")) ";

                if (blnLocationKey)
                {
                    strQry += "AND (LocationNumber = " + BasicTools.BOL.BOGlobal.LocationNumber + ")";
                }

                strQry += "GROUP BY TransactionDate ";
                strQry += "UNION ALL ";

                //Transfer
                strQry += "SELECT TransactionDate AS TransDescription, 0 AS ValuePurchase, 0 AS ValuePurchReturn, 0 AS ValueSales, 0 AS ValueSalesReturn, SUM(StockInward * " + strPriceFieldName + ") AS ValueTransInward, SUM(StockOutward * " + strPriceFieldName + ") AS ValueTransOutward, 0 AS ValueOtherInward, 0 AS ValueOtherOutward ";
                strQry += "FROM TransItemStock ";
                strQry += "WHERE (TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                strQry += "AND ((TransTypeNumber = " + 105 + ") OR (TransTypeNumber = " + 106 + ")) ";

                if (blnLocationKey)
                {
                    strQry += "AND (LocationNumber = " + BasicTools.BOL.BOGlobal.LocationNumber + ")";
                }

                strQry += "GROUP BY TransactionDate ";
                strQry += "UNION ALL ";

                //Others
                strQry += "SELECT TransactionDate AS TransDescription, 0 AS ValuePurchase, 0 AS ValuePurchReturn, 0 AS ValueSales, 0 AS ValueSalesReturn, 0 AS ValueTransInward, 0 AS ValueTransOutward, SUM(StockInward * " + strPriceFieldName + ") AS ValueOtherInward, SUM(StockOutward * " + strPriceFieldName + ") AS ValueOtherOutward ";
                // This branch takes every type not used by the three branches above, and type 118,
                // so each remaining row falls into exactly one branch.
                strQry += "FROM TransItemStock AS TransItemStockOthers ";
                strQry += "WHERE (TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";

                if (blnLocationKey)
                {
                    strQry += "AND (LocationNumber = " + BasicTools.BOL.BOGlobal.LocationNumber + ")";
                }

                strQry += "AND (NOT (TransTypeNumber IN (" + 101 + ", " + 104 + ", " + 102 + ", " + 103 + ", " + 105 + ", " + 106 + ", " + 118 + "))) ";
                strQry += "GROUP BY TransactionDate ";
                strQry += ") AS TransStock ";
                strQry += "GROUP BY TransDescription ";
                // The running balance below walks the rows in this order, so the dates must come
                // back sorted for each opening to follow the right earlier day.
                strQry += "ORDER BY TransDescription";

                dtbInvoices = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strQry);

                // These two columns exist only on the client side; the database query does not
                // return them.
                dtbInvoices.Columns.Add("ValueOpening", typeof(double));
                dtbInvoices.Columns.Add("ValueClosing", typeof(double));

                if (dtbInvoices.Rows.Count > 0)
                {
                    dtbInvoices.Rows[0]["ValueOpening"] = dblOpeningBal;

                    // Closing = opening + inward columns − outward columns. Example: opening 1000,
                    // purchase 500, sales return 50, sales 200 and everything else 0 gives 1000 +
                    // 500 + 50 − 200 = 1350.
                    dblClosingBal = dblOpeningBal + BasicTools.BLL.BLCommon.UnboxDouble(dtbInvoices.Rows[0]["ValuePurchase"]);
                    dblClosingBal += BasicTools.BLL.BLCommon.UnboxDouble(dtbInvoices.Rows[0]["ValueSalesReturn"]) + BasicTools.BLL.BLCommon.UnboxDouble(dtbInvoices.Rows[0]["ValueTransInward"]) + BasicTools.BLL.BLCommon.UnboxDouble(dtbInvoices.Rows[0]["ValueOtherInward"]);
                    dblClosingBal -= BasicTools.BLL.BLCommon.UnboxDouble(dtbInvoices.Rows[0]["ValueSales"]) + BasicTools.BLL.BLCommon.UnboxDouble(dtbInvoices.Rows[0]["ValuePurchReturn"]) + BasicTools.BLL.BLCommon.UnboxDouble(dtbInvoices.Rows[0]["ValueTransOutward"]) + BasicTools.BLL.BLCommon.UnboxDouble(dtbInvoices.Rows[0]["ValueOtherOutward"]);

                    // Only the stored value is rounded to 4 places. dblClosingBal keeps full
                    // precision and carries into the next row, so rounding error does not build up
                    // over the days.
                    dtbInvoices.Rows[0]["ValueClosing"] = System.Math.Round(dblClosingBal, 4);

                    for (i = 1; i < dtbInvoices.Rows.Count; i++)
                    {
                        // Continuing the example, the next date opens at 1350; if it has transfer
                        // outward 100 and nothing else, it closes at 1250.
                        dtbInvoices.Rows[i]["ValueOpening"] = System.Math.Round(dblClosingBal, 4);

                        dblClosingBal += BasicTools.BLL.BLCommon.UnboxDouble(dtbInvoices.Rows[i]["ValuePurchase"]);
                        dblClosingBal += BasicTools.BLL.BLCommon.UnboxDouble(dtbInvoices.Rows[i]["ValueSalesReturn"]) + BasicTools.BLL.BLCommon.UnboxDouble(dtbInvoices.Rows[i]["ValueTransInward"]) + BasicTools.BLL.BLCommon.UnboxDouble(dtbInvoices.Rows[i]["ValueOtherInward"]);
                        dblClosingBal -= BasicTools.BLL.BLCommon.UnboxDouble(dtbInvoices.Rows[i]["ValueSales"]) + BasicTools.BLL.BLCommon.UnboxDouble(dtbInvoices.Rows[i]["ValuePurchReturn"]) + BasicTools.BLL.BLCommon.UnboxDouble(dtbInvoices.Rows[i]["ValueTransOutward"]) + BasicTools.BLL.BLCommon.UnboxDouble(dtbInvoices.Rows[i]["ValueOtherOutward"]);

                        dtbInvoices.Rows[i]["ValueClosing"] = System.Math.Round(dblClosingBal, 4);
                    }
                }
                else
                {
                    // With no movement in the range, one row is still returned so the report shows
                    // the opening value, with zero for every movement and a closing equal to the
                    // opening.
                    DataRow dr = dtbInvoices.NewRow();
                    dtbInvoices.Rows.Add(dr);
                    dtbInvoices.Rows[0]["ValueOpening"] = BasicTools.BLL.BLCommon.AmountFormat(dblOpeningBal);
                    dtbInvoices.Rows[0]["ValueSales"] = BasicTools.BLL.BLCommon.AmountFormat("0");
                    dtbInvoices.Rows[0]["ValuePurchase"] = BasicTools.BLL.BLCommon.AmountFormat("0");
                    dtbInvoices.Rows[0]["ValuePurchReturn"] = BasicTools.BLL.BLCommon.AmountFormat("0");
                    dtbInvoices.Rows[0]["ValueSalesReturn"] = BasicTools.BLL.BLCommon.AmountFormat("0");
                    dtbInvoices.Rows[0]["ValueTransInward"] = BasicTools.BLL.BLCommon.AmountFormat("0");
                    dtbInvoices.Rows[0]["ValueTransOutward"] = BasicTools.BLL.BLCommon.AmountFormat("0");
                    dtbInvoices.Rows[0]["ValueOtherInward"] = BasicTools.BLL.BLCommon.AmountFormat("0");
                    dtbInvoices.Rows[0]["ValueOtherOutward"] = BasicTools.BLL.BLCommon.AmountFormat("0");
                    dtbInvoices.Rows[0]["ValueClosing"] = BasicTools.BLL.BLCommon.AmountFormat(dblOpeningBal);
                }

                return dtbInvoices;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ShowLiabilityRegister", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns purchase rows and stock-inward rows in one table, with the grouping set by
        /// ReportTypeNumber: 1 by invoice, 2 by invoice line, 3 by date, 4 by item with sales
        /// price. CostPriceRate is then filled in on the client.
        /// </summary>
        public DataTable ShowPurchaseLiability(TransTools.BOL.BOReportBasic boRptBasic)
        {
            string strQry = "";
            string strQryOrderBy = "";
            string strQryPurchase = "";
            string strQryInward = "";
            bool blnLocationKey = false;
            string strQryMasterPrice = "0";
            DataTable dtbInvoices = new DataTable();
            double dblCostPrice = 0;
            double dblMasterCostPrice = 0;
            double dblMasterMargin;
            int i;

            try
            {
                //Field based on price type
                if (boRptBasic.ReportKeyNumber > 0)
                {
                    blnLocationKey = true;
                    strQryMasterPrice = Inventory.BLL.BLConfigPriceTypes.PriceTypeMasterField((byte)boRptBasic.ReportKeyNumber);
                    strQryMasterPrice = "TransPurchaseDetails.ItemQuantity * MstrItemPrice." + strQryMasterPrice;
                }

                //Group by Invoice
                if (boRptBasic.ReportTypeNumber == 1)
                {
                    // Here SumOfTotalAmount is the header's TransactionAmount, while the sum of
                    // line totals is returned separately as SumOfTotalAmount_Item.
                    strQry = "SELECT TransPurchaseHead.TransHeadNumber, TransPurchaseHead.TransactionNumber, TransPurchaseHead.TransactionDate, TransPurchaseHead.CustomerName AS ItemName, TransPurchaseHead.TransactionAmount AS SumOfTotalAmount, SUM(TransPurchaseDetails.ItemQuantity) AS SumOfItemQuantity, SUM(TransPurchaseDetails.GrossAmount) AS SumOfGrossAmount, SUM(TransPurchaseDetails.ItemNetAmount) AS SumOfNetAmount, SUM(TransPurchaseDetails.ItemTotalAmount) AS SumOfTotalAmount_Item, SUM(TransPurchaseDetails.ItemCostAmount * TransPurchaseDetails.ItemQuantity) AS PurchaseCostAmount, SUM(TransPurchaseDetails.ItemSalesPrice * TransPurchaseDetails.ItemQuantity) AS SumOfSalesAmount, SUM(" + strQryMasterPrice + ") AS SumOfMasterPrice, 0 AS CostPriceRate ";
                    strQry += "FROM (TransPurchaseHead INNER JOIN TransPurchaseDetails ON TransPurchaseHead.TransHeadNumber = TransPurchaseDetails.TransHeadNumber) ";

                    if (blnLocationKey)
                    {
                        strQry += "LEFT OUTER JOIN MstrItemPrice ON TransPurchaseDetails.ItemNumber = MstrItemPrice.ItemNumber AND TransPurchaseDetails.UnitNumber = MstrItemPrice.UnitNumber AND TransPurchaseDetails.BatchNumber = MstrItemPrice.BatchNumber ";
                    }

                    // Here the location filter depends only on the global location and is added
                    // whether or not the price join is used.
                    if (BasicTools.BOL.BOGlobal.LocationNumber != 0)
                    {
                        strQry += "WHERE (TransPurchaseHead.LocationNumber = " + BasicTools.BOL.BOGlobal.LocationNumber + ") ";
                    }

                    strQry += "GROUP BY TransPurchaseHead.TransHeadNumber, TransPurchaseHead.TransactionNumber, TransPurchaseHead.TransactionDate, TransPurchaseHead.CustomerName, TransPurchaseHead.TransactionAmount ";
                    // The date range is checked in HAVING after grouping. This works because
                    // TransactionDate is one of the GROUP BY columns; types 2 and 4 check the date
                    // in WHERE instead.
                    strQry += "HAVING (TransPurchaseHead.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ")";
                    strQryOrderBy = "ORDER BY TransHeadNumber ";
                }

                //Group by Invoice and Item
                else if (boRptBasic.ReportTypeNumber == 2)
                {
                    strQry = "SELECT TransPurchaseHead.TransHeadNumber, TransPurchaseHead.TransactionNumber, TransPurchaseHead.TransactionDate, MstrItems.ItemName, TransPurchaseDetails.ItemUnitPrice, TransPurchaseDetails.ItemQuantity AS SumOfItemQuantity, TransPurchaseDetails.GrossAmount AS SumOfGrossAmount, TransPurchaseDetails.ItemNetAmount AS SumOfNetAmount, TransPurchaseDetails.ItemTotalAmount AS SumOfTotalAmount, (TransPurchaseDetails.ItemCostAmount * TransPurchaseDetails.ItemQuantity) AS PurchaseCostAmount, TransPurchaseDetails.ItemSalesPrice, TransPurchaseDetails.ItemSalesPrice * TransPurchaseDetails.ItemQuantity AS SumOfSalesAmount, " + strQryMasterPrice + " AS SumOfMasterPrice, 0 AS CostPriceRate ";
                    strQry += "FROM ((TransPurchaseHead INNER JOIN TransPurchaseDetails ON TransPurchaseHead.TransHeadNumber = TransPurchaseDetails.TransHeadNumber) INNER JOIN MstrItems ON TransPurchaseDetails.ItemNumber = MstrItems.ItemNumber) ";

                    if (blnLocationKey)
                    {
                        strQry += "LEFT OUTER JOIN MstrItemPrice ON TransPurchaseDetails.ItemNumber = MstrItemPrice.ItemNumber AND TransPurchaseDetails.UnitNumber = MstrItemPrice.UnitNumber AND TransPurchaseDetails.BatchNumber = MstrItemPrice.BatchNumber ";
                    }

                    strQry += "WHERE (TransPurchaseHead.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";

                    if (BasicTools.BOL.BOGlobal.LocationNumber != 0)
                    {
                        strQry += "AND (TransPurchaseHead.LocationNumber = " + BasicTools.BOL.BOGlobal.LocationNumber + ") ";
                    }

                    strQryOrderBy = "ORDER BY TransHeadNumber, ItemName ";
                }

                //Group by Date
                else if (boRptBasic.ReportTypeNumber == 3)
                {
                    strQry = "SELECT TransPurchaseHead.TransactionDate, SUM(TransPurchaseDetails.ItemQuantity) AS SumOfItemQuantity, SUM(TransPurchaseDetails.GrossAmount) AS SumOfGrossAmount, SUM(TransPurchaseDetails.ItemNetAmount) AS SumOfNetAmount, SUM(TransPurchaseDetails.ItemTotalAmount) AS SumOfTotalAmount, SUM(TransPurchaseDetails.ItemCostAmount * TransPurchaseDetails.ItemQuantity) AS PurchaseCostAmount, SUM(TransPurchaseDetails.ItemSalesPrice * TransPurchaseDetails.ItemQuantity) AS SumOfSalesAmount, SUM(" + strQryMasterPrice + ") AS SumOfMasterPrice, 0 AS CostPriceRate ";
                    strQry += "FROM TransPurchaseHead INNER JOIN TransPurchaseDetails ON TransPurchaseHead.TransHeadNumber = TransPurchaseDetails.TransHeadNumber ";

                    if (blnLocationKey)
                    {
                        strQry += "LEFT OUTER JOIN MstrItemPrice ON TransPurchaseDetails.ItemNumber = MstrItemPrice.ItemNumber AND TransPurchaseDetails.UnitNumber = MstrItemPrice.UnitNumber AND TransPurchaseDetails.BatchNumber = MstrItemPrice.BatchNumber ";
                    }

                    if (BasicTools.BOL.BOGlobal.LocationNumber != 0)
                    {
                        strQry += "WHERE (TransPurchaseHead.LocationNumber = " + BasicTools.BOL.BOGlobal.LocationNumber + ") ";
                    }

                    strQry += "GROUP BY TransPurchaseHead.TransactionDate ";
                    strQry += "HAVING (TransPurchaseHead.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                    strQryOrderBy = "ORDER BY TransactionDate ";
                }

                //Group by Items
                else if (boRptBasic.ReportTypeNumber == 4)
                {
                    strQry = "SELECT MstrItems.ItemName, SUM(TransPurchaseDetails.ItemQuantity) AS SumOfItemQuantity, SUM(TransPurchaseDetails.GrossAmount) AS SumOfGrossAmount, SUM(TransPurchaseDetails.ItemNetAmount) AS SumOfNetAmount, SUM(TransPurchaseDetails.ItemTotalAmount) AS SumOfTotalAmount, SUM(TransPurchaseDetails.ItemCostAmount * TransPurchaseDetails.ItemQuantity) AS PurchaseCostAmount, TransPurchaseDetails.ItemSalesPrice, SUM(TransPurchaseDetails.ItemSalesPrice * TransPurchaseDetails.ItemQuantity) AS SumOfSalesAmount, SUM(" + strQryMasterPrice + ") AS SumOfMasterPrice, 0 AS CostPriceRate ";
                    strQry += "FROM TransPurchaseHead INNER JOIN TransPurchaseDetails ON TransPurchaseHead.TransHeadNumber = TransPurchaseDetails.TransHeadNumber INNER JOIN MstrItems ON TransPurchaseDetails.ItemNumber = MstrItems.ItemNumber ";

                    if (blnLocationKey)
                    {
                        strQry += "LEFT OUTER JOIN MstrItemPrice ON TransPurchaseDetails.ItemNumber = MstrItemPrice.ItemNumber AND TransPurchaseDetails.UnitNumber = MstrItemPrice.UnitNumber AND TransPurchaseDetails.BatchNumber = MstrItemPrice.BatchNumber ";
                    }

                    strQry += "WHERE (TransPurchaseHead.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";

                    if (BasicTools.BOL.BOGlobal.LocationNumber != 0)
                    {
                        strQry += "AND (TransPurchaseHead.LocationNumber = " + BasicTools.BOL.BOGlobal.LocationNumber + ") ";
                    }

                    // Grouping also by ItemSalesPrice means one item sold at two sales prices
                    // appears as two rows.
                    strQry += "GROUP BY MstrItems.ItemName, TransPurchaseDetails.ItemSalesPrice ";
                    strQryOrderBy = "ORDER BY ItemName ";
                }

                strQryPurchase = strQry;
                strQryInward = strQry;

                //Change purchase details to stock inward details
                strQryInward = strQryInward.Replace("TransPurchaseHead", "TransStockInwardHead");
                strQryInward = strQryInward.Replace("TransPurchaseDetails", "TransStockInwardDetails");

                strQry = "SELECT * FROM (";
                strQry += strQryPurchase;
                strQry += "UNION ALL ";
                strQry += strQryInward;
                // ORDER BY is applied to the derived table, so strQryOrderBy has to use the
                // unqualified output column names.
                strQry += ") AS InwardLiability ";
                strQry += strQryOrderBy;

                dtbInvoices = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strQry);

                for (i = 0; i < dtbInvoices.Rows.Count; i++)
                {
                    dblMasterCostPrice = BasicTools.BLL.BLCommon.UnboxDouble(dtbInvoices.Rows[i]["SumOfMasterPrice"]);
                    dblCostPrice = BasicTools.BLL.BLCommon.UnboxDouble(dtbInvoices.Rows[i]["PurchaseCostAmount"]);

                    // Skipping rows where either value is zero avoids a division by zero and
                    // leaves the query's 0 in place. Example: master 120 and cost 100 give (120 −
                    // 100) / 100 × 100 = 20.00.
                    if (dblMasterCostPrice != 0 && dblCostPrice != 0)
                    {
                        dblMasterMargin = dblMasterCostPrice - dblCostPrice;
                        dtbInvoices.Rows[i]["CostPriceRate"] = System.Math.Round((dblMasterMargin / dblCostPrice) * 100, 2);
                    }
                }

                return dtbInvoices;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ShowPurchaseLiability", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns inward and outward value per transaction type over the report range, across all
        /// locations, followed by one added row labelled "Closing Stock".
        /// </summary>
        public DataTable ShowLiabilitySummary(TransTools.BOL.BOReportBasic boRptBasic)
        {
            string strQry = "";
            string strPriceFieldName = "";
            DataRow dr;
            double dblInwardAmount, dblOutwardAmount, dblClosingAmount;
            DataTable dtbInvoices = new DataTable();

            try
            {
                // The same type-number mapping as in ShowLiabilityRegister, but qualified with the
                // table name because ConfigTransType is joined in.
                if (boRptBasic.ReportTypeNumber == 3)
                {
                    strPriceFieldName = "TransItemStock.ItemSalesPrice";
                }

                else if (boRptBasic.ReportTypeNumber == 4)
                {
                    strPriceFieldName = "TransItemStock.ItemSalesNetRate";
                }
                else
                {
                    strPriceFieldName = "TransItemStock.ItemCostPrice";
                }


                strQry = "SELECT ConfigTransType.TransTypeName, ConfigTransType.TransTypeSortOrder, TransItemStock.TransTypeNumber, SUM(TransItemStock.StockInward * " + strPriceFieldName + ") AS InwardAmount, SUM(TransItemStock.StockOutward * " + strPriceFieldName + ") AS OutwardAmount ";
                // The left join keeps transaction types that have no ConfigTransType row; those
                // come back with a null name and sort order.
                strQry += "FROM TransItemStock LEFT OUTER JOIN ConfigTransType ON TransItemStock.TransTypeNumber = ConfigTransType.TransTypeNumber ";
                strQry += "WHERE (TransItemStock.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                strQry += "GROUP BY TransItemStock.TransTypeNumber, ConfigTransType.TransTypeName, ConfigTransType.TransTypeSortOrder ";
                strQry += "ORDER BY ConfigTransType.TransTypeSortOrder, ConfigTransType.TransTypeName ";

                dtbInvoices = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strQry);

                // Compute sums over the rows from the query only, because the closing row is added
                // after both sums are taken.
                dblInwardAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtbInvoices.Compute("SUM(InwardAmount)", "").ToString());

                dblOutwardAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtbInvoices.Compute("SUM(OutwardAmount)", "").ToString());

                // Example: inward 800 and outward 300 give a closing amount of 500.
                dblClosingAmount = dblInwardAmount - dblOutwardAmount;

                dr = dtbInvoices.NewRow();
                dr["TransTypeName"] = "Closing Stock";
                // The closing amount is stored in the OutwardAmount column; InwardAmount and the
                // other columns of this row are left empty.
                dr["OutwardAmount"] = BasicTools.BLL.BLCommon.AmountRound(dblClosingAmount);
                dtbInvoices.Rows.Add(dr);

                return dtbInvoices;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
