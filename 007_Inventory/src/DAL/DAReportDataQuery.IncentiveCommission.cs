/*
 * Builds and runs read-only SQL reports over sales-style transactions, returning one DataTable per
 * report method. Each method concatenates a query from table names, the report's start and stop
 * dates and an optional key number held in the BOReportBasic argument, then hands the text to
 * BLDataAccess.ExecuteDataQuery. Five of the six methods first call AssignReportTables to fill the
 * head, detail and service table names for the report type, so one query shape serves several
 * transaction tables; the group-wise incentive report names the sales tables directly. On any
 * exception each method records it through objErr.SetError and returns null instead of throwing,
 * so callers must test for null before using the table.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using TransTools.BOL;
using GeneralTools.BOL;
using DataAccess.BLL;

namespace Inventory.DAL
{
    public partial class DAReportDataQuery
    {
        /// <summary>
        /// Summarises sales per salesman and item group within the date range, then attaches the
        /// incentive and commission band whose total-sales range contains that group's total.
        /// ReportTypeNumber 1 takes the salesman from the transaction head; any other value takes
        /// it from each detail line's LedgerNumber, so one invoice can credit several ledgers.
        /// Neither the location filter nor ReportKeyNumber is applied in this method.
        /// </summary>
        public DataTable ShowReportGroupWiseIncentive(BOReportBasic boRptBasic)
        {
            String strQuery = "";
            DataTable dtbData = new DataTable();

            try
            {
                if (boRptBasic.ReportTypeNumber == 1)
                {
                    strQuery =  "SELECT SalesSummary.MasterKeyName, SalesSummary.MasterKeyNumber, SalesSummary.ItemGroupName, " +
                                "SalesSummary.SumOfItemQuantity, SalesSummary.SumOfGrossAmount, " +
                                "SalesSummary.SumOfItemDiscAmount, SalesSummary.SumOfItemNetAmount, " +
                                "SalesSummary.SumOfItemTotalAmount, MstrGroupSettings.TotalSalesMinimum, " +
                                "MstrGroupSettings.TotalSalesMaximum, MstrGroupSettings.IncentiveAmount, " +
                                "MstrGroupSettings.CommissionAmount ";
                    strQuery += "FROM (";
                    // The inner query yields one row per salesman and item group with the line
                    // quantities and amounts summed; the name and group columns are repeated in
                    // GROUP BY because every non-aggregated select column must be listed there.
                    strQuery += "SELECT MstrLedger.LedgerName AS MasterKeyName, " +
                                "TransSalesHead.LedgerNumberSalesman AS MasterKeyNumber, MstrItems.ItemGroupNumber, " +
                                "MstrItemGroups.ItemGroupName, SUM(TransSalesDetails.ItemQuantity) AS SumOfItemQuantity, " +
                                "SUM(TransSalesDetails.GrossAmount) AS SumOfGrossAmount, " +
                                "SUM(TransSalesDetails.ItemDiscAmount) AS SumOfItemDiscAmount, " +
                                "SUM(TransSalesDetails.ItemNetAmount) AS SumOfItemNetAmount, " +
                                "SUM(TransSalesDetails.ItemTotalAmount) AS SumOfItemTotalAmount ";
                    // Inner joins drop any detail line whose salesman ledger, item or item group
                    // has no master row, so such sales fall out of the totals.
                    strQuery += "FROM TransSalesHead " +
                                "INNER JOIN TransSalesDetails ON TransSalesHead.TransHeadNumber = TransSalesDetails.TransHeadNumber " +
                                "INNER JOIN MstrLedger ON TransSalesHead.LedgerNumberSalesman = MstrLedger.LedgerNumber " +
                                "INNER JOIN MstrItems ON TransSalesDetails.ItemNumber = MstrItems.ItemNumber " +
                                "INNER JOIN MstrItemGroups ON MstrItems.ItemGroupNumber = MstrItemGroups.ItemGroupNumber ";
                    // Dates are written as two-digit day, abbreviated month and four-digit year,
                    // wrapped in chrDate on both sides; the month name and the "/" separator
                    // follow the current culture. BETWEEN includes both ends, so transactions on
                    // the start and stop dates are counted.
                    strQuery += "WHERE (TransSalesHead.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " " +
                                "AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                    strQuery += "GROUP BY TransSalesHead.LedgerNumberSalesman, MstrLedger.LedgerName, " +
                                "MstrItems.ItemGroupNumber, MstrItemGroups.ItemGroupName ";
                    // Each summary row pairs with every MstrGroupSettings row for the same item
                    // group whose inclusive minimum–maximum range holds the summed total. Example:
                    // a total of 15000 against bands 0–9999 and 10000–19999 pairs only with the
                    // second band; a total that fits no band drops out, and one that fits two
                    // overlapping bands gives two rows.
                    strQuery += ") AS SalesSummary INNER JOIN MstrGroupSettings ON " +
                                "SalesSummary.SumOfItemTotalAmount BETWEEN MstrGroupSettings.TotalSalesMinimum " +
                                "AND MstrGroupSettings.TotalSalesMaximum AND " +
                                "SalesSummary.ItemGroupNumber = MstrGroupSettings.ItemGroupNumber ";
                    // Ordering by band minimum after the name lists each salesman's bands in
                    // ascending order.
                    strQuery += "ORDER BY SalesSummary.MasterKeyName, MstrGroupSettings.TotalSalesMinimum ";
                }
                else
                {
                    // Same query as above except that the salesman comes from
                    // TransSalesDetails.LedgerNumber in the select list, the MstrLedger join and
                    // the GROUP BY.
                    strQuery = "SELECT SalesSummary.MasterKeyName, SalesSummary.MasterKeyNumber, SalesSummary.ItemGroupName, " +
                                "SalesSummary.SumOfItemQuantity, SalesSummary.SumOfGrossAmount, " +
                                "SalesSummary.SumOfItemDiscAmount, SalesSummary.SumOfItemNetAmount, " +
                                "SalesSummary.SumOfItemTotalAmount, MstrGroupSettings.TotalSalesMinimum, " +
                                "MstrGroupSettings.TotalSalesMaximum, MstrGroupSettings.IncentiveAmount, " +
                                "MstrGroupSettings.CommissionAmount ";
                    strQuery += "FROM (";
                    strQuery += "SELECT MstrLedger.LedgerName AS MasterKeyName, " +
                                "TransSalesDetails.LedgerNumber AS MasterKeyNumber, MstrItems.ItemGroupNumber, " +
                                "MstrItemGroups.ItemGroupName, SUM(TransSalesDetails.ItemQuantity) AS SumOfItemQuantity, " +
                                "SUM(TransSalesDetails.GrossAmount) AS SumOfGrossAmount, " +
                                "SUM(TransSalesDetails.ItemDiscAmount) AS SumOfItemDiscAmount, " +
                                "SUM(TransSalesDetails.ItemNetAmount) AS SumOfItemNetAmount, " +
                                "SUM(TransSalesDetails.ItemTotalAmount) AS SumOfItemTotalAmount ";
                    strQuery += "FROM TransSalesHead " +
                                "INNER JOIN TransSalesDetails ON TransSalesHead.TransHeadNumber = TransSalesDetails.TransHeadNumber " +
                                "INNER JOIN MstrLedger ON TransSalesDetails.LedgerNumber = MstrLedger.LedgerNumber " +
                                "INNER JOIN MstrItems ON TransSalesDetails.ItemNumber = MstrItems.ItemNumber " +
                                "INNER JOIN MstrItemGroups ON MstrItems.ItemGroupNumber = MstrItemGroups.ItemGroupNumber ";
                    strQuery += "WHERE (TransSalesHead.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " " +
                                "AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                    strQuery += "GROUP BY TransSalesDetails.LedgerNumber, MstrLedger.LedgerName, " +
                                "MstrItems.ItemGroupNumber, MstrItemGroups.ItemGroupName ";
                    strQuery += ") AS SalesSummary INNER JOIN MstrGroupSettings ON " +
                                "SalesSummary.SumOfItemTotalAmount BETWEEN MstrGroupSettings.TotalSalesMinimum " +
                                "AND MstrGroupSettings.TotalSalesMaximum AND " +
                                "SalesSummary.ItemGroupNumber = MstrGroupSettings.ItemGroupNumber ";
                    strQuery += "ORDER BY SalesSummary.MasterKeyName, MstrGroupSettings.TotalSalesMinimum ";
                }

                // The finished SQL text goes to the shared data-access layer, which returns the
                // result rows as a DataTable.
                dtbData = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strQuery);
                
                return dtbData;
            }
            catch (Exception ex)
            {
                // The error is recorded under the method's name with code -1, and the caller
                // receives null instead of an exception.
                objErr.SetError(-1, "ShowReportGroupWiseIncentive", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Sales totals for the date range, shaped by ReportKeyNumber: zero gives one row per
        /// ledger found on the detail lines; a non-zero ledger number gives one row per item sold
        /// on lines carrying that ledger. Both shapes expose MasterKeyCode, MasterKeyName and
        /// MasterKeyNumber plus the same SumOf columns, so one report layout can show either.
        /// </summary>
        public DataTable ShowReportItemWiseSalesman(BOReportBasic boRptBasic)
        {
            String strTransHead = "";
            String strTransDetail = "";
            String strServiceTable = "";
            String strQuery = "";
            
            DataTable dtbData = new DataTable();

            try
            {
                // Fills the table names for ReportTypeNumber; the head and detail names are
                // embedded in every later piece of SQL, so this call must come first.
                AssignReportTables(boRptBasic.ReportTypeNumber, ref strTransHead, ref strTransDetail, ref strServiceTable);
                
                if (boRptBasic.ReportKeyNumber != 0)
                {
                    strQuery = "SELECT MstrItems.ItemCode AS MasterKeyCode, MstrItems.ItemName AS MasterKeyName, " +
                                strTransDetail + ".ItemNumber AS MasterKeyNumber, ";
                }
                else
                {
                    strQuery = "SELECT MstrLedger.LedgerCode AS MasterKeyCode, MstrLedger.LedgerName AS MasterKeyName, " +
                        strTransDetail + ".LedgerNumber AS MasterKeyNumber, ";
                }

                // The aggregate list is shared by both shapes, so the SumOf aliases do not change
                // with the key.
                strQuery += "SUM(" + strTransDetail + ".ItemQuantity) AS SumOfItemQuantity, " +
                            "SUM(" + strTransDetail + ".GrossAmount) AS SumOfGrossAmount, " +
                            "SUM(" + strTransDetail + ".ItemDiscAmount) AS SumOfItemDiscAmount, " +
                            "SUM(" + strTransDetail + ".ItemNetAmount) AS SumOfItemNetAmount, " +
                            "SUM(" + strTransDetail + ".SalesTaxAmount) AS SumOfSalesTaxAmount, " +
                            "SUM(" + strTransDetail + ".ItemCessAmount) AS SumOfItemCessAmount, " +
                            "SUM(" + strTransDetail + ".ItemKFCAmount) AS SumOfKFCAmount, " +
                            "SUM(" + strTransDetail + ".ItemTotalAmount) AS SumOfItemTotalAmount ";
                // Each join is wrapped in parentheses; the closing one for the outer pair is
                // appended with the master-table join below, so the two pieces must stay together.
                strQuery +=     "FROM ((" + strTransHead + " INNER JOIN " + strTransDetail + " ON " +
                                        strTransHead + ".TransHeadNumber = " + strTransDetail + ".TransHeadNumber) ";
                // Only the master table that supplies the MasterKey columns is joined; lines with
                // no matching ledger or item row are excluded by the inner join.
                if (boRptBasic.ReportKeyNumber == 0)
                    strQuery +=     "INNER JOIN MstrLedger ON " + strTransDetail + ".LedgerNumber = MstrLedger.LedgerNumber) ";
                else
                    strQuery +=     "INNER JOIN MstrItems ON " + strTransDetail + ".ItemNumber = MstrItems.ItemNumber) ";

                strQuery +=     "WHERE (" + strTransHead + ".TransactionDate BETWEEN " + 
                                    chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + 
                                    chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                // A global LocationNumber of zero means every location; any other value limits
                // rows to that location on the head table.
                if (BasicTools.BOL.BOGlobal.LocationNumber != 0) // IF LOCATIONWISE DATA IS NEEDED
                    strQuery +=     "AND (" + strTransHead + ".LocationNumber = " + BasicTools.BOL.BOGlobal.LocationNumber + ") ";
                // With a key, lines are limited to that ledger and grouped per item; code and name
                // are in GROUP BY because they are selected without aggregation. Example: key 12
                // returns one row per item sold on lines whose LedgerNumber is 12, sorted by item
                // name.
                if (boRptBasic.ReportKeyNumber != 0)
                {
                    strQuery += "AND (" + strTransDetail + ".LedgerNumber = " + boRptBasic.ReportKeyNumber + ") ";
                    strQuery += "GROUP BY " + strTransDetail + ".ItemNumber, MstrItems.ItemCode, MstrItems.ItemName ";
                    strQuery += "ORDER BY MstrItems.ItemName";
                }
                else
                {
                    // Without a key, every ledger on the detail lines gets one row, sorted by
                    // ledger name.
                    strQuery += "GROUP BY " + strTransDetail + ".LedgerNumber, MstrLedger.LedgerCode, MstrLedger.LedgerName ";
                    strQuery += "ORDER BY MstrLedger.LedgerName";
                }

                dtbData = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strQuery);

                return dtbData;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ShowReportItemWiseSalesman", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Same shape as the item-wise report, but the figures come from the service table named by
        /// AssignReportTables, and a non-zero key yields one row per service for that ledger
        /// instead of per item.
        /// </summary>
        public DataTable ShowReportServiceWiseSalesman(BOReportBasic boRptBasic)
        {
            String strTransHead = "";
            String strTransDetail = "";
            String strServiceTable = "";
            String strQuery = "";

            DataTable dtbData = new DataTable();

            try
            {
                // Only the head and service table names feed this query.
                AssignReportTables(boRptBasic.ReportTypeNumber, ref strTransHead, ref strTransDetail, ref strServiceTable);

                if (boRptBasic.ReportKeyNumber != 0)
                {
                    strQuery = "SELECT MstrService.ServiceCode AS MasterKeyCode, MstrService.ServiceName AS MasterKeyName, " +
                                strServiceTable + ".ServiceNumber AS MasterKeyNumber, ";
                }
                else
                {
                    strQuery = "SELECT MstrLedger.LedgerCode AS MasterKeyCode, MstrLedger.LedgerName AS MasterKeyName, " +
                        strServiceTable + ".LedgerNumber AS MasterKeyNumber, ";
                }

                // The service table is read with the same amount columns as an item detail table,
                // since the aggregate list and its aliases are identical.
                strQuery += "SUM(" + strServiceTable + ".ItemQuantity) AS SumOfItemQuantity, " +
                            "SUM(" + strServiceTable + ".GrossAmount) AS SumOfGrossAmount, " +
                            "SUM(" + strServiceTable + ".ItemDiscAmount) AS SumOfItemDiscAmount, " +
                            "SUM(" + strServiceTable + ".ItemNetAmount) AS SumOfItemNetAmount, " +
                            "SUM(" + strServiceTable + ".SalesTaxAmount) AS SumOfSalesTaxAmount, " +
                            "SUM(" + strServiceTable + ".ItemCessAmount) AS SumOfItemCessAmount, " +
                            "SUM(" + strServiceTable + ".ItemKFCAmount) AS SumOfKFCAmount, " +
                            "SUM(" + strServiceTable + ".ItemTotalAmount) AS SumOfItemTotalAmount ";
                // Service rows join their head on TransHeadNumber; as above, the outer parenthesis
                // closes in the master join that follows.
                strQuery += "FROM ((" + strTransHead + " INNER JOIN " + strServiceTable + " ON " +
                                        strTransHead + ".TransHeadNumber = " + strServiceTable + ".TransHeadNumber) ";
                if (boRptBasic.ReportKeyNumber == 0)
                    strQuery += "INNER JOIN MstrLedger ON " + strServiceTable + ".LedgerNumber = MstrLedger.LedgerNumber) ";
                else
                    strQuery += "INNER JOIN MstrService ON " + strServiceTable + ".ServiceNumber = MstrService.ServiceNumber) ";

                strQuery += "WHERE (" + strTransHead + ".TransactionDate BETWEEN " +
                                    chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " +
                                    chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                if (BasicTools.BOL.BOGlobal.LocationNumber != 0) // IF LOCATIONWISE DATA IS NEEDED
                    strQuery += "AND (" + strTransHead + ".LocationNumber = " + BasicTools.BOL.BOGlobal.LocationNumber + ") ";
                // A non-zero key keeps service lines for that ledger, one row per service, ordered
                // by service name.
                if (boRptBasic.ReportKeyNumber != 0)
                {
                    strQuery += "AND (" + strServiceTable + ".LedgerNumber = " + boRptBasic.ReportKeyNumber + ") ";
                    strQuery += "GROUP BY " + strServiceTable + ".ServiceNumber, MstrService.ServiceCode, MstrService.ServiceName ";
                    strQuery += "ORDER BY MstrService.ServiceName";
                }
                else
                {
                    strQuery += "GROUP BY " + strServiceTable + ".LedgerNumber, MstrLedger.LedgerCode, MstrLedger.LedgerName ";
                    strQuery += "ORDER BY MstrLedger.LedgerName";
                }

                dtbData = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strQuery);

                return dtbData;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ShowReportServiceWiseSalesman", ex.Message);
                return null;
            }
        }
        
        /// <summary>
        /// Agent commission report. Key zero gives one summed row per agent ledger taken from the
        /// head's LedgerNumberAgent, including commission amounts from TransItemExpense; a non-zero
        /// agent ledger gives one unsummed row per detail line of that agent's transactions,
        /// ordered by date. The line values sit under the same SumOf aliases in both shapes, so
        /// they share column names.
        /// </summary>
        public DataTable ShowReportAgentCommission(BOReportBasic boRptBasic)
        {
            String strTransHead = "";
            String strTransDetail = "";
            String strServiceTable = "";
            String strQuery = "";

            DataTable dtbData = new DataTable();

            try
            {
                AssignReportTables(boRptBasic.ReportTypeNumber, ref strTransHead, ref strTransDetail, ref strServiceTable);

                if (boRptBasic.ReportKeyNumber != 0)
                {
                    // No aggregation in this branch: each detail line becomes a row, with the
                    // head's CustomerName and TransHeadNumber standing in as MasterKeyName and
                    // MasterKeyNumber.
                    strQuery = "SELECT " + strTransHead + ".TransactionNumber, " + strTransHead + ".CustomerName AS MasterKeyName, " + strTransHead + ".TransHeadNumber AS MasterKeyNumber, " + strTransDetail + ".ItemUnitPrice AS AvgOfNetUnitPrice, " + strTransDetail + ".ItemQuantity AS SumOfItemQuantity, " + strTransDetail + ".GrossAmount AS SumOfGrossAmount, " + strTransDetail + ".ItemDiscAmount AS SumOfItemDiscAmount, " + strTransDetail + ".ItemNetAmount AS SumOfItemNetAmount, " + strTransDetail + ".SalesTaxAmount AS SumOfSalesTaxAmount, " + strTransDetail + ".ItemCessAmount AS SumOfItemCessAmount, " + strTransDetail + ".ItemKFCAmount AS SumOfKFCAmount, " + strTransDetail + ".ItemTotalAmount AS SumOfItemTotalAmount, TransExpense.ItemCommAmount AS SumOfItemExpenseAmount ";
                }
                else
                {
                    // Summary shape: the agent's name from MstrLedger and totals per agent,
                    // including the summed commission from the expense rows.
                    strQuery = "SELECT MstrLedger.LedgerName AS MasterKeyName, " +
                                strTransHead + ".LedgerNumberAgent AS MasterKeyNumber, " +
                                "SUM(" + strTransDetail + ".ItemQuantity) AS SumOfItemQuantity, " +
                                "SUM(" + strTransDetail + ".GrossAmount) AS SumOfGrossAmount, " +
                                "SUM(" + strTransDetail + ".ItemDiscAmount) AS SumOfItemDiscAmount, " +
                                "SUM(" + strTransDetail + ".ItemNetAmount) AS SumOfItemNetAmount, " +
                                "SUM(" + strTransDetail + ".SalesTaxAmount) AS SumOfSalesTaxAmount, " +
                                "SUM(" + strTransDetail + ".ItemCessAmount) AS SumOfItemCessAmount, " +
                                "SUM(" + strTransDetail + ".ItemKFCAmount) AS SumOfKFCAmount, " +
                                "SUM(" + strTransDetail + ".ItemTotalAmount) AS SumOfItemTotalAmount, " +
                                "SUM(TransExpense.ItemCommAmount)AS SumOfItemExpenseAmount ";
                }
                // Three opening parentheses: one closes after the head-detail join here, the
                // others inside the branch-specific joins below.
                strQuery += "FROM (((" + strTransHead + " INNER JOIN " + strTransDetail + " ON " +
                                    strTransHead + ".TransHeadNumber = " + strTransDetail + ".TransHeadNumber) ";
                if (boRptBasic.ReportKeyNumber != 0)
                {
                    // Expense rows are pre-filtered to the report's transaction type and matched
                    // to detail lines on head number and serial number. The LEFT OUTER JOIN keeps
                    // lines with no expense row, and their commission column is null.
                    strQuery += "LEFT OUTER JOIN " +
                                    "(SELECT TransHeadNumber, TransTypeNumber, TransSerialNumber, ItemNumber, ItemIncenRate, ItemCommAmount " +
                                    "FROM TransItemExpense " +
                                    "WHERE (TransTypeNumber = " + boRptBasic.ReportTypeNumber + ")) AS TransExpense " +
                                    "ON TransSalesDetails.TransHeadNumber = TransExpense.TransHeadNumber " +
                                    "AND TransSalesDetails.TransSerialNumber = TransExpense.TransSerialNumber))";
                }
                else
                {
                    // The summary branch also joins MstrLedger on the head's agent ledger, so
                    // transactions whose agent number has no ledger row are left out of every
                    // total.
                    strQuery += "INNER JOIN MstrLedger ON " + strTransHead + ".LedgerNumberAgent = MstrLedger.LedgerNumber) ";
                    // Same expense subquery with fewer columns; SUM skips the nulls from unmatched
                    // lines, and an agent whose lines have no expense rows at all gets a null
                    // commission total rather than zero.
                    strQuery += "LEFT OUTER JOIN " +
                                    "(SELECT TransHeadNumber, TransTypeNumber, TransSerialNumber, ItemCommAmount " +
                                    "FROM TransItemExpense " +
                                    "WHERE (TransTypeNumber = " + boRptBasic.ReportTypeNumber + ")) AS TransExpense " +
                                    "ON TransSalesDetails.TransHeadNumber = TransExpense.TransHeadNumber " +
                                    "AND TransSalesDetails.TransSerialNumber = TransExpense.TransSerialNumber) ";
                }
                strQuery += "WHERE (" + strTransHead + ".TransactionDate BETWEEN " +
                                    chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " +
                                    chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                if (BasicTools.BOL.BOGlobal.LocationNumber != 0) // IF LOCATIONWISE DATA IS NEEDED
                    strQuery += "AND (" + strTransHead + ".LocationNumber = " + BasicTools.BOL.BOGlobal.LocationNumber + ") ";
                // The detail branch filters on the agent key with no GROUP BY, since rows are per
                // line; ordering by date then head number keeps one transaction's lines together.
                if (boRptBasic.ReportKeyNumber != 0)
                {
                    strQuery += "AND (" + strTransHead + ".LedgerNumberAgent = " + boRptBasic.ReportKeyNumber + ") ";
                    strQuery += "ORDER BY " + strTransHead + ".TransactionDate, " + strTransHead + ".TransHeadNumber";
                }
                else
                {
                    // The summary groups on agent number and name; LedgerName must be listed
                    // because it is selected without aggregation.
                    strQuery += "GROUP BY " + strTransHead + ".LedgerNumberAgent, MstrLedger.LedgerName ";
                    strQuery += "ORDER BY MstrLedger.LedgerName";
                }

                dtbData = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strQuery);

                return dtbData;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ShowReportAgentCommission", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Lists invoices from the head table in the date range with the area name from the
        /// ledger's details; a non-zero ReportKeyNumber limits the list to that area code. Because
        /// both joins are inner, an invoice whose ledger has no MstrLedgerDetails row, or whose
        /// area code has no MstrAreaCodes row, is not listed.
        /// </summary>
        public DataTable ShowReportInvoiceAreaWise(BOReportBasic boRptBasic)
        {
            String strTransHead = "";
            String strTransDetail = "";
            String strServiceTable = "";
            String strQuery = "";

            DataTable dtbData = new DataTable();

            try
            {
                AssignReportTables(boRptBasic.ReportTypeNumber, ref strTransHead, ref strTransDetail, ref strServiceTable);

                strQuery = "SELECT " + strTransHead + ".TransHeadNumber, " + strTransHead + ".TransactionNumber, " + strTransHead + ".TransactionDate, ";
                // AccountType becomes text through CASE when IsSQLEngine is set and through nested
                // IIF otherwise; 1 gives Cash, 2 gives Credit and any other value, such as 3,
                // gives Card. Both forms must map the same codes or the report will read
                // differently per engine.
                if (DataAccess.BLL.BLDataAccess.IsSQLEngine)
                    strQuery += "CASE WHEN " + strTransHead + ".AccountType = 1 THEN 'Cash' ELSE " +
                                    "CASE WHEN " + strTransHead + ".AccountType = 2 THEN 'Credit' ELSE 'Card' END END AS AccountType, ";
                else
                    strQuery += "IIF((" + strTransHead + ".AccountType = 1), 'Cash', " +
                                    "IIF((" + strTransHead + ".AccountType = 2), 'Credit', 'Card')) AS AccountType, ";
                strQuery += "MstrAreaCodes.AreaCodeName, " + strTransHead + ".CustomerName, " + strTransHead + ".CustomerPhone, " + strTransHead + ".DiscountAmount, " + strTransHead + ".TransactionAmount ";
                // The join chain runs head to ledger details to area codes, so the area comes from
                // the ledger's record rather than the invoice, and an invoice appears once for
                // each matching ledger-detail row.
                strQuery += "FROM (" + strTransHead + " INNER JOIN MstrLedgerDetails ON " +
                                strTransHead + ".LedgerNumber = MstrLedgerDetails.LedgerNumber) " +
                                "INNER JOIN MstrAreaCodes ON MstrLedgerDetails.AreaCodeNumber = MstrAreaCodes.AreaCodeNumber ";
                strQuery += "WHERE (" + strTransHead + ".TransactionDate BETWEEN " +
                                chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " +
                                chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                if (BasicTools.BOL.BOGlobal.LocationNumber != 0) // IF LOCATIONWISE DATA IS NEEDED
                    strQuery += "AND (" + strTransHead + ".LocationNumber = " + BasicTools.BOL.BOGlobal.LocationNumber + ") ";
                if (boRptBasic.ReportKeyNumber != 0)
                {
                    strQuery += "AND (MstrLedgerDetails.AreaCodeNumber = " + boRptBasic.ReportKeyNumber + ") ";
                }
                // Sorting by area name, then invoice number, keeps each area's invoices together.
                strQuery += "ORDER BY MstrAreaCodes.AreaCodeName, " + strTransHead + ".TransactionNumber ";
                dtbData = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strQuery);

                return dtbData;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ShowReportInvoiceAreaWise", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Invoice list like the area-wise report, but arranged by the cost centre stored on the
        /// head; a non-zero ReportKeyNumber keeps only that cost centre.
        /// </summary>
        public DataTable ShowReportInvoiceCostCentre(BOReportBasic boRptBasic)
        {
            String strTransHead = "";
            String strTransDetail = "";
            String strServiceTable = "";
            String strQuery = "";

            DataTable dtbData = new DataTable();

            try
            {
                AssignReportTables(boRptBasic.ReportTypeNumber, ref strTransHead, ref strTransDetail, ref strServiceTable);

                strQuery = "SELECT " + strTransHead + ".TransHeadNumber, " + strTransHead + ".TransactionNumber, " + strTransHead + ".TransactionDate, ";
                // Same AccountType mapping as the area-wise report; the two must stay in step.
                if(DataAccess.BLL.BLDataAccess.IsSQLEngine)
                    strQuery += "CASE WHEN " + strTransHead + ".AccountType = 1 THEN 'Cash' ELSE " +
                                    "CASE WHEN " + strTransHead + ".AccountType = 2 THEN 'Credit' ELSE 'Card' END END AS AccountType, ";
                else
                    strQuery += "IIF((" + strTransHead + ".AccountType = 1), 'Cash', " +
                               "IIF((" + strTransHead + ".AccountType = 2), 'Credit', 'Card')) AS AccountType, ";
                strQuery += "MstrCostCentres.CostCentreName, " + strTransHead + ".CustomerName, " + strTransHead + ".CustomerPhone, " + strTransHead + ".DiscountAmount, " + strTransHead + ".TransactionAmount ";
                // The LEFT OUTER JOIN keeps invoices with no cost centre or one with no master
                // row; their CostCentreName is null, and on SQL Server such rows sort before named
                // ones in ascending order.
                strQuery += "FROM (" + strTransHead + " LEFT OUTER JOIN MstrCostCentres ON " +
                                strTransHead + ".CostCentreNumber = MstrCostCentres.CostCentreNumber) ";
                strQuery += "WHERE (" + strTransHead + ".TransactionDate BETWEEN " +
                                chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " +
                                chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                if (BasicTools.BOL.BOGlobal.LocationNumber != 0) // IF LOCATIONWISE DATA IS NEEDED
                    strQuery += "AND (" + strTransHead + ".LocationNumber = " + BasicTools.BOL.BOGlobal.LocationNumber + ") ";
                // The key is compared with the head's CostCentreNumber, so with a key set only
                // invoices with that cost centre remain.
                if (boRptBasic.ReportKeyNumber != 0)
                {
                    strQuery += "AND (" + strTransHead + ".CostCentreNumber = " + boRptBasic.ReportKeyNumber + ") ";
                }
                // Ordering by cost-centre name, then invoice number, keeps each centre's invoices
                // together.
                strQuery += "ORDER BY MstrCostCentres.CostCentreName, " + strTransHead + ".TransactionNumber ";
                dtbData = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strQuery);

                return dtbData;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ShowReportInvoiceCostCentre", ex.Message);
                return null;
            }
        }
    }
}
