/*
 * Runs read-only lookup queries for report popups. Each returns a DataTable from
 * BLDataAccess.ExecuteDataQuery, or null when any exception is raised. Every method builds its SQL
 * by concatenating its arguments and, in some cases, shared BOGlobal values such as location, year
 * and date range, so results depend on that global state at call time. ShowPreviousTransaction
 * first asks DATransInventoryHead which head and detail tables belong to the transaction type. The
 * other methods use fixed table names. The methods share no state and can be called in any order.
 */
using BasicTools.BOL;
using DataAccess.BLL;
using Inventory.BOL;
using System;
using System.Data;
using System.Linq;

namespace Inventory.DAL
{
    public class DATransReportPopup
    {
        /// <summary>
        /// Lists items that share a grouping value with the given item. A subquery reads that value
        /// from the item's own MstrItems row, and the outer query returns every item with the same
        /// non-zero value, the given item included.
        /// </summary>
        public DataTable ShowItemResembling(int intGroupType, long lngItemNumber)
        {
            string strSelectQry = "";
            DataTable dtblScales = new DataTable();

            try
            {
                // SlNumber and ItemStock are returned as constant zero columns, so every row
                // carries them with the value 0.
                strSelectQry = "SELECT 0 AS SlNumber, ItemNumber, ItemName, ItemCode, 0 AS ItemStock ";
                strSelectQry += "FROM MstrItems ";

                // intGroupType selects the grouping column: 1 is ItemGroupNumber, 2 is
                // CategoryNumber and 4 is HSNNumber. Any other value, such as 3, adds no WHERE
                // clause, so every item in MstrItems is returned.
                if (intGroupType == 1)
                {
                    // The "<> 0" test stops an item with no group from matching every other
                    // ungrouped item. If lngItemNumber matches no row, the subquery yields NULL,
                    // the comparison is never true, and the result is empty.
                    strSelectQry += "WHERE (ItemGroupNumber <> 0) AND (ItemGroupNumber = (SELECT ItemGroupNumber FROM MstrItems AS MstrItemsRelated WHERE (ItemNumber = " + lngItemNumber + ")))";
                }
                else if (intGroupType == 2)
                {
                    strSelectQry += "WHERE (CategoryNumber <> 0) AND (CategoryNumber = (SELECT CategoryNumber FROM MstrItems AS MstrItemsRelated WHERE (ItemNumber = " + lngItemNumber + ")))";
                }
                else if (intGroupType == 4)
                {
                    strSelectQry += "WHERE (HSNNumber <> 0) AND (HSNNumber = (SELECT HSNNumber FROM MstrItems AS MstrItemsRelated WHERE (ItemNumber = " + lngItemNumber + ")))";
                }

                strSelectQry += "ORDER BY ItemName";
                dtblScales = BLDataAccess.ExecuteDataQuery(strSelectQry);
                return dtblScales;
            }
            catch (Exception)
            {
                // Callers get null rather than an empty table on failure, so they must test for
                // null before reading rows.
                return null;
            }
        }

