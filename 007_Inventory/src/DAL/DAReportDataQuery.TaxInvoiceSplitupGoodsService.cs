/*
 * Builds a sales tax invoice report for one date range as a DataTable, with one row per
 * transaction head and one extra group of columns for each sales tax rate used in the range. A
 * first query collects the distinct rates from both the goods detail table and the service table.
 * Each rate then adds matching SQL fragments to three strings and column descriptors to
 * boRptBasic. The main query sums goods and service lines per transaction head through a UNION ALL
 * and filters by location, registration and state. It returns null on the MDB engine or on any
 * exception, and for report type 102 it rebuilds the invoice numbers.
 */
using System;
using BasicTools.BLL;
using BasicTools.BOL;
using DataAccess.BLL;
using TransTools.BOL;
using Accounts.BOL;

namespace Inventory.DAL
{
    public partial class DAReportDataQuery
    {
         /// <summary>
         /// Reads the report type, date range and filter keys from boRptBasic and also writes
         /// DynamicColumns, ColumnCount and ColumnValues back to it when any rate is found, so
         /// callers get both the rows and the column layout from this one call.
         /// </summary>
         private System.Data.DataTable ReportTaxInvoiceSplitupGoodsService(BOReportBasic boRptBasic)
        {
            // Rates Table Query Start
            string strQuery;
            // strRatesQuery first holds the distinct-rates SQL; strSalesRates, strRateQuery and
            // strAmount are the per-rate fragments for the outer select, the goods half and the
            // service half of the main query.
            string strRatesQuery = string.Empty;
            string strMasterTable = string.Empty, strDetailTable = string.Empty, strServiceTable = string.Empty;
            string strTransHead = string.Empty, strDocNumber = string.Empty;
            string strTransPlace = string.Empty, strOrder = string.Empty, strTranspoter = string.Empty, strMarket = string.Empty;
            string strAmount = string.Empty;
            string strSalesRates = string.Empty, strRateQuery = string.Empty;

            double taxRate = 0;
            string taxRateName = string.Empty;
            // The 19 fixed report columns come first, and rateColumnStart is moved past them to
            // place the per-rate columns.
            int rateColumnStart = 0, rateColumnCount = 19, totalColumnCount;
            // Each descriptor row has seven text fields: column name, position, caption, width and
            // three flag values copied as given.
            string[,] queryData;
            string[,] allColumnsTmp;

            string strInvoiceNumber = "";
            string strPrintPrefix = "";
            string strPrintPostfix = "";
            int iPrintPreLen = 0;
            Inventory.BLL.BLConfigSettingsPrint blConfigSettingsPrint;
            GeneralTools.BOL.BODocFormat bo;
            // dtReport is reused: it first holds the distinct rates and is then replaced by the
            // report rows.
            System.Data.DataTable dtReport = new System.Data.DataTable();
            try
            {

                // Fills the master, detail and service table names for the report type; every
                // later SQL string is built from these names.
                AssignReportTables(boRptBasic.ReportTypeNumber, ref strMasterTable, ref strDetailTable, ref strServiceTable);
                // With FilterKeyNumber 2 the detail table becomes the service table, so both
                // halves of each UNION ALL read service lines.
                if (boRptBasic.FilterKeyNumber == 2)
                {
                    strDetailTable = strServiceTable;
                }
                // The MDB engine gets no report at all, only null, which callers cannot tell apart
                // from a failure.
                if (DataAccess.BLL.BLDataAccess.IsMDBEngine)
                {
                    return null;
                }
                else
                {
                    // When TCS is not read from the master table, a constant zero column keeps the
                    // TCSAmount column in the result, so the TCSAmt descriptor still finds it.
                    strTransHead = "0 AS TCSAmount";
                    strDocNumber = "CAST(TransactionNumber AS varchar(20))";
                    // By default the invoice number is the transaction number cast to text; type
                    // 101 uses the stored DocumentNumber instead.
                    if (boRptBasic.ReportTypeNumber == 101)
                    {
                        strDocNumber = "DocumentNumber";
                    }
                    // Only types 101 and 104 read TCSAmount from the master table, and the outer
                    // GROUP BY must then list that column too.
                    if (boRptBasic.ReportTypeNumber == 101 || boRptBasic.ReportTypeNumber == 104)
                    {
                        strTransHead = strMasterTable + ".TCSAmount";
                    }

                    #region Simple Conversion Column Modification
                    // For type 102 the print format settings are read up front; they are used only
                    // after the main query, to rewrite InvoiceNumber.
                    if (boRptBasic.ReportTypeNumber == 102)
                    {
                        blConfigSettingsPrint = new Inventory.BLL.BLConfigSettingsPrint();
                        // Digits, prefix and postfix come from three print settings keys for this
                        // report type; prefix and postfix are upper-cased.
                        iPrintPreLen = BasicTools.BLL.BLCommon.UnboxInteger(blConfigSettingsPrint.PrintSettingsValue(boRptBasic.ReportTypeNumber, Convert.ToByte(BOL.eInvPrinting.FormatPrintDigits)));
                        strPrintPrefix = blConfigSettingsPrint.PrintSettingsValue(boRptBasic.ReportTypeNumber, Convert.ToByte(BOL.eInvPrinting.FormatPrintPrefix)).ToUpper();
                        strPrintPostfix = blConfigSettingsPrint.PrintSettingsValue(boRptBasic.ReportTypeNumber, Convert.ToByte(BOL.eInvPrinting.FormatPrintPostfix)).ToUpper();
                    }
                    #endregion Simple Convesrion Column Modification

                    #region Rates
                    // Query for Obtaining SalesTaxRate
                    strRatesQuery = "SELECT DISTINCT SalesRates.SalesTaxRate ";
                    // Rates come from goods lines and service lines alike, each joined to its
                    // master row and limited to the report dates, so a rate used only on services
                    // still gets columns.
                    strRatesQuery += "FROM (SELECT TransHeadGoods.SeriesNumber, " + strDetailTable + ".SalesTaxRate ";
                    strRatesQuery += "FROM " + strMasterTable + " AS TransHeadGoods INNER JOIN " + strDetailTable + " ON TransHeadGoods.TransHeadNumber = " + strDetailTable + ".TransHeadNumber ";
                    strRatesQuery += "WHERE (TransHeadGoods.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                    strRatesQuery += "UNION ALL ";
                    strRatesQuery += "SELECT TransHeadService.SeriesNumber, " + strServiceTable + ".SalesTaxRate ";
                    strRatesQuery += "FROM " + strMasterTable + " AS TransHeadService INNER JOIN " + strServiceTable + " ON TransHeadService.TransHeadNumber = " + strServiceTable + ".TransHeadNumber ";
                    strRatesQuery += "WHERE (TransHeadService.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                    // Only series of type 1 count, the same series filter the main query applies
                    // later, so the rate columns match the rows that are reported.
                    strRatesQuery += ") AS SalesRates INNER JOIN MstrSeries ON SalesRates.SeriesNumber = MstrSeries.SeriesNumber ";
                    strRatesQuery += "WHERE (MstrSeries.SeriesTypeNumber = 1) ";
                    strRatesQuery += "ORDER BY SalesTaxRate ";
                    // DISTINCT and ORDER BY give each rate once, in ascending order, which fixes
                    // the left-to-right order of the rate columns.
                    dtReport = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strRatesQuery);
                    // With no rates found, no dynamic layout is set and the fragments stay empty,
                    // so the main query runs with the fixed sums only.
                    if (dtReport.Rows.Count > 0)
                    {
                        // For example, rates 0, 5 and 12 give 19 + 1 + 3 * 4 = 32 descriptor
                        // slots.
                        totalColumnCount = rateColumnCount + 1 + dtReport.Rows.Count * 4; // for each rate; four columns are tabulted. first add extra column for text display
                        queryData = new string[totalColumnCount, 7];
                        // Tells the report layer to take its columns from ColumnValues instead of
                        // a fixed layout.
                        boRptBasic.DynamicColumns = true;
                        boRptBasic.ColumnCount = totalColumnCount;

                        // Position 0 is the serial column and position 18 is TransHeadNumber; the
                        // names in the first field match aliases in the main query.
                        allColumnsTmp = new string[19, 7] 
                        {
                            {"SlNumber", "1", "SlNo", "50", "", "", ""},
                            {"InvoiceNumber", "2", "Number", "100", "0", "0", "0"},
                            {"TransactionDate", "3", "Date", "100", "0", "0", "0"},
                            {"CustomerName", "4", "Customer", "150", "0", "0", "0"},
                            {"CustomerInfo", "5", "Address", "150", "0", "0", "0"},
                            {"GSTNumber", "6", "GSTIN", "100", "0", "0", "0"},
                            {"CustomerState", "7", "State", "100", "0", "0", "0"},
                            {"SumOfItemQuantity", "8", "Quantity", "100", "1", "1", "0"},
                            {"SumOfItemNetAmount", "9", "Taxable", "100", "1", "1", "1"},
                            {"SumOfSalesTaxAmount", "10", "GSTAmt", "70", "1", "1", "1"},
                            {"SumOfKFCAmount", "11", "KFCAmt", "70", "1", "1", "1"},
                            {"SumOfCessAmount", "12", "CessAmt", "0", "1", "1", "1"},
                            {"SumOfAddCessAmount", "13", "AddCess", "70", "1", "1", "1"},
                            {"SumOfItemTotalAmount", "14", "ItemTotal", "100", "1", "1", "1"},
                            {"TCSAmount", "15", "TCSAmt", "80", "1", "1", "1"},
                            {"RoundOffAmount", "16", "ROff", "60", "1", "1", "1"},
                            {"DiscountAmount", "17", "Discount", "80", "1", "1", "1"},
                            {"TransactionAmount", "18", "TotalAmount", "100", "1", "1", "1"},
                            {"TransHeadNumber", "19", "TransHeadNumber", "0", "", "", ""}
                        };

                        // rateColumnStart is still 0 here, so this copies exactly the 19 fixed
                        // descriptors.
                        for (int j = 0; j < (rateColumnStart + rateColumnCount); j++)
                        {
                            for (int i2 = 0; i2 < 7; i2++)
                            {
                                queryData[j, i2] = allColumnsTmp[j, i2];
                            }
                        }

                        // Per-rate descriptors start at slot 19, straight after the fixed ones.
                        rateColumnStart = rateColumnCount;
                        // Each rate adds the same four aliases to the goods and service fragments,
                        // in the same order, which keeps the two UNION ALL halves at equal column
                        // counts.
                        for (int i = 0; i < dtReport.Rows.Count; i++)
                        {
                            taxRate = BasicTools.BLL.BLCommon.UnboxDouble(dtReport.Rows[i]["SalesTaxRate"].ToString());
                            // Column names carry the rate in full with its point written as an
                            // underscore, so 12.5 gives SumOfTaxableAmount12_5 and 12 gives
                            // SumOfTaxableAmount12, and no two rates clash in the same SELECT.
                            taxRateName = taxRate.ToString(System.Globalization.CultureInfo.InvariantCulture).Replace(".", "_");
                            // The outer sums name the inner aliases TaxableAmountN and so on, so
                            // these strings and the inner fragments below must use the same
                            // taxRateName.
                            strSalesRates = strSalesRates + ", SUM(TaxableAmount" + taxRateName + ") AS [SumOfTaxableAmount" + taxRateName + "] "; // for dynamic column tabuling
                            strSalesRates = strSalesRates + ", SUM(CGSTAmount" + taxRateName + ") AS [SumOfCGSTAmount" + taxRateName + "] "; // for dynamic column tabuling
                            strSalesRates = strSalesRates + ", SUM(SGSTAmount" + taxRateName + ") AS [SumOfSGSTAmount" + taxRateName + "] "; // for dynamic column tabuling
                            strSalesRates = strSalesRates + ", SUM(IGSTAmount" + taxRateName + ") AS [SumOfIGSTAmount" + taxRateName + "] "; // for dynamic column tabuling
                            // The WHEN value is the raw double put into the SQL text, while the
                            // alias uses taxRateName. Both must refer to the same rate so the
                            // outer SUM(TaxableAmountN) can find the inner column.
                            strRateQuery = strRateQuery + ", SUM(CASE " + strDetailTable + ".SalesTaxRate WHEN " + taxRate + " THEN " + strDetailTable + ".ItemNetAmount ELSE 0 END) AS [TaxableAmount" + taxRateName + "] "; // for finding Taxable Amount
                            strRateQuery = strRateQuery + ", SUM(CASE " + strDetailTable + ".SalesTaxRate WHEN " + taxRate + " THEN " + strDetailTable + ".CGSTAmount ELSE 0 END) AS [CGSTAmount" + taxRateName + "] "; // for finding Taxable Amount
                            strRateQuery = strRateQuery + ", SUM(CASE " + strDetailTable + ".SalesTaxRate WHEN " + taxRate + " THEN " + strDetailTable + ".SGSTAmount ELSE 0 END) AS [SGSTAmount" + taxRateName + "] "; // for finding Taxable Amount
                            strRateQuery = strRateQuery + ", SUM(CASE " + strDetailTable + ".SalesTaxRate WHEN " + taxRate + " THEN " + strDetailTable + ".IGSTAmount ELSE 0 END) AS [IGSTAmount" + taxRateName + "] "; // for finding Taxable Amount
                            // The service half repeats the goods half's CASE sums on the service
                            // table under identical aliases, which UNION ALL needs to line up the
                            // columns.
                            strAmount = strAmount + ", SUM(CASE " + strServiceTable + ".SalesTaxRate WHEN " + taxRate + " THEN " + strServiceTable + ".ItemNetAmount ELSE 0 END) AS [TaxableAmount" + taxRateName + "] "; // for finding Taxable Amount
                            strAmount = strAmount + ", SUM(CASE " + strServiceTable + ".SalesTaxRate WHEN " + taxRate + " THEN " + strServiceTable + ".CGSTAmount ELSE 0 END) AS [CGSTAmount" + taxRateName + "] "; // for finding Taxable Amount
                            strAmount = strAmount + ", SUM(CASE " + strServiceTable + ".SalesTaxRate WHEN " + taxRate + " THEN " + strServiceTable + ".SGSTAmount ELSE 0 END) AS [SGSTAmount" + taxRateName + "] "; // for finding Taxable Amount
                            strAmount = strAmount + ", SUM(CASE " + strServiceTable + ".SalesTaxRate WHEN " + taxRate + " THEN " + strServiceTable + ".IGSTAmount ELSE 0 END) AS [IGSTAmount" + taxRateName + "] "; // for finding Taxable Amount
                            // A zero rate gets only a taxable column in the layout, although all
                            // four sums are still selected; for rates 0, 5 and 12, rate 0 takes
                            // slot 19, 5 takes 20 to 23 and 12 takes 24 to 27.
                            if (taxRate == 0)
                            {
                                queryData[rateColumnStart, 0] = "SumOfTaxableAmount" + taxRateName;
                                queryData[rateColumnStart, 1] = rateColumnStart.ToString();
                                queryData[rateColumnStart, 2] = "Taxable " + taxRate.ToString("0") + "%";
                                queryData[rateColumnStart, 3] = "100";
                                queryData[rateColumnStart, 4] = "1";
                                queryData[rateColumnStart, 5] = "1";
                                queryData[rateColumnStart, 6] = "1";
                                rateColumnStart += 1;
                            }
                            else if (taxRate > 0)
                            {
                                // The caption shows the rate rounded to a whole number by the "0"
                                // format, for example "Taxable 5%", while the column name keeps
                                // the full rate.
                                queryData[rateColumnStart, 0] = "SumOfTaxableAmount" + taxRateName;
                                queryData[rateColumnStart, 1] = rateColumnStart.ToString();
                                queryData[rateColumnStart, 2] = "Taxable " + taxRate.ToString("0") + "%";
                                queryData[rateColumnStart, 3] = "100";
                                queryData[rateColumnStart, 4] = "1";
                                queryData[rateColumnStart, 5] = "1";
                                queryData[rateColumnStart, 6] = "1";
                                rateColumnStart += 1;

                                // CGST, SGST and IGST columns are narrower (70) than the taxable
                                // column (100).
                                queryData[rateColumnStart, 0] = "SumOfCGSTAmount" + taxRateName;
                                queryData[rateColumnStart, 1] = rateColumnStart.ToString();
                                queryData[rateColumnStart, 2] = "CGSTAmt " + taxRate.ToString("0") + "%";
                                queryData[rateColumnStart, 3] = "70";
                                queryData[rateColumnStart, 4] = "1";
                                queryData[rateColumnStart, 5] = "1";
                                queryData[rateColumnStart, 6] = "1";
                                rateColumnStart += 1;

                                queryData[rateColumnStart, 0] = "SumOfSGSTAmount" + taxRateName;
                                queryData[rateColumnStart, 1] = rateColumnStart.ToString();
                                queryData[rateColumnStart, 2] = "SGSTAmt " + taxRate.ToString("0") + "%";
                                queryData[rateColumnStart, 3] = "70";
                                queryData[rateColumnStart, 4] = "1";
                                queryData[rateColumnStart, 5] = "1";
                                queryData[rateColumnStart, 6] = "1";
                                rateColumnStart += 1;

                                queryData[rateColumnStart, 0] = "SumOfIGSTAmount" + taxRateName;
                                queryData[rateColumnStart, 1] = rateColumnStart.ToString();
                                queryData[rateColumnStart, 2] = "IGSTAmt " + taxRate.ToString("0") + "%";
                                queryData[rateColumnStart, 3] = "70";
                                queryData[rateColumnStart, 4] = "1";
                                queryData[rateColumnStart, 5] = "1";
                                queryData[rateColumnStart, 6] = "1";
                                rateColumnStart += 1;
                            }
                        }
                        // Published only when rates exist; ColumnCount was set above from the slot
                        // count.
                        boRptBasic.ColumnValues = queryData;
                    }
                    #endregion Rates

                    // The outer select takes per-invoice header fields from the master table,
                    // customer address and place joined and trimmed, and state shown as code-name.
                    strQuery = "SELECT " + strMasterTable + ".TransHeadNumber, " + strDocNumber + " AS InvoiceNumber, "
                        + strMasterTable + ".TransactionDate, " + strMasterTable + ".GSTNumber, " + strMasterTable + ".CustomerName, LTRIM(RTRIM(" + strMasterTable + ".CustomerAddress + ' ' + " + strMasterTable + ".CustomerPlace)) AS CustomerInfo, (MstrStateCode.StateCode + '-' + MstrStateCode.StateName) AS CustomerState, ";
                    // SeriesCode, YearShortName and TransactionNumber are selected so that type
                    // 102 can rebuild the invoice number after the query.
                    strQuery = strQuery + "MstrSeries.SeriesCode, MstrFiscalYear.YearShortName, " + strMasterTable + ".TransactionNumber, ";
                    // Each SUM adds the goods row and the service row of one transaction head from
                    // the SalesDetails union, giving one total per invoice.
                    strQuery = strQuery + strMasterTable + ".DiscountAmount, " + strMasterTable + ".RoundOffAmount, " + strMasterTable + ".TransactionAmount, " + strTransHead + ","
                        + "SUM(SalesDetails.SumOfItemQuantity) AS SumOfItemQuantity, SUM(SalesDetails.SumOfItemNetAmount) AS SumOfItemNetAmount, "
                        + "SUM(SalesDetails.SumOfSalesTaxAmount) AS SumOfSalesTaxAmount, SUM(SalesDetails.SumOfKFCAmount) AS SumOfKFCAmount, "
                        + "SUM(SalesDetails.SumOfCessAmount) AS SumOfCessAmount, SUM(SalesDetails.SumOfAddCessAmount) AS SumOfAddCessAmount, "
                        + "SUM(SalesDetails.SumOfCGSTAmount) AS SumOfCGSTAmount, SUM(SalesDetails.SumOfIGSTAmount) AS SumOfIGSTAmount, "
                        + "SUM(SalesDetails.SumOfSGSTAmount) AS SumOfSGSTAmount, SUM(SalesDetails.SumOfItemTotalAmount) AS SumOfItemTotalAmount ";
                    if (strSalesRates != "")
                    {
                        strQuery = strQuery + strSalesRates;
                    }
                    // The nested parentheses wrap each join in turn, in the Access-style join
                    // form.
                    strQuery = strQuery + "FROM ((((" + strMasterTable + " INNER JOIN ("
                        + "SELECT " + strMasterTable + ".TransHeadNumber, SUM(" + strDetailTable + ".ItemQuantity) AS SumOfItemQuantity, "
                        + "SUM(" + strDetailTable + ".ItemNetAmount) AS SumOfItemNetAmount, "
                        + "SUM(" + strDetailTable + ".SalesTaxAmount) AS SumOfSalesTaxAmount, SUM(" + strDetailTable + ".ItemKFCAmount) AS SumOfKFCAmount, "
                        + "SUM(" + strDetailTable + ".ItemCessAmount) AS SumOfCessAmount, SUM(" + strDetailTable + ".AddCessAmount) AS SumOfAddCessAmount, "
                        + "SUM(" + strDetailTable + ".CGSTAmount) AS SumOfCGSTAmount, SUM(" + strDetailTable + ".IGSTAmount) AS SumOfIGSTAmount, SUM(" + strDetailTable + ".SGSTAmount) AS SumOfSGSTAmount, SUM(" + strDetailTable + ".ItemTotalAmount) AS SumOfItemTotalAmount ";
                    // The goods half gets its per-rate CASE sums here, before its FROM clause.
                    if (strRateQuery != "")
                    {
                        strQuery = strQuery + strRateQuery; // Add dynamically tabulating columns
                    }

                    // Each half groups by transaction head and date and keeps only heads inside
                    // the report dates through HAVING.
                    strQuery = strQuery + " FROM " + strMasterTable + " INNER JOIN " + strDetailTable + " ON " + strMasterTable + ".TransHeadNumber = " + strDetailTable + ".TransHeadNumber "
                        + "GROUP BY " + strMasterTable + ".TransHeadNumber, " + strMasterTable + ".TransactionDate "
                        + "HAVING (" + strMasterTable + ".TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                    // UNION ALL keeps a head that has both goods and service lines as two rows,
                    // which the outer SUM then adds together.
                    strQuery = strQuery + "UNION ALL ";
                    strQuery = strQuery + "SELECT " + strMasterTable + ".TransHeadNumber, SUM(" + strServiceTable + ".ItemQuantity) AS SumOfItemQuantity, "
                        + "SUM(" + strServiceTable + ".ItemNetAmount) AS SumOfItemNetAmount, "
                        + "SUM(" + strServiceTable + ".SalesTaxAmount) AS SumOfSalesTaxAmount, SUM(" + strServiceTable + ".ItemKFCAmount) AS SumOfKFCAmount, "
                        + "SUM(" + strServiceTable + ".ItemCessAmount) AS SumOfCessAmount, SUM(" + strServiceTable + ".AddCessAmount) AS SumOfAddCessAmount, "
                        + "SUM(" + strServiceTable + ".CGSTAmount) AS SumOfCGSTAmount, SUM(" + strServiceTable + ".IGSTAmount) AS SumOfIGSTAmount, SUM(" + strServiceTable + ".SGSTAmount) AS SumOfSGSTAmount, SUM(" + strServiceTable + ".ItemTotalAmount) AS SumOfItemTotalAmount ";
                    // The service half gets its per-rate CASE sums here, with the same aliases as
                    // the goods half.
                    if (strAmount != "")
                    {
                        strQuery = strQuery + strAmount; // Add dynamically tabulating columns
                    }

                    // The service half repeats the goods half's grouping and date filter on the
                    // service table.
                    strQuery = strQuery + " FROM " + strMasterTable + " INNER JOIN " + strServiceTable + " ON " + strMasterTable + ".TransHeadNumber = " + strServiceTable + ".TransHeadNumber "
                        + "GROUP BY " + strMasterTable + ".TransHeadNumber, " + strMasterTable + ".TransactionDate "
                        + "HAVING (" + strMasterTable + ".TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                    // Rows from both halves join back to their master row by TransHeadNumber.
                    strQuery = strQuery + ") AS SalesDetails ON " + strMasterTable + ".TransHeadNumber = SalesDetails.TransHeadNumber) ";
                    // State and fiscal year use left joins, so a master row without them is still
                    // reported with null values there.
                    strQuery = strQuery + "INNER JOIN MstrSeries ON " + strMasterTable + ".SeriesNumber = MstrSeries.SeriesNumber) "
                        + "LEFT OUTER JOIN MstrStateCode ON " + strMasterTable + ".StateNumber = MstrStateCode.StateNumber) "
                        + "LEFT OUTER JOIN MstrFiscalYear ON " + strMasterTable + ".YearNumber = MstrFiscalYear.YearNumber) ";
                    // strTranspoter holds the WHERE clause; only series of type 1 are reported, as
                    // in the rates query.
                    strTranspoter = "WHERE (MstrSeries.SeriesTypeNumber = 1) ";
                    // A global location number of 0 means no location filter is added.
                    if (BasicTools.BOL.BOGlobal.LocationNumber != 0)
                    {
                        strTranspoter = strTranspoter + "AND (" + strMasterTable + ".LocationNumber = " + BasicTools.BOL.BOGlobal.LocationNumber + ") ";
                    }

                    // Special Unregistered Customer
                    if (boRptBasic.GroupTypeNumber == 1)
                    {
                        // GroupTypeNumber 1 keeps only rows whose trimmed GST number is not blank;
                        // 2 keeps only blank ones.
                        strTranspoter = strTranspoter + "AND (LTRIM(RTRIM(" + strMasterTable + ".GSTNumber)) <> N'') ";
                    }
                    else if (boRptBasic.GroupTypeNumber == 2)
                    {
                        strTranspoter = strTranspoter + "AND (LTRIM(RTRIM(" + strMasterTable + ".GSTNumber)) = N'') ";
                    }
                    // Special Unregistered Customer

                    if (boRptBasic.GroupKeyNumber == 1)
                    {
                        // GroupKeyNumber 1 keeps rows in the global state and 2 keeps rows in
                        // other states; any other value adds no state filter.
                        strTranspoter = strTranspoter + "AND (" + strMasterTable + ".StateNumber = " + BasicTools.BOL.BOGlobal.StateNumber + ") ";
                    }
                    else if (boRptBasic.GroupKeyNumber == 2)
                    {
                        strTranspoter = strTranspoter + "AND (" + strMasterTable + ".StateNumber <> " + BasicTools.BOL.BOGlobal.StateNumber + ") ";
                    }
                    // strMarket holds the outer GROUP BY, which must list every non-aggregated
                    // select expression, including the combined address and state text.
                    strMarket = "GROUP BY " + strMasterTable + ".TransHeadNumber, " + strDocNumber + ", MstrSeries.SeriesCode, MstrFiscalYear.YearShortName, "
                        + strMasterTable + ".TransactionNumber, " + strMasterTable + ".TransactionDate, " + strMasterTable + ".GSTNumber, " + strMasterTable + ".CustomerName, " + strMasterTable + ".CustomerAddress + ' ' + " + strMasterTable + ".CustomerPlace, MstrStateCode.StateCode + '-' + MstrStateCode.StateName, "
                        + strMasterTable + ".DiscountAmount, " + strMasterTable + ".RoundOffAmount, " + strMasterTable + ".TransactionAmount ";
                    // The constant "0 AS TCSAmount" needs no grouping, but the real column used by
                    // types 101 and 104 does.
                    if (boRptBasic.ReportTypeNumber == 101 || boRptBasic.ReportTypeNumber == 104) strMarket = strMarket + "," + strMasterTable + ".TCSAmount ";

                    // The outer HAVING applies the date range again, on the master transaction
                    // date.
                    strTransPlace = "HAVING (" + strMasterTable + ".TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ")";
                    strOrder = "ORDER BY " + strMasterTable + ".TransHeadNumber";
                    // The clauses are joined in SQL order: WHERE, GROUP BY, HAVING, ORDER BY.
                    strQuery = strQuery + strTranspoter + strMarket + strTransPlace + strOrder;
                    dtReport = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strQuery);
                    // Invoice numbers are rewritten only for type 102, and only when a prefix or
                    // postfix is set.
                    if (boRptBasic.ReportTypeNumber == 102 && dtReport != null && dtReport.Rows.Count > 0)
                    {
                        if (!string.IsNullOrEmpty(strPrintPrefix) || !string.IsNullOrEmpty(strPrintPostfix))
                        {
                            // One format object is reused for all rows; digits, prefix and postfix
                            // stay fixed while year, series and number change per row.
                            bo = new GeneralTools.BOL.BODocFormat();
                            bo.PrintDigits = BasicTools.BLL.BLCommon.UnboxByte(iPrintPreLen);
                            bo.PrintPrefix = strPrintPrefix;
                            bo.PrintPostfix = strPrintPostfix;
                            for (int i0 = 0; i0 < dtReport.Rows.Count; i0++)
                            {
                                // Each value is read from the row as text through UnboxString,
                                // with a length argument of 250.
                                bo.YearCode = BasicTools.BLL.BLCommon.UnboxString(dtReport.Rows[i0]["YearShortName"], 250);
                                bo.SeriesCode = BasicTools.BLL.BLCommon.UnboxString(dtReport.Rows[i0]["SeriesCode"], 250);
                                bo.InvoiceNumber = BasicTools.BLL.BLCommon.UnboxString(dtReport.Rows[i0]["TransactionNumber"], 250);
                                // The formatted number replaces the cast TransactionNumber in the
                                // InvoiceNumber column of the same row.
                                strInvoiceNumber = GeneralTools.BLL.BLGeneralTools.FormatInvoiceNumber(bo);
                                dtReport.Rows[i0]["InvoiceNumber"] = strInvoiceNumber;
                            }
                        }
                    }
                    // Rows come back ordered by TransHeadNumber.
                    return dtReport;
                }
            }
            catch (Exception ex)
            {

                // Any exception returns null, the same result as the MDB engine case, and the
                // exception is not passed on.
                return null;
            }
        }
    }
}
