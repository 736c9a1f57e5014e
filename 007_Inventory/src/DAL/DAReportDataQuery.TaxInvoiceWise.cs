/*
 * Builds SQL text for inventory reports, runs it through BLDataAccess.ExecuteDataQuery and returns
 * the resulting DataTable. ShowReportMainTransactions joins per-item totals of four transaction
 * kinds onto the item master. ShowTaxWiseReport picks a tax report builder by report key and
 * records in the passed report object which RDLC layout should render the table.
 * ReportTaxInvoiceWise assembles a per-invoice tax summary from the tables chosen by
 * AssignReportTables. The queries share the chrDate date delimiter and the global location and
 * state filters.
 */
using System;
using System.Data;

using BasicTools.BOL;
using BasicTools.BLL;
using TransTools.BOL;
using TransTools.BLL;
using GeneralTools.BOL;
using GeneralTools.BLL;
using DataAccess.BLL;
using Inventory.BLL;

namespace Inventory.DAL
{
    public partial class DAReportDataQuery
    {
        #region Main Transaction Summary Report
        /// <summary>
        /// Creates and returns a DataTable which shows Item wise summary for the report date range from Basic Report information
        /// </summary>
        /// <returns></returns>
        public DataTable ShowReportMainTransactions(BOReportBasic boRptBasic)
        {
            string strQuery = "";
            DataTable tblMain = new DataTable();
            try
            {
                // Query
                strQuery = "SELECT MstrItems.ItemNumber, MstrItems.ItemName, MstrItems.ItemCode, Purchase.SumOfStockQuantity AS PurchaseQty, Purchase.SumOfTotalAmount AS PurchaseValue, Sales.SumOfStockQuantity AS SalesQty, Sales.SumOfTotalAmount AS SalesValue, SalesReturn.SumOfStockQuantity AS SalesReturnQty, SalesReturn.SumOfTotalAmount AS SalesReturnValue, PurchaseReturn.SumOfStockQuantity AS PurchReturnQty, PurchaseReturn.SumOfTotalAmount AS PurchReturnValue ";
                // The joins are nested in parentheses, one level per join, so the same text also
                // runs on the MDB engine, which requires multiple joins to be nested this way.
                strQuery += "FROM ((((MstrItems LEFT OUTER JOIN ";
                strQuery += "(SELECT TransSalesReturnDetails.ItemNumber, SUM(TransSalesReturnDetails.StockQuantity) AS SumOfStockQuantity, SUM(TransSalesReturnDetails.ItemTotalAmount) AS SumOfTotalAmount ";
                strQuery += "FROM TransSalesReturnHead INNER JOIN TransSalesReturnDetails ON TransSalesReturnHead.TransHeadNumber = TransSalesReturnDetails.TransHeadNumber ";
                // Both dates are formatted with a month abbreviation and wrapped in chrDate to
                // form date literals. BETWEEN includes the start and stop dates.
                strQuery += "WHERE (TransSalesReturnHead.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                // A location number of 0 means no location filter. Any other value restricts each
                // of the four subqueries to that location.
                if (BOGlobal.LocationNumber != 0) { strQuery = strQuery + "AND (TransSalesReturnHead.LocationNumber = " + BOGlobal.LocationNumber + ") "; }
                // LEFT OUTER JOIN keeps every item, even one with no transactions in the range.
                // For such an item the quantity and value columns of that subquery come back as
                // DBNull, not 0.
                strQuery += "GROUP BY TransSalesReturnDetails.ItemNumber) AS SalesReturn ON MstrItems.ItemNumber = SalesReturn.ItemNumber) LEFT OUTER JOIN ";
                strQuery += "(SELECT TransPurchReturnDetails.ItemNumber, SUM(TransPurchReturnDetails.StockQuantity) AS SumOfStockQuantity, SUM(TransPurchReturnDetails.ItemTotalAmount) AS SumOfTotalAmount ";
                strQuery += "FROM TransPurchReturnHead INNER JOIN TransPurchReturnDetails ON TransPurchReturnHead.TransHeadNumber = TransPurchReturnDetails.TransHeadNumber ";
                strQuery += "WHERE (TransPurchReturnHead.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                if (BOGlobal.LocationNumber != 0) { strQuery = strQuery + "AND (TransPurchReturnHead.LocationNumber = " + BOGlobal.LocationNumber + ") "; }
                strQuery += "GROUP BY TransPurchReturnDetails.ItemNumber) AS PurchaseReturn ON MstrItems.ItemNumber = PurchaseReturn.ItemNumber) LEFT OUTER JOIN ";
                strQuery += "(SELECT TransSalesDetails.ItemNumber, SUM(TransSalesDetails.StockQuantity) AS SumOfStockQuantity, SUM(TransSalesDetails.ItemTotalAmount) AS SumOfTotalAmount ";
                strQuery += "FROM TransSalesHead INNER JOIN TransSalesDetails ON TransSalesHead.TransHeadNumber = TransSalesDetails.TransHeadNumber ";
                strQuery += "WHERE (TransSalesHead.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                if (BOGlobal.LocationNumber != 0) { strQuery = strQuery + "AND (TransSalesHead.LocationNumber = " + BOGlobal.LocationNumber + ") "; }
                strQuery += "GROUP BY TransSalesDetails.ItemNumber) AS Sales ON MstrItems.ItemNumber = Sales.ItemNumber) LEFT OUTER JOIN ";
                strQuery += "(SELECT TransPurchaseDetails.ItemNumber, SUM(TransPurchaseDetails.StockQuantity) AS SumOfStockQuantity, SUM(TransPurchaseDetails.ItemTotalAmount) AS SumOfTotalAmount ";
                strQuery += "FROM TransPurchaseHead INNER JOIN TransPurchaseDetails ON TransPurchaseHead.TransHeadNumber = TransPurchaseDetails.TransHeadNumber ";
                strQuery += "WHERE (TransPurchaseHead.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                if (BOGlobal.LocationNumber != 0) { strQuery = strQuery + "AND (TransPurchaseHead.LocationNumber = " + BOGlobal.LocationNumber + ") "; }
                strQuery += "GROUP BY TransPurchaseDetails.ItemNumber) AS Purchase ON MstrItems.ItemNumber = Purchase.ItemNumber) ";
                strQuery += "ORDER BY MstrItems.ItemName";
                // Each subquery already groups by ItemNumber, so the outer query returns one row
                // per item and no outer GROUP BY is needed.
                tblMain = BLDataAccess.ExecuteDataQuery(strQuery);
                return tblMain;
            }
            catch (Exception ex)
            {
                // On failure the error is recorded with code -1 and null is returned, so callers
                // must check for null as well as for an empty table.
                objErr.SetError(-1, "ShowReportMainTransactions", ex.Message);
                return null;
            }
        }
        #endregion

