/*
 * Builds SQL text for inventory and sales reports, runs it through BLDataAccess, and returns the
 * result as a DataTable or a single number. Most report methods splice the report's start and stop
 * dates into the query as "dd/MMM/yyyy" text wrapped in DAReportItemStock.chrDate on both sides,
 * so the same delimiter rule applies throughout. The liability register queries an opening value
 * first and then walks the day rows to carry a running balance. The two private filter builders
 * return an "AND (...)" fragment meant to follow an existing WHERE clause. Most methods catch
 * every exception and return null, 0 or an empty string instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

using DataAccess.BLL;
using BasicTools.BOL;
using BasicTools.BLL;
using MasterTools.BOL;
using TransTools.BOL;
using Inventory.BOL;
using BOGeneralOption = Inventory.BOL.BOGeneralOption;

namespace Inventory.DAL
{
    public partial class DAReportItemStock
    {
        # region "Item Batch Expiry"

        /// <summary>
        /// Lists item batches whose expiry date falls within the report range, with the stock left
        /// in each batch computed as total inward minus total outward across all TransItemStock
        /// rows for that item and batch.
        /// </summary>
        public DataTable ShowBatchExpiry(BOReportBasic boRptBasic)
        {
            string strQry = "";
            DataTable dTable = new DataTable();

            try
            {                
                // Both joins are inner joins, so a stock row with no matching batch record, or a
                // batch whose item is missing from MstrItems, does not appear.
                strQry = "SELECT TransItemStock.ItemNumber, MstrItems.ItemName, TransItemStock.BatchNumber, MstrItemBatch.BatchCode, ";
                strQry += "MstrItemBatch.ExpiryDateInfo, MstrItemBatch.ItemExpiryDate, ";
                strQry += "SUM(TransItemStock.StockInward) - SUM(TransItemStock.StockOutward) AS CurrentStock ";
                strQry += "FROM ((TransItemStock INNER JOIN MstrItemBatch ON TransItemStock.ItemNumber = MstrItemBatch.ItemNumber AND TransItemStock.BatchNumber = MstrItemBatch.BatchNumber) INNER JOIN MstrItems ON MstrItemBatch.ItemNumber = MstrItems.ItemNumber) ";
                strQry += "GROUP BY TransItemStock.ItemNumber, MstrItems.ItemName, TransItemStock.BatchNumber, MstrItemBatch.BatchCode, MstrItemBatch.ExpiryDateInfo, MstrItemBatch.ItemExpiryDate ";

                // The date test sits in HAVING rather than WHERE, so it runs on the grouped rows;
                // this works because ItemExpiryDate is one of the GROUP BY columns.
                strQry += "HAVING (MstrItemBatch.ItemExpiryDate BETWEEN " + DAReportItemStock.chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + DAReportItemStock.chrDate + " AND " + DAReportItemStock.chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + DAReportItemStock.chrDate + ") ";

                // A ReportKeyNumber of 0 means every item; any other value is taken as an item
                // number and keeps only that item's batches.
                if (boRptBasic.ReportKeyNumber != 0)
                {
                    strQry += "AND (TransItemStock.ItemNumber = " + boRptBasic.ReportKeyNumber + ")";
                }

                strQry += "ORDER BY MstrItems.ItemName, MstrItemBatch.BatchCode";
                dTable = BLDataAccess.ExecuteDataQuery(strQry);

                return dTable;
            }
            catch (Exception e)
            {                
                // Any failure while building or running the query gives the caller null rather
                // than an empty table.
                return null;
            }
        }

        # endregion 
        
        # region "DateWise Report"
        /// <summary>
        /// Totals sales per transaction date and counter, splitting each total into cash, credit
        /// and card parts by AccountType.
        /// </summary>
        public DataTable ShowReportDateWise(BOReportBasic boRptBasic)
        {
            string strQry = "";
            DataTable dTable = new DataTable();

            try
            {
                // The two branches produce the same five output columns through different SQL: the
                // SQL engine path uses CASE in a single grouped query, and the other path computes
                // the parts with IIF in an inner query and groups the outer one.
                if (DataAccess.BLL.BLDataAccess.IsSQLEngine)
                {
                    strQry = "SELECT TransSalesHead.TransactionDate, TransSalesHead.CounterName, ";
                    // AccountType 1, 2 and 3 feed the cash, credit and card sums. For example, a
                    // 100.00 sale with AccountType 2 adds 100.00 to SumOfCreditAmount and
                    // SumOfTransAmount and 0 to the others. A sale with any other AccountType
                    // counts only in SumOfTransAmount.
                    strQry += "SUM(CASE AccountType WHEN 1 THEN TransactionAmount ELSE 0 END) AS SumOfCashAmount, ";
                    strQry += "SUM(CASE AccountType WHEN 2 THEN TransactionAmount ELSE 0 END) AS SumOfCreditAmount, ";
                    strQry += "SUM(CASE AccountType WHEN 3 THEN TransactionAmount ELSE 0 END) AS SumOfCardAmount, ";
                    strQry += "SUM(TransactionAmount) AS SumOfTransAmount ";
                }
                else
                {
                    strQry = "SELECT TransactionDate, CounterName, ";
                    strQry += "SUM(TransactionAmount) AS SumOfTransAmount, ";
                    strQry += "SUM(CashAmount) AS SumOfCashAmount, SUM(CreditAmount) AS SumOfCreditAmount, SUM(CardAmount) AS SumOfCardAmount ";
                    // This inner SELECT is left open here; the shared FROM and WHERE lines below
                    // complete it, and the closing parenthesis and alias are added in the else
                    // branch further down.
                    strQry += "FROM (SELECT TransSalesHead.TransactionDate, TransSalesHead.CounterName, TransSalesHead.TransactionAmount, ";
                    strQry += "IIF((AccountType = 1), TransactionAmount, 0) AS CashAmount, ";
                    strQry += "IIF((AccountType = 2), TransactionAmount, 0) AS CreditAmount, ";
                    strQry += "IIF((AccountType = 3), TransactionAmount, 0) AS CardAmount ";
                }
                strQry += "FROM TransSalesHead ";
                // The date filter is shared by both paths; on the non-SQL path it applies inside
                // the inner query, before grouping.
                strQry += "WHERE (TransSalesHead.TransactionDate BETWEEN " + DAReportItemStock.chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + DAReportItemStock.chrDate + " AND " + DAReportItemStock.chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + DAReportItemStock.chrDate + ") ";
                if (DataAccess.BLL.BLDataAccess.IsSQLEngine)
                {
                    strQry += "GROUP BY TransSalesHead.TransactionDate, TransSalesHead.CounterName ";
                    strQry += "ORDER BY TransSalesHead.TransactionDate, TransSalesHead.CounterName ";
                }
                else
                {
                    // Closes the inner query opened at the top of this branch and names it
                    // ItemSummary so the outer GROUP BY can refer to its columns.
                    strQry += ") AS ItemSummary ";
                    strQry += "GROUP BY TransactionDate, CounterName ";
                    strQry += "ORDER BY TransactionDate, CounterName ";
                }
                
                dTable = BLDataAccess.ExecuteDataQuery(strQry);

                return dTable;
            }
            catch (Exception)
            {
                return null;
            }
        }
        # endregion    

        #region "Liability Register"
        /// <summary>
        /// Builds a day-by-day stock value register: one row per transaction date with the value
        /// moved in and out, plus an opening and closing value carried forward from the previous
        /// day.
        /// </summary>
        public DataTable ShowLiabilityRegister(BOReportBasic boRptBasic)
        {
            DataRow dRow;
            string strQryOpening = "", strQryStockList = "";
            string strPriceField = "";
            double dblStockOpening = 0d;
            double dblStockValue = 0d;
            DataTable dTable = new DataTable();

            try
            {
                // ReportTypeNumber 3 values stock at sales price; every other type values it at
                // cost price. The chosen column multiplies both inward and outward quantities in
                // both queries.
                if (boRptBasic.ReportTypeNumber == 3)
                {
                    strPriceField = "TransItemStock.ItemSalesPrice";
                }
                else
                {
                    strPriceField = "TransItemStock.ItemCostPrice";
                }

                // Find Opening Stock Value (Before Selection Date)
                TimeSpan tsOpening = boRptBasic.ReportStartDate - BOGlobal.OpeningStock;

                // TimeSpan.Days counts whole days only. A start date before the opening stock date
                // is moved up to that date, and this changes the caller's boRptBasic object. The
                // gap is not recomputed, so in that case the opening query below is skipped and
                // the opening value stays 0.
                if (tsOpening.Days < 0)
                {
                    boRptBasic.ReportStartDate = BOGlobal.OpeningStock;
                }
                
                // Only a start date at least one whole day after the opening stock date needs a
                // prior balance; the opening value covers transactions from the opening stock date
                // up to, but not including, the start date.
                if (tsOpening.Days > 0)
                {
                    // Example: with an opening stock date of 1 April and a start date of 10 April,
                    // rows dated 1 to 9 April are summed as inward value minus outward value.
                    strQryOpening = "SELECT SUM(StockInward * " + strPriceField + ") - SUM(StockOutward * " + strPriceField + ") AS ValueOpening ";
                    strQryOpening += "FROM TransItemStock ";
                    strQryOpening += "WHERE (TransactionDate >= " + DAReportItemStock.chrDate + BOGlobal.OpeningStock.ToString("dd/MMM/yyyy") + DAReportItemStock.chrDate + ") AND (TransactionDate < " + DAReportItemStock.chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + DAReportItemStock.chrDate + ") ";
                    
                    dblStockOpening = BLDataAccess.ExecuteScalarQuery(strQryOpening);
                }

                // Find Stock List
                strQryStockList = "SELECT TransactionDate AS Description, SUM(StockInward * " + strPriceField + ") AS ValueInward, SUM(StockOutward * " + strPriceField + ") AS ValueOutward ";
                // Grouping by TransactionDate yields one row per day that has stock movement; days
                // with no movement produce no row, so the register skips them.
                strQryStockList += "FROM TransItemStock ";
                strQryStockList += "WHERE (TransactionDate BETWEEN " + DAReportItemStock.chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + DAReportItemStock.chrDate + " AND " + DAReportItemStock.chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + DAReportItemStock.chrDate + ") ";
                strQryStockList += "GROUP BY TransactionDate ";
                strQryStockList += "ORDER BY TransactionDate ";

                // Execute all queries and add resultant table
                dTable = BLDataAccess.ExecuteDataQuery(strQryStockList);
                // These two columns are not in the query result; they are added here and filled by
                // the running balance below.
                dTable.Columns.Add("ValueOpening", typeof(double));
                dTable.Columns.Add("ValueClosing", typeof(double));
                
                //  Calculate Stock Valuation
                if (dTable.Rows.Count > 0)
                {
                    // The first day's opening is the value found before the start date, or 0 when
                    // that query was skipped.
                    dTable.Rows[0]["ValueOpening"] = dblStockOpening;

                    // The running value is kept unrounded while moving from row to row; only the
                    // values stored in the table are rounded to 4 places.
                    dblStockValue = dblStockOpening + BLCommon.UnboxDouble(dTable.Rows[0]["ValueInward"]);
                    dblStockValue = dblStockValue - BLCommon.UnboxDouble(dTable.Rows[0]["ValueOutward"]);
                    dTable.Rows[0]["ValueClosing"] = Math.Round(dblStockValue, 4);

                    // Each later row opens with the previous row's closing value. Example: opening
                    // 1000, day one in 200 and out 50 closes at 1150; day two opens at 1150, and
                    // with in 0 and out 300 it closes at 850.
                    for (int k = 1; k < dTable.Rows.Count; k++)
                    {
                        dTable.Rows[k]["ValueOpening"] = Math.Round(dblStockValue, 4);
                        dblStockValue += BLCommon.UnboxDouble(dTable.Rows[k]["ValueInward"]);
                        dblStockValue -= BLCommon.UnboxDouble(dTable.Rows[k]["ValueOutward"]);

                        dTable.Rows[k]["ValueClosing"] = Math.Round(dblStockValue, 4);
                    }

                }
                else
                {
                    // With no movement in the range, a single row is added so the report still
                    // shows the opening value, zero movement, and a closing value equal to the
                    // opening.
                    dRow = dTable.NewRow();
                    dTable.Rows.Add(dRow);

                    dTable.Rows[0]["ValueOpening"] = BLCommon.AmountFormat(dblStockOpening);
                    dTable.Rows[0]["ValueInward"] = BLCommon.AmountFormat("0");
                    dTable.Rows[0]["ValueOutward"] = BLCommon.AmountFormat("0");
                    dTable.Rows[0]["ValueClosing"] = BLCommon.AmountFormat(dblStockOpening);
                }

                return dTable;
            }
            catch (Exception)
            {
                return null;
            }            
        }

        # endregion

        # region "Purchase Liability"
        /// <summary>
        /// Returns purchases in the report range either one row per bill or one row per item line,
        /// chosen by ReportTypeNumber.
        /// </summary>
        public DataTable ShowPurchaseLiability(BOReportBasic boRptBasic)
        {
            string strQry = "";
            DataTable dTable = new DataTable();

            try
            {
                // The bill-wise layout gives the head's CustomerName the alias ItemName, so both
                // layouts expose an ItemName column.
                if (boRptBasic.ReportTypeNumber == 1) // Bill Wise
                {
                    strQry = "SELECT TransPurchaseHead.TransHeadNumber, TransPurchaseHead.TransactionNumber, TransPurchaseHead.TransactionDate, ";                    
                    // The head's own TransactionAmount is returned as SumOfTotalAmount, while the
                    // sum of the item totals on its detail lines is returned separately as
                    // SumOfTotalAmount_Item.
                    strQry += "TransPurchaseHead.CustomerName AS ItemName, TransPurchaseHead.TransactionAmount AS SumOfTotalAmount, ";
                    strQry += "SUM(TransPurchaseDetails.ItemQuantity) AS SumOfItemQuantity, SUM(TransPurchaseDetails.GrossAmount) AS SumOfGrossAmount, ";
                    strQry += "SUM(TransPurchaseDetails.ItemNetAmount) AS SumOfNetAmount, SUM(TransPurchaseDetails.ItemTotalAmount) AS SumOfTotalAmount_Item, ";
                    // The sales value is each line's sales price times its quantity, summed over
                    // the bill.
                    strQry += "SUM(TransPurchaseDetails.ItemSalesPrice * TransPurchaseDetails.ItemQuantity) AS SumOfSalesAmount ";
                    strQry += "FROM (TransPurchaseHead INNER JOIN TransPurchaseDetails ON TransPurchaseHead.TransHeadNumber = TransPurchaseDetails.TransHeadNumber) ";
                    strQry += "GROUP BY TransPurchaseHead.TransHeadNumber, TransPurchaseHead.TransactionNumber, TransPurchaseHead.TransactionDate, TransPurchaseHead.CustomerName, TransPurchaseHead.TransactionAmount ";
                    // As in the batch report, the date test is in HAVING and depends on
                    // TransactionDate being a GROUP BY column.
                    strQry += "HAVING (TransPurchaseHead.TransactionDate BETWEEN " + DAReportItemStock.chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + DAReportItemStock.chrDate + " AND " + DAReportItemStock.chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + DAReportItemStock.chrDate + ")";
                    strQry += "ORDER BY TransPurchaseHead.TransHeadNumber ";
                }
                else
                {
                    // Any type other than 1 gives the item-wise layout. Its values are per detail
                    // line and are not aggregated, but they keep the Sum-prefixed aliases of the
                    // bill-wise layout.
                    strQry = "SELECT TransPurchaseHead.TransHeadNumber, TransPurchaseHead.TransactionNumber, TransPurchaseHead.TransactionDate, ";
                    strQry += "MstrItems.ItemName, TransPurchaseDetails.ItemUnitPrice, TransPurchaseDetails.ItemQuantity AS SumOfItemQuantity, ";
                    strQry += "TransPurchaseDetails.GrossAmount AS SumOfGrossAmount, TransPurchaseDetails.ItemNetAmount AS SumOfNetAmount, ";
                    strQry += "TransPurchaseDetails.ItemTotalAmount AS SumOfTotalAmount, TransPurchaseDetails.ItemSalesPrice, ";
                    strQry += "TransPurchaseDetails.ItemSalesPrice * TransPurchaseDetails.ItemQuantity AS SumOfSalesAmount ";
                    // The inner join to MstrItems drops detail lines whose item number has no
                    // master record.
                    strQry += "FROM ((TransPurchaseHead INNER JOIN TransPurchaseDetails ON TransPurchaseHead.TransHeadNumber = TransPurchaseDetails.TransHeadNumber) INNER JOIN MstrItems ON TransPurchaseDetails.ItemNumber = MstrItems.ItemNumber) ";
                    strQry += "WHERE (TransPurchaseHead.TransactionDate BETWEEN " + DAReportItemStock.chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + DAReportItemStock.chrDate + " AND " + DAReportItemStock.chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + DAReportItemStock.chrDate + ") ";
                    strQry += "ORDER BY TransPurchaseHead.TransHeadNumber, MstrItems.ItemName ";
                }
                
                dTable = BLDataAccess.ExecuteDataQuery(strQry);

                return dTable;
            }
            catch (Exception)
            {
                return null;
            }
        }
        # endregion

        # region "Item Master List"

        /// <summary>
        /// Lists items with their unit, HSN code, tax rates, category and group, optionally
        /// narrowed to one group, category, HSN code, manufacturer or supplier.
        /// </summary>
        public DataTable ShowItemMasterList(BOReportBasic boRptBasic)
        {
            string strQry = "", strQry01 = "", strQry02 = "", strQry03 = "";
            DataTable dTable = new DataTable();

            try
            {
                strQry01 = "SELECT MstrItems.ItemNumber, MstrItems.ItemName, MstrItems.ItemCode, MstrUnits.UnitName, ";
                strQry01 += "MstrHSNCode.HSNCode, MstrItems.GSTRate, MstrItems.KFCRate, MstrCategory.CategoryName, MstrItemGroups.ItemGroupName ";

                // Left outer joins keep items that lack a category, group, unit or HSN record;
                // those columns come back null for such items.
                strQry02 = "FROM ((((MstrItems LEFT OUTER JOIN MstrCategory ON MstrItems.CategoryNumber = MstrCategory.CategoryNumber) ";
                strQry02 += "LEFT OUTER JOIN MstrItemGroups ON MstrItems.ItemGroupNumber = MstrItemGroups.ItemGroupNumber) ";
                strQry02 += "LEFT OUTER JOIN MstrUnits ON MstrItems.UnitNumberBasic = MstrUnits.UnitNumber) ";
                strQry02 += "LEFT OUTER JOIN MstrHSNCode ON MstrItems.HSNNumber = MstrHSNCode.HSNNumber) ";

                // The filter applies only when ReportKeyNumber is nonzero, and only for types 1,
                // 2, 4, 8 and 10. Any other type lists all items.
                if (boRptBasic.ReportKeyNumber != 0)
                {
                    if (boRptBasic.ReportTypeNumber == 1)
                    {
                        strQry03 = "WHERE (MstrItems.ItemGroupNumber = " + boRptBasic.ReportKeyNumber + ")";
                    }
                    else if (boRptBasic.ReportTypeNumber == 2)
                    {
                        strQry03 = "WHERE (MstrItems.CategoryNumber = " + boRptBasic.ReportKeyNumber + ")";
                    }
                    else if (boRptBasic.ReportTypeNumber == 4)
                    {
                        strQry03 = "WHERE (MstrItems.HSNNumber = " + boRptBasic.ReportKeyNumber + ")";
                    }
                    else if (boRptBasic.ReportTypeNumber == 8)
                    {
                        // MstrItemDetails is joined only for types 8 and 10, because only their
                        // WHERE clauses use its columns. Items with no details row then drop out,
                        // since their filter column is null.
                        strQry02 += "LEFT OUTER JOIN MstrItemDetails ON MstrItems.ItemNumber = MstrItemDetails.ItemNumber ";
                        strQry03 = "WHERE (MstrItemDetails.ManufactureNumber = " + boRptBasic.ReportKeyNumber + ")";
                    }
                    else if (boRptBasic.ReportTypeNumber == 10)
                    {
                        strQry02 += "LEFT OUTER JOIN MstrItemDetails ON MstrItems.ItemNumber = MstrItemDetails.ItemNumber ";
                        strQry03 = "WHERE (MstrItemDetails.LedgerNumberSupplier = " + boRptBasic.ReportKeyNumber + ")";
                    }
                }

                // The three parts are joined in select, from, filter order. strQry03 stays empty
                // when no filter applies.
                strQry = strQry01 + strQry02 + strQry03;
                strQry += "ORDER BY MstrItems.ItemName";
                dTable = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strQry);
                // The data layer's error object is copied onto this instance after the query so
                // callers can inspect it.
                this.objErr = DataAccess.BLL.BLDataAccess.objErr;

                return dTable;
            }
            catch (Exception)
            {
                return null;
            }
        }        
        # endregion        

        #region "Item Stock Opening"

        /// <summary>
        /// Produces item quantities and values from the opening stock date to the end of the given
        /// fiscal year, with columns renamed and a serial number added.
        /// </summary>
        public DataTable ItemYearBalance(byte bytYearNumber)
        {
            BOReportBasic objBO = new BOReportBasic();
            DataTable dTableValuation;
            GeneralTools.BOL.BOMstrFiscalYear objBOFiscalYear = new GeneralTools.BOL.BOMstrFiscalYear();

            try
            {
                // A YearNumber of 0 in the returned record is treated as "year not found". In that
                // case an error is set and null is returned without running the valuation.
                objBOFiscalYear = (new GeneralTools.BLL.BLMstrFiscalYear().FindDetails(bytYearNumber));

                if (objBOFiscalYear.YearNumber == 0)
                {
                    this.objErr.SetError(1, "Stock Opening", "Financial year (" + bytYearNumber + ") NOT found");
                    return null;
                }

                // The range always begins at the global opening stock date, whatever the year's
                // own start date is.
                objBO.ReportStartDate = BOGlobal.OpeningStock;
                objBO.ReportStopDate = objBOFiscalYear.YearStopDate;
                
                dTableValuation = this.StockValuationLastYear(objBO);

                // The serial number column is placed first and filled with 1, 2, 3 and so on in
                // the order Select() returns the rows.
                dTableValuation.Columns.Add("SlNumber", typeof(int)).SetOrdinal(0);

                int intSlNo = 1;
                dTableValuation.Select().ToList().ForEach(dRow => dRow["SlNumber"] = intSlNo++);
       
                // The renames require these five columns in the valuation result. If one is
                // absent, the indexer returns null and the resulting exception makes this method
                // return null.
                dTableValuation.Columns["MasterKeyNumber"].ColumnName = "ItemNumber";
                dTableValuation.Columns["MasterKeyName"].ColumnName = "ItemName";
                dTableValuation.Columns["ItemStock"].ColumnName = "ItemQuantity";
                dTableValuation.Columns["StockValue"].ColumnName = "ItemTotalAmount";
                dTableValuation.Columns["UnitValue"].ColumnName = "ItemUnitPrice";

                return dTableValuation;

            }
            catch (Exception)
            {
                return null;
            }            
        }

        # endregion

        # region "Get Item Price"

        /// <summary>
        /// Reads the stored unit price for one item. On an exception it returns the value held so
        /// far, which is 0 unless the query had already returned.
        /// </summary>
        public double GetItemUnitPrice_01(long lngItemNumber)
        {
            string strQry = "";
            double dblUnitPrice = 0;

            try
            {
                strQry += "SELECT ItemUnitPrice ";
                strQry += "FROM MstrItems ";
                strQry += "WHERE (ItemNumber = " + lngItemNumber + ")";

                // The data layer's error object is copied after the query, as in the item master
                // list.
                dblUnitPrice = BLDataAccess.ExecuteScalarQuery(strQry);
                this.objErr = DataAccess.BLL.BLDataAccess.objErr;

                return dblUnitPrice;
            }
            catch (Exception ex)
            {
                return dblUnitPrice;
            }
        }

        # endregion   

        # region  "Price Slab"
        /// <summary>
        /// ReportTypeNumber is used here as a ledger number and ReportKeyNumber as an item number;
        /// a zero value in either adds no filter.
        /// </summary>
        public DataTable ShowReport_Template(BOReportBasic boRptBasic)
        {
            string strQry = "";
            DataTable dTable = new DataTable();

            try
            {
                strQry = "";
                strQry = "";
                                
                strQry += "WHERE (TransSalesHead.TransactionDate BETWEEN " + DAReportItemStock.chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + DAReportItemStock.chrDate + " AND " + DAReportItemStock.chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + DAReportItemStock.chrDate + ") ";

                if (boRptBasic.ReportTypeNumber != 0)
                {
                    strQry += "AND (TransSalesHead.LedgerNumber = " + boRptBasic.ReportTypeNumber + ") ";
                }

                if (boRptBasic.ReportKeyNumber != 0)
                {
                    strQry += "AND (TransSalesDetails.ItemNumber = " + boRptBasic.ReportKeyNumber + ") ";
                }
                
                strQry += "ORDER BY TransSalesHead.TransactionDate, TransSalesHead.TransHeadNumber ";

                dTable = BLDataAccess.ExecuteDataQuery(strQry);

                return dTable;
            }
            catch (Exception)
            {
                return null;
            }
        }
        # endregion

        #region "A. Report Filter"

        /// <summary>
        /// Assign Transaction Object based on Transaction Type
        /// </summary>
        private void AssignReportTables(int intRptType,
            ref string strTransHeadTable,
            ref string strTransDetailsTable,
            ref string strTransServiceTable)
        {
            // A report type of 0 is handled as 102. Types 107, 108 and 112 get their table names
            // from DATransStockHead, and all other types from DATransInventoryHead.
            try
            {
                if (intRptType == 0)
                {
                    intRptType = 102;
                }

                BOTransStockHead boTrans;

                if (intRptType == 107 || intRptType == 108 || intRptType == 112)
                {
                    boTrans = (new DATransStockHead()).AssignTransTypeObject(intRptType);
                }
                else
                {
                    boTrans = (new DATransInventoryHead()).AssignTransTypeObject(intRptType);
                }

                strTransHeadTable = boTrans.TransactionTableName;
                strTransDetailsTable = boTrans.TransDetailsTableName;
                strTransServiceTable = boTrans.TransServiceTableName;

                // Any table name that comes back empty is replaced by the matching sales table, so
                // callers receive three non-empty names unless an exception occurs.
                if (String.IsNullOrEmpty(strTransHeadTable))
                {
                    strTransHeadTable = "TransSalesHead";
                }

                if (String.IsNullOrEmpty(strTransDetailsTable))
                {
                    strTransDetailsTable = "TransSalesDetails";
                }

                if (String.IsNullOrEmpty(strTransServiceTable))
                {
                    strTransServiceTable = "TransSalesService";
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside a quoted SQL literal. For example,
        /// O'Neil becomes O''Neil. A null input is returned as null.
        /// </summary>
        private static string EscapeSqlText(string strValue)
        {
            return strValue == null ? strValue : strValue.Replace("'", "''");
        }
        
        /// <summary>
        /// Create Query Filter for Transaction Head Table
        /// </summary>
        private string ReportFilterQueryInvoice(BOReportFilter boRptFilter, string strHeadTable)
        {
            // Builds filter clauses on the transaction head table from each filter field that is
            // set, that is nonzero or not "". The clauses are joined by AND, or by OR when
            // ConditionType is 2.
            string strQryFilter = "";
            string strCondition = "AND";

            try
            {
                if (boRptFilter.ConditionType == 2)
                {
                    strCondition = "OR";
                }

                // Each clause is a parenthesised test followed directly by the joiner with no
                // space after it. For example, series 3 and ledger 15 under AND give
                // "(H.SeriesNumber = 3) AND(H.LedgerNumber = 15) AND".
                if (boRptFilter.TRN_SeriesNumber != 0)
                {
                    strQryFilter += "(" + strHeadTable + ".SeriesNumber = " + boRptFilter.TRN_SeriesNumber + ") " + strCondition;
                }

                if (boRptFilter.TRN_LedgerNumberCustomer != 0)
                {
                    strQryFilter += "(" + strHeadTable + ".LedgerNumber = " + boRptFilter.TRN_LedgerNumberCustomer + ") " + strCondition;
                }

                // The customer name is a prefix match, so "Ra" matches any name starting with Ra.
                // Phone and GST numbers get no added wildcard and match only what was typed,
                // together with any wildcard the value itself contains.
                if (boRptFilter.TRN_CustomerName != "")
                {
                    strQryFilter += "(" + strHeadTable + ".CustomerName LIKE '" + EscapeSqlText(boRptFilter.TRN_CustomerName) + "%') " + strCondition;
                }

                if (boRptFilter.TRN_PhoneNumber != "")
                {
                    strQryFilter += "(" + strHeadTable + ".CustomerPhone LIKE '" + EscapeSqlText(boRptFilter.TRN_PhoneNumber) + "') " + strCondition;
                }
                
                if (boRptFilter.TRN_GSTNumber != "")
                {
                    strQryFilter += "(" + strHeadTable + ".GSTNumber LIKE '" + EscapeSqlText(boRptFilter.TRN_GSTNumber) + "') " + strCondition;
                }

                if (boRptFilter.TRN_LedgerNumberSalesman != 0)
                {
                    strQryFilter += "(" + strHeadTable + ".LedgerNumberSalesman = " + boRptFilter.TRN_LedgerNumberSalesman + ") " + strCondition;
                }

                if (boRptFilter.TRN_LedgerNumberAgent != 0)
                {
                    strQryFilter += "(" + strHeadTable + ".LedgerNumberAgent = " + boRptFilter.TRN_LedgerNumberAgent + ") " + strCondition;
                }

                if (boRptFilter.TRN_CostCentreNumber != 0)
                {
                    strQryFilter += "(" + strHeadTable + ".CostCentreNumber = " + boRptFilter.TRN_CostCentreNumber + ") " + strCondition;
                }

                if (boRptFilter.TRN_MemberNumber != 0)
                {
                    strQryFilter += "(" + strHeadTable + ".MemberNumber = " + boRptFilter.TRN_MemberNumber + ") " + strCondition;
                }

                if (boRptFilter.TRN_UserNumber != 0)
                {
                    strQryFilter += "(" + strHeadTable + ".UserNumber = " + boRptFilter.TRN_UserNumber + ") " + strCondition;
                }

                if (boRptFilter.TRN_CounterName != "")
                {
                    strQryFilter += "(" + strHeadTable + ".CounterName = '" + EscapeSqlText(boRptFilter.TRN_CounterName) + "') " + strCondition;
                }

                // The transaction number and amount ranges apply only when their start value is
                // nonzero; the stop value is used as given.
                if (boRptFilter.TRN_TransNumberStart != 0)
                {
                    strQryFilter += "(" + strHeadTable + ".TransactionNumber BETWEEN " + boRptFilter.TRN_TransNumberStart + " AND " + boRptFilter.TRN_TransNumberStop + ") " + strCondition;
                }

                if (boRptFilter.TRN_TransAmountStart != 0)
                {
                    strQryFilter += "(" + strHeadTable + ".TransactionAmount BETWEEN " + boRptFilter.TRN_TransAmountStart + " AND " + boRptFilter.TRN_TransAmountStop + ") " + strCondition;
                }

                if (boRptFilter.TRN_AccountType != 0)
                {
                    strQryFilter += "(" + strHeadTable + ".AccountType = " + boRptFilter.TRN_AccountType + ") " + strCondition;
                }

                if (boRptFilter.TRN_PriceTypeNumber != 0) // Sales Price Type
                {
                    strQryFilter += "(" + strHeadTable + ".PriceTypeNumber = " + boRptFilter.TRN_PriceTypeNumber + ") " + strCondition;
                }

                if (!String.IsNullOrEmpty(strQryFilter))
                {
                    if (boRptFilter.ConditionType != 2)
                    {
                        // Each clause ends with the joiner. Any type but 2 trims three characters to drop
                        // a trailing "AND"; type 2 trims two, which fits "OR". Example:
                        // "(A = 1) OR(B = 2) OR" becomes "(A = 1) OR(B = 2) ".
                        strQryFilter = strQryFilter.Substring(0, strQryFilter.Length - 3);
                    }
                    else
                    {
                        strQryFilter = strQryFilter.Substring(0, strQryFilter.Length - 2);
                    }

                    // The trimmed clauses are grouped and prefixed with AND, so the fragment must
                    // follow an existing WHERE. The series and ledger example above ends as "AND
                    // ((H.SeriesNumber = 3) AND(H.LedgerNumber = 15) )".
                    strQryFilter = "AND (" + strQryFilter + ")";
                }

                return strQryFilter;
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Create Query Filter for Transaction Details Table
        /// </summary>
        private string ReportFilterQueryItem(BOReportFilter boRptFilter, string strDetailsTable)
        {
            // Builds the item-level filter in the same way as the head filter. Only the item
            // number and sales tax rate tests use the passed details table name; the rest name
            // MstrItems and MstrItemDetails directly, so the query using this fragment must join
            // both.
            string strQryFilter = "";
            string strCondition = "AND";

            try
            {
                if (boRptFilter.ConditionType == 2)
                {
                    strCondition = "OR";
                }

                if (boRptFilter.MST_ItemNumber != 0)
                {
                    strQryFilter += "(" + strDetailsTable + ".ItemNumber = " + boRptFilter.MST_ItemNumber + ") " + strCondition;
                }

                // The GST rate arrives as text and is converted with BLCommon.UnboxDouble before
                // being compared with the detail line's SalesTaxRate.
                if (!String.IsNullOrEmpty(boRptFilter.MST_GSTRate))
                {
                    strQryFilter += "(" + strDetailsTable + ".SalesTaxRate = " + BLCommon.UnboxDouble(boRptFilter.MST_GSTRate) + ") " + strCondition;
                }
                
                if (boRptFilter.ITM_CategoryNumber != 0)
                {
                    strQryFilter += "(MstrItems.CategoryNumber = " + boRptFilter.ITM_CategoryNumber + ") " + strCondition;
                }

                if (boRptFilter.ITM_GroupNumber != 0)
                {
                    strQryFilter += "(MstrItems.ItemGroupNumber = " + boRptFilter.ITM_GroupNumber + ") " + strCondition;
                }

                if (boRptFilter.ITM_PriceGroupNumber != 0)
                {
                    strQryFilter += "(MstrItems.PriceGroupNumber = " + boRptFilter.ITM_PriceGroupNumber + ") " + strCondition;
                }
                
                if (boRptFilter.ITM_HSNNumber != 0)
                {
                    strQryFilter += "(MstrItems.HSNNumber = " + boRptFilter.ITM_HSNNumber + ") " + strCondition;
                }

                if (!String.IsNullOrEmpty(boRptFilter.ITM_GSTRate))
                {
                    strQryFilter += "(MstrItems.GSTRate = " + BLCommon.UnboxDouble(boRptFilter.ITM_GSTRate) + ") " + strCondition;
                }

                // The manufacturer, supplier and series tests read MstrItemDetails columns.
                if (boRptFilter.ITM_ManufactureNumber != 0)
                {
                    strQryFilter += "(MstrItemDetails.ManufactureNumber = " + boRptFilter.ITM_ManufactureNumber + ") " + strCondition;
                }
                
                if (boRptFilter.ITM_SupplierNumber != 0)
                {
                    strQryFilter += "(MstrItemDetails.LedgerNumberSupplier = " + boRptFilter.ITM_SupplierNumber + ") " + strCondition;
                }
                
                if (boRptFilter.ITM_SeriesNumber != 0)
                {
                    strQryFilter += "(MstrItemDetails.SeriesNumber = " + boRptFilter.ITM_SeriesNumber + ") " + strCondition;
                }
                
                if (!String.IsNullOrEmpty(strQryFilter))
                {
                    if (boRptFilter.ConditionType != 2)
                    {
                        // Same trim as the head filter: three characters for "AND" unless type 2,
                        // two for "OR" under type 2.
                        strQryFilter = strQryFilter.Substring(0, strQryFilter.Length - 3);
                    }
                    else
                    {
                        strQryFilter = strQryFilter.Substring(0, strQryFilter.Length - 2);
                    }

                    // As with the head filter, the trimmed clauses are grouped and prefixed with
                    // AND.
                    strQryFilter = "AND (" + strQryFilter + ")";
                }

                return strQryFilter;
            }
            catch (Exception)
            {
                return "";
            }
        }

        #endregion 
    
        #region "B. Helper Functions"
         

        /// <summary>
        /// Calculate opening stock valuation
        /// </summary>
        public double CalculateOpeningStockValue()
        {
            // Values the stock entered on the opening stock date under transaction types 107 and
            // 118 as unit price times inward quantity, summed. Returns 0 if anything fails.
            string strQry = "";
            double dblStockOpening = 0;
            
            try
            {
                // When volume-based pricing is on, each row is also multiplied by the item's
                // VolumeQuantity, with a null or zero volume counted as 1. For example, price 10,
                // inward 5 and volume 12 give 600, while a null volume gives 50.
                if (BOGeneralOption.VolumeBasedPrice == true)
                {
                    // The two branches express the same null-or-zero test in each engine's syntax:
                    // ISNULL with CASE, or IsNull with IIF.
                    if (DataAccess.BLL.BLDataAccess.IsSQLEngine)
                    {
                        strQry = "SELECT SUM(TransItemStock.ItemUnitPrice * TransItemStock.StockInward * CASE WHEN ISNULL(MstrItems.VolumeQuantity, 0) = 0 THEN 1 ELSE MstrItems.VolumeQuantity END) AS StockOpening ";
                    }
                    else
                    {
                        strQry = "SELECT SUM(TransItemStock.ItemUnitPrice * TransItemStock.StockInward * IIF(IsNull(MstrItems.VolumeQuantity) OR MstrItems.VolumeQuantity = 0, 1, MstrItems.VolumeQuantity)) AS StockOpening ";
                    }
                    strQry += "FROM TransItemStock INNER JOIN MstrItems ON TransItemStock.ItemNumber = MstrItems.ItemNumber ";
                    // The type test is parenthesised as a whole so that the OR does not escape the
                    // AND on the date.
                    strQry += "WHERE ((TransItemStock.TransTypeNumber = " + 107 + " OR TransItemStock.TransTypeNumber = " + 118 + ")";
                    strQry += "AND (TransItemStock.TransactionDate = " + DAReportItemStock.chrDate + BOGlobal.OpeningStock.ToString("dd/MMM/yyyy") + DAReportItemStock.chrDate + "))";
                }
                else
                {
                    // Without volume pricing, no join to MstrItems is needed and the value is
                    // simply unit price times inward quantity.
                    strQry = "SELECT SUM(ItemUnitPrice * StockInward) AS StockOpening ";
                    strQry += "FROM TransItemStock ";
                    strQry += "WHERE ((TransTypeNumber = " + 107 + ") OR (TransTypeNumber = " + 118 + ")) ";
                    strQry += "AND (TransactionDate = " + DAReportItemStock.chrDate + BOGlobal.OpeningStock.ToString("dd/MMM/yyyy") + DAReportItemStock.chrDate + ")";
                }
                                 
                dblStockOpening = BLDataAccess.ExecuteScalarQuery(strQry);
                
                return dblStockOpening;
            }
            catch (Exception)
            {
                return 0;
            }
        }
        
        /// <summary>
        /// Calculate closing stock valuation
        /// </summary>
        public double CalculateClosingStockValue(BOReportBasic boRptBasic)
        {
            // Gets the closing value by running the stock valuation report and adding up its
            // StockValue column.
            double dblStockValue = 0;
            DataTable dTable = new DataTable();

            try
            {
                dTable = this.ShowStockValuation(boRptBasic);

                // DataTable.Compute evaluates the sum over all rows, since the filter argument is
                // empty. A failure, including a null table from the valuation call, ends in the
                // catch and returns 0.
                dblStockValue = BLCommon.UnboxDouble(dTable.Compute("SUM(StockValue)", ""));

                return dblStockValue;
            }
            catch (Exception)
            {
                return 0;
            }
        }
        # endregion
    }
}
