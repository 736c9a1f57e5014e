/*
 * Builds report queries as SQL text and returns their results as DataTables. Each method puts
 * together column, table, filter and ordering fragments from the report object's dates and
 * numbers, wrapping each date in chrDate. It runs the text through BLDataAccess.ExecuteDataQuery
 * and, in three methods, copies BLDataAccess.objErr into this class's objErr. Any exception makes
 * a method return null instead of a table. ShowTripSheet also joins its query result in memory
 * with ledger balances from the accounts report layer and builds a new table from the combined
 * rows.
 */
using System;
using System.Data;
using BasicTools.BOL;
using System.Linq;
using TransTools.BOL;
using GeneralTools.BOL;
using System.Windows.Forms;
using UserControls;
namespace Inventory.DAL
{
    public partial class DAReportDataQuery
    {
        /// <summary>
        /// Lists sales bills in the date range and adds each customer's ledger balance taken before
        /// the range starts, so a trip sheet shows prior balance, bill amount and their sum.
        /// </summary>
        public DataTable ShowTripSheet(BOReportBasic boRptBasic)
        {
            string strMainQuery = "";
            string strQueryColumns = "";
            string strQueryTables = "";
            string strQueryFilters = "";
            // Groups and sort stay empty but are still concatenated, so the final text keeps
            // SELECT, FROM, WHERE, ORDER BY in that order.
            string strQueryGroups = "";
            string strQuerySort = "";
            string strQueryOrder = "";

            DataTable dtbl = new DataTable();
            DataTable dtblLedger = new DataTable();
            DataTable dtblBill = new DataTable();
            try
            {
                strQueryColumns = "SELECT MstrAreaCodes.AreaCodeName, MstrLedger.LedgerName AS LedgerNameSalesman, TransSalesHead.TransactionNumber, TransSalesHead.LedgerNumber, TransSalesHead.CustomerName, TransSalesHead.TransactionAmount ";
                strQueryTables = "FROM (((TransSalesHead LEFT OUTER JOIN MstrLedger ON TransSalesHead.LedgerNumberSalesman = MstrLedger.LedgerNumber) LEFT OUTER JOIN MstrLedgerDetails ON TransSalesHead.LedgerNumber = MstrLedgerDetails.LedgerNumber) LEFT OUTER JOIN MstrAreaCodes ON MstrLedgerDetails.AreaCodeNumber = MstrAreaCodes.AreaCodeNumber) ";
                // BETWEEN includes both ends, so bills dated on the start or stop day are both
                // listed.
                strQueryFilters = "WHERE (TransSalesHead.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                // A zero number means "all", so that filter is left out; ReportTypeNumber selects
                // an area code and ReportKeyNumber a salesman ledger.
                if (boRptBasic.ReportTypeNumber != 0)
                {
                    strQueryFilters += "AND (MstrLedgerDetails.AreaCodeNumber = " + boRptBasic.ReportTypeNumber + ") ";
                }
                if (boRptBasic.ReportKeyNumber != 0)
                {
                    strQueryFilters += "AND (TransSalesHead.LedgerNumberSalesman = " + boRptBasic.ReportKeyNumber + ") ";
                }
                // The join below keeps the order of the SQL rows, so this ordering by area,
                // salesman, ledger sort order and customer is the final row order.
                strQueryOrder = "ORDER BY MstrAreaCodes.AreaCodeName, MstrLedger.LedgerName, MstrLedgerDetails.LedgerSortOrder, TransSalesHead.CustomerName ";
                strMainQuery = strQueryColumns + strQueryTables + strQueryFilters + strQueryGroups + strQuerySort + strQueryOrder;
                dtbl = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strMainQuery);
                objErr = DataAccess.BLL.BLDataAccess.objErr;
                // Balances are taken as of the day before the report start, e.g. a start on day 10
                // asks for balances at day 9, so the period's own bills are not counted twice when
                // added below.
                dtblLedger = new Accounts.DAL.DAReportAccounts().EntireLedgerBalance(boRptBasic.ReportStartDate.AddDays(-1));

                // A group join followed by DefaultIfEmpty acts as a left join: a bill whose
                // LedgerNumber has no balance row still appears, with LedgerBalance 0. A ledger
                // with several balance rows would repeat the bill once per match. A DBNull in
                // LedgerNumber, TransactionNumber or TransactionAmount makes Field throw, and the
                // catch then returns null.
                var query = from p in dtbl.AsEnumerable()
                            join t in dtblLedger.AsEnumerable() on p.Field<int>("LedgerNumber") equals t.Field<int>("LedgerNumber")
                                into tempJoin
                            from leftJoin in tempJoin.DefaultIfEmpty()
                            select new
                            {
                                AreaCodeName = p.Field<string>("AreaCodeName"),
                                LedgerNameSalesman = p.Field<string>("LedgerNameSalesman"),
                                TransactionNumber = p.Field<int>("TransactionNumber"),
                                CustomerName = p.Field<string>("CustomerName"),
                                LedgerNumber = p.Field<int>("LedgerNumber"),
                                TransactionAmount = p.Field<double>("TransactionAmount"),
                                LedgerBalance = (leftJoin == null) ? 0 : leftJoin.Field<double>("LedgerBalance"),
                            };
                // The column order here is the column order callers receive.
                DataTable tbl = new DataTable();
                tbl.Columns.Add("AreaCodeName", typeof(string));
                tbl.Columns.Add("LedgerNameSalesman", typeof(string));
                tbl.Columns.Add("TransactionNumber", typeof(Int32));
                tbl.Columns.Add("LedgerNumber", typeof(Int32));
                tbl.Columns.Add("CustomerName", typeof(string));
                tbl.Columns.Add("LedgerBalance", typeof(double));
                tbl.Columns.Add("TransactionAmount", typeof(double));
                tbl.Columns.Add("TotalBalance", typeof(double));

                // The raw query table is dropped; from here on dtbl is the newly built table.
                dtbl = tbl;

                // ToList runs the join once before any rows are added.
                var results = query.ToList();

                foreach (var result in results)
                {
                    DataRow drw = dtbl.NewRow();
                    drw["AreaCodeName"] = result.AreaCodeName;
                    drw["LedgerNameSalesman"] = result.LedgerNameSalesman;
                    drw["TransactionNumber"] = result.TransactionNumber;
                    drw["LedgerNumber"] = result.LedgerNumber;
                    drw["CustomerName"] = result.CustomerName;
                    drw["LedgerBalance"] = result.LedgerBalance;
                    drw["TransactionAmount"] = result.TransactionAmount;
                    // Example: a prior balance of 500 and a bill of 120 give a TotalBalance of
                    // 620.
                    drw["TotalBalance"] = result.LedgerBalance + result.TransactionAmount;
                    dtbl.Rows.Add(drw);
                }
            }
            catch
            {
                // Callers must check for null; a partly filled table is never returned.
                dtbl = null;
            }
            return dtbl;
        }//ShowTripSheet

