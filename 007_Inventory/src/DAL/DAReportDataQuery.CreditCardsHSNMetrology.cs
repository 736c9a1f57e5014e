/*
 * Builds raw SQL strings for three reports, runs each through BLDataAccess.ExecuteDataQuery and
 * returns the resulting DataTable. The reports are: daily totals by card or payment type across
 * sales, sales orders, quotations and collections; HSN-wise tax totals for a chosen transaction
 * table; and a purchase and sales ledger for one item with running stock. Each method adds filters
 * from its report object and from BOGlobal's location and state settings. Dates go into the SQL as
 * dd/MMM/yyyy text wrapped in the class's chrDate delimiter. Every exception is caught and turned
 * into a null return, so callers must check for null before using the table.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BasicTools.BOL;
using BasicTools.BLL;
using TransTools.BOL;
using DataAccess.BLL;
using Microsoft.Reporting.WinForms;
using MasterTools.BOL;

namespace Inventory.DAL
{
    public partial class DAReportDataQuery
    {
        #region [ Queries for Credit Cards ]
        /// <summary>
        /// Returns one row per payment name and transaction date, with the summed amount. Eight
        /// UNION ALL branches feed a derived table. Four take card payments joined to their sales,
        /// sales order, quotation or collection head. The other four take head rows of the same
        /// kinds that have no card payment, labelled by account type. The outer query groups by
        /// name and date, so card names and the labels Cash, Credit, Card or Counter share the
        /// CreditCardName column.
        /// </summary>
        public DataTable ShowReportSalesCreditCards(BOReportBasic boRptBasic)
        {
            string strSQL = "";
            DataTable dtbReport = new DataTable();

            try
            {
                // This is the outer aggregate over the Sales derived table, which is closed near
                // the end. UNION ALL lines up columns by position and takes its names from the
                // first branch, so every branch must keep the order name, date, amount.
                strSQL = "SELECT CreditCardName, TransactionDate, SUM(TransactionAmount)  AS PaymentAmount ";
                strSQL = strSQL + "FROM (";
                strSQL = strSQL + "SELECT MstrCreditCards.CreditCardName, TransSalesHead.TransactionDate, TransCardPayment.TransactionAmount ";
                strSQL = strSQL + "FROM TransCardPayment INNER JOIN TransSalesHead ON TransCardPayment.TransHeadNumber = TransSalesHead.TransHeadNumber INNER JOIN MstrCreditCards ON TransCardPayment.CreditCardNumber = MstrCreditCards.CreditCardNumber ";
                // Limiting TransCardPayment to the sales type stops card rows of other transaction
                // types from matching a sales head with the same TransHeadNumber. Each card branch
                // repeats this with its own type.
                strSQL = strSQL + "WHERE (TransCardPayment.TransTypeNumber = " + (int)TransactionType.TransactionSales + ") ";

                //'Common Filter 1
                if (boRptBasic.ReportKeyNumber != 0 && boRptBasic.ReportTypeNumber == 1)
                {
                    // ReportTypeNumber chooses the key. With 1, rows are filtered by user number
                    // when ReportKeyNumber is non-zero. With 2, they are filtered by counter name
                    // when ReportKeyName is not empty. Any other combination adds no filter. The
                    // same pair of tests is repeated in all eight branches so every part of the
                    // union sees the same rows.
                    strSQL = strSQL + "AND (TransSalesHead.UserNumber = " + boRptBasic.ReportKeyNumber + ") ";
                }
                else if (boRptBasic.ReportKeyName != "" && boRptBasic.ReportTypeNumber == 2)
                {
                    // Single quotes are doubled so the name stays inside the SQL literal. No
                    // wildcards are added, so LIKE matches the name exactly unless the caller
                    // includes % or _. A null name passes the != "" test and becomes LIKE '',
                    // which matches only empty counter names.
                    strSQL = strSQL + "AND (TransSalesHead.CounterName LIKE '" + (boRptBasic.ReportKeyName ?? "").Replace("'", "''") + "') ";
                }
                //'Date Range Filter
                strSQL = strSQL + "AND (TransSalesHead.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                // A BOGlobal.LocationNumber of 0 leaves every location in. Any other value limits
                // the rows to that location.
                if (BOGlobal.LocationNumber != 0)
                    strSQL = strSQL + "AND (TransSalesHead.LocationNumber = " + BOGlobal.LocationNumber + ") ";

                // The sales order card branch is built the same way as the sales branch, with its
                // own transaction type and head table. The quotation and collection branches below
                // follow the same pattern.
                strSQL = strSQL + "UNION ALL ";
                strSQL = strSQL + "SELECT MstrCreditCards.CreditCardName, TransSalesOrderHead.TransactionDate, TransCardPayment.TransactionAmount ";
                strSQL = strSQL + "FROM TransCardPayment INNER JOIN TransSalesOrderHead ON TransCardPayment.TransHeadNumber = TransSalesOrderHead.TransHeadNumber INNER JOIN MstrCreditCards ON TransCardPayment.CreditCardNumber = MstrCreditCards.CreditCardNumber ";
                strSQL = strSQL + "WHERE (TransCardPayment.TransTypeNumber = " + (int)TransactionType.TransactionSalesOrder + ") ";

                //'Common Filter 1
                if (boRptBasic.ReportKeyNumber != 0 && boRptBasic.ReportTypeNumber == 1)
                {
                    strSQL = strSQL + "AND (TransSalesOrderHead.UserNumber = " + boRptBasic.ReportKeyNumber + ") ";
                }
                else if (boRptBasic.ReportKeyName != "" && boRptBasic.ReportTypeNumber == 2)
                {
                    strSQL = strSQL + "AND (TransSalesOrderHead.CounterName LIKE '" + (boRptBasic.ReportKeyName ?? "").Replace("'", "''") + "') ";
                }
                //'Date Range Filter
                strSQL = strSQL + "AND (TransSalesOrderHead.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                if (BOGlobal.LocationNumber != 0)
                    strSQL = strSQL + "AND (TransSalesOrderHead.LocationNumber = " + BOGlobal.LocationNumber + ") ";

                strSQL = strSQL + "UNION ALL ";
                strSQL = strSQL + "SELECT MstrCreditCards.CreditCardName, TransQuotationHead.TransactionDate, TransCardPayment.TransactionAmount ";
                strSQL = strSQL + "FROM TransCardPayment INNER JOIN TransQuotationHead ON TransCardPayment.TransHeadNumber = TransQuotationHead.TransHeadNumber INNER JOIN MstrCreditCards ON TransCardPayment.CreditCardNumber = MstrCreditCards.CreditCardNumber ";
                strSQL = strSQL + "WHERE (TransCardPayment.TransTypeNumber = " + (int)TransactionType.TransactionQuotation + ") ";

                //'Common Filter 1
                if (boRptBasic.ReportKeyNumber != 0 && boRptBasic.ReportTypeNumber == 1)
                {
                    strSQL = strSQL + "AND (TransQuotationHead.UserNumber = " + boRptBasic.ReportKeyNumber + ") ";
                }
                else if (boRptBasic.ReportKeyName != "" && boRptBasic.ReportTypeNumber == 2)
                {
                    strSQL = strSQL + "AND (TransQuotationHead.CounterName LIKE '" + (boRptBasic.ReportKeyName ?? "").Replace("'", "''") + "') ";
                }
                //'Date Range Filter
                strSQL = strSQL + "AND (TransQuotationHead.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                if (BOGlobal.LocationNumber != 0)
                    strSQL = strSQL + "AND (TransQuotationHead.LocationNumber = " + BOGlobal.LocationNumber + ") ";

                strSQL = strSQL + "UNION ALL ";
                strSQL = strSQL + "SELECT MstrCreditCards.CreditCardName, TransCollectionHead.TransactionDate, TransCardPayment.TransactionAmount ";
                strSQL = strSQL + "FROM TransCardPayment INNER JOIN TransCollectionHead ON TransCardPayment.TransHeadNumber = TransCollectionHead.TransHeadNumber INNER JOIN MstrCreditCards ON TransCardPayment.CreditCardNumber = MstrCreditCards.CreditCardNumber ";
                strSQL = strSQL + "WHERE (TransCardPayment.TransTypeNumber = " + (int)TransactionType.TransactionCollection + ") ";

                //'Common Filter 1
                if (boRptBasic.ReportKeyNumber != 0 && boRptBasic.ReportTypeNumber == 1)
                {
                    strSQL = strSQL + "AND (TransCollectionHead.UserNumber = " + boRptBasic.ReportKeyNumber + ") ";
                }
                else if (boRptBasic.ReportKeyName != "" && boRptBasic.ReportTypeNumber == 2)
                {
                    strSQL = strSQL + "AND (TransCollectionHead.CounterName LIKE '" + (boRptBasic.ReportKeyName ?? "").Replace("'", "''") + "') ";
                }
                //'Date Range Filter
                strSQL = strSQL + "AND (TransCollectionHead.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                if (BOGlobal.LocationNumber != 0)
                    strSQL = strSQL + "AND (TransCollectionHead.LocationNumber = " + BOGlobal.LocationNumber + ") ";

                // From here, four branches read non-card transactions straight from the head
                // tables. The CASE turns AccountType 1 to 4 into text labels so these rows group
                // alongside card names. Any other value gives NULL, and those amounts group under
                // a NULL name.
                strSQL = strSQL + "UNION ALL ";
                // Sales contribute TransactionAmount minus AdvanceAmount, while the sales order
                // and quotation branches contribute only their AdvanceAmount. Example: a sale with
                // AccountType 1, TransactionAmount 1000 and AdvanceAmount 200 adds a Cash row of
                // 800.
                strSQL = strSQL + "SELECT CASE AccountType WHEN 1 THEN 'Cash' WHEN 2 THEN 'Credit' WHEN 3 THEN 'Card' WHEN 4 THEN 'Counter' END AS CreditCardName, TransactionDate, (TransactionAmount - AdvanceAmount) AS TransactionAmount ";
                strSQL = strSQL + "FROM TransSalesHead ";
                // BETWEEN includes both the start and stop dates. The MMM pattern writes the month
                // as an abbreviated name in the current culture.
                strSQL = strSQL + "WHERE (TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                if (BOGlobal.LocationNumber != 0)
                    strSQL = strSQL + "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";
                //'Common Filter 1
                if (boRptBasic.ReportKeyNumber != 0 && boRptBasic.ReportTypeNumber == 1)
                {
                    strSQL = strSQL + "AND (TransSalesHead.UserNumber = " + boRptBasic.ReportKeyNumber + ") ";
                }
                else if (boRptBasic.ReportKeyName != "" && boRptBasic.ReportTypeNumber == 2)
                {
                    strSQL = strSQL + "AND (TransSalesHead.CounterName LIKE '" + (boRptBasic.ReportKeyName ?? "").Replace("'", "''") + "') ";
                }
                // Counter-type sales are left out here. The NOT IN that follows drops every sales
                // head that has a sales card payment, so a card-paid invoice is counted only
                // through its card branch.
                strSQL = strSQL + "AND (TransSalesHead.AccountType <> " + (int)Accounts.AccountType.AccountTypeCounter + ")";
                strSQL = strSQL + "AND (TransSalesHead.TransHeadNumber NOT IN (SELECT DISTINCT TransHeadNumber FROM TransCardPayment WHERE (TransTypeNumber = " + (int)TransactionType.TransactionSales + "))) ";

                strSQL = strSQL + "UNION ALL ";
                strSQL = strSQL + "SELECT CASE AccountType WHEN 1 THEN 'Cash' WHEN 2 THEN 'Credit' WHEN 3 THEN 'Card' WHEN 4 THEN 'Counter' END AS CreditCardName, TransactionDate, AdvanceAmount AS TransactionAmount ";
                strSQL = strSQL + "FROM TransSalesOrderHead ";
                strSQL = strSQL + "WHERE (TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                if (BOGlobal.LocationNumber != 0)
                    strSQL = strSQL + "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";
                //'Common Filter 1
                if (boRptBasic.ReportKeyNumber != 0 && boRptBasic.ReportTypeNumber == 1)
                {
                    strSQL = strSQL + "AND (TransSalesOrderHead.UserNumber = " + boRptBasic.ReportKeyNumber + ") ";
                }
                else if (boRptBasic.ReportKeyName != "" && boRptBasic.ReportTypeNumber == 2)
                {
                    strSQL = strSQL + "AND (TransSalesOrderHead.CounterName LIKE '" + (boRptBasic.ReportKeyName ?? "").Replace("'", "''") + "') ";
                }
                // Orders with no advance would only add zero amounts, so they are skipped. The
                // counter-type and card-payment exclusions work as in the sales branch, and the
                // quotation branch repeats all three.
                strSQL = strSQL + "AND (TransSalesOrderHead.AdvanceAmount <> 0) ";
                strSQL = strSQL + "AND (TransSalesOrderHead.AccountType <> " + (int)Accounts.AccountType.AccountTypeCounter + ")";
                strSQL = strSQL + "AND (TransSalesOrderHead.TransHeadNumber NOT IN (SELECT DISTINCT TransHeadNumber FROM TransCardPayment WHERE (TransTypeNumber = " + (int)TransactionType.TransactionSalesOrder + "))) ";

                strSQL = strSQL + "UNION ALL ";
                strSQL = strSQL + "SELECT CASE AccountType WHEN 1 THEN 'Cash' WHEN 2 THEN 'Credit' WHEN 3 THEN 'Card' WHEN 4 THEN 'Counter' END AS CreditCardName, TransactionDate, AdvanceAmount AS TransactionAmount ";
                strSQL = strSQL + "FROM TransQuotationHead ";
                strSQL = strSQL + "WHERE (TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                if (BOGlobal.LocationNumber != 0)
                    strSQL = strSQL + "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";
                //'Common Filter 1
                if (boRptBasic.ReportKeyNumber != 0 && boRptBasic.ReportTypeNumber == 1)
                {
                    strSQL = strSQL + "AND (TransQuotationHead.UserNumber = " + boRptBasic.ReportKeyNumber + ") ";
                }
                else if (boRptBasic.ReportKeyName != "" && boRptBasic.ReportTypeNumber == 2)
                {
                    strSQL = strSQL + "AND (TransQuotationHead.CounterName LIKE '" + (boRptBasic.ReportKeyName ?? "").Replace("'", "''") + "') ";
                }
                strSQL = strSQL + "AND (TransQuotationHead.AdvanceAmount <> 0) ";
                strSQL = strSQL + "AND (TransQuotationHead.AccountType <> " + (int)Accounts.AccountType.AccountTypeCounter + ")";
                strSQL = strSQL + "AND (TransQuotationHead.TransHeadNumber NOT IN (SELECT DISTINCT TransHeadNumber FROM TransCardPayment WHERE (TransTypeNumber = " + (int)TransactionType.TransactionQuotation + "))) ";

                strSQL = strSQL + "UNION ALL ";
                // Collections contribute their whole TransactionAmount. Unlike the other three
                // head branches, they do not exclude the counter account type.
                strSQL = strSQL + "SELECT CASE AccountType WHEN 1 THEN 'Cash' WHEN 2 THEN 'Credit' WHEN 3 THEN 'Card' WHEN 4 THEN 'Counter' END AS CreditCardName, TransactionDate, TransactionAmount ";
                strSQL = strSQL + "FROM TransCollectionHead ";
                strSQL = strSQL + "WHERE (TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                if (BOGlobal.LocationNumber != 0)
                    strSQL = strSQL + "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";
                //'Common Filter 1
                if (boRptBasic.ReportKeyNumber != 0 && boRptBasic.ReportTypeNumber == 1)
                {
                    strSQL = strSQL + "AND (TransCollectionHead.UserNumber = " + boRptBasic.ReportKeyNumber + ") ";
                }
                else if (boRptBasic.ReportKeyName != "" && boRptBasic.ReportTypeNumber == 2)
                {
                    strSQL = strSQL + "AND (TransCollectionHead.CounterName LIKE '" + (boRptBasic.ReportKeyName ?? "").Replace("'", "''") + "') ";
                }
                // TransHeadNumber is unqualified, but it can only refer to TransCollectionHead,
                // the only table in this branch's FROM.
                strSQL = strSQL + "AND (TransHeadNumber NOT IN (SELECT DISTINCT TransHeadNumber FROM TransCardPayment WHERE (TransTypeNumber = " + (int)TransactionType.TransactionCollection + "))) ";

                // This closes the derived table opened after the first FROM. The outer SELECT
                // needs the alias to read from it.
                strSQL = strSQL + ")AS Sales ";

                // Grouping merges rows from all branches. Example: on one date, card payments of
                // 300 and 200 on the same card plus a cash sale netting 400 give two rows: the
                // card name with 500 and Cash with 400.
                strSQL = strSQL + "GROUP BY CreditCardName, TransactionDate ";
                strSQL = strSQL + "ORDER BY TransactionDate, CreditCardName";

                // objErr is copied from BLDataAccess right after the call so the caller can read
                // the data layer's error state.
                dtbReport = BLDataAccess.ExecuteDataQuery(strSQL);
                objErr = BLDataAccess.objErr;

                return dtbReport;
            }
            catch (Exception)
            {
                // Any exception, including one raised while building the SQL, gives null rather
                // than an empty table.
                return null;
            }
        }
        #endregion

        /// <summary>
        /// Returns tax totals per HSN code, tax rate and unit for the transaction tables chosen by
        /// ReportTypeNumber. The head, item and service table names are spliced into every clause,
        /// so one query shape serves every transaction type that AssignReportTables can map.
        /// </summary>
        public DataTable ReportItemHSNWiseSummary(BOReportGeneral boRptBasic)
        {
            String strSQL = "", strFilter = "", strTableName = "", strItemTable = "", strServiceTable = "";
            String strGroupBy, strHavingBy, strOrderBy, strQuery;
            DataTable dtbReport = new DataTable();

            try
            {
                // AssignReportTables fills the three table names by reference. All SQL below
                // depends on them being set.
                AssignReportTables(boRptBasic.ReportTypeNumber, ref strTableName, ref strItemTable, ref strServiceTable);

                // FilterKeyNumber 2 switches the detail table to the service lines. The join block
                // below then looks up the HSN through MstrService instead of MstrItems, except for
                // asset disposal.
                if (boRptBasic.FilterKeyNumber == 2) strItemTable = strServiceTable;

                strSQL = "SELECT MstrHSNCode.HSNCode, MstrHSNCode.HSNName, " + strItemTable + ".SalesTaxRate, MstrUnits.UnitName, ";
                strSQL += "SUM(" + strItemTable + ".ItemQuantity) AS SumOfItemQuantity, SUM(" + strItemTable + ".ItemNetAmount) AS SumOfItemNetAmount, ";
                strSQL += "SUM(" + strItemTable + ".SalesTaxAmount) AS SumOfSalesTaxAmount, SUM(" + strItemTable + ".ItemKFCAmount) AS SumOfKFCAmount, ";
                strSQL += "SUM(" + strItemTable + ".CGSTAmount) AS SumOfCGSTAmount, SUM(" + strItemTable + ".IGSTAmount) AS SumOfIGSTAmount, ";
                strSQL += "SUM(" + strItemTable + ".SGSTAmount) AS SumOfSGSTAmount, SUM(" + strItemTable + ".ItemTotalAmount) AS SumOfItemTotalAmount ";

                // The five opening parentheses match the five joins that each end with ')':
                // series, detail, units, and the two HSN-lookup joins from whichever branch runs.
                // Adding or removing a join means changing this count as well.
                strSQL += "FROM (((((" + strTableName + " INNER JOIN MstrSeries ON " + strTableName + ".SeriesNumber = MstrSeries.SeriesNumber) ";
                strSQL += "INNER JOIN " + strItemTable + " ON " + strTableName + ".TransHeadNumber = " + strItemTable + ".TransHeadNumber) "; 
                // Units, masters and HSN codes are outer joins. A line with no unit or no HSN is
                // still summed, grouped under a NULL UnitName or HSNCode.
                strSQL += "LEFT OUTER JOIN MstrUnits ON " + strItemTable + ".UnitNumber = MstrUnits.UnitNumber) ";

                // Asset disposal is tested first, so for that type the HSN always comes from
                // MstrAssetItem, whatever FilterKeyNumber is.
                if (boRptBasic.ReportTypeNumber == (int)eTransTypes.AssetDisposal)
                {
                    strSQL += "LEFT OUTER JOIN MstrAssetItem ON " + strItemTable + ".AssetItemNumber = MstrAssetItem.AssetItemNumber) ";
                    strSQL += "LEFT OUTER JOIN MstrHSNCode ON MstrAssetItem.HSNNumber = MstrHSNCode.HSNNumber)";
                }
                else if (boRptBasic.FilterKeyNumber == 2)
                {
                    strSQL += "LEFT OUTER JOIN MstrService ON " + strItemTable + ".ServiceNumber = MstrService.ServiceNumber) ";
                    strSQL += "LEFT OUTER JOIN MstrHSNCode ON MstrService.HSNNumber = MstrHSNCode.HSNNumber)";
                }
                else
                {
                    strSQL += "LEFT OUTER JOIN MstrItems ON " + strItemTable + ".ItemNumber = MstrItems.ItemNumber) ";
                    strSQL += "LEFT OUTER JOIN MstrHSNCode ON MstrItems.HSNNumber = MstrHSNCode.HSNNumber)";
                }

                // Only transactions whose series has SeriesTypeNumber 1 are summed.
                strSQL += "WHERE (MstrSeries.SeriesTypeNumber = 1) ";

                //'--Branch Filter
                if (BOGlobal.LocationNumber != 0)
                    strSQL = strSQL + "AND (" + strTableName + ".LocationNumber = " + BOGlobal.LocationNumber + ") ";

                //'Registered/Unregistered Filter
                if (boRptBasic.GroupTypeNumber == 1)
                {
                    // GroupTypeNumber 1 keeps rows whose GSTNumber is non-blank after trimming,
                    // and 2 keeps the blank ones. A NULL GSTNumber fails both comparisons, so
                    // either filter drops it. Other values apply no filter.
                    strSQL = strSQL + "AND (LTRIM(RTRIM(" + strTableName + ".GSTNumber)) <> '') ";
                }
                else if (boRptBasic.GroupTypeNumber == 2)
                {
                    strSQL = strSQL + "AND (LTRIM(RTRIM(" + strTableName + ".GSTNumber)) = '') ";
                }

                //'Intrastate/Interstate Filter
                if (boRptBasic.GroupKeyNumber == 1)
                {
                    // GroupKeyNumber 1 keeps transactions in BOGlobal.StateNumber's state, 2 keeps
                    // those in other states, and other values keep both.
                    strSQL = strSQL + "AND (" + strTableName + ".StateNumber = " + BOGlobal.StateNumber + ") ";
                }
                else if (boRptBasic.GroupKeyNumber == 2)
                {
                    strSQL = strSQL + "AND (" + strTableName + ".StateNumber <> " + BOGlobal.StateNumber + ") ";
                }

                //'Date Range Filter
                strSQL = strSQL + "AND (" + strTableName + ".TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                
                //'Common Filter
                if (boRptBasic.boReportFilter != null)
                {
                    if (boRptBasic.boReportFilter.FilterEnabled)
                    {
                        // The extra filter text is built against the head table, and only when the
                        // filter object exists and is enabled. It is appended straight after the
                        // date filter, so it has to continue the WHERE clause.
                        strFilter = ReportFilterQueryInvoice(boRptBasic.boReportFilter, strTableName);
                        strSQL += strFilter;
                    }
                }

                //'Group By Condition
                strGroupBy = "GROUP BY MstrHSNCode.HSNCode, MstrHSNCode.HSNName, " + strItemTable + ".SalesTaxRate, MstrUnits.UnitName ";

                //'Having Condition
                strHavingBy = "";

                //'Order by Condition
                strOrderBy = "ORDER BY MstrHSNCode.HSNCode, MstrHSNCode.HSNName, " + strItemTable + ".SalesTaxRate";

                // SalesTaxRate and UnitName are part of the group key. One HSN code sold at 5% and
                // at 12% therefore gives two rows, each with its own sums. The empty HAVING part
                // adds nothing.
                strQuery = strSQL + strGroupBy + strHavingBy + strOrderBy;
                dtbReport = BLDataAccess.ExecuteDataQuery(strQuery);
                return dtbReport;
            }
            catch (Exception)
            {
                // Failures return null. Unlike the other two methods, this one does not update
                // objErr.
                return null;
            }
        }

        /// <summary>
        /// Lists one item's purchase and sales movements within the date range, then fills in
        /// opening and closing stock per row in C#. The SQL leaves both stock columns as
        /// placeholders. The loop after the query carries a running balance down the rows in their
        /// sorted order, starting from the stock before ReportStartDate.
        /// </summary>
        public DataTable ShowReportLegalMetrology(BOReportBasic boRptBasic)
        {
            String strSQL = "";
            Int64 intItemNumber = 0;
            Double dblOpeningStock = 0.0000, dblRunningStock = 0.0000;
            DataTable dtbReport = new DataTable();

            try
            {
                // ReportKeyNumber is the item number here. It feeds both the opening-stock call
                // and the HAVING clause.
                intItemNumber = boRptBasic.ReportKeyNumber;
                dblOpeningStock = CalculateItemOpeningStock(intItemNumber, boRptBasic.ReportStartDate);

                // The 0.0000 literals only create the OpeningStock and ClosingStock columns so the
                // loop below has somewhere to write.
                strSQL = "SELECT ItemTransaction.TransactionDate, 0.0000 AS OpeningStock, 0.0000 AS ClosingStock, ";
                strSQL += "ItemTransaction.Supplier, ItemTransaction.PurchaseInvoice, SUM(ItemTransaction.PurchaseQuantity) AS SumOfPurchase, ";
                strSQL += "ItemTransaction.Customer, ItemTransaction.SalesInvoice, SUM(ItemTransaction.SalesQuantity) AS SumOfSales ";
                strSQL += "FROM (";
                // Purchase lines and sales lines are put into one shape. Each branch blanks the
                // other side's invoice and party and sets the other side's quantity to 0, so every
                // row is either a purchase or a sale.
                strSQL += "SELECT TransPurchaseHead.TransactionNumber AS PurchaseInvoice, '' AS SalesInvoice, TransPurchaseHead.TransactionDate, ";
                strSQL += "TransPurchaseHead.CustomerName AS Supplier, '' AS Customer, TransPurchaseDetails.ItemNumber, TransPurchaseDetails.ItemQuantity AS PurchaseQuantity, ";
                strSQL += "0 AS SalesQuantity ";
                strSQL += "FROM TransPurchaseHead INNER JOIN TransPurchaseDetails ON TransPurchaseHead.TransHeadNumber = TransPurchaseDetails.TransHeadNumber ";
                strSQL += "UNION ALL ";
                strSQL += "SELECT '' AS PurchaseInvoice, TransSalesHead.TransactionNumber AS SalesInvoice, TransSalesHead.TransactionDate, ";
                strSQL += "'' AS Supplier, TransSalesHead.CustomerName AS Customer, ";
                strSQL += "TransSalesDetails.ItemNumber, 0 AS PurchaseQuantity, TransSalesDetails.ItemQuantity AS SalesQuantity ";
                strSQL += "FROM TransSalesHead INNER JOIN TransSalesDetails ON TransSalesHead.TransHeadNumber = TransSalesDetails.TransHeadNumber ";
                strSQL += ") AS ItemTransaction INNER JOIN MstrItems ON ItemTransaction.ItemNumber = MstrItems.ItemNumber ";
                // Grouping by date, invoice and party merges several lines of the same item on one
                // invoice into a single row with the summed quantity.
                strSQL += "GROUP BY ItemTransaction.ItemNumber, MstrItems.ItemName, MstrItems.ItemCode, ItemTransaction.TransactionDate, ";
                strSQL += "ItemTransaction.PurchaseInvoice, ItemTransaction.SalesInvoice, ItemTransaction.Supplier, ItemTransaction.Customer, ";
                strSQL += "MstrItems.ItemNumber ";
                // The item and date limits are in HAVING, which works because both columns are in
                // the GROUP BY. The grouping still runs over every item before this filter
                // applies.
                strSQL += "HAVING (ItemTransaction.ItemNumber = " + intItemNumber + ") AND ";
                strSQL += "(ItemTransaction.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND ";
                strSQL += "" + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                // Within a date, rows are ordered by SalesInvoice, so purchases, whose
                // SalesInvoice is '', come before that day's sales. Stock is accumulated below in
                // this same order.
                strSQL += "ORDER BY MstrItems.ItemName, ItemTransaction.TransactionDate, ItemTransaction.SalesInvoice, ";
                strSQL += "ItemTransaction.PurchaseInvoice ";

                dtbReport = BLDataAccess.ExecuteDataQuery(strSQL);
                objErr = BLDataAccess.objErr;

                // With no movements, the table is returned empty and the opening stock appears
                // nowhere.
                if (dtbReport.Rows.Count > 0)
                {
                    // Example: opening stock 10, first row purchases 5 and sales 0, second row
                    // sales 3. Row 0 shows 10 and 15, and row 1 shows 15 and 12.
                    dtbReport.Rows[0]["OpeningStock"] = dblOpeningStock;
                    dblRunningStock = dblOpeningStock + BLCommon.UnboxDouble(dtbReport.Rows[0]["SumOfPurchase"]);
                    dblRunningStock = dblRunningStock - BLCommon.UnboxDouble(dtbReport.Rows[0]["SumOfSales"]);
                    dtbReport.Rows[0]["ClosingStock"] = Math.Round(dblRunningStock, 4);

                    // Each later row opens with the previous row's closing value. The unrounded
                    // running total is carried forward and only the stored values are rounded to
                    // four places, so rounding does not build up.
                    for (int i = 1; i < dtbReport.Rows.Count; i++)
                    {
                        dtbReport.Rows[i]["OpeningStock"] = Math.Round(dblRunningStock, 4);
                        dblRunningStock = dblRunningStock + BLCommon.UnboxDouble(dtbReport.Rows[i]["SumOfPurchase"]);
                        dblRunningStock = dblRunningStock - BLCommon.UnboxDouble(dtbReport.Rows[i]["SumOfSales"]);
                        dtbReport.Rows[i]["ClosingStock"] = Math.Round(dblRunningStock, 4);
                    }
                }

                return dtbReport;
            }
            catch (Exception)
            {
                // Any exception during the query or the balance loop gives null.
                return null;
            }
        }
    }
}
