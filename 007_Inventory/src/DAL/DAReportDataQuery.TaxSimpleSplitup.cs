/*
 * Builds and runs dynamic SQL for tax reports over sales transactions. The two split-up methods
 * follow one pattern. AssignReportTables picks the head and line tables. A first query lists the
 * distinct SalesTaxRate values in the date range. Each rate then adds conditional SUM columns to a
 * grouped per-invoice query and a matching column description to boRptBasic.ColumnValues. The
 * caller must read DynamicColumns, ColumnCount and ColumnValues back from boRptBasic after the
 * call, since the columns depend on the data. ReportTaxValueValidation is an ungrouped line
 * listing.
 */
using System;
using System.Data;
using BasicTools.BOL;
using BasicTools.BLL;
using DataAccess.BLL;
using GeneralTools.BOL;
using GeneralTools.BLL;

namespace Inventory.DAL
{
    public partial class DAReportDataQuery
    {
        #region Tax IIB Reports

        /// <summary>
        /// Returns one row per invoice with fixed totals, plus per-rate taxable, CGST, SGST and
        /// IGST sums. As a side effect it fills the column layout on boRptBasic before the main
        /// query runs. Any exception, including one from the rate query, yields null with no error
        /// recorded.
        /// </summary>
        private DataTable ReportTaxSimpleSplitup(TransTools.BOL.BOReportBasic boRptBasic)
        {
            string strDataQuery = "";
            string strDataCount = "";
            string strDataFrom = "";
            string strRateQuery = "";
            double Rate = 0;
            string strRate = "";
            int intCol = 0;
            // intSimpleCol is the count of fixed layout columns and must match the 11 rows of
            // strValues below, since the copy loop reads exactly that many.
            int intSimpleCol = 11;
            string[,] strReportValues;
            string strTransText = "TransactionNumber";
            string strHeadTable = "", strLineTable = "", strLineTable2 = "";
            string strTrnField = "TransactionDate";
            DataTable dtbReport = new DataTable();

            try
            {
                // The three table names start empty and are spliced into every SQL string below,
                // so this call has to come before any query text is built.
                AssignReportTables(boRptBasic.ReportTypeNumber, ref strHeadTable, ref strLineTable, ref strLineTable2);

                // With FilterKeyNumber 2 the lines come from the second line table. The rate query
                // and the main query both read strLineTable, so their rates stay consistent.
                if (boRptBasic.FilterKeyNumber == 2)
                    strLineTable = strLineTable2;

                // The default invoice text joins series name and number, for example series INV
                // and number 42 give INV-42.
                strTransText = "(MstrSeries.SeriesName + '-' + CAST(" + strHeadTable + ".TransactionNumber AS varchar(20)))";

                // Report type 101 takes the head table's DocumentNumber and DocumentDate instead.
                // strTrnField then drives the select, GROUP BY, HAVING and rate query alike.
                if (boRptBasic.ReportTypeNumber == 101)
                {
                    strTransText = "DocumentNumber";
                    strTrnField = "DocumentDate";
                }

                // The select list is left open so rate columns can be appended later, which is why
                // FROM is kept in its own string and joined only at the end.
                strDataQuery = "SELECT " + strHeadTable + ".TransHeadNumber, " + strTransText + " AS InvoiceNumber, " + strHeadTable + "." + strTrnField + " AS TransactionDate, " + strHeadTable + ".GSTNumber, " + strHeadTable + ".CustomerName, (MstrStateCode.StateCode + '-' + MstrStateCode.StateName) AS CustomerState, ";
                strDataQuery += "SUM(" + strLineTable + ".ItemQuantity) AS SumOfItemQuantity, SUM(" + strLineTable + ".ItemNetAmount) AS SumOfItemNetAmount, SUM(" + strLineTable + ".SalesTaxAmount) AS SumOfSalesTaxAmount, SUM(" + strLineTable + ".ItemKFCAmount) AS SumOfKFCAmount, SUM(" + strLineTable + ".CGSTAmount) AS SumOfCGSTAmount, SUM(" + strLineTable + ".IGSTAmount) AS SumOfIGSTAmount, SUM(" + strLineTable + ".SGSTAmount) AS SumOfSGSTAmount, SUM(" + strLineTable + ".ItemTotalAmount) AS SumOfItemTotalAmount ";
                // The left outer join on MstrStateCode keeps invoices whose StateNumber has no
                // match in that table.
                strDataFrom = "FROM (((" + strHeadTable + " INNER JOIN MstrSeries ON " + strHeadTable + ".SeriesNumber = MstrSeries.SeriesNumber) INNER JOIN " + strLineTable + " ON " + strHeadTable + ".TransHeadNumber = " + strLineTable + ".TransHeadNumber) LEFT OUTER JOIN MstrStateCode ON " + strHeadTable + ".StateNumber = MstrStateCode.StateNumber) ";
                // Only series of type 1 are reported, and the rate query applies the same
                // restriction.
                string strCondition = "WHERE (MstrSeries.SeriesTypeNumber = 1) ";
                // A LocationNumber of 0 means no location filter is added.
                if (BOGlobal.LocationNumber != 0)
                    strCondition += "AND (" + strHeadTable + ".LocationNumber = " + BOGlobal.LocationNumber + ") ";

                // GroupTypeNumber 1 keeps invoices with a non-blank GSTIN and 2 keeps blank ones;
                // any other value keeps both. Trimming makes a GSTIN of only spaces count as
                // blank.
                if (boRptBasic.GroupTypeNumber == 1)
                    strCondition += "AND (LTRIM(RTRIM(" + strHeadTable + ".GSTNumber)) <> N'') ";
                else if (boRptBasic.GroupTypeNumber == 2)
                    strCondition += "AND (LTRIM(RTRIM(" + strHeadTable + ".GSTNumber)) = N'') ";

                // GroupKeyNumber 1 keeps invoices in the state of BOGlobal.StateNumber and 2 keeps
                // those in any other state; other values keep all.
                if (boRptBasic.GroupKeyNumber == 1)
                    strCondition += "AND (" + strHeadTable + ".StateNumber = " + BOGlobal.StateNumber + ") ";
                else if (boRptBasic.GroupKeyNumber == 2)
                    strCondition += "AND (" + strHeadTable + ".StateNumber <> " + BOGlobal.StateNumber + ") ";


                // GROUP BY repeats every non-aggregated select expression, including the invoice
                // text and the state expression, which the grouped query requires.
                string strGroup = "GROUP BY " + strHeadTable + ".TransHeadNumber, " + strTransText + ", " + strHeadTable + "." + strTrnField + ", " + strHeadTable + ".GSTNumber, " + strHeadTable + ".CustomerName, MstrStateCode.StateCode + '-' + MstrStateCode.StateName ";
                // The date range is applied as HAVING after grouping, which is valid because the
                // date column is a grouping column. BETWEEN includes both ends, and the dates are
                // written as dd/MMM/yyyy between chrDate delimiters.
                string strDate = "HAVING (" + strHeadTable + "." + strTrnField + " BETWEEN "+chrDate+"" + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + ""+chrDate+" AND "+chrDate+"" + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + ""+chrDate+")";
                string strSort = "ORDER BY " + strHeadTable + ".TransHeadNumber";

                //Taking unique tax rates..
                strRateQuery = "SELECT DISTINCT " + strLineTable + ".SalesTaxRate ";
                strRateQuery += "FROM ((" + strHeadTable + " INNER JOIN MstrSeries ON " + strHeadTable + ".SeriesNumber = MstrSeries.SeriesNumber) INNER JOIN " + strLineTable + " ON " + strHeadTable + ".TransHeadNumber = " + strLineTable + ".TransHeadNumber) ";
                // The rate list covers every line in the date range for series type 1 without the
                // location, GSTIN or state filters, so a rate column can be zero for every
                // returned invoice.
                strRateQuery += "WHERE (MstrSeries.SeriesTypeNumber = 1) AND (" + strHeadTable + "." + strTrnField + " BETWEEN "+chrDate+"" + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + ""+chrDate+" AND "+chrDate+"" + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + ""+chrDate+")";

                // Ascending order places the rate columns from lowest to highest rate, in both the
                // query and the layout.
                strRateQuery += "ORDER BY " + strLineTable + ".SalesTaxRate ";
                // dtbReport holds the rate list here and is reused later for the report result.
                dtbReport = BLDataAccess.ExecuteDataQuery(strRateQuery);

                // With no rates in range the layout properties are left unset, and the main query
                // still runs with only the fixed columns.
                if (dtbReport.Rows.Count > 0)
                {
                    intSimpleCol = 11; // Basic Columns
                    intCol = intSimpleCol + 1; // For Calculating Column Span
                    // For rates 0, 5 and 18 this gives 12 + 3 * 4 = 24 layout rows.
                    intCol += dtbReport.Rows.Count * 4; // Single Column index multiples by 4

                    // Each row describes one column with seven strings: field name, ordinal,
                    // caption, width and three flag values copied as given. Rows not filled stay
                    // null; in the 0, 5, 18 case rows 20 to 23 stay null because rate 0 uses one
                    // slot.
                    strReportValues = new string[intCol, 7];

                    boRptBasic.DynamicColumns = true;
                    // ColumnCount is the allocated row count, not the number of rows actually
                    // filled.
                    boRptBasic.ColumnCount = intCol;

                    // The field names must equal aliases in strDataQuery, except SlNumber, which
                    // the query does not return.
                    string[,] strValues = new string[11, 7] 
                    {
                        {"SlNumber", "1", "SlNo", "50", "", "", ""},
                        {"InvoiceNumber", "2", "Number", "70", "0", "0", "0"},
                        {"TransactionDate", "3", "Date", "100", "0", "0", "0"},
                        {"CustomerName", "4", "Customer", "150", "0", "0", "0"},
                        {"GSTNumber", "5", "GSTIN", "100", "0", "0", "0"},
                        {"CustomerState", "6", "State", "0", "0", "0", "0"},
                        {"SumOfItemQuantity", "7", "Quantity", "0", "1", "1", "0"},
                        {"SumOfItemNetAmount", "8", "Taxable", "100", "1", "1", "1"},
                        {"SumOfSalesTaxAmount", "9", "GSTAmt", "70", "1", "1", "1"}, 
                        {"SumOfKFCAmount", "10", "KFCAmt", "0", "1", "1", "1"},
                        {"SumOfItemTotalAmount", "11", "TotalAmount", "100", "1", "1", "1"}
                    };

                    for (int i = 0; i < intSimpleCol; ++i)
                        for (int j = 0; j < 7; j++)
                        {

                            strReportValues[i, j] = strValues[i, j];
                        }

                    // Dynamic columns start at index 11, right after the fixed ones, and intCol
                    // then advances by one per filled slot.
                    intCol = intSimpleCol;

                    for (int i = 0; i < dtbReport.Rows.Count; i++)
                    {
                        // The rate is parsed from the cell's text through UnboxDouble.
                        Rate = BasicTools.BLL.BLCommon.UnboxDouble(dtbReport.Rows[i]["SalesTaxRate"].ToString());
                        // The invariant culture always writes the decimal point as '.', so the
                        // Replace reliably turns it into the underscore used in aliases.
                        strRate = Rate.ToString(System.Globalization.CultureInfo.InvariantCulture).Replace(".", "_");

                        // On the SQL engine each rate becomes a conditional SUM inside the grouped
                        // query. The alias carries the rate in full with its point written as an
                        // underscore, for example 18 gives SumOfTaxableAmount18 and 2.5 gives
                        // SumOfTaxableAmount2_5, so no two rates share a name.
                        if (DataAccess.BLL.BLDataAccess.IsSQLEngine)
                        {
                            // CASE passes ItemNetAmount or a tax amount only for lines at this
                            // rate and 0 otherwise. When every line's rate is in the list, the
                            // per-rate taxable columns of an invoice add up to its
                            // SumOfItemNetAmount.
                            strDataQuery += ", SUM(CASE " + strLineTable + ".SalesTaxRate WHEN " + Rate + " THEN " + strLineTable + ".ItemNetAmount ELSE 0 END) AS [SumOfTaxableAmount" + strRate + "] ";
                            strDataQuery += ", SUM(CASE " + strLineTable + ".SalesTaxRate WHEN " + Rate + " THEN " + strLineTable + ".CGSTAmount ELSE 0 END) AS [SumOfCGSTAmount" + strRate + "] ";
                            strDataQuery += ", SUM(CASE " + strLineTable + ".SalesTaxRate WHEN " + Rate + " THEN " + strLineTable + ".SGSTAmount ELSE 0 END) AS [SumOfSGSTAmount" + strRate + "] ";
                            strDataQuery += ", SUM(CASE " + strLineTable + ".SalesTaxRate WHEN " + Rate + " THEN " + strLineTable + ".IGSTAmount ELSE 0 END) AS [SumOfIGSTAmount" + strRate + "] ";
                        }
                        else
                        {
                            // The other engine gets summed IIF expressions under the SumOf
                            // names, and strDataCount collects matching SUM expressions
                            // under the SumOf names.
                            strDataQuery += ", SUM(IIF((" + strLineTable + ".SalesTaxRate = " + Rate + "), " + strLineTable + ".ItemNetAmount, 0)) AS [SumOfTaxableAmount" + strRate + "] ";
                            // The IIF forms produce the same aliases as the CASE branch, so one
                            // layout serves either engine.
                            strDataQuery += ", SUM(IIF((" + strLineTable + ".SalesTaxRate = " + Rate + "), " + strLineTable + ".CGSTAmount, 0)) AS [SumOfCGSTAmount" + strRate + "] ";
                            strDataQuery += ", SUM(IIF((" + strLineTable + ".SalesTaxRate = " + Rate + "), " + strLineTable + ".SGSTAmount, 0)) AS [SumOfSGSTAmount" + strRate + "] ";
                            strDataQuery += ", SUM(IIF((" + strLineTable + ".SalesTaxRate = " + Rate + "), " + strLineTable + ".IGSTAmount, 0)) AS [SumOfIGSTAmount" + strRate + "] ";

                            strDataCount += ", SUM(TaxableAmount" + strRate + ") AS [SumOfTaxableAmount" + strRate + "]";
                            strDataCount += ", SUM(CGSTAmount" + strRate + ") AS [SumOfCGSTAmount" + strRate + "]";
                            strDataCount += ", SUM(SGSTAmount" + strRate + ") AS [SumOfSGSTAmount" + strRate + "]";
                            strDataCount += ", SUM(IGSTAmount" + strRate + ") AS [SumOfIGSTAmount" + strRate + "]";
                        }

                        // A zero rate gets only a taxable entry in the layout. The query still
                        // returns its CGST, SGST and IGST sums, but the layout does not list them.
                        if (Rate == 0)
                        {
                            strReportValues[intCol, 0] = "SumOfTaxableAmount" + strRate;
                            // The ordinal is the array index, so dynamic columns are numbered from
                            // 11 onward.
                            strReportValues[intCol, 1] = intCol.ToString();
                            // The "0" format rounds the rate to a whole number in the caption, so
                            // for a fractional rate the caption can differ from the alias. For
                            // example, 18 gives "Taxable 18%".
                            strReportValues[intCol, 2] = "Taxable " + Rate.ToString("0") + "%";
                            strReportValues[intCol, 3] = "100";
                            strReportValues[intCol, 4] = "1";
                            strReportValues[intCol, 5] = "1";
                            strReportValues[intCol, 6] = "1";

                            ++intCol;
                        }
                        else if (Rate > 0)
                        {
                            strReportValues[intCol, 0] = "SumOfTaxableAmount" + strRate;
                            strReportValues[intCol, 1] = intCol.ToString();
                            strReportValues[intCol, 2] = "Taxable " + Rate.ToString("0") + "%";
                            strReportValues[intCol, 3] = "100";
                            strReportValues[intCol, 4] = "1";
                            strReportValues[intCol, 5] = "1";
                            strReportValues[intCol, 6] = "1";

                            ++intCol;
                            strReportValues[intCol, 0] = "SumOfCGSTAmount" + strRate;
                            strReportValues[intCol, 1] = intCol.ToString();
                            strReportValues[intCol, 2] = "CGSTAmt " + Rate.ToString("0") + "%";
                            strReportValues[intCol, 3] = "70";
                            strReportValues[intCol, 4] = "1";
                            strReportValues[intCol, 5] = "1";
                            strReportValues[intCol, 6] = "1";

                            ++intCol;
                            strReportValues[intCol, 0] = "SumOfSGSTAmount" + strRate;
                            strReportValues[intCol, 1] = intCol.ToString();
                            strReportValues[intCol, 2] = "SGSTAmt " + Rate.ToString("0") + "%";
                            strReportValues[intCol, 3] = "70";
                            strReportValues[intCol, 4] = "1";
                            strReportValues[intCol, 5] = "1";
                            strReportValues[intCol, 6] = "1";

                            ++intCol;
                            strReportValues[intCol, 0] = "SumOfIGSTAmount" + strRate;
                            strReportValues[intCol, 1] = intCol.ToString();
                            strReportValues[intCol, 2] = "IGSTAmt " + Rate.ToString("0") + "%";
                            strReportValues[intCol, 3] = "70";
                            strReportValues[intCol, 4] = "1";
                            strReportValues[intCol, 5] = "1";
                            strReportValues[intCol, 6] = "1";
                            ++intCol;
                        }

                    }
                    // DynamicColumns and ColumnCount were set earlier. An exception inside the
                    // loop therefore leaves them set, while ColumnValues keeps its previous value.
                    boRptBasic.ColumnValues = strReportValues;
                }

                // Clause order is select with rate columns already appended, then FROM, WHERE,
                // GROUP BY, HAVING and ORDER BY.
                strDataQuery = strDataQuery + strDataFrom + strCondition + strGroup + strDate + strSort;
                dtbReport = BLDataAccess.ExecuteDataQuery(strDataQuery);
                return dtbReport;
            }
            catch (Exception)
            {
                // The exception is dropped, and the caller only sees null.
                return null;
            }
        }

