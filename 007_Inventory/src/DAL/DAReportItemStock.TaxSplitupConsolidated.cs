/*
 * Builds and runs GST tax summary queries for the stock reports. The first is a per-invoice
 * splitup with one group of columns for each tax rate. The other three are consolidations keyed by
 * rate and unit, by HSN code, rate and unit, or by customer state and rate. Each method gets the
 * header, detail and item-description table names from AssignReportTables, swaps in the
 * description table for service-only reports, then joins SELECT, FROM, WHERE, GROUP BY, HAVING and
 * ORDER BY fragments and passes the text to BLDataAccess.ExecuteDataQuery. All four apply series
 * type 1, an optional GSTIN-present or GSTIN-blank test, an optional same-state or other-state
 * test against BOGlobal.StateNumber, and the report date range between chrDate delimiters. Only
 * the splitup writes column layout into the passed BOReportBasic, and any exception in any method
 * comes back as a null table.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BasicTools.BLL;
using BasicTools.BOL;
using DataAccess.BLL;
using TransTools.BLL;
using TransTools.BOL;

namespace Inventory.DAL
{
    public partial class DAReportItemStock
    {
        /// <summary>
        /// Returns one row per invoice with fixed totals, plus taxable, CGST, SGST and IGST sums
        /// for each distinct SalesTaxRate in the period. It queries the distinct rates first, then
        /// adds one column group per rate to the SELECT and builds the matching layout rows, and
        /// only then runs the main query. On SQL Server the totals come from a single GROUP BY. On
        /// any other engine a derived table TaxSplitup picks the per-rate values row by row, and an
        /// outer query sums them.
        /// </summary>
        private DataTable ReportTaxInvoiceSplitup(BOReportBasic boRptBasic)
        {
            // Final query text, assembled from the fragments below only after the rate loop has
            // added its columns.
            string strSQLCommand = "";
            string strSQLBase = "";
            // Current rate from the distinct-rate query; its whole-number form names that rate's
            // SQL aliases and layout rows.
            double dblTaxRate = 0;
            // Holds the size of the layout array first; after the fixed rows are copied it becomes
            // the index of the next free layout row.
            int lngColumnCount = 0;
            // Number of fixed layout rows in strFixedColumns; the rate rows start at this index.
            int lngTableColumns = 11;
            // Layout with one row per report column and seven strings per row: source column name,
            // position, header text, width, then three further settings copied as given.
            string[,] strColumnValues;
            // SQL expression for the invoice label, chosen by engine and report type below; it is
            // used in the select list and, on SQL Server, repeated in the GROUP BY.
            string strSQLInvoice = "";
            // These three names are filled by AssignReportTables from the report type before any
            // SQL is built.
            string strTransactionTable = "";
            string strTransDetailTable = "";
            string strItemDescDetailTable = "";
            // Outer SELECT list used only when the engine is not SQL Server; on SQL Server it
            // stays empty, so the final text starts with strItemSortBy.
            string strItemSorce = "";
            // FROM clause with the joins, shared by both engine forms.
            string strItemSortDetail = "";
            // On SQL Server this is the whole grouped select list; on other engines it opens the
            // inner TaxSplitup query.
            string strItemSortBy = "";
            // Clause fragments, each set once below and concatenated in a fixed order at the end.
            string strFilterSQLString = "";
            string strGroupClause = "";
            string strHavingClause = "";
            string strOrderClause = "";
            // Holds the distinct tax rates first, then is replaced by the main result.
            DataTable tblResult = new DataTable();
            try
            {
                //Populate SQL Invoice
                AssignReportTables(boRptBasic.ReportTypeNumber, ref strTransactionTable, ref strTransDetailTable,
                                   ref strItemDescDetailTable);
                // Service-only reports read the item-description detail table in place of the
                // normal detail table. All later SQL uses this substituted name.
                if (boRptBasic.FilterKeyNumber == (long)BOL.eItemEntry.Service_Only)
                {
                    strTransDetailTable = strItemDescDetailTable;
                }
                // Invoice label as series name, hyphen and transaction number, joined with SQL
                // Server's + and an explicit varchar cast of the number.
                strSQLInvoice = string.Format("(MstrSeries.SeriesName + '-' + CAST({0}.TransactionNumber AS varchar(20)))", strTransactionTable);
                if (BLDataAccess.IsMDBEngine)
                {
                    // The MDB engine joins strings with &, which also converts the number to text,
                    // so no cast is written.
                    strSQLInvoice = string.Format("(MstrSeries.SeriesName & '-' & {0}.TransactionNumber)", strTransactionTable);
                }
                if (boRptBasic.ReportTypeNumber == (long) eTransTypes.Purchase)
                {
                    // For purchases the stored DocumentNumber replaces the built series
                    // label. The same expression is also used in the SQL Server GROUP BY.
                    strSQLInvoice = string.Format("DocumentNumber");
                }

                // The two branches must stay in step. The SQL Server branch aggregates directly.
                // The other branch lists raw detail columns in an inner select, and its outer
                // select sums them by name.
                if (BLDataAccess.IsSQLEngine)
                {
                    //Create First Source
                    strItemSortBy = "SELECT " + strTransactionTable + ".TransHeadNumber, " + strSQLInvoice +
                                    " AS InvoiceNumber, " + strTransactionTable + ".TransactionDate, " + strTransactionTable
                                    +
                                    ".GSTNumber, " + strTransactionTable + ".CustomerName, (MstrStateCode.StateCode + '-' + MstrStateCode.StateName) AS CustomerState, ";

                    // Totals per invoice across all rates; the per-rate columns are appended to
                    // this list inside the rate loop.
                    strItemSortBy += "SUM(" + strTransDetailTable + ".ItemQuantity) AS SumOfItemQuantity, SUM(" +
                                     strTransDetailTable +
                                     ".ItemNetAmount) AS SumOfItemNetAmount, SUM(" + strTransDetailTable +
                                     ".SalesTaxAmount) AS SumOfSalesTaxAmount, SUM(" + strTransDetailTable +
                                     ".ItemKFCAmount) AS SumOfKFCAmount, SUM(" + strTransDetailTable +
                                     ".CGSTAmount) AS SumOfCGSTAmount, SUM(" + strTransDetailTable +
                                     ".IGSTAmount) AS SumOfIGSTAmount, SUM(" + strTransDetailTable +
                                     ".SGSTAmount) AS SumOfSGSTAmount, SUM(" + strTransDetailTable +
                                     ".ItemTotalAmount) AS SumOfItemTotalAmount ";
                }
                else
                {
                    //Create First Source
                    strItemSorce = "SELECT TransHeadNumber, InvoiceNumber, TransactionDate, GSTNumber, CustomerName, CustomerState, ";

                    // The outer sums read the inner query's unqualified column names, so each name
                    // here must match a column of TaxSplitup.
                    strItemSorce += "SUM(ItemQuantity) AS SumOfItemQuantity, SUM(" +
                                    "ItemNetAmount) AS SumOfItemNetAmount, SUM(" +
                                    "SalesTaxAmount) AS SumOfSalesTaxAmount, SUM(" +
                                    "ItemKFCAmount) AS SumOfKFCAmount, SUM(" +
                                    "CGSTAmount) AS SumOfCGSTAmount, SUM(" +
                                    "IGSTAmount) AS SumOfIGSTAmount, SUM(" +
                                    "SGSTAmount) AS SumOfSGSTAmount, SUM(" +
                                    "ItemTotalAmount) AS SumOfItemTotalAmount ";

                    //Create Second Source
                    strItemSortBy = "FROM (SELECT " + strTransactionTable + ".TransHeadNumber, " + strSQLInvoice +
                                    " AS InvoiceNumber, " + strTransactionTable + ".TransactionDate, " + strTransactionTable
                                    + ".GSTNumber, " + strTransactionTable +
                                    ".CustomerName, (MstrStateCode.StateCode + '-' + MstrStateCode.StateName) AS CustomerState, ";
                    // Raw detail values, one row per detail line; no aggregation happens inside
                    // the derived table.
                    strItemSortBy += strTransDetailTable + ".ItemQuantity, " + strTransDetailTable +
                                     ".ItemNetAmount, " + strTransDetailTable + ".SalesTaxAmount, " +
                                     strTransDetailTable + ".ItemKFCAmount, " + strTransDetailTable +
                                     ".CGSTAmount, " + strTransDetailTable + ".IGSTAmount, " + strTransDetailTable +
                                     ".SGSTAmount, " + strTransDetailTable + ".ItemTotalAmount ";
                }

                // MstrStateCode is outer-joined so that an invoice whose StateNumber has no match
                // still appears instead of being dropped by the join.
                strItemSortDetail = "FROM (((" + strTransactionTable + " INNER JOIN MstrSeries ON " +
                                    strTransactionTable + ".SeriesNumber = MstrSeries.SeriesNumber) INNER JOIN " +
                                    strTransDetailTable + " ON " + strTransactionTable + ".TransHeadNumber = " +
                                    strTransDetailTable + ".TransHeadNumber) LEFT OUTER JOIN MstrStateCode ON " +
                                    strTransactionTable + ".StateNumber = MstrStateCode.StateNumber) ";

                //Set Filter
                strFilterSQLString = "WHERE (MstrSeries.SeriesTypeNumber = 1) ";
                // A transaction counts as GST-registered when its trimmed GSTNumber is not empty.
                // B2C_Non_GSTIN keeps only blank GSTNumbers. Any other group type applies no
                // registration filter.
                if (boRptBasic.GroupTypeNumber == (long)BOL.eTaxCategory.B2B_GST_Customers)
                {
                    strFilterSQLString += "AND (LTRIM(RTRIM(" + strTransactionTable + ".GSTNumber)) <> N'') ";
                }
                else if (boRptBasic.GroupTypeNumber == (long)BOL.eTaxCategory.B2C_Non_GSTIN)
                {
                    strFilterSQLString += "AND (LTRIM(RTRIM(" + strTransactionTable + ".GSTNumber)) = N'') ";
                }
                // Intra-state keeps only transactions whose StateNumber equals
                // BOGlobal.StateNumber, and inter-state keeps all others. Any other GroupKeyNumber
                // adds no state condition.
                if (boRptBasic.GroupKeyNumber == (long)BOL.eTaxStateWise.Intra_State_32_Kerala)
                {
                    // The global state number is written into the SQL as a literal, so its value
                    // at build time is the one used.
                    strFilterSQLString += "AND (" + strTransactionTable + ".StateNumber = " +
                                          BasicTools.BOL.BOGlobal.StateNumber + ") ";
                }
                else if (boRptBasic.GroupKeyNumber == (long)BOL.eTaxStateWise.Inter_State_Outside_Kerala)
                {
                    strFilterSQLString += "AND (" + strTransactionTable + ".StateNumber <> " +
                                          BasicTools.BOL.BOGlobal.StateNumber + ") ";
                }
                if (BLDataAccess.IsSQLEngine)
                {
                    // Every non-aggregated select expression, including the invoice label and the
                    // state label, is repeated here. Changing a select expression means changing
                    // this list to match.
                    strGroupClause = "GROUP BY " + strTransactionTable + ".TransHeadNumber, " + strSQLInvoice + ", " +
                                     strTransactionTable + ".TransactionDate, " + strTransactionTable + ".GSTNumber, " +
                                     strTransactionTable +
                                     ".CustomerName, MstrStateCode.StateCode + '-' + MstrStateCode.StateName ";
                    // The date range sits in HAVING rather than WHERE. SQL Server allows this
                    // because TransactionDate is a grouping column, and it removes whole invoice
                    // groups. Dates are written as dd/MMM/yyyy between chrDate delimiters.
                    strHavingClause = "HAVING (" + strTransactionTable + ".TransactionDate BETWEEN " + chrDate +
                                      boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate +
                                      boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ")";
                    strOrderClause = "ORDER BY " + strTransactionTable + ".TransHeadNumber";
                }
                else
                {
                    // Closes the derived table opened in strItemSortBy and names it TaxSplitup. In
                    // the final concatenation the joins and the WHERE filter fall inside it,
                    // before this text.
                    strGroupClause = ") AS TaxSplitup ";
                    strGroupClause += "GROUP BY TransHeadNumber, InvoiceNumber, TransactionDate, GSTNumber, CustomerName, CustomerState ";
                    // In the MDB form the HAVING and ORDER BY name TaxSplitup's columns, since
                    // the outer query reads from TaxSplitup.
                    strHavingClause = "HAVING (TransactionDate BETWEEN " + chrDate +
                                      boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate +
                                      boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ")";
                    // TransHeadNumber is unqualified because the outer query reads from
                    // TaxSplitup.
                    strOrderClause = "ORDER BY TransHeadNumber";
                }
                //Get Unique Tax Rates
                strSQLBase = "SELECT DISTINCT " + strTransDetailTable + ".SalesTaxRate ";
                // The distinct-rate query applies only the series-type and date filters, not the
                // GSTIN or state filters. A rate used anywhere in the period therefore gets
                // columns even when the filtered invoices never use it, and those columns sum to
                // zero.
                strSQLBase += "FROM ((" + strTransactionTable + " INNER JOIN MstrSeries ON " + strTransactionTable +
                              ".SeriesNumber = MstrSeries.SeriesNumber) INNER JOIN " + strTransDetailTable +
                              " ON " + strTransactionTable + ".TransHeadNumber = " + strTransDetailTable +
                              ".TransHeadNumber) ";

                strSQLBase += "WHERE (MstrSeries.SeriesTypeNumber = 1) AND (" + strTransactionTable +
                              ".TransactionDate BETWEEN " + chrDate +
                              boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate +
                              boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ")";

                // Ascending order fixes the left-to-right order of the rate columns in both the
                // SQL and the layout.
                strSQLBase += "ORDER BY " + strTransDetailTable + ".SalesTaxRate ";
                // The rate list drives both the extra SQL columns and the layout rows, so it must
                // be read before the main query text is complete.
                tblResult = BLDataAccess.ExecuteDataQuery(strSQLBase);
                // When no rate is found, no dynamic layout is set and the main query runs with
                // only the fixed totals.
                if (tblResult.Rows.Count > 0)
                {
                    lngColumnCount = lngTableColumns + 1;
                    // The array gets the fixed rows, plus one, plus four per rate. For rates 0, 5
                    // and 18 that is 11 + 1 + 3 × 4 = 24 rows. The loop fills 11 + 1 + 4 + 4 = 20
                    // of them, and the last 4 stay null.
                    lngColumnCount = lngColumnCount + (tblResult.Rows.Count*4);
                    strColumnValues = new string[lngColumnCount,7];
                    boRptBasic.DynamicColumns = true;
                    // ColumnCount receives the allocated size computed above.
                    boRptBasic.ColumnCount = lngColumnCount;
                    // Fixed rows in display order. The last three settings are blank for SlNumber
                    // and 0 for the text columns. They are 1 for the amount columns, except that
                    // Quantity has 0 in the last one.
                    var strFixedColumns = new[,]
                        {
                            {
                                "SlNumber", "1", "SlNo", "50", "", "",
                                ""
                            },
                            {
                                "InvoiceNumber", "2", "Number", "70", "0", "0", "0"
                            },
                            {
                                "TransactionDate", "3", "Date", "100", "0", "0", "0"
                            },
                            {
                                "CustomerName", "4", "Customer", "150", "0", "0", "0"
                            },
                            {
                                "GSTNumber", "5", "GSTIN", "100", "0", "0", "0"
                            },
                            {
                                "CustomerState", "6", "State", "100", "0", "0", "0"
                            },
                            {
                                "SumOfItemQuantity", "7", "Quantity", "100", "1", "1", "0"
                            },
                            {
                                "SumOfItemNetAmount", "8", "Taxable", "100", "1", "1", "1"
                            },
                            {
                                "SumOfSalesTaxAmount", "9", "GSTAmt", "70", "1", "1", "1"
                            },
                            {
                                "SumOfKFCAmount", "10", "KFCAmt", "70", "1", "1", "1"
                            },
                            {
                                "SumOfItemTotalAmount", "11", "TotalAmount", "100", "1", "1", "1"
                            }
                        };
                    // Copies the fixed rows into the start of the layout; rate rows follow from
                    // index 11.
                    for (int intRowCounter = 0; intRowCounter < lngTableColumns; intRowCounter++)
                        {
                            for (int intColumnCounter = 0; intColumnCounter < 7; intColumnCounter++)
                        {
                            strColumnValues[intRowCounter, intColumnCounter] =
                                strFixedColumns[intRowCounter, intColumnCounter];
                        }
                    }

                    // From here the counter marks the next free layout row rather than the array
                    // size.
                    lngColumnCount = lngTableColumns;

                    for (int intRowCounter = 0;
                         intRowCounter < tblResult.Rows.Count;
                         intRowCounter++)
                    {
                        // The rate goes into the SQL comparison in its default numeric text and
                        // into aliases with format 0, so a rate of 18 gives aliases ending in 18.
                        dblTaxRate = BLCommon.UnboxDouble(tblResult.Rows[intRowCounter]["SalesTaxRate"].ToString());
                        if (BLDataAccess.IsSQLEngine)
                        {
                            // Each SUM(CASE) keeps an amount only for lines at this rate and adds
                            // 0 otherwise. When every line's rate is among those found, an
                            // invoice's per-rate taxable sums add up to its SumOfItemNetAmount.
                            strItemSortBy += ", SUM(CASE " + strTransDetailTable + ".SalesTaxRate WHEN " + dblTaxRate + " THEN " +
                                            strTransDetailTable + ".ItemNetAmount ELSE 0 END) AS [SumOfTaxableAmount" + dblTaxRate.ToString("0") + "] ";
                            strItemSortBy += ", SUM(CASE " + strTransDetailTable + ".SalesTaxRate WHEN " + dblTaxRate + " THEN " +
                                            strTransDetailTable + ".CGSTAmount ELSE 0 END) AS [SumOfCGSTAmount" + dblTaxRate.ToString("0") + "] ";
                            strItemSortBy += ", SUM(CASE " + strTransDetailTable + ".SalesTaxRate WHEN " + dblTaxRate + " THEN " +
                                            strTransDetailTable + ".SGSTAmount ELSE 0 END) AS [SumOfSGSTAmount" + dblTaxRate.ToString("0") + "] ";
                            strItemSortBy += ", SUM(CASE " + strTransDetailTable + ".SalesTaxRate WHEN " + dblTaxRate + " THEN " +
                                            strTransDetailTable + ".IGSTAmount ELSE 0 END) AS [SumOfIGSTAmount" + dblTaxRate.ToString("0") + "] ";
                        }
                        else
                        {
                            // Inner-query form: for each detail line, IIF zeroes the amount unless
                            // the line is at this rate. The alias has no SumOf prefix so the outer
                            // SUM below can read it.
                            strItemSortBy += ", IIF((" + strTransDetailTable + ".SalesTaxRate = " + dblTaxRate + "), " +
                                            strTransDetailTable + ".ItemNetAmount, 0) AS [TaxableAmount" + dblTaxRate.ToString("0") + "] ";
                            strItemSortBy += ", IIF((" + strTransDetailTable + ".SalesTaxRate = " + dblTaxRate + "), " +
                                            strTransDetailTable + ".CGSTAmount, 0) AS [CGSTAmount" + dblTaxRate.ToString("0") + "] ";
                            strItemSortBy += ", IIF((" + strTransDetailTable + ".SalesTaxRate = " + dblTaxRate + "), " +
                                            strTransDetailTable + ".SGSTAmount, 0) AS [SGSTAmount" + dblTaxRate.ToString("0") + "] ";
                            strItemSortBy += ", IIF((" + strTransDetailTable + ".SalesTaxRate = " + dblTaxRate + "), " +
                                            strTransDetailTable + ".IGSTAmount, 0) AS [IGSTAmount" + dblTaxRate.ToString("0") + "] ";

                            // The outer sums re-alias the inner values with the SumOf prefix, so
                            // both engines return the column names the layout rows refer to.
                            strItemSorce += ", SUM(TaxableAmount" + dblTaxRate.ToString("0") +
                                            ") AS [SumOfTaxableAmount" + dblTaxRate.ToString("0") + "]";
                            strItemSorce += ", SUM(CGSTAmount" + dblTaxRate.ToString("0") + ") AS [SumOfCGSTAmount" +
                                            dblTaxRate.ToString("0") + "]";
                            strItemSorce += ", SUM(SGSTAmount" + dblTaxRate.ToString("0") + ") AS [SumOfSGSTAmount" +
                                            dblTaxRate.ToString("0") + "]";
                            strItemSorce += ", SUM(IGSTAmount" + dblTaxRate.ToString("0") + ") AS [SumOfIGSTAmount" +
                                            dblTaxRate.ToString("0") + "]";
                        }
                        // A rate of 0 gets only a Taxable layout row, and a positive rate gets
                        // Taxable, CGST, SGST and IGST rows. A negative rate gets no layout row,
                        // though its four SQL columns are still added above.
                        if (dblTaxRate == 0)
                        {
                            strColumnValues[lngColumnCount, 0] = "SumOfTaxableAmount" + dblTaxRate.ToString("0");
                            // Position is the current counter value written as text.
                            strColumnValues[lngColumnCount, 1] = lngColumnCount.ToString();
                            strColumnValues[lngColumnCount, 2] = "Taxable " + dblTaxRate.ToString("0") + "%";
                            strColumnValues[lngColumnCount, 3] = "100";
                            strColumnValues[lngColumnCount, 4] = "1";
                            strColumnValues[lngColumnCount, 5] = "1";
                            strColumnValues[lngColumnCount, 6] = "1";
                            lngColumnCount++;
                        }
                        else if (dblTaxRate > 0)
                        {
                            strColumnValues[lngColumnCount, 0] = "SumOfTaxableAmount" + dblTaxRate.ToString("0");
                            strColumnValues[lngColumnCount, 1] = lngColumnCount.ToString();
                            strColumnValues[lngColumnCount, 2] = "Taxable " + dblTaxRate.ToString("0") + "%";
                            strColumnValues[lngColumnCount, 3] = "100";
                            strColumnValues[lngColumnCount, 4] = "1";
                            strColumnValues[lngColumnCount, 5] = "1";
                            strColumnValues[lngColumnCount, 6] = "1";
                            lngColumnCount++;

                            strColumnValues[lngColumnCount, 0] = "SumOfCGSTAmount" + dblTaxRate.ToString("0");
                            strColumnValues[lngColumnCount, 1] = lngColumnCount.ToString();
                            strColumnValues[lngColumnCount, 2] = "CGSTAmt " + dblTaxRate.ToString("0") + "%";
                            // Tax columns use width 70, like the fixed GSTAmt and KFCAmt columns,
                            // while taxable columns use 100.
                            strColumnValues[lngColumnCount, 3] = "70";
                            strColumnValues[lngColumnCount, 4] = "1";
                            strColumnValues[lngColumnCount, 5] = "1";
                            strColumnValues[lngColumnCount, 6] = "1";
                            lngColumnCount++;

                            strColumnValues[lngColumnCount, 0] = "SumOfSGSTAmount" + dblTaxRate.ToString("0");
                            strColumnValues[lngColumnCount, 1] = lngColumnCount.ToString();
                            strColumnValues[lngColumnCount, 2] = "SGSTAmt " + dblTaxRate.ToString("0") + "%";
                            strColumnValues[lngColumnCount, 3] = "70";
                            strColumnValues[lngColumnCount, 4] = "1";
                            strColumnValues[lngColumnCount, 5] = "1";
                            strColumnValues[lngColumnCount, 6] = "1";
                            lngColumnCount++;

                            strColumnValues[lngColumnCount, 0] = "SumOfIGSTAmount" + dblTaxRate.ToString("0");
                            strColumnValues[lngColumnCount, 1] = lngColumnCount.ToString();
                            strColumnValues[lngColumnCount, 2] = "IGSTAmt " + dblTaxRate.ToString("0") + "%";
                            strColumnValues[lngColumnCount, 3] = "70";
                            strColumnValues[lngColumnCount, 4] = "1";
                            strColumnValues[lngColumnCount, 5] = "1";
                            strColumnValues[lngColumnCount, 6] = "1";
                            // Each positive rate advances the counter by four, matching the four
                            // rows per rate in the allocation.
                            lngColumnCount++;
                        }
                    }
                    // The layout is stored only inside this rates-found branch.
                    boRptBasic.ColumnValues = strColumnValues;
                }
                // On SQL Server strItemSorce is empty, so the text reads SELECT, FROM, WHERE,
                // GROUP BY, HAVING, ORDER BY. Otherwise it reads outer SELECT, FROM (inner SELECT,
                // FROM, WHERE) AS TaxSplitup, GROUP BY, HAVING, ORDER BY.
                strSQLCommand = strItemSorce + strItemSortBy + strItemSortDetail + strFilterSQLString +
                                strGroupClause + strHavingClause + strOrderClause;
                // tblResult is overwritten here, so the rate list is no longer held after this
                // call.
                tblResult = BLDataAccess.ExecuteDataQuery(strSQLCommand);

                return tblResult;
            }
            catch (Exception)
            {
                // A failure in either query or in the layout code returns null and discards the
                // exception, so callers must test for null. Layout fields set before the failure
                // keep their values.
                return null;
            }
        }

        /// <summary>
        /// Sums quantities and tax amounts over all matching detail lines, one row per SalesTaxRate
        /// and unit name, ordered by rate. It is a single grouped query built the same way for
        /// every engine, with the date range applied in WHERE.
        /// </summary>
        private DataTable ReportTaxConsolidated(BOReportBasic boRptBasic)
        {
            string strSQLCommand = "";
            string strTransactionTable = "";
            string strTransDetailTable = "";
            string strItemDescDetailTable = "";
            string strSQlHead = "";
            string strSQLConsolidation = "";
            string strFilterSQLString = "";
            string strGroupClause = "";
            string strHavingClause = "";
            string strOrderClause = "";
            DataTable tblResult = new DataTable();
            try
            {
                AssignReportTables(boRptBasic.ReportTypeNumber, ref strTransactionTable, ref strTransDetailTable,
                                   ref strItemDescDetailTable);


                
                
                // The same service-only swap as the splitup; the joins and sums below all use the
                // substituted detail table.
                if (boRptBasic.FilterKeyNumber == (long)BOL.eItemEntry.Service_Only)
                {
                    strTransDetailTable = strItemDescDetailTable;
                }


                // SalesTaxRate and UnitName are the only non-aggregate columns, and they match the
                // GROUP BY exactly.
                strSQlHead = "SELECT " + strTransDetailTable + ".SalesTaxRate, MstrUnits.UnitName, SUM(" +
                             strTransDetailTable + ".ItemQuantity) AS SumOfItemQuantity, SUM(" + strTransDetailTable +
                             ".ItemNetAmount) AS SumOfItemNetAmount, SUM(" + strTransDetailTable +
                             ".SalesTaxAmount) AS SumOfSalesTaxAmount, SUM(" + strTransDetailTable +
                             ".ItemKFCAmount) AS SumOfKFCAmount, SUM(" + strTransDetailTable + ".CGSTAmount) AS SumOfCGSTAmount, SUM(" + strTransDetailTable + ".IGSTAmount) AS SumOfIGSTAmount, SUM(" + strTransDetailTable + ".SGSTAmount) AS SumOfSGSTAmount, SUM(" + strTransDetailTable + ".ItemTotalAmount) AS SumOfItemTotalAmount ";

                // Units are outer-joined, so lines whose UnitNumber has no match are kept and
                // grouped under a null unit name.
                strSQLConsolidation = "FROM (((" + strTransactionTable + " INNER JOIN MstrSeries ON " +
                                      strTransactionTable + ".SeriesNumber = MstrSeries.SeriesNumber) INNER JOIN " +
                                      strTransDetailTable + " ON " + strTransactionTable + ".TransHeadNumber = " +
                                      strTransDetailTable + ".TransHeadNumber) LEFT OUTER JOIN MstrUnits ON " +
                                      strTransDetailTable + ".UnitNumber = MstrUnits.UnitNumber) ";

                //Set Filter
                strFilterSQLString = "WHERE (MstrSeries.SeriesTypeNumber = 1) ";
                // The GSTIN and state filters follow the same rules as the splitup report, but
                // compare with '' instead of N''.
                if (boRptBasic.GroupTypeNumber == (long)BOL.eTaxCategory.B2B_GST_Customers)
                {
                    strFilterSQLString += "AND (LTRIM(RTRIM(" + strTransactionTable + ".GSTNumber)) <> '') ";
                }
                else if (boRptBasic.GroupTypeNumber == (long)BOL.eTaxCategory.B2C_Non_GSTIN)
                {
                    strFilterSQLString += "AND (LTRIM(RTRIM(" + strTransactionTable + ".GSTNumber)) = '') ";
                }
                if (boRptBasic.GroupKeyNumber == (long)BOL.eTaxStateWise.Intra_State_32_Kerala)
                {
                    strFilterSQLString += "AND (" + strTransactionTable + ".StateNumber = " +
                                          BasicTools.BOL.BOGlobal.StateNumber + ") ";
                }
                else if (boRptBasic.GroupKeyNumber == (long)BOL.eTaxStateWise.Inter_State_Outside_Kerala)
                {
                    strFilterSQLString += "AND (" + strTransactionTable + ".StateNumber <> " +
                                          BasicTools.BOL.BOGlobal.StateNumber + ") ";
                }
                    // The date range is filtered in WHERE before grouping and is added whatever
                    // the group settings are.
                    strFilterSQLString += "AND (" + strTransactionTable + ".TransactionDate BETWEEN " + chrDate +
                                          boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate +
                                          boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";

                strGroupClause = "GROUP BY " + strTransDetailTable + ".SalesTaxRate, MstrUnits.UnitName ";

                // No HAVING is needed because every filter is in WHERE; the empty string keeps the
                // shared concatenation order.
                strHavingClause = "";
                
                strOrderClause = "ORDER BY " + strTransDetailTable + ".SalesTaxRate";
                // The fragments are concatenated in clause order: head, joins, filter, group,
                // having, order.
                strSQLCommand = strSQlHead + strSQLConsolidation + strFilterSQLString +
                                strGroupClause + strHavingClause + strOrderClause;
                tblResult = BLDataAccess.ExecuteDataQuery(strSQLCommand);

                return tblResult;
            }
            catch (Exception)
            {
                // Any failure returns null with the exception discarded.
                return null;
            }
        }
        
        
        /// <summary>
        /// Same consolidation as by rate and unit, with MstrHSNCode.HSNCode added as the first
        /// grouping and ordering key. Lines with no matched HSN code group together under a null
        /// code.
        /// </summary>
        private DataTable ReportTaxHSNConsolidated(BOReportBasic boRptBasic)
        {
            string strSQLCommand = "";
            string strTransactionTable = "";
            string strTransDetailTable = "";
            string strItemDescDetailTable = "";
            
            string strSQlHead = "";
            string strSQLConsolidation = "";
            string strFilterSQLString = "";
            string strGroupClause = "";
            string strHavingClause = "";
            string strOrderClause = "";
            
            DataTable tblResult = new DataTable();
            try
            {
                AssignReportTables(boRptBasic.ReportTypeNumber, ref strTransactionTable, ref strTransDetailTable,
                                   ref strItemDescDetailTable);


                
                
                if (boRptBasic.FilterKeyNumber == (long)BOL.eItemEntry.Service_Only)
                {
                    strTransDetailTable = strItemDescDetailTable;
                }


                // HSNCode comes from the master-table joins appended to the FROM clause below.
                strSQlHead = "SELECT MstrHSNCode.HSNCode, " + strTransDetailTable + ".SalesTaxRate, MstrUnits.UnitName, SUM(" +
                             strTransDetailTable + ".ItemQuantity) AS SumOfItemQuantity, SUM(" + strTransDetailTable +
                             ".ItemNetAmount) AS SumOfItemNetAmount, SUM(" + strTransDetailTable +
                             ".SalesTaxAmount) AS SumOfSalesTaxAmount, SUM(" + strTransDetailTable +
                             ".ItemKFCAmount) AS SumOfKFCAmount, SUM(" + strTransDetailTable + ".CGSTAmount) AS SumOfCGSTAmount, SUM(" + strTransDetailTable + ".IGSTAmount) AS SumOfIGSTAmount, SUM(" + strTransDetailTable + ".SGSTAmount) AS SumOfSGSTAmount, SUM(" + strTransDetailTable + ".ItemTotalAmount) AS SumOfItemTotalAmount ";
                
                

                // The base joins match the rate-and-unit report; the HSN lookup is appended after
                // them.
                strSQLConsolidation = "FROM (((" + strTransactionTable + " INNER JOIN MstrSeries ON " +
                                      strTransactionTable + ".SeriesNumber = MstrSeries.SeriesNumber) INNER JOIN " +
                                      strTransDetailTable + " ON " + strTransactionTable + ".TransHeadNumber = " +
                                      strTransDetailTable + ".TransHeadNumber) LEFT OUTER JOIN MstrUnits ON " +
                                      strTransDetailTable + ".UnitNumber = MstrUnits.UnitNumber) ";
                
                // Service-only rows are service lines, so their code is taken through
                // MstrService. Otherwise it is taken through MstrItems. Both paths end at
                // MstrHSNCode.HSNNumber.
                if (boRptBasic.FilterKeyNumber == (long)BOL.eItemEntry.Service_Only)
                {
                    // Both joins are outer, so a service line with no matching service or HSN
                    // record is kept rather than dropped.
                    strSQLConsolidation = strSQLConsolidation + "LEFT OUTER JOIN MstrService ON " + strTransDetailTable + ".ServiceNumber = MstrService.ServiceNumber LEFT OUTER JOIN MstrHSNCode ON MstrService.HSNNumber = MstrHSNCode.HSNNumber ";
                }
                else
                {
                    // Item lines are outer-joined the same way, so an unmatched item still counts
                    // under a null HSN code.
                    strSQLConsolidation = strSQLConsolidation + "LEFT OUTER JOIN MstrItems ON " + strTransDetailTable + ".ItemNumber = MstrItems.ItemNumber LEFT OUTER JOIN MstrHSNCode ON MstrItems.HSNNumber = MstrHSNCode.HSNNumber ";
                }
                
                

                //Set Filter
                strFilterSQLString = "WHERE (MstrSeries.SeriesTypeNumber = 1) ";
                if (boRptBasic.GroupTypeNumber == (long)BOL.eTaxCategory.B2B_GST_Customers)
                {
                    strFilterSQLString += "AND (LTRIM(RTRIM(" + strTransactionTable + ".GSTNumber)) <> '') ";
                }
                else if (boRptBasic.GroupTypeNumber == (long)BOL.eTaxCategory.B2C_Non_GSTIN)
                {
                    strFilterSQLString += "AND (LTRIM(RTRIM(" + strTransactionTable + ".GSTNumber)) = '') ";
                }
                if (boRptBasic.GroupKeyNumber == (long)BOL.eTaxStateWise.Intra_State_32_Kerala)
                {
                    strFilterSQLString += "AND (" + strTransactionTable + ".StateNumber = " +
                                          BasicTools.BOL.BOGlobal.StateNumber + ") ";
                }
                else if (boRptBasic.GroupKeyNumber == (long)BOL.eTaxStateWise.Inter_State_Outside_Kerala)
                {
                    strFilterSQLString += "AND (" + strTransactionTable + ".StateNumber <> " +
                                          BasicTools.BOL.BOGlobal.StateNumber + ") ";
                }
                    // The date range is added to WHERE whatever the group settings are.
                    strFilterSQLString += "AND (" + strTransactionTable + ".TransactionDate BETWEEN " + chrDate +
                                          boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate +
                                          boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                
                // The grouping keys match the three non-aggregate select columns.
                strGroupClause = "GROUP BY MstrHSNCode.HSNCode, " + strTransDetailTable + ".SalesTaxRate, MstrUnits.UnitName ";

                strHavingClause = "";
                
                // Sorted by code and then rate; each code's rows are ordered by rate.
                strOrderClause = "ORDER BY MstrHSNCode.HSNCode, " + strTransDetailTable + ".SalesTaxRate";
                
                strSQLCommand = strSQlHead + strSQLConsolidation + strFilterSQLString + strGroupClause + strHavingClause + strOrderClause;
                tblResult = BLDataAccess.ExecuteDataQuery(strSQLCommand);

                return tblResult;
            }
            catch (Exception)
            {
                // Any failure returns null with the exception discarded.
                return null;
            }
        }
        
        /// <summary>
        /// Groups the tax sums by customer state label and SalesTaxRate, one row per state and rate
        /// pair. The state is taken from the transaction header, so every line of an invoice falls
        /// under that invoice's state.
        /// </summary>
        private DataTable ReportTaxStateConsolidated(BOReportBasic boRptBasic)
        {
            string strSQLCommand = "";
            string strTransactionTable = "";
            string strTransDetailTable = "";
            string strItemDescDetailTable = "";
            string strSQlHead = "";
            string strSQLConsolidation = "";
            string strFilterSQLString = "";
            string strGroupClause = "";
            string strHavingClause = "";
            string strOrderClause = "";
            
            DataTable tblResult = new DataTable();
            try
            {
                AssignReportTables(boRptBasic.ReportTypeNumber, ref strTransactionTable, ref strTransDetailTable,
                                   ref strItemDescDetailTable);


                
                
                if (boRptBasic.FilterKeyNumber == (long)BOL.eItemEntry.Service_Only)
                {
                    strTransDetailTable = strItemDescDetailTable;
                }


                // The state label is built with + for every engine, and the same expression is
                // repeated in GROUP BY and ORDER BY so the grouping matches the select list.
                strSQlHead = "SELECT (MstrStateCode.StateCode + '-' + MstrStateCode.StateName) AS CustomerState, " + strTransDetailTable + ".SalesTaxRate, SUM(" +
                             strTransDetailTable + ".ItemQuantity) AS SumOfItemQuantity, SUM(" + strTransDetailTable +
                             ".ItemNetAmount) AS SumOfItemNetAmount, SUM(" + strTransDetailTable +
                             ".SalesTaxAmount) AS SumOfSalesTaxAmount, SUM(" + strTransDetailTable +
                             ".ItemKFCAmount) AS SumOfKFCAmount, SUM(" + strTransDetailTable + ".CGSTAmount) AS SumOfCGSTAmount, SUM(" + strTransDetailTable + ".IGSTAmount) AS SumOfIGSTAmount, SUM(" + strTransDetailTable + ".SGSTAmount) AS SumOfSGSTAmount, SUM(" + strTransDetailTable + ".ItemTotalAmount) AS SumOfItemTotalAmount ";
                
                

                // The outer join keeps transactions whose StateNumber has no match instead of
                // dropping them.
                strSQLConsolidation = "FROM (((" + strTransactionTable + " INNER JOIN MstrSeries ON " +
                                      strTransactionTable + ".SeriesNumber = MstrSeries.SeriesNumber) INNER JOIN " +
                                      strTransDetailTable + " ON " + strTransactionTable + ".TransHeadNumber = " +
                                      strTransDetailTable + ".TransHeadNumber) LEFT OUTER JOIN MstrStateCode ON " +
                                      strTransactionTable + ".StateNumber = MstrStateCode.StateNumber) ";
                
                

                //Set Filter
                strFilterSQLString = "WHERE (MstrSeries.SeriesTypeNumber = 1) ";
                if (boRptBasic.GroupTypeNumber == (long)BOL.eTaxCategory.B2B_GST_Customers)
                {
                    strFilterSQLString += "AND (LTRIM(RTRIM(" + strTransactionTable + ".GSTNumber)) <> '') ";
                }
                else if (boRptBasic.GroupTypeNumber == (long)BOL.eTaxCategory.B2C_Non_GSTIN)
                {
                    strFilterSQLString += "AND (LTRIM(RTRIM(" + strTransactionTable + ".GSTNumber)) = '') ";
                }
                if (boRptBasic.GroupKeyNumber == (long)BOL.eTaxStateWise.Intra_State_32_Kerala)
                {
                    strFilterSQLString += "AND (" + strTransactionTable + ".StateNumber = " +
                                          BasicTools.BOL.BOGlobal.StateNumber + ") ";
                }
                else if (boRptBasic.GroupKeyNumber == (long)BOL.eTaxStateWise.Inter_State_Outside_Kerala)
                {
                    strFilterSQLString += "AND (" + strTransactionTable + ".StateNumber <> " +
                                          BasicTools.BOL.BOGlobal.StateNumber + ") ";
                }
                    // The date range is added to WHERE whatever the group settings are.
                    strFilterSQLString += "AND (" + strTransactionTable + ".TransactionDate BETWEEN " + chrDate +
                                          boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate +
                                          boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                
                // Grouping by the label expression rather than by StateNumber gives one row per
                // label and rate.
                strGroupClause = "GROUP BY (MstrStateCode.StateCode + '-' + MstrStateCode.StateName), " + strTransDetailTable + ".SalesTaxRate ";

                strHavingClause = "";
                
                // Rows come out by state label, and by rate within each state.
                strOrderClause = "ORDER BY (MstrStateCode.StateCode + '-' + MstrStateCode.StateName), " + strTransDetailTable + ".SalesTaxRate";
                strSQLCommand = strSQlHead + strSQLConsolidation + strFilterSQLString + strGroupClause + strHavingClause + strOrderClause;
                tblResult = BLDataAccess.ExecuteDataQuery(strSQLCommand);

                return tblResult;
            }
            catch (Exception)
            {
                // Any failure returns null with the exception discarded.
                return null;
            }
        }
    }
}