        /// <summary>
        /// Lists past lines of one item for one transaction type, newest first, with a computed
        /// tax-inclusive unit price.
        /// </summary>
        public DataTable ShowPreviousTransaction(long lngLedgerNumber, long lngItemNumber, int intTransTypeNumber)
        {
            string strSelectQry = "";

            BOTransStockHead boTransHead;
            string strTransHeadTable = "";
            string strTransDetailTable = "";
            
            DataTable dtblScales = new DataTable();

            try
            {
                // The transaction type decides which head and detail tables are joined, so one
                // query shape serves every type.
                boTransHead = new DATransInventoryHead().AssignTransTypeObject(intTransTypeNumber);
                strTransHeadTable = boTransHead.TransactionTableName;
                strTransDetailTable = boTransHead.TransDetailsTableName;

                strSelectQry = "SELECT ";

                // TOP (10) is added only for the SQL engine. Other engines get every matching row,
                // still in newest-first order.
                if (DataAccess.BLL.BLDataAccess.IsSQLEngine)
                {
                    strSelectQry += "TOP (10) ";
                }

                strSelectQry += "0 AS SlNumber, " + strTransHeadTable + ".TransactionNumber, " + strTransHeadTable + ".TransactionDate, " + strTransHeadTable + ".CustomerName, " + strTransDetailTable + ".ItemQuantity, " + strTransDetailTable + ".ItemUnitPrice, " + strTransDetailTable + ".ItemDiscAmount, " + strTransDetailTable + ".ItemNetAmount, " + strTransDetailTable + ".SalesTaxRate, " + strTransDetailTable + ".SalesTaxAmount, " + strTransDetailTable + ".ItemCostAmount, " + strTransDetailTable + ".ItemTotalAmount, ";
                // UnitPriceIncl adds the tax share to the unit price. For example, price 200 at
                // rate 18 gives 200 + 200*18/100 = 236.
                strSelectQry += "(" + strTransDetailTable + ".ItemUnitPrice + (" + strTransDetailTable + ".ItemUnitPrice * " + strTransDetailTable + ".SalesTaxRate)/100) AS UnitPriceIncl ";
                strSelectQry += "FROM " + strTransHeadTable + " INNER JOIN " + strTransDetailTable + " ON " + strTransHeadTable + ".TransHeadNumber = " + strTransDetailTable + ".TransHeadNumber ";
                strSelectQry += "WHERE (" + strTransDetailTable + ".ItemNumber = " + lngItemNumber + ")";
                // A ledger number of 0 means no ledger filter, so lines for every ledger are
                // included.
                if (lngLedgerNumber != 0)
                {
                    strSelectQry += " AND (" + strTransHeadTable + ".LedgerNumber = " + lngLedgerNumber + ")";
                }
                // The year filter is applied only on the MDB engine. On the SQL engine, rows from
                // all years can appear.
                if (DataAccess.BLL.BLDataAccess.IsMDBEngine)
                {
                    strSelectQry += " AND (" + strTransHeadTable + ".YearNumber = " + BOGlobal.YearNumber + ")";
                }

                // Location 0 in BOGlobal means every location is included.
                if (BOGlobal.LocationNumber != 0)
                {
                    strSelectQry += " AND (" + strTransHeadTable + ".LocationNumber = " + BOGlobal.LocationNumber + ")";
                }
                
                // Sorting by date, then number, both descending, makes TOP (10) keep the ten most
                // recent lines. Same-day entries are ordered by transaction number.
                strSelectQry += "ORDER BY " + strTransHeadTable + ".TransactionDate DESC, " + strTransHeadTable + ".TransactionNumber DESC ";

                dtblScales = BLDataAccess.ExecuteDataQuery(strSelectQry);
              
                return dtblScales;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Summarises one item's stock movements per transaction type, between
        /// BOGlobal.OpeningStock and BOGlobal.DateToday, from TransItemStock.
        /// </summary>
        public DataTable ShowSummaryTransaction(long lngLedgerNumber, long lngItemNumber)
        {
            string strSelectQry = "";
            DataTable dtblScales = new DataTable();

            try
            {
                strSelectQry = "SELECT 0 AS SlNumber, TransTypeNumber, ";
                // Only the listed type numbers get a readable name. Any other type is labelled
                // 'Unknown' but still gets its own row.
                strSelectQry += "CASE WHEN TransTypeNumber = 101 THEN 'Purchase' ";
                strSelectQry += "WHEN TransTypeNumber = 102 THEN 'Sales' ";
                strSelectQry += "WHEN TransTypeNumber = 103 THEN 'Sales Return' ";
                strSelectQry += "WHEN TransTypeNumber = 104 THEN 'Purchase Return' ";
                strSelectQry += "WHEN TransTypeNumber = 105 THEN 'Transfer Inward' ";
                strSelectQry += "WHEN TransTypeNumber = 106 THEN 'Transfer Outward' ";
                strSelectQry += "WHEN TransTypeNumber = 107 THEN 'Physical Stock' ";
                strSelectQry += "WHEN TransTypeNumber = 108 THEN 'Stock Adjust' ";
                strSelectQry += "WHEN TransTypeNumber = 110 THEN 'Production' ";
                strSelectQry += "WHEN TransTypeNumber = 112 THEN 'Damage Stock' ";
                strSelectQry += "WHEN TransTypeNumber = 116 THEN 'Procurement' ";
                // Types 116 and 117 share the name 'Procurement', yet they stay separate rows
                // because the grouping also uses TransTypeNumber.
                strSelectQry += "WHEN TransTypeNumber = 117 THEN 'Procurement' ";
                strSelectQry += "WHEN TransTypeNumber = 118 THEN 'Opening Stock' ELSE 'Unknown' END AS TransTypeName, ";
                // Cost and sales prices are simple averages over the item's rows per type, not
                // weighted by quantity. Inward and outward totals are sums.
                strSelectQry += "AVG(ItemCostPrice) AS AgvCostPrice, AVG(ItemSalesPrice) AS AvgSalesPrice, SUM(StockInward) AS TotalInward, SUM(StockOutward) AS TotalOutward ";
                strSelectQry += "FROM TransItemStock ";
                // Both dates are written as text in dd/MMM/yyyy form, so the range includes the
                // opening and current dates themselves.
                strSelectQry += "WHERE (TransactionDate BETWEEN '" + BOGlobal.OpeningStock.ToString("dd/MMM/yyyy") + "' AND '" + BOGlobal.DateToday.ToString("dd/MMM/yyyy") + "') ";
                strSelectQry += "AND (ItemNumber = " + lngItemNumber + ") ";
                // The CASE expression is repeated in GROUP BY because the TransTypeName alias from
                // the select list is not used for grouping here.
                strSelectQry += "GROUP BY TransTypeNumber, ";
                strSelectQry += "CASE WHEN TransTypeNumber = 101 THEN 'Purchase' ";
                strSelectQry += "WHEN TransTypeNumber = 102 THEN 'Sales' ";
                strSelectQry += "WHEN TransTypeNumber = 103 THEN 'Sales Return' ";
                strSelectQry += "WHEN TransTypeNumber = 104 THEN 'Purchase Return' ";
                strSelectQry += "WHEN TransTypeNumber = 105 THEN 'Transfer Inward' ";
                strSelectQry += "WHEN TransTypeNumber = 106 THEN 'Transfer Outward' ";
                strSelectQry += "WHEN TransTypeNumber = 107 THEN 'Physical Stock' ";
                strSelectQry += "WHEN TransTypeNumber = 108 THEN 'Stock Adjust' ";
                strSelectQry += "WHEN TransTypeNumber = 110 THEN 'Production' ";
                strSelectQry += "WHEN TransTypeNumber = 112 THEN 'Damage Stock' ";
                strSelectQry += "WHEN TransTypeNumber = 116 THEN 'Procurement' ";
                strSelectQry += "WHEN TransTypeNumber = 117 THEN 'Procurement' ";
                strSelectQry += "WHEN TransTypeNumber = 118 THEN 'Opening Stock' ELSE 'Unknown' END ";
                strSelectQry += "ORDER BY TransTypeNumber";
                dtblScales = BLDataAccess.ExecuteDataQuery(strSelectQry);
                return dtblScales;
            }
            catch (Exception)
            {
                return null;
            }
        }
        
        /// <summary>
        /// Builds an HSN-wise summary of one sales document's lines, with a running serial number
        /// added after the query.
        /// </summary>
        public DataTable ShowHSNUnitSummary(int intTransTypeNumber , long lngTransHeadNumber)
        {
            string strSelectQry = "", strTransHeadTable = "", strTransDetailTable = "";
            int intSlNo = 1;
            DataTable dtblHSNSummary = new DataTable();

            try
            {
                // The query always reads the sales head and detail tables.
                strTransHeadTable = "TransSalesHead";
                strTransDetailTable = "TransSalesDetails";

                // Quantity includes discount quantity: 10 billed plus 2 given as discount gives
                // SumOfQuantity 12.
                strSelectQry = "SELECT MstrHSNCode.HSNCode, MstrHSNCode.HSNName, SUM(" + strTransDetailTable + ".ItemQuantity) + SUM(" + strTransDetailTable + ".DiscQuantity) AS SumOfQuantity, MstrUnits.UnitName, SUM(" + strTransDetailTable + ".ItemNetAmount) AS TaxableValue, " + strTransDetailTable + ".IGSTRate, " + strTransDetailTable + ".CGSTRate, " + strTransDetailTable + ".SGSTRate, " + strTransDetailTable + ".ItemCessRate ";
                // Left joins keep lines whose item has no HSN record or whose unit is missing.
                // Those lines group under an empty HSN code or unit name.
                strSelectQry += "FROM (((" + strTransHeadTable + " INNER JOIN " + strTransDetailTable + " ON " + strTransHeadTable + ".TransHeadNumber = " + strTransDetailTable + ".TransHeadNumber) INNER JOIN MstrItems ON " + strTransDetailTable + ".ItemNumber = MstrItems.ItemNumber) LEFT OUTER JOIN MstrHSNCode ON MstrItems.HSNNumber = MstrHSNCode.HSNNumber) LEFT OUTER JOIN MstrUnits ON " + strTransDetailTable + ".UnitNumber = MstrUnits.UnitNumber ";
                strSelectQry += "WHERE (" + strTransHeadTable + ".TransHeadNumber = " + lngTransHeadNumber + ") ";
                // Grouping by the tax rates and unit as well as HSN means one HSN code can appear
                // on several rows, one for each distinct rate set or unit.
                strSelectQry += "GROUP BY MstrHSNCode.HSNCode, MstrHSNCode.HSNName, " + strTransDetailTable + ".IGSTRate, " + strTransDetailTable + ".CGSTRate, " + strTransDetailTable + ".SGSTRate, " + strTransDetailTable + ".ItemCessRate, MstrUnits.UnitName ";
                strSelectQry += "ORDER BY MstrHSNCode.HSNCode ";
                dtblHSNSummary = BLDataAccess.ExecuteDataQuery(strSelectQry);
                // SlNumber is not part of the query, so it is added afterwards as a Double column.
                dtblHSNSummary.Columns.Add("SlNumber", typeof(System.Double));

                var dr = dtblHSNSummary.Select().ToList();
                // Rows are numbered 1, 2, 3 in the table's order, which follows the ORDER BY on
                // HSNCode.
                dr.ForEach(rw => rw["SlNumber"] =intSlNo++);


                return dtblHSNSummary;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