        /// <summary>
        /// Builds the same per-invoice query as ReportTaxSimpleSplitup but adds only one taxable
        /// sum per rate, with no per-rate CGST, SGST or IGST columns. The fixed column widths also
        /// differ.
        /// </summary>
        private DataTable ReportTaxSimpleTaxableSplitup(TransTools.BOL.BOReportBasic boRptBasic)
        {
            string strDataQuery = "";
            string strDataCount = "";
            string strDataFrom = "";
            string strRateQuery = "";
            double Rate = 0;
            string strRate = "";
            int intCol = 0;
            int intSimpleCol = 11;
            string[,] strReportValues;
            string strTransText = "TransactionNumber";
            string strHeadTable = "", strLineTable = "", strLineTable2 = "";
            string strTrnField = "TransactionDate";
            DataTable dtbReport = new DataTable();

            try
            {
                AssignReportTables(boRptBasic.ReportTypeNumber, ref strHeadTable, ref strLineTable, ref strLineTable2);

                // Same table switch as in the first method, so the rate list and the sums read one
                // line table.
                if (boRptBasic.FilterKeyNumber == 2)
                    strLineTable = strLineTable2;

                // FilterKeyNumber 3 returns null before any query runs and leaves boRptBasic
                // untouched.
                if (boRptBasic.FilterKeyNumber == 3)
                    return null;

                strTransText = "(MstrSeries.SeriesName + '-' + CAST(" + strHeadTable + ".TransactionNumber AS varchar(20)))";

                // Same document number and date switch for report type 101 as in
                // ReportTaxSimpleSplitup.
                if (boRptBasic.ReportTypeNumber == 101)
                {
                    strTransText = "DocumentNumber";
                    strTrnField = "DocumentDate";
                }

                strDataQuery = "SELECT " + strHeadTable + ".TransHeadNumber, " + strTransText + " AS InvoiceNumber, " + strHeadTable + "." + strTrnField + " AS TransactionDate, " + strHeadTable + ".GSTNumber, " + strHeadTable + ".CustomerName, (MstrStateCode.StateCode + '-' + MstrStateCode.StateName) AS CustomerState, ";
                strDataQuery += "SUM(" + strLineTable + ".ItemQuantity) AS SumOfItemQuantity, SUM(" + strLineTable + ".ItemNetAmount) AS SumOfItemNetAmount, SUM(" + strLineTable + ".SalesTaxAmount) AS SumOfSalesTaxAmount, SUM(" + strLineTable + ".ItemKFCAmount) AS SumOfKFCAmount, SUM(" + strLineTable + ".CGSTAmount) AS SumOfCGSTAmount, SUM(" + strLineTable + ".IGSTAmount) AS SumOfIGSTAmount, SUM(" + strLineTable + ".SGSTAmount) AS SumOfSGSTAmount, SUM(" + strLineTable + ".ItemTotalAmount) AS SumOfItemTotalAmount ";
                strDataFrom = "FROM (((" + strHeadTable + " INNER JOIN MstrSeries ON " + strHeadTable + ".SeriesNumber = MstrSeries.SeriesNumber) INNER JOIN " + strLineTable + " ON " + strHeadTable + ".TransHeadNumber = " + strLineTable + ".TransHeadNumber) LEFT OUTER JOIN MstrStateCode ON " + strHeadTable + ".StateNumber = MstrStateCode.StateNumber) ";
                string strCondition = "WHERE (MstrSeries.SeriesTypeNumber = 1) ";
                // The location, GSTIN and state filters below follow the same value rules as in
                // ReportTaxSimpleSplitup.
                if (BOGlobal.LocationNumber != 0)
                    strCondition += "AND (" + strHeadTable + ".LocationNumber = " + BOGlobal.LocationNumber + ") ";

                if (boRptBasic.GroupTypeNumber == 1)
                    strCondition += "AND (LTRIM(RTRIM(" + strHeadTable + ".GSTNumber)) <> N'') ";
                else if (boRptBasic.GroupTypeNumber == 2)
                    strCondition += "AND (LTRIM(RTRIM(" + strHeadTable + ".GSTNumber)) = N'') ";

                if (boRptBasic.GroupKeyNumber == 1)
                    strCondition += "AND (" + strHeadTable + ".StateNumber = " + BOGlobal.StateNumber + ") ";
                else if (boRptBasic.GroupKeyNumber == 2)
                    strCondition += "AND (" + strHeadTable + ".StateNumber <> " + BOGlobal.StateNumber + ") ";


                string strGroup = "GROUP BY " + strHeadTable + ".TransHeadNumber, " + strTransText + ", " + strHeadTable + "." + strTrnField + ", " + strHeadTable + ".GSTNumber, " + strHeadTable + ".CustomerName, MstrStateCode.StateCode + '-' + MstrStateCode.StateName ";
                // HAVING on the grouped date column, inclusive at both ends.
                string strDate = "HAVING (" + strHeadTable + "." + strTrnField + " BETWEEN "+chrDate+"" + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + ""+chrDate+" AND "+chrDate+"" + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + ""+chrDate+")";
                string strSort = "ORDER BY " + strHeadTable + ".TransHeadNumber";

                //Taking unique tax rates..
                strRateQuery = "SELECT DISTINCT " + strLineTable + ".SalesTaxRate ";
                strRateQuery += "FROM ((" + strHeadTable + " INNER JOIN MstrSeries ON " + strHeadTable + ".SeriesNumber = MstrSeries.SeriesNumber) INNER JOIN " + strLineTable + " ON " + strHeadTable + ".TransHeadNumber = " + strLineTable + ".TransHeadNumber) ";
                // The rate list again ignores the location, GSTIN and state filters.
                strRateQuery += "WHERE (MstrSeries.SeriesTypeNumber = 1) AND (" + strHeadTable + "." + strTrnField + " BETWEEN "+chrDate+"" + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + ""+chrDate+" AND "+chrDate+"" + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + ""+chrDate+")";

                strRateQuery += "ORDER BY " + strLineTable + ".SalesTaxRate ";
                dtbReport = BLDataAccess.ExecuteDataQuery(strRateQuery);

                if (dtbReport.Rows.Count > 0)
                {
                    intSimpleCol = 11; // Basic Columns
                    intCol = intSimpleCol + 1; // For Calculating Column Span
                    // Four slots per rate are reserved although each rate fills one, for example
                    // rates 5 and 18 give 20 rows with 13 filled.
                    intCol += dtbReport.Rows.Count * 4; // Single Column index multiples by 4

                    strReportValues = new string[intCol, 7];

                    boRptBasic.DynamicColumns = true;
                    boRptBasic.ColumnCount = intCol;

                    // Compared with the first method, customer, GSTIN and state are wider, and
                    // most amount columns carry width 0.
                    string[,] strValues = new string[11, 7] 
                    {
                        {"SlNumber", "1", "SlNo", "50", "", "", ""},
                        {"InvoiceNumber", "2", "Number", "70", "0", "0", "0"},
                        {"TransactionDate", "3", "Date", "100", "0", "0", "0"},
                        {"CustomerName", "4", "Customer", "250", "0", "0", "0"},
                        {"GSTNumber", "5", "GSTIN", "150", "0", "0", "0"},
                        {"CustomerState", "6", "State", "150", "0", "0", "0"},
                        {"SumOfItemQuantity", "7", "Quantity", "0", "1", "1", "0"},
                        {"SumOfItemNetAmount", "8", "Taxable", "0", "1", "1", "1"},
                        {"SumOfSalesTaxAmount", "9", "GSTAmt", "0", "1", "1", "1"}, 
                        {"SumOfKFCAmount", "10", "KFCAmt", "0", "1", "1", "1"},
                        {"SumOfItemTotalAmount", "11", "TotalAmount", "0", "1", "1", "1"}
                    };

                    for (int i = 0; i < intSimpleCol; ++i)
                        for (int j = 0; j < 7; j++)
                        {

                            strReportValues[i, j] = strValues[i, j];
                        }

                    // Dynamic entries again start at index 11.
                    intCol = intSimpleCol;

                    for (int i = 0; i < dtbReport.Rows.Count; i++)
                    {
                        Rate = BasicTools.BLL.BLCommon.UnboxDouble(dtbReport.Rows[i]["SalesTaxRate"].ToString());
                        strRate = Rate.ToString(System.Globalization.CultureInfo.InvariantCulture).Replace(".", "_");
                        // Only the taxable conditional sum is added per rate, under the same
                        // SumOfTaxableAmount alias scheme as in ReportTaxSimpleSplitup.
                        if (DataAccess.BLL.BLDataAccess.IsSQLEngine)
                        {
                            strDataQuery += ", SUM(CASE " + strLineTable + ".SalesTaxRate WHEN " + Rate + " THEN " + strLineTable + ".ItemNetAmount ELSE 0 END) AS [SumOfTaxableAmount" + strRate + "] ";
                        }
                        else
                        {
                            strDataQuery += ", SUM(IIF((" + strLineTable + ".SalesTaxRate = " + Rate + "), " + strLineTable + ".ItemNetAmount, 0)) AS [SumOfTaxableAmount" + strRate + "] ";
                            strDataCount += ", SUM(TaxableAmount" + strRate + ") AS [SumOfTaxableAmount" + strRate + "]";
                        }

                        // Both branches write the same single taxable entry, and a negative rate
                        // gets none.
                        if (Rate == 0)
                        {
                            strReportValues[intCol, 0] = "SumOfTaxableAmount" + strRate;
                            strReportValues[intCol, 1] = intCol.ToString();
                            strReportValues[intCol, 2] = "Taxable " + Rate.ToString("0") + "%";
                            strReportValues[intCol, 3] = "100";
                            strReportValues[intCol, 4] = "1";
                            strReportValues[intCol, 5] = "1";
                            strReportValues[intCol, 6] = "1";

                            ++intCol;
                        }
                        else if (Rate > 0)
                        {
                            strReportValues[intCol, 0] = "SumOfTaxableAmount" + strRate;
                            strReportValues[intCol, 1] = intCol.ToString();
                            strReportValues[intCol, 2] = "Taxable " + Rate.ToString("0") + "%";
                            strReportValues[intCol, 3] = "100";
                            strReportValues[intCol, 4] = "1";
                            strReportValues[intCol, 5] = "1";
                            strReportValues[intCol, 6] = "1";
                            ++intCol;
                        }

                    }
                    // The layout is assigned only when at least one rate was found.
                    boRptBasic.ColumnValues = strReportValues;
                }

                // Rate columns are already in strDataQuery, so the clauses are joined in the same
                // order as in ReportTaxSimpleSplitup.
                strDataQuery = strDataQuery + strDataFrom + strCondition + strGroup + strDate + strSort;
                dtbReport = BLDataAccess.ExecuteDataQuery(strDataQuery);
                return dtbReport;
            }
            catch (Exception)
            {
                // The exception is dropped, and the caller only sees null.
                return null;
            }
        }

