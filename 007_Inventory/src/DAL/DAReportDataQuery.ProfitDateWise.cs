/*
 * Builds SQL text for two report previews, runs it through BLDataAccess.ExecuteDataQuery and
 * returns the resulting DataTable, or logs to objErr and returns null if anything throws.
 * ShowProfitCalculation picks sales or quotation tables, then a column list, joins, filters,
 * grouping and ordering that depend on GroupTypeNumber, and afterwards computes a profit rate and
 * a net total for each row in memory. ShowReportDateWise sums head-table amounts per date,
 * optionally per counter, split by account type, using one query shape when IsSQLEngine is set and
 * a derived-table shape otherwise. Both methods read the shared date delimiter chrDate and the
 * global location number to build their filters.
 */
using System;
using System.Linq;
using System.Data;

using BLCommon = BasicTools.BLL.BLCommon;
using BLDataAccess = DataAccess.BLL.BLDataAccess;

namespace Inventory.DAL
{
    /// <summary>
    /// It has been created especially for get report in Datatable format. It's contains methods for report preview
    /// </summary>
    public partial class DAReportDataQuery
    {
        #region Profit Report

        /// <summary>
        /// Show Profit Calculations using Transaction/Item Wise.
        /// </summary>
        /// <param name="boRptBasic">Represent the Common Report class</param>
        /// <returns>Return the Profit Report Data Set</returns>
        public DataTable ShowProfitCalculation(TransTools.BOL.BOReportBasic boRptBasic)
        {
            // Each fragment starts empty so that a branch which never sets it, such as GROUP BY in
            // the item-level branch, adds nothing when the pieces are concatenated below.
            string SQLString = "", SQLColumn = "", SQLFromTable = "", SQLWhereClause = "", SQLGroupBy = "", SQLHavingClause = "", SQLOrderBy = "";
            double dblItemProfit = 0, dblInvoiceTotal = 0, dblProfitRate = 0, dblInvoiceNetTotal = 0;

            // Defaults to the sales tables. These names are spliced into every fragment, so
            // changing them here retargets the whole query.
            string TransSalesHead = "TransSalesHead", TransSalesDetails = "TransSalesDetails";
            DataTable dtbReportData = new DataTable();
            try
            {
                // Quotation reports read the quotation head and detail tables, and the query
                // expects the same column names there as in the sales tables.
                if (boRptBasic.ReportTypeNumber == (long)BasicTools.BOL.eTransTypes.Quotation)
                {
                    TransSalesHead = "TransQuotationHead";
                    TransSalesDetails = "TransQuotationDetails";
                }

                SQLFromTable = "FROM (" + TransSalesHead + " INNER JOIN " + TransSalesDetails + " ON " + TransSalesHead + ".TransHeadNumber = " + TransSalesDetails + ".TransHeadNumber) ";
                // The date range is formatted as dd/MMM/yyyy and wrapped in chrDate on both sides.
                // The Invoice_Wise and Date_Wise branches later discard this clause and apply the
                // same range in HAVING instead.
                SQLWhereClause = "WHERE (" + TransSalesHead + ".TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";

                // A zero ReportKeyNumber or a zero global LocationNumber means no series or
                // location filter is added.
                if (boRptBasic.ReportKeyNumber != 0) SQLWhereClause = SQLWhereClause + "AND (" + TransSalesHead + ".SeriesNumber = " + boRptBasic.ReportKeyNumber + ") ";
                if (BasicTools.BOL.BOGlobal.LocationNumber != 0) SQLWhereClause = SQLWhereClause + "AND (" + TransSalesHead + ".LocationNumber = " + BasicTools.BOL.BOGlobal.LocationNumber + ") ";

                // The item-level branch returns one row per detail line and has no GROUP BY. Every
                // other group type uses the aggregate column list in the else branch.
                if (boRptBasic.GroupTypeNumber == (long)BOL.eProfitReport.Invoice_Item)
                {
                    SQLColumn = "SELECT " + TransSalesHead + ".TransHeadNumber, " + TransSalesHead + ".TransactionNumber, " + TransSalesHead + ".TransactionDate, " + TransSalesHead + ".CustomerName, MstrItems.ItemName, " + TransSalesDetails + ".ItemUnitPrice, " + TransSalesDetails + ".ItemNetPrice, " + TransSalesDetails + ".ItemQuantity, " + TransSalesDetails + ".ItemCostAmount, (" + TransSalesDetails + ".ItemCostAmount * " + TransSalesDetails + ".ItemQuantity) AS TotalCostAmount, ";
                    SQLColumn = SQLColumn + TransSalesDetails + ".GrossAmount AS SumOfGrossAmount, " + TransSalesDetails + ".ItemNetAmount AS SumOfNetAmount, " + TransSalesDetails + ".SalesTaxAmount AS SumOfTaxAmount, " + TransSalesDetails + ".ItemTotalAmount AS SumOfTotalAmount, ";
                    SQLColumn = SQLColumn + "(" + TransSalesDetails + ".ItemDiscAmount + " + TransSalesDetails + ".SpecialDiscAmount) AS ItemDiscount, ((" + TransSalesDetails + ".ItemTotalAmount * " + TransSalesHead + ".DiscountRate) /100) AS InvoiceDiscount, ";
                    // Profit per line is the total amount, minus cost times quantity, minus the
                    // line's share of the invoice discount (total times the head DiscountRate /
                    // 100). Example: total 1000, cost 80 × quantity 10 = 800, and rate 5 gives 50,
                    // so the profit is 150.
                    SQLColumn = SQLColumn + "((" + TransSalesDetails + ".ItemTotalAmount - (" + TransSalesDetails + ".ItemCostAmount * " + TransSalesDetails + ".ItemQuantity)) - ((" + TransSalesDetails + ".ItemTotalAmount * " + TransSalesHead + ".DiscountRate) / 100) ";
                    // When cost is tax exclusive, sales tax and the cess amounts are also
                    // subtracted inside the same parentheses. With tax 90 and no cess, the example
                    // above drops to 60. The parenthesis added next closes the expression in
                    // either case.
                    if (Inventory.BOL.BOGeneralOption.CostTaxExclusive == true) SQLColumn = SQLColumn + "- (" + TransSalesDetails + ".SalesTaxAmount + " + TransSalesDetails + ".ItemCessAmount + " + TransSalesDetails + ".ItemKFCAmount + " + TransSalesDetails + ".AddCessAmount) ";
                    SQLColumn = SQLColumn + ") AS ItemProfitAmount ";

                    // The join is needed for ItemName. Because it is an inner join, detail lines
                    // whose ItemNumber has no MstrItems row drop out of the report.
                    SQLFromTable = SQLFromTable + "INNER JOIN MstrItems ON " + TransSalesDetails + ".ItemNumber = MstrItems.ItemNumber ";

                    SQLOrderBy = "ORDER BY " + TransSalesHead + ".TransHeadNumber, MstrItems.ItemName ";
                }
                else
                {
                    // This aggregate column list is shared by all grouped variants. Each branch
                    // below appends its grouping column after ItemProfitAmount, with a leading
                    // comma.
                    SQLColumn = "SELECT AVG(" + TransSalesDetails + ".ItemUnitPrice) AS ItemUnitPrice, AVG(" + TransSalesDetails + ".ItemNetPrice) AS ItemNetPrice, AVG(" + TransSalesDetails + ".ItemCostAmount) AS AverageItemCost, SUM(" + TransSalesDetails + ".ItemCostAmount * " + TransSalesDetails + ".ItemQuantity) AS TotalCostAmount, ";
                    SQLColumn = SQLColumn + "SUM(" + TransSalesDetails + ".ItemQuantity) AS ItemQuantity, SUM(" + TransSalesDetails + ".DiscQuantity) AS FreeQuantity, SUM(" + TransSalesDetails + ".GrossAmount) AS SumOfGrossAmount, SUM(" + TransSalesDetails + ".ItemNetAmount) AS SumOfNetAmount, SUM(" + TransSalesDetails + ".SalesTaxAmount) AS SumOfTaxAmount, SUM(" + TransSalesDetails + ".ItemTotalAmount) AS SumOfTotalAmount, ";
                    SQLColumn = SQLColumn + "SUM(" + TransSalesDetails + ".ItemDiscAmount + " + TransSalesDetails + ".SpecialDiscAmount) AS ItemDiscount, SUM((" + TransSalesDetails + ".ItemTotalAmount * " + TransSalesHead + ".DiscountRate) /100) AS InvoiceDiscount, ";
                    // Uses the same profit formula as the item-level branch, summed per group.
                    SQLColumn = SQLColumn + "SUM((" + TransSalesDetails + ".ItemTotalAmount - (" + TransSalesDetails + ".ItemCostAmount * " + TransSalesDetails + ".ItemQuantity)) - ((" + TransSalesDetails + ".ItemTotalAmount * " + TransSalesHead + ".DiscountRate) / 100) ";
                    
                    if (Inventory.BOL.BOGeneralOption.CostTaxExclusive == true) SQLColumn = SQLColumn + "- (" + TransSalesDetails + ".SalesTaxAmount + " + TransSalesDetails + ".ItemCessAmount + " + TransSalesDetails + ".ItemKFCAmount + " + TransSalesDetails + ".AddCessAmount) ";
                    SQLColumn = SQLColumn + ") AS ItemProfitAmount ";

                    // If GroupTypeNumber matches none of these branches, SQLGroupBy stays empty
                    // and the aggregate query returns a single row for the whole filtered set.
                    if (boRptBasic.GroupTypeNumber == (long)BOL.eProfitReport.Invoice_Wise)
                    {
                        // The date filter moves from WHERE to HAVING here. TransactionDate is a
                        // grouping column, so HAVING keeps or drops whole invoice groups by the
                        // same range. WHERE is rebuilt from the series and location filters only.
                        SQLWhereClause = "";
                        if (boRptBasic.ReportKeyNumber != 0) SQLWhereClause = "WHERE (" + TransSalesHead + ".SeriesNumber = " + boRptBasic.ReportKeyNumber + ") ";
                        SQLColumn = SQLColumn + ", " + TransSalesHead + ".TransactionNumber, " + TransSalesHead + ".TransactionDate, " + TransSalesHead + ".CustomerName, " + TransSalesHead + ".TransactionAmount ";
                        SQLGroupBy = "GROUP BY " + TransSalesHead + ".TransactionNumber, " + TransSalesHead + ".TransactionDate, " + TransSalesHead + ".CustomerName, " + TransSalesHead + ".TransactionAmount ";
                        SQLOrderBy = "ORDER BY " + TransSalesHead + ".TransactionDate, " + TransSalesHead + ".TransactionNumber ";
                        SQLHavingClause = "HAVING (" + TransSalesHead + ".TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                        // The ternary picks "WHERE (" when no series filter was added and "AND ("
                        // otherwise, so the clause is well formed in every combination.
                        if (BasicTools.BOL.BOGlobal.LocationNumber != 0) SQLWhereClause = SQLWhereClause + (SQLWhereClause == "" ? "WHERE (" : "AND (") + TransSalesHead + ".LocationNumber = " + BasicTools.BOL.BOGlobal.LocationNumber + ") ";
                    }
                    else if (boRptBasic.GroupTypeNumber == (long)BOL.eProfitReport.Item_Summary)
                    {
                        SQLColumn = SQLColumn + ", MstrItems.ItemName ";
                        SQLFromTable = SQLFromTable + "INNER JOIN MstrItems ON " + TransSalesDetails + ".ItemNumber = MstrItems.ItemNumber ";
                        SQLGroupBy = "GROUP BY MstrItems.ItemName ";
                        SQLOrderBy = "ORDER BY MstrItems.ItemName";
                    }
                    else if (boRptBasic.GroupTypeNumber == (long)BOL.eProfitReport.Group_Wise)
                    {
                        SQLColumn = SQLColumn + ", MstrItemGroups.ItemGroupName AS GroupName ";
                        SQLFromTable = SQLFromTable + "INNER JOIN MstrItems ON " + TransSalesDetails + ".ItemNumber = MstrItems.ItemNumber ";
                        // The left outer join keeps items that have no group row. Those items fall
                        // into one group whose GroupName is null. The category and HSN branches
                        // below follow the same pattern.
                        SQLFromTable = SQLFromTable + "LEFT OUTER JOIN MstrItemGroups ON MstrItems.ItemGroupNumber = MstrItemGroups.ItemGroupNumber ";
                        SQLGroupBy = "GROUP BY MstrItemGroups.ItemGroupName ";
                        SQLOrderBy = "ORDER BY MstrItemGroups.ItemGroupName";
                    }
                    else if (boRptBasic.GroupTypeNumber == (long)BOL.eProfitReport.Category_Wise)
                    {
                        SQLColumn = SQLColumn + ", MstrCategory.CategoryName AS GroupName ";
                        SQLFromTable = SQLFromTable + "INNER JOIN MstrItems ON " + TransSalesDetails + ".ItemNumber = MstrItems.ItemNumber ";
                        SQLFromTable = SQLFromTable + "LEFT OUTER JOIN MstrCategory ON MstrItems.CategoryNumber = MstrCategory.CategoryNumber ";
                        SQLGroupBy = "GROUP BY MstrCategory.CategoryName ";
                        SQLOrderBy = "ORDER BY MstrCategory.CategoryName";
                    }
                    else if (boRptBasic.GroupTypeNumber == (long)BOL.eProfitReport.HSN_Code_Wise)
                    {
                        SQLColumn = SQLColumn + ", MstrHSNCode.HSNName AS GroupName ";
                        SQLFromTable = SQLFromTable + "INNER JOIN MstrItems ON " + TransSalesDetails + ".ItemNumber = MstrItems.ItemNumber ";
                        SQLFromTable = SQLFromTable + "LEFT OUTER JOIN MstrHSNCode ON MstrItems.HSNNumber = MstrHSNCode.HSNNumber ";
                        SQLGroupBy = "GROUP BY MstrHSNCode.HSNName ";
                        SQLOrderBy = "ORDER BY MstrHSNCode.HSNName";
                    }
                    else if (boRptBasic.GroupTypeNumber == (long)BOL.eProfitReport.Customer_Wise)
                    {
                        SQLColumn = SQLColumn + ", " + TransSalesHead + ".CustomerName ";
                        SQLGroupBy = "GROUP BY " + TransSalesHead + ".CustomerName ";
                        SQLOrderBy = "ORDER BY " + TransSalesHead + ".CustomerName";
                    }
                    else if (boRptBasic.GroupTypeNumber == (long)BOL.eProfitReport.Salesman_Wise)
                    {
                        SQLColumn = SQLColumn + ", MstrLedger.LedgerName AS CustomerName ";
                        // The left outer join keeps sales that have no salesman. Grouping by the
                        // ledger number as well as the name keeps two ledgers with the same name
                        // in separate rows. The name is aliased as CustomerName so the output
                        // matches the customer-wise shape.
                        SQLFromTable = SQLFromTable + "LEFT OUTER JOIN MstrLedger ON " + TransSalesHead + ".LedgerNumberSalesman = MstrLedger.LedgerNumber ";
                        SQLGroupBy = "GROUP BY " + TransSalesHead + ".LedgerNumberSalesman, MstrLedger.LedgerName ";
                        SQLOrderBy = "ORDER BY MstrLedger.LedgerName";
                    }
                    else if (boRptBasic.GroupTypeNumber == (long)BOL.eProfitReport.Agent_Wise)
                    {
                        SQLColumn = SQLColumn + ", MstrLedger.LedgerName AS CustomerName ";
                        // Follows the salesman-wise pattern, but is keyed on the agent ledger
                        // number.
                        SQLFromTable = SQLFromTable + "LEFT OUTER JOIN MstrLedger ON " + TransSalesHead + ".LedgerNumberAgent = MstrLedger.LedgerNumber ";
                        SQLGroupBy = "GROUP BY " + TransSalesHead + ".LedgerNumberAgent, MstrLedger.LedgerName ";
                        SQLOrderBy = "ORDER BY MstrLedger.LedgerName";
                    }
                    else if (boRptBasic.GroupTypeNumber == (long)BOL.eProfitReport.Date_Wise)
                    {
                        // Mirrors Invoice_Wise: the date range is applied in HAVING on the grouped
                        // TransactionDate, and WHERE is rebuilt from series and location only.
                        SQLWhereClause = "";
                        if (boRptBasic.ReportKeyNumber != 0) SQLWhereClause = "WHERE (" + TransSalesHead + ".SeriesNumber = " + boRptBasic.ReportKeyNumber + ") ";
                        SQLColumn = SQLColumn + ", " + TransSalesHead + ".TransactionDate ";
                        SQLGroupBy = "GROUP BY " + TransSalesHead + ".TransactionDate ";
                        SQLOrderBy = "ORDER BY " + TransSalesHead + ".TransactionDate";
                        SQLHavingClause = "HAVING (" + TransSalesHead + ".TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                        if (BasicTools.BOL.BOGlobal.LocationNumber != 0) SQLWhereClause = SQLWhereClause + (SQLWhereClause == "" ? "WHERE (" : "AND (") + TransSalesHead + ".LocationNumber = " + BasicTools.BOL.BOGlobal.LocationNumber + ") ";
                    }
                }

                // Fragments are joined in SQL clause order, and empty ones contribute nothing.
                SQLString = SQLColumn + SQLFromTable + SQLWhereClause + SQLGroupBy + SQLHavingClause + SQLOrderBy;

                dtbReportData = BLDataAccess.ExecuteDataQuery(SQLString);

                // The computed columns are added only when the query result lacks them, which
                // avoids a duplicate-column error.
                if (!dtbReportData.Columns.Contains("ItemProfitRate"))
                    dtbReportData.Columns.Add("ItemProfitRate", typeof(double));

                if (!dtbReportData.Columns.Contains("SumOfItemTotal"))
                    dtbReportData.Columns.Add("SumOfItemTotal", typeof(double));

                for (int rowIndex = 0; rowIndex < dtbReportData.Rows.Count; rowIndex++)
                {
                    dblItemProfit = BLCommon.UnboxDouble(dtbReportData.Rows[rowIndex]["ItemProfitAmount"]);
                    dblInvoiceTotal = BLCommon.UnboxDouble(dtbReportData.Rows[rowIndex]["SumOfTotalAmount"]);

                    // FilterKeyNumber 2 switches the divisor from the sales total to the total
                    // cost, so the rate is relative to cost instead of sales. Example: a profit of
                    // 150 gives 15 on a total of 1000, but about 17.65 on a cost of 850.
                    if (boRptBasic.FilterKeyNumber == 2) dblInvoiceTotal = BLCommon.UnboxDouble(dtbReportData.Rows[rowIndex]["TotalCostAmount"]);

                    // A zero divisor is replaced by 1 to avoid division by zero. The rate then
                    // equals profit × 100: a profit of 0 gives 0, and a profit of 5 gives 500.
                    if (dblInvoiceTotal == 0) dblInvoiceTotal = 1;
                    dblProfitRate = ((dblItemProfit / dblInvoiceTotal) * 100);
                    dtbReportData.Rows[rowIndex]["ItemProfitRate"] = BLCommon.AmountFormat(dblProfitRate);

                    // Net total is SumOfTotalAmount minus InvoiceDiscount, for example 1000 − 50 =
                    // 950. It always reads SumOfTotalAmount, regardless of the divisor chosen by
                    // FilterKeyNumber.
                    dblInvoiceNetTotal = BLCommon.UnboxDouble(dtbReportData.Rows[rowIndex]["SumOfTotalAmount"]) - BLCommon.UnboxDouble(dtbReportData.Rows[rowIndex]["InvoiceDiscount"]);
                    dtbReportData.Rows[rowIndex]["SumOfItemTotal"] = BLCommon.AmountFormat(dblInvoiceNetTotal);
                }

                return dtbReportData;
            }
            catch (Exception ex)
            {
                // The error is logged under the method name and null is returned, so callers must
                // check for null rather than catch an exception.
                objErr.SetError((sbyte)BasicTools.BOL.BOError.ErrorSystem.Exception, "ShowProfitCalculation", ex.Message);
                return null;
            }
        }

        #endregion

        #region Date Wise Collection Report

        /// <summary>
        /// Show ReportDate Wise using Collection
        /// </summary>
        /// <param name="boRptBasic">Represent the Common Report class</param>
        /// <returns>Return the Collection Report Data Set</returns>
        public DataTable ShowReportDateWise(TransTools.BOL.BOReportBasic boRptBasic)
        {
            string SQLString = "", SQLColumn = "", SQLFromTable = "", SQLWhereClause = "", SQLGroupBy = "", SQLOrderBy = "";
            string strTransHeadTable = "", strTransDetailsTable = "", strTransServiceTable = "", INColAccountType = "", INColCounterName = "";
            DataTable dtbReportData = new DataTable();
            try
            {
                // This fills in the transaction head table name for the report type. The details
                // and service table names are filled in too, but the query below reads only the
                // head table.
                AssignReportTables(boRptBasic.ReportTypeNumber, ref strTransHeadTable, ref strTransDetailsTable, ref strTransServiceTable);

                // Only ReportKeyNumber values 1 to 3 enter the switch. Value 1, and any value
                // without a case (including 2), adds no extra column, so the report is per date
                // only. Value 3 adds CounterName.
                if ((boRptBasic.ReportKeyNumber <= 3) && (boRptBasic.ReportKeyNumber >= 1))
                {
                    switch (boRptBasic.ReportKeyNumber)
                    {
                        case 1:
                            SQLColumn = "";
                            SQLGroupBy = "";
                            break;
                        case 3:
                            //For Counter
                            SQLColumn = ", " + strTransHeadTable + ".CounterName ";
                            SQLGroupBy = ", CounterName ";
                            break;
                    }
                }

                // IsSQLEngine chooses between summing CASE expressions directly and computing IIF
                // columns in a derived table that an outer query then sums.
                if (BLDataAccess.IsSQLEngine)
                {
                    SQLString = "SELECT " + strTransHeadTable + ".TransactionDate " + SQLColumn + ", ";
                    // AccountType 1, 2 and 3 feed the cash, credit and card sums. Rows with any
                    // other AccountType count only in SumOfTransAmount.
                    SQLString = SQLString + "SUM(CASE AccountType WHEN 1 THEN TransactionAmount ELSE 0 END) AS SumOfCashAmount, SUM(CASE AccountType WHEN 2 THEN TransactionAmount ELSE 0 END) AS SumOfCreditAmount, SUM(CASE AccountType WHEN 3 THEN TransactionAmount ELSE 0 END) AS SumOfCardAmount, SUM(TransactionAmount) AS SumOfTransAmount ";
                }
                else
                {
                    SQLString = "SELECT TransactionDate " + SQLGroupBy + ", SUM(TransactionAmount) AS SumOfTransAmount, SUM(CashAmount) AS SumOfCashAmount, SUM(CreditAmount) AS SumOfCreditAmount, SUM(CardAmount) AS SumOfCardAmount ";
                    // The inner select always exposes CounterName, so the outer query can group by
                    // it when counter mode is on.
                    SQLString = SQLString + "FROM (SELECT " + strTransHeadTable + ".TransactionDate, " + strTransHeadTable + ".CounterName, " + strTransHeadTable + ".TransactionAmount, ";
                    SQLString = SQLString + "IIF((AccountType = 1), TransactionAmount, 0) AS CashAmount, IIF((AccountType = 2), TransactionAmount, 0) AS CreditAmount, IIF((AccountType = 3), TransactionAmount, 0) AS CardAmount ";
                }

                // The FROM, date and location filters are shared by both shapes. In the
                // derived-table shape they end up inside the subquery, which is closed further
                // down.
                SQLString = SQLString + "FROM " + strTransHeadTable + " ";
                SQLString = SQLString + "WHERE (" + strTransHeadTable + ".TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                if (BasicTools.BOL.BOGlobal.LocationNumber != 0) SQLString = SQLString + "AND (" + strTransHeadTable + ".LocationNumber = " + BasicTools.BOL.BOGlobal.LocationNumber + ") ";

                if (BLDataAccess.IsSQLEngine)
                {
                    // In counter mode, SQLColumn appends the qualified CounterName to both GROUP
                    // BY and ORDER BY. This gives one row per date and counter, sorted by counter
                    // within each date.
                    SQLString = SQLString + "GROUP BY " + strTransHeadTable + ".TransactionDate " + SQLColumn;
                    SQLString = SQLString + "ORDER BY " + strTransHeadTable + ".TransactionDate " + SQLColumn;
                }
                else
                {
                    // Closes the derived table opened in the outer FROM and names it ItemSummary,
                    // which the outer GROUP BY and ORDER BY then read.
                    SQLString = SQLString + ") AS ItemSummary ";
                    SQLString = SQLString + "GROUP BY TransactionDate " + SQLGroupBy;
                    SQLString = SQLString + "ORDER BY TransactionDate " + SQLGroupBy;
                }

                dtbReportData = BLDataAccess.ExecuteDataQuery(SQLString);

                return dtbReportData;
            }
            catch (Exception ex)
            {
                // Follows the same error contract as the profit report: the error is logged and
                // null is returned.
                objErr.SetError((sbyte)BasicTools.BOL.BOError.ErrorSystem.Exception, "ShowReportDateWise", ex.Message);
                return null;
            }
        }

        #endregion
    }
}
