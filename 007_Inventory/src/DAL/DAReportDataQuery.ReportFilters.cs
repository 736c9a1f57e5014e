/*
 * Builds SQL text for sales and transaction reports and runs it through BLDataAccess, returning a
 * DataTable, a scalar or a filter fragment. The report queries that depend on the report type
 * first call AssignReportTables to resolve the head, details and service table names, then splice
 * those names into the SELECT. The three filter builders turn a BOReportFilter into an "AND (...)"
 * fragment, or an empty string, for a caller to append after its own WHERE clause. Values are
 * concatenated straight into the SQL text, with text values passed through EscapeSqlText. Failures
 * are written to the shared objErr field, and the method then returns null, an empty string or the
 * default value.
 */
using System;
using System.Data;
using BasicTools.BOL;
using DataAccess.BLL;
using BasicTools.BLL;
using TransTools.BOL;
using Inventory.BOL;
using MasterTools;
using Accounts.BOL;

namespace Inventory.DAL
{
    public partial class DAReportDataQuery
    {
        #region *****  M  E  M  B  E R   Q U E R Y   F U N C T I O N S  *****

        /// <summary>
        /// Sums sales lines per item over the report date range, optionally for one member. This
        /// report always reads TransSalesHead and TransSalesDetails and never calls
        /// AssignReportTables, so ReportTypeNumber has no effect here.
        /// </summary>
        public DataTable ShowReportMemberItemSummary(BOReportBasic boRptBasic)
        {
            string strQuery = "";
            DataTable dataTbl = new DataTable();

            try
            {
                // AvgOfItemUnitPrice is a plain average over the matching lines and is not
                // weighted by quantity: a line of 1 at 10 and a line of 9 at 20 give 15, not 19.
                strQuery = "SELECT TransSalesDetails.ItemNumber, MstrItems.ItemName, SUM(TransSalesDetails.ItemQuantity) AS SumOfItemQuantity, AVG(TransSalesDetails.ItemUnitPrice) AS AvgOfItemUnitPrice, SUM(TransSalesDetails.GrossAmount) AS SumOfGrossAmount, SUM(TransSalesDetails.ItemDiscAmount) AS SumOfItemDiscAmount, SUM(TransSalesDetails.ItemNetAmount) AS SumOfItemNetAmount, SUM(TransSalesDetails.SalesTaxAmount) AS SumOfSalesTaxAmount, SUM(TransSalesDetails.ItemTotalAmount) AS SumOfItemTotalAmount ";
                // The inner join to MstrItems drops any sales line whose ItemNumber has no row in
                // MstrItems, so those lines are left out of every sum.
                strQuery += "FROM TransSalesHead INNER JOIN TransSalesDetails ON TransSalesHead.TransHeadNumber = TransSalesDetails.TransHeadNumber INNER JOIN MstrItems ON TransSalesDetails.ItemNumber = MstrItems.ItemNumber ";
                // Both dates are formatted as day, abbreviated month name and four-digit year,
                // using the current culture, and wrapped in chrDate on each side. BETWEEN includes
                // both end values.
                strQuery += "WHERE (TransSalesHead.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                // A ReportKeyNumber of 0 means all members; any other value limits the report to
                // that member's sales heads.
                if (boRptBasic.ReportKeyNumber != 0)
                {
                    strQuery += "AND (TransSalesHead.MemberNumber = " + boRptBasic.ReportKeyNumber + ") ";
                }
                strQuery += "GROUP BY TransSalesDetails.ItemNumber, MstrItems.ItemName ";
                strQuery += "ORDER BY MstrItems.ItemName ";

                // The table created at the declaration is replaced by the one returned from
                // ExecuteDataQuery.
                dataTbl = BLDataAccess.ExecuteDataQuery(strQuery);
                return dataTbl;
            }
            catch (Exception ex)
            {
                // Callers get null on failure and must check objErr for the message.
                objErr.SetError(-1, "ShowReportMemberItemSummary", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Groups transaction lines by salesman and item group for the report type in boRptBasic,
        /// summing volume, quantity and amount columns. It can be limited to the current location
        /// and to one salesman.
        /// </summary>
        public DataTable ShowReportSalesmanGroupWise(BOReportBasic boRptBasic)
        {
            string strQuery = "";
            string strHeadTable = "";
            string strDetailsTable = "";
            string strServiceTable = "";
            DataTable dataTbl = new DataTable();

            try
            {
                // Resolves the head and details table names for the report type; a
                // ReportTypeNumber of 0 falls back to the sales invoice tables.
                AssignReportTables(boRptBasic.ReportTypeNumber, ref strHeadTable, ref strDetailsTable, ref strServiceTable);

                strQuery = "SELECT " + strHeadTable + ".LedgerNumberSalesman, MstrLedger.LedgerCode, MstrLedger.LedgerName, MstrItemGroups.ItemGroupName, ";
                // An item's VolumeQuantity acts as a multiplier, and 0 counts as 1. For example, 3
                // units with VolumeQuantity 0 add 3, and 3 units with VolumeQuantity 2.5 add 7.5.
                strQuery += "SUM(" + strDetailsTable + ".ItemQuantity * CASE WHEN(MstrItems.VolumeQuantity = 0)THEN 1 ELSE MstrItems.VolumeQuantity END) AS SumOfVolumeQuantity, ";
                strQuery += "SUM(" + strDetailsTable + ".ItemQuantity) AS SumOfItemQuantity, SUM(" + strDetailsTable + ".GrossAmount) AS SumOfGrossAmount, SUM(" + strDetailsTable + ".ItemDiscAmount) AS SumOfItemDiscAmount, SUM(" + strDetailsTable + ".ItemNetAmount) AS SumOfItemNetAmount, SUM(" + strDetailsTable + ".SalesTaxAmount) AS SumOfSalesTaxAmount, SUM(" + strDetailsTable + ".ItemCessAmount) AS SumOfItemCessAmount, SUM(" + strDetailsTable + ".ItemTotalAmount) AS SumOfItemTotalAmount ";
                // Every join is inner, so a line is dropped when its item, the item's group or the
                // head's salesman ledger has no match.
                strQuery += "FROM " + strHeadTable + " INNER JOIN " + strDetailsTable + " ON " + strHeadTable + ".TransHeadNumber = " + strDetailsTable + ".TransHeadNumber INNER JOIN MstrItems ON " + strDetailsTable + ".ItemNumber = MstrItems.ItemNumber INNER JOIN MstrItemGroups ON MstrItems.ItemGroupNumber = MstrItemGroups.ItemGroupNumber INNER JOIN MstrLedger ON " + strHeadTable + ".LedgerNumberSalesman = MstrLedger.LedgerNumber ";
                strQuery += "WHERE (" + strHeadTable + ".TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                // BOGlobal.LocationNumber is shared global state, not part of boRptBasic. When it
                // is 0, all locations are included.
                if (BOGlobal.LocationNumber != 0)
                {
                    strQuery += "AND (" + strHeadTable + ".LocationNumber = " + BOGlobal.LocationNumber + ") ";
                }
                strQuery += "GROUP BY " + strHeadTable + ".LedgerNumberSalesman, MstrLedger.LedgerCode, MstrLedger.LedgerName, MstrItemGroups.ItemGroupName ";
                // The salesman filter is applied in HAVING, after grouping. Because
                // LedgerNumberSalesman is a group key, it keeps the same rows a WHERE condition
                // would.
                if (boRptBasic.ReportKeyNumber != 0)
                {
                    strQuery += "HAVING (" + strHeadTable + ".LedgerNumberSalesman = " + boRptBasic.ReportKeyNumber + ") ";
                }
                strQuery += "ORDER BY MstrLedger.LedgerName, MstrItemGroups.ItemGroupName ";

                dataTbl = BLDataAccess.ExecuteDataQuery(strQuery);
                return dataTbl;
            }
            catch (Exception ex)
            {
                // The method returns null on failure, with the message recorded in objErr.
                objErr.SetError(-1, "ShowReportSalesmanGroupWise", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Reads ItemUnitPrice for one item from MstrItems as a scalar.
        /// </summary>
        public double GetItemUnitPrice_01(long lngItemNumber)
        {
            string strQuery = "";
            double dblPriceList = 0;

            try
            {
                strQuery += "SELECT ItemUnitPrice ";
                strQuery += "FROM MstrItems ";
                strQuery += "WHERE (ItemNumber = " + lngItemNumber + ")";

                // The query text contains only the numeric item number, so no escaping is needed.
                dblPriceList = BLDataAccess.ExecuteScalarQuery(strQuery);
                // The data layer's error state is copied into this object so the caller can check
                // objErr after the call. This happens only when ExecuteScalarQuery does not throw;
                // on a throw, the method returns 0 and objErr is left as it was.
                this.objErr = BLDataAccess.objErr;
                return dblPriceList;
            }
            catch (Exception) { return dblPriceList; }
        }

        /// <summary>
        /// Maps a transaction type number to its head, details and service table names by asking a
        /// type-specific object for them. The ref parameters are written only after an object is
        /// obtained. Any exception is swallowed, which leaves them as the caller passed them (empty
        /// strings from the callers in this class) and skips the sales-table fallback below.
        /// </summary>
        public void AssignReportTables(int intRptType, ref string strTransHeadTable, ref string strTransDetailsTable, ref string strTransServiceTable)
        {
            TransTools.BOL.BOTransHead objTransHead = null;

            try
            {
                // Type 0 is treated as a sales invoice. intRptType is passed by value, so this
                // substitution does not change the caller's ReportTypeNumber.
                if (intRptType == 0)
                {
                    intRptType = (int)BOTransaction.TransactionType.STOCK_SALES_INVOICE;
                }

                // The stock adjustment and packing material outward types get their table names
                // from DATransStockHead instead of DATransInventoryHead.
                if (intRptType == (int)BOTransaction.TransactionType.STOCK_INWARD_ADJUSTMENT || intRptType == (int)BOTransaction.TransactionType.STOCK_OUTWARD_ADJUSTMENT || intRptType == (int)BOTransaction.TransactionType.PACKING_MATERIAL_OUTWARD)
                {
                    objTransHead = new DATransStockHead().AssignTransTypeObject(intRptType);
                }
                else if (intRptType == (int)BOTransaction.TransactionType.FIXED_ASSET_CAPITALIZATION)
                {
                    objTransHead = new BOTransAssetHead();
                }
                else if (intRptType == (int)BOTransaction.TransactionType.EVENT_QUOTATION)
                {
                    // The three event types have no dedicated object here, so a plain BOTransHead
                    // is created and its three table names are set directly.
                    objTransHead = new TransTools.BOL.BOTransHead();
                    objTransHead.TransactionTableName = "TransEventQuoteHead";
                    objTransHead.TransDetailsTableName = "TransEventQuoteItems";
                    objTransHead.TransServiceTableName = "TransEventQuoteService";
                }
                else if (intRptType == (int)BOTransaction.TransactionType.EVENT_WORK_ORDER)
                {
                    objTransHead = new TransTools.BOL.BOTransHead();
                    objTransHead.TransactionTableName = "TransEventOrderHead";
                    objTransHead.TransDetailsTableName = "TransEventOrderItems";
                    objTransHead.TransServiceTableName = "TransEventOrderService";
                }
                else if (intRptType == (int)BOTransaction.TransactionType.EVENT_CHECK_OUT)
                {
                    objTransHead = new TransTools.BOL.BOTransHead();
                    objTransHead.TransactionTableName = "TransEventInvoiceHead";
                    objTransHead.TransDetailsTableName = "TransEventInvoiceItems";
                    objTransHead.TransServiceTableName = "TransEventInvoiceService";
                }
                else if (intRptType == (int)BOTransaction.TransactionType.STOCK_CONVERSION)
                {
                    objTransHead = new BOTransStockConversion();
                }
                else
                {
                    // Every type not matched above is resolved through DATransInventoryHead.
                    objTransHead = new DATransInventoryHead().AssignTransTypeObject(intRptType);
                }

                // The names are read straight from objTransHead, so a null object throws here and
                // is caught below.
                strTransHeadTable = objTransHead.TransactionTableName;
                strTransDetailsTable = objTransHead.TransDetailsTableName;
                strTransServiceTable = objTransHead.TransServiceTableName;

                // Each name that comes back null or empty falls back to the matching sales table
                // on its own, so a type with no service table still gets TransSalesService.
                if (String.IsNullOrEmpty(strTransHeadTable)) { strTransHeadTable = "TransSalesHead"; }
                if (String.IsNullOrEmpty(strTransDetailsTable)) { strTransDetailsTable = "TransSalesDetails"; }
                if (String.IsNullOrEmpty(strTransServiceTable)) { strTransServiceTable = "TransSalesService"; }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL string; for example,
        /// it's becomes it''s. Null becomes an empty string. The LIKE wildcards % and _ are not
        /// altered.
        /// </summary>
        private static string EscapeSqlText(string strValue)
        {
            return strValue == null ? "" : strValue.Replace("'", "''");
        }

        /// <summary>
        /// Builds one bracketed condition for each filter field that is set, covering both head and
        /// item fields. Each condition is followed by AND, or by OR when ConditionType is 2. The
        /// result is "AND (...)" ready to follow a WHERE clause, or an empty string when no field
        /// is set. The caller's query must join MstrItems, MstrItemDetails and MstrLedgerDetails
        /// whenever filters on those tables can be set.
        /// </summary>
        private string ReportFilterQuery(BOReportFilter boRptFilter, string strHeadTable, string strDetailsTable)
        {
            string strFilter = "";
            string strCondition = "AND";

            try
            {
                // Only ConditionType 2 switches to OR; every other value, including 0, combines
                // the conditions with AND.
                if (boRptFilter.ConditionType == 2) { strCondition = "OR"; }

                //Transaction Header Records
                //--------------------------
                if (boRptFilter.TRN_SeriesNumber != 0)
                {
                    // Each condition is appended right after the previous keyword with no space,
                    // giving text such as AND(, which SQL still parses.
                    strFilter += "(" + strHeadTable + ".SeriesNumber = " + boRptFilter.TRN_SeriesNumber + ") " + strCondition;
                }
                if (boRptFilter.TRN_LedgerNumberCustomer != 0)
                {
                    strFilter += "(" + strHeadTable + ".LedgerNumber = " + boRptFilter.TRN_LedgerNumberCustomer + ") " + strCondition;
                }
                // A null name passes this check. EscapeSqlText then returns an empty string, so
                // the condition becomes LIKE '%'. A set name matches any customer name that starts
                // with it.
                if (boRptFilter.TRN_CustomerName != "")
                {
                    strFilter += "(" + strHeadTable + ".CustomerName LIKE '" + EscapeSqlText(boRptFilter.TRN_CustomerName) + "%') " + strCondition;
                }
                if (boRptFilter.TRN_PhoneNumber != "")
                {
                    // No wildcard is added, so this matches the whole phone number unless the
                    // value itself contains % or _.
                    strFilter += "(" + strHeadTable + ".CustomerPhone LIKE '" + EscapeSqlText(boRptFilter.TRN_PhoneNumber) + "') " + strCondition;
                }
                if (boRptFilter.TRN_GSTNumber != "")
                {
                    strFilter += "(" + strHeadTable + ".GSTNumber LIKE '" + EscapeSqlText(boRptFilter.TRN_GSTNumber) + "') " + strCondition;
                }
                if (boRptFilter.TRN_LedgerNumberSalesman != 0)
                {
                    strFilter += "(" + strHeadTable + ".LedgerNumberSalesman = " + boRptFilter.TRN_LedgerNumberSalesman + ") " + strCondition;
                }
                if (boRptFilter.TRN_LedgerNumberAgent != 0)
                {
                    strFilter += "(" + strHeadTable + ".LedgerNumberAgent = " + boRptFilter.TRN_LedgerNumberAgent + ") " + strCondition;
                }
                if (boRptFilter.TRN_CostCentreNumber != 0)
                {
                    strFilter += "(" + strHeadTable + ".CostCentreNumber = " + boRptFilter.TRN_CostCentreNumber + ") " + strCondition;
                }
                if (boRptFilter.TRN_MemberNumber != 0)
                {
                    strFilter += "(" + strHeadTable + ".MemberNumber = " + boRptFilter.TRN_MemberNumber + ") " + strCondition;
                }
                if (boRptFilter.TRN_UserNumber != 0)
                {
                    strFilter += "(" + strHeadTable + ".UserNumber = " + boRptFilter.TRN_UserNumber + ") " + strCondition;
                }
                if (boRptFilter.TRN_StockPointNumber != 0)
                {
                    strFilter += "(" + strHeadTable + ".StockPointNumber = " + boRptFilter.TRN_StockPointNumber + ") " + strCondition;
                }
                // This condition names MstrLedgerDetails rather than the head table, so the outer
                // query must join that table.
                if (boRptFilter.TRN_AreaCodeNumber != 0)
                {
                    strFilter += "(MstrLedgerDetails.AreaCodeNumber = " + boRptFilter.TRN_AreaCodeNumber + ") " + strCondition;
                }
                if (boRptFilter.TRN_CounterName != "")
                {
                    strFilter += "(" + strHeadTable + ".CounterName = '" + EscapeSqlText(boRptFilter.TRN_CounterName) + "') " + strCondition;
                }
                // The range is added only when the start number is non-zero, and the stop value is
                // used as given. With start 0, no number range is applied, whatever the stop value
                // is.
                if (boRptFilter.TRN_TransNumberStart != 0)
                {
                    strFilter += "(" + strHeadTable + ".TransactionNumber BETWEEN " + boRptFilter.TRN_TransNumberStart + " AND " + boRptFilter.TRN_TransNumberStop + ") " + strCondition;
                }
                // The amount range follows the same rule: a start of 0 disables it.
                if (boRptFilter.TRN_TransAmountStart != 0)
                {
                    strFilter += "(" + strHeadTable + ".TransactionAmount BETWEEN " + boRptFilter.TRN_TransAmountStart + " AND " + boRptFilter.TRN_TransAmountStop + ") " + strCondition;
                }
                if (boRptFilter.TRN_AccountType != 0)
                {
                    strFilter += "(" + strHeadTable + ".AccountType = " + boRptFilter.TRN_AccountType + ") " + strCondition;
                }
                if (boRptFilter.TRN_PriceTypeNumber != 0)
                {
                    strFilter += "(" + strHeadTable + ".PriceTypeNumber = " + boRptFilter.TRN_PriceTypeNumber + ") " + strCondition;
                }

                //Item Records
                //------------
                if (boRptFilter.MST_ItemNumber != 0)
                {
                    strFilter += "(" + strDetailsTable + ".ItemNumber = " + boRptFilter.MST_ItemNumber + ") " + strCondition;
                }
                // The GST rate arrives as text and is converted with BLCommon.UnboxDouble before
                // being written into the query as a number.
                if (!String.IsNullOrEmpty(boRptFilter.MST_GSTRate))
                {
                    strFilter += "(" + strDetailsTable + ".SalesTaxRate = " + BasicTools.BLL.BLCommon.UnboxDouble(boRptFilter.MST_GSTRate) + ") " + strCondition;
                }

                if (boRptFilter.ITM_CategoryNumber != 0)
                {
                    strFilter += "(MstrItems.CategoryNumber = " + boRptFilter.ITM_CategoryNumber + ") " + strCondition;
                }
                if (boRptFilter.ITM_GroupNumber != 0)
                {
                    strFilter += "(MstrItems.ItemGroupNumber = " + boRptFilter.ITM_GroupNumber + ") " + strCondition;
                }
                if (boRptFilter.ITM_PriceGroupNumber != 0)
                {
                    strFilter += "(MstrItems.PriceGroupNumber = " + boRptFilter.ITM_PriceGroupNumber + ") " + strCondition;
                }
                if (boRptFilter.ITM_HSNNumber != 0)
                {
                    strFilter += "(MstrItems.HSNNumber = " + boRptFilter.ITM_HSNNumber + ") " + strCondition;
                }
                if (!String.IsNullOrEmpty(boRptFilter.ITM_GSTRate))
                {
                    strFilter += "(MstrItems.GSTRate = " + BasicTools.BLL.BLCommon.UnboxDouble(boRptFilter.ITM_GSTRate) + ") " + strCondition;
                }
                if (boRptFilter.ITM_BrandNumber != 0)
                {
                    strFilter += "(MstrItems.BrandNumber = " + boRptFilter.ITM_BrandNumber + ") " + strCondition;
                }

                // These three conditions read MstrItemDetails, which the outer query must join.
                if (boRptFilter.ITM_ManufactureNumber != 0)
                {
                    strFilter += "(MstrItemDetails.ManufactureNumber = " + boRptFilter.ITM_ManufactureNumber + ") " + strCondition;
                }
                if (boRptFilter.ITM_SupplierNumber != 0)
                {
                    strFilter += "(MstrItemDetails.LedgerNumberSupplier = " + boRptFilter.ITM_SupplierNumber + ") " + strCondition;
                }
                if (boRptFilter.ITM_SeriesNumber != 0)
                {
                    strFilter += "(MstrItemDetails.SeriesNumber = " + boRptFilter.ITM_SeriesNumber + ") " + strCondition;
                }

                // The trailing keyword is cut off by length: 3 characters for AND and 2 for OR.
                // With a single series filter of 5, "(TransSalesHead.SeriesNumber = 5) AND"
                // becomes "(TransSalesHead.SeriesNumber = 5) ".
                if (!String.IsNullOrEmpty(strFilter))
                {
                    if (boRptFilter.ConditionType != 2) { strFilter = strFilter.Substring(0, (strFilter.Length - 3)); }
                    else { strFilter = strFilter.Substring(0, (strFilter.Length - 2)); }
                    // Wrapping all the conditions in one pair of brackets keeps an OR list from
                    // escaping the caller's other WHERE conditions, such as the date range.
                    strFilter = "AND (" + strFilter + ")";
                }

                return strFilter;
            }
            catch (Exception ex)
            {
                // On failure the method returns an empty string, so the caller's query runs with
                // no extra filter; the error is kept in objErr.
                objErr.SetError(-1, "ReportFilterQueryItem", ex.Message);
                return "";
            }
        }

        /// <summary>
        /// Builds the same header-only fragment as the first half of ReportFilterQuery, for queries
        /// that have no details table. The bracketing and trimming follow the same rules, but on an
        /// exception it returns an empty string without recording anything in objErr.
        /// </summary>
        private string ReportFilterQueryInvoice(BOReportFilter boRptFilter, string strHeadTable)
        {
            string strFilter = "";
            string strCondition = "AND";

            try
            {
                if (boRptFilter.ConditionType == 2) { strCondition = "OR"; }

                //Transaction Header Records
                //--------------------------
                if (boRptFilter.TRN_SeriesNumber != 0)
                {
                    strFilter += "(" + strHeadTable + ".SeriesNumber = " + boRptFilter.TRN_SeriesNumber + ") " + strCondition;
                }
                if (boRptFilter.TRN_LedgerNumberCustomer != 0)
                {
                    strFilter += "(" + strHeadTable + ".LedgerNumber = " + boRptFilter.TRN_LedgerNumberCustomer + ") " + strCondition;
                }
                if (boRptFilter.TRN_CustomerName != "")
                {
                    strFilter += "(" + strHeadTable + ".CustomerName LIKE '" + EscapeSqlText(boRptFilter.TRN_CustomerName) + "%') " + strCondition;
                }
                if (boRptFilter.TRN_PhoneNumber != "")
                {
                    strFilter += "(" + strHeadTable + ".CustomerPhone LIKE '" + EscapeSqlText(boRptFilter.TRN_PhoneNumber) + "') " + strCondition;
                }
                if (boRptFilter.TRN_GSTNumber != "")
                {
                    strFilter += "(" + strHeadTable + ".GSTNumber LIKE '" + EscapeSqlText(boRptFilter.TRN_GSTNumber) + "') " + strCondition;
                }
                if (boRptFilter.TRN_LedgerNumberSalesman != 0)
                {
                    strFilter += "(" + strHeadTable + ".LedgerNumberSalesman = " + boRptFilter.TRN_LedgerNumberSalesman + ") " + strCondition;
                }
                if (boRptFilter.TRN_LedgerNumberAgent != 0)
                {
                    strFilter += "(" + strHeadTable + ".LedgerNumberAgent = " + boRptFilter.TRN_LedgerNumberAgent + ") " + strCondition;
                }
                if (boRptFilter.TRN_CostCentreNumber != 0)
                {
                    strFilter += "(" + strHeadTable + ".CostCentreNumber = " + boRptFilter.TRN_CostCentreNumber + ") " + strCondition;
                }
                if (boRptFilter.TRN_MemberNumber != 0)
                {
                    strFilter += "(" + strHeadTable + ".MemberNumber = " + boRptFilter.TRN_MemberNumber + ") " + strCondition;
                }
                if (boRptFilter.TRN_UserNumber != 0)
                {
                    strFilter += "(" + strHeadTable + ".UserNumber = " + boRptFilter.TRN_UserNumber + ") " + strCondition;
                }
                if (boRptFilter.TRN_StockPointNumber != 0)
                {
                    strFilter += "(" + strHeadTable + ".StockPointNumber = " + boRptFilter.TRN_StockPointNumber + ") " + strCondition;
                }
                if (boRptFilter.TRN_AreaCodeNumber != 0)
                {
                    strFilter += "(MstrLedgerDetails.AreaCodeNumber = " + boRptFilter.TRN_AreaCodeNumber + ") " + strCondition;
                }
                if (boRptFilter.TRN_CounterName != "")
                {
                    strFilter += "(" + strHeadTable + ".CounterName = '" + EscapeSqlText(boRptFilter.TRN_CounterName) + "') " + strCondition;
                }
                if (boRptFilter.TRN_TransNumberStart != 0)
                {
                    strFilter += "(" + strHeadTable + ".TransactionNumber BETWEEN " + boRptFilter.TRN_TransNumberStart + " AND " + boRptFilter.TRN_TransNumberStop + ") " + strCondition;
                }
                if (boRptFilter.TRN_TransAmountStart != 0)
                {
                    strFilter += "(" + strHeadTable + ".TransactionAmount BETWEEN " + boRptFilter.TRN_TransAmountStart + " AND " + boRptFilter.TRN_TransAmountStop + ") " + strCondition;
                }
                if (boRptFilter.TRN_AccountType != 0)
                {
                    strFilter += "(" + strHeadTable + ".AccountType = " + boRptFilter.TRN_AccountType + ") " + strCondition;
                }
                if (boRptFilter.TRN_PriceTypeNumber != 0)
                {
                    strFilter += "(" + strHeadTable + ".PriceTypeNumber = " + boRptFilter.TRN_PriceTypeNumber + ") " + strCondition;
                }

                if (!String.IsNullOrEmpty(strFilter))
                {
                    if (boRptFilter.ConditionType != 2) { strFilter = strFilter.Substring(0, (strFilter.Length - 3)); }
                    else { strFilter = strFilter.Substring(0, (strFilter.Length - 2)); }
                    strFilter = "AND (" + strFilter + ")";
                }

                return strFilter;
            }
            catch (Exception) { return ""; }
        }

        /// <summary>
        /// Builds only the item part of ReportFilterQuery against the given details table,
        /// MstrItems and MstrItemDetails. It returns "AND (...)" or an empty string, and records
        /// failures in objErr.
        /// </summary>
        private string ReportFilterQueryItem(BOReportFilter boRptFilter, string strDetailsTable)
        {
            string strFilter = "";
            string strCondition = "AND";

            try
            {
                if (boRptFilter.ConditionType == 2) { strCondition = "OR"; }

                if (boRptFilter.MST_ItemNumber != 0)
                {
                    strFilter += "(" + strDetailsTable + ".ItemNumber = " + boRptFilter.MST_ItemNumber + ") " + strCondition;
                }
                if (!String.IsNullOrEmpty(boRptFilter.MST_GSTRate))
                {
                    strFilter += "(" + strDetailsTable + ".SalesTaxRate = " + BasicTools.BLL.BLCommon.UnboxDouble(boRptFilter.MST_GSTRate) + ") " + strCondition;
                }

                if (boRptFilter.ITM_CategoryNumber != 0)
                {
                    strFilter += "(MstrItems.CategoryNumber = " + boRptFilter.ITM_CategoryNumber + ") " + strCondition;
                }
                if (boRptFilter.ITM_GroupNumber != 0)
                {
                    strFilter += "(MstrItems.ItemGroupNumber = " + boRptFilter.ITM_GroupNumber + ") " + strCondition;
                }
                if (boRptFilter.ITM_PriceGroupNumber != 0)
                {
                    strFilter += "(MstrItems.PriceGroupNumber = " + boRptFilter.ITM_PriceGroupNumber + ") " + strCondition;
                }
                if (boRptFilter.ITM_HSNNumber != 0)
                {
                    strFilter += "(MstrItems.HSNNumber = " + boRptFilter.ITM_HSNNumber + ") " + strCondition;
                }
                if (!String.IsNullOrEmpty(boRptFilter.ITM_GSTRate))
                {
                    strFilter += "(MstrItems.GSTRate = " + BasicTools.BLL.BLCommon.UnboxDouble(boRptFilter.ITM_GSTRate) + ") " + strCondition;
                }
                if (boRptFilter.ITM_BrandNumber != 0)
                {
                    strFilter += "(MstrItems.BrandNumber = " + boRptFilter.ITM_BrandNumber + ") " + strCondition;
                }

                if (boRptFilter.ITM_ManufactureNumber != 0)
                {
                    strFilter += "(MstrItemDetails.ManufactureNumber = " + boRptFilter.ITM_ManufactureNumber + ") " + strCondition;
                }
                if (boRptFilter.ITM_SupplierNumber != 0)
                {
                    strFilter += "(MstrItemDetails.LedgerNumberSupplier = " + boRptFilter.ITM_SupplierNumber + ") " + strCondition;
                }
                if (boRptFilter.ITM_SeriesNumber != 0)
                {
                    strFilter += "(MstrItemDetails.SeriesNumber = " + boRptFilter.ITM_SeriesNumber + ") " + strCondition;
                }

                if (!String.IsNullOrEmpty(strFilter))
                {
                    if (boRptFilter.ConditionType != 2) { strFilter = strFilter.Substring(0, (strFilter.Length - 3)); }
                    else { strFilter = strFilter.Substring(0, (strFilter.Length - 2)); }
                    strFilter = "AND (" + strFilter + ")";
                }

                return strFilter;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ReportFilterQueryItem", ex.Message);
                return "";
            }
        }

        /// <summary>
        /// Lists transaction heads in the date range together with any e-invoice and e-way bill
        /// record stored in TransGSPOnline for the same head and report type. ReportKeyNumber
        /// selects which heads to keep.
        /// </summary>
        public DataTable ShowIRNReport(BOReportBasic boRptBasic)
        {
            string strQuery = "";
            string strHeadTable = "";
            string strDetailsTable = "";
            string strServiceTable = "";
            DataTable dataTbl = new DataTable();

            try
            {
                AssignReportTables(boRptBasic.ReportTypeNumber, ref strHeadTable, ref strDetailsTable, ref strServiceTable);

                strQuery = "SELECT " + strHeadTable + ".TransHeadNumber, MstrSeries.SeriesCode, " + strHeadTable + ".TransactionNumber, " + strHeadTable + ".TransactionDate, " + strHeadTable + ".CustomerName, " + strHeadTable + ".GSTNumber, " + strHeadTable + ".TransactionAmount, InvoiceOnline.eInvAckNumber, InvoiceOnline.eInvAckDate, InvoiceOnline.InvRefNumber, InvoiceOnline.EWBNumber, InvoiceOnline.EWBDate, InvoiceOnline.TransHeadNumber AS TransHeadNumberOnline ";
                // The online records are filtered to the report type inside a derived table first,
                // so a record for another transaction type with the same TransHeadNumber cannot
                // join. The left joins keep every head; the online columns are null where no
                // record exists.
                strQuery += "FROM " + strHeadTable + " LEFT OUTER JOIN (SELECT TransTypeNumber, TransHeadNumber, eInvAckNumber, eInvAckDate, InvRefNumber, EWBNumber, EWBDate, EWBValidity, ImageStreamValue ";
                // This uses ReportTypeNumber as passed in. A value of 0 resolves the head table to
                // sales invoices above but still filters the online records on TransTypeNumber =
                // 0.
                strQuery += "FROM TransGSPOnline WHERE (TransTypeNumber = " + boRptBasic.ReportTypeNumber + ")";
                strQuery += ") AS InvoiceOnline ON " + strHeadTable + ".TransHeadNumber = InvoiceOnline.TransHeadNumber LEFT OUTER JOIN MstrSeries ON " + strHeadTable + ".SeriesNumber = MstrSeries.SeriesNumber ";
                // The closing bracket has no trailing space, so the next condition starts as ")AND
                // (", which still parses.
                strQuery += "WHERE (TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ")";

                // Key 0 keeps heads that have a GST number or an online record. Key 1 keeps only
                // heads with an online record. Key 2 keeps heads that have a GST number or no
                // online record. Any other value adds no condition.
                if (boRptBasic.ReportKeyNumber == 0)
                {
                    // Under SQL comparison rules, a NULL GSTNumber does not satisfy <> '', so such
                    // heads need an online record to be kept.
                    strQuery += "AND ((" + strHeadTable + ".GSTNumber <> '') OR (InvoiceOnline.TransHeadNumber IS NOT NULL)) ";
                }
                else if (boRptBasic.ReportKeyNumber == 1)
                {
                    strQuery += "AND (InvoiceOnline.TransHeadNumber IS NOT NULL) ";
                }
                else if (boRptBasic.ReportKeyNumber == 2)
                {
                    strQuery += "AND ((" + strHeadTable + ".GSTNumber <> '') OR (InvoiceOnline.TransHeadNumber IS NULL)) ";
                }

                // Rows are sorted by date and then by transaction number within each date.
                strQuery += "ORDER BY " + strHeadTable + ".TransactionDate, " + strHeadTable + ".TransactionNumber ";

                dataTbl = BLDataAccess.ExecuteDataQuery(strQuery);
                return dataTbl;
            }
            catch (Exception ex)
            {
                // The method returns null on failure, with the message recorded in objErr.
                objErr.SetError(-1, "ShowReportEInvoiceReport", ex.Message);
                return null;
            }
        }
        #endregion
    }
}
