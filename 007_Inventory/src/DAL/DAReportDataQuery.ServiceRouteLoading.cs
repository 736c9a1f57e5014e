/*
 * Builds report queries over sales and service transactions and item masters as SQL text, runs
 * each through BLDataAccess.ExecuteDataQuery and returns a DataTable. Each method follows the same
 * path: SELECT and FROM text, then a WHERE part that starts with an inclusive date range from
 * ReportStartDate to ReportStopDate and gains AND conditions only for nonzero filter numbers, then
 * grouping and ordering, joined in that order. The service reports first call AssignReportTables
 * with the report type to get the head and service table names they read. The route statement also
 * merges ledger balances from DAReportAccounts and runs one more query per ledger to list the
 * items it bought. Every method catches any exception and returns null, so callers must tell null
 * apart from an empty table.
 */
using System;
using System.Data;
using System.Linq;
using BasicTools.BLL;
using BasicTools.BOL;
using GeneralTools.BOL;
using TransTools.BOL;
using Accounts.DAL;
using DataAccess.BLL;

namespace Inventory.DAL
{
    public partial class DAReportDataQuery
    {
        /// <summary>
        /// Lists each service line in the period, one row per line with no aggregation, sorted by
        /// service name. A nonzero ReportKeyNumber narrows the list to one ServiceNumber, and a
        /// nonzero BOGlobal.LocationNumber narrows it to that location.
        /// </summary>
        public DataTable ShowReportServiceWise(BOReportGeneral boRptBasic)
        {
            string strSql = "";
            string strQry01 = "";
            string strTransHeadTable = "";
            string strTransDetailsTable = "";
            string strTransServiceTable = "";
            var dtbl = new DataTable();

            try
            {
                // The three table-name variables are passed by ref, and the SQL below is built
                // from the head and service names left in them, so every column reference follows
                // the report type.
                AssignReportTables(boRptBasic.ReportTypeNumber, ref strTransHeadTable, ref strTransDetailsTable, ref strTransServiceTable);

                strSql = "SELECT " + strTransHeadTable + ".TransHeadNumber, " + strTransHeadTable + ".TransactionNumber, " +
                         "MstrService.ServiceName AS ItemName, " + strTransServiceTable + ".ItemUnitRate AS ItemUnitPrice, " +
                         strTransServiceTable + ".ItemQuantity, " + strTransServiceTable + ".ItemDiscAmount, " + 
                         strTransServiceTable + ".SalesTaxRate, " + strTransServiceTable + ".SalesTaxAmount, " +
                         strTransServiceTable + ".ItemCessAmount, " + strTransServiceTable + ".ItemKFCAmount, " + 
                         strTransServiceTable + ".ItemTotalAmount ";
                strSql += "FROM ((" + strTransHeadTable + " INNER JOIN " + strTransServiceTable + " ON " + strTransHeadTable + ".TransHeadNumber = " + strTransServiceTable + ".TransHeadNumber) " +
                          "INNER JOIN MstrService ON " + strTransServiceTable + ".ServiceNumber = MstrService.ServiceNumber) ";
                // BETWEEN is inclusive at both ends. Each date is written as a two-digit day, an
                // abbreviated month name and a four-digit year, with chrDate on both sides. The
                // month name comes from the current culture.
                strQry01 = "WHERE (" + strTransHeadTable + ".TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " +
                                      chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";

                // A location number of zero adds no condition, so every location is included.
                if (BOGlobal.LocationNumber != 0)
                    strQry01 += "AND (" + strTransHeadTable + ".LocationNumber = " + BOGlobal.LocationNumber + ") ";
                if (boRptBasic.ReportKeyNumber != 0)
                    strQry01 += "AND (" + strTransServiceTable + ".ServiceNumber = " + boRptBasic.ReportKeyNumber + ") ";
                
                strSql += strQry01;
                strSql += "ORDER BY MstrService.ServiceName ";

                dtbl = BLDataAccess.ExecuteDataQuery(strSql);
                return dtbl;
            }
            catch (Exception)
            {
                // Any failure while building or running the query yields null rather than an empty
                // table.
                return null;
            }
        }