        #region Tax Wise Report
        /// <summary>
        /// Selects the tax report by the report key, sets its RDLC file name and returns its DataTable
        /// </summary>
        /// <returns></returns>
        public DataTable ShowTaxWiseReport(BOReportBasic boRptBasic)
        {
            DataTable tblConfigSettings = new DataTable();
            try
            {
                // A key with no case here returns the initial empty DataTable and leaves
                // RDLCFileName unchanged.
                switch (boRptBasic.ReportKeyNumber)
                {
                    case 1:
                        tblConfigSettings = ReportTaxInvoiceWise(boRptBasic);
                        boRptBasic.RDLCFileName = "TaxInvoiceWiseReport.rdlc";
                        break;
                    case 2:
                        // Filter key 3 combines goods and service detail lines into one result, so
                        // it needs a different builder. Both builders use the same layout file.
                        if (boRptBasic.FilterKeyNumber == 3)
                        {
                            tblConfigSettings = ReportTaxInvoiceSplitupGoodsService(boRptBasic);
                        }
                        else
                        {
                            tblConfigSettings = ReportTaxInvoiceSplitup(boRptBasic);
                        }
                        boRptBasic.RDLCFileName = "TaxInvoiceWiseSplitup.rdlc";
                        break;
                    // Keys 3, 8, 4 and 9 all render with TaxHSNUnitSummary.rdlc, so their builders
                    // must return columns that this one layout can use.
                    case 3:
                        tblConfigSettings = ReportTaxUnitConsolidated(boRptBasic);
                        boRptBasic.RDLCFileName = "TaxHSNUnitSummary.rdlc";
                        break;
                    case 8:
                        tblConfigSettings = ReportTaxConsolidated(boRptBasic);
                        boRptBasic.RDLCFileName = "TaxHSNUnitSummary.rdlc";
                        break;
                    case 4:
                        tblConfigSettings = ReportTaxHSNUnitConsolidated(boRptBasic);
                        boRptBasic.RDLCFileName = "TaxHSNUnitSummary.rdlc";
                        break;
                    case 9:
                        tblConfigSettings = ReportTaxHSNConsolidated(boRptBasic);
                        boRptBasic.RDLCFileName = "TaxHSNUnitSummary.rdlc";
                        break;
                    case 5:
                        tblConfigSettings = ReportTaxStateConsolidated(boRptBasic);
                        boRptBasic.RDLCFileName = "TaxStateWiseSummary.rdlc";
                        break;
                    case 6:
                        tblConfigSettings = ReportTaxDateConsolidated(boRptBasic);
                        boRptBasic.RDLCFileName = "TaxDateWiseSummary.rdlc";
                        break;
                    case 7:
                        if (boRptBasic.FilterKeyNumber == 3)
                        {
                            tblConfigSettings = ReportTaxDateSplitupGoodsService(boRptBasic);
                        }
                        else
                        {
                            tblConfigSettings = ReportTaxDateSplitup(boRptBasic);
                        }
                        boRptBasic.RDLCFileName = "TaxDateWiseSplitup.rdlc";
                        break;
                }
                return tblConfigSettings;
            }
            catch (Exception)
            {
                // Unlike ShowReportMainTransactions, this catch returns null without recording the
                // error through objErr.
                return tblConfigSettings = null;
            }
        }
        #endregion

