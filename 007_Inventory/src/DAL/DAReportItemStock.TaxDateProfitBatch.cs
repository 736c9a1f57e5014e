/*
 * Builds SQL text for tax, profit and batch-stock reports from the filters in a BOReportBasic and
 * runs each query through BLDataAccess.ExecuteDataQuery, returning the resulting DataTable, or
 * null when any step throws. The three tax reports first call AssignReportTables to fill the head,
 * details and service table names for the report type. They then splice those names into every
 * clause, so the same code serves whichever transaction tables that call picks. Date bounds are
 * written inline as dd/MMM/yyyy strings wrapped in chrDate. ReportTaxDateSplitup also runs a first
 * query for the distinct tax rates, adds per-rate SQL columns from its result, and writes a
 * matching column description array back into the BOReportBasic.
 */
using System;
using System.Data;
using System.Globalization;
using BasicTools.BLL;
using BasicTools.BOL;
using DataAccess.BLL;
using TransTools.BOL;
using Inventory.BLL;
using UserControls.BLL;
using MasterTools.BOL;

namespace Inventory.DAL
{
    public partial class DAReportItemStock
    {

        /// <summary>
        /// Returns one row per series, transaction date and tax rate within tax-type series. Each
        /// row carries the lowest and highest transaction number in its group and sums of quantity,
        /// net, tax, KFC, CGST, IGST, SGST and total amounts. Clauses are built as separate strings
        /// and joined in SELECT, FROM, WHERE, GROUP BY, HAVING, ORDER BY order, so any new clause
        /// must be placed in that sequence.
        /// </summary>
        private DataTable ReportTaxDateConsolidated(BOReportBasic boRptBasic)
        {
            string strQuery = "";
            // Filled by AssignReportTables from the report type; every clause below takes its
            // table names from these strings, so they must be set before any clause is built.
            string strHeadTable = "";

            string strDetailsTable = "";
            string strServiceTable = "";

            string strSelect = "";
            string strFrom = "";
            string strWhere = "";
            string strGroup = "";
            string strHaving = "";
            string strOrder = "";

            DataTable dtbl = new DataTable();
            DataTable result;

            try
            {
                //Basic Quantity and Amount
                AssignReportTables(boRptBasic.ReportTypeNumber,
                    ref strHeadTable, ref strDetailsTable, ref strServiceTable);

                // When service only is chosen, the service table replaces the details table in
                // every clause from here on.
                if (boRptBasic.FilterKeyNumber == (long)BOL.eItemEntry.Service_Only)
                    strDetailsTable = strServiceTable;


                //Query
                strSelect = "SELECT MstrSeries.SeriesName, "
                    + "MIN(" + strHeadTable + ".TransactionNumber) AS MinOfTransNumber, "
                    + "MAX(" + strHeadTable + ".TransactionNumber) AS MaxOfTransNumber, "
                    + strHeadTable + ".TransactionDate, " + strDetailsTable
                    + ".SalesTaxRate, SUM(" + strDetailsTable + ".ItemQuantity) "
                    + "AS SumOfItemQuantity, SUM(" + strDetailsTable
                    + ".ItemNetAmount) AS SumOfItemNetAmount, SUM("
                    + strDetailsTable + ".SalesTaxAmount) AS SumOfSalesTaxAmount, "
                    + "SUM(" + strDetailsTable + ".ItemKFCAmount) AS SumOfKFCAmount, "
                    + "SUM(" + strDetailsTable + ".CGSTAmount) AS SumOfCGSTAmount, "
                    + "SUM(" + strDetailsTable + ".IGSTAmount) AS SumOfIGSTAmount, "
                    + "SUM(" + strDetailsTable + ".SGSTAmount) AS SumOfSGSTAmount, "
                    + "SUM(" + strDetailsTable + ".ItemTotalAmount) "
                    + "AS SumOfItemTotalAmount ";

                // Each header row is joined to its series and to its detail rows; both joins are
                // inner, so header rows with no details or no matching series drop out.
                strFrom = "FROM ((" + strHeadTable
                    + " INNER JOIN MstrSeries ON " + strHeadTable
                    + ".SeriesNumber = MstrSeries.SeriesNumber) INNER JOIN "
                    + strDetailsTable + " ON " + strHeadTable
                    + ".TransHeadNumber = " + strDetailsTable
                    + ".TransHeadNumber) ";

                // Only tax-type series are counted. GroupTypeNumber 1 keeps invoices whose GST
                // number is non-blank after trimming spaces, 2 keeps blank ones, and any other
                // value adds no filter. GroupKeyNumber filters the same way on state, comparing
                // with BOGlobal.StateNumber.
                strWhere = "WHERE (MstrSeries.SeriesTypeNumber = "
                    + (long)GeneralTools.BOL.eSeriesType.TaxSeries + ") ";
                //Filter Value
                if (boRptBasic.GroupTypeNumber == 1) //With GST Number
                    strWhere = strWhere + "AND (LTRIM(RTRIM(" + strHeadTable
                        + ".GSTNumber)) <> '') ";
                else if (boRptBasic.GroupTypeNumber == 2) //Without GST Number
                    strWhere = strWhere + "AND (LTRIM(RTRIM(" + strHeadTable
                        + ".GSTNumber)) = '') ";
                //Filter key
                if (boRptBasic.GroupKeyNumber == 1) //Local
                    strWhere += "AND (" + strHeadTable + ".StateNumber = "
                        + BasicTools.BOL.BOGlobal.StateNumber + ") ";
                else if (boRptBasic.GroupKeyNumber == 2) //InterState
                    strWhere += "AND (" + strHeadTable + ".StateNumber <> "
                        + BasicTools.BOL.BOGlobal.StateNumber + ") ";


                // Because the rate is part of the grouping, one invoice with two rates is split
                // across two rows, and MIN/MAX of the transaction number give the span of invoices
                // inside each group.
                strGroup = "GROUP BY MstrSeries.SeriesName, "
                    + strHeadTable + ".TransactionDate, "
                    + strDetailsTable + ".SalesTaxRate ";

                // The date range sits in HAVING and tests the grouped TransactionDate; BETWEEN
                // includes both the start and the stop date. Each date is formatted with the
                // current culture's abbreviated month name and wrapped in chrDate on both sides.
                strHaving = "HAVING (" + strHeadTable + ".TransactionDate BETWEEN "
                    + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy")
                    + chrDate + " AND "
                    + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy")
                    + chrDate + ")";

                strOrder = "ORDER BY MstrSeries.SeriesName, "
                    + strHeadTable + ".TransactionDate, "
                    + strDetailsTable + ".SalesTaxRate";

                // Every clause already ends with a space, so plain concatenation keeps keywords
                // apart.
                strQuery = (strSelect + strFrom + strWhere + strGroup + strHaving + strOrder);
                
                dtbl = BLDataAccess.ExecuteDataQuery(strQuery);
                result = dtbl;
            }
            catch (Exception Ex)
            {
                // Any exception from building or running the query leaves null as the result, so
                // callers must test for null before reading rows.
                result = null;
            }
            return result;

        }