        /// <summary>
        /// Totals service lines per service and tax rate. SalesTaxRate is both selected and
        /// grouped, so a service sold at two different rates comes back as two rows.
        /// </summary>
        public DataTable ShowReportServiceSummary(BOReportBasic boRptBasic)
        {
            string strSql = "";
            string strQry01 = "";
            string strTransHeadTable = "";
            string strTransDetailsTable = "";
            string strTransServiceTable = "";
            var dtbl = new DataTable();

            try
            {
                AssignReportTables(boRptBasic.ReportTypeNumber, ref strTransHeadTable, ref strTransDetailsTable, ref strTransServiceTable);

                // COUNT returns the number of service lines with a non-null ItemQuantity, not the
                // total of the quantities, even though the alias says Sum. SumOfDiscQuantity is
                // the constant zero.
                strSql = "SELECT MstrService.ServiceName AS MasterKeyName, " + strTransServiceTable + ".ServiceNumber AS MasterKeyNumber, " +
                         "AVG(" + strTransServiceTable + ".ItemUnitRate) AS AvgOfNetUnitPrice, COUNT(" + strTransServiceTable + ".ItemQuantity) AS SumOfItemQuantity, " +
                         "0 AS SumOfDiscQuantity, " + strTransServiceTable + ".SalesTaxRate ";
                // For type 107, the discount, tax, cess and KFC columns are constant zeros, and
                // the total is summed from GrossAmount instead of ItemTotalAmount. The column
                // names stay the same in both branches.
                if (boRptBasic.ReportTypeNumber == 107)
                {
                    strSql += ", 0 AS SumOfItemDiscAmount, 0 AS SumOfSalesTaxAmount, " +
                              "0 AS SumOfItemCessAmount, 0 AS SumOfKFCAmount, " +
                              "SUM(" + strTransServiceTable + ".GrossAmount) AS SumOfItemTotalAmount ";
                }
                else
                {
                    strSql += ", SUM(" + strTransServiceTable + ".ItemDiscAmount) AS SumOfItemDiscAmount, SUM(" + strTransServiceTable + ".SalesTaxAmount) AS SumOfSalesTaxAmount, " +
                              "SUM(" + strTransServiceTable + ".ItemCessAmount) AS SumOfItemCessAmount, SUM(" + strTransServiceTable + ".ItemKFCAmount) AS SumOfKFCAmount, " +
                              "SUM(" + strTransServiceTable + ".ItemTotalAmount) AS SumOfItemTotalAmount ";
                }
                strSql += "FROM ((" + strTransHeadTable + " INNER JOIN " + strTransServiceTable + " ON " + strTransHeadTable + ".TransHeadNumber = " + strTransServiceTable + ".TransHeadNumber) " +
                          "INNER JOIN MstrService ON " + strTransServiceTable + ".ServiceNumber = MstrService.ServiceNumber) ";

                strQry01 = "WHERE (" + strTransHeadTable + ".TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " +
                                      chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";

                if (BOGlobal.LocationNumber != 0)
                    strQry01 += "AND (" + strTransHeadTable + ".LocationNumber = " + BOGlobal.LocationNumber + ") ";
                // Here the key number filters on the head's LedgerNumber, whereas in
                // ShowReportServiceWise it selects a service.
                if (boRptBasic.ReportKeyNumber != 0)
                    strQry01 += "AND (" + strTransHeadTable + ".LedgerNumber = " + boRptBasic.ReportKeyNumber + ") ";
                
                strSql += strQry01;
                strSql += "GROUP BY MstrService.ServiceName, " + strTransServiceTable + ".ServiceNumber, " + strTransServiceTable + ".SalesTaxRate ";
                strSql += "ORDER BY MstrService.ServiceName";

                dtbl = BLDataAccess.ExecuteDataQuery(strSql);
                return dtbl;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Totals service lines per service group. Only the date range and location apply, because
        /// the key number is not used.
        /// </summary>
        public DataTable ShowReportServiceGroupWise(BOReportBasic boRptBasic)
        {
            string strSql = "";
            string strQry01 = "";
            string strTransHeadTable = "";
            string strTransDetailsTable = "";
            string strTransServiceTable = "";
            var dtbl = new DataTable();

            try
            {
                AssignReportTables(boRptBasic.ReportTypeNumber, ref strTransHeadTable, ref strTransDetailsTable, ref strTransServiceTable);

                strSql = "SELECT MstrServiceGroups.ServiceGroupName AS MasterKeyName, MstrService.ServiceGroupNumber AS MasterKeyNumber, " +
                         "AVG(" + strTransServiceTable + ".ItemUnitRate) AS AvgOfNetUnitPrice, COUNT(" + strTransServiceTable + ".ItemQuantity) AS SumOfItemQuantity, " +
                         "SUM(" + strTransServiceTable + ".ItemDiscAmount) AS SumOfItemDiscAmount, SUM(" + strTransServiceTable + ".SalesTaxAmount) AS SumOfSalesTaxAmount, " +
                         "SUM(" + strTransServiceTable + ".ItemCessAmount) AS SumOfItemCessAmount, SUM(" + strTransServiceTable + ".ItemKFCAmount) AS SumOfKFCAmount, " +
                         "SUM(" + strTransServiceTable + ".ItemTotalAmount) AS SumOfItemTotalAmount ";

                strSql += "FROM (((" + strTransHeadTable + " INNER JOIN " + strTransServiceTable + " ON " + strTransHeadTable + ".TransHeadNumber = " + strTransServiceTable + ".TransHeadNumber) " +
                          "INNER JOIN MstrService ON " + strTransServiceTable + ".ServiceNumber = MstrService.ServiceNumber) ";
                // The outer join keeps services whose ServiceGroupNumber has no match in
                // MstrServiceGroups. Their lines are still totalled, under a null group name.
                strSql += "LEFT OUTER JOIN MstrServiceGroups ON MstrService.ServiceGroupNumber = MstrServiceGroups.ServiceGroupNumber) ";

                strQry01 = "WHERE (" + strTransHeadTable + ".TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " +
                                      chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";

                if (BOGlobal.LocationNumber != 0)
                    strQry01 += "AND (" + strTransHeadTable + ".LocationNumber = " + BOGlobal.LocationNumber + ") ";

                strSql += strQry01;
                // Grouping by number as well as name keeps two groups that share a name apart.
                strSql += "GROUP BY MstrService.ServiceGroupNumber, MstrServiceGroups.ServiceGroupName ";
                strSql += "ORDER BY MstrServiceGroups.ServiceGroupName";

                dtbl = BLDataAccess.ExecuteDataQuery(strSql);
                return dtbl;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Lists items whose detail row has an ItemExpiryDate inside the inclusive range. An item
        /// appears once for each matching MstrItemDetails row.
        /// </summary>
        public DataTable ShowItemMasterExpiry(BOReportBasic boRptBasic)
        {
            string strSql = "";
            string strQry01 = "";
            string strQry02 = "";
            string strQry03 = "";
            string strQry04 = "";
            string strQry05 = "";
            string strQry06 = "";
            var dtbl = new DataTable();

            try
            {
                strQry01 = "SELECT MstrItems.ItemNumber, MstrItems.ItemName, MstrItems.ItemCode, MstrItemDetails.ExpiryDateInfo, MstrItemDetails.ItemExpiryDate ";
                strQry02 = "FROM MstrItems INNER JOIN MstrItemDetails ON MstrItems.ItemNumber = MstrItemDetails.ItemNumber ";
                strQry03 = "WHERE (MstrItemDetails.ItemExpiryDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " +
                        chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                // ReportTypeNumber picks the column the key narrows: 1 item group, 2 category, 4
                // HSN, 8 manufacturer and 10 supplier ledger. Any other type, or a zero key, adds
                // no condition.
                if (boRptBasic.ReportKeyNumber != 0)
                {
                    if (boRptBasic.ReportTypeNumber == 1)
                        strQry03 += "AND (MstrItems.ItemGroupNumber = " + boRptBasic.ReportKeyNumber + ") ";
                    else if (boRptBasic.ReportTypeNumber == 2)
                        strQry03 += "AND (MstrItems.CategoryNumber = " + boRptBasic.ReportKeyNumber + ") ";
                    else if (boRptBasic.ReportTypeNumber == 4)
                        strQry03 += "AND (MstrItems.HSNNumber = " + boRptBasic.ReportKeyNumber + ") ";
                    else if (boRptBasic.ReportTypeNumber == 8)
                        strQry03 += "AND (MstrItemDetails.ManufactureNumber = " + boRptBasic.ReportKeyNumber + ") ";
                    else if (boRptBasic.ReportTypeNumber == 10)
                        strQry03 += "AND (MstrItemDetails.LedgerNumberSupplier = " + boRptBasic.ReportKeyNumber + ") ";
                }

                // strQry04 to strQry06 are still empty here, so the query is only SELECT, FROM and
                // WHERE, with no ORDER BY.
                strSql = strQry01 + strQry02 + strQry03 + strQry04 + strQry05 + strQry06;
                
                dtbl = BLDataAccess.ExecuteDataQuery(strSql);
                // objErr takes the data layer's error object after the run, and the table is
                // returned either way.
                objErr = BLDataAccess.objErr;

                return dtbl;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Builds a per-customer sales statement with three parts for each ledger: its total sales
        /// in the period, its balance from EntireLedgerBalance at ReportStartDate, and a
        /// comma-separated list of the distinct items it bought.
        /// </summary>
        public DataTable ShowRouteStatement(BOReportBasic boRptBasic)
        {
            string strSql = "";
            string strQry01 = "";
            string strQry02 = "";
            string strQry03 = "";
            string strQry04 = "";
            string strQry05 = "";
            string strQry06 = "";
            string strSalesItemName = "";
            int intLedgerNumber = 0;
            var dtbl = new DataTable();
            var dtblBalance = new DataTable();
            var dtblSales = new DataTable();

            try
            {
                strQry01 = "SELECT TransSalesHead.LedgerNumber, MstrLedger.LedgerName, SUM(TransSalesHead.TransactionAmount) AS SumOfTransAmount ";
                strQry02 = "FROM ((TransSalesHead INNER JOIN MstrLedger ON TransSalesHead.LedgerNumber = MstrLedger.LedgerNumber) " +
                           "LEFT OUTER JOIN MstrLedgerDetails ON MstrLedger.LedgerNumber = MstrLedgerDetails.LedgerNumber) ";
                strQry03 = "WHERE (TransSalesHead.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " +
                                      chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";

                // LedgerSortOrder must appear in GROUP BY so that the ORDER BY below can sort on
                // it in this aggregated query.
                strQry05 = "GROUP BY TransSalesHead.LedgerNumber, MstrLedger.LedgerName, MstrLedgerDetails.LedgerSortOrder ";
                
                // Sales posted to ledger zero are dropped from the grouped result.
                strQry06 = "HAVING (TransSalesHead.LedgerNumber <> 0) ";

                // For now strSql holds only the ORDER BY clause, which goes at the end when the
                // full query is assembled below.
                strSql = "ORDER BY MstrLedgerDetails.LedgerSortOrder, MstrLedger.LedgerName ";

                // Type codes pick the filter: 5 agent, 2 area code, 6 cost centre, 4 salesman, 1
                // series and 3 state, and any other code adds nothing. These conditions stay in
                // strQry03 and are reused in the per-ledger item queries.
                if (boRptBasic.ReportKeyNumber != 0)
                {
                    if (boRptBasic.ReportTypeNumber == 5)
                        strQry03 += "AND (TransSalesHead.LedgerNumberAgent = " + boRptBasic.ReportKeyNumber + ") ";
                    else if (boRptBasic.ReportTypeNumber == 2)
                        strQry03 += "AND (MstrLedgerDetails.AreaCodeNumber = " + boRptBasic.ReportKeyNumber + ") ";
                    else if (boRptBasic.ReportTypeNumber == 6)
                        strQry03 += "AND (TransSalesHead.CostCentreNumber = " + boRptBasic.ReportKeyNumber + ") ";
                    else if (boRptBasic.ReportTypeNumber == 4)
                        strQry03 += "AND (TransSalesHead.LedgerNumberSalesman = " + boRptBasic.ReportKeyNumber + ") ";
                    else if (boRptBasic.ReportTypeNumber == 1)
                        strQry03 += "AND (TransSalesHead.SeriesNumber = " + boRptBasic.ReportKeyNumber + ") ";
                    else if (boRptBasic.ReportTypeNumber == 3)
                        strQry03 += "AND (TransSalesHead.StateNumber = " + boRptBasic.ReportKeyNumber + ") ";
                }

                strSql = strQry01 + strQry02 + strQry03 + strQry05 + strQry06 + strSql;

                dtbl = BLDataAccess.ExecuteDataQuery(strSql);
                objErr = BLDataAccess.objErr;

                var bizAccounts = new DAReportAccounts();
                dtblBalance = bizAccounts.EntireLedgerBalance(boRptBasic.ReportStartDate);

                // This is a left join in LINQ: DefaultIfEmpty yields null for a ledger with no row
                // in dtblBalance, and that ledger gets a balance of 0. Ledgers that have a balance
                // but no sales in the period are left out, because dtbl drives the join.
                var dtbl2 = (from b in dtbl.AsEnumerable()
                             join leftJoin in dtblBalance.AsEnumerable() on b.Field<int>("LedgerNumber") equals leftJoin.Field<int>("LedgerNumber")
                                 into tempJoin from leftJoin in tempJoin.DefaultIfEmpty()
                             select new
                             {
                                 LedgerName = b.Field<string>("LedgerName"),
                                 LedgerNumber = b.Field<int>("LedgerNumber"),
                                 SumOfTransAmount = b.Field<double>("SumOfTransAmount"),
                                 LedgerBalance = leftJoin == null ? 0 : leftJoin.Field<double>("LedgerBalance")
                             }).ToList();

                // The output table is built by hand so it can carry SalesItemName, which the next
                // loop fills in. Rows keep the order of the sorted summary query.
                dtblSales.Columns.Add("LedgerName", typeof(string));
                dtblSales.Columns.Add("LedgerNumber", typeof(int));
                dtblSales.Columns.Add("LedgerBalance", typeof(double));
                dtblSales.Columns.Add("SumOfTransAmount", typeof(double));
                dtblSales.Columns.Add("SalesItemName", typeof(string));

                foreach (var v in dtbl2)
                {
                    DataRow dRow = dtblSales.NewRow();
                    dRow["LedgerName"] = v.LedgerName;
                    dRow["LedgerNumber"] = v.LedgerNumber;
                    dRow["LedgerBalance"] = v.LedgerBalance;
                    dRow["SumOfTransAmount"] = v.SumOfTransAmount;
                    dtblSales.Rows.Add(dRow);
                }

                // The loop only assigns column values on existing rows, so it can walk
                // dtblSales.Rows while changing them.
                foreach (DataRow dRow in dtblSales.Rows)
                {
                    strSalesItemName = "";
                    dtblBalance = new DataTable();

                    intLedgerNumber = BLCommon.UnboxInteger(dRow["LedgerNumber"]);

                    strQry01 = "SELECT DISTINCT MstrItems.ItemName ";
                    // MstrLedgerDetails is joined here as well, so an area code condition carried
                    // over in strQry03 still refers to a table present in this query.
                    strQry02 = "FROM ((TransSalesHead INNER JOIN TransSalesDetails ON TransSalesHead.TransHeadNumber = TransSalesDetails.TransHeadNumber) " + 
                               "INNER JOIN MstrItems ON TransSalesDetails.ItemNumber = MstrItems.ItemNumber) " +
                               "LEFT OUTER JOIN MstrLedgerDetails ON TransSalesHead.LedgerNumber = MstrLedgerDetails.LedgerNumber ";

                    // strQry04 is rebuilt from strQry03 on each pass, so the date range and key
                    // filter match the summary row, narrowed to this one ledger.
                    strQry04 = strQry03 + "AND (TransSalesHead.LedgerNumber = " + intLedgerNumber + ") ";

                    strQry06 = "ORDER BY MstrItems.ItemName";
                    strSql = strQry01 + strQry02 + strQry04 + strQry06;

                    // This query runs once per ledger row, so the total number of database calls
                    // grows with the number of customers in the statement.
                    dtblBalance = BLDataAccess.ExecuteDataQuery(strSql);

                    foreach (DataRow dRowBalance in dtblBalance.Rows)
                    {
                        strSalesItemName = strSalesItemName + BLCommon.UnboxString(dRowBalance["ItemName"], 250) + ",";
                    }

                    // Example: items A and B build "A,B,", and dropping the last character leaves
                    // "A,B". A ledger with no items keeps an empty string, which the guard leaves
                    // untouched.
                    if (!string.IsNullOrEmpty(strSalesItemName))
                        strSalesItemName = strSalesItemName.Substring(0, strSalesItemName.Length - 1);

                    dRow["SalesItemName"] = strSalesItemName;
                }

                // The hand-built table is returned, not the raw summary result.
                return dtblSales;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Totals sales details per area, salesman, item and MRP. The filter fields are reused with
        /// different meanings: GroupTypeNumber selects a stock point, ReportTypeNumber an area code
        /// and ReportKeyNumber a salesman, and each is ignored when zero.
        /// </summary>
        public DataTable ShowLoadingSheet(BOReportGeneral boRptBasic)
        {
            string strSql = "";
            string strQry01 = "";
            string strQry02 = "";
            string strQry03 = "";
            string strQry04 = "";
            string strQry05 = "";
            string strQry06 = "";
            string strXml = "";
            string strFieldName = "";
            var dtbl = new DataTable();

            try
            {
                // On the SQL engine, ISNULL turns a missing ledger details row into area 0 instead
                // of null, while other engines keep the raw column. The same expression is used in
                // GROUP BY, so the grouping matches the selected column.
                strFieldName = "MstrLedgerDetails.AreaCodeNumber";
                if (BLDataAccess.IsSQLEngine)
                    strFieldName = "ISNULL(MstrLedgerDetails.AreaCodeNumber, 0)";

                // TotalQuantity adds the two quantity sums, so 10 sold and 2 in DiscQuantity give
                // 12.
                strQry01 = "SELECT " + strFieldName + " AS AreaCodeNumber, MstrAreaCodes.AreaCodeName, TransSalesHead.LedgerNumberSalesman, MstrLedger.LedgerName, " +
                           "TransSalesDetails.ItemNumber, MstrItems.ItemName, MstrItems.ItemCode, TransSalesDetails.MaxRetailPrice, " +
                           "SUM(TransSalesDetails.ItemQuantity) AS ItemQuantity, SUM(TransSalesDetails.DiscQuantity) AS DiscQuantity, " +
                           "(SUM(TransSalesDetails.ItemQuantity) + SUM(TransSalesDetails.DiscQuantity)) AS TotalQuantity, " +
                           "SUM(TransSalesDetails.ItemNetAmount) AS ItemNetAmount, SUM(TransSalesDetails.SalesTaxAmount) AS SalesTaxAmount, " +
                           "SUM(TransSalesDetails.ItemTotalAmount) AS ItemTotalAmount ";
                strQry02 = "FROM (((((TransSalesHead INNER JOIN TransSalesDetails ON TransSalesHead.TransHeadNumber = TransSalesDetails.TransHeadNumber) " +
                           "INNER JOIN MstrItems ON TransSalesDetails.ItemNumber = MstrItems.ItemNumber) " +
                           "LEFT OUTER JOIN MstrLedger ON TransSalesHead.LedgerNumberSalesman = MstrLedger.LedgerNumber) " +
                           "LEFT OUTER JOIN MstrLedgerDetails ON TransSalesHead.LedgerNumber = MstrLedgerDetails.LedgerNumber) " +
                           "LEFT OUTER JOIN MstrAreaCodes ON MstrLedgerDetails.AreaCodeNumber = MstrAreaCodes.AreaCodeNumber) ";
                strQry03 = "WHERE (TransSalesHead.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " +
                                      chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";

                if (boRptBasic.GroupTypeNumber != 0)
                    strQry03 += "AND (TransSalesHead.StockPointNumber = " + boRptBasic.GroupTypeNumber + ") ";

                // Filtering on MstrLedgerDetails.AreaCodeNumber drops rows whose customer has no
                // ledger details row, because a null never equals the given number.
                if (boRptBasic.ReportTypeNumber != 0)
                    strQry03 += "AND (MstrLedgerDetails.AreaCodeNumber = " + boRptBasic.ReportTypeNumber + ") ";

                if (boRptBasic.ReportKeyNumber != 0)
                    strQry03 += "AND (TransSalesHead.LedgerNumberSalesman = " + boRptBasic.ReportKeyNumber + ") ";

                // The extra filter is applied only when a filter object exists and is enabled.
                // ReportFilterQueryInvoice is given the head table name, and the text it returns
                // is appended to the WHERE clause unchanged.
                if (boRptBasic.boReportFilter != null)
                {
                    if (boRptBasic.boReportFilter.FilterEnabled)
                    {
                        strXml = ReportFilterQueryInvoice(boRptBasic.boReportFilter, "TransSalesHead");
                        strQry03 += strXml;
                    }
                }

                // Every non-aggregated column in the select list is repeated here, as the SQL
                // grouping rules require.
                strQry05 = "GROUP BY " + strFieldName + ", MstrAreaCodes.AreaCodeName, TransSalesHead.LedgerNumberSalesman, MstrLedger.LedgerName, " +
                           "TransSalesDetails.ItemNumber, MstrItems.ItemName, MstrItems.ItemCode, TransSalesDetails.MaxRetailPrice ";
                // Rows are sorted by area name and then item name, not by salesman, so one
                // salesman's items can be spread across areas.
                strQry06 = "ORDER BY MstrAreaCodes.AreaCodeName, MstrItems.ItemName ";
                strSql = strQry01 + strQry02 + strQry03 + strQry04 + strQry05 + strQry06;

                dtbl = BLDataAccess.ExecuteDataQuery(strSql);
                objErr = BLDataAccess.objErr;
                
                return dtbl;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
