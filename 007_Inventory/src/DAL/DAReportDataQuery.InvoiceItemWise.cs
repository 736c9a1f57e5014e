/*
 * Builds SQL text for sales and purchase style reports over transaction head and detail tables,
 * runs it through BLDataAccess.ExecuteDataQuery and returns the rows as a DataTable. If anything
 * throws, the method records the error through objErr and returns null. Each method first has
 * AssignReportTables turn a report type number into head, detail and service table names through
 * ref strings. It then concatenates the column list, joins and conditions. These depend on the
 * report type, BOGlobal.LocationNumber, BOGeneralOption flags and an optional report filter. Date
 * ranges are written as dd/MMM/yyyy literals wrapped in chrDate on both sides, and only the
 * purchase register changes rows after the query.
 */
namespace Inventory.DAL
{
    using System;
    using BasicTools.BOL;
    using Inventory.BLL;
    using System.Data;
    using DataAccess.BLL;
    using Inventory.BOL;
    using GeneralTools.BOL;
    using TransTools.BOL;
    using BasicTools.BLL;
    using BOGeneralOption = Inventory.BOL.BOGeneralOption;

    public partial class DAReportDataQuery
    {
        /// <summary>
        /// Lists every purchase detail line in the date range with its ledger and item names, then
        /// fills CostPriceRate row by row. A ReportKeyNumber above zero is read as a price type,
        /// and the master sales price then comes from MstrItemPrice. Otherwise the margin is worked
        /// out from the line's own ItemSalesPrice. GroupTypeNumber narrows the list to one ledger
        /// and GroupKeyNumber to one item.
        /// </summary>
        public DataTable ShowPurchaseRegister(BOReportGeneral boRptBasic)
        {
            string strSQL = "";
            string strFilter = "";
            string strTransHeadTable = "";
            string strTransDetailsTable = "";
            string strTransServiceTable = "";
            DataTable dtReport = new DataTable();
            int reportTypeNumber = 0;
            bool blnPriceType = false;
            // Starts as the literal 0 so that, without a price type, the select still yields (0)
            // AS MasterSalesPrice and (0 * quantity) AS MasterSalesPriceTotal.
            string strSalesPriceField = "0";
            double masterSalesPrice = 0.0;
            double dblPriceMargin = 0.0;
            double costPrice = 0.0;
            try
            {
                reportTypeNumber = boRptBasic.ReportTypeNumber;
                // Report type 0 falls back to Purchase, so the table names handed back by
                // AssignReportTables are never taken from type 0.
                if (reportTypeNumber == 0)
                {
                    reportTypeNumber = (int)eTransTypes.Purchase;
                }
                this.AssignReportTables(reportTypeNumber, ref strTransHeadTable, ref strTransDetailsTable, ref strTransServiceTable);
                if (boRptBasic.ReportKeyNumber > 0L)
                {
                    blnPriceType = true;
                    // PriceTypeMasterField gives a bare column name. It is qualified with
                    // MstrItemPrice so that it matches the join that is added further down only in
                    // this same case.
                    strSalesPriceField = BLConfigPriceTypes.PriceTypeMasterField((byte) boRptBasic.ReportKeyNumber);
                    strSalesPriceField = "MstrItemPrice." + strSalesPriceField;
                }
                strSQL = "SELECT " + strTransHeadTable + ".TransHeadNumber, " + strTransHeadTable + ".TransactionNumber, " + strTransDetailsTable +
                      ".TransSerialNumber, " + strTransHeadTable + ".TransactionDate, " + strTransHeadTable +
                      ".LedgerNumber, MstrLedger.LedgerName, " + strTransHeadTable + ".CustomerName, " + strTransHeadTable + ".CustomerAddress, " +
                      strTransDetailsTable + ".ItemNumber, MstrItems.ItemName, " + strTransDetailsTable + ".ItemQuantity, " + strTransDetailsTable +
                      ".MaxRetailPrice, " + strTransDetailsTable + ".ItemUnitPrice, " + strTransDetailsTable + ".GrossAmount, " + strTransDetailsTable +
                      ".DiscQuantity, " + strTransDetailsTable + ".ItemDiscAmount, " + strTransDetailsTable + ".SalesTaxAmount, " + strTransDetailsTable +
                      ".ItemKFCAmount, " + strTransDetailsTable + ".ItemTotalAmount, ";
                // CostPriceRate is selected as a constant 0 only so the DataTable has that column
                // for the loop below to overwrite. TransSalesPriceTotal and SalesPriceTotal are
                // the same product of sales price and quantity.
                strSQL = strSQL + strTransHeadTable + ".DocumentNumber, " + strTransHeadTable + ".DocumentDate, " + strTransHeadTable + ".DocumentAmount, " + strTransDetailsTable +
                      ".ItemCostAmount, " + strTransDetailsTable + ".ItemSalesPrice, 0 AS CostPriceRate, (" + strSalesPriceField +
                      ") AS MasterSalesPrice, (" + strSalesPriceField + " * " + strTransDetailsTable + ".ItemQuantity) AS MasterSalesPriceTotal, (" +
                      strTransDetailsTable + ".ItemSalesPrice * " + strTransDetailsTable +
                      ".ItemQuantity) AS TransSalesPriceTotal, (" + strTransDetailsTable + ".ItemSalesPrice * " + strTransDetailsTable +
                      ".ItemQuantity) AS SalesPriceTotal ";
                // Detail lines are inner joined, so a head without lines is left out. Ledger and
                // item are outer joined, so a line whose ledger or item is missing from the
                // masters stays in the result with a null name.
                strSQL = strSQL + "FROM (((" + strTransHeadTable + " INNER JOIN " + strTransDetailsTable + " ON " + strTransHeadTable + ".TransHeadNumber = " + strTransDetailsTable +
                      ".TransHeadNumber) LEFT OUTER JOIN MstrLedger ON " + strTransHeadTable + ".LedgerNumber = MstrLedger.LedgerNumber) LEFT OUTER JOIN MstrItems ON " +
                      strTransDetailsTable + ".ItemNumber = MstrItems.ItemNumber) ";
                if (blnPriceType)
                {
                    // Matches on item, unit and batch together. A line with no price row for that
                    // combination gets a null MasterSalesPrice.
                    strSQL = strSQL + "LEFT OUTER JOIN MstrItemPrice ON " + strTransDetailsTable + ".ItemNumber = MstrItemPrice.ItemNumber AND " +
                          strTransDetailsTable + ".UnitNumber = MstrItemPrice.UnitNumber AND " + strTransDetailsTable +
                          ".BatchNumber = MstrItemPrice.BatchNumber ";
                }
                if ((boRptBasic.boReportFilter != null) && boRptBasic.boReportFilter.FilterEnabled)
                {
                    // This join is added only when the filter is on, and it must sit before the
                    // WHERE text because the filter conditions are appended after it.
                    strSQL = strSQL + "LEFT OUTER JOIN MstrItemDetails ON MstrItems.ItemNumber = MstrItemDetails.ItemNumber ";
                }
                // BETWEEN includes both end dates. The MMM month name and the / separator in the
                // format follow the current culture.
                strSQL = strSQL + "WHERE (" + strTransHeadTable + ".TransactionDate BETWEEN " + chrDate.ToString() +
                      boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate.ToString() + " AND " + chrDate +
                      boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate.ToString() + ") ";
                // A location number of 0 leaves out the location condition, so every location is
                // reported.
                if (BOGlobal.LocationNumber != 0)
                {
                    strSQL = strSQL + "AND (" + strTransHeadTable + ".LocationNumber = " + BOGlobal.LocationNumber + ") ";
                }
                if (boRptBasic.GroupTypeNumber != 0)
                {
                    // In this report GroupTypeNumber is the ledger key. The other reports read the
                    // ledger from GroupKeyNumber or ReportKeyNumber instead.
                    strSQL = strSQL + "AND (" + strTransHeadTable + ".LedgerNumber = " + boRptBasic.GroupTypeNumber + ") ";
                }
                if (boRptBasic.GroupKeyNumber != 0L)
                {
                    strSQL = strSQL + "AND (" + strTransDetailsTable + ".ItemNumber = " + boRptBasic.GroupKeyNumber + ") ";
                }
                if ((boRptBasic.boReportFilter != null) && boRptBasic.boReportFilter.FilterEnabled)
                {
                    // The invoice conditions are built against the head table and the item
                    // conditions against the detail table. Both are appended straight after the
                    // other conditions.
                    strFilter = this.ReportFilterQueryInvoice(boRptBasic.boReportFilter, strTransHeadTable);
                    strFilter = strFilter + this.ReportFilterQueryItem(boRptBasic.boReportFilter, strTransDetailsTable);
                    strSQL = strSQL + strFilter;
                }
                // Sorting by head and then serial number keeps each transaction's lines together
                // and in their serial order.
                strSQL = strSQL + "ORDER BY " + strTransHeadTable + ".TransHeadNumber, " + strTransDetailsTable + ".TransSerialNumber ";
                dtReport = BLDataAccess.ExecuteDataQuery(strSQL);
                // From here on the variable holds a DataTable column name rather than SQL: the
                // line's own sales price, or the master price when a price type was chosen.
                strSalesPriceField = "ItemSalesPrice";
                if (blnPriceType)
                {
                    strSalesPriceField = "MasterSalesPrice";
                }
                for (int i = 0; i < dtReport.Rows.Count; i++)
                {
                    masterSalesPrice = BLCommon.UnboxDouble(dtReport.Rows[i][strSalesPriceField]);
                    costPrice = BLCommon.UnboxDouble(dtReport.Rows[i]["ItemCostAmount"]);
                    // Rows with a zero price or a zero cost keep the 0 selected in SQL, and the
                    // division never runs with a zero cost.
                    if ((masterSalesPrice != 0.0) && (costPrice != 0.0))
                    {
                        dblPriceMargin = masterSalesPrice - costPrice;
                        // The margin is a percentage of cost, rounded to two places. For example,
                        // price 110 and cost 90 give (20 / 90) × 100 = 22.22.
                        dtReport.Rows[i]["CostPriceRate"] = Math.Round((dblPriceMargin / costPrice) * 100.0, 2);
                    }
                }
                return dtReport;
            }
            catch (Exception exception)
            {
                // The error code is always -1 with the method name as the source. Callers see only
                // the null return and must check it.
                this.objErr.SetError(-1, "ShowPurchaseRegister", exception.Message);
                return null;
            }
        }