        #region Tax Information
        /// <summary>
        /// Creates and returns a DataTable which shows Tax information in GroupWise 1 - Transaction wise
        /// </summary>
        /// <param name="boRptBasic"></param>
        /// <returns></returns>
        private DataTable ReportTaxInvoiceWise(BOReportBasic boRptBasic)
        {
            // strOrderBy stays empty when goods and services are combined. That path adds its own
            // ORDER BY to the outer query.
            string strQuery = "", strQueryTaxFields = "", strTransactionTable = "", strDetailsTable = "", strServiceTable = "", strFromClause = "", strWhereClause = "", strGroupBy = "", strHaving = "", strOrderBy = "";
            string strInvoiceNoField = "", tempCatValueQuery = "";
            string strPrintPreFix = "", strPrintPostFix = "", strInvoiceNo = "";
            int intPrintDigits = 0;
            BLConfigSettingsPrint blPrint; BODocFormat boDocFormat;
            DataTable tblConfigSettings = new DataTable();
            try
            {
                // Report tables
                AssignReportTables(boRptBasic.ReportTypeNumber, ref strTransactionTable, ref strDetailsTable, ref strServiceTable);
                // Filter key 2 replaces the details table with the service table, so every SUM and
                // join below reads service lines instead of goods lines.
                if (boRptBasic.FilterKeyNumber == 2)
                {
                    strDetailsTable = strServiceTable;
                }


                // Main Query
                strQueryTaxFields = "0 AS TCSAmount";
                // Builds an invoice label from the series code and the number. For example, series
                // "INV" and number 15 give "INV-15".
                strInvoiceNoField = "(MstrSeries.SeriesCode + '-' + CAST(" + strTransactionTable + ".TransactionNumber AS varchar(20)))";
                if (DataAccess.BLL.BLDataAccess.IsMDBEngine)
                {
                    // The MDB engine joins text with & and converts the number to text without a
                    // CAST.
                    strInvoiceNoField = "(MstrSeries.SeriesCode & '-' & " + strTransactionTable + ".TransactionNumber)";
                }
                if (Convert.ToInt32(boRptBasic.ReportTypeNumber) == 101)
                {
                    // Type 101 uses the stored DocumentNumber column instead, and this overrides
                    // both formats above.
                    strInvoiceNoField = "DocumentNumber";
                }
                if (Convert.ToInt32(boRptBasic.ReportTypeNumber) == 101 || Convert.ToInt32(boRptBasic.ReportTypeNumber) == 104)
                {
                    // Only types 101 and 104 read the real TCSAmount. Because it is not
                    // aggregated, it must also be added to GROUP BY further down.
                    strQueryTaxFields = strTransactionTable + ".TCSAmount";
                }
                if (Convert.ToInt32(boRptBasic.ReportTypeNumber) == 102)
                {
                    blPrint = new BLConfigSettingsPrint();
                    // For type 102, the print settings supply a digit count and an upper-cased
                    // prefix and postfix. These are applied to the invoice numbers after the query
                    // runs.
                    intPrintDigits = BasicTools.BLL.BLCommon.UnboxInteger(blPrint.PrintSettingsValue(boRptBasic.ReportTypeNumber, 17));
                    strPrintPreFix = blPrint.PrintSettingsValue(boRptBasic.ReportTypeNumber, 16).ToUpper();
                    strPrintPostFix = blPrint.PrintSettingsValue(boRptBasic.ReportTypeNumber, 18).ToUpper();
                }
                // CustomerInfo joins address and place with a space and trims the ends.
                // CustomerState combines the state code and name, as in "32-Name".
                strQuery = "SELECT " + strTransactionTable + ".TransHeadNumber, " + strInvoiceNoField + " AS InvoiceNumber, MstrSeries.SeriesCode, MstrFiscalYear.YearShortName, " + strTransactionTable + ".TransactionNumber, " + strTransactionTable + ".TransactionDate, " + strTransactionTable + ".GSTNumber, " + strTransactionTable + ".CustomerName, LTRIM(RTRIM(" + strTransactionTable + ".CustomerAddress + ' ' + " + strTransactionTable + ".CustomerPlace)) AS CustomerInfo, (MstrStateCode.StateCode + '-' + MstrStateCode.StateName) AS CustomerState, " + strQueryTaxFields + ", ";
                strQuery += "SUM(" + strDetailsTable + ".ItemQuantity) AS SumOfItemQuantity, SUM(" + strDetailsTable + ".ItemNetAmount) AS SumOfItemNetAmount, SUM(" + strDetailsTable + ".SalesTaxAmount) AS SumOfSalesTaxAmount, SUM(" + strDetailsTable + ".ItemCessAmount) AS SumOfCessAmount, SUM(" + strDetailsTable + ".AddCessAmount) AS SumOfAddCessAmount, SUM(" + strDetailsTable + ".ItemKFCAmount) AS SumOfKFCAmount, SUM(" + strDetailsTable + ".CGSTAmount) AS SumOfCGSTAmount, SUM(" + strDetailsTable + ".IGSTAmount) AS SumOfIGSTAmount, SUM(" + strDetailsTable + ".SGSTAmount) AS SumOfSGSTAmount, SUM(" + strDetailsTable + ".ItemTotalAmount) AS SumOfItemTotalAmount ";
                // The inner joins drop headers that have no matching series or no detail lines.
                // The outer joins keep rows whose state or fiscal year is missing, leaving those
                // columns null.
                strFromClause = "FROM ((((" + strTransactionTable + " INNER JOIN MstrSeries ON " + strTransactionTable + ".SeriesNumber = MstrSeries.SeriesNumber) INNER JOIN " + strDetailsTable + " ON " + strTransactionTable + ".TransHeadNumber = " + strDetailsTable + ".TransHeadNumber) LEFT OUTER JOIN MstrStateCode ON " + strTransactionTable + ".StateNumber = MstrStateCode.StateNumber) LEFT OUTER JOIN MstrFiscalYear ON " + strTransactionTable + ".YearNumber = MstrFiscalYear.YearNumber) ";
                // Only series of type 1 are reported.
                strWhereClause = "WHERE (MstrSeries.SeriesTypeNumber = 1) ";
                if (BOGlobal.LocationNumber != 0) { strWhereClause += "AND (" + strTransactionTable + ".LocationNumber = " + BOGlobal.LocationNumber + ") "; }
                // Group type 1 keeps only invoices with a non-blank GST number, and 2 keeps only
                // blank ones. Any other value applies no GST filter.
                if (boRptBasic.GroupTypeNumber == 1) { strWhereClause += "AND (LTRIM(RTRIM(" + strTransactionTable + ".GSTNumber)) <> '') "; }
                else if (boRptBasic.GroupTypeNumber == 2) { strWhereClause += "AND (LTRIM(RTRIM(" + strTransactionTable + ".GSTNumber)) = '') "; }
                // Group key 1 keeps invoices from the global state, and 2 keeps those from other
                // states. Any other value applies no state filter.
                if (boRptBasic.GroupKeyNumber == 1) { strWhereClause += "AND (" + strTransactionTable + ".StateNumber = " + BOGlobal.StateNumber + ") "; }
                else if (boRptBasic.GroupKeyNumber == 2) { strWhereClause += "AND (" + strTransactionTable + ".StateNumber <> " + BOGlobal.StateNumber + ") "; }
                // Every non-aggregated SELECT expression is repeated here. The address expression
                // is grouped untrimmed while the SELECT trims it, which the engine accepts because
                // the grouped expression sits inside the trimmed one.
                strGroupBy = "GROUP BY " + strTransactionTable + ".TransHeadNumber, " + strInvoiceNoField + ", MstrSeries.SeriesCode, MstrFiscalYear.YearShortName, " + strTransactionTable + ".TransactionNumber, " + strTransactionTable + ".TransactionDate, " + strTransactionTable + ".GSTNumber, " + strTransactionTable + ".CustomerName, " + strTransactionTable + ".CustomerAddress + ' ' + " + strTransactionTable + ".CustomerPlace, MstrStateCode.StateCode + '-' + MstrStateCode.StateName ";
                if (Convert.ToInt32(boRptBasic.ReportTypeNumber) == 101 || Convert.ToInt32(boRptBasic.ReportTypeNumber) == 104)
                {
                    strGroupBy += "," + strTransactionTable + ".TCSAmount ";
                }
                // The date range is applied in HAVING. This works because TransactionDate is a
                // grouping column, so whole invoice groups outside the range are removed.
                strHaving = "HAVING (" + strTransactionTable + ".TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ")";
                // The full goods query is built first and then copied with the details table name
                // replaced by the service table name. Replace changes every occurrence of that
                // text, including in column prefixes and joins.
                if (boRptBasic.FilterKeyNumber == 3)
                {
                    // show goods and services together
                    tempCatValueQuery = strQuery + strFromClause + strWhereClause + strGroupBy + strHaving + strOrderBy;
                    // The outer query selects by the inner aliases. UNION ALL keeps both rows when
                    // an invoice has goods and service lines, and this GROUP BY sums them into one
                    // row per invoice.
                    strQuery = "SELECT TransHeadNumber, InvoiceNumber, SeriesCode, YearShortName, TransactionNumber, TransactionDate, GSTNumber, CustomerName, CustomerInfo, CustomerState, TCSAmount, ";
                    strQuery += "SUM(SumOfItemQuantity) AS SumOfItemQuantity, SUM(SumOfItemNetAmount) AS SumOfItemNetAmount, SUM(SumOfSalesTaxAmount) AS SumOfSalesTaxAmount, SUM(SumOfCessAmount) AS SumOfCessAmount, SUM(SumOfAddCessAmount) AS SumOfAddCessAmount, SUM(SumOfKFCAmount) AS SumOfKFCAmount, SUM(SumOfCGSTAmount) AS SumOfCGSTAmount, SUM(SumOfIGSTAmount) AS SumOfIGSTAmount, SUM(SumOfSGSTAmount) AS SumOfSGSTAmount, SUM(SumOfItemTotalAmount) AS SumOfItemTotalAmount ";
                    strQuery += "FROM (";
                    strQuery += tempCatValueQuery;
                    strQuery += "UNION ALL ";
                    tempCatValueQuery = tempCatValueQuery.Replace(strDetailsTable, strServiceTable);
                    strQuery += tempCatValueQuery;
                    strQuery += ") AS InvoiceDetails ";
                    strQuery += "GROUP BY TransHeadNumber, InvoiceNumber, SeriesCode, YearShortName, TransactionNumber, TransactionDate, GSTNumber, CustomerName, CustomerInfo, CustomerState, TCSAmount ";
                    // The combined result is ordered by TransHeadNumber, not by date, series and
                    // number as in the single-table path.
                    strQuery += "ORDER BY TransHeadNumber";
                }
                else
                {
                    // show a single details table
                    strOrderBy = "ORDER BY " + strTransactionTable + ".TransactionDate, MstrSeries.SeriesCode, " + strTransactionTable + ".TransactionNumber";
                    strQuery += strFromClause + strWhereClause + strGroupBy + strHaving + strOrderBy;
                }
                // The same query text serves both engines. Only the invoice label expression
                // differs.
                tblConfigSettings = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strQuery);

