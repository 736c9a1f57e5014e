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
        /// Builds one consolidated tax query grouped by tax rate and unit name, runs it, and
        /// returns the result table. Returns null, not an empty table, when building or running the
        /// query throws, so callers must check for null. A range with no matching rows gives an
        /// empty table.
        /// </summary>
        private DataTable ReportTaxUnitConsolidated(TransTools.BOL.BOReportBasic boRptBasic)
        {
            string str = "";
            string str2 = "";
            string str3 = "";
            string str4 = "";
            string str5 = "";
            string str6 = "";
            DataTable table = new DataTable();
            DataTable table2;

            try
            {
                string str7;
                string str8;
                string str9;
                string str10;
                string str11;
                string str12;

                // AssignReportTables fills the header table (str4) and two detail tables (str5,
                // str6) for this report type. Every later fragment is built from these names, so
                // this call must come first.
                this.AssignReportTables(boRptBasic.ReportTypeNumber, ref str4, ref str5, ref str6);
                if (boRptBasic.FilterKeyNumber == 2L)
                {
                    // A FilterKeyNumber of 2 reports only from the second detail table. The whole
                    // query is then built against str6 instead of str5.
                    str5 = str6;
                }
                str7 = "SELECT " + str5 + ".SalesTaxRate, MstrUnits.UnitName, SUM(" + str5 + ".ItemQuantity) AS SumOfItemQuantity, SUM(" + str5 + ".ItemNetAmount) AS SumOfItemNetAmount, SUM(" + str5 + ".SalesTaxAmount) AS SumOfSalesTaxAmount, SUM(" + str5 + ".ItemCessAmount) AS SumOfCessAmount, SUM(" + str5 + ".AddCessAmount) AS SumOfAddCessAmount, SUM(" + str5 + ".ItemKFCAmount) AS SumOfKFCAmount, SUM(" + str5 + ".CGSTAmount) AS SumOfCGSTAmount, SUM(" + str5 + ".IGSTAmount) AS SumOfIGSTAmount, SUM(" + str5 + ".SGSTAmount) AS SumOfSGSTAmount, SUM(" + str5 + ".ItemTotalAmount) AS SumOfItemTotalAmount ";
                // Each joined table needs its own opening bracket, so the count of "(" after FROM
                // must match the number of joins. Here there are three joins and three brackets.
                // Adding or removing a join means changing both.
                str8 = "FROM (((" + str4 + " INNER JOIN MstrSeries ON " + str4 + ".SeriesNumber = MstrSeries.SeriesNumber) INNER JOIN " + str5 + " ON " + str4 + ".TransHeadNumber = " + str5 + ".TransHeadNumber) LEFT OUTER JOIN MstrUnits ON " + str5 + ".UnitNumber = MstrUnits.UnitNumber) ";
                // Every report query keeps only series whose SeriesTypeNumber is 1.
                str9 = "WHERE (MstrSeries.SeriesTypeNumber = 1) ";
                // A LocationNumber of 0 means no location filter, so every location is included.
                if (BasicTools.BOL.BOGlobal.LocationNumber != 0)
                {
                    str9 = str9 + "AND (" + str4 + ".LocationNumber = " + BasicTools.BOL.BOGlobal.LocationNumber + ") ";
                }
                // GroupTypeNumber 1 keeps buyers with a non-blank GST number and 2 keeps those
                // with a blank one. The value is trimmed first, so a number made only of spaces
                // counts as blank. Any other value applies no filter.
                if (boRptBasic.GroupTypeNumber == 1)
                {
                    str9 = str9 + "AND (LTRIM(RTRIM(" + str4 + ".GSTNumber)) <> '') ";
                }
                else if (boRptBasic.GroupTypeNumber == 2)
                {
                    str9 = str9 + "AND (LTRIM(RTRIM(" + str4 + ".GSTNumber)) = '') ";
                }
                // GroupKeyNumber 1 keeps sales whose header state equals the global state, and 2
                // keeps all other states. Any other value applies no filter.
                if (boRptBasic.GroupKeyNumber == 1L)
                {
                    str9 = str9 + "AND (" + str4 + ".StateNumber = " + BasicTools.BOL.BOGlobal.StateNumber + ") ";
                }
                else if (boRptBasic.GroupKeyNumber == 2L)
                {
                    str9 = str9 + "AND (" + str4 + ".StateNumber <> " + BasicTools.BOL.BOGlobal.StateNumber + ") ";
                }
                // BETWEEN includes both the start and the stop date. chrDate wraps each date
                // literal. The "dd/MMM/yyyy" format writes the month as a name taken from the
                // current culture, so the database must accept that month name.
                str9 = str9 + "AND (" + str4 + ".TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                str10 = "GROUP BY " + str5 + ".SalesTaxRate, MstrUnits.UnitName ";
                str11 = "";
                str12 = "";
                // FilterKeyNumber 3 combines both detail tables. The text of the first query is
                // copied with the detail table name swapped, then the two are joined with UNION
                // ALL. UNION ALL keeps duplicate rows, which the outer SUM needs. The swap
                // replaces every occurrence of the str5 name, so that name must not appear
                // elsewhere in the query text.
                if (boRptBasic.FilterKeyNumber == 3L)
                {
                    // The inner branch has no ORDER BY because str12 is still empty here. Ordering
                    // is applied only by the outer query.
                    str2 = str7 + str8 + str9 + str10 + str11 + str12;
                    str = "SELECT SalesTaxRate, UnitName, ";
                    // The outer query sums the per-branch sums by the same keys. For example,
                    // goods at one rate totalling 1000 and services at that rate totalling 500
                    // become a single row of 1500. Column names and order must be the same in both
                    // branches for the UNION to line up.
                    str = str + "SUM(SumOfItemQuantity) AS SumOfItemQuantity, SUM(SumOfItemNetAmount) AS SumOfItemNetAmount, SUM(SumOfSalesTaxAmount) AS SumOfSalesTaxAmount, SUM(SumOfCessAmount) AS SumOfCessAmount, SUM(SumOfAddCessAmount) AS SumOfAddCessAmount, SUM(SumOfKFCAmount) AS SumOfKFCAmount, SUM(SumOfCGSTAmount) AS SumOfCGSTAmount, SUM(SumOfIGSTAmount) AS SumOfIGSTAmount, SUM(SumOfSGSTAmount) AS SumOfSGSTAmount, SUM(SumOfItemTotalAmount) AS SumOfItemTotalAmount ";
                    str = str + "FROM (";
                    str = str + str2;
                    str = str + "UNION ALL ";
                    str3 = str2.Replace(str5, str6);
                    str = str + str3;
                    str = str + ") AS InvoiceDetails ";
                    str = str + "GROUP BY SalesTaxRate, UnitName ";
                    str = str + "ORDER BY SalesTaxRate";
                }
                else
                {
                    str12 = "ORDER BY " + str5 + ".SalesTaxRate";
                    str = str7 + str8 + str9 + str10 + str11 + str12;
                }
                table = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(str);
                table2 = table;
            }
            catch (Exception)
            {
                table2 = null;
            }
            return table2;
        }

        /// <summary>
        /// Same as the unit report but grouped by tax rate alone, with no unit join.
        /// </summary>
        private DataTable ReportTaxConsolidated(TransTools.BOL.BOReportBasic boRptBasic)
        {
            string str = "";
            string str2 = "";
            string str3 = "";
            string str4 = "";
            string str5 = "";
            string str6 = "";
            DataTable table = new DataTable();
            DataTable table2;

            try
            {
                string str7;
                string str8;
                string str9;
                string str10;
                string str11;

                this.AssignReportTables(boRptBasic.ReportTypeNumber, ref str4, ref str5, ref str6);
                if (boRptBasic.FilterKeyNumber == 2L)
                {
                    str5 = str6;
                }
                str7 = "SELECT " + str5 + ".SalesTaxRate, SUM(" + str5 + ".ItemQuantity) AS SumOfItemQuantity, SUM(" + str5 + ".ItemNetAmount) AS SumOfItemNetAmount, SUM(" + str5 + ".SalesTaxAmount) AS SumOfSalesTaxAmount, SUM(" + str5 + ".ItemCessAmount) AS SumOfCessAmount, SUM(" + str5 + ".AddCessAmount) AS SumOfAddCessAmount, SUM(" + str5 + ".ItemKFCAmount) AS SumOfKFCAmount, SUM(" + str5 + ".CGSTAmount) AS SumOfCGSTAmount, SUM(" + str5 + ".IGSTAmount) AS SumOfIGSTAmount, SUM(" + str5 + ".SGSTAmount) AS SumOfSGSTAmount, SUM(" + str5 + ".ItemTotalAmount) AS SumOfItemTotalAmount ";
                // Two joins, so two opening brackets.
                str8 = "FROM ((" + str4 + " INNER JOIN MstrSeries ON " + str4 + ".SeriesNumber = MstrSeries.SeriesNumber) INNER JOIN " + str5 + " ON " + str4 + ".TransHeadNumber = " + str5 + ".TransHeadNumber) ";
                str9 = "WHERE (MstrSeries.SeriesTypeNumber = 1) ";
                if (BasicTools.BOL.BOGlobal.LocationNumber != 0)
                {
                    str9 = str9 + "AND (" + str4 + ".LocationNumber = " + BasicTools.BOL.BOGlobal.LocationNumber + ") ";
                }
                if (boRptBasic.GroupTypeNumber == 1)
                {
                    str9 = str9 + "AND (LTRIM(RTRIM(" + str4 + ".GSTNumber)) <> '') ";
                }
                else if (boRptBasic.GroupTypeNumber == 2)
                {
                    str9 = str9 + "AND (LTRIM(RTRIM(" + str4 + ".GSTNumber)) = '') ";
                }
                if (boRptBasic.GroupKeyNumber == 1L)
                {
                    str9 = str9 + "AND (" + str4 + ".StateNumber = " + BasicTools.BOL.BOGlobal.StateNumber + ") ";
                }
                else if (boRptBasic.GroupKeyNumber == 2L)
                {
                    str9 = str9 + "AND (" + str4 + ".StateNumber <> " + BasicTools.BOL.BOGlobal.StateNumber + ") ";
                }
                str9 = str9 + "AND (" + str4 + ".TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                str10 = "GROUP BY " + str5 + ".SalesTaxRate ";
                str11 = "";
                if (boRptBasic.FilterKeyNumber == 3L)
                {
                    str2 = str7 + str8 + str9 + str10 + str11;
                    str = "SELECT SalesTaxRate, ";
                    str = str + "SUM(SumOfItemQuantity) AS SumOfItemQuantity, SUM(SumOfItemNetAmount) AS SumOfItemNetAmount, SUM(SumOfSalesTaxAmount) AS SumOfSalesTaxAmount, SUM(SumOfCessAmount) AS SumOfCessAmount, SUM(SumOfAddCessAmount) AS SumOfAddCessAmount, SUM(SumOfKFCAmount) AS SumOfKFCAmount, SUM(SumOfCGSTAmount) AS SumOfCGSTAmount, SUM(SumOfIGSTAmount) AS SumOfIGSTAmount, SUM(SumOfSGSTAmount) AS SumOfSGSTAmount, SUM(SumOfItemTotalAmount) AS SumOfItemTotalAmount ";
                    str = str + "FROM (";
                    str = str + str2;
                    str = str + "UNION ALL ";
                    // Besides the detail table name, these replacements point item references at
                    // the service master. Each Replace changes every match in the query text.
                    str3 = str2.Replace(str5, str6);
                    str3 = str3.Replace("MstrItems", "MstrService");
                    str3 = str3.Replace(".ItemNumber", ".ServiceNumber");
                    str = str + str3;
                    str = str + ") AS InvoiceDetails ";
                    str = str + "GROUP BY SalesTaxRate ";
                    str = str + "ORDER BY SalesTaxRate ";
                }
                else
                {
                    // In the single-table case, ORDER BY is appended to the GROUP BY text itself
                    // rather than kept in a separate fragment.
                    str10 = str10 + "ORDER BY " + str5 + ".SalesTaxRate";
                    str = str7 + str8 + str9 + str10 + str11;
                }
                table = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(str);
                table2 = table;
            }
            catch (Exception)
            {
                table2 = null;
            }
            return table2;
        }

        /// <summary>
        /// Groups by product tax code, tax rate and unit. The tax code is looked up through the
        /// asset, service or item master, depending on the report type and filter.
        /// </summary>
        private DataTable ReportTaxHSNUnitConsolidated(TransTools.BOL.BOReportBasic boRptBasic)
        {
            string str = "";
            string str2 = "";
            string str3 = "";
            string str4 = "";
            string str5 = "";
            string str6 = "";
            DataTable table = new DataTable();
            DataTable table2;

            try
            {
                string str7;
                string str8;
                string str9;
                string str10;
                string str11;
                string str12;

                this.AssignReportTables(boRptBasic.ReportTypeNumber, ref str4, ref str5, ref str6);
                if (boRptBasic.FilterKeyNumber == 2L)
                {
                    str5 = str6;
                }
                // Items with no master row or no tax code still appear because of the outer joins.
                // They get a null HSNCode and HSNName and are grouped together as one row.
                str7 = "SELECT MstrHSNCode.HSNCode, MstrHSNCode.HSNName, " + str5 + ".SalesTaxRate, MstrUnits.UnitName, SUM(" + str5 + ".ItemQuantity) AS SumOfItemQuantity, SUM(" + str5 + ".ItemNetAmount) AS SumOfItemNetAmount, SUM(" + str5 + ".SalesTaxAmount) AS SumOfSalesTaxAmount, SUM(" + str5 + ".ItemCessAmount) AS SumOfCessAmount, SUM(" + str5 + ".AddCessAmount) AS SumOfAddCessAmount, SUM(" + str5 + ".ItemKFCAmount) AS SumOfKFCAmount, SUM(" + str5 + ".CGSTAmount) AS SumOfCGSTAmount, SUM(" + str5 + ".IGSTAmount) AS SumOfIGSTAmount, SUM(" + str5 + ".SGSTAmount) AS SumOfSGSTAmount, SUM(" + str5 + ".ItemTotalAmount) AS SumOfItemTotalAmount ";
                // Five opening brackets cover the three joins here plus the two master joins
                // appended below. Each appended branch closes its two brackets itself.
                str8 = "FROM (((((" + str4 + " INNER JOIN MstrSeries ON " + str4 + ".SeriesNumber = MstrSeries.SeriesNumber) INNER JOIN " + str5 + " ON " + str4 + ".TransHeadNumber = " + str5 + ".TransHeadNumber) LEFT OUTER JOIN MstrUnits ON " + str5 + ".UnitNumber = MstrUnits.UnitNumber) ";
                // Report type 0x3f takes the tax code from the asset master. This check comes
                // before the filter check, so it applies whatever FilterKeyNumber is.
                if (boRptBasic.ReportTypeNumber == 0x3f)
                {
                    str8 = str8 + "LEFT OUTER JOIN MstrAssetItem ON " + str5 + ".AssetItemNumber = MstrAssetItem.AssetItemNumber) LEFT OUTER JOIN MstrHSNCode ON MstrAssetItem.HSNNumber = MstrHSNCode.HSNNumber)";
                }
                else if (boRptBasic.FilterKeyNumber == 2L)
                {
                    str8 = str8 + "LEFT OUTER JOIN MstrService ON " + str5 + ".ServiceNumber = MstrService.ServiceNumber) LEFT OUTER JOIN MstrHSNCode ON MstrService.HSNNumber = MstrHSNCode.HSNNumber)";
                }
                else
                {
                    // Used for filter 3 too. The service half of the UNION is then made by
                    // rewriting this join through the replacements below.
                    str8 = str8 + "LEFT OUTER JOIN MstrItems ON " + str5 + ".ItemNumber = MstrItems.ItemNumber) LEFT OUTER JOIN MstrHSNCode ON MstrItems.HSNNumber = MstrHSNCode.HSNNumber)";
                }
                str9 = "WHERE (MstrSeries.SeriesTypeNumber = 1) ";
                if (BasicTools.BOL.BOGlobal.LocationNumber != 0)
                {
                    str9 = str9 + "AND (" + str4 + ".LocationNumber = " + BasicTools.BOL.BOGlobal.LocationNumber + ") ";
                }
                if (boRptBasic.GroupTypeNumber == 1)
                {
                    str9 = str9 + "AND (LTRIM(RTRIM(" + str4 + ".GSTNumber)) <> '') ";
                }
                else if (boRptBasic.GroupTypeNumber == 2)
                {
                    str9 = str9 + "AND (LTRIM(RTRIM(" + str4 + ".GSTNumber)) = '') ";
                }
                if (boRptBasic.GroupKeyNumber == 1L)
                {
                    str9 = str9 + "AND (" + str4 + ".StateNumber = " + BasicTools.BOL.BOGlobal.StateNumber + ") ";
                }
                else if (boRptBasic.GroupKeyNumber == 2L)
                {
                    str9 = str9 + "AND (" + str4 + ".StateNumber <> " + BasicTools.BOL.BOGlobal.StateNumber + ") ";
                }
                str9 = str9 + "AND (" + str4 + ".TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                str10 = "GROUP BY MstrHSNCode.HSNCode, MstrHSNCode.HSNName, " + str5 + ".SalesTaxRate, MstrUnits.UnitName ";
                str11 = "";
                str12 = "";
                if (boRptBasic.FilterKeyNumber == 3L)
                {
                    str2 = str7 + str8 + str9 + str10 + str11 + str12;
                    str = "SELECT HSNCode, HSNName, SalesTaxRate, UnitName, ";
                    str = str + "SUM(SumOfItemQuantity) AS SumOfItemQuantity, SUM(SumOfItemNetAmount) AS SumOfItemNetAmount, SUM(SumOfSalesTaxAmount) AS SumOfSalesTaxAmount, SUM(SumOfCessAmount) AS SumOfCessAmount, SUM(SumOfAddCessAmount) AS SumOfAddCessAmount, SUM(SumOfKFCAmount) AS SumOfKFCAmount, SUM(SumOfCGSTAmount) AS SumOfCGSTAmount, SUM(SumOfIGSTAmount) AS SumOfIGSTAmount, SUM(SumOfSGSTAmount) AS SumOfSGSTAmount, SUM(SumOfItemTotalAmount) AS SumOfItemTotalAmount ";
                    str = str + "FROM (";
                    str = str + str2;
                    str = str + "UNION ALL ";
                    str3 = str2.Replace(str5, str6);
                    // Turns the item-master join into a service-master join, so service lines get
                    // their tax code from MstrService. The replacement looks for the literal text
                    // "MstrItems" and ".ItemNumber" as written in the item branch above.
                    str3 = str3.Replace("MstrItems", "MstrService");
                    str3 = str3.Replace(".ItemNumber", ".ServiceNumber");
                    str = str + str3;
                    str = str + ") AS InvoiceDetails ";
                    str = str + "GROUP BY HSNCode, HSNName, SalesTaxRate, UnitName ";
                    str = str + "ORDER BY HSNCode, HSNName, SalesTaxRate ";
                }
                else
                {
                    str12 = "ORDER BY MstrHSNCode.HSNCode, MstrHSNCode.HSNName, " + str5 + ".SalesTaxRate";
                    str = str7 + str8 + str9 + str10 + str11 + str12;
                }
                table = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(str);
                table2 = table;
            }
            catch (Exception)
            {
                table2 = null;
            }
            return table2;
        }

        /// <summary>
        /// Like ReportTaxHSNUnitConsolidated, but without the unit join or unit grouping.
        /// </summary>
        private DataTable ReportTaxHSNConsolidated(TransTools.BOL.BOReportBasic boRptBasic)
        {
            string str = "";
            string str2 = "";
            string str3 = "";
            string str4 = "";
            string str5 = "";
            string str6 = "";
            DataTable table = new DataTable();
            DataTable table2;

            try
            {
                string str7;
                string str8;
                string str9;
                string str10;
                string str11;

                this.AssignReportTables(boRptBasic.ReportTypeNumber, ref str4, ref str5, ref str6);
                if (boRptBasic.FilterKeyNumber == 2L)
                {
                    str5 = str6;
                }
                str7 = "SELECT MstrHSNCode.HSNCode, MstrHSNCode.HSNName, " + str5 + ".SalesTaxRate, SUM(" + str5 + ".ItemQuantity) AS SumOfItemQuantity, SUM(" + str5 + ".ItemNetAmount) AS SumOfItemNetAmount, SUM(" + str5 + ".SalesTaxAmount) AS SumOfSalesTaxAmount, SUM(" + str5 + ".ItemCessAmount) AS SumOfCessAmount, SUM(" + str5 + ".AddCessAmount) AS SumOfAddCessAmount, SUM(" + str5 + ".ItemKFCAmount) AS SumOfKFCAmount, SUM(" + str5 + ".CGSTAmount) AS SumOfCGSTAmount, SUM(" + str5 + ".IGSTAmount) AS SumOfIGSTAmount, SUM(" + str5 + ".SGSTAmount) AS SumOfSGSTAmount, SUM(" + str5 + ".ItemTotalAmount) AS SumOfItemTotalAmount ";
                // Four opening brackets cover two joins here and the two master joins appended
                // below.
                str8 = "FROM ((((" + str4 + " INNER JOIN MstrSeries ON " + str4 + ".SeriesNumber = MstrSeries.SeriesNumber) INNER JOIN " + str5 + " ON " + str4 + ".TransHeadNumber = " + str5 + ".TransHeadNumber) ";
                if (boRptBasic.ReportTypeNumber == 0x3f)
                {
                    str8 = str8 + "LEFT OUTER JOIN MstrAssetItem ON " + str5 + ".AssetItemNumber = MstrAssetItem.AssetItemNumber) LEFT OUTER JOIN MstrHSNCode ON MstrAssetItem.HSNNumber = MstrHSNCode.HSNNumber)";
                }
                else if (boRptBasic.FilterKeyNumber == 2L)
                {
                    str8 = str8 + "LEFT OUTER JOIN MstrService ON " + str5 + ".ServiceNumber = MstrService.ServiceNumber) LEFT OUTER JOIN MstrHSNCode ON MstrService.HSNNumber = MstrHSNCode.HSNNumber)";
                }
                else
                {
                    str8 = str8 + "LEFT OUTER JOIN MstrItems ON " + str5 + ".ItemNumber = MstrItems.ItemNumber) LEFT OUTER JOIN MstrHSNCode ON MstrItems.HSNNumber = MstrHSNCode.HSNNumber)";
                }
                str9 = "WHERE (MstrSeries.SeriesTypeNumber = 1) ";
                if (BasicTools.BOL.BOGlobal.LocationNumber != 0)
                {
                    str9 = str9 + "AND (" + str4 + ".LocationNumber = " + BasicTools.BOL.BOGlobal.LocationNumber + ") ";
                }
                if (boRptBasic.GroupTypeNumber == 1)
                {
                    str9 = str9 + "AND (LTRIM(RTRIM(" + str4 + ".GSTNumber)) <> '') ";
                }
                else if (boRptBasic.GroupTypeNumber == 2)
                {
                    str9 = str9 + "AND (LTRIM(RTRIM(" + str4 + ".GSTNumber)) = '') ";
                }
                if (boRptBasic.GroupKeyNumber == 1L)
                {
                    str9 = str9 + "AND (" + str4 + ".StateNumber = " + BasicTools.BOL.BOGlobal.StateNumber + ") ";
                }
                else if (boRptBasic.GroupKeyNumber == 2L)
                {
                    str9 = str9 + "AND (" + str4 + ".StateNumber <> " + BasicTools.BOL.BOGlobal.StateNumber + ") ";
                }
                str9 = str9 + "AND (" + str4 + ".TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                str10 = "GROUP BY MstrHSNCode.HSNCode, MstrHSNCode.HSNName, " + str5 + ".SalesTaxRate ";
                str11 = "";
                if (boRptBasic.FilterKeyNumber == 3L)
                {
                    str2 = str7 + str8 + str9 + str10 + str11;
                    str = "SELECT HSNCode, HSNName, SalesTaxRate, ";
                    str = str + "SUM(SumOfItemQuantity) AS SumOfItemQuantity, SUM(SumOfItemNetAmount) AS SumOfItemNetAmount, SUM(SumOfSalesTaxAmount) AS SumOfSalesTaxAmount, SUM(SumOfCessAmount) AS SumOfCessAmount, SUM(SumOfAddCessAmount) AS SumOfAddCessAmount, SUM(SumOfKFCAmount) AS SumOfKFCAmount, SUM(SumOfCGSTAmount) AS SumOfCGSTAmount, SUM(SumOfIGSTAmount) AS SumOfIGSTAmount, SUM(SumOfSGSTAmount) AS SumOfSGSTAmount, SUM(SumOfItemTotalAmount) AS SumOfItemTotalAmount ";
                    str = str + "FROM (";
                    str = str + str2;
                    str = str + "UNION ALL ";
                    str3 = str2.Replace(str5, str6);
                    str3 = str3.Replace("MstrItems", "MstrService");
                    str3 = str3.Replace(".ItemNumber", ".ServiceNumber");
                    str = str + str3;
                    str = str + ") AS InvoiceDetails ";
                    str = str + "GROUP BY HSNCode, HSNName, SalesTaxRate ";
                    str = str + "ORDER BY HSNCode, HSNName, SalesTaxRate ";
                }
                else
                {
                    str10 = str10 + "ORDER BY MstrHSNCode.HSNCode, MstrHSNCode.HSNName, " + str5 + ".SalesTaxRate";
                    str = str7 + str8 + str9 + str10 + str11;
                }
                table = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(str);
                table2 = table;
            }
            catch (Exception)
            {
                table2 = null;
            }
            return table2;
        }

        /// <summary>
        /// Groups by customer state and tax rate. The state comes from the header's StateNumber.
        /// </summary>
        private DataTable ReportTaxStateConsolidated(TransTools.BOL.BOReportBasic boRptBasic)
        {
            string str = "";
            string str2 = "";
            string str3 = "";
            string str4 = "";
            string str5 = "";
            string str6 = "";
            DataTable table = new DataTable();
            DataTable table2;

            try
            {
                string str7;
                string str8;
                string str9;
                string str10;
                string str11;
                string str12;

                this.AssignReportTables(boRptBasic.ReportTypeNumber, ref str4, ref str5, ref str6);
                if (boRptBasic.FilterKeyNumber == 2L)
                {
                    str5 = str6;
                }
                // The state label joins the code and the name with '-'. A header with no matching
                // state row gets a null label, so those sales collect in one group.
                str7 = "SELECT (MstrStateCode.StateCode + '-' + MstrStateCode.StateName) AS CustomerState, " + str5 + ".SalesTaxRate, SUM(" + str5 + ".ItemQuantity) AS SumOfItemQuantity, SUM(" + str5 + ".ItemNetAmount) AS SumOfItemNetAmount, SUM(" + str5 + ".SalesTaxAmount) AS SumOfSalesTaxAmount, SUM(" + str5 + ".ItemCessAmount) AS SumOfCessAmount, SUM(" + str5 + ".AddCessAmount) AS SumOfAddCessAmount, SUM(" + str5 + ".ItemKFCAmount) AS SumOfKFCAmount, SUM(" + str5 + ".CGSTAmount) AS SumOfCGSTAmount, SUM(" + str5 + ".IGSTAmount) AS SumOfIGSTAmount, SUM(" + str5 + ".SGSTAmount) AS SumOfSGSTAmount, SUM(" + str5 + ".ItemTotalAmount) AS SumOfItemTotalAmount ";
                str8 = "FROM (((" + str4 + " INNER JOIN MstrSeries ON " + str4 + ".SeriesNumber = MstrSeries.SeriesNumber) INNER JOIN " + str5 + " ON " + str4 + ".TransHeadNumber = " + str5 + ".TransHeadNumber) LEFT OUTER JOIN MstrStateCode ON " + str4 + ".StateNumber = MstrStateCode.StateNumber) ";
                str9 = "WHERE (MstrSeries.SeriesTypeNumber = 1) ";
                if (BasicTools.BOL.BOGlobal.LocationNumber != 0)
                {
                    str9 = str9 + "AND (" + str4 + ".LocationNumber = " + BasicTools.BOL.BOGlobal.LocationNumber + ") ";
                }
                if (boRptBasic.GroupTypeNumber == 1)
                {
                    str9 = str9 + "AND (LTRIM(RTRIM(" + str4 + ".GSTNumber)) <> '') ";
                }
                else if (boRptBasic.GroupTypeNumber == 2)
                {
                    str9 = str9 + "AND (LTRIM(RTRIM(" + str4 + ".GSTNumber)) = '') ";
                }
                if (boRptBasic.GroupKeyNumber == 1L)
                {
                    str9 = str9 + "AND (" + str4 + ".StateNumber = " + BasicTools.BOL.BOGlobal.StateNumber + ") ";
                }
                else if (boRptBasic.GroupKeyNumber == 2L)
                {
                    str9 = str9 + "AND (" + str4 + ".StateNumber <> " + BasicTools.BOL.BOGlobal.StateNumber + ") ";
                }
                str9 = str9 + "AND (" + str4 + ".TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                // GROUP BY repeats the full expression because the alias CustomerState cannot be
                // used inside the same SELECT level. Only the outer UNION query can group by the
                // alias.
                str10 = "GROUP BY (MstrStateCode.StateCode + '-' + MstrStateCode.StateName), " + str5 + ".SalesTaxRate ";
                str11 = "";
                if (boRptBasic.FilterKeyNumber == 3L)
                {
                    str2 = str7 + str8 + str9 + str10 + str11;
                    str = "SELECT CustomerState, SalesTaxRate, ";
                    str = str + "SUM(SumOfItemQuantity) AS SumOfItemQuantity, SUM(SumOfItemNetAmount) AS SumOfItemNetAmount, SUM(SumOfSalesTaxAmount) AS SumOfSalesTaxAmount, SUM(SumOfCessAmount) AS SumOfCessAmount, SUM(SumOfAddCessAmount) AS SumOfAddCessAmount, SUM(SumOfKFCAmount) AS SumOfKFCAmount, SUM(SumOfCGSTAmount) AS SumOfCGSTAmount, SUM(SumOfIGSTAmount) AS SumOfIGSTAmount, SUM(SumOfSGSTAmount) AS SumOfSGSTAmount, SUM(SumOfItemTotalAmount) AS SumOfItemTotalAmount ";
                    str = str + "FROM (";
                    str = str + str2;
                    str = str + "UNION ALL ";
                    str3 = str2.Replace(str5, str6);
                    str3 = str3.Replace("MstrItems", "MstrService");
                    str3 = str3.Replace(".ItemNumber", ".ServiceNumber");
                    str = str + str3;
                    str = str + ") AS InvoiceDetails ";
                    str = str + "GROUP BY CustomerState, SalesTaxRate ";
                    str = str + "ORDER BY CustomerState, SalesTaxRate ";
                }
                else
                {
                    str12 = "ORDER BY (MstrStateCode.StateCode + '-' + MstrStateCode.StateName), " + str5 + ".SalesTaxRate";
                    str = str7 + str8 + str9 + str10 + str11 + str12;
                }
                table = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(str);
                table2 = table;
            }
            catch (Exception)
            {
                table2 = null;
            }
            return table2;
        }
    }
}