        /// <summary>
        /// Lists one row per transaction head in the date range, sorted by date, series code and
        /// number. ReportKeyNumber, when non-zero, narrows the list to one account type and
        /// GroupKeyNumber to one ledger. Only the invoice-level filter is applied, because no
        /// detail table is joined.
        /// </summary>
        public DataTable ShowReportInvoiceWise(BOReportGeneral boRptBasic)
        {
            string strSQL = "";
            string strFilter = "";
            string strTransHeadTable = "";
            string strTransDetailsTable = "";
            string strTransServiceTable = "";
            DataTable dtReport = new DataTable();
            // Holds whether the filter is present and switched on. Later lines read boReportFilter
            // only when this is true, which keeps them from touching a null filter.
            bool blnFilterEnabled = false;
            try
            {
                if (boRptBasic.boReportFilter != null)
                {
                    blnFilterEnabled = boRptBasic.boReportFilter.FilterEnabled;
                }
                // Unlike the purchase register, a report type of 0 is passed on unchanged.
                this.AssignReportTables(boRptBasic.ReportTypeNumber, ref strTransHeadTable, ref strTransDetailsTable, ref strTransServiceTable);
                strSQL = "SELECT " + strTransHeadTable + ".TransHeadNumber, " + strTransHeadTable + ".TransactionNumber, " + strTransHeadTable +
                      ".TransactionDate, MstrSeries.SeriesCode, ";
                // Report types PhysicalStock, StockAdjust, DamageStock and StockConvertion leave out the entry time, account type,
                // customer contact and expense columns, so their queries select only series, name,
                // remarks and amount. Adding a column here means adding it for every other report
                // type too.
                if (((boRptBasic.ReportTypeNumber != (int)eTransTypes.PhysicalStock) && (boRptBasic.ReportTypeNumber != (int)eTransTypes.StockAdjust)) &&
                    ((boRptBasic.ReportTypeNumber != (int)eTransTypes.DamageStock) && (boRptBasic.ReportTypeNumber != (int)eTransTypes.StockConvertion)))
                {
                    if (DataAccess.BLL.BLDataAccess.IsSQLEngine)
                    {
                        // Style 108 of CONVERT keeps only the hh:mi:ss time of the entry. The CASE
                        // has no ELSE, so any AccountType other than 1 to 4 comes back as NULL.
                        strSQL = strSQL + "CONVERT(VARCHAR, " + strTransHeadTable + ".EnrtyDateTime, 108) AS EnrtyDateTime, CASE " + strTransHeadTable +
                              ".AccountType WHEN 1 THEN 'Cash' WHEN 2 THEN 'Credit' WHEN 3 THEN 'Card' WHEN 4 THEN 'Counter' END ";
                    }
                    else
                    {
                        // Outside the SQL engine this IIF chain gives the same labels as the SQL
                        // engine's CASE, with NULL for any other AccountType. Both branches must
                        // end without the AS, because the shared AS AccountType is appended right
                        // after.
                        strSQL = strSQL + strTransHeadTable + ".EnrtyDateTime, IIF(" + strTransHeadTable +
                              ".AccountType = 1, 'Cash',IIF(" + strTransHeadTable + ".AccountType = 2, 'Credit',IIF(" + strTransHeadTable +
                              ".AccountType = 3, 'Card',IIF(" + strTransHeadTable + ".AccountType = 4, 'Counter',NULL))))";
                    }
                    // TotalExpense is the head's InvoiceExpense plus OtherCharges. The trailing
                    // comma is needed because the shared columns below always follow this block.
                    strSQL = strSQL + "AS AccountType, " + strTransHeadTable + ".CustomerAddress, " + strTransHeadTable + ".CustomerPlace, " + strTransHeadTable +
                          ".CustomerPhone, " + strTransHeadTable + ".GSTNumber, (" + strTransHeadTable + ".InvoiceExpense + " + strTransHeadTable +
                          ".OtherCharges) AS TotalExpense, " + strTransHeadTable + ".DiscountAmount, " + strTransHeadTable + ".RoundOffAmount, ";
                }
                // These three columns are selected for every report type, and they close the
                // column list, so nothing after them may end with a comma.
                strSQL = strSQL + strTransHeadTable + ".CustomerName, " + strTransHeadTable + ".TransactionRemarks, " + strTransHeadTable + ".TransactionAmount ";
                // The outer join keeps heads whose series number has no MstrSeries row, with a
                // null SeriesCode.
                strSQL = strSQL + "FROM " + strTransHeadTable + " LEFT OUTER JOIN MstrSeries ON " + strTransHeadTable + ".SeriesNumber = MstrSeries.SeriesNumber ";
                if (blnFilterEnabled && (boRptBasic.boReportFilter.TRN_AreaCodeNumber != 0))
                {
                    // MstrLedgerDetails is joined only when the filter is on and
                    // TRN_AreaCodeNumber is non-zero. Other filter settings get no ledger-details
                    // join.
                    strSQL = strSQL + "LEFT OUTER JOIN MstrLedgerDetails ON " + strTransHeadTable + ".LedgerNumber = MstrLedgerDetails.LedgerNumber ";
                }
                strSQL = strSQL + "WHERE (" + strTransHeadTable + ".TransactionDate BETWEEN " + chrDate.ToString() +
                      boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate.ToString() + " AND " + chrDate +
                      boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate.ToString() + ") ";
                if (BOGlobal.LocationNumber != 0)
                {
                    strSQL = strSQL + "AND (" + strTransHeadTable + ".LocationNumber = " + BOGlobal.LocationNumber + ") ";
                }
                if (boRptBasic.ReportKeyNumber != 0L)
                {
                    // Here ReportKeyNumber is compared with AccountType, so a key of 2 keeps only
                    // the rows labelled Credit above.
                    strSQL = strSQL + "AND (" + strTransHeadTable + ".AccountType = " + boRptBasic.ReportKeyNumber + ") ";
                }
                if (boRptBasic.GroupKeyNumber != 0L)
                {
                    strSQL = strSQL + "AND (" + strTransHeadTable + ".LedgerNumber = " + boRptBasic.GroupKeyNumber + ") ";
                }
                if (blnFilterEnabled)
                {
                    // Only the invoice filter is used here, since the query has no detail table
                    // for item conditions to refer to.
                    strFilter = this.ReportFilterQueryInvoice(boRptBasic.boReportFilter, strTransHeadTable);
                    strSQL = strSQL + strFilter;
                }
                strSQL = strSQL + "ORDER BY " + strTransHeadTable + ".TransactionDate, MstrSeries.SeriesCode, " + strTransHeadTable +
                      ".TransactionNumber ";
                dtReport = BLDataAccess.ExecuteDataQuery(strSQL);
                return dtReport;
            }
            catch (Exception exception)
            {
                this.objErr.SetError(-1, "ShowReportInvoiceWise", exception.Message);
                return null;
            }
        }

