/*
 * Builds and runs the SQL behind five consolidated tax reports. Each report sums quantity, net,
 * sales tax, cess, additional cess, KFC, CGST, IGST, SGST and total amounts from transaction line
 * rows, grouped by tax rate and optionally by unit, HSN code or customer state. Each method asks
 * AssignReportTables for the header table and two line tables of the report type, then picks the
 * line table from FilterKeyNumber. It then joins SELECT, FROM, WHERE, GROUP BY and ORDER BY text,
 * with the same WHERE conditions in all five. FilterKeyNumber 3 wraps two copies of the inner
 * query in a UNION ALL and sums them again; any other value runs one grouped query. The DataTable
 * from ExecuteDataQuery is returned, or null if anything throws.
 */
namespace Inventory.DAL
{
    using BasicTools.BOL;
    using Inventory.BOL;
    using System;
    using System.Data;
    using System.Windows.Forms;

    public partial class DAReportDataQuery
    {
        /// <summary>
        /// Groups by tax rate and unit name. Under filter 3 the outer query merges the groups of
        /// both line tables: a rate of 18 with the same unit, holding net 100 in the first table
        /// and 50 in the second, comes out as one row with SumOfItemNetAmount 150.
        /// </summary>
        private DataTable ReportTaxUnitConsolidated(TransTools.BOL.BOReportBasic boRptBasic)
        {
            string strSQL = "";
            string strFirstBranch = "";
            string strSecondBranch = "";
            string strHeadTable = "";
            string strLineTable = "";
            string strLineTable2 = "";
            DataTable dtbReport = new DataTable();
            // Stays unassigned until the try stores the query result or the catch stores null, so
            // every path reaches the return with a value.
            DataTable dtbResult;

            try
            {
                string strSelect;
                string strFrom;
                string strWhere;
                string strGroupBy;
                string strHaving;
                string strOrderBy;

                // AssignReportTables fills the header table (strHeadTable) and two detail tables
                // (strLineTable, strLineTable2) for this report type. Every later fragment is built
                // from these names, so this call must come first.
                this.AssignReportTables(boRptBasic.ReportTypeNumber, ref strHeadTable, ref strLineTable, ref strLineTable2);
                if (boRptBasic.FilterKeyNumber == 2L)
                {
                    // A FilterKeyNumber of 2 reports only from the second detail table. The whole
                    // query is then built against strLineTable2 instead of strLineTable.
                    strLineTable = strLineTable2;
                }
                strSelect = "SELECT " + strLineTable + ".SalesTaxRate, MstrUnits.UnitName, SUM(" + strLineTable + ".ItemQuantity) AS SumOfItemQuantity, SUM(" + strLineTable + ".ItemNetAmount) AS SumOfItemNetAmount, SUM(" + strLineTable + ".SalesTaxAmount) AS SumOfSalesTaxAmount, SUM(" + strLineTable + ".ItemCessAmount) AS SumOfCessAmount, SUM(" + strLineTable + ".AddCessAmount) AS SumOfAddCessAmount, SUM(" + strLineTable + ".ItemKFCAmount) AS SumOfKFCAmount, SUM(" + strLineTable + ".CGSTAmount) AS SumOfCGSTAmount, SUM(" + strLineTable + ".IGSTAmount) AS SumOfIGSTAmount, SUM(" + strLineTable + ".SGSTAmount) AS SumOfSGSTAmount, SUM(" + strLineTable + ".ItemTotalAmount) AS SumOfItemTotalAmount ";
                // The INNER JOINs drop any line whose header or series row is missing. The LEFT
                // OUTER JOIN on MstrUnits keeps lines whose UnitNumber has no unit row; they group
                // together under a NULL UnitName instead of being lost.
                strFrom = "FROM (((" + strHeadTable + " INNER JOIN MstrSeries ON " + strHeadTable + ".SeriesNumber = MstrSeries.SeriesNumber) INNER JOIN " + strLineTable + " ON " + strHeadTable + ".TransHeadNumber = " + strLineTable + ".TransHeadNumber) LEFT OUTER JOIN MstrUnits ON " + strLineTable + ".UnitNumber = MstrUnits.UnitNumber) ";
                // Only headers whose series has SeriesTypeNumber 1 are counted, and the series
                // join exists only to reach this column. Every later condition is appended with a
                // leading AND, so this clause has to stay first.
                strWhere = "WHERE (MstrSeries.SeriesTypeNumber = 1) ";
                // A global LocationNumber of 0 adds no location condition, so rows from every
                // location are summed.
                if (BasicTools.BOL.BOGlobal.LocationNumber != 0)
                {
                    strWhere = strWhere + "AND (" + strHeadTable + ".LocationNumber = " + BasicTools.BOL.BOGlobal.LocationNumber + ") ";
                }
                // GroupTypeNumber 1 keeps headers whose GSTNumber is not blank after trimming, and
                // 2 keeps those whose trimmed GSTNumber is empty. Any other value adds no
                // condition. Under SQL comparison rules a NULL GSTNumber fails both tests, so such
                // headers appear only when neither filter applies.
                if (boRptBasic.GroupTypeNumber == 1)
                {
                    strWhere = strWhere + "AND (LTRIM(RTRIM(" + strHeadTable + ".GSTNumber)) <> '') ";
                }
                else if (boRptBasic.GroupTypeNumber == 2)
                {
                    strWhere = strWhere + "AND (LTRIM(RTRIM(" + strHeadTable + ".GSTNumber)) = '') ";
                }
                // GroupKeyNumber 1 keeps headers in the global StateNumber and 2 keeps headers in
                // any other state. Any other value leaves state unfiltered. A NULL StateNumber
                // passes neither test.
                if (boRptBasic.GroupKeyNumber == 1L)
                {
                    strWhere = strWhere + "AND (" + strHeadTable + ".StateNumber = " + BasicTools.BOL.BOGlobal.StateNumber + ") ";
                }
                else if (boRptBasic.GroupKeyNumber == 2L)
                {
                    strWhere = strWhere + "AND (" + strHeadTable + ".StateNumber <> " + BasicTools.BOL.BOGlobal.StateNumber + ") ";
                }
                // BETWEEN includes both end dates. Each date is written as a two-digit day, the
                // current culture's abbreviated month name and a four-digit year, wrapped in
                // chrDate on both sides, with no time of day.
                strWhere = strWhere + "AND (" + strHeadTable + ".TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                // Every non-aggregated column in strSelect must also appear in this list. Adding a
                // column to one means adding it to the other.
                strGroupBy = "GROUP BY " + strLineTable + ".SalesTaxRate, MstrUnits.UnitName ";
                strHaving = "";
                strOrderBy = "";
                // FilterKeyNumber 3 combines both detail tables. The text of the first query is
                // copied with the detail table name swapped, then the two are joined with UNION
                // ALL. UNION ALL keeps duplicate rows, which the outer SUM needs. The swap
                // replaces every occurrence of the strLineTable name, so that name must not appear
                // elsewhere in the query text.
                if (boRptBasic.FilterKeyNumber == 3L)
                {
                    // The inner branch has no ORDER BY because strOrderBy is still empty here. Ordering
                    // is applied only by the outer query.
                    strFirstBranch = strSelect + strFrom + strWhere + strGroupBy + strHaving + strOrderBy;
                    // UNION ALL takes its column names from its first query. The outer query
                    // therefore reads SalesTaxRate, UnitName and the SumOf aliases by the names
                    // the first branch gives them.
                    strSQL = "SELECT SalesTaxRate, UnitName, ";
                    strSQL = strSQL + "SUM(SumOfItemQuantity) AS SumOfItemQuantity, SUM(SumOfItemNetAmount) AS SumOfItemNetAmount, SUM(SumOfSalesTaxAmount) AS SumOfSalesTaxAmount, SUM(SumOfCessAmount) AS SumOfCessAmount, SUM(SumOfAddCessAmount) AS SumOfAddCessAmount, SUM(SumOfKFCAmount) AS SumOfKFCAmount, SUM(SumOfCGSTAmount) AS SumOfCGSTAmount, SUM(SumOfIGSTAmount) AS SumOfIGSTAmount, SUM(SumOfSGSTAmount) AS SumOfSGSTAmount, SUM(SumOfItemTotalAmount) AS SumOfItemTotalAmount ";
                    strSQL = strSQL + "FROM (";
                    strSQL = strSQL + strFirstBranch;
                    strSQL = strSQL + "UNION ALL ";
                    strSecondBranch = strFirstBranch.Replace(strLineTable, strLineTable2);
                    strSQL = strSQL + strSecondBranch;
                    // The derived table needs an alias so the outer SELECT can read it.
                    // InvoiceDetails is not referenced anywhere else in the text.
                    strSQL = strSQL + ") AS InvoiceDetails ";
                    strSQL = strSQL + "GROUP BY SalesTaxRate, UnitName ";
                    // The outer query sorts by rate only, so the order of units within one rate is
                    // left to the database.
                    strSQL = strSQL + "ORDER BY SalesTaxRate";
                }
                else
                {
                    // In the single-query case ORDER BY follows GROUP BY in the one grouped query
                    // and sorts by the chosen line table's rate.
                    strOrderBy = "ORDER BY " + strLineTable + ".SalesTaxRate";
                    strSQL = strSelect + strFrom + strWhere + strGroupBy + strHaving + strOrderBy;
                }
                // The table from ExecuteDataQuery is returned as it is. Every query here groups,
                // so a period with no matching lines gives rows only if the database returns any,
                // not a row of zero totals.
                dtbReport = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strSQL);
                dtbResult = dtbReport;
            }
            catch (Exception)
            {
                // Any exception from AssignReportTables, string building or the query ends here
                // and becomes a null result. The cause is not kept, so callers can only test for
                // null.
                dtbResult = null;
            }
            return dtbResult;
        }

