/*
 * Supplies the fixed choices for how each stock, sales, purchase or batch report is grouped or
 * valued. Most come as a DataTable of NumberColumn and NameColumn rows; the sales statement list
 * is an enum converted by BLGeneralOptions. The chosen NumberColumn value is what the same-named
 * method of BLReportDataLookup compares against to pick a filter list. A number with no branch
 * there gets null or a fallback list. The class holds no state, and each method returns null if
 * anything throws.
 */
using System;
using System.Data;
using MasterTools;
using MasterTools.BLL;
using GeneralTools.BLL;

namespace Inventory.BLL
{
    public class BLReportTypeLookup
    {
        /// <summary>
        /// Lookup list for stock ledger report
        /// </summary>
        /// <returns></returns>
        public DataTable LookupStockLedger()
        {
            try
            {
                // A new table is built on each call, so callers may add or remove rows without
                // affecting later calls.
                DataTable dtbAllRecords = new DataTable();
                // The columns are declared without a type, so they default to string and the
                // numbers are stored as text, e.g. 112 as "112"; compare them as strings or
                // convert them first.
                dtbAllRecords.Columns.Add(new DataColumn("NumberColumn"));
                dtbAllRecords.Columns.Add(new DataColumn("NameColumn"));
                DataRow dtrNewReportType;
                // Rows are added in the order 0, 1, 2, 4, 8, 10, 31, 112, which is not a
                // contiguous range. Number 3 is handled by BLReportDataLookup.LookupStockLedger
                // but not offered here.
                dtrNewReportType = dtbAllRecords.NewRow();
                // Item Wise (0) has no branch in BLReportDataLookup.LookupStockLedger, which
                // returns null for it.
                dtrNewReportType["NumberColumn"] = 0;
                dtrNewReportType["NameColumn"] = "Item Wise";
                dtbAllRecords.Rows.Add(dtrNewReportType);
                dtrNewReportType = dtbAllRecords.NewRow();
                dtrNewReportType["NumberColumn"] = 1;
                dtrNewReportType["NameColumn"] = "Group Wise";
                dtbAllRecords.Rows.Add(dtrNewReportType);
                dtrNewReportType = dtbAllRecords.NewRow();
                dtrNewReportType["NumberColumn"] = 2;
                dtrNewReportType["NameColumn"] = "Category Wise";
                dtbAllRecords.Rows.Add(dtrNewReportType);
                dtrNewReportType = dtbAllRecords.NewRow();
                dtrNewReportType["NumberColumn"] = 4;
                dtrNewReportType["NameColumn"] = "HSN Code Wise";
                dtbAllRecords.Rows.Add(dtrNewReportType);
                dtrNewReportType = dtbAllRecords.NewRow();
                dtrNewReportType["NumberColumn"] = 8;
                dtrNewReportType["NameColumn"] = "Manufacture Wise";
                dtbAllRecords.Rows.Add(dtrNewReportType);
                dtrNewReportType = dtbAllRecords.NewRow();
                dtrNewReportType["NumberColumn"] = 10;
                dtrNewReportType["NameColumn"] = "Supplier Wise";
                dtbAllRecords.Rows.Add(dtrNewReportType);
                dtrNewReportType = dtbAllRecords.NewRow();
                dtrNewReportType["NumberColumn"] = 31;
                dtrNewReportType["NameColumn"] = "GST Rate Wise";
                dtbAllRecords.Rows.Add(dtrNewReportType);
                dtrNewReportType = dtbAllRecords.NewRow();
                // 112 is matched by the last numbered branch in
                // BLReportDataLookup.LookupStockLedger.
                dtrNewReportType["NumberColumn"] = 112;
                dtrNewReportType["NameColumn"] = "Stock Point Wise";
                dtbAllRecords.Rows.Add(dtrNewReportType);
                return dtbAllRecords;
            }
            catch (Exception ex)
            {
                // Any exception becomes null; the same holds for every method in this class.
                return null;
            }
        }

