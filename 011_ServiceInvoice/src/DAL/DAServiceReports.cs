/*
 * Turns a report request object into SQL text, runs it through the shared data-access layer and
 * hands back the resulting DataTable. ShowReport picks a query builder from ReportNumber; the tax
 * reports branch again on ReportKeyNumber, and each tax builder asks AssignReportTables which head
 * and detail tables to read for the given ReportTypeNumber. The same BOReportBasic carries dates
 * and filters in and, for the two split-up tax reports, carries a column layout back out. Callers
 * must therefore read DynamicColumns, ColumnCount and ColumnValues only after the call returns.
 * Most builders catch exceptions and return null instead of throwing.
 */
using System;
using System.Windows.Forms;

namespace ServiceInvoice.DAL
{
    /// <summary>
    /// The only field is objErr, which ShowReportGeneral and ShowServiceRenewal overwrite after
    /// running their queries. Everything else lives in locals, so nothing from one report call
    /// carries into the next except that error object.
    /// </summary>
    public class DAServiceReports
    {
        /// <summary>
        /// Dispatches on ReportNumber and returns the chosen builder's table as it comes back. An
        /// unlisted number and an exception thrown by a builder both give null, so a null result
        /// alone does not show which of the two happened.
        /// </summary>
        public System.Data.DataTable ShowReport(TransTools.BOL.BOReportBasic boRptBasic)
        {
            // This empty table is always replaced, because every switch arm assigns, including
            // default with null.
            System.Data.DataTable dtblRptData = new System.Data.DataTable();
            
            try
            {
                // Report 1 is the daily summary, 2 the register, 3 and 4 the service and customer
                // summaries, 21 the tax reports and 14 the renewal list.
                switch (boRptBasic.ReportNumber)
                {
                    case 1: dtblRptData = ShowReportGeneral(boRptBasic); break;
                    // Unlike most builders here, report 2 and the two summaries after it pass the
                    // period as query parameters rather than as dates formatted into the SQL text.
                    case 2: dtblRptData = ShowServiceReceipts(boRptBasic); break;
                    case 3: dtblRptData = ShowServiceSummary(boRptBasic); break;
                    case 4: dtblRptData = ShowCustomerSummary(boRptBasic); break;
                    // Report 21 does not choose a query itself. ReportKeyNumber then picks one of
                    // seven tax builders, and a key outside 1 to 7 comes back as an empty table
                    // rather than null.
                    case 21: dtblRptData = ShowTaxWiseReport(boRptBasic); break;
                    // Report 14 is the only report here that reads ReportTypeNumber and
                    // ReportKeyNumber as a service number and a ledger number rather than as table
                    // and sub-report selectors.
                    case 14: dtblRptData = ShowServiceRenewal(boRptBasic); break;                    
                    default: dtblRptData = null; break;
                }

                return dtblRptData;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// The service receipts of the report period (number, date, customer, amount).
        /// </summary>
        public System.Data.DataTable ShowServiceReceipts(TransTools.BOL.BOReportBasic boRptBasic)
        {
            // Reads the head table only, so each receipt appears once however many detail lines it
            // has.
            string strSQLCommand = "SELECT TransactionNumber, TransactionDate, CustomerName, TransactionAmount FROM TransServiceReceiptHead ";
            // BETWEEN includes both ends, so receipts dated on the start day and on the stop day
            // are both listed.
            strSQLCommand += "WHERE (TransactionDate BETWEEN @p0 AND @p1) ";
            strSQLCommand += "ORDER BY TransactionDate, TransactionNumber";
            // The list gives the start date first and the stop date second, matching the order of
            // @p0 and @p1 in the text. Both are passed as .Date, which strips any time of day from
            // the request values.
            return DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strSQLCommand, new System.Collections.Generic.List<object> { boRptBasic.ReportStartDate.Date, boRptBasic.ReportStopDate.Date });
        }

        /// <summary>
        /// One row a service over the period's service receipt lines: the number of receipts, the
        /// last date and the total of its lines.
        /// </summary>
        public System.Data.DataTable ShowServiceSummary(TransTools.BOL.BOReportBasic boRptBasic)
        {
            // COUNT(DISTINCT head number) is needed because the join below repeats each receipt
            // head once per detail line. A receipt with three lines of one service would otherwise
            // count as three. The amount is summed from the detail lines, so it covers only that
            // service's lines and not the whole receipt total.
            string strSQLCommand = "SELECT MstrService.ServiceName, COUNT(DISTINCT TransServiceReceiptHead.TransHeadNumber) AS TransactionNumber, MAX(TransServiceReceiptHead.TransactionDate) AS TransactionDate, SUM(TransServiceReceiptDetails.ItemTotalAmount) AS TransactionAmount ";
            // The inner joins drop detail lines whose ServiceNumber has no MstrService row, and
            // they drop heads that have no detail lines at all.
            strSQLCommand += "FROM TransServiceReceiptHead INNER JOIN TransServiceReceiptDetails ON TransServiceReceiptHead.TransHeadNumber = TransServiceReceiptDetails.TransHeadNumber INNER JOIN MstrService ON TransServiceReceiptDetails.ServiceNumber = MstrService.ServiceNumber ";
            strSQLCommand += "WHERE (TransServiceReceiptHead.TransactionDate BETWEEN @p0 AND @p1) ";
            // Grouping by ServiceNumber as well as ServiceName keeps two services that share a
            // name on separate rows, which then sort next to each other.
            strSQLCommand += "GROUP BY MstrService.ServiceNumber, MstrService.ServiceName ORDER BY MstrService.ServiceName";
            return DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strSQLCommand, new System.Collections.Generic.List<object> { boRptBasic.ReportStartDate.Date, boRptBasic.ReportStopDate.Date });
        }

        /// <summary>
        /// One row a customer over the period's service receipts: the number of receipts, the last
        /// date and their total.
        /// </summary>
        public System.Data.DataTable ShowCustomerSummary(TransTools.BOL.BOReportBasic boRptBasic)
        {
            // Works on head rows alone, so COUNT(*) is the number of receipts and the sum adds up
            // each receipt's own TransactionAmount.
            string strSQLCommand = "SELECT CustomerName, COUNT(*) AS TransactionNumber, MAX(TransactionDate) AS TransactionDate, SUM(TransactionAmount) AS TransactionAmount FROM TransServiceReceiptHead ";
            strSQLCommand += "WHERE (TransactionDate BETWEEN @p0 AND @p1) ";
            // Grouping uses the CustomerName text only. Different customers stored under the same
            // name merge into one row, and rows with a null name form one group of their own.
            strSQLCommand += "GROUP BY CustomerName ORDER BY CustomerName";
            return DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strSQLCommand, new System.Collections.Generic.List<object> { boRptBasic.ReportStartDate.Date, boRptBasic.ReportStopDate.Date });
        }