                // Update the InvoiceNo with the prefix/postfix settings - if applicable
                if (Convert.ToInt32(boRptBasic.ReportTypeNumber) == 102 && tblConfigSettings != null && tblConfigSettings.Rows.Count > 0)
                {
                    // A digit count alone does not trigger reformatting. A prefix or a postfix
                    // must be set.
                    if (!String.IsNullOrEmpty(strPrintPreFix) || !String.IsNullOrEmpty(strPrintPostFix))
                    {
                        // One format object is reused for all rows. The year, series and number
                        // are overwritten on each pass, while the digits, prefix and postfix stay
                        // fixed.
                        boDocFormat = new BODocFormat();
                        boDocFormat.PrintDigits = BasicTools.BLL.BLCommon.UnboxByte(intPrintDigits);
                        boDocFormat.PrintPrefix = strPrintPreFix;
                        boDocFormat.PrintPostfix = strPrintPostFix;
                        for (int i = 0; i < tblConfigSettings.Rows.Count; i++)
                        {
                            // Each cell is read as text limited to 250 characters. The number is
                            // taken from TransactionNumber, not from the SQL-built InvoiceNumber.
                            boDocFormat.YearCode = BasicTools.BLL.BLCommon.UnboxString(tblConfigSettings.Rows[i]["YearShortName"], 250);
                            boDocFormat.SeriesCode = BasicTools.BLL.BLCommon.UnboxString(tblConfigSettings.Rows[i]["SeriesCode"], 250);
                            boDocFormat.InvoiceNumber = BasicTools.BLL.BLCommon.UnboxString(tblConfigSettings.Rows[i]["TransactionNumber"], 250);

                            strInvoiceNo = BLGeneralTools.FormatInvoiceNumber(boDocFormat);
                            // This overwrites the InvoiceNumber that the SQL built as
                            // series-number with the formatted value.
                            tblConfigSettings.Rows[i]["InvoiceNumber"] = strInvoiceNo;
                        }
                    }
                }
                return tblConfigSettings;
            }
            catch (Exception)
            {
                // Any exception, including one from the print settings or the query, returns null
                // without recording an error.
                return tblConfigSettings = null;
            }
        }
        #endregion
    }
}