        /// <summary>
        /// Lists individual lines in the date range whose item has HSNNumber 0, with tax and KFC
        /// rate and amount, ordered by date and number. On error it reports through objErr.SetError
        /// before returning null.
        /// </summary>
        public DataTable ReportTaxValueValidation(TransTools.BOL.BOReportBasic boRptBasic)
        {
            string strData = "", strHeadTable = "", strLineTable = "", strLineTable2 = "";
            string strDataQuery = "", strCondition = "", strGroup = "", strSorting = "";
            DataTable dtbQry = new DataTable();

            try
            {
                AssignReportTables(boRptBasic.ReportTypeNumber, ref strHeadTable, ref strLineTable, ref strLineTable2);

                if (boRptBasic.FilterKeyNumber == 2)
                    strLineTable = strLineTable2;

                // There is no grouping, no series type filter and no report-type 101 switch here.
                // TransactionNumber and TransactionDate are used for every report type.
                strDataQuery = "SELECT " + strHeadTable + ".TransHeadNumber, MstrSeries.SeriesName, " + strHeadTable + ".TransactionNumber, " + strHeadTable + ".TransactionDate, MstrItems.ItemCode, MstrItems.ItemName, " + strLineTable + ".SalesTaxRate, " + strLineTable + ".SalesTaxAmount, " + strLineTable + ".ItemKFCRate, " + strLineTable + ".ItemKFCAmount ";
                // strGroup carries the FROM clause and its joins, and it is placed before
                // strCondition when the query is assembled.
                strGroup = "FROM " + strHeadTable + " INNER JOIN " + strLineTable + " ON " + strHeadTable + ".TransHeadNumber = " + strLineTable + ".TransHeadNumber INNER JOIN MstrItems ON " + strLineTable + ".ItemNumber = MstrItems.ItemNumber RIGHT OUTER JOIN MstrSeries ON " + strHeadTable + ".SeriesNumber = MstrSeries.SeriesNumber ";
                // The HSNNumber and date conditions go in strCondition, and the location filter is
                // kept apart in strData.
                strCondition = "WHERE (MstrItems.HSNNumber = 0) AND (" + strHeadTable + ".TransactionDate BETWEEN "+chrDate+"" + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + ""+chrDate+" AND "+chrDate+"" + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + ""+chrDate+") ";

                // strData starts empty and here collects only the location filter, which is
                // spliced in after the WHERE conditions.
                if (BOGlobal.LocationNumber != 0)
                    strData += "AND (" + strHeadTable + ".LocationNumber = " + BOGlobal.LocationNumber + ") ";

                strSorting = "ORDER BY " + strHeadTable + ".TransactionDate, " + strHeadTable + ".TransactionNumber";

                // Assembly order is select, FROM and joins, WHERE, location filter, ORDER BY;
                // strData is overwritten with the full text.
                strData = strDataQuery + strGroup + strCondition + strData + strSorting;
                dtbQry = BLDataAccess.ExecuteDataQuery(strData);
                return dtbQry;
            }
            catch (Exception ex)
            {
                // The error is recorded with code -1 and the method name before null is returned.
                objErr.SetError(-1, "ReportTaxValueValidation", ex.Message);
                return null;
            }
        }
        #endregion
    }
}