        /// <summary>
        /// Lists each detail line in the date range with item name, code and unit, sorted by item
        /// name. ReportKeyNumber, when non-zero, narrows the list to one item, and only item-level
        /// filter conditions are applied. Columns, joins and WHERE text are kept in separate
        /// strings so that joins can still be added after the conditions are built.
        /// </summary>
        public DataTable ShowReportItemWise(BOReportGeneral boRptBasic)
        {
            string strSQL = "";
            string strWhere = "";
            string strFilter = "";
            string strTransHeadTable = "";
            string strTransDetailsTable = "";
            string strTransServiceTable = "";
            DataTable dtReport = new DataTable();
            bool blnFilterEnabled = false;
            try
            {
                if (boRptBasic.boReportFilter != null)
                {
                    blnFilterEnabled = boRptBasic.boReportFilter.FilterEnabled;
                }
                this.AssignReportTables(boRptBasic.ReportTypeNumber, ref strTransHeadTable, ref strTransDetailsTable, ref strTransServiceTable);
                strSQL = "SELECT " + strTransHeadTable + ".TransHeadNumber, " + strTransHeadTable + ".TransactionNumber, " + strTransDetailsTable +
                      ".ItemUnitPrice, " + strTransDetailsTable + ".ItemQuantity, " + strTransDetailsTable + ".SalesTaxRate, ";
                // Report types PhysicalStock, StockAdjust and DamageStock select no discount, tax, cess or total columns,
                // and no batch code either. Unlike the invoice-wise listing, StockConvertion is not excluded
                // here.
                if (((boRptBasic.ReportTypeNumber != (int)eTransTypes.PhysicalStock) && (boRptBasic.ReportTypeNumber != (int)eTransTypes.StockAdjust)) &&
                    (boRptBasic.ReportTypeNumber != (int)eTransTypes.DamageStock))
                {
                    strSQL = strSQL + strTransDetailsTable + ".ItemDiscAmount, " + strTransDetailsTable + ".SalesTaxAmount, " + strTransDetailsTable + ".ItemCessAmount, " +
                          strTransDetailsTable + ".ItemKFCAmount, " + strTransDetailsTable + ".ItemTotalAmount, ";
                    // This batch test must stay the same as the one guarding the MstrItemBatch
                    // join below, or the select would name a table that is not joined. For the
                    // three stock types the join is still added, but no batch column is selected.
                    if (BOGeneralOption.MultipleBatch && (BOGeneralOption.ItemBatchType != 3))
                    {
                        strSQL = strSQL + "MstrItemBatch.BatchCode, ";
                    }
                }
                strSQL = strSQL + "MstrItems.ItemName, MstrItems.ItemCode, MstrUnits.UnitName ";
                // Items are inner joined here, so a line whose item has no MstrItems row is
                // dropped. The purchase register keeps such lines.
                strSQL = strSQL + "FROM (((" + strTransHeadTable + " INNER JOIN " + strTransDetailsTable + " ON " + strTransHeadTable + ".TransHeadNumber = " + strTransDetailsTable +
                      ".TransHeadNumber) INNER JOIN MstrItems ON " + strTransDetailsTable + ".ItemNumber = MstrItems.ItemNumber) LEFT OUTER JOIN MstrUnits ON " +
                      strTransDetailsTable + ".UnitNumber = MstrUnits.UnitNumber) ";
                if (BOGeneralOption.MultipleBatch && (BOGeneralOption.ItemBatchType != 3))
                {
                    strSQL = strSQL + "LEFT OUTER JOIN MstrItemBatch ON " + strTransDetailsTable + ".BatchNumber = MstrItemBatch.BatchNumber ";
                }
                strWhere = "WHERE (" + strTransHeadTable + ".TransactionDate BETWEEN " + chrDate.ToString() +
                       boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate.ToString() + " AND " + chrDate +
                       boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate.ToString() + ") ";
                if (BOGlobal.LocationNumber != 0)
                {
                    strWhere = strWhere + "AND (" + strTransHeadTable + ".LocationNumber = " + BOGlobal.LocationNumber + ") ";
                }
                if (boRptBasic.ReportKeyNumber != 0L)
                {
                    // In this report ReportKeyNumber is an item number, not an account type as in
                    // the invoice-wise listing.
                    strWhere = strWhere + "AND (" + strTransDetailsTable + ".ItemNumber = " + boRptBasic.ReportKeyNumber + ") ";
                }
                // The item-details join is added after the batch join but before the WHERE clause.
                // That works only because the WHERE text is built separately in strWhere and appended
                // afterwards.
                if (blnFilterEnabled)
                {
                    strSQL = strSQL + "LEFT OUTER JOIN MstrItemDetails ON MstrItems.ItemNumber = MstrItemDetails.ItemNumber ";
                    // Only the item-level conditions are applied here, built against the detail
                    // table.
                    strFilter = this.ReportFilterQueryItem(boRptBasic.boReportFilter, strTransDetailsTable);
                    strWhere = strWhere + strFilter;
                }
                strSQL = strSQL + strWhere;
                // Lines are sorted by item name only, so lines of the same item from different
                // transactions come out in no fixed order among themselves.
                strSQL = strSQL + "ORDER BY MstrItems.ItemName ";
                dtReport = BLDataAccess.ExecuteDataQuery(strSQL);
                return dtReport;
            }
            catch (Exception exception)
            {
                this.objErr.SetError(-1, "ShowReportItemWise", exception.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns one row per transaction head, with its header amounts and the sums of its detail
        /// lines, sorted by series code and number. It takes BOReportBasic and applies no report
        /// filter. The location condition is the only WHERE clause, and the date range is checked
        /// in HAVING after grouping.
        /// </summary>
        public DataTable ShowReportInvoiceWiseTotal(BOReportBasic boRptBasic)
        {
            string strSQL = "";
            string strTransHeadTable = "";
            string strTransDetailsTable = "";
            string strTransServiceTable = "";
            DataTable dtReport = new DataTable();
            try
            {
                this.AssignReportTables(boRptBasic.ReportTypeNumber, ref strTransHeadTable, ref strTransDetailsTable, ref strTransServiceTable);
                strSQL = "SELECT " + strTransHeadTable + ".TransHeadNumber, MstrSeries.SeriesCode, " + strTransHeadTable +
                      ".TransactionNumber, " + strTransHeadTable + ".TransactionDate, " + strTransHeadTable + ".CustomerName, " + strTransHeadTable +
                      ".TransactionAmount, " + strTransHeadTable + ".InvoiceExpense, " + strTransHeadTable + ".OtherCharges, " + strTransHeadTable +
                      ".DiscountAmount, " + strTransHeadTable + ".SpecialDiscAmount, " + strTransHeadTable + ".RoundOffAmount, " + strTransHeadTable +
                      ".IncentiveAmount, " + strTransHeadTable + ".CommissionAmount, ";
                // The detail amounts are summed per head. The header amounts are grouped rather
                // than summed, so they are not repeated once per line.
                strSQL = strSQL + "SUM(" + strTransDetailsTable + ".ItemQuantity) AS SumOfItemQuantity, SUM(" + strTransDetailsTable +
                      ".DiscQuantity) AS SumOfDiscQuantity, SUM(" + strTransDetailsTable + ".GrossAmount) AS SumOfGrossAmount, SUM(" +
                      strTransDetailsTable + ".ItemDiscAmount) AS SumOfItemDiscAmount, SUM(" + strTransDetailsTable +
                      ".ItemNetAmount) AS SumOfItemNetAmount, SUM(" + strTransDetailsTable + ".SalesTaxAmount) AS SumOfSalesTaxAmount, SUM(" +
                      strTransDetailsTable + ".ItemCessAmount) AS SumOfItemCessAmount, SUM(" + strTransDetailsTable +
                      ".AddCessAmount) AS SumOfAddCessAmount, SUM(" + strTransDetailsTable + ".ItemTotalAmount) AS SumOfItemTotalAmount ";
                // Both joins are inner joins. A head with no matching series or with no detail
                // lines does not appear, unlike in the invoice-wise listing.
                strSQL = strSQL + "FROM " + strTransHeadTable + " INNER JOIN MstrSeries ON " + strTransHeadTable + ".SeriesNumber = MstrSeries.SeriesNumber INNER JOIN " +
                      strTransDetailsTable + " ON " + strTransHeadTable + ".TransHeadNumber = " + strTransDetailsTable + ".TransHeadNumber ";
                // When BOGeneralOption.StockConsolidated is true, all locations are included even
                // though a location is set.
                if ((BOGlobal.LocationNumber != 0) && !BOGeneralOption.StockConsolidated)
                {
                    strSQL = strSQL + "WHERE (" + strTransHeadTable + ".LocationNumber = " + BOGlobal.LocationNumber + ") ";
                }
                // Every head column that is selected without SUM must also be listed here. A new
                // header column has to be added in both places.
                strSQL = strSQL + "GROUP BY " + strTransHeadTable + ".TransHeadNumber, MstrSeries.SeriesCode, " + strTransHeadTable +
                      ".TransactionNumber, " + strTransHeadTable + ".TransactionDate, " + strTransHeadTable + ".CustomerName, " + strTransHeadTable +
                      ".TransactionAmount, " + strTransHeadTable + ".InvoiceExpense, " + strTransHeadTable + ".OtherCharges, " + strTransHeadTable +
                      ".DiscountAmount, " + strTransHeadTable + ".SpecialDiscAmount, " + strTransHeadTable + ".RoundOffAmount, " + strTransHeadTable +
                      ".IncentiveAmount, " + strTransHeadTable + ".CommissionAmount ";
                // The date test sits in HAVING because the WHERE clause may be absent. HAVING can
                // refer to TransactionDate only because that column is in the GROUP BY.
                strSQL = strSQL + "HAVING (" + strTransHeadTable + ".TransactionDate BETWEEN " + chrDate.ToString() +
                      boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate.ToString() + " AND " + chrDate +
                      boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate.ToString() + ") ";
                strSQL = strSQL + "ORDER BY MstrSeries.SeriesCode, " + strTransHeadTable + ".TransactionNumber ";
                dtReport = BLDataAccess.ExecuteDataQuery(strSQL);
                return dtReport;
            }
            catch (Exception exception)
            {
                this.objErr.SetError(-1, "ShowReportInvoiceWiseTotal", exception.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns the detail lines of one transaction, whose TransHeadNumber is passed in
        /// ReportKeyNumber, with item, unit and optional batch names. No head table, date range,
        /// location or filter is used. Columns are left out for the three stock types in the same
        /// way as in the item-wise listing.
        /// </summary>
        public DataTable ShowReportItemSplit(BOReportGeneral boRptBasic)
        {
            string strSQL = "";
            string strWhere = "";
            string strTransHeadTable = "";
            string strTransDetailsTable = "";
            string strTransServiceTable = "";
            DataTable dtReport = new DataTable();
            try
            {
                this.AssignReportTables(boRptBasic.ReportTypeNumber, ref strTransHeadTable, ref strTransDetailsTable, ref strTransServiceTable);
                strSQL = "SELECT " + strTransDetailsTable + ".TransHeadNumber, " + strTransDetailsTable + ".ItemUnitPrice, " + strTransDetailsTable + ".ItemQuantity, " +
                      strTransDetailsTable + ".SalesTaxRate, ";
                if (((boRptBasic.ReportTypeNumber != (int)eTransTypes.PhysicalStock) && (boRptBasic.ReportTypeNumber != (int)eTransTypes.StockAdjust)) &&
                    (boRptBasic.ReportTypeNumber != (int)eTransTypes.DamageStock))
                {
                    strSQL = strSQL + strTransDetailsTable + ".ItemDiscAmount, " + strTransDetailsTable + ".SalesTaxAmount, " + strTransDetailsTable + ".ItemCessAmount, " +
                          strTransDetailsTable + ".ItemKFCAmount, " + strTransDetailsTable + ".ItemTotalAmount, ";
                    if (BOGeneralOption.MultipleBatch && (BOGeneralOption.ItemBatchType != 3))
                    {
                        strSQL = strSQL + "MstrItemBatch.BatchCode, ";
                    }
                }
                strSQL = strSQL + "MstrItems.ItemName, MstrItems.ItemCode, MstrUnits.UnitName ";
                strSQL = strSQL + "FROM ((" + strTransDetailsTable + " INNER JOIN MstrItems ON " + strTransDetailsTable + ".ItemNumber = MstrItems.ItemNumber) LEFT OUTER JOIN MstrUnits ON " +
                      strTransDetailsTable + ".UnitNumber = MstrUnits.UnitNumber) ";
                if (BOGeneralOption.MultipleBatch && (BOGeneralOption.ItemBatchType != 3))
                {
                    strSQL = strSQL + "LEFT OUTER JOIN MstrItemBatch ON " + strTransDetailsTable + ".BatchNumber = MstrItemBatch.BatchNumber ";
                }
                // The only condition is the head key. A key of 0 therefore matches only lines
                // stored with head number 0.
                strWhere = "WHERE (" + strTransDetailsTable + ".TransHeadNumber = " + boRptBasic.ReportKeyNumber + ") ";
                strSQL = strSQL + strWhere;
                strSQL = strSQL + "ORDER BY MstrItems.ItemName ";
                dtReport = BLDataAccess.ExecuteDataQuery(strSQL);
                return dtReport;
            }
            catch (Exception exception)
            {
                this.objErr.SetError(-1, "ShowReportItemSplit", exception.Message);
                return null;
            }
        }

        /// <summary>
        /// Totals the head amounts in the date range, grouped by a field chosen through
        /// SummaryDetails from ReportKeyNumber. For summary type 1 the sums are taken in a derived
        /// table named InvoiceSummary, and the master table is then outer joined to supply a name.
        /// For any other type the grouping field itself is returned as MasterKeyName. The rows are
        /// ordered only for types 1 and 2.
        /// </summary>
        public DataTable ShowReportInvoiceSummary(BOReportGeneral boRptBasic)
        {
            string strSQL = "";
            string strFilter = "";
            string strTransHeadTable = "";
            string strTransDetailsTable = "";
            string strTransServiceTable = "";
            DataTable dtReport = new DataTable();
            SummaryDetails details = new SummaryDetails();
            try
            {
                // Convert.ToByte throws OverflowException for keys outside 0 to 255. The catch
                // below then turns that into a null result.
                details = details.AssignDetails(Convert.ToByte(boRptBasic.ReportKeyNumber));
                this.AssignReportTables(boRptBasic.ReportTypeNumber, ref strTransHeadTable, ref strTransDetailsTable, ref strTransServiceTable);
                if (details.SummaryTypeNumber == 1)
                {
                    strSQL = "SELECT " + details.MasterFieldName +
                          " AS MasterKeyName, InvoiceSummary.InvoiceExpense, InvoiceSummary.OtherCharges, InvoiceSummary.DiscountAmount, InvoiceSummary.SpecialDiscAmount,InvoiceSummary.RoundOffAmount, InvoiceSummary.IncentiveAmount, InvoiceSummary.CommissionAmount, InvoiceSummary.TransactionAmount ";
                    // This opens the derived table. The grouping field is selected so that the
                    // outer join can match InvoiceSummary on it.
                    strSQL = strSQL + "FROM (SELECT " + details.TransFieldNumber + ", ";
                }
                else
                {
                    strSQL = strSQL + "SELECT " + details.TransFieldNumber + " AS MasterKeyName, ";
                }
                // For type 1 these sums belong to the inner query, and the outer select reads them
                // back through the InvoiceSummary alias.
                strSQL = strSQL + "SUM(InvoiceExpense) AS InvoiceExpense, SUM(OtherCharges) AS OtherCharges, SUM(DiscountAmount) AS DiscountAmount, SUM(SpecialDiscAmount) AS SpecialDiscAmount, SUM(RoundOffAmount) AS RoundOffAmount, SUM(IncentiveAmount) AS IncentiveAmount, SUM(CommissionAmount) AS CommissionAmount, SUM(TransactionAmount) AS TransactionAmount ";
                // The columns are left unqualified because the head table is the only table in
                // this FROM clause.
                strSQL = strSQL + "FROM " + strTransHeadTable + " ";
                strSQL = strSQL + "WHERE (TransactionDate BETWEEN " + chrDate.ToString() +
                       boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate.ToString() + " AND " + chrDate +
                       boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate.ToString() + ") ";
                // Summary key Location always ignores the current location.
                if ((boRptBasic.ReportKeyNumber != (long)eInvoiceSummary.Location) && (BOGlobal.LocationNumber != 0))
                {
                    strSQL = strSQL + "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";
                }
                if ((boRptBasic.boReportFilter != null) && boRptBasic.boReportFilter.FilterEnabled)
                {
                    strFilter = this.ReportFilterQueryInvoice(boRptBasic.boReportFilter, strTransHeadTable);
                    strSQL = strSQL + strFilter;
                }
                // The grouping field must be the same expression that was selected above, or the
                // query would not group correctly.
                strSQL = strSQL + "GROUP BY " + details.TransFieldNumber + " ";
                if (details.SummaryTypeNumber == 1)
                {
                    // This closes the derived table. The outer join keeps groups that have no
                    // master row, and those groups get a null MasterKeyName.
                    strSQL = strSQL + ") AS InvoiceSummary LEFT OUTER JOIN " + details.MasterTableName + " ON InvoiceSummary." +
                          details.TransFieldNumber + " = " + details.MasterFieldNumber + " ";
                    strSQL = strSQL + "ORDER BY " + details.MasterFieldName;
                }
                else if (details.SummaryTypeNumber == 2)
                {
                    strSQL = strSQL + "ORDER BY " + details.TransFieldNumber;
                }
                // For summary types other than 1 and 2 no ORDER BY is added, so the database
                // decides the row order.
                dtReport = BLDataAccess.ExecuteDataQuery(strSQL);
                return dtReport;
            }
            catch (Exception exception)
            {
                this.objErr.SetError(-1, "ShowReportInvoiceSummary", exception.Message);
                return null;
            }
        }

        /// <summary>
        /// Totals detail lines in the date range for each item and tax rate, sorted by item name.
        /// ReportKeyNumber, when non-zero, narrows the totals to one ledger. The filter uses
        /// ReportFilterQuery with both the head and detail tables.
        /// </summary>
        public DataTable ShowReportItemSummary(BOReportGeneral boRptBasic)
        {
            string strSQL = "";
            string strFilter = "";
            string strTransHeadTable = "";
            string strTransDetailsTable = "";
            string strTransServiceTable = "";
            DataTable dtReport = new DataTable();
            try
            {
                this.AssignReportTables(boRptBasic.ReportTypeNumber, ref strTransHeadTable, ref strTransDetailsTable, ref strTransServiceTable);
                // Grouping by SalesTaxRate as well as by item means an item sold at two rates
                // gives two rows. AVG does not weight by quantity, so lines priced 10 and 20
                // average 15 whatever their quantities.
                strSQL = "SELECT MstrItems.ItemName AS MasterKeyName, MstrItems.ItemCode AS MasterKeyCode, " + strTransDetailsTable +
                      ".ItemNumber AS MasterKeyNumber, AVG(" + strTransDetailsTable + ".ItemUnitPrice) AS AvgOfNetUnitPrice, SUM(" +
                      strTransDetailsTable + ".ItemQuantity) AS SumOfItemQuantity, SUM(" + strTransDetailsTable + ".DiscQuantity) AS SumOfDiscQuantity, " +
                      strTransDetailsTable + ".SalesTaxRate, SUM(" + strTransDetailsTable + ".GrossAmount) AS SumOfGrossAmount ";
                // Type PhysicalStock has no net, discount, tax, cess or KFC amounts. They are returned as
                // 0, and the total is taken from GrossAmount so the columns match the other types.
                if (boRptBasic.ReportTypeNumber == (int)eTransTypes.PhysicalStock)
                {
                    strSQL = strSQL + ", 0 AS SumOfItemNetAmount, 0 AS SumOfItemDiscAmount, 0 AS SumOfSalesTaxAmount, 0 AS SumOfItemCessAmount, 0 AS SumOfKFCAmount, SUM(" +
                          strTransDetailsTable + ".GrossAmount) AS SumOfItemTotalAmount ";
                }
                else
                {
                    strSQL = strSQL + ", SUM(" + strTransDetailsTable + ".ItemNetAmount) AS SumOfItemNetAmount , SUM(" + strTransDetailsTable +
                          ".ItemDiscAmount) AS SumOfItemDiscAmount, SUM(" + strTransDetailsTable + ".SalesTaxAmount) AS SumOfSalesTaxAmount, SUM(" +
                          strTransDetailsTable + ".ItemCessAmount) AS SumOfItemCessAmount, SUM(" + strTransDetailsTable + ".ItemKFCAmount) AS SumOfKFCAmount, SUM(" +
                          strTransDetailsTable + ".ItemTotalAmount) AS SumOfItemTotalAmount ";
                }
                strSQL = strSQL + "FROM ((" + strTransHeadTable + " INNER JOIN " + strTransDetailsTable + " ON " + strTransHeadTable + ".TransHeadNumber = " + strTransDetailsTable +
                      ".TransHeadNumber) INNER JOIN MstrItems ON " + strTransDetailsTable + ".ItemNumber = MstrItems.ItemNumber) ";
                if ((boRptBasic.boReportFilter != null) && boRptBasic.boReportFilter.FilterEnabled)
                {
                    strSQL = strSQL + "LEFT OUTER JOIN MstrItemDetails ON MstrItems.ItemNumber = MstrItemDetails.ItemNumber ";
                    // The filter text is built here but appended only after the date, location and
                    // ledger conditions. It stays empty when the filter is off.
                    strFilter = this.ReportFilterQuery(boRptBasic.boReportFilter, strTransHeadTable, strTransDetailsTable);
                }
                strSQL = strSQL + "WHERE (" + strTransHeadTable + ".TransactionDate BETWEEN " + chrDate.ToString() +
                      boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate.ToString() + " AND " + chrDate +
                      boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate.ToString() + ") ";
                if (BOGlobal.LocationNumber != 0)
                {
                    strSQL = strSQL + "AND (" + strTransHeadTable + ".LocationNumber = " + BOGlobal.LocationNumber + ") ";
                }
                if (boRptBasic.ReportKeyNumber != 0L)
                {
                    strSQL = strSQL + "AND (" + strTransHeadTable + ".LedgerNumber = " + boRptBasic.ReportKeyNumber + ") ";
                }
                // Appending the filter last lets it rely on the WHERE clause that is already open.
                strSQL = strSQL + strFilter;
                // Every non-aggregated selected column must appear in this GROUP BY, including
                // SalesTaxRate.
                strSQL = strSQL + "GROUP BY MstrItems.ItemName, MstrItems.ItemCode, " + strTransDetailsTable + ".ItemNumber, " + strTransDetailsTable +
                      ".SalesTaxRate ";
                strSQL = strSQL + "ORDER BY MstrItems.ItemName";
                dtReport = BLDataAccess.ExecuteDataQuery(strSQL);
                return dtReport;
            }
            catch (Exception exception)
            {
                this.objErr.SetError(-1, "ShowReportItemSummary", exception.Message);
                return null;
            }
        }
    }
}