        /// <summary>
        /// Lookup List for Sales Statement
        /// </summary>
        /// <returns></returns>
		public DataTable LookupSalesStatement()
        {
            DataTable dtbAllRecords = new DataTable();
            try
            {
		        BLGeneralOptions objCommonMethods = new BLGeneralOptions();
				// Unlike the other methods, these rows come from the eInvoiceGrouping enum through
				// EnumToDataTable. The numbers and captions follow that enum's members, and the
				// column names follow that helper.
				dtbAllRecords = objCommonMethods.EnumToDataTable(typeof(Inventory.BOL.eInvoiceGrouping));
                return dtbAllRecords;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// LookUp for Stock Valuation
        /// </summary>
        /// <returns></returns>
        public DataTable LookupStockValuation()
        {
            try
            {
                DataTable dtbAllRecords = new DataTable();
                dtbAllRecords.Columns.Add(new DataColumn("NumberColumn"));
                dtbAllRecords.Columns.Add(new DataColumn("NameColumn"));
                DataRow dtrNewReportType;
                dtrNewReportType = dtbAllRecords.NewRow();
                // Numbers 1 to 4 are the lngTypeNumber values of
                // BLReportDataLookup.LookupStockValuation: 1 gives one blank row, 2
                // ePhysicalStockValue, 3 ePriceType and 4 eStockValueRealTime.
                dtrNewReportType["NumberColumn"] = 1;
                dtrNewReportType["NameColumn"] = "First In First Out (FIFO)";
                dtbAllRecords.Rows.Add(dtrNewReportType);
                dtrNewReportType = dtbAllRecords.NewRow();
                dtrNewReportType["NumberColumn"] = 2;
                dtrNewReportType["NameColumn"] = "Last Transaction Price";
                dtbAllRecords.Rows.Add(dtrNewReportType);
                dtrNewReportType = dtbAllRecords.NewRow();
                dtrNewReportType["NumberColumn"] = 3;
                dtrNewReportType["NameColumn"] = "Current Master Price";
                dtbAllRecords.Rows.Add(dtrNewReportType);
                dtrNewReportType = dtbAllRecords.NewRow();
                dtrNewReportType["NumberColumn"] = 4;
                dtrNewReportType["NameColumn"] = "Real Time Value";
                dtbAllRecords.Rows.Add(dtrNewReportType);
                return dtbAllRecords;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Look Up For Pending Receipts Report Type
        /// </summary>
        /// <returns></returns>
        public DataTable LookupPurchaseLiaility()
        {
            try
            {
                // The table has the same two-column shape as the other fixed lists, so one
                // NumberColumn/NameColumn binding fits every method here.
                DataTable dtbAllRecords = new DataTable();
                dtbAllRecords.Columns.Add(new DataColumn("NumberColumn"));
                dtbAllRecords.Columns.Add(new DataColumn("NameColumn"));
                DataRow dtrNewReportType;
                dtrNewReportType = dtbAllRecords.NewRow();
                dtrNewReportType["NumberColumn"] = 1;
                dtrNewReportType["NameColumn"] = "Invoice Wise";
                dtbAllRecords.Rows.Add(dtrNewReportType);
                dtrNewReportType = dtbAllRecords.NewRow();
                dtrNewReportType["NumberColumn"] = 2;
                dtrNewReportType["NameColumn"] = "Item Wise";
                dtbAllRecords.Rows.Add(dtrNewReportType);
                dtrNewReportType = dtbAllRecords.NewRow();
                dtrNewReportType["NumberColumn"] = 3;
                dtrNewReportType["NameColumn"] = "Date Wise";
                dtbAllRecords.Rows.Add(dtrNewReportType);
                dtrNewReportType = dtbAllRecords.NewRow();
                dtrNewReportType["NumberColumn"] = 4;
                dtrNewReportType["NameColumn"] = "Item Summary";
                dtbAllRecords.Rows.Add(dtrNewReportType);
                return dtbAllRecords;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// LookUp For Item Group Report
        /// </summary>
        /// <returns></returns>
        public DataTable LookupItemGroup()
        {
            try
            {
                DataTable dtbAllRecords = new DataTable();
                dtbAllRecords.Columns.Add(new DataColumn("NumberColumn"));
                dtbAllRecords.Columns.Add(new DataColumn("NameColumn"));
                DataRow dtrNewReportType;
                dtrNewReportType = dtbAllRecords.NewRow();
                // Numbering starts at 1 here, whereas LookupStockLedger uses 0 for Item Wise, so
                // the same caption maps to different numbers in different lists.
                dtrNewReportType["NumberColumn"] = 1;
                dtrNewReportType["NameColumn"] = "Item Wise";
                dtbAllRecords.Rows.Add(dtrNewReportType);
                dtrNewReportType = dtbAllRecords.NewRow();
                dtrNewReportType["NumberColumn"] = 2;
                dtrNewReportType["NameColumn"] = "Group Wise";
                dtbAllRecords.Rows.Add(dtrNewReportType);
                return dtbAllRecords;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Lookup List For Item Stock Summary
        /// </summary>
        /// <returns></returns>
        public DataTable LookupStockSummary()
        {
            try
            {
                DataTable dtbAllRecords = new DataTable();
                dtbAllRecords.Columns.Add(new DataColumn("NumberColumn"));
                dtbAllRecords.Columns.Add(new DataColumn("NameColumn"));
                DataRow dtrNewReportType;
                dtrNewReportType = dtbAllRecords.NewRow();
                // Only 3 and 4 are offered, the same numbers and captions as the last two rows of
                // LookupStockValuation. BLReportDataLookup.LookupStockValuation maps them to
                // ePriceType and eStockValueRealTime.
                dtrNewReportType["NumberColumn"] = 3;
                dtrNewReportType["NameColumn"] = "Current Master Price";
                dtbAllRecords.Rows.Add(dtrNewReportType);
                dtrNewReportType = dtbAllRecords.NewRow();
                dtrNewReportType["NumberColumn"] = 4;
                dtrNewReportType["NameColumn"] = "Real Time Value";
                dtbAllRecords.Rows.Add(dtrNewReportType);
                return dtbAllRecords;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Lookup List for batch stock report
        /// </summary>
        /// <returns></returns>
        public DataTable LookupBatchStock()
        {
            try
            {
                DataTable dtbAllRecords = new DataTable();
                dtbAllRecords.Columns.Add(new DataColumn("NumberColumn"));
                dtbAllRecords.Columns.Add(new DataColumn("NameColumn"));
                DataRow dtrNewReportType;
                dtrNewReportType = dtbAllRecords.NewRow();
                // 21, 27, 26, 25 and 29 are the branches of BLReportDataLookup.LookupBatchStock.
                // They are added in this order, not sorted, and that method's branch 6 has no row
                // here.
                dtrNewReportType["NumberColumn"] = 21;
                dtrNewReportType["NameColumn"] = "Item Wise";
                dtbAllRecords.Rows.Add(dtrNewReportType);
                dtrNewReportType = dtbAllRecords.NewRow();
                dtrNewReportType["NumberColumn"] = 27;
                dtrNewReportType["NameColumn"] = "Brand Group";
                dtbAllRecords.Rows.Add(dtrNewReportType);
                dtrNewReportType = dtbAllRecords.NewRow();
                dtrNewReportType["NumberColumn"] = 26;
                dtrNewReportType["NameColumn"] = "Colour Group";
                dtbAllRecords.Rows.Add(dtrNewReportType);
                dtrNewReportType = dtbAllRecords.NewRow();
                dtrNewReportType["NumberColumn"] = 25;
                dtrNewReportType["NameColumn"] = "Size Group";
                dtbAllRecords.Rows.Add(dtrNewReportType);
                dtrNewReportType = dtbAllRecords.NewRow();
                // 27 is already the Brand Group number in this list. The data lookup's branch for
                // 29 also passes 27 to ListAccountOthers, so the same value plays two separate
                // roles.
                dtrNewReportType["NumberColumn"] = 29;
                dtrNewReportType["NameColumn"] = "Supplier Wise";
                dtbAllRecords.Rows.Add(dtrNewReportType);
                return dtbAllRecords;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Offers a single valuation choice, 3 (Current Master Price), matching the third row of
        /// LookupStockValuation. The result has exactly one row unless an exception gives null.
        /// </summary>
        public DataTable LookupBatchStockValue()
        {
            try
            {
                DataTable dtbAllRecords = new DataTable();
                dtbAllRecords.Columns.Add(new DataColumn("NumberColumn"));
                dtbAllRecords.Columns.Add(new DataColumn("NameColumn"));
                DataRow dtrNewReportType;
                dtrNewReportType = dtbAllRecords.NewRow();
                dtrNewReportType["NumberColumn"] = 3;
                dtrNewReportType["NameColumn"] = "Current Master Price";
                dtbAllRecords.Rows.Add(dtrNewReportType);
                return dtbAllRecords;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
    }
}