        /// <summary>
        /// ReportKeyNumber selects the layout. Key 1 gives one row per invoice and key 2 the same
        /// with extra columns for each tax rate. Key 3 groups by rate, 4 by MstrHSNCode.HSNCode and
        /// rate, and 5 by state and rate. Key 6 groups by series, date and rate, and key 7 adds the
        /// per-rate columns to that.
        /// </summary>
        public System.Data.DataTable ShowTaxWiseReport(TransTools.BOL.BOReportBasic boRptBasic)
        {
            System.Data.DataTable dtblRptData = new System.Data.DataTable();
            
            try
            {
                long lngRptSrlNo = boRptBasic.ReportKeyNumber;

                // A key outside 1 to 7 skips the switch and leaves the empty table created above.
                // That is how a bad key differs from a failure, which returns null.
                if (lngRptSrlNo >= 1 && lngRptSrlNo <= 7)
                {
                    switch (lngRptSrlNo)
                    {
                        // Each builder fetches its own table names from ReportTypeNumber, so every
                        // key works the same way over whichever head class AssignReportTables
                        // chooses.
                        case 1: dtblRptData = ReportTaxInvoiceWise(boRptBasic); break;
                        // Keys 2 and 7 also write DynamicColumns, ColumnCount and ColumnValues
                        // into boRptBasic when the period has at least one rate. The other keys
                        // leave those properties as the caller set them.
                        case 2: dtblRptData = ReportTaxInvoiceSplitup(boRptBasic); break;
                        case 3: dtblRptData = ReportTaxConsolidated(boRptBasic); break;
                        case 4: dtblRptData = ReportTaxHSNConsolidated(boRptBasic); break;
                        case 5: dtblRptData = ReportTaxStateConsolidated(boRptBasic); break;
                        case 6: dtblRptData = ReportTaxDateConsolidated(boRptBasic); break;
                        case 7: dtblRptData = ReportTaxDateSplitup(boRptBasic); break;
                    }
                }
                
                return dtblRptData;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns one row per transaction head in the period: the document label, date, GSTIN,
        /// customer and state, plus amounts summed over all of that head's detail lines. Six string
        /// parts are concatenated in order at the end. ReportTaxInvoiceSplitup builds this same
        /// query and then widens the SELECT part.
        /// </summary>
        private System.Data.DataTable ReportTaxInvoiceWise(TransTools.BOL.BOReportBasic boRptBasic)
        {
            string strSQLCommand = "", strSQLStatement = "";
            string strDocColumn = "", strTransHeadTable = "", strTransDetailsTable = "";
            string strFirstPart = "", strSecondPart = "", strThirdPart = "", strFourthPart = "", strFifthPart = "", strSixthPart = "";
            System.Data.DataTable dtblRptData = new System.Data.DataTable();
            
            try
            {
                // This call must come first, because every later fragment embeds the two table
                // names it sets through ref.
                AssignReportTables(boRptBasic.ReportTypeNumber, ref strTransHeadTable, ref strTransDetailsTable);

                // Builds the label as series name, a hyphen and the transaction number; series S
                // with number 42 gives 'S-42'. The CAST makes the + a string concatenation in SQL,
                // because adding text to a number would be attempted as arithmetic.
                strDocColumn = "(MstrSeries.SeriesName + '-' + CAST(" + strTransHeadTable + ".TransactionNumber AS varchar(20)))";
                // For report type 101 the head table's DocumentNumber column serves as the label
                // instead. The expression text is kept in a variable because it must appear in the
                // GROUP BY exactly as it does in the SELECT.
                if (boRptBasic.ReportTypeNumber == 101)
                {
                    strDocColumn = "DocumentNumber";
                }

                // The SUMs add up detail-line values, and because the GROUP BY lists only head
                // columns, each head yields one row. The state label is StateCode, a hyphen, then
                // StateName. When the head has no matching state row, the outer join leaves both
                // parts null and the concatenated label is null.
                strFirstPart = "SELECT " + strTransHeadTable + ".TransHeadNumber, " + strDocColumn + " AS InvoiceNumber, " + strTransHeadTable + ".TransactionDate, " + strTransHeadTable + ".GSTNumber, " + strTransHeadTable + ".CustomerName, (MstrStateCode.StateCode + '-' + MstrStateCode.StateName) AS CustomerState, SUM(" + strTransDetailsTable + ".ItemQuantity) AS SumOfItemQuantity, SUM(" + strTransDetailsTable + ".ItemNetAmount) AS SumOfItemNetAmount, SUM(" + strTransDetailsTable + ".SalesTaxAmount) AS SumOfSalesTaxAmount, SUM(" + strTransDetailsTable + ".ItemKFCAmount) AS SumOfKFCAmount, SUM(" + strTransDetailsTable + ".CGSTAmount) AS SumOfCGSTAmount, SUM(" + strTransDetailsTable + ".IGSTAmount) AS SumOfIGSTAmount, SUM(" + strTransDetailsTable + ".SGSTAmount) AS SumOfSGSTAmount, SUM(" + strTransDetailsTable + ".ItemTotalAmount) AS SumOfItemTotalAmount ";
                // MstrSeries is inner-joined because the WHERE clause filters on its
                // SeriesTypeNumber, so heads without a series row are left out. The state join is
                // an outer join so that heads without a state still appear.
                strSecondPart = "FROM " + strTransHeadTable + " INNER JOIN MstrSeries ON " + strTransHeadTable + ".SeriesNumber = MstrSeries.SeriesNumber INNER JOIN " + strTransDetailsTable + " ON " + strTransHeadTable + ".TransHeadNumber = " + strTransDetailsTable + ".TransHeadNumber LEFT OUTER JOIN MstrStateCode ON " + strTransHeadTable + ".StateNumber = MstrStateCode.StateNumber ";

                // Only heads whose series has SeriesTypeNumber 1 are reported. The optional
                // filters below are appended to this with AND.
                strThirdPart = "WHERE (MstrSeries.SeriesTypeNumber = 1) ";
                // GroupTypeNumber 1 keeps heads with a non-blank GSTNumber and 2 keeps those whose
                // trimmed GSTNumber is empty; any other value adds no condition. A null GSTNumber
                // matches neither, because comparing null with N'' is never true in SQL.
                if (boRptBasic.GroupTypeNumber == 1)
                {
                    strThirdPart += "AND (LTRIM(RTRIM(" + strTransHeadTable + ".GSTNumber)) <> N'') ";
                }
                else if (boRptBasic.GroupTypeNumber == 2)
                {
                    strThirdPart += "AND (LTRIM(RTRIM(" + strTransHeadTable + ".GSTNumber)) = N'') ";
                }

                // GroupKeyNumber 1 keeps heads whose StateNumber equals BOGlobal.StateNumber, and
                // 2 keeps those whose StateNumber differs; other values add nothing. A head with a
                // null StateNumber fails both comparisons.
                if (boRptBasic.GroupKeyNumber == 1)
                {
                    strThirdPart += "AND (" + strTransHeadTable + ".StateNumber = " + BasicTools.BOL.BOGlobal.StateNumber + ") ";
                }
                else if (boRptBasic.GroupKeyNumber == 2)
                {
                    strThirdPart += "AND (" + strTransHeadTable + ".StateNumber <> " + BasicTools.BOL.BOGlobal.StateNumber + ") ";
                }

                // Must repeat every non-aggregated SELECT expression in the same form, including
                // the strDocColumn text and the state concatenation, or the server rejects the
                // query.
                strFourthPart = "GROUP BY " + strTransHeadTable + ".TransHeadNumber, " + strDocColumn + ", " + strTransHeadTable + ".TransactionDate, " + strTransHeadTable + ".GSTNumber, " + strTransHeadTable + ".CustomerName, MstrStateCode.StateCode + '-' + MstrStateCode.StateName ";
                // The period is applied in HAVING to a grouped column, so whole groups are
                // filtered after the sums are taken. This gives the same rows as a WHERE filter
                // because each group has a single date. The bounds are written as day, month name
                // and four-digit year, with no time of day.
                strFifthPart = "HAVING (" + strTransHeadTable + ".TransactionDate BETWEEN '" + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + "' AND '" + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + "')";
                // Rows come back in ascending head number.
                strSixthPart = "ORDER BY " + strTransHeadTable + ".TransHeadNumber";

                strSQLCommand = strFirstPart + strSecondPart + strThirdPart + strFourthPart + strFifthPart + strSixthPart;

                // Uses the call without a parameter list, because every value is already written
                // into the SQL text.
                dtblRptData =  DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strSQLCommand);
                return dtblRptData;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Builds the same per-invoice query as ReportTaxInvoiceWise, then adds four conditional
        /// sums for each distinct SalesTaxRate found in the period and records a matching column
        /// layout in boRptBasic. Two queries run, first the list of rates and then the widened
        /// report.
        /// </summary>
        private System.Data.DataTable ReportTaxInvoiceSplitup(TransTools.BOL.BOReportBasic boRptBasic)
        {
            string strSQLCommand = "", strSQLStatement = "";
            double dblTaxRate = 0;
            // 11 is the number of rows in strStaticColmns below. The copy loop and the first
            // dynamic position both depend on it, so it must change together with that table.
            int intDynCol = 0, intSplColCount = 11;
            // Layout table with one row per report column and seven fields per row: field name,
            // position, header text, width, and three flag fields that are filled but not read
            // here.
            string[,] strDynColumns;
            string strDocColumn = "", strTransHeadTable = "", strTransDetailsTable = "";
            string strFirstPart = "", strSecondPart = "", strThirdPart = "", strFourthPart = "", strFifthPart = "", strSixthPart = "";
            System.Data.DataTable dtblRptData = new System.Data.DataTable();
         
            try
            {
                // Up to the assembled command, the table choice, document label, filters, grouping
                // and ordering match ReportTaxInvoiceWise step for step.
                AssignReportTables(boRptBasic.ReportTypeNumber, ref strTransHeadTable, ref strTransDetailsTable);

                strDocColumn = "(MstrSeries.SeriesName + '-' + CAST(" + strTransHeadTable + ".TransactionNumber AS varchar(20)))";
                if (boRptBasic.ReportTypeNumber == 101)
                {
                    strDocColumn = "DocumentNumber";
                }

                strFirstPart = "SELECT " + strTransHeadTable + ".TransHeadNumber, " + strDocColumn + " AS InvoiceNumber, " + strTransHeadTable + ".TransactionDate, " + strTransHeadTable + ".GSTNumber, " + strTransHeadTable + ".CustomerName, (MstrStateCode.StateCode + '-' + MstrStateCode.StateName) AS CustomerState, SUM(" + strTransDetailsTable + ".ItemQuantity) AS SumOfItemQuantity, SUM(" + strTransDetailsTable + ".ItemNetAmount) AS SumOfItemNetAmount, SUM(" + strTransDetailsTable + ".SalesTaxAmount) AS SumOfSalesTaxAmount, SUM(" + strTransDetailsTable + ".ItemKFCAmount) AS SumOfKFCAmount, SUM(" + strTransDetailsTable + ".CGSTAmount) AS SumOfCGSTAmount, SUM(" + strTransDetailsTable + ".IGSTAmount) AS SumOfIGSTAmount, SUM(" + strTransDetailsTable + ".SGSTAmount) AS SumOfSGSTAmount, SUM(" + strTransDetailsTable + ".ItemTotalAmount) AS SumOfItemTotalAmount ";
                strSecondPart = "FROM " + strTransHeadTable + " INNER JOIN MstrSeries ON " + strTransHeadTable + ".SeriesNumber = MstrSeries.SeriesNumber INNER JOIN " + strTransDetailsTable + " ON " + strTransHeadTable + ".TransHeadNumber = " + strTransDetailsTable + ".TransHeadNumber LEFT OUTER JOIN MstrStateCode ON " + strTransHeadTable + ".StateNumber = MstrStateCode.StateNumber ";

                strThirdPart = "WHERE (MstrSeries.SeriesTypeNumber = 1) ";
                if (boRptBasic.GroupTypeNumber == 1)
                {
                    strThirdPart += "AND (LTRIM(RTRIM(" + strTransHeadTable + ".GSTNumber)) <> N'') ";
                }
                else if (boRptBasic.GroupTypeNumber == 2)
                {
                    strThirdPart += "AND (LTRIM(RTRIM(" + strTransHeadTable + ".GSTNumber)) = N'') ";
                }

                if (boRptBasic.GroupKeyNumber == 1)
                {
                    strThirdPart += "AND (" + strTransHeadTable + ".StateNumber = " + BasicTools.BOL.BOGlobal.StateNumber + ") ";
                }
                else if (boRptBasic.GroupKeyNumber == 2)
                {
                    strThirdPart += "AND (" + strTransHeadTable + ".StateNumber <> " + BasicTools.BOL.BOGlobal.StateNumber + ") ";
                }

                strFourthPart = "GROUP BY " + strTransHeadTable + ".TransHeadNumber, " + strDocColumn + ", " + strTransHeadTable + ".TransactionDate, " + strTransHeadTable + ".GSTNumber, " + strTransHeadTable + ".CustomerName, MstrStateCode.StateCode + '-' + MstrStateCode.StateName ";
                strFifthPart = "HAVING (" + strTransHeadTable + ".TransactionDate BETWEEN '" + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + "' AND '" + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + "')";
                strSixthPart = "ORDER BY " + strTransHeadTable + ".TransHeadNumber";

                strSQLCommand = strFirstPart + strSecondPart + strThirdPart + strFourthPart + strFifthPart + strSixthPart;

                // Lists the distinct SalesTaxRate values of SeriesTypeNumber 1 heads in the
                // period, in ascending order. It applies neither the GSTIN filter nor the state
                // filter, so the set of rate columns is the same whichever GroupTypeNumber or
                // GroupKeyNumber is chosen. A rate with no lines under those filters yields
                // columns of zero.
                strSQLStatement = "SELECT DISTINCT " + strTransDetailsTable + ".SalesTaxRate ";
                strSQLStatement = strSQLStatement + "FROM " + strTransHeadTable + " INNER JOIN MstrSeries ON " + strTransHeadTable + ".SeriesNumber = MstrSeries.SeriesNumber INNER JOIN " + strTransDetailsTable + " ON " + strTransHeadTable + ".TransHeadNumber = " + strTransDetailsTable + ".TransHeadNumber ";
                strSQLStatement = strSQLStatement + "WHERE (MstrSeries.SeriesTypeNumber = 1) AND (" + strTransHeadTable + ".TransactionDate BETWEEN '" + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + "' AND '" + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + "')";
                strSQLStatement = strSQLStatement + "ORDER BY " + strTransDetailsTable + ".SalesTaxRate ";

                // dtblRptData holds only the rate list until the report result replaces it at the
                // end.
                dtblRptData = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strSQLStatement);
                // With no rates, the layout properties are left untouched and the report runs with
                // only its fixed columns.
                if (dtblRptData.Rows.Count > 0)
                {
                    // Sizes the layout at one more than the fixed count, plus four rows per rate.
                    // For rates 0, 5 and 18 this gives 11 + 1 + 3 × 4 = 24 rows, and 24 is also
                    // what ColumnCount receives.
                    intDynCol = intSplColCount + 1;
                    intDynCol = intDynCol + (dtblRptData.Rows.Count * 4);

                    strDynColumns = new string[intDynCol, 7];
                    boRptBasic.DynamicColumns = true;
                    boRptBasic.ColumnCount = intDynCol;

                    // Fixed columns in display order. Only the serial-number row leaves its three
                    // flag fields blank.
                    string[,] strStaticColmns =
                    {
                        {"SlNumber", "1", "SlNo", "50", "", "", ""},
                        {"InvoiceNumber", "2", "Number", "70", "0", "0", "0"},
                        {"TransactionDate", "3", "Date", "100", "0", "0", "0"},
                        {"CustomerName", "4", "Customer", "150", "0", "0", "0"},
                        {"GSTNumber", "5", "GSTIN", "100", "0", "0", "0"},
                        {"CustomerState", "6", "State", "100", "0", "0", "0"},
                        {"SumOfItemQuantity", "7", "Quantity", "100", "1", "1", "0"},
                        {"SumOfItemNetAmount", "8", "Taxable", "100", "1", "1", "1"},
                        {"SumOfSalesTaxAmount", "9", "GSTAmt", "70", "1", "1", "1"},
                        {"SumOfKFCAmount", "10", "KFCAmt", "70", "1", "1", "1"},
                        {"SumOfItemTotalAmount", "11", "TotalAmount", "100", "1", "1", "1"},
                    };
                    
                    // Copies the fixed columns into rows 0 to 10 of the larger array.
                    for (int intRow = 0; intRow < intSplColCount; intRow++)
                    {
                        for (int intCol = 0; intCol < 7; intCol++)
                        {
                            strDynColumns[intRow, intCol] = strStaticColmns[intRow, intCol];
                        }
                    }
                    
                    // Dynamic entries start right after the fixed ones, at row 11.
                    intDynCol = intSplColCount;

                    for (int intRow = 0; intRow < dtblRptData.Rows.Count; intRow++ )
                    {
                        // The rate is taken from the row as text and converted with UnboxDouble
                        // before it is used in both the SQL and the headers.
                        dblTaxRate = BasicTools.BLL.BLCommon.UnboxDouble(dtblRptData.Rows[intRow]["SalesTaxRate"].ToString());
                        
                        // Each rate adds four SQL columns that sum an amount only from lines with
                        // exactly that rate, and 0 from all others. For rate 18 the aliases become
                        // SumOfTaxableAmount18, SumOfCGSTAmount18, SumOfSGSTAmount18 and
                        // SumOfIGSTAmount18. ToString("0") shows the rate without decimals in the
                        // alias and the header.
                        strFirstPart += ", SUM(CASE " + strTransDetailsTable + ".SalesTaxRate WHEN " + dblTaxRate + " THEN " + strTransDetailsTable + ".ItemNetAmount ELSE 0 END) AS [SumOfTaxableAmount" + dblTaxRate.ToString("0") + "] ";
                        strFirstPart += ", SUM(CASE " + strTransDetailsTable + ".SalesTaxRate WHEN " + dblTaxRate + " THEN " + strTransDetailsTable + ".CGSTAmount ELSE 0 END) AS [SumOfCGSTAmount" + dblTaxRate.ToString("0") + "] ";
                        strFirstPart += ", SUM(CASE " + strTransDetailsTable + ".SalesTaxRate WHEN " + dblTaxRate + " THEN " + strTransDetailsTable + ".SGSTAmount ELSE 0 END) AS [SumOfSGSTAmount" + dblTaxRate.ToString("0") + "] ";
                        strFirstPart += ", SUM(CASE " + strTransDetailsTable + ".SalesTaxRate WHEN " + dblTaxRate + " THEN " + strTransDetailsTable + ".IGSTAmount ELSE 0 END) AS [SumOfIGSTAmount" + dblTaxRate.ToString("0") + "] ";

                        // A zero rate gets only the taxable entry in the layout, although all four
                        // SQL columns are still added. A positive rate gets taxable, CGST, SGST
                        // and IGST entries, and a negative rate gets SQL columns but no layout
                        // rows. Tracing rates 0, 5 and 18 gives row 11 for Taxable 0%, rows 12 to
                        // 15 for rate 5 and rows 16 to 19 for rate 18.
                        if (dblTaxRate == 0)
                        {
                            strDynColumns[intDynCol, 0] = ("SumOfTaxableAmount" + dblTaxRate.ToString("0"));
                            strDynColumns[intDynCol, 1] = intDynCol.ToString();
                            strDynColumns[intDynCol, 2] = ("Taxable " + dblTaxRate.ToString("0") + "%");
                            strDynColumns[intDynCol, 3] = "100";
                            strDynColumns[intDynCol, 4] = "1";
                            strDynColumns[intDynCol, 5] = "1";
                            strDynColumns[intDynCol, 6] = "1";
                            intDynCol = intDynCol + 1;
                        }
                        else if (dblTaxRate > 0)
                        {
                            strDynColumns[intDynCol, 0] = ("SumOfTaxableAmount" + dblTaxRate.ToString("0"));
                            strDynColumns[intDynCol, 1] = intDynCol.ToString();
                            strDynColumns[intDynCol, 2] = ("Taxable " + dblTaxRate.ToString("0") + "%");
                            strDynColumns[intDynCol, 3] = "100";
                            strDynColumns[intDynCol, 4] = "1";
                            strDynColumns[intDynCol, 5] = "1";
                            strDynColumns[intDynCol, 6] = "1";
                            intDynCol = intDynCol + 1;

                            strDynColumns[intDynCol, 0] = ("SumOfCGSTAmount" + dblTaxRate.ToString("0"));
                            strDynColumns[intDynCol, 1] = intDynCol.ToString();
                            strDynColumns[intDynCol, 2] = ("CGSTAmt " + dblTaxRate.ToString("0") + "%");
                            strDynColumns[intDynCol, 3] = "70";
                            strDynColumns[intDynCol, 4] = "1";
                            strDynColumns[intDynCol, 5] = "1";
                            strDynColumns[intDynCol, 6] = "1";
                            intDynCol = intDynCol + 1;

                            strDynColumns[intDynCol, 0] = ("SumOfSGSTAmount" + dblTaxRate.ToString("0"));
                            strDynColumns[intDynCol, 1] = intDynCol.ToString();
                            strDynColumns[intDynCol, 2] = ("SGSTAmt " + dblTaxRate.ToString("0") + "%");
                            strDynColumns[intDynCol, 3] = "70";
                            strDynColumns[intDynCol, 4] = "1";
                            strDynColumns[intDynCol, 5] = "1";
                            strDynColumns[intDynCol, 6] = "1";
                            intDynCol = intDynCol + 1;

                            strDynColumns[intDynCol, 0] = ("SumOfIGSTAmount" + dblTaxRate.ToString("0"));
                            strDynColumns[intDynCol, 1] = intDynCol.ToString();
                            strDynColumns[intDynCol, 2] = ("IGSTAmt " + dblTaxRate.ToString("0") + "%");
                            strDynColumns[intDynCol, 3] = "70";
                            strDynColumns[intDynCol, 4] = "1";
                            strDynColumns[intDynCol, 5] = "1";
                            strDynColumns[intDynCol, 6] = "1";
                            intDynCol = intDynCol + 1;
                        }
                    }

                    // The layout is handed to the caller only after every rate has been processed.
                    boRptBasic.ColumnValues = strDynColumns;
                }

                // The command is reassembled because strFirstPart now carries the rate columns.
                // They follow the fixed columns in the SELECT list, just before FROM.
                strSQLCommand = strFirstPart + strSecondPart + strThirdPart + strFourthPart + strFifthPart + strSixthPart;
                // Replaces the rate list with the report rows, one per invoice.
                dtblRptData = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strSQLCommand);

                return dtblRptData;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns one row per SalesTaxRate over all matching heads in the period, with the same
        /// summed amounts as the per-invoice report. No state join is made, because nothing
        /// selected or grouped needs MstrStateCode, while the state filter still works on the
        /// head's own StateNumber.
        /// </summary>
        private System.Data.DataTable ReportTaxConsolidated(TransTools.BOL.BOReportBasic boRptBasic)
        {
            string strSQLCommand = "", strSQLStatement = "";
            string strDocColumn = "", strTransHeadTable = "", strTransDetailsTable = "";
            string strFirstPart = "", strSecondPart = "", strThirdPart = "", strFourthPart = "", strFifthPart = "", strSixthPart = "";
            System.Data.DataTable dtblRptData = new System.Data.DataTable();
         
            try
            {
                AssignReportTables(boRptBasic.ReportTypeNumber, ref strTransHeadTable, ref strTransDetailsTable);

                strFirstPart = "SELECT " + strTransDetailsTable + ".SalesTaxRate, SUM(" + strTransDetailsTable + ".ItemQuantity) AS SumOfItemQuantity, SUM(" + strTransDetailsTable + ".ItemNetAmount) AS SumOfItemNetAmount, SUM(" + strTransDetailsTable + ".SalesTaxAmount) AS SumOfSalesTaxAmount, SUM(" + strTransDetailsTable + ".ItemKFCAmount) AS SumOfKFCAmount, SUM(" + strTransDetailsTable + ".CGSTAmount) AS SumOfCGSTAmount, SUM(" + strTransDetailsTable + ".IGSTAmount) AS SumOfIGSTAmount, SUM(" + strTransDetailsTable + ".SGSTAmount) AS SumOfSGSTAmount, SUM(" + strTransDetailsTable + ".ItemTotalAmount) AS SumOfItemTotalAmount ";
                strSecondPart = "FROM " + strTransHeadTable + " INNER JOIN MstrSeries ON " + strTransHeadTable + ".SeriesNumber = MstrSeries.SeriesNumber INNER JOIN " + strTransDetailsTable + " ON " + strTransHeadTable + ".TransHeadNumber = " + strTransDetailsTable + ".TransHeadNumber ";

                strThirdPart = "WHERE (MstrSeries.SeriesTypeNumber = 1) ";
                if (boRptBasic.GroupTypeNumber == 1)
                {
                    strThirdPart += "AND (LTRIM(RTRIM(" + strTransHeadTable + ".GSTNumber)) <> N'') ";
                }
                else if (boRptBasic.GroupTypeNumber == 2)
                {
                    strThirdPart += "AND (LTRIM(RTRIM(" + strTransHeadTable + ".GSTNumber)) = N'') ";
                }

                if (boRptBasic.GroupKeyNumber == 1)
                {
                    strThirdPart += "AND (" + strTransHeadTable + ".StateNumber = " + BasicTools.BOL.BOGlobal.StateNumber + ") ";
                }
                else if (boRptBasic.GroupKeyNumber == 2)
                {
                    strThirdPart += "AND (" + strTransHeadTable + ".StateNumber <> " + BasicTools.BOL.BOGlobal.StateNumber + ") ";
                }

                // Here the period goes into WHERE, so lines are filtered before grouping. HAVING
                // cannot be used, because TransactionDate is not a grouped column in this query.
                strThirdPart += "AND (" + strTransHeadTable + ".TransactionDate BETWEEN '" + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + "' AND '" + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + "') ";
                strFourthPart = "GROUP BY " + strTransDetailsTable + ".SalesTaxRate ";
                strFifthPart = "";
                strSixthPart = "ORDER BY " + strTransDetailsTable + ".SalesTaxRate";

                strSQLCommand = strFirstPart + strSecondPart + strThirdPart + strFourthPart + strFifthPart + strSixthPart;
                dtblRptData = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strSQLCommand);

                return dtblRptData;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns one row per HSNCode and SalesTaxRate. Services reach their code through
        /// MstrService.HSNNumber, and both joins are outer joins. Lines whose service or code is
        /// missing are therefore gathered under a null HSNCode rather than dropped.
        /// </summary>
        private System.Data.DataTable ReportTaxHSNConsolidated(TransTools.BOL.BOReportBasic boRptBasic)
        {
            string strSQLCommand = "", strSQLStatement = "";
            string strDocColumn = "", strTransHeadTable = "", strTransDetailsTable = "";
            string strFirstPart = "", strSecondPart = "", strThirdPart = "", strFourthPart = "", strFifthPart = "", strSixthPart = "";
            System.Data.DataTable dtblRptData = new System.Data.DataTable();
          
            try
            {
                AssignReportTables(boRptBasic.ReportTypeNumber, ref strTransHeadTable, ref strTransDetailsTable);

                strFirstPart = "SELECT MstrHSNCode.HSNCode, " + strTransDetailsTable + ".SalesTaxRate, SUM(" + strTransDetailsTable + ".ItemQuantity) AS SumOfItemQuantity, SUM(" + strTransDetailsTable + ".ItemNetAmount) AS SumOfItemNetAmount, SUM(" + strTransDetailsTable + ".SalesTaxAmount) AS SumOfSalesTaxAmount, SUM(" + strTransDetailsTable + ".ItemKFCAmount) AS SumOfKFCAmount, SUM(" + strTransDetailsTable + ".CGSTAmount) AS SumOfCGSTAmount, SUM(" + strTransDetailsTable + ".IGSTAmount) AS SumOfIGSTAmount, SUM(" + strTransDetailsTable + ".SGSTAmount) AS SumOfSGSTAmount, SUM(" + strTransDetailsTable + ".ItemTotalAmount) AS SumOfItemTotalAmount ";
                strSecondPart = "FROM " + strTransHeadTable + " INNER JOIN MstrSeries ON " + strTransHeadTable + ".SeriesNumber = MstrSeries.SeriesNumber INNER JOIN " + strTransDetailsTable + " ON " + strTransHeadTable + ".TransHeadNumber = " + strTransDetailsTable + ".TransHeadNumber LEFT OUTER JOIN MstrService ON " + strTransDetailsTable + ".ServiceNumber = MstrService.ServiceNumber LEFT OUTER JOIN MstrHSNCode ON MstrService.HSNNumber = MstrHSNCode.HSNNumber ";

                strThirdPart = "WHERE (MstrSeries.SeriesTypeNumber = 1) ";
                if (boRptBasic.GroupTypeNumber == 1)
                {
                    strThirdPart += "AND (LTRIM(RTRIM(" + strTransHeadTable + ".GSTNumber)) <> N'') ";
                }
                else if (boRptBasic.GroupTypeNumber == 2)
                {
                    strThirdPart += "AND (LTRIM(RTRIM(" + strTransHeadTable + ".GSTNumber)) = N'') ";
                }

                if (boRptBasic.GroupKeyNumber == 1)
                {
                    strThirdPart += "AND (" + strTransHeadTable + ".StateNumber = " + BasicTools.BOL.BOGlobal.StateNumber + ") ";
                }
                else if (boRptBasic.GroupKeyNumber == 2)
                {
                    strThirdPart += "AND (" + strTransHeadTable + ".StateNumber <> " + BasicTools.BOL.BOGlobal.StateNumber + ") ";
                }

                strThirdPart += "AND (" + strTransHeadTable + ".TransactionDate BETWEEN '" + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + "' AND '" + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + "') ";
                // A service without an HSN code still splits by rate, so its lines can form
                // several null-code rows, one per rate.
                strFourthPart = "GROUP BY MstrHSNCode.HSNCode, " + strTransDetailsTable + ".SalesTaxRate ";
                strFifthPart = "";
                strSixthPart = "ORDER BY MstrHSNCode.HSNCode, " + strTransDetailsTable + ".SalesTaxRate";

                strSQLCommand = strFirstPart + strSecondPart + strThirdPart + strFourthPart + strFifthPart + strSixthPart;
                dtblRptData = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strSQLCommand);

                return dtblRptData;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns one row per state label and rate. Heads without a matching MstrStateCode row
        /// share one null-label group for each rate.
        /// </summary>
        private System.Data.DataTable ReportTaxStateConsolidated(TransTools.BOL.BOReportBasic boRptBasic)
        {
            string strSQLCommand = "", strSQLStatement = "";
            string strDocColumn = "", strTransHeadTable = "", strTransDetailsTable = "";
            string strFirstPart = "", strSecondPart = "", strThirdPart = "", strFourthPart = "", strFifthPart = "", strSixthPart = "";
            System.Data.DataTable dtblRptData = new System.Data.DataTable();
           
            try
            {
                AssignReportTables(boRptBasic.ReportTypeNumber, ref strTransHeadTable, ref strTransDetailsTable);

                strFirstPart = "SELECT (MstrStateCode.StateCode + '-' + MstrStateCode.StateName) AS CustomerState, " + strTransDetailsTable + ".SalesTaxRate, SUM(" + strTransDetailsTable + ".ItemQuantity) AS SumOfItemQuantity, SUM(" + strTransDetailsTable + ".ItemNetAmount) AS SumOfItemNetAmount, SUM(" + strTransDetailsTable + ".SalesTaxAmount) AS SumOfSalesTaxAmount, SUM(" + strTransDetailsTable + ".ItemKFCAmount) AS SumOfKFCAmount, SUM(" + strTransDetailsTable + ".CGSTAmount) AS SumOfCGSTAmount, SUM(" + strTransDetailsTable + ".IGSTAmount) AS SumOfIGSTAmount, SUM(" + strTransDetailsTable + ".SGSTAmount) AS SumOfSGSTAmount, SUM(" + strTransDetailsTable + ".ItemTotalAmount) AS SumOfItemTotalAmount ";
                strSecondPart = "FROM " + strTransHeadTable + " INNER JOIN MstrSeries ON " + strTransHeadTable + ".SeriesNumber = MstrSeries.SeriesNumber INNER JOIN " + strTransDetailsTable + " ON " + strTransHeadTable + ".TransHeadNumber = " + strTransDetailsTable + ".TransHeadNumber LEFT OUTER JOIN MstrStateCode ON " + strTransHeadTable + ".StateNumber = MstrStateCode.StateNumber ";

                strThirdPart = "WHERE (MstrSeries.SeriesTypeNumber = 1) ";
                if (boRptBasic.GroupTypeNumber == 1)
                {
                    strThirdPart += "AND (LTRIM(RTRIM(" + strTransHeadTable + ".GSTNumber)) <> N'') ";
                }
                else if (boRptBasic.GroupTypeNumber == 2)
                {
                    strThirdPart += "AND (LTRIM(RTRIM(" + strTransHeadTable + ".GSTNumber)) = N'') ";
                }

                if (boRptBasic.GroupKeyNumber == 1)
                {
                    strThirdPart += "AND (" + strTransHeadTable + ".StateNumber = " + BasicTools.BOL.BOGlobal.StateNumber + ") ";
                }
                else if (boRptBasic.GroupKeyNumber == 2)
                {
                    strThirdPart += "AND (" + strTransHeadTable + ".StateNumber <> " + BasicTools.BOL.BOGlobal.StateNumber + ") ";
                }

                strThirdPart += "AND (" + strTransHeadTable + ".TransactionDate BETWEEN '" + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + "' AND '" + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + "') ";
                // Groups on the same concatenation expression used in the SELECT, so the server
                // accepts the computed column.
                strFourthPart = "GROUP BY (MstrStateCode.StateCode + '-' + MstrStateCode.StateName), " + strTransDetailsTable + ".SalesTaxRate ";
                strFifthPart = "";
                strSixthPart = "ORDER BY (MstrStateCode.StateCode + '-' + MstrStateCode.StateName), " + strTransDetailsTable + ".SalesTaxRate";

                strSQLCommand = strFirstPart + strSecondPart + strThirdPart + strFourthPart + strFifthPart + strSixthPart;
                dtblRptData = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strSQLCommand);

                return dtblRptData;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns one row per series name, transaction date and SalesTaxRate, with the lowest and
        /// highest TransactionNumber in that group; heads numbered 7 to 12 on one date show 7 and
        /// 12. A head whose lines carry two rates falls into both rate rows, so it widens both
        /// number ranges.
        /// </summary>
        private System.Data.DataTable ReportTaxDateConsolidated(TransTools.BOL.BOReportBasic boRptBasic)
        {
            string strSQLCommand = "", strSQLStatement = "";
            string strDocColumn = "", strTransHeadTable = "", strTransDetailsTable = "";
            string strFirstPart = "", strSecondPart = "", strThirdPart = "", strFourthPart = "", strFifthPart = "", strSixthPart = "";
            System.Data.DataTable dtblRptData = new System.Data.DataTable();
            
            try
            {
                AssignReportTables(boRptBasic.ReportTypeNumber, ref strTransHeadTable, ref strTransDetailsTable);

                strFirstPart = "SELECT MstrSeries.SeriesName, MIN(" + strTransHeadTable + ".TransactionNumber) AS MinOfTransNumber, MAX(" + strTransHeadTable + ".TransactionNumber) AS MaxOfTransNumber, " + strTransHeadTable + ".TransactionDate, " + strTransDetailsTable + ".SalesTaxRate, SUM(" + strTransDetailsTable + ".ItemQuantity) AS SumOfItemQuantity, SUM(" + strTransDetailsTable + ".ItemNetAmount) AS SumOfItemNetAmount, SUM(" + strTransDetailsTable + ".SalesTaxAmount) AS SumOfSalesTaxAmount, SUM(" + strTransDetailsTable + ".ItemKFCAmount) AS SumOfKFCAmount, SUM(" + strTransDetailsTable + ".CGSTAmount) AS SumOfCGSTAmount, SUM(" + strTransDetailsTable + ".IGSTAmount) AS SumOfIGSTAmount, SUM(" + strTransDetailsTable + ".SGSTAmount) AS SumOfSGSTAmount, SUM(" + strTransDetailsTable + ".ItemTotalAmount) AS SumOfItemTotalAmount ";
                strSecondPart = "FROM " + strTransHeadTable + " INNER JOIN MstrSeries ON " + strTransHeadTable + ".SeriesNumber = MstrSeries.SeriesNumber INNER JOIN " + strTransDetailsTable + " ON " + strTransHeadTable + ".TransHeadNumber = " + strTransDetailsTable + ".TransHeadNumber ";

                strThirdPart = "WHERE (MstrSeries.SeriesTypeNumber = 1) ";
                if (boRptBasic.GroupTypeNumber == 1)
                {
                    strThirdPart += "AND (LTRIM(RTRIM(" + strTransHeadTable + ".GSTNumber)) <> N'') ";
                }
                else if (boRptBasic.GroupTypeNumber == 2)
                {
                    strThirdPart += "AND (LTRIM(RTRIM(" + strTransHeadTable + ".GSTNumber)) = N'') ";
                }

                if (boRptBasic.GroupKeyNumber == 1)
                {
                    strThirdPart += "AND (" + strTransHeadTable + ".StateNumber = " + BasicTools.BOL.BOGlobal.StateNumber + ") ";
                }
                else if (boRptBasic.GroupKeyNumber == 2)
                {
                    strThirdPart += "AND (" + strTransHeadTable + ".StateNumber <> " + BasicTools.BOL.BOGlobal.StateNumber + ") ";
                }

                strFourthPart = "GROUP BY MstrSeries.SeriesName, " + strTransHeadTable + ".TransactionDate, " + strTransDetailsTable + ".SalesTaxRate ";
                // HAVING can test TransactionDate here because the column is in the GROUP BY, so
                // whole date groups are kept or dropped.
                strFifthPart = "HAVING (" + strTransHeadTable + ".TransactionDate BETWEEN '" + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + "' AND '" + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + "')";
                strSixthPart = "ORDER BY MstrSeries.SeriesName, " + strTransHeadTable + ".TransactionDate, " + strTransDetailsTable + ".SalesTaxRate";

                strSQLCommand = strFirstPart + strSecondPart + strThirdPart + strFourthPart + strFifthPart + strSixthPart;
                dtblRptData = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strSQLCommand);

                return dtblRptData;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Produces the same rows as ReportTaxDateConsolidated, plus per-rate conditional columns
        /// built as in ReportTaxInvoiceSplitup, with 14 fixed layout columns. Each row is already
        /// grouped to a single SalesTaxRate, so at most one rate's set of extra columns in any row
        /// can hold non-zero sums.
        /// </summary>
        private System.Data.DataTable ReportTaxDateSplitup(TransTools.BOL.BOReportBasic boRptBasic)
        {
            string strSQLCommand = "", strSQLStatement = "";
            double dblTaxRate = 0;
            // 14 is the number of rows in strStaticColmns below. The copy loop and the first
            // dynamic position depend on it.
            int intDynCol = 0, intSplColCount = 14;
            string[,] strDynColumns;
            string strDocColumn = "", strTransHeadTable = "", strTransDetailsTable = "";
            string strFirstPart = "", strSecondPart = "", strThirdPart = "", strFourthPart = "", strFifthPart = "", strSixthPart = "";
            System.Data.DataTable dtblRptData = new System.Data.DataTable();
            
            try
            {
                AssignReportTables(boRptBasic.ReportTypeNumber, ref strTransHeadTable, ref strTransDetailsTable);

                strFirstPart = "SELECT MstrSeries.SeriesName, MIN(" + strTransHeadTable + ".TransactionNumber) AS MinOfTransNumber, MAX(" + strTransHeadTable + ".TransactionNumber) AS MaxOfTransNumber, " + strTransHeadTable + ".TransactionDate, " + strTransDetailsTable + ".SalesTaxRate, SUM(" + strTransDetailsTable + ".ItemQuantity) AS SumOfItemQuantity, SUM(" + strTransDetailsTable + ".ItemNetAmount) AS SumOfItemNetAmount, SUM(" + strTransDetailsTable + ".SalesTaxAmount) AS SumOfSalesTaxAmount, SUM(" + strTransDetailsTable + ".ItemKFCAmount) AS SumOfKFCAmount, SUM(" + strTransDetailsTable + ".CGSTAmount) AS SumOfCGSTAmount, SUM(" + strTransDetailsTable + ".IGSTAmount) AS SumOfIGSTAmount, SUM(" + strTransDetailsTable + ".SGSTAmount) AS SumOfSGSTAmount, SUM(" + strTransDetailsTable + ".ItemTotalAmount) AS SumOfItemTotalAmount ";
                strSecondPart = "FROM " + strTransHeadTable + " INNER JOIN MstrSeries ON " + strTransHeadTable + ".SeriesNumber = MstrSeries.SeriesNumber INNER JOIN " + strTransDetailsTable + " ON " + strTransHeadTable + ".TransHeadNumber = " + strTransDetailsTable + ".TransHeadNumber ";

                strThirdPart = "WHERE (MstrSeries.SeriesTypeNumber = 1) ";
                if (boRptBasic.GroupTypeNumber == 1)
                {
                    strThirdPart += "AND (LTRIM(RTRIM(" + strTransHeadTable + ".GSTNumber)) <> N'') ";
                }
                else if (boRptBasic.GroupTypeNumber == 2)
                {
                    strThirdPart += "AND (LTRIM(RTRIM(" + strTransHeadTable + ".GSTNumber)) = N'') ";
                }

                if (boRptBasic.GroupKeyNumber == 1)
                {
                    strThirdPart += "AND (" + strTransHeadTable + ".StateNumber = " + BasicTools.BOL.BOGlobal.StateNumber + ") ";
                }
                else if (boRptBasic.GroupKeyNumber == 2)
                {
                    strThirdPart += "AND (" + strTransHeadTable + ".StateNumber <> " + BasicTools.BOL.BOGlobal.StateNumber + ") ";
                }

                strFourthPart = "GROUP BY MstrSeries.SeriesName, " + strTransHeadTable + ".TransactionDate, " + strTransDetailsTable + ".SalesTaxRate ";
                strFifthPart = "HAVING (" + strTransHeadTable + ".TransactionDate BETWEEN '" + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + "' AND '" + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + "')";
                strSixthPart = "ORDER BY MstrSeries.SeriesName, " + strTransHeadTable + ".TransactionDate, " + strTransDetailsTable + ".SalesTaxRate";

                strSQLCommand = strFirstPart + strSecondPart + strThirdPart + strFourthPart + strFifthPart + strSixthPart;

                // The rate list applies only the series and date conditions, just as in the
                // invoice split-up report.
                strSQLStatement = "SELECT DISTINCT " + strTransDetailsTable + ".SalesTaxRate ";
                strSQLStatement = strSQLStatement + "FROM " + strTransHeadTable + " INNER JOIN MstrSeries ON " + strTransHeadTable + ".SeriesNumber = MstrSeries.SeriesNumber INNER JOIN " + strTransDetailsTable + " ON " + strTransHeadTable + ".TransHeadNumber = " + strTransDetailsTable + ".TransHeadNumber ";
                strSQLStatement = strSQLStatement + "WHERE (MstrSeries.SeriesTypeNumber = 1) AND (" + strTransHeadTable + ".TransactionDate BETWEEN '" + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + "' AND '" + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + "')";
                strSQLStatement = strSQLStatement + "ORDER BY " + strTransDetailsTable + ".SalesTaxRate ";

                dtblRptData = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strSQLStatement);
                // With no rates, the layout properties are left untouched and the report runs with
                // only its fixed columns.
                if (dtblRptData.Rows.Count > 0)
                {
                    intDynCol = intSplColCount + 1;
                    // Two positive rates give 15 + 2 × 4 = 23 allocated rows; rows 14 to 17 hold
                    // the first rate and rows 18 to 21 the second.
                    intDynCol = intDynCol + (dtblRptData.Rows.Count * 4);

                    strDynColumns = new string[intDynCol, 7];
                    boRptBasic.DynamicColumns = true;
                    boRptBasic.ColumnCount = intDynCol;

                    string[,] strStaticColmns =
                    {
                        {"SlNumber", "1", "SlNo", "50", "", "", ""},
                        {"SeriesName", "2", "Series", "100", "0", "0", "0"},
                        {"MinOfTransNumber", "3", "StartNumber", "100", "0", "0", "0"},
                        {"MaxOfTransNumber", "4", "EndNumber", "100", "0", "0", "0"},
                        {"TransactionDate", "5", "Date", "100", "0", "0", "0"},
                        {"SalesTaxRate", "6", "GSTRate", "100", "0", "0", "1"},
                        {"SumOfItemQuantity", "7", "Quantity", "100", "1", "1", "0"},
                        {"SumOfItemNetAmount", "8", "Taxable", "100", "1", "1", "1"},
                        {"SumOfSalesTaxAmount", "9", "GSTAmt", "100", "1", "1", "1"},
                        {"SumOfCGSTAmount", "10", "CGSTAmt", "70", "1", "1", "1"},
                        {"SumOfSGSTAmount", "11", "SGSTAmt", "70", "1", "1", "1"},
                        {"SumOfIGSTAmount", "12", "IGSTAmt", "70", "1", "1", "1"},
                        {"SumOfKFCAmount", "13", "KFCAmt", "70", "1", "1", "1"},
                        {"SumOfItemTotalAmount", "14", "TotalAmount", "100", "1", "1", "1"},
                    };

                    // Copies the 14 fixed columns into rows 0 to 13, so the dynamic entries start
                    // at row 14.
                    for (int intRow = 0; intRow < intSplColCount; intRow++)
                    {
                        for (int intCol = 0; intCol < 7; intCol++)
                        {
                            strDynColumns[intRow, intCol] = strStaticColmns[intRow, intCol];
                        }
                    }

                    intDynCol = intSplColCount;

                    for (int intRow = 0; intRow < dtblRptData.Rows.Count; intRow++)
                    {
                        dblTaxRate = BasicTools.BLL.BLCommon.UnboxDouble(dtblRptData.Rows[intRow]["SalesTaxRate"].ToString());
                        
                        strFirstPart += ", SUM(CASE " + strTransDetailsTable + ".SalesTaxRate WHEN " + dblTaxRate + " THEN " + strTransDetailsTable + ".ItemNetAmount ELSE 0 END) AS [SumOfTaxableAmount" + dblTaxRate.ToString("0") + "] ";
                        strFirstPart += ", SUM(CASE " + strTransDetailsTable + ".SalesTaxRate WHEN " + dblTaxRate + " THEN " + strTransDetailsTable + ".CGSTAmount ELSE 0 END) AS [SumOfCGSTAmount" + dblTaxRate.ToString("0") + "] ";
                        strFirstPart += ", SUM(CASE " + strTransDetailsTable + ".SalesTaxRate WHEN " + dblTaxRate + " THEN " + strTransDetailsTable + ".SGSTAmount ELSE 0 END) AS [SumOfSGSTAmount" + dblTaxRate.ToString("0") + "] ";
                        strFirstPart += ", SUM(CASE " + strTransDetailsTable + ".SalesTaxRate WHEN " + dblTaxRate + " THEN " + strTransDetailsTable + ".IGSTAmount ELSE 0 END) AS [SumOfIGSTAmount" + dblTaxRate.ToString("0") + "] ";

                        // Same layout rule as the invoice split-up: one entry for a zero rate,
                        // four for a positive rate and none for a negative rate.
                        if (dblTaxRate == 0)
                        {
                            strDynColumns[intDynCol, 0] = ("SumOfTaxableAmount" + dblTaxRate.ToString("0"));
                            strDynColumns[intDynCol, 1] = intDynCol.ToString();
                            strDynColumns[intDynCol, 2] = ("Taxable " + dblTaxRate.ToString("0") + "%");
                            strDynColumns[intDynCol, 3] = "100";
                            strDynColumns[intDynCol, 4] = "1";
                            strDynColumns[intDynCol, 5] = "1";
                            strDynColumns[intDynCol, 6] = "1";
                            intDynCol = intDynCol + 1;
                        }
                        else if (dblTaxRate > 0)
                        {
                            strDynColumns[intDynCol, 0] = ("SumOfTaxableAmount" + dblTaxRate.ToString("0"));
                            strDynColumns[intDynCol, 1] = intDynCol.ToString();
                            strDynColumns[intDynCol, 2] = ("Taxable " + dblTaxRate.ToString("0") + "%");
                            strDynColumns[intDynCol, 3] = "100";
                            strDynColumns[intDynCol, 4] = "1";
                            strDynColumns[intDynCol, 5] = "1";
                            strDynColumns[intDynCol, 6] = "1";
                            intDynCol = intDynCol + 1;

                            strDynColumns[intDynCol, 0] = ("SumOfCGSTAmount" + dblTaxRate.ToString("0"));
                            strDynColumns[intDynCol, 1] = intDynCol.ToString();
                            strDynColumns[intDynCol, 2] = ("CGSTAmt " + dblTaxRate.ToString("0") + "%");
                            strDynColumns[intDynCol, 3] = "70";
                            strDynColumns[intDynCol, 4] = "1";
                            strDynColumns[intDynCol, 5] = "1";
                            strDynColumns[intDynCol, 6] = "1";
                            intDynCol = intDynCol + 1;

                            strDynColumns[intDynCol, 0] = ("SumOfSGSTAmount" + dblTaxRate.ToString("0"));
                            strDynColumns[intDynCol, 1] = intDynCol.ToString();
                            strDynColumns[intDynCol, 2] = ("SGSTAmt " + dblTaxRate.ToString("0") + "%");
                            strDynColumns[intDynCol, 3] = "70";
                            strDynColumns[intDynCol, 4] = "1";
                            strDynColumns[intDynCol, 5] = "1";
                            strDynColumns[intDynCol, 6] = "1";
                            intDynCol = intDynCol + 1;

                            strDynColumns[intDynCol, 0] = ("SumOfIGSTAmount" + dblTaxRate.ToString("0"));
                            strDynColumns[intDynCol, 1] = intDynCol.ToString();
                            strDynColumns[intDynCol, 2] = ("IGSTAmt " + dblTaxRate.ToString("0") + "%");
                            strDynColumns[intDynCol, 3] = "70";
                            strDynColumns[intDynCol, 4] = "1";
                            strDynColumns[intDynCol, 5] = "1";
                            strDynColumns[intDynCol, 6] = "1";
                            intDynCol = intDynCol + 1;
                        }
                    }

                    boRptBasic.ColumnValues = strDynColumns;
                }

                // Reassembled after the loop so that the per-rate columns added to strFirstPart
                // become part of the query that runs.
                strSQLCommand = strFirstPart + strSecondPart + strThirdPart + strFourthPart + strFifthPart + strSixthPart;
                dtblRptData = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strSQLCommand);

                return dtblRptData;
            }
            catch (Exception ex)
            {
                return null;
            }
        }


        /// <summary>
        /// Picks the head and detail table names through the matching head class. Type numbers 121,
        /// 124, 127 and 126 each select their own class, and any other value selects the receipt
        /// class. If a class reports an empty name, the receipt head or detail table is used
        /// instead. If anything throws, the exception is caught and both strings keep what the
        /// caller passed, which is empty in every caller in this class.
        /// </summary>
        private void AssignReportTables(int intRptType, ref string strTransHeadTable, ref string strTransDetailsTable)
        {
            try
            {
                // All four classes are held through the BOTransServiceHead type, so only the two
                // table-name members it exposes are read.
                BOL.BOTransServiceHead objBOTransaction;
                
                if (intRptType == 121)
                {
                    objBOTransaction = new BOL.BOTransServiceReceiptHead();
                }
                else if (intRptType == 124)
                {
                    objBOTransaction = new BOL.BOTransServicePaymentHead();
                }
                else if (intRptType == 127)
                {
                    objBOTransaction = new BOL.BOTransServiceDebitNoteHead();
                }
                else if (intRptType == 126)
                {
                    objBOTransaction = new BOL.BOTransServiceCreditNoteHead();
                }
                else
                {
                    objBOTransaction = new BOL.BOTransServiceReceiptHead();
                }

                strTransHeadTable = objBOTransaction.TransactionTableName;
                strTransDetailsTable = objBOTransaction.TransDetailsTableName;

                // Each name is checked on its own, so a class that supplies only a head table
                // still gets the receipt detail table.
                if (string.IsNullOrEmpty(strTransHeadTable))
                {
                    strTransHeadTable = "TransServiceReceiptHead";
                }
                if (string.IsNullOrEmpty(strTransDetailsTable))
                {
                    strTransDetailsTable = "TransServiceReceiptDetails";
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Builds one UNION ALL query of four-column rows: TransTypeName, LedgerName, ReceiptAmount
        /// and PaymentAmount. The rows come from service receipt and payment heads, account
        /// transactions of types 11, 12 and 13, and ledger detail entries, all limited to the
        /// report period.
        /// </summary>
        public System.Data.DataTable ShowReportGeneral(TransTools.BOL.BOReportBasic boRptBasic)
        {
            string strSQLCommand = "";
            System.Data.DataTable dtblRptData = new System.Data.DataTable();

            try
            {
                //----- Query : Begin -----

                strSQLCommand = "SELECT TransTypeName, LedgerName, ReceiptAmount, PaymentAmount ";
                // Service receipts and payments are first combined in a derived table. Its outer
                // SELECT drops the DiscountAmount column so that every branch of the outer UNION
                // ALL returns the same four columns.
                strSQLCommand += "FROM (";
                // AccountType 1 is labelled Cash, 2 Credit, and any other value, null included,
                // Card; grouping by AccountType gives one row per type. Receipts fill
                // ReceiptAmount and put 0 in PaymentAmount, and the payment branch below does the
                // reverse.
                strSQLCommand += "SELECT 'Service Receipt' AS TransTypeName, CASE WHEN AccountType = 1 THEN 'Cash' ELSE CASE WHEN AccountType = 2 THEN 'Credit' ELSE 'Card' END END AS LedgerName, SUM(DiscountAmount) AS DiscountAmount, SUM(TransactionAmount) AS ReceiptAmount, 0 AS PaymentAmount ";
                strSQLCommand += "FROM TransServiceReceiptHead ";
                strSQLCommand += "WHERE (TransactionDate BETWEEN '" + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + "' AND '" + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + "') ";
                strSQLCommand += "GROUP BY AccountType ";
                strSQLCommand += "UNION ALL ";
                strSQLCommand += "SELECT 'Service Payment' AS TransTypeName, CASE WHEN AccountType = 1 THEN 'Cash' ELSE CASE WHEN AccountType = 2 THEN 'Credit' ELSE 'Card' END END AS LedgerName, SUM(DiscountAmount) AS DiscountAmount, 0 AS ReceiptAmount, SUM(TransactionAmount) AS PaymentAmount ";
                strSQLCommand += "FROM TransServicePaymentHead ";
                strSQLCommand += "WHERE (TransactionDate BETWEEN '" + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + "' AND '" + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + "') ";
                strSQLCommand += "GROUP BY AccountType ";
                strSQLCommand += ") AS InventotyTransaction ";
          
                // This UNION ALL belongs to the outer SELECT, not to the derived table. The
                // remaining branches must therefore return exactly four columns of compatible
                // types, in the same order.
                strSQLCommand += "UNION ALL ";
                // Receipt vouchers are listed under the ledger named by LedgerNumberBook, and
                // payment vouchers below under LedgerNumberHead. The type test sits in HAVING,
                // which works because TransTypeNumber is a grouped column.
                strSQLCommand += "SELECT 'Receipt Voucher' TransTypeName, MstrLedger.LedgerName, SUM(AccTransaction.TransactionAmount) AS ReceiptAmount, 0 AS PaymentAmount ";
                strSQLCommand += "FROM AccTransaction INNER JOIN MstrLedger ON AccTransaction.LedgerNumberBook = MstrLedger.LedgerNumber ";
                strSQLCommand += "WHERE (TransactionDate BETWEEN '" + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + "' AND '" + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + "') ";
                strSQLCommand += "GROUP BY AccTransaction.TransTypeNumber, MstrLedger.LedgerName ";
                strSQLCommand += "HAVING (AccTransaction.TransTypeNumber = 11) ";

                strSQLCommand += "UNION ALL ";
                strSQLCommand += "SELECT 'Payment Voucher' TransTypeName, MstrLedger.LedgerName, 0 AS ReceiptAmount, SUM(AccTransaction.TransactionAmount) AS PaymentAmount ";
                strSQLCommand += "FROM AccTransaction INNER JOIN MstrLedger ON AccTransaction.LedgerNumberHead = MstrLedger.LedgerNumber ";
                strSQLCommand += "WHERE (TransactionDate BETWEEN '" + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + "' AND '" + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + "') ";
                strSQLCommand += "GROUP BY AccTransaction.TransTypeNumber, MstrLedger.LedgerName ";
                strSQLCommand += "HAVING (AccTransaction.TransTypeNumber = 12) ";

                strSQLCommand += "UNION ALL ";
                // A contra entry puts the same sum in both the receipt and the payment column, so
                // it raises both totals equally. The label reads head ledger, ' (To) ', then book
                // ledger. MstrLedger is joined twice under two aliases, once for each ledger
                // number.
                strSQLCommand += "SELECT 'Contra Entry' TransTypeName, (MstrLedgerHead.LedgerName + ' (To) ' + MstrLedgerBook.LedgerName) AS LedgerName, SUM(AccTransaction.TransactionAmount) AS ReceiptAmount, SUM(AccTransaction.TransactionAmount) AS PaymentAmount ";
                strSQLCommand += "FROM AccTransaction INNER JOIN MstrLedger AS MstrLedgerBook ON AccTransaction.LedgerNumberBook = MstrLedgerBook.LedgerNumber INNER JOIN MstrLedger AS MstrLedgerHead ON AccTransaction.LedgerNumberHead = MstrLedgerHead.LedgerNumber ";
                strSQLCommand += "WHERE (TransactionDate BETWEEN '" + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + "' AND '" + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + "') ";
                strSQLCommand += "GROUP BY AccTransaction.TransTypeNumber, MstrLedgerBook.LedgerName, MstrLedgerHead.LedgerName ";
                strSQLCommand += "HAVING (AccTransaction.TransTypeNumber = 13) ";

                strSQLCommand += "UNION ALL ";
                // Ledger entries carry their own receipt and payment amounts on each detail line.
                // They are grouped by the book ledger name only, so all entries for one ledger in
                // the period merge into one row.
                strSQLCommand += "SELECT 'Book Entry' TransTypeName, MstrLedger.LedgerName, SUM(TransLedgerDetails.ReceiptAmount) AS ReceiptAmount, SUM(TransLedgerDetails.PaymentAmount) AS PaymentAmount ";
                strSQLCommand += "FROM TransLedgerHead INNER JOIN TransLedgerDetails ON TransLedgerHead.TransHeadNumber = TransLedgerDetails.TransHeadNumber INNER JOIN MstrLedger ON TransLedgerDetails.LedgerNumberBook = MstrLedger.LedgerNumber ";
                strSQLCommand += "WHERE (TransLedgerHead.TransactionDate BETWEEN '" + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + "' AND '" + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + "') ";
                // The combined query has no ORDER BY, so the server decides the row order.
                strSQLCommand += "GROUP BY MstrLedger.LedgerName ";

                //----- Query : End -----

                //Call Execute Query of DataAccess-BLL to get recordset
                dtblRptData = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strSQLCommand);

                //To send changed Error Object to Presentation Layer
                objErr = DataAccess.BLL.BLDataAccess.objErr;

                return dtblRptData;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Lists, for each ledger and service pair, the latest sale date and the date the next
        /// service falls due, which is that date plus MstrService.DaysRenewal days. A last sale on
        /// day D with DaysRenewal 90 gives D + 90. Only pairs whose due date lies in the report
        /// period are kept.
        /// </summary>
        public System.Data.DataTable ShowServiceRenewal(TransTools.BOL.BOReportBasic boRptBasic)
        {
            string strSQLCommand = "";
            System.Data.DataTable dtblRptData = new System.Data.DataTable();

            try
            {
                //----- Query : Begin -----

                strSQLCommand = "SELECT MAX(TransSalesHead.TransHeadNumber) AS MaxTransHeadNumber, TransSalesHead.LedgerNumber, TransSalesService.ServiceNumber, MstrLedger.LedgerName, MstrLedgerDetails.LedgerPlace, MstrLedgerDetails.PhoneNumber, MstrService.ServiceName, MAX(TransSalesHead.TransactionDate) AS LastServiceDate, DATEADD(DAY, MstrService.DaysRenewal, MAX(TransSalesHead.TransactionDate)) AS NextServiceDate ";
                // MstrLedgerDetails is outer-joined so that a ledger without details still
                // appears, with null place and phone. If a ledger has several detail rows, each
                // one forms its own group.
                strSQLCommand += "FROM TransSalesHead INNER JOIN TransSalesService ON TransSalesHead.TransHeadNumber = TransSalesService.TransHeadNumber INNER JOIN MstrService ON TransSalesService.ServiceNumber = MstrService.ServiceNumber INNER JOIN MstrLedger ON TransSalesHead.LedgerNumber = MstrLedger.LedgerNumber LEFT OUTER JOIN MstrLedgerDetails ON MstrLedger.LedgerNumber = MstrLedgerDetails.LedgerNumber ";
                strSQLCommand += "GROUP BY TransSalesHead.LedgerNumber, TransSalesService.ServiceNumber, MstrService.ServiceName, MstrService.DaysRenewal, MstrLedger.LedgerName, MstrLedgerDetails.LedgerPlace, MstrLedgerDetails.PhoneNumber ";
                // Services with DaysRenewal of 0 or less never appear. The conditions below are
                // appended to this HAVING with AND.
                strSQLCommand += "HAVING (MstrService.DaysRenewal > 0) ";

                // FilterKeyNumber 2 measures the due date from the latest DocumentDate instead of
                // TransactionDate. The NextServiceDate column in the SELECT is still computed from
                // TransactionDate, so it can differ from the date that was filtered on.
                if (boRptBasic.FilterKeyNumber == 2)
                {
                    strSQLCommand += "AND (DATEADD(DAY, MstrService.DaysRenewal, MAX(TransSalesHead.DocumentDate)) BETWEEN '" + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + "' AND '" + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + "')";
                }
                else
                {
                    strSQLCommand += "AND (DATEADD(DAY, MstrService.DaysRenewal, MAX(TransSalesHead.TransactionDate)) BETWEEN '" + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + "' AND '" + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + "')";
                }

                // Here ReportTypeNumber is a service number and ReportKeyNumber a ledger number,
                // and 0 means no restriction for either. Both conditions can sit in HAVING because
                // both columns are in the GROUP BY.
                if (boRptBasic.ReportTypeNumber != 0)
                {
                    strSQLCommand += "AND (TransSalesService.ServiceNumber = " + boRptBasic.ReportTypeNumber + ")";
                }

                if (boRptBasic.ReportKeyNumber != 0)
                {
                    strSQLCommand += "AND (TransSalesHead.LedgerNumber = " + boRptBasic.ReportKeyNumber + ")";
                }
                
                // Rows are sorted by ledger name and then service name, so each customer's due
                // services are listed together.
                strSQLCommand += "ORDER BY MstrLedger.LedgerName, MstrService.ServiceName ";

                //----- Query : End -----

                //Call Execute Query of DataAccess-BLL to get recordset
                dtblRptData = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strSQLCommand);

                //To send changed Error Object to Presentation Layer
                objErr = DataAccess.BLL.BLDataAccess.objErr;

                return dtblRptData;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        //Using Common BasicTools Error Object for this project
        public BasicTools.BOL.BOError objErr = new BasicTools.BOL.BOError();
    }
}