        /// <summary>
        /// Returns the same series, date and rate totals as ReportTaxDateConsolidated, widened with
        /// taxable, CGST, SGST and IGST sums for each distinct tax rate found in the date range. It
        /// also records matching column descriptions in boRptBasic. The rate columns come from a
        /// separate query that runs first, so the final column set varies with the data.
        /// </summary>
        private DataTable ReportTaxDateSplitup(BOReportBasic boRptBasic)
        {
            string strQuery = "";
            string strQueryTax = "";

            string strHeadTable = "";
            string strDetailsTable = "";
            string strServiceTable = "";

            double dblSalesTaxRate = 0;
            String[,] strValue;
            int intColumns = 0;
            // Count of fixed column descriptions written before any per-rate entries; it must
            // equal the number of rows in the fixed array below.
            int intColumnsMax = 14;

            string strSelect = "";
            string strOuterSelect = "";
            string strFrom = "";
            string strWhere = "";
            string strGroup = "";
            string strHaving = "";
            string strOrder = "";

            DataTable dtbl = new DataTable();
            DataTable result;

            try
            {
                //Basic Quantity and Amount
                AssignReportTables(boRptBasic.ReportTypeNumber,
                    ref strHeadTable, ref strDetailsTable, ref strServiceTable);
                
                // Same service-only swap as in the consolidated report; it must come before every
                // clause that names the details table, including the rate query below.
                if (boRptBasic.FilterKeyNumber == (long)BOL.eItemEntry.Service_Only)
                    strDetailsTable = strServiceTable;

                //Query
                if (BLDataAccess.IsSQLEngine)
                    strSelect = "SELECT MstrSeries.SeriesName, "
                        + "MIN(" + strHeadTable + ".TransactionNumber) AS MinOfTransNumber, "
                        + "MAX(" + strHeadTable + ".TransactionNumber) AS MaxOfTransNumber, "
                        + strHeadTable + ".TransactionDate, " + strDetailsTable
                        + ".SalesTaxRate, SUM(" + strDetailsTable + ".ItemQuantity) "
                        + "AS SumOfItemQuantity, SUM(" + strDetailsTable
                        + ".ItemNetAmount) AS SumOfItemNetAmount, SUM("
                        + strDetailsTable + ".SalesTaxAmount) AS SumOfSalesTaxAmount, "
                        + "SUM(" + strDetailsTable + ".ItemKFCAmount) AS SumOfKFCAmount, "
                        + "SUM(" + strDetailsTable + ".CGSTAmount) AS SumOfCGSTAmount, "
                        + "SUM(" + strDetailsTable + ".IGSTAmount) AS SumOfIGSTAmount, "
                        + "SUM(" + strDetailsTable + ".SGSTAmount) AS SumOfSGSTAmount, "
                        + "SUM(" + strDetailsTable + ".ItemTotalAmount) "
                        + "AS SumOfItemTotalAmount ";
                else
                {
                    // On the other engine, aggregation happens in an outer query over a derived
                    // table. This outer SELECT sums the plain columns that the inner select
                    // exposes, and the per-rate sums are appended to it later in the loop.
                    strOuterSelect = "SELECT SeriesName, TransactionDate, SalesTaxRate, ";
                    strOuterSelect += "MIN(TransactionNumber) AS MinOfTransNumber, "
                        + "MAX(TransactionNumber) AS MaxOfTransNumber, "
                        + "SUM(ItemQuantity) AS SumOfItemQuantity, "
                        + "SUM(ItemNetAmount) AS SumOfItemNetAmount, "
                        + "SUM(SalesTaxAmount) AS SumOfSalesTaxAmount, "
                        + "SUM(ItemKFCAmount) AS SumOfKFCAmount, "
                        + "SUM(CGSTAmount) AS SumOfCGSTAmount, "
                        + "SUM(IGSTAmount) AS SumOfIGSTAmount, "
                        + "SUM(SGSTAmount) AS SumOfSGSTAmount, "
                        + "SUM(ItemTotalAmount) AS SumOfItemTotalAmount ";

                    // Here strSelect holds the start of the derived table, from FROM ( through its
                    // list of raw detail columns. The joins and WHERE that follow complete it, and
                    // the group text closes it as TaxSplitup.
                    strSelect = "FROM (SELECT MstrSeries.SeriesName, "
                        + strHeadTable + ".TransactionNumber, "
                        + strHeadTable + ".TransactionDate, " + strDetailsTable
                        + ".SalesTaxRate, " + strDetailsTable + ".ItemQuantity, "
                        + strDetailsTable + ".ItemNetAmount, "
                        + strDetailsTable + ".SalesTaxAmount, "
                        + strDetailsTable + ".ItemKFCAmount, "
                        + strDetailsTable + ".CGSTAmount, "
                        + strDetailsTable + ".IGSTAmount, "
                        + strDetailsTable + ".SGSTAmount, "
                        + strDetailsTable + ".ItemTotalAmount ";
                }

                // Shared by both engines: on the SQL engine this is the main FROM, on the other it
                // is the FROM inside the derived table.
                strFrom = "FROM ((" + strHeadTable
                    + " INNER JOIN MstrSeries ON " + strHeadTable
                    + ".SeriesNumber = MstrSeries.SeriesNumber) INNER JOIN "
                    + strDetailsTable + " ON " + strHeadTable
                    + ".TransHeadNumber = " + strDetailsTable
                    + ".TransHeadNumber) ";

                // The filters match ReportTaxDateConsolidated; on the other engine they apply
                // inside the derived table, before any grouping.
                strWhere = "WHERE (MstrSeries.SeriesTypeNumber = "
                    + (long)GeneralTools.BOL.eSeriesType.TaxSeries + ") ";
                //Filter Value
                if (boRptBasic.GroupTypeNumber == 1) //With GST Number
                    strWhere = strWhere + "AND (LTRIM(RTRIM(" + strHeadTable
                        + ".GSTNumber)) <> '') ";
                else if (boRptBasic.GroupTypeNumber == 2) //Without GST Number
                    strWhere = strWhere + "AND (LTRIM(RTRIM(" + strHeadTable
                        + ".GSTNumber)) = '') ";

                //Filter key
                if (boRptBasic.GroupKeyNumber == 1) //Local
                    strWhere += "AND (" + strHeadTable + ".StateNumber = "
                        + BasicTools.BOL.BOGlobal.StateNumber + ") ";
                else if (boRptBasic.GroupKeyNumber == 2) //InterState
                    strWhere += "AND (" + strHeadTable + ".StateNumber <> "
                        + BasicTools.BOL.BOGlobal.StateNumber + ") ";

                // The SQL engine path groups the joined tables directly with table-qualified
                // names. The other path groups the derived table by its unqualified column names.
                if (BLDataAccess.IsSQLEngine)
                {
                    strGroup = "GROUP BY MstrSeries.SeriesName, "
                        + strHeadTable + ".TransactionDate, "
                        + strDetailsTable + ".SalesTaxRate ";

                    strHaving = "HAVING (" + strHeadTable
                        + ".TransactionDate BETWEEN "
                        + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy")
                        + chrDate + " AND "
                        + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy")
                        + chrDate + ")";

                    strOrder = "ORDER BY MstrSeries.SeriesName, "
                        + strHeadTable + ".TransactionDate, "
                        + strDetailsTable + ".SalesTaxRate";
                }
                else
                {
                    // The leading parenthesis closes the derived table opened in the inner select
                    // string, so this text must follow strFrom and strWhere in the final
                    // concatenation.
                    strGroup = ") AS TaxSplitup ";
                    strGroup += "GROUP BY SeriesName, TransactionDate, SalesTaxRate ";

                    // TransactionDate here is the derived table's column, since the inner table
                    // names are not visible outside it.
                    strHaving = "HAVING (TransactionDate BETWEEN "
                        + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy")
                        + chrDate + " AND "
                        + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy")
                        + chrDate + ")";

                    strOrder = "ORDER BY SeriesName, "
                        + "TransactionDate, "
                        + "SalesTaxRate ";
                }


                //Fectch Sales tax rate Split up

                //Query
                strQueryTax = "SELECT DISTINCT " + strDetailsTable + ".SalesTaxRate ";

                strQueryTax = strQueryTax + "FROM ((" + strHeadTable
                    + " INNER JOIN MstrSeries ON " + strHeadTable
                    + ".SeriesNumber = MstrSeries.SeriesNumber) INNER JOIN "
                    + strDetailsTable + " ON " + strHeadTable
                    + ".TransHeadNumber = " + strDetailsTable
                    + ".TransHeadNumber) ";

                // The rate list is filtered only by series type and date range, not by the
                // GST-number or state filters. A rate can therefore appear that has no rows in the
                // filtered result, and its per-rate sums then come out as zero.
                strQueryTax = strQueryTax + "WHERE (MstrSeries.SeriesTypeNumber = "
                    + (long)GeneralTools.BOL.eSeriesType.TaxSeries + ") AND (" + strHeadTable + ".TransactionDate BETWEEN "
                    + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy")
                    + chrDate + " AND "
                    + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy")
                    + chrDate + ")";

                // Ascending order here fixes the order in which per-rate SQL columns and their
                // descriptions are appended.
                strQueryTax = strQueryTax + "ORDER BY " + strDetailsTable + ".SalesTaxRate ";
                

                // dtbl first holds the rate list and is overwritten later by the report rows.
                dtbl = BLDataAccess.ExecuteDataQuery(strQueryTax);
                // With no rates in range, no per-rate columns are added, and DynamicColumns,
                // ColumnCount and ColumnValues are left as they were. The query then runs with the
                // fixed columns only.
                if (dtbl.Rows.Count > 0)
                {
                    //Allocate the variables dynamically
                    intColumns = intColumnsMax + 1;
                    // Four slots are reserved per rate on top of the fixed 14 plus one. For
                    // example, three rates give 15 + 12 = 27 rows, each seven strings wide, and
                    // ColumnCount is set to that allocated size rather than to the number of
                    // entries filled.
                    intColumns += dtbl.Rows.Count * 4;
                    strValue = new String[intColumns, 7];

                    boRptBasic.DynamicColumns = true;
                    boRptBasic.ColumnCount = intColumns;
                    
                    //Assign the Columns
                    String[,] strArray = new String[,] {{"SlNumber", "1", "SlNo", "50", "", "", ""}
                        , {"SeriesName", "2", "Series", "100", "0", "0", "0"}
                        , {"MinOfTransNumber", "3", "StartNumber", "100", "0", "0", "0"}
                        , {"MaxOfTransNumber", "4", "EndNumber", "100", "0", "0", "0"}
                        , {"TransactionDate", "5", "Date", "100", "0", "0", "0"}
                        , {"SalesTaxRate", "6", "GSTRate", "100", "0", "0", "1"}                        
                        , {"SumOfItemQuantity", "7", "Quantity", "100", "1", "1", "0"}
                        , {"SumOfItemNetAmount", "8", "Taxable", "100", "1", "1", "1"}
                        , {"SumOfSalesTaxAmount", "9", "GSTAmt", "100", "1", "1", "1"}
                        , {"SumOfCGSTAmount", "10", "CGSTAmt", "70", "1", "1", "1"}
                        , {"SumOfSGSTAmount", "11", "SGSTAmt", "70", "1", "1", "1"}
                        , {"SumOfIGSTAmount", "12", "IGSTAmt", "70", "1", "1", "1"}
                        , {"SumOfKFCAmount", "13", "KFCAmt", "70", "1", "1", "1"}
                        , {"SumOfItemTotalAmount", "14", "TotalAmount", "100", "1", "1", "1"}
                        };
                    // Each fixed description row holds a field name, its one-based position, a
                    // label, a width and three flag strings. Copying rows 0 to 13 leaves the
                    // per-rate slots starting at index 14.
                    for (int intRow = 0; intRow < intColumnsMax; intRow++)
                    {
                        for (int intColumn = 0; intColumn < 7; intColumn++)
                        {
                            strValue[intRow, intColumn] = strArray[intRow, intColumn];
                        }
                    }
                    // Dynamic entries start right after the fixed ones, and each takes its running
                    // index plus one as its position.
                    intColumns = intColumnsMax;
                    // Each rate adds four SQL columns whatever its value. Only rates of zero or
                    // above add descriptions: zero adds one, a positive rate adds four, and a
                    // negative rate adds none.
                    for (int intRow = 0; intRow < dtbl.Rows.Count; intRow++)
                    {
                        //Assign the Tax rates dynamically
                        dblSalesTaxRate = BLCommon.UnboxDouble(dtbl.Rows[intRow]["SalesTaxRate"].ToString());
                        // The invariant culture keeps the name part independent of the machine's
                        // decimal separator. The same part is used in the SQL aliases and in the
                        // description entries, so the field names stay matched to the columns.
                        string strRateName = dblSalesTaxRate.ToString("0.######", CultureInfo.InvariantCulture).Replace(".", "_");

                        if (BLDataAccess.IsSQLEngine)
                        {
                            // The rate is written into the SQL with default double formatting,
                            // while the alias uses the rate with any fraction kept, its decimal
                            // point written as an underscore. For example, 18 gives [SumOfCGSTAmount18].
                            strSelect = strSelect + ", SUM(CASE " + strDetailsTable + ".SalesTaxRate WHEN "
                                + dblSalesTaxRate + " THEN " + strDetailsTable + ".ItemNetAmount ELSE 0 END) AS [SumOfTaxableAmount"
                                + strRateName + "] ";
                            strSelect = strSelect + ", SUM(CASE " + strDetailsTable + ".SalesTaxRate WHEN "
                                + dblSalesTaxRate + " THEN " + strDetailsTable + ".CGSTAmount ELSE 0 END) AS [SumOfCGSTAmount"
                                + strRateName + "] ";
                            strSelect = strSelect + ", SUM(CASE " + strDetailsTable + ".SalesTaxRate WHEN "
                                + dblSalesTaxRate + " THEN " + strDetailsTable + ".SGSTAmount ELSE 0 END) AS [SumOfSGSTAmount"
                                + strRateName + "] ";
                            strSelect = strSelect + ", SUM(CASE " + strDetailsTable + ".SalesTaxRate WHEN "
                                + dblSalesTaxRate + " THEN " + strDetailsTable + ".IGSTAmount ELSE 0 END) AS [SumOfIGSTAmount"
                                + strRateName + "] ";
                        }
                        else
                        {
                            // Each IIF yields the row's amount when its rate matches and 0
                            // otherwise, so the outer SUM totals that amount for one rate. Because
                            // the grouping also includes SalesTaxRate, a per-rate column is
                            // non-zero only on rows of that rate.
                            strSelect = strSelect + ", IIF((" + strDetailsTable + ".SalesTaxRate = " + dblSalesTaxRate + "), "
                                + strDetailsTable + ".ItemNetAmount, 0) AS [TaxableAmount" + strRateName + "] ";
                            strSelect = strSelect + ", IIF((" + strDetailsTable + ".SalesTaxRate = " + dblSalesTaxRate + "), "
                                + strDetailsTable + ".CGSTAmount, 0) AS [CGSTAmount" + strRateName + "] ";
                            strSelect = strSelect + ", IIF((" + strDetailsTable + ".SalesTaxRate = " + dblSalesTaxRate + "), "
                                + strDetailsTable + ".SGSTAmount, 0) AS [SGSTAmount" + strRateName + "] ";
                            strSelect = strSelect + ", IIF((" + strDetailsTable + ".SalesTaxRate = " + dblSalesTaxRate + "), "
                                + strDetailsTable + ".IGSTAmount, 0) AS [IGSTAmount" + strRateName + "] ";

                            // The outer sums reference the inner aliases and add the SumOf prefix,
                            // so for rate 5 this gives SUM(TaxableAmount5) AS
                            // [SumOfTaxableAmount5], the same field name stored in the
                            // descriptions below.
                            strOuterSelect += ", SUM(TaxableAmount" + strRateName
                                + ") AS [SumOfTaxableAmount" + strRateName + "]";
                            strOuterSelect += ", SUM(CGSTAmount" + strRateName
                                + ") AS [SumOfCGSTAmount" + strRateName + "]";
                            strOuterSelect += ", SUM(SGSTAmount" + strRateName
                                + ") AS [SumOfSGSTAmount" + strRateName + "]";
                            strOuterSelect += ", SUM(IGSTAmount" + strRateName
                                + ") AS [SumOfIGSTAmount" + strRateName + "]";
                        }
                        // A zero rate gets only a taxable-amount entry, although the query still
                        // returns its three tax sums.
                        if (dblSalesTaxRate == 0)
                        {
                            strValue[intColumns, 0] = "SumOfTaxableAmount" + strRateName;
                            // Position is the slot index plus one. With rates 0, 5 and 18, the
                            // zero entry takes position 15, rate 5 takes 16 to 19 and rate 18
                            // takes 20 to 23, leaving slots 23 to 26 null.
                            strValue[intColumns, 1] = (intColumns + 1).ToString();
                            // The label rounds the rate to a whole number with the current
                            // culture, while the field name keeps the fraction; 12.5 is named with
                            // 12_5 but labelled 13%.
                            strValue[intColumns, 2] = "Taxable " + dblSalesTaxRate.ToString("0") + "%";
                            strValue[intColumns, 3] = "100";
                            strValue[intColumns, 4] = "1";
                            strValue[intColumns, 5] = "1";
                            strValue[intColumns, 6] = "1";

                            intColumns++;
                        }
                        else if (dblSalesTaxRate > 0)
                        {
                            strValue[intColumns, 0] = "SumOfTaxableAmount" + strRateName;
                            strValue[intColumns, 1] = (intColumns + 1).ToString();
                            strValue[intColumns, 2] = "Taxable " + dblSalesTaxRate.ToString("0") + "%";
                            strValue[intColumns, 3] = "100";
                            strValue[intColumns, 4] = "1";
                            strValue[intColumns, 5] = "1";
                            strValue[intColumns, 6] = "1";

                            intColumns++;

                            strValue[intColumns, 0] = "SumOfCGSTAmount" + strRateName;
                            strValue[intColumns, 1] = (intColumns + 1).ToString();
                            strValue[intColumns, 2] = "CGSTAmt " + dblSalesTaxRate.ToString("0") + "%";
                            strValue[intColumns, 3] = "70";
                            strValue[intColumns, 4] = "1";
                            strValue[intColumns, 5] = "1";
                            strValue[intColumns, 6] = "1";

                            intColumns++;

                            strValue[intColumns, 0] = "SumOfSGSTAmount" + strRateName;
                            strValue[intColumns, 1] = (intColumns + 1).ToString();
                            strValue[intColumns, 2] = "SGSTAmt " + dblSalesTaxRate.ToString("0") + "%";
                            strValue[intColumns, 3] = "70";
                            strValue[intColumns, 4] = "1";
                            strValue[intColumns, 5] = "1";
                            strValue[intColumns, 6] = "1";

                            intColumns++;

                            strValue[intColumns, 0] = "SumOfIGSTAmount" + strRateName;
                            strValue[intColumns, 1] = (intColumns + 1).ToString();
                            strValue[intColumns, 2] = "IGSTAmt " + dblSalesTaxRate.ToString("0") + "%";
                            strValue[intColumns, 3] = "70";
                            strValue[intColumns, 4] = "1";
                            strValue[intColumns, 5] = "1";
                            strValue[intColumns, 6] = "1";

                            intColumns++;
                        }
                    }
                    //Assign the Array to base values
                    boRptBasic.ColumnValues = strValue;
                }

                //Query
                strQuery = strOuterSelect + strSelect + strFrom + strWhere + strGroup + strHaving + strOrder;
                                
                // On the SQL engine the outer select is empty and the string starts with SELECT.
                // On the other engine it reads SELECT ... FROM (SELECT ... FROM ... WHERE ...) AS
                // TaxSplitup GROUP BY ... HAVING ... ORDER BY.
                dtbl = BLDataAccess.ExecuteDataQuery(strQuery);
                result = dtbl;
            }
            catch (Exception Ex)
            {
                // A failure in either query returns null. Column descriptions already written to
                // boRptBasic are kept.
                result = null;
            }
            return result;

        }

