/*
 * Builds the data for a per-invoice tax split-up report: each row totals quantities, taxable
 * amounts and tax amounts over the invoice's item lines, plus taxable, CGST, SGST and IGST columns
 * for each tax rate found. A first query lists the distinct item tax rates in the date range, and
 * that list both extends the SQL text and fills the column layout handed back through boRptBasic.
 * The main query is then put together from separately built fragments whose concatenation order
 * matters: one flat shape for the SQL engine, and a grouped outer select over a derived table
 * otherwise. For sales, invoice numbers may then be rewritten using the print-setting prefix,
 * postfix and digit count.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using GeneralTools.BOL;
using BasicTools.BLL;
using BasicTools.BOL;
using TransTools.BOL;
using MasterTools.BOL;
using Inventory.BLL;

namespace Inventory.DAL
{
    public partial class DAReportDataQuery
    {
        /// <summary>
        /// Returns the report rows, or null when FilterKeyNumber is 3 or when any step throws. It
        /// may also set DynamicColumns, ColumnCount and ColumnValues on boRptBasic, which describe
        /// the columns of the returned table.
        /// </summary>
        private DataTable ReportTaxInvoiceSplitup(BOReportBasic boRptBasic)
        {
            string SQLStmt = "", ComputedColumnQuery = "";
            double TaxRate = 0;
            string TaxRateName = "";
            int ColumnIndex = 0;

            // Number of entries in ColumnValueFixed; rate columns are written from this index
            // onward.
            const int MinimumColumnCount = 15;
            // Column layout with seven text fields per column: field name, index text, caption,
            // width, then three flag values.
            string[,] ColumnValue;
            string HeadTable = "", ItemTable = "", GrossTable = "";
            string DocColumn = "";
            string GroupByQuery = "", HavingQuery = "", OrderByQuery = "";
            string SQLComputedColumnStmt = "", SQLColumnStmt = "", SQLJoinStmt = "", SQLWhereStmt = "";
            int TransactionDigits = 0;
            string TransactionPrefix = "", TransactionPostfix = "", RefNumberString = "";
            BLConfigSettingsPrint boConfigPrint;
            BODocFormat boDocFormat;
            DataTable dt = new DataTable();

            try
            {
                // Fills in the header, item and gross table names for the report type; every later
                // fragment is built from these names, so this must run first.
                AssignReportTables(boRptBasic.ReportTypeNumber, ref HeadTable, ref ItemTable, ref GrossTable);
                // Filter key 2 reads the item amounts from the gross table instead, with the same
                // joins and column names, so that table must carry the same columns.
                if (boRptBasic.FilterKeyNumber == 2)
                    ItemTable = GrossTable;
                if (boRptBasic.FilterKeyNumber == 3)
                    return null;

                // The invoice number is the series code, a hyphen and the transaction number, e.g.
                // series "S" and number 42 give "S-42". The MDB branch joins them with & instead
                // of +, and purchases use the stored DocumentNumber column.
                DocColumn = "(MstrSeries.SeriesCode + '-' + CAST(" + HeadTable + ".TransactionNumber AS varchar(20)))";
                if (DataAccess.BLL.BLDataAccess.IsMDBEngine)
                    DocColumn = "(MstrSeries.SeriesCode & '-' & " + HeadTable + ".TransactionNumber)";
                if (boRptBasic.ReportTypeNumber == (int)eTransTypes.Purchase)
                    DocColumn = "DocumentNumber";
                if (boRptBasic.ReportTypeNumber == (int)eTransTypes.Sales)
                {
                    // For sales, print settings 17, 16 and 18 give the digit count, prefix and
                    // postfix used after the query to reformat invoice numbers; prefix and postfix
                    // are upper-cased.
                    boConfigPrint = new BLConfigSettingsPrint();
                    TransactionDigits = BLCommon.UnboxInteger(boConfigPrint.PrintSettingsValue(boRptBasic.ReportTypeNumber, 17));
                    TransactionPrefix = boConfigPrint.PrintSettingsValue(boRptBasic.ReportTypeNumber, 16).ToUpper();
                    TransactionPostfix = boConfigPrint.PrintSettingsValue(boRptBasic.ReportTypeNumber, 18).ToUpper();
                }
                // On the SQL engine the select, joins and GROUP BY sit at one level, so every
                // non-summed expression in this select list must also appear in GROUP BY.
                if (DataAccess.BLL.BLDataAccess.IsSQLEngine)
                {
                    SQLColumnStmt = "SELECT " + HeadTable + ".TransHeadNumber, " + DocColumn + " AS InvoiceNumber, " + HeadTable + ".TransactionDate, " + HeadTable + ".GSTNumber, " + HeadTable + ".CustomerName, LTRIM(RTRIM(" + HeadTable + ".CustomerAddress + ' ' + " + HeadTable + ".CustomerPlace)) AS CustomerInfo, (MstrStateCode.StateCode + '-' + MstrStateCode.StateName) AS CustomerState, ";
                    SQLColumnStmt += "MstrSeries.SeriesCode, MstrFiscalYear.YearShortName, " + HeadTable + ".TransactionNumber, ";
                    // These totals cover all of an invoice's item lines whatever their rate; the
                    // per-rate split is appended later inside the rate loop.
                    SQLColumnStmt += "SUM(" + ItemTable + ".ItemQuantity) AS SumOfItemQuantity, SUM(" + ItemTable + ".ItemNetAmount) AS SumOfItemNetAmount, SUM(" + ItemTable + ".SalesTaxAmount) AS SumOfSalesTaxAmount, SUM(" + ItemTable + ".ItemKFCAmount) AS SumOfKFCAmount, " +
                                  "SUM(" + ItemTable + ".ItemCessAmount) AS SumOfCessAmount, SUM(" + ItemTable + ".AddCessAmount) AS SumOfAddCessAmount, SUM(" + ItemTable + ".CGSTAmount) AS SumOfCGSTAmount, SUM(" + ItemTable + ".IGSTAmount) AS SumOfIGSTAmount, SUM(" + ItemTable + ".SGSTAmount) AS SumOfSGSTAmount, SUM(" + ItemTable + ".ItemTotalAmount) AS SumOfItemTotalAmount ";
                }
                else
                {
                    // Otherwise SQLComputedColumnStmt holds the outer select of grouped sums, and
                    // SQLColumnStmt holds the inner select of raw per-line columns.
                    SQLComputedColumnStmt = "SELECT TransHeadNumber, InvoiceNumber, TransactionDate, GSTNumber, CustomerName, TRIM(CustomerAddress + ' ' + CustomerPlace) AS CustomerInfo, CustomerState, ";
                    // The assignment below puts the start of the inner select in front of this
                    // text, so these columns land right after CustomerState in the inner select.
                    SQLColumnStmt += "MstrSeries.SeriesCode, MstrFiscalYear.YearShortName, " + HeadTable + ".TransactionNumber, ";
                    SQLComputedColumnStmt += "SUM(ItemQuantity) AS SumOfItemQuantity, SUM(ItemNetAmount) AS SumOfItemNetAmount, SUM(SalesTaxAmount) AS SumOfSalesTaxAmount, SUM(ItemKFCAmount) AS SumOfKFCAmount, " +
                                     "SUM(ItemCessAmount) AS SumOfCessAmount, SUM(AddCessAmount) AS SumOfAddCessAmount, SUM(CGSTAmount) AS SumOfCGSTAmount, SUM(IGSTAmount) AS SumOfIGSTAmount, SUM(SGSTAmount) AS SumOfSGSTAmount, SUM(ItemTotalAmount) AS SumOfItemTotalAmount ";
                    // The inner select opens with "FROM (", so the outer select, which comes first
                    // in the final statement, reads SELECT sums FROM (SELECT raw columns ...
                    SQLColumnStmt = "FROM (SELECT " + HeadTable + ".TransHeadNumber, " + DocColumn + " AS InvoiceNumber, " + HeadTable + ".TransactionDate, " + HeadTable + ".GSTNumber, " + HeadTable + ".CustomerName, " + HeadTable + ".CustomerAddress, " + HeadTable + ".CustomerPlace, (MstrStateCode.StateCode + '-' + MstrStateCode.StateName) AS CustomerState, " + SQLColumnStmt;
                    SQLColumnStmt += ItemTable + ".ItemQuantity, " + ItemTable + ".ItemNetAmount, " + ItemTable + ".SalesTaxAmount, " + ItemTable + ".ItemKFCAmount, " + ItemTable + ".CGSTAmount, " + ItemTable + ".IGSTAmount, " +
                                     ItemTable + ".SGSTAmount, " + ItemTable + ".ItemTotalAmount, " + ItemTable + ".ItemCessAmount, " + ItemTable + ".AddCessAmount ";
                }
                // Series and item rows are inner-joined, so invoices with no item rows or no
                // matching series drop out. State and fiscal year are left-joined, so a missing
                // master row gives nulls and the invoice is kept.
                SQLJoinStmt = "FROM ((((" + HeadTable + " INNER JOIN MstrSeries ON " + HeadTable + ".SeriesNumber = MstrSeries.SeriesNumber) INNER JOIN " + ItemTable +
                              " ON " + HeadTable + ".TransHeadNumber = " + ItemTable + ".TransHeadNumber) LEFT OUTER JOIN MstrStateCode ON " + HeadTable + ".StateNumber = MstrStateCode.StateNumber) LEFT OUTER JOIN MstrFiscalYear ON " + HeadTable + ".YearNumber = MstrFiscalYear.YearNumber) ";

                // Only series with SeriesTypeNumber 1 are reported; the rate query below uses the
                // same restriction.
                SQLWhereStmt = "WHERE (MstrSeries.SeriesTypeNumber = 1) ";

                // A LocationNumber of 0 adds no location filter.
                if (BOGlobal.LocationNumber != 0)
                    SQLWhereStmt += "AND (" + HeadTable + ".LocationNumber = " + BOGlobal.LocationNumber + ") ";

                // The B2B category keeps invoices whose trimmed GSTIN is non-blank and B2C keeps
                // those whose GSTIN is blank; any other group type adds no GSTIN filter.
                if (boRptBasic.GroupTypeNumber == (int)BOL.eTaxCategory.B2B_GST_Customers)
                    SQLWhereStmt += "AND (LTRIM(RTRIM(" + HeadTable + ".GSTNumber)) <> N'') ";//sales
                else if (boRptBasic.GroupTypeNumber == (int)BOL.eTaxCategory.B2C_Non_GSTIN)
                    SQLWhereStmt += "AND (LTRIM(RTRIM(" + HeadTable + ".GSTNumber)) = N'') ";//service

                // The invoice state is compared with BOGlobal.StateNumber: intra-state keeps equal
                // values, inter-state keeps different ones, and any other group key adds no state
                // filter.
                if (boRptBasic.GroupKeyNumber == (int)BOL.eTaxStateWise.Intra_State_32_Kerala)//local state sales
                    SQLWhereStmt += "AND (" + HeadTable + ".StateNumber = " + BOGlobal.StateNumber + ") ";
                else if (boRptBasic.GroupKeyNumber == (int)BOL.eTaxStateWise.Inter_State_Outside_Kerala)//out of state sales
                    SQLWhereStmt += "AND (" + HeadTable + ".StateNumber <> " + BOGlobal.StateNumber + ") ";

                if (DataAccess.BLL.BLDataAccess.IsSQLEngine)
                {
                    // Groups by the same expressions the select list uses, including the joined
                    // invoice number, address and state text.
                    GroupByQuery = "GROUP BY " + HeadTable + ".TransHeadNumber, " + DocColumn + ", MstrSeries.SeriesCode, MstrFiscalYear.YearShortName, " + HeadTable + ".TransactionNumber, " + HeadTable +
                                    ".TransactionDate, " + HeadTable + ".GSTNumber, " + HeadTable + ".CustomerName, " + HeadTable + ".CustomerAddress + ' ' + " + HeadTable + ".CustomerPlace, MstrStateCode.StateCode + '-' + MstrStateCode.StateName ";
                    // The date range is tested in HAVING on the grouped TransactionDate, not in
                    // WHERE. BETWEEN makes both dates inclusive; each is formatted dd/MMM/yyyy and
                    // wrapped in chrDate, and MMM gives the month abbreviation of the current
                    // culture.
                    HavingQuery = "HAVING (" + HeadTable + ".TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") +
                                  chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ")";
                    OrderByQuery = "ORDER BY " + HeadTable + ".TransHeadNumber";
                }
                else
                {
                    // Closes the derived table opened by the inner select, so in the final
                    // statement this must come after the WHERE text.
                    GroupByQuery = ") AS TaxSplitup ";
                    GroupByQuery += "GROUP BY TransHeadNumber, InvoiceNumber, SeriesCode, YearShortName, TransactionNumber, TransactionDate, GSTNumber, CustomerName, TRIM(CustomerAddress + ' ' + CustomerPlace), CustomerState ";
                    // Same inclusive date range, tested on the derived table's TransactionDate
                    // column.
                    HavingQuery = "HAVING (TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") +
                                  chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ")";
                    OrderByQuery = "ORDER BY TransHeadNumber";
                }

                // Lists the distinct item tax rates in ascending order for series type 1 in the
                // report date range. Unlike the main query it applies no location, GSTIN or state
                // filter, so a listed rate can get columns that are zero on every row.
                ComputedColumnQuery = "SELECT DISTINCT " + ItemTable + ".SalesTaxRate ";
                ComputedColumnQuery += "FROM ((" + HeadTable + " INNER JOIN MstrSeries ON " + HeadTable + ".SeriesNumber = MstrSeries.SeriesNumber) INNER JOIN " + ItemTable + " ON " + HeadTable + ".TransHeadNumber = " + ItemTable + ".TransHeadNumber) ";
                ComputedColumnQuery += "WHERE (MstrSeries.SeriesTypeNumber = 1) AND (" + HeadTable + ".TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ")";
                ComputedColumnQuery += "ORDER BY " + ItemTable + ".SalesTaxRate ";
                // dt holds the rate list here; it is replaced by the report rows further down.
                dt = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(ComputedColumnQuery);
                if (dt.Rows.Count > 0)
                {
                    // For example, three rates give 15 + 1 + 3 × 4 = 28 layout rows. A zero rate
                    // fills one slot and a negative rate none, so trailing rows can stay null
                    // while ColumnCount still reports the full size.
                    int CalculatedColumnCount = MinimumColumnCount + 1;//Minimum column count + Sl.No
                    CalculatedColumnCount += (dt.Rows.Count * 4); //Calculate Calculated Columns Count

                    ColumnValue = new string[CalculatedColumnCount, 7];
                    // Set only when at least one rate was found; with no rates these properties
                    // keep whatever values they had.
                    boRptBasic.DynamicColumns = true;
                    boRptBasic.ColumnCount = CalculatedColumnCount;

                    // Field names must match aliases in the main select. TransHeadNumber has width
                    // 0, and SlNumber is not one of the selected columns.
                    string[,] ColumnValueFixed = new string[,]{ 
                            {"SlNumber", "1", "SlNo", "50", "", "", ""}, {"InvoiceNumber", "2", "Number", "100", "0", "0", "0"},  {"TransactionDate", "3", "Date", "100", "0", "0", "0"}, {"CustomerName", "4", "Customer", "150", "0", "0", "0"}, 
                            {"CustomerInfo", "5", "Address", "150", "0", "0", ""}, {"GSTNumber", "6", "GSTIN", "100", "0", "0", "0"}, {"CustomerState", "7", "State", "100", "0", "0", "0"},
                            {"SumOfItemQuantity", "8", "Quantity", "100", "1", "1", "0"}, {"SumOfItemNetAmount", "9", "Taxable", "100", "1", "1", "1"}, {"SumOfSalesTaxAmount", "10", "GSTAmt", "70", "1", "1", "1"}, 
                            {"SumOfKFCAmount", "11", "KFCAmt", "70", "1", "1", "1"},  {"SumOfCessAmount", "12", "CessAmt", "70", "1", "1", "1"},  {"SumOfAddCessAmount", "13", "AddCess", "70", "1", "1", "1"}, 
                            {"SumOfItemTotalAmount", "14", "TotalAmount", "100", "1", "1", "1"}, {"TransHeadNumber", "15", "TransHeadNumber", "0", "", "", ""}
                        };

                    // Copies the fixed layout into rows 0 to 14 and leaves the rest for rate
                    // columns.
                    for (int L1 = 0; L1 < MinimumColumnCount; L1++)//Set Fixed Columns
                        for (int L2 = 0; L2 <= 6; L2++)//Increment of Array Dimension at ColumnValueFixed
                            ColumnValue[L1, L2] = ColumnValueFixed[L1, L2];

                    // Each rate column's index text is its array position, starting here.
                    ColumnIndex = MinimumColumnCount;
                    for (int L1 = 0; L1 < dt.Rows.Count; L1++)
                    {
                        // Column names carry the rate in full with its point written as an
                        // underscore, so no two rates share a name: 18 gives SumOfCGSTAmount18 and
                        // 2.5 gives SumOfCGSTAmount2_5. Captions round it, as in "CGSTAmt 18%".
                        TaxRate = BLCommon.UnboxDouble(dt.Rows[L1]["SalesTaxRate"].ToString());
                        TaxRateName = TaxRate.ToString(System.Globalization.CultureInfo.InvariantCulture).Replace(".", "_");

                        // On the SQL engine, each rate adds four conditional sums directly to the
                        // grouped select list.
                        if (DataAccess.BLL.BLDataAccess.IsSQLEngine)
                        {
                            // A line adds its amount only when its SalesTaxRate equals this rate,
                            // e.g. lines of 100 at 5 and 200 at 18 give SumOfTaxableAmount5 = 100
                            // and SumOfTaxableAmount18 = 200.
                            SQLColumnStmt += ", SUM(CASE " + ItemTable + ".SalesTaxRate WHEN " + TaxRate + " THEN " + ItemTable + ".ItemNetAmount ELSE 0 END) AS [SumOfTaxableAmount" + TaxRateName + "] ";
                            SQLColumnStmt += ", SUM(CASE " + ItemTable + ".SalesTaxRate WHEN " + TaxRate + " THEN " + ItemTable + ".CGSTAmount ELSE 0 END) AS [SumOfCGSTAmount" + TaxRateName + "] ";
                            SQLColumnStmt += ", SUM(CASE " + ItemTable + ".SalesTaxRate WHEN " + TaxRate + " THEN " + ItemTable + ".SGSTAmount ELSE 0 END) AS [SumOfSGSTAmount" + TaxRateName + "] ";
                            SQLColumnStmt += ", SUM(CASE " + ItemTable + ".SalesTaxRate WHEN " + TaxRate + " THEN " + ItemTable + ".IGSTAmount ELSE 0 END) AS [SumOfIGSTAmount" + TaxRateName + "] ";
                        }
                        else
                        {
                            // Otherwise the inner select picks each line's amount for this rate
                            // with IIF, under an alias without the SumOf prefix.
                            SQLColumnStmt += ", IIF((" + ItemTable + ".SalesTaxRate = " + TaxRate + "), " + ItemTable + ".ItemNetAmount, 0) AS [TaxableAmount" + TaxRateName + "] ";
                            SQLColumnStmt += ", IIF((" + ItemTable + ".SalesTaxRate = " + TaxRate + "), " + ItemTable + ".CGSTAmount, 0) AS [CGSTAmount" + TaxRateName + "] ";
                            SQLColumnStmt += ", IIF((" + ItemTable + ".SalesTaxRate = " + TaxRate + "), " + ItemTable + ".SGSTAmount, 0) AS [SGSTAmount" + TaxRateName + "] ";
                            SQLColumnStmt += ", IIF((" + ItemTable + ".SalesTaxRate = " + TaxRate + "), " + ItemTable + ".IGSTAmount, 0) AS [IGSTAmount" + TaxRateName + "] ";

                            // The outer select sums those per-line columns under the same SumOf
                            // names the SQL branch produces, so the layout entries match either
                            // way.
                            SQLComputedColumnStmt += ", SUM(TaxableAmount" + TaxRateName + ") AS [SumOfTaxableAmount" + TaxRateName + "]";
                            SQLComputedColumnStmt += ", SUM(CGSTAmount" + TaxRateName + ") AS [SumOfCGSTAmount" + TaxRateName + "]";
                            SQLComputedColumnStmt += ", SUM(SGSTAmount" + TaxRateName + ") AS [SumOfSGSTAmount" + TaxRateName + "]";
                            SQLComputedColumnStmt += ", SUM(IGSTAmount" + TaxRateName + ") AS [SumOfIGSTAmount" + TaxRateName + "]";
                        }
                        // A zero rate gets only its taxable column; a negative rate gets no layout
                        // entry, although its SQL columns are still selected.
                        if (TaxRate == 0)
                        {
                            ColumnValue[ColumnIndex, 0] = "SumOfTaxableAmount" + TaxRateName; ColumnValue[ColumnIndex, 1] = ColumnIndex.ToString();
                            ColumnValue[ColumnIndex, 2] = "Taxable " + TaxRate.ToString("0") + "%"; ColumnValue[ColumnIndex, 3] = "100";
                            ColumnValue[ColumnIndex, 4] = "1"; ColumnValue[ColumnIndex, 5] = "1"; ColumnValue[ColumnIndex, 6] = "1"; ColumnIndex++;
                        }
                        else if (TaxRate > 0)
                        {
                            // A positive rate gets four columns: taxable at width 100, then CGST,
                            // SGST and IGST at width 70, all with the three flags set to "1".
                            ColumnValue[ColumnIndex, 0] = "SumOfTaxableAmount" + TaxRateName; ColumnValue[ColumnIndex, 1] = ColumnIndex.ToString();
                            ColumnValue[ColumnIndex, 2] = "Taxable " + TaxRate.ToString("0") + "%"; ColumnValue[ColumnIndex, 3] = "100";
                            ColumnValue[ColumnIndex, 4] = "1"; ColumnValue[ColumnIndex, 5] = "1"; ColumnValue[ColumnIndex, 6] = "1"; ColumnIndex++;
                            ColumnValue[ColumnIndex, 0] = "SumOfCGSTAmount" + TaxRateName; ColumnValue[ColumnIndex, 1] = ColumnIndex.ToString();
                            ColumnValue[ColumnIndex, 2] = "CGSTAmt " + TaxRate.ToString("0") + "%"; ColumnValue[ColumnIndex, 3] = "70";
                            ColumnValue[ColumnIndex, 4] = "1"; ColumnValue[ColumnIndex, 5] = "1"; ColumnValue[ColumnIndex, 6] = "1"; ColumnIndex++;
                            ColumnValue[ColumnIndex, 0] = "SumOfSGSTAmount" + TaxRateName; ColumnValue[ColumnIndex, 1] = ColumnIndex.ToString();
                            ColumnValue[ColumnIndex, 2] = "SGSTAmt " + TaxRate.ToString("0") + "%"; ColumnValue[ColumnIndex, 3] = "70";
                            ColumnValue[ColumnIndex, 4] = "1"; ColumnValue[ColumnIndex, 5] = "1"; ColumnValue[ColumnIndex, 6] = "1"; ColumnIndex++;
                            ColumnValue[ColumnIndex, 0] = "SumOfIGSTAmount" + TaxRateName; ColumnValue[ColumnIndex, 1] = ColumnIndex.ToString();
                            ColumnValue[ColumnIndex, 2] = "IGSTAmt " + TaxRate.ToString("0") + "%"; ColumnValue[ColumnIndex, 3] = "70";
                            ColumnValue[ColumnIndex, 4] = "1"; ColumnValue[ColumnIndex, 5] = "1"; ColumnValue[ColumnIndex, 6] = "1"; ColumnIndex++;
                        }
                    }
                    // Handed to boRptBasic only after the loop has filled in every rate column.
                    boRptBasic.ColumnValues = ColumnValue;
                }
                // On the SQL engine SQLComputedColumnStmt is empty, and the statement runs SELECT,
                // joins, WHERE, GROUP BY, HAVING, ORDER BY. Otherwise it runs outer SELECT, FROM
                // (inner SELECT, joins, WHERE) AS TaxSplitup, then GROUP BY, HAVING and ORDER BY.
                SQLStmt = SQLComputedColumnStmt + SQLColumnStmt + SQLJoinStmt + SQLWhereStmt + GroupByQuery + HavingQuery + OrderByQuery;

                dt = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(SQLStmt);
                // Numbers are rewritten only for sales reports that returned rows and have a
                // non-empty prefix or postfix; otherwise the series-and-number text stays.
                if (boRptBasic.ReportTypeNumber == (int)eTransTypes.Sales && dt != null && dt.Rows.Count > 0 && (!string.IsNullOrEmpty(TransactionPrefix) || !string.IsNullOrEmpty(TransactionPostfix)))
                {
                    // One format object is reused: digits, prefix and postfix are set once, and
                    // the year, series and number are overwritten for each row.
                    boDocFormat = new BODocFormat();
                    boDocFormat.PrintDigits = BLCommon.UnboxByte(TransactionDigits);
                    boDocFormat.PrintPrefix = TransactionPrefix;
                    boDocFormat.PrintPostfix = TransactionPostfix;

                    for (int L1 = 0; L1 < dt.Rows.Count; L1++)
                    {
                        // Read from the YearShortName, SeriesCode and TransactionNumber columns of
                        // each result row, so the select list must include them.
                        boDocFormat.YearCode = BLCommon.UnboxString(dt.Rows[L1]["YearShortName"], 250);
                        boDocFormat.SeriesCode = BLCommon.UnboxString(dt.Rows[L1]["SeriesCode"], 250);
                        boDocFormat.InvoiceNumber = BLCommon.UnboxString(dt.Rows[L1]["TransactionNumber"], 250);
                        // FormatInvoiceNumber builds the text from those fields, and only the
                        // row's InvoiceNumber column is overwritten.
                        RefNumberString = GeneralTools.BLL.BLGeneralTools.FormatInvoiceNumber(boDocFormat);
                        dt.Rows[L1]["InvoiceNumber"] = RefNumberString;
                    }
                }
                // When no invoice matches, an empty table is returned rather than null.
                return dt;
            }
            catch (Exception) { return null; }
        }
    }
}