        /// <summary>
        /// Groups by tax rate alone and gives one row per rate. No master table column is read, so
        /// the FROM clause joins only the header, series and line tables.
        /// </summary>
        private DataTable ReportTaxConsolidated(TransTools.BOL.BOReportBasic boRptBasic)
        {
            string strSQL = "";
            string strFirstBranch = "";
            string strSecondBranch = "";
            string strHeadTable = "";
            string strLineTable = "";
            string strLineTable2 = "";
            DataTable dtbReport = new DataTable();
            DataTable dtbResult;

            try
            {
                string strSelect;
                string strFrom;
                string strWhere;
                string strGroupBy;
                string strHaving;

                // This call supplies the header and both line table names. Every fragment below
                // concatenates them, so the call must run before any SQL text is built.
                this.AssignReportTables(boRptBasic.ReportTypeNumber, ref strHeadTable, ref strLineTable, ref strLineTable2);
                // Filter 2 points every strLineTable reference at the second line table, so the
                // single query below reads only that table.
                if (boRptBasic.FilterKeyNumber == 2L)
                {
                    strLineTable = strLineTable2;
                }
                strSelect = "SELECT " + strLineTable + ".SalesTaxRate, SUM(" + strLineTable + ".ItemQuantity) AS SumOfItemQuantity, SUM(" + strLineTable + ".ItemNetAmount) AS SumOfItemNetAmount, SUM(" + strLineTable + ".SalesTaxAmount) AS SumOfSalesTaxAmount, SUM(" + strLineTable + ".ItemCessAmount) AS SumOfCessAmount, SUM(" + strLineTable + ".AddCessAmount) AS SumOfAddCessAmount, SUM(" + strLineTable + ".ItemKFCAmount) AS SumOfKFCAmount, SUM(" + strLineTable + ".CGSTAmount) AS SumOfCGSTAmount, SUM(" + strLineTable + ".IGSTAmount) AS SumOfIGSTAmount, SUM(" + strLineTable + ".SGSTAmount) AS SumOfSGSTAmount, SUM(" + strLineTable + ".ItemTotalAmount) AS SumOfItemTotalAmount ";
                // The two opening parentheses match the two joins, and each join closes one.
                // Adding a join here needs one more opening parenthesis at the front.
                strFrom = "FROM ((" + strHeadTable + " INNER JOIN MstrSeries ON " + strHeadTable + ".SeriesNumber = MstrSeries.SeriesNumber) INNER JOIN " + strLineTable + " ON " + strHeadTable + ".TransHeadNumber = " + strLineTable + ".TransHeadNumber) ";
                strWhere = "WHERE (MstrSeries.SeriesTypeNumber = 1) ";
                if (BasicTools.BOL.BOGlobal.LocationNumber != 0)
                {
                    strWhere = strWhere + "AND (" + strHeadTable + ".LocationNumber = " + BasicTools.BOL.BOGlobal.LocationNumber + ") ";
                }
                // Same GST rule as the unit report: 1 needs a non-blank trimmed GSTNumber, 2 an
                // empty one, and other values add no filter.
                if (boRptBasic.GroupTypeNumber == 1)
                {
                    strWhere = strWhere + "AND (LTRIM(RTRIM(" + strHeadTable + ".GSTNumber)) <> '') ";
                }
                else if (boRptBasic.GroupTypeNumber == 2)
                {
                    strWhere = strWhere + "AND (LTRIM(RTRIM(" + strHeadTable + ".GSTNumber)) = '') ";
                }
                if (boRptBasic.GroupKeyNumber == 1L)
                {
                    strWhere = strWhere + "AND (" + strHeadTable + ".StateNumber = " + BasicTools.BOL.BOGlobal.StateNumber + ") ";
                }
                else if (boRptBasic.GroupKeyNumber == 2L)
                {
                    strWhere = strWhere + "AND (" + strHeadTable + ".StateNumber <> " + BasicTools.BOL.BOGlobal.StateNumber + ") ";
                }
                // The report dates are formatted the same way as in the other methods, so all five
                // reports select the same headers for a given period.
                strWhere = strWhere + "AND (" + strHeadTable + ".TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                strGroupBy = "GROUP BY " + strLineTable + ".SalesTaxRate ";
                strHaving = "";
                // The inner branch is taken from strGroupBy before any ORDER BY is attached to it,
                // which keeps ORDER BY out of both UNION ALL branches.
                if (boRptBasic.FilterKeyNumber == 3L)
                {
                    strFirstBranch = strSelect + strFrom + strWhere + strGroupBy + strHaving;
                    strSQL = "SELECT SalesTaxRate, ";
                    strSQL = strSQL + "SUM(SumOfItemQuantity) AS SumOfItemQuantity, SUM(SumOfItemNetAmount) AS SumOfItemNetAmount, SUM(SumOfSalesTaxAmount) AS SumOfSalesTaxAmount, SUM(SumOfCessAmount) AS SumOfCessAmount, SUM(SumOfAddCessAmount) AS SumOfAddCessAmount, SUM(SumOfKFCAmount) AS SumOfKFCAmount, SUM(SumOfCGSTAmount) AS SumOfCGSTAmount, SUM(SumOfIGSTAmount) AS SumOfIGSTAmount, SUM(SumOfSGSTAmount) AS SumOfSGSTAmount, SUM(SumOfItemTotalAmount) AS SumOfItemTotalAmount ";
                    strSQL = strSQL + "FROM (";
                    strSQL = strSQL + strFirstBranch;
                    strSQL = strSQL + "UNION ALL ";
                    // Renaming the line table gives a second branch with the same filters and
                    // grouping that reads the second line table.
                    strSecondBranch = strFirstBranch.Replace(strLineTable, strLineTable2);
                    strSecondBranch = strSecondBranch.Replace("MstrItems", "MstrService");
                    strSecondBranch = strSecondBranch.Replace(".ItemNumber", ".ServiceNumber");
                    strSQL = strSQL + strSecondBranch;
                    strSQL = strSQL + ") AS InvoiceDetails ";
                    // Rows for one rate from the two line tables merge here. A rate with tax 9 in
                    // one table and 3 in the other becomes one row with SumOfSalesTaxAmount 12.
                    strSQL = strSQL + "GROUP BY SalesTaxRate ";
                    strSQL = strSQL + "ORDER BY SalesTaxRate ";
                }
                else
                {
                    // Here ORDER BY is appended to the GROUP BY string itself. It still ends up
                    // last because strHaving is empty.
                    strGroupBy = strGroupBy + "ORDER BY " + strLineTable + ".SalesTaxRate";
                    strSQL = strSelect + strFrom + strWhere + strGroupBy + strHaving;
                }
                dtbReport = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strSQL);
                dtbResult = dtbReport;
            }
            catch (Exception)
            {
                dtbResult = null;
            }
            return dtbResult;
        }

        /// <summary>
        /// Groups by HSN code, HSN name, tax rate and unit. The HSN code is looked up through a
        /// master table chosen by report type and filter: asset items for AssetPurchase, services
        /// for filter 2, and items otherwise.
        /// </summary>
        private DataTable ReportTaxHSNUnitConsolidated(TransTools.BOL.BOReportBasic boRptBasic)
        {
            string strSQL = "";
            string strFirstBranch = "";
            string strSecondBranch = "";
            string strHeadTable = "";
            string strLineTable = "";
            string strLineTable2 = "";
            DataTable dtbReport = new DataTable();
            DataTable dtbResult;

            try
            {
                string strSelect;
                string strFrom;
                string strWhere;
                string strGroupBy;
                string strHaving;
                string strOrderBy;

                this.AssignReportTables(boRptBasic.ReportTypeNumber, ref strHeadTable, ref strLineTable, ref strLineTable2);
                if (boRptBasic.FilterKeyNumber == 2L)
                {
                    strLineTable = strLineTable2;
                }
                strSelect = "SELECT MstrHSNCode.HSNCode, MstrHSNCode.HSNName, " + strLineTable + ".SalesTaxRate, MstrUnits.UnitName, SUM(" + strLineTable + ".ItemQuantity) AS SumOfItemQuantity, SUM(" + strLineTable + ".ItemNetAmount) AS SumOfItemNetAmount, SUM(" + strLineTable + ".SalesTaxAmount) AS SumOfSalesTaxAmount, SUM(" + strLineTable + ".ItemCessAmount) AS SumOfCessAmount, SUM(" + strLineTable + ".AddCessAmount) AS SumOfAddCessAmount, SUM(" + strLineTable + ".ItemKFCAmount) AS SumOfKFCAmount, SUM(" + strLineTable + ".CGSTAmount) AS SumOfCGSTAmount, SUM(" + strLineTable + ".IGSTAmount) AS SumOfIGSTAmount, SUM(" + strLineTable + ".SGSTAmount) AS SumOfSGSTAmount, SUM(" + strLineTable + ".ItemTotalAmount) AS SumOfItemTotalAmount ";
                // Five opening parentheses are balanced by the three joins here, each closing one,
                // and by the two joins appended below, which must close the remaining two.
                strFrom = "FROM (((((" + strHeadTable + " INNER JOIN MstrSeries ON " + strHeadTable + ".SeriesNumber = MstrSeries.SeriesNumber) INNER JOIN " + strLineTable + " ON " + strHeadTable + ".TransHeadNumber = " + strLineTable + ".TransHeadNumber) LEFT OUTER JOIN MstrUnits ON " + strLineTable + ".UnitNumber = MstrUnits.UnitNumber) ";
                // Report type AssetPurchase takes the tax code from the asset master. This check comes
                // before the filter check, so it applies whatever FilterKeyNumber is.
                if (boRptBasic.ReportTypeNumber == (int)eTransTypes.AssetPurchase)
                {
                    // Asset lines reach MstrHSNCode through AssetItemNumber and MstrAssetItem.
                    // Lines with no asset item or HSN row still count, with NULL HSN columns.
                    strFrom = strFrom + "LEFT OUTER JOIN MstrAssetItem ON " + strLineTable + ".AssetItemNumber = MstrAssetItem.AssetItemNumber) LEFT OUTER JOIN MstrHSNCode ON MstrAssetItem.HSNNumber = MstrHSNCode.HSNNumber)";
                }
                else if (boRptBasic.FilterKeyNumber == 2L)
                {
                    // Filter 2 has already pointed strLineTable at the second line table, so the
                    // HSN code is looked up through ServiceNumber in MstrService.
                    strFrom = strFrom + "LEFT OUTER JOIN MstrService ON " + strLineTable + ".ServiceNumber = MstrService.ServiceNumber) LEFT OUTER JOIN MstrHSNCode ON MstrService.HSNNumber = MstrHSNCode.HSNNumber)";
                }
                else
                {
                    // Filters 1 and 3, and any other value, read HSN data through MstrItems by
                    // ItemNumber. Under filter 3 this text is also the template for the second
                    // branch.
                    strFrom = strFrom + "LEFT OUTER JOIN MstrItems ON " + strLineTable + ".ItemNumber = MstrItems.ItemNumber) LEFT OUTER JOIN MstrHSNCode ON MstrItems.HSNNumber = MstrHSNCode.HSNNumber)";
                }
                strWhere = "WHERE (MstrSeries.SeriesTypeNumber = 1) ";
                if (BasicTools.BOL.BOGlobal.LocationNumber != 0)
                {
                    strWhere = strWhere + "AND (" + strHeadTable + ".LocationNumber = " + BasicTools.BOL.BOGlobal.LocationNumber + ") ";
                }
                if (boRptBasic.GroupTypeNumber == 1)
                {
                    strWhere = strWhere + "AND (LTRIM(RTRIM(" + strHeadTable + ".GSTNumber)) <> '') ";
                }
                else if (boRptBasic.GroupTypeNumber == 2)
                {
                    strWhere = strWhere + "AND (LTRIM(RTRIM(" + strHeadTable + ".GSTNumber)) = '') ";
                }
                if (boRptBasic.GroupKeyNumber == 1L)
                {
                    strWhere = strWhere + "AND (" + strHeadTable + ".StateNumber = " + BasicTools.BOL.BOGlobal.StateNumber + ") ";
                }
                else if (boRptBasic.GroupKeyNumber == 2L)
                {
                    strWhere = strWhere + "AND (" + strHeadTable + ".StateNumber <> " + BasicTools.BOL.BOGlobal.StateNumber + ") ";
                }
                strWhere = strWhere + "AND (" + strHeadTable + ".TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                // The MstrHSNCode columns come from a LEFT OUTER JOIN, so lines with no HSN match
                // form their own group with a NULL code and name.
                strGroupBy = "GROUP BY MstrHSNCode.HSNCode, MstrHSNCode.HSNName, " + strLineTable + ".SalesTaxRate, MstrUnits.UnitName ";
                strHaving = "";
                strOrderBy = "";
                if (boRptBasic.FilterKeyNumber == 3L)
                {
                    strFirstBranch = strSelect + strFrom + strWhere + strGroupBy + strHaving + strOrderBy;
                    strSQL = "SELECT HSNCode, HSNName, SalesTaxRate, UnitName, ";
                    strSQL = strSQL + "SUM(SumOfItemQuantity) AS SumOfItemQuantity, SUM(SumOfItemNetAmount) AS SumOfItemNetAmount, SUM(SumOfSalesTaxAmount) AS SumOfSalesTaxAmount, SUM(SumOfCessAmount) AS SumOfCessAmount, SUM(SumOfAddCessAmount) AS SumOfAddCessAmount, SUM(SumOfKFCAmount) AS SumOfKFCAmount, SUM(SumOfCGSTAmount) AS SumOfCGSTAmount, SUM(SumOfIGSTAmount) AS SumOfIGSTAmount, SUM(SumOfSGSTAmount) AS SumOfSGSTAmount, SUM(SumOfItemTotalAmount) AS SumOfItemTotalAmount ";
                    strSQL = strSQL + "FROM (";
                    strSQL = strSQL + strFirstBranch;
                    strSQL = strSQL + "UNION ALL ";
                    // These three replacements turn the item lookup into a service lookup on the
                    // second line table. Traced: the join of MstrItems on the first table's
                    // ItemNumber first points at the second table. It then becomes MstrService on
                    // ItemNumber, and finally MstrService on ServiceNumber on both sides, while
                    // MstrItems.HSNNumber becomes MstrService.HSNNumber.
                    strSecondBranch = strFirstBranch.Replace(strLineTable, strLineTable2);
                    strSecondBranch = strSecondBranch.Replace("MstrItems", "MstrService");
                    // This runs after the MstrItems swap, so it also rewrites the
                    // MstrService.ItemNumber that swap produced. The leading dot stops it from
                    // matching inside AssetItemNumber, so for AssetPurchase only the table rename
                    // changes the text and both branches join MstrAssetItem.
                    strSecondBranch = strSecondBranch.Replace(".ItemNumber", ".ServiceNumber");
                    strSQL = strSQL + strSecondBranch;
                    strSQL = strSQL + ") AS InvoiceDetails ";
                    // The outer grouping merges the two branches by HSN code, HSN name, rate and
                    // unit, and the result is sorted by code, name and rate.
                    strSQL = strSQL + "GROUP BY HSNCode, HSNName, SalesTaxRate, UnitName ";
                    strSQL = strSQL + "ORDER BY HSNCode, HSNName, SalesTaxRate ";
                }
                else
                {
                    // In the single-query case the sort uses the MstrHSNCode columns and the rate
                    // of the chosen line table.
                    strOrderBy = "ORDER BY MstrHSNCode.HSNCode, MstrHSNCode.HSNName, " + strLineTable + ".SalesTaxRate";
                    strSQL = strSelect + strFrom + strWhere + strGroupBy + strHaving + strOrderBy;
                }
                dtbReport = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strSQL);
                dtbResult = dtbReport;
            }
            catch (Exception)
            {
                dtbResult = null;
            }
            return dtbResult;
        }

        /// <summary>
        /// Works like the HSN-and-unit report without the unit join and column. Rows are grouped by
        /// HSN code, HSN name and rate only.
        /// </summary>
        private DataTable ReportTaxHSNConsolidated(TransTools.BOL.BOReportBasic boRptBasic)
        {
            string strSQL = "";
            string strFirstBranch = "";
            string strSecondBranch = "";
            string strHeadTable = "";
            string strLineTable = "";
            string strLineTable2 = "";
            DataTable dtbReport = new DataTable();
            DataTable dtbResult;

            try
            {
                string strSelect;
                string strFrom;
                string strWhere;
                string strGroupBy;
                string strHaving;

                this.AssignReportTables(boRptBasic.ReportTypeNumber, ref strHeadTable, ref strLineTable, ref strLineTable2);
                if (boRptBasic.FilterKeyNumber == 2L)
                {
                    strLineTable = strLineTable2;
                }
                strSelect = "SELECT MstrHSNCode.HSNCode, MstrHSNCode.HSNName, " + strLineTable + ".SalesTaxRate, SUM(" + strLineTable + ".ItemQuantity) AS SumOfItemQuantity, SUM(" + strLineTable + ".ItemNetAmount) AS SumOfItemNetAmount, SUM(" + strLineTable + ".SalesTaxAmount) AS SumOfSalesTaxAmount, SUM(" + strLineTable + ".ItemCessAmount) AS SumOfCessAmount, SUM(" + strLineTable + ".AddCessAmount) AS SumOfAddCessAmount, SUM(" + strLineTable + ".ItemKFCAmount) AS SumOfKFCAmount, SUM(" + strLineTable + ".CGSTAmount) AS SumOfCGSTAmount, SUM(" + strLineTable + ".IGSTAmount) AS SumOfIGSTAmount, SUM(" + strLineTable + ".SGSTAmount) AS SumOfSGSTAmount, SUM(" + strLineTable + ".ItemTotalAmount) AS SumOfItemTotalAmount ";
                // Four opening parentheses: the series and line joins close two, and whichever of
                // the three appended join pairs is chosen closes the other two.
                strFrom = "FROM ((((" + strHeadTable + " INNER JOIN MstrSeries ON " + strHeadTable + ".SeriesNumber = MstrSeries.SeriesNumber) INNER JOIN " + strLineTable + " ON " + strHeadTable + ".TransHeadNumber = " + strLineTable + ".TransHeadNumber) ";
                // The AssetPurchase test comes before the filter test, so asset lines always use
                // MstrAssetItem, even under filter 2.
                if (boRptBasic.ReportTypeNumber == (int)eTransTypes.AssetPurchase)
                {
                    strFrom = strFrom + "LEFT OUTER JOIN MstrAssetItem ON " + strLineTable + ".AssetItemNumber = MstrAssetItem.AssetItemNumber) LEFT OUTER JOIN MstrHSNCode ON MstrAssetItem.HSNNumber = MstrHSNCode.HSNNumber)";
                }
                else if (boRptBasic.FilterKeyNumber == 2L)
                {
                    strFrom = strFrom + "LEFT OUTER JOIN MstrService ON " + strLineTable + ".ServiceNumber = MstrService.ServiceNumber) LEFT OUTER JOIN MstrHSNCode ON MstrService.HSNNumber = MstrHSNCode.HSNNumber)";
                }
                else
                {
                    strFrom = strFrom + "LEFT OUTER JOIN MstrItems ON " + strLineTable + ".ItemNumber = MstrItems.ItemNumber) LEFT OUTER JOIN MstrHSNCode ON MstrItems.HSNNumber = MstrHSNCode.HSNNumber)";
                }
                strWhere = "WHERE (MstrSeries.SeriesTypeNumber = 1) ";
                if (BasicTools.BOL.BOGlobal.LocationNumber != 0)
                {
                    strWhere = strWhere + "AND (" + strHeadTable + ".LocationNumber = " + BasicTools.BOL.BOGlobal.LocationNumber + ") ";
                }
                if (boRptBasic.GroupTypeNumber == 1)
                {
                    strWhere = strWhere + "AND (LTRIM(RTRIM(" + strHeadTable + ".GSTNumber)) <> '') ";
                }
                else if (boRptBasic.GroupTypeNumber == 2)
                {
                    strWhere = strWhere + "AND (LTRIM(RTRIM(" + strHeadTable + ".GSTNumber)) = '') ";
                }
                if (boRptBasic.GroupKeyNumber == 1L)
                {
                    strWhere = strWhere + "AND (" + strHeadTable + ".StateNumber = " + BasicTools.BOL.BOGlobal.StateNumber + ") ";
                }
                else if (boRptBasic.GroupKeyNumber == 2L)
                {
                    strWhere = strWhere + "AND (" + strHeadTable + ".StateNumber <> " + BasicTools.BOL.BOGlobal.StateNumber + ") ";
                }
                strWhere = strWhere + "AND (" + strHeadTable + ".TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                // Lines from items or services that share an HSN code and rate fall into the same
                // group, since grouping uses the code and not the item.
                strGroupBy = "GROUP BY MstrHSNCode.HSNCode, MstrHSNCode.HSNName, " + strLineTable + ".SalesTaxRate ";
                strHaving = "";
                if (boRptBasic.FilterKeyNumber == 3L)
                {
                    strFirstBranch = strSelect + strFrom + strWhere + strGroupBy + strHaving;
                    strSQL = "SELECT HSNCode, HSNName, SalesTaxRate, ";
                    strSQL = strSQL + "SUM(SumOfItemQuantity) AS SumOfItemQuantity, SUM(SumOfItemNetAmount) AS SumOfItemNetAmount, SUM(SumOfSalesTaxAmount) AS SumOfSalesTaxAmount, SUM(SumOfCessAmount) AS SumOfCessAmount, SUM(SumOfAddCessAmount) AS SumOfAddCessAmount, SUM(SumOfKFCAmount) AS SumOfKFCAmount, SUM(SumOfCGSTAmount) AS SumOfCGSTAmount, SUM(SumOfIGSTAmount) AS SumOfIGSTAmount, SUM(SumOfSGSTAmount) AS SumOfSGSTAmount, SUM(SumOfItemTotalAmount) AS SumOfItemTotalAmount ";
                    strSQL = strSQL + "FROM (";
                    strSQL = strSQL + strFirstBranch;
                    strSQL = strSQL + "UNION ALL ";
                    // The second branch gets the same rewrite as in the HSN-and-unit report: the
                    // second line table, joined to MstrService on ServiceNumber, with HSN read
                    // from MstrService.
                    strSecondBranch = strFirstBranch.Replace(strLineTable, strLineTable2);
                    strSecondBranch = strSecondBranch.Replace("MstrItems", "MstrService");
                    strSecondBranch = strSecondBranch.Replace(".ItemNumber", ".ServiceNumber");
                    strSQL = strSQL + strSecondBranch;
                    strSQL = strSQL + ") AS InvoiceDetails ";
                    // The outer query merges the branches by code, name and rate; a code and rate
                    // present in both tables gives one row with the summed amounts.
                    strSQL = strSQL + "GROUP BY HSNCode, HSNName, SalesTaxRate ";
                    strSQL = strSQL + "ORDER BY HSNCode, HSNName, SalesTaxRate ";
                }
                else
                {
                    // As in the tax-rate report, ORDER BY is appended to strGroupBy when there is
                    // only one query.
                    strGroupBy = strGroupBy + "ORDER BY MstrHSNCode.HSNCode, MstrHSNCode.HSNName, " + strLineTable + ".SalesTaxRate";
                    strSQL = strSelect + strFrom + strWhere + strGroupBy + strHaving;
                }
                dtbReport = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strSQL);
                dtbResult = dtbReport;
            }
            catch (Exception)
            {
                dtbResult = null;
            }
            return dtbResult;
        }

        /// <summary>
        /// Groups by customer state and tax rate. The state label is StateCode, a hyphen and
        /// StateName from MstrStateCode, joined through the header's StateNumber.
        /// </summary>
        private DataTable ReportTaxStateConsolidated(TransTools.BOL.BOReportBasic boRptBasic)
        {
            string strSQL = "";
            string strFirstBranch = "";
            string strSecondBranch = "";
            string strHeadTable = "";
            string strLineTable = "";
            string strLineTable2 = "";
            DataTable dtbReport = new DataTable();
            DataTable dtbResult;

            try
            {
                string strSelect;
                string strFrom;
                string strWhere;
                string strGroupBy;
                string strHaving;
                string strOrderBy;

                this.AssignReportTables(boRptBasic.ReportTypeNumber, ref strHeadTable, ref strLineTable, ref strLineTable2);
                if (boRptBasic.FilterKeyNumber == 2L)
                {
                    strLineTable = strLineTable2;
                }
                // The CustomerState expression is repeated word for word in the GROUP BY and ORDER
                // BY below. An inner grouped query needs the same expression in its GROUP BY, so
                // any change here must be made in all three places.
                strSelect = "SELECT (MstrStateCode.StateCode + '-' + MstrStateCode.StateName) AS CustomerState, " + strLineTable + ".SalesTaxRate, SUM(" + strLineTable + ".ItemQuantity) AS SumOfItemQuantity, SUM(" + strLineTable + ".ItemNetAmount) AS SumOfItemNetAmount, SUM(" + strLineTable + ".SalesTaxAmount) AS SumOfSalesTaxAmount, SUM(" + strLineTable + ".ItemCessAmount) AS SumOfCessAmount, SUM(" + strLineTable + ".AddCessAmount) AS SumOfAddCessAmount, SUM(" + strLineTable + ".ItemKFCAmount) AS SumOfKFCAmount, SUM(" + strLineTable + ".CGSTAmount) AS SumOfCGSTAmount, SUM(" + strLineTable + ".IGSTAmount) AS SumOfIGSTAmount, SUM(" + strLineTable + ".SGSTAmount) AS SumOfSGSTAmount, SUM(" + strLineTable + ".ItemTotalAmount) AS SumOfItemTotalAmount ";
                // The LEFT OUTER JOIN keeps headers whose StateNumber has no MstrStateCode row.
                // Their StateCode and StateName are NULL, so they do not vanish from the totals.
                strFrom = "FROM (((" + strHeadTable + " INNER JOIN MstrSeries ON " + strHeadTable + ".SeriesNumber = MstrSeries.SeriesNumber) INNER JOIN " + strLineTable + " ON " + strHeadTable + ".TransHeadNumber = " + strLineTable + ".TransHeadNumber) LEFT OUTER JOIN MstrStateCode ON " + strHeadTable + ".StateNumber = MstrStateCode.StateNumber) ";
                strWhere = "WHERE (MstrSeries.SeriesTypeNumber = 1) ";
                if (BasicTools.BOL.BOGlobal.LocationNumber != 0)
                {
                    strWhere = strWhere + "AND (" + strHeadTable + ".LocationNumber = " + BasicTools.BOL.BOGlobal.LocationNumber + ") ";
                }
                if (boRptBasic.GroupTypeNumber == 1)
                {
                    strWhere = strWhere + "AND (LTRIM(RTRIM(" + strHeadTable + ".GSTNumber)) <> '') ";
                }
                else if (boRptBasic.GroupTypeNumber == 2)
                {
                    strWhere = strWhere + "AND (LTRIM(RTRIM(" + strHeadTable + ".GSTNumber)) = '') ";
                }
                // Combined with grouping by state, GroupKeyNumber 1 leaves at most the one label
                // of the home state. Value 2 gives one label per other state found.
                if (boRptBasic.GroupKeyNumber == 1L)
                {
                    strWhere = strWhere + "AND (" + strHeadTable + ".StateNumber = " + BasicTools.BOL.BOGlobal.StateNumber + ") ";
                }
                else if (boRptBasic.GroupKeyNumber == 2L)
                {
                    strWhere = strWhere + "AND (" + strHeadTable + ".StateNumber <> " + BasicTools.BOL.BOGlobal.StateNumber + ") ";
                }
                strWhere = strWhere + "AND (" + strHeadTable + ".TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                // Grouping uses the built label and not StateNumber, so two state rows with the
                // same code and name would merge into one group.
                strGroupBy = "GROUP BY (MstrStateCode.StateCode + '-' + MstrStateCode.StateName), " + strLineTable + ".SalesTaxRate ";
                strHaving = "";
                if (boRptBasic.FilterKeyNumber == 3L)
                {
                    strFirstBranch = strSelect + strFrom + strWhere + strGroupBy + strHaving;
                    strSQL = "SELECT CustomerState, SalesTaxRate, ";
                    strSQL = strSQL + "SUM(SumOfItemQuantity) AS SumOfItemQuantity, SUM(SumOfItemNetAmount) AS SumOfItemNetAmount, SUM(SumOfSalesTaxAmount) AS SumOfSalesTaxAmount, SUM(SumOfCessAmount) AS SumOfCessAmount, SUM(SumOfAddCessAmount) AS SumOfAddCessAmount, SUM(SumOfKFCAmount) AS SumOfKFCAmount, SUM(SumOfCGSTAmount) AS SumOfCGSTAmount, SUM(SumOfIGSTAmount) AS SumOfIGSTAmount, SUM(SumOfSGSTAmount) AS SumOfSGSTAmount, SUM(SumOfItemTotalAmount) AS SumOfItemTotalAmount ";
                    strSQL = strSQL + "FROM (";
                    strSQL = strSQL + strFirstBranch;
                    strSQL = strSQL + "UNION ALL ";
                    // The state join uses the header table, which the rename does not touch. Both
                    // branches therefore join MstrStateCode the same way, and only the line table
                    // differs.
                    strSecondBranch = strFirstBranch.Replace(strLineTable, strLineTable2);
                    strSecondBranch = strSecondBranch.Replace("MstrItems", "MstrService");
                    strSecondBranch = strSecondBranch.Replace(".ItemNumber", ".ServiceNumber");
                    strSQL = strSQL + strSecondBranch;
                    strSQL = strSQL + ") AS InvoiceDetails ";
                    // Rows merge by CustomerState and rate, so a state that has lines at one rate
                    // in both line tables gives a single row.
                    strSQL = strSQL + "GROUP BY CustomerState, SalesTaxRate ";
                    strSQL = strSQL + "ORDER BY CustomerState, SalesTaxRate ";
                }
                else
                {
                    // In the single-query case the sort repeats the built label, so states are
                    // ordered by code first, then by name, then by rate.
                    strOrderBy = "ORDER BY (MstrStateCode.StateCode + '-' + MstrStateCode.StateName), " + strLineTable + ".SalesTaxRate";
                    strSQL = strSelect + strFrom + strWhere + strGroupBy + strHaving + strOrderBy;
                }
                // The grouped rows are returned unchanged. The columns are CustomerState,
                // SalesTaxRate and the SumOf totals in the same order as the other reports.
                dtbReport = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strSQL);
                dtbResult = dtbReport;
            }
            catch (Exception)
            {
                // Any failure, including one from AssignReportTables, returns null as in the other
                // four methods.
                dtbResult = null;
            }
            return dtbResult;
        }
    }
}