        /// <summary>
        /// Lists individual detail lines in the date range whose item has HSNNumber 0, with their
        /// series, transaction, item, and the line's tax and KFC rates and amounts. No grouping is
        /// applied.
        /// </summary>
        public DataTable ReportTaxValueValidation(BOReportBasic boRptBasic)
        {
            string strQuery = "";

            string strHeadTable = "";

            string strDetailsTable = "";
            string strServiceTable = "";

            string strSelect = "";
            string strFrom = "";
            string strWhere = "";
            string strGroup = "";
            string strHaving = "";
            string strOrder = "";

            DataTable dtbl = new DataTable();
            DataTable result;

            try
            {
                //Basic Quantity and Amount
                AssignReportTables(boRptBasic.ReportTypeNumber,
                    ref strHeadTable, ref strDetailsTable, ref strServiceTable);

                if (boRptBasic.FilterKeyNumber == (long)BOL.eItemEntry.Service_Only)
                    strDetailsTable = strServiceTable;


                //Query
                strSelect = "SELECT " + strHeadTable + ".TransHeadNumber, MstrSeries.SeriesName, "
                    + strHeadTable + ".TransactionNumber, " + strHeadTable + ".TransactionDate, "
                    + "MstrItems.ItemCode, MstrItems.ItemName, " + strDetailsTable
                    + ".SalesTaxRate, " + strDetailsTable + ".SalesTaxAmount, " + strDetailsTable
                    + ".ItemKFCRate, " + strDetailsTable + ".ItemKFCAmount ";
                // The right outer join to MstrSeries would keep series without transactions, but
                // the WHERE tests on MstrItems and the head date are not true for such null rows,
                // so only matched lines come back.
                strFrom = "FROM " + strHeadTable + " INNER JOIN " + strDetailsTable
                    + " ON " + strHeadTable + ".TransHeadNumber = " + strDetailsTable
                    + ".TransHeadNumber INNER JOIN MstrItems ON " + strDetailsTable
                    + ".ItemNumber = MstrItems.ItemNumber RIGHT OUTER JOIN MstrSeries ON "
                    + strHeadTable + ".SeriesNumber = MstrSeries.SeriesNumber ";

                // Unlike the tax-date reports, no series-type, GST-number or state filter is
                // applied. The date range sits in WHERE because nothing is grouped.
                strWhere = "WHERE (MstrItems.HSNNumber = 0) AND (" + strHeadTable + ".TransactionDate BETWEEN "
                    + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy")
                    + chrDate + " AND "
                    + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy")
                    + chrDate + ") ";

                strOrder = "ORDER BY " + strHeadTable + ".TransactionDate, " + strHeadTable + ".TransactionNumber";

                // strGroup and strHaving stay empty here and add nothing to the query.
                strQuery = strSelect + strFrom + strWhere + strGroup + strHaving + strOrder;

                dtbl = BLDataAccess.ExecuteDataQuery(strQuery);
                result = dtbl;
            }
            catch (Exception Ex)
            {
                result = null;
            }
            return result;

        }