        /// <summary>
        /// Lists purchase bills in the date range whose entered amount differs from the supplier's
        /// document amount by more than 1.
        /// </summary>
        public DataTable ShowReportPurchaseVariation(BOReportBasic boRptBasic)
        {
            string queryString = "";
            string queryColumns = "";
            string queryTables = "";
            string queryFilters = "";
            string queryGroups = "";
            string querySort = "";
            string queryOrder = "";

            DataTable rsData = new DataTable();
            try
            {
                // VariationAmount is entered minus document amount, e.g. 1050 - 1000 = 50,
                // negative when the entry is lower. Every row also carries a fixed TransTypeNumber
                // of 101.
                queryColumns = "SELECT TransPurchaseHead.TransHeadNumber, MstrSeries.SeriesCode, TransPurchaseHead.TransactionNumber, TransPurchaseHead.TransactionDate, TransPurchaseHead.CustomerName, TransPurchaseHead.DocumentNumber, TransPurchaseHead.DocumentDate, TransPurchaseHead.DocumentAmount, TransPurchaseHead.TransactionAmount, (TransPurchaseHead.TransactionAmount - TransPurchaseHead.DocumentAmount) AS VariationAmount, 101 AS TransTypeNumber ";
                queryTables = "FROM TransPurchaseHead INNER JOIN MstrSeries ON TransPurchaseHead.SeriesNumber = MstrSeries.SeriesNumber ";
                queryFilters = "WHERE (TransPurchaseHead.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                // Differences of 1 or less in either direction are dropped: 100.5 against 100 is
                // excluded, 102 against 100 is listed.
                queryFilters += "AND (ABS(TransPurchaseHead.TransactionAmount - TransPurchaseHead.DocumentAmount) > 1)";
                // Here ReportTypeNumber filters the series and ReportKeyNumber the supplier
                // ledger; zero skips each filter.
                if (boRptBasic.ReportTypeNumber != 0)
                {
                    queryFilters += "AND (TransPurchaseHead.SeriesNumber = " + boRptBasic.ReportTypeNumber + ") ";
                }
                if (boRptBasic.ReportKeyNumber != 0)
                {
                    queryFilters += "AND (TransPurchaseHead.LedgerNumber = " + boRptBasic.ReportKeyNumber + ") ";
                }
                queryOrder = "ORDER BY TransPurchaseHead.TransactionNumber";
                queryString = queryColumns + queryTables + queryFilters + queryGroups + querySort + queryOrder;
                rsData = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(queryString);
                objErr = DataAccess.BLL.BLDataAccess.objErr;
            }
            catch
            {
                rsData = null;
            }
            return rsData;
        }