        /// <summary>
        /// Returns sales profit from TransSalesHead and TransSalesDetails, either line by line or
        /// summed by bill, item, customer or date depending on GroupTypeNumber. Profit per line is
        /// quantity times unit price minus quantity times cost amount; for example, 3 units at 50
        /// with cost 40 give 150 - 120 = 30.
        /// </summary>
        public DataTable ShowProfitCalculation(BOReportBasic boRptBasic)
        {
            string strQuery = "";
            string strSelect = "";
            string strTables = "";
            string strHaving = "";
            string strWhere = "";
            string strGroup = "";
            string strOrder = "";

            DataTable dtbl = new DataTable();
            DataTable result;
            try
            {
                //Assign Table names
                strTables = "FROM (TransSalesHead INNER JOIN TransSalesDetails ON TransSalesHead.TransHeadNumber = TransSalesDetails.TransHeadNumber) ";

                // Default date filter on individual sales rows. The bill-wise and date-wise cases
                // clear it and test the date in HAVING after grouping instead.
                strWhere = "WHERE (TransSalesHead.TransactionDate BETWEEN "
                    + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy")
                    + chrDate + " AND "
                    + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy")
                    + chrDate + ") ";

                if (boRptBasic.GroupTypeNumber == 1) //Item Wise
                {
                    // GroupTypeNumber 1 returns ungrouped rows, so no GROUP BY or HAVING is set.
                    // Only this branch and the item-wise branch join MstrItems for ItemName.
                    strSelect = "SELECT TransSalesHead.TransHeadNumber, TransSalesHead.TransactionNumber, TransSalesHead.TransactionDate, TransSalesHead.CustomerName, MstrItems.ItemName, TransSalesDetails.ItemUnitPrice, TransSalesDetails.ItemQuantity, TransSalesDetails.ItemCostAmount, TransSalesDetails.ItemQuantity * TransSalesDetails.ItemUnitPrice - TransSalesDetails.ItemQuantity * TransSalesDetails.ItemCostAmount AS ItemProfitAmount ";
                    strTables = strTables + "INNER JOIN MstrItems ON TransSalesDetails.ItemNumber = MstrItems.ItemNumber ";

                    strOrder = "ORDER BY TransSalesHead.TransHeadNumber, MstrItems.ItemName ";
                }
                else
                {
                    // Grouped branches average unit price and cost over the lines in each group
                    // without weighting by quantity, while quantity and profit are summed. For
                    // lines of 1 at 10 and 9 at 20, the reported price is 15, although the profit
                    // uses each line's own price.
                    strSelect = "SELECT AVG(TransSalesDetails.ItemUnitPrice) AS ItemUnitPrice, "
                        + "SUM(TransSalesDetails.ItemQuantity) AS ItemQuantity, "
                        + "AVG(TransSalesDetails.ItemCostAmount) AS ItemCostAmount, "
                        + "SUM(TransSalesDetails.ItemQuantity * TransSalesDetails.ItemUnitPrice "
                        + "- TransSalesDetails.ItemQuantity * TransSalesDetails.ItemCostAmount) AS ItemProfitAmount ";

                    // A GroupTypeNumber outside 1 to 5 keeps this aggregate select with the date
                    // WHERE and no GROUP BY, which gives a single total row for the range.
                    if (boRptBasic.GroupTypeNumber == 2) //Bill Wise
                    {
                        strWhere = "";
                        strSelect += ", TransSalesHead.TransactionNumber, TransSalesHead.TransactionDate, TransSalesHead.CustomerName ";
                        // TransactionDate is part of the grouping, which lets HAVING filter on it
                        // after WHERE has been cleared.
                        strGroup = "GROUP BY TransSalesHead.TransactionNumber, TransSalesHead.TransactionDate, TransSalesHead.CustomerName ";
                        strOrder = "ORDER BY TransSalesHead.TransactionDate, TransSalesHead.TransactionNumber ";

                        strHaving = "HAVING (TransSalesHead.TransactionDate BETWEEN "
                            + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy")
                            + chrDate + " AND "
                            + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy")
                            + chrDate + ") ";

                    }
                    else if (boRptBasic.GroupTypeNumber == 4) //Item Wise
                    {
                        strSelect += ", MstrItems.ItemName ";
                        strTables = strTables + "INNER JOIN MstrItems ON TransSalesDetails.ItemNumber = MstrItems.ItemNumber ";

                        // Grouping on ItemName alone puts items that share a name into one row.
                        strGroup = "GROUP BY MstrItems.ItemName ";
                        strOrder = "ORDER BY MstrItems.ItemName";
                    }
                    else if (boRptBasic.GroupTypeNumber == 3) //Customer Wise
                    {
                        strSelect += ", TransSalesHead.CustomerName ";

                        // Groups by the customer name text stored on each sales head, keeping the
                        // date range in WHERE.
                        strGroup = "GROUP BY TransSalesHead.CustomerName ";
                        strOrder = "ORDER BY TransSalesHead.CustomerName";
                    }
                    else if (boRptBasic.GroupTypeNumber == 5) //Date Wise
                    {
                        strWhere = "";
                        strSelect += ", TransSalesHead.TransactionDate ";

                        strGroup = "GROUP BY TransSalesHead.TransactionDate ";
                        strOrder = "ORDER BY TransSalesHead.TransactionDate";

                        strHaving = "HAVING (TransSalesHead.TransactionDate BETWEEN "
                            + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy")
                            + chrDate + " AND "
                            + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy")
                            + chrDate + ") ";


                    }
                }

                // Empty parts drop out of the concatenation, so each branch sets only the clauses
                // it uses.
                strQuery = strSelect + strTables + strWhere + strGroup + strHaving + strOrder;
                dtbl = BLDataAccess.ExecuteDataQuery(strQuery);
                result = dtbl;
            }
            catch (Exception Ex)
            {
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Returns current stock per item and batch. Inward and outward quantities from
        /// TransItemStock are summed from BOGlobal.OpeningStock up to the report stop date, and
        /// CurrentStock is their difference, so 100 in and 35 out give 65. ReportStartDate is not
        /// used here.
        /// </summary>
        public DataTable ShowBatchStock(BOReportBasic boRptBasic)
        {
            string strQuery = "";            

            DataTable dtbl = new DataTable();
            DataTable result;
            try
            {
                strQuery = "SELECT TransItemStock.ItemNumber, MstrItems.ItemName, "
                    + "TransItemStock.BatchNumber, MstrItemBatch.BatchCode, "
                    + "MstrItemBatch.ExpiryDateInfo, SUM(TransItemStock.StockInward) AS StockInward, "
                    + "SUM(TransItemStock.StockOutward) AS StockOutward, "
                    + "SUM(TransItemStock.StockInward) - SUM(TransItemStock.StockOutward) AS CurrentStock ";
                // Stock rows join MstrItemBatch on both item and batch number, so a row whose
                // batch has no matching batch record for that item is left out.
                strQuery += "FROM ((TransItemStock INNER JOIN "
                    + "MstrItemBatch ON TransItemStock.ItemNumber = MstrItemBatch.ItemNumber "
                    + "AND TransItemStock.BatchNumber = MstrItemBatch.BatchNumber) "
                    + "INNER JOIN MstrItems ON MstrItemBatch.ItemNumber = MstrItems.ItemNumber) ";

                strQuery += "WHERE (TransItemStock.TransactionDate BETWEEN " + chrDate + BasicTools.BOL.BOGlobal.OpeningStock.ToString("dd/MMM/yyyy") 
                        + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
               
                // Item name, batch code and expiry are grouped along with the two numbers so they
                // can appear in the select list. Each item and batch pair yields one row as long
                // as it has one batch record.
                strQuery += "GROUP BY TransItemStock.ItemNumber, MstrItems.ItemName, TransItemStock.BatchNumber, "
                    + "MstrItemBatch.BatchCode, MstrItemBatch.ExpiryDateInfo ";
                strQuery += "ORDER BY MstrItems.ItemName, MstrItemBatch.BatchCode";

                dtbl = BLDataAccess.ExecuteDataQuery(strQuery);
                result = dtbl;
            }
            catch (Exception Ex)
            {
                result = null;
            }
            return result;
        }
    }
}