        /// <summary>
        /// Lists deleted item price records from RecycleItemPrice. Left joins keep a record even
        /// when its item or user master row no longer exists, leaving ItemName, ItemCode or
        /// UserName empty.
        /// </summary>
        public DataTable ShowReportItemPriceTrash(BOReportBasic boRptBasic)
        {
            string queryString = "";
            string queryColumns = "";
            string queryTables = "";
            string queryFilters = "";
            string queryGroups = "";
            string querySort = "";
            string queryOrder = "";

            DataTable rsData = new DataTable();
            try
            {
                queryColumns = "SELECT RecycleItemPrice.TrashPriceNumber, RecycleItemPrice.TrashDateTime, RecycleItemPrice.UserNumberTrash, MstrUsers.UserName, RecycleItemPrice.CounterNameTrash, RecycleItemPrice.TrashSource, RecycleItemPrice.PriceNumber, RecycleItemPrice.ItemNumber, MstrItems.ItemName, MstrItems.ItemCode, RecycleItemPrice.UnitNumber, RecycleItemPrice.BatchNumber, RecycleItemPrice.PurchasePrice, RecycleItemPrice.ItemCostPrice, RecycleItemPrice.MinOperatingPrice, RecycleItemPrice.BranchSalesPrice, RecycleItemPrice.DealerSalesPrice, RecycleItemPrice.MemberSalesPrice, RecycleItemPrice.RetailSalesPrice, RecycleItemPrice.MaxRetailPrice ";
                queryTables = "FROM RecycleItemPrice LEFT OUTER JOIN MstrItems ON RecycleItemPrice.ItemNumber = MstrItems.ItemNumber LEFT OUTER JOIN MstrUsers ON RecycleItemPrice.UserNumberTrash = MstrUsers.UserNumber ";
                // The time parts widen the range from the start of the first day to 23:59 of the
                // last day, because TrashDateTime holds a time as well as a date.
                queryFilters = "WHERE (RecycleItemPrice.TrashDateTime BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy 00:00") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy 23:59") + chrDate + ") ";
                if (boRptBasic.ReportTypeNumber != 0)
                {
                    // ReportTypeNumber picks the user who deleted the record and ReportKeyNumber
                    // the item; zero skips each filter.
                    queryFilters += "AND (RecycleItemPrice.UserNumberTrash = " + boRptBasic.ReportTypeNumber + ") ";
                }
                if (boRptBasic.ReportKeyNumber != 0)
                {
                    queryFilters += "AND (RecycleItemPrice.ItemNumber = " + boRptBasic.ReportKeyNumber + ") ";
                }
                // Newest deletions come first.
                queryOrder = "ORDER BY RecycleItemPrice.TrashDateTime DESC";
                queryString = queryColumns + queryTables + queryFilters + queryGroups + querySort + queryOrder;
                rsData = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(queryString);
                objErr = DataAccess.BLL.BLDataAccess.objErr;
            }
            catch
            {
                rsData = null;
            }
            return rsData;
        }


        /// <summary>
        /// Lists bills by the supplier or customer document date rather than the transaction date.
        /// The table is chosen from ReportTypeNumber by AssignReportTables, so the same query
        /// serves several transaction types.
        /// </summary>
        public DataTable ShowReportDocumentDateWise(BOReportGeneral boRptBasic)
        {
            string queryString = "", filterString = "", tableName = "", detailName = "", billName = "";
            DataTable rsData = new DataTable();
            try
            {
                AssignReportTables(boRptBasic.ReportTypeNumber, ref tableName, ref detailName, ref billName);
                queryString = "SELECT TransHeadNumber, TransactionNumber, TransactionDate, DocumentNumber, DocumentDate, ";
                // SQL engines get CASE and JET gets IIF. Both map AccountType 1 to Cash, 2 to
                // Credit and any other value to Card.
                if (DataAccess.BLL.BLDataAccess.IsSQLEngine)
                {
                    queryString += "CASE WHEN AccountType = 1 THEN 'Cash' ELSE CASE WHEN AccountType = 2 THEN 'Credit' ELSE 'Card' END END ";
                }
                else //JET
                {
                    queryString += "IIF(AccountType = 1, 'Cash',IIF(AccountType = 2, 'Credit','Card'))";
                }
                queryString += "AS AccountType, CustomerName, DiscountAmount, TransactionAmount ";
                queryString += "FROM " + tableName + " WHERE (" + tableName + ".DocumentDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                // A nonzero global LocationNumber limits the report to that location.
                if (BOGlobal.LocationNumber != 0) queryString += "AND (" + tableName + ".LocationNumber = " + BOGlobal.LocationNumber + ") ";
                // ReportKeyNumber is compared with the stored AccountType number, e.g. 2 keeps
                // only credit bills, while the selected column shows the text label.
                if (boRptBasic.ReportKeyNumber != 0) queryString += "AND (" + tableName + ".AccountType = " + boRptBasic.ReportKeyNumber + ") ";
                // GroupKeyNumber, when nonzero, limits the report to one ledger.
                if (boRptBasic.GroupKeyNumber != 0) queryString += "AND (" + tableName + ".LedgerNumber = " + boRptBasic.GroupKeyNumber + ") ";
                // Extra filter conditions are added only when a filter object exists and is
                // switched on, and they must come before ORDER BY is appended.
                if (boRptBasic.boReportFilter != null && boRptBasic.boReportFilter.FilterEnabled)
                {
                    filterString = ReportFilterQueryInvoice(boRptBasic.boReportFilter, tableName);
                    queryString += filterString;
                }
                queryString = queryString + "ORDER BY " + tableName + ".TransactionNumber ";
                rsData = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(queryString);
            }
            catch
            {
                rsData = null;
            }
            return rsData;
        }
    }
}
