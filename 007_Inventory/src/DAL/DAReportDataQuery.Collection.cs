/*
 * Builds SQL text for the counter collection, collection listing, pending sales, postponement,
 * export and member sales reports, runs each through BLDataAccess.ExecuteDataQuery and returns the
 * resulting DataTable. Each method reads a report parameter object: its start and stop dates,
 * wrapped in the shared chrDate delimiter, bound most queries, and ReportTypeNumber and
 * ReportKeyNumber choose layouts or filters. The counter-wise and pending queries also narrow to
 * BOGlobal.LocationNumber when it is non-zero. On an exception every method returns null, and some
 * also record the error in objErr. ShowReportMemberWiseItem also writes footer totals back into
 * the parameter object it was given.
 */
using System;
using System.Data;
using BasicTools.BOL;
using Accounts.BLL;
using GeneralTools.BOL;
using TransTools.BOL;
using DataAccess.BLL;

namespace Inventory.DAL
{
    public partial class DAReportDataQuery
    {
        /// <summary>
        /// Sums collection amounts per counter or per user by pivoting amounts on account type or
        /// transaction type into fixed columns. It unions two pivots that share one nine-column
        /// layout, then groups the union by CounterUser.
        /// </summary>
        public DataTable ReportCounterWiseCollection(BOReportBasic boRptBasic)
        {
            string strSQLCommand = "";
            DataTable dtbTable = new DataTable();

            try
            {
                if (BLDataAccess.IsSQLEngine == true)
                {
                    // The outer query adds up the per-row columns of both pivots, so each counter
                    // gets one row whichever pivot its amounts came from.
                    strSQLCommand = "SELECT CounterUser, SUM(SalesCashAmount) AS SalesCash, SUM(SalesCreditAmount) AS SalesCredit, SUM(SalesCardAmount) AS SalesCard, SUM(ReturnCashAmount) AS ReturnCash, SUM(ReturnCreditAmount) AS ReturnCredit, SUM(ReturnCardAmount) AS ReturnCard, ";
                    strSQLCommand += "SUM(CashReceiptAmount) AS CashReceipt, SUM(CashPaymentAmount) AS CashPayment, ";
                    // TotalSales is the sum of the three sales columns. For example, cash 500,
                    // credit 300 and card 200 give 1000.
                    strSQLCommand += "SUM(SalesCashAmount) + SUM(SalesCreditAmount) + SUM(SalesCardAmount) AS TotalSales, SUM(ReturnCashAmount) + SUM(ReturnCreditAmount) + SUM(ReturnCardAmount) AS TotalReturn, ";
                    // CashDifference is cash in minus cash out. For example, SalesCash 500 plus
                    // CashReceipt 200, minus ReturnCash 50 and CashPayment 100, gives 550.
                    strSQLCommand += "(SUM(SalesCashAmount) + SUM(CashReceiptAmount) - SUM(ReturnCashAmount) - SUM(CashPaymentAmount)) AS CashDifference ";
                    strSQLCommand += "FROM (";
                    // ISNULL turns a missing pivot cell into 0. For example, a counter with cash
                    // sales but no card sales gets 0, not null, in SalesCardAmount, so the outer
                    // SUMs and additions stay numeric.
                    strSQLCommand += "SELECT CounterUser, ISNULL([1], 0) AS SalesCashAmount, ISNULL([2], 0) AS SalesCreditAmount, ISNULL([3], 0) AS SalesCardAmount, 0 AS ReturnCashAmount, 0 AS ReturnCreditAmount, 0 AS ReturnCardAmount, 0 AS CashReceiptAmount, 0 AS CashPaymentAmount ";
                    strSQLCommand += "FROM (";
                    strSQLCommand += "SELECT TransCollectionHead.AccountType, TransCollectionHead.TransactionAmount, ";
                    // ReportTypeNumber 2 groups by the CounterName stored on each head. Any other
                    // value groups by the user name from MstrUsers. The LEFT OUTER JOIN keeps
                    // heads whose UserNumber has no user row, and they fall under a null
                    // CounterUser.
                    if (boRptBasic.ReportTypeNumber == 2)
                    {
                        strSQLCommand += "TransCollectionHead.CounterName AS CounterUser ";
                        strSQLCommand += "FROM TransCollectionHead ";
                    }
                    else
                    {
                        strSQLCommand += "MstrUsers.UserName AS CounterUser ";
                        strSQLCommand += "FROM TransCollectionHead LEFT OUTER JOIN MstrUsers ON TransCollectionHead.UserNumber = MstrUsers.UserNumber ";
                    }
                    // BETWEEN includes both the start and the stop date.
                    strSQLCommand += "WHERE (TransCollectionHead.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                    // A LocationNumber of 0 applies no location filter, so every location is
                    // included.
                    if (BasicTools.BOL.BOGlobal.LocationNumber != 0)
                        strSQLCommand += "AND (TransCollectionHead.LocationNumber = " + BasicTools.BOL.BOGlobal.LocationNumber + ") ";
                    // Heads that have any TransCardPayment row of type 102 are left out of this
                    // branch. The next branch adds them back through their card payment rows, so
                    // no head is counted twice.
                    strSQLCommand += "AND (NOT (TransHeadNumber IN(SELECT DISTINCT TransHeadNumber FROM TransCardPayment WHERE (TransTypeNumber = " + 102 + ")))) ";
                    // UNION ALL keeps duplicate rows. This matters because two payments with equal
                    // amounts must both be summed.
                    strSQLCommand += "UNION ALL ";
                    // For card-paid heads, the account type comes from the credit card master
                    // rather than from the head. Each card payment row lands in the pivot column
                    // of that card's AccountType.
                    strSQLCommand += "SELECT MstrCreditCards.AccountType, TransCardPayment.TransactionAmount, ";
                    if (boRptBasic.ReportTypeNumber == 2)
                    {
                        strSQLCommand += "TransCollectionHead.CounterName AS CounterUser ";
                    }
                    // This block is added for every ReportTypeNumber other than 2, as the first branch
                    // of the union treats every value other than 2 as the per-user layout. Both
                    // branches of the union must project the same three columns in the same order.
                    if (boRptBasic.ReportTypeNumber != 2)
                    {
                        strSQLCommand += "MstrUsers.UserName AS CounterUser ";
                    }
                    // The INNER JOINs drop card payments whose card or head row is missing. The
                    // user join is added only for the per-user layout, matching the column chosen
                    // above.
                    strSQLCommand += "FROM TransCardPayment INNER JOIN MstrCreditCards ON TransCardPayment.CreditCardNumber = MstrCreditCards.CreditCardNumber INNER JOIN TransCollectionHead ON TransCardPayment.TransHeadNumber = TransCollectionHead.TransHeadNumber ";
                    if (boRptBasic.ReportTypeNumber != 2)
                    {
                        strSQLCommand += "LEFT OUTER JOIN MstrUsers ON TransCollectionHead.UserNumber = MstrUsers.UserNumber ";
                    }
                    strSQLCommand += "WHERE (TransCollectionHead.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                    if (BasicTools.BOL.BOGlobal.LocationNumber != 0)
                        strSQLCommand += "AND (TransCollectionHead.LocationNumber = " + BasicTools.BOL.BOGlobal.LocationNumber + ") ";
                    // This is the counterpart of the exclusion in the first branch: only type 102
                    // card payments are taken here.
                    strSQLCommand += "AND (TransCardPayment.TransTypeNumber = " + 102 + ")";
                    // PIVOT groups by the columns not named in it, which leaves CounterUser only.
                    // AccountType values other than 1, 2 and 3 add nothing to the three amount
                    // columns.
                    strSQLCommand += ") AS SourceTable PIVOT(SUM(TransactionAmount) FOR AccountType IN([1],[2],[3])) AS PivotTable ";
                    // The second pivot handles ledger entries. It fills only the receipt and
                    // payment columns and projects zeros for the sales and return columns, so its
                    // rows line up with the first pivot's layout.
                    strSQLCommand += "UNION ALL ";
                    // Cash Transactions
                    strSQLCommand += "SELECT CounterUser, 0 AS SalesCashAmount, 0 AS SalesCreditAmount, 0 AS SalesCardAmount, 0 AS ReturnCashAmount, 0 AS ReturnCreditAmount, 0 AS ReturnCardAmount, ISNULL([11], 0) AS CashReceiptAmount, ISNULL([12], 0) AS CashPaymentAmount ";
                    strSQLCommand += "FROM ( ";
                    // The same ReportTypeNumber rule picks the counter name or the user name, this
                    // time from TransLedgerMain.
                    strSQLCommand += "SELECT TransLedgerMain.TransTypeNumber, TransLedgerMain.TransactionAmount, ";
                    if (boRptBasic.ReportTypeNumber == 2)
                    {
                        strSQLCommand += "TransLedgerMain.CounterName AS CounterUser ";
                        strSQLCommand += "FROM TransLedgerMain ";
                    }
                    else
                    {
                        strSQLCommand += "MstrUsers.UserName AS CounterUser ";
                        strSQLCommand += "FROM TransLedgerMain LEFT OUTER JOIN MstrUsers ON TransLedgerMain.UserNumber = MstrUsers.UserNumber ";
                    }
                    // The join to the book ledger allows filtering on the book's ledger group
                    // below. Entries whose book ledger is missing are dropped.
                    strSQLCommand += "INNER JOIN MstrLedger ON TransLedgerMain.LedgerNumberBook = MstrLedger.LedgerNumber ";
                    strSQLCommand += "WHERE (TransLedgerMain.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                    if (BasicTools.BOL.BOGlobal.LocationNumber != 0)
                        strSQLCommand += "AND (TransLedgerMain.LocationNumber = " + BasicTools.BOL.BOGlobal.LocationNumber + ") ";
                    // Only entries whose book ledger belongs to group 11 take part.
                    strSQLCommand += "AND (MstrLedger.LedgerGroupNumber = " + "11" + ")";
                    // Transaction types 11 and 12 become the receipt and payment columns. Other
                    // types add nothing.
                    strSQLCommand += ") AS SourceTable PIVOT(SUM(TransactionAmount) FOR TransTypeNumber IN([11],[12])) AS PivotTable ";
                    // The union of both pivots is named CounterReport, so the outer SELECT can
                    // group it per counter.
                    strSQLCommand += ") AS CounterReport ";
                    strSQLCommand += "GROUP BY CounterUser ";
                    strSQLCommand += "ORDER BY CounterUser";
                }

                // The statement is run only here, after all the fragments are joined.
                dtbTable = BLDataAccess.ExecuteDataQuery(strSQLCommand);
                // The error state of the data access layer is taken over into objErr, so the
                // caller reads the query's outcome from this class.
                objErr = BLDataAccess.objErr;

                return dtbTable;
            }
            catch (Exception Ex)
            {
                // On an exception, a General error is recorded under this method's name and null
                // is returned, so callers must test for null before binding the result.
                objErr.SetError((sbyte)BOError.Error.General, "ReportCounterWiseCollection", Ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Lists the collection head rows in the date range, ordered by head number. Unlike the
        /// counter report, it applies no location or layout filter.
        /// </summary>
        public DataTable ShowReportCounterCollection(BOReportBasic boRptBasic)
        {
            string strSQLCommand = "";
            DataTable dtbTable = new DataTable();

            try
            {
                // Returns tender and balance cash alongside the net, discount and round-off
                // amounts, one row per head.
                strSQLCommand = "SELECT TransHeadNumber, TransactionNumber, TransactionDate, CustomerName, TransactionAmount, NetAmount, DiscountAmount, RoundOffAmount, TenderCash, BalanceCash ";
                strSQLCommand += "FROM TransCollectionHead ";
                strSQLCommand += "WHERE (TransCollectionHead.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                strSQLCommand += "ORDER BY TransHeadNumber";

                dtbTable = BLDataAccess.ExecuteDataQuery(strSQLCommand);
                objErr = BLDataAccess.objErr;

                return dtbTable;
            }
            catch (Exception Ex)
            {
                objErr.SetError((sbyte)BOError.Error.General, "ShowReportCounterCollection", Ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Lists each collection head in the date range with its type 102 details under the sales
        /// columns and its type 103 details under the return columns.
        /// </summary>
        public DataTable ShowReportCollectionDetails(BOReportBasic boRptBasic)
        {
            string strSQLCommand = "";
            DataTable dtbTable = new DataTable();

            try
            {
                // MinOfSalesNumber and MinOfReturnNumber hold the smallest detail transaction
                // number of each kind. For example, sales details numbered 15 and 12 with amounts
                // 100 and 40 give 12 and a SalesAmount of 140.
                strSQLCommand = "SELECT TransCollectionHead.TransHeadNumber, TransCollectionHead.TransactionNumber, TransCollectionHead.TransactionDate, TransCollectionHead.CustomerName, TransCollectionHead.TransactionAmount, SalesCollection.TransactionNumber AS MinOfSalesNumber, SalesCollection.TransactionAmount AS SalesAmount, ReturnCollection.TransactionNumber AS MinOfReturnNumber, ReturnCollection.TransactionAmount AS ReturnAmount ";
                strSQLCommand += "FROM TransCollectionHead ";
                // Each derived table collapses the details to one row per head. Because of that,
                // the joins cannot multiply head rows.
                strSQLCommand += "LEFT OUTER JOIN (SELECT TransHeadNumber, MIN(TransactionNumber) AS TransactionNumber, SUM(TransactionAmount) AS TransactionAmount ";
                strSQLCommand += "FROM TransCollectionDetails AS TransCollectionReturn ";
                strSQLCommand += "WHERE (TransTypeNumberMain = " + 103 + ") ";
                strSQLCommand += "GROUP BY TransHeadNumber ";
                strSQLCommand += ") AS ReturnCollection ON TransCollectionHead.TransHeadNumber = ReturnCollection.TransHeadNumber ";
                // LEFT OUTER JOIN keeps heads that have no details of a kind, leaving that kind's
                // number and amount null.
                strSQLCommand += "LEFT OUTER JOIN (SELECT TransHeadNumber, MIN(TransactionNumber) AS TransactionNumber, SUM(TransactionAmount) AS TransactionAmount ";
                strSQLCommand += "FROM TransCollectionDetails AS TransCollectionSales ";
                strSQLCommand += "WHERE (TransTypeNumberMain = " + 102 + ") ";
                strSQLCommand += "GROUP BY TransHeadNumber ";
                strSQLCommand += ") AS SalesCollection ON TransCollectionHead.TransHeadNumber = SalesCollection.TransHeadNumber ";
                // Only the head's own date bounds the report. Detail rows are matched by head
                // number whatever their dates.
                strSQLCommand += "WHERE (TransCollectionHead.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                strSQLCommand += "ORDER BY TransCollectionHead.TransHeadNumber";

                dtbTable = BLDataAccess.ExecuteDataQuery(strSQLCommand);
                objErr = BLDataAccess.objErr;

                return dtbTable;
            }
            catch (Exception Ex)
            {
                objErr.SetError((sbyte)BOError.Error.General, "ShowReportCollectionDetails", Ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Lists sales heads in the date range that have no type 102 collection detail pointing at
        /// them through TransHeadNumberMain. It also returns customer contact and GST fields.
        /// </summary>
        public DataTable ShowReportCollectionPending(BOReportGeneral boRptBasic)
        {
            string strSQLCommand;
            string strSQLCommand2 = "";
            string strTableName;
            DataTable dtbTable = new DataTable();

            try
            {
                // The table name is held in one variable and reused in the FROM, WHERE and ORDER
                // BY fragments.
                strTableName = "TransSalesHead";
                strSQLCommand = "SELECT TransHeadNumber, TransactionNumber, TransactionDate, ";
                // The account type number is rendered as text: 1 gives Cash, 2 gives Credit, and
                // any other value gives Card. The CASE form is used for the SQL engine and IIF for
                // the other engine.
                if (BLDataAccess.IsSQLEngine == true)
                {
                    strSQLCommand += "CASE WHEN AccountType = 1 THEN 'Cash' ELSE CASE WHEN AccountType = 2 THEN 'Credit' ELSE 'Card' END END ";
                }
                else
                {
                    strSQLCommand += "IIF(AccountType = 1, 'Cash',IIF(AccountType = 2, 'Credit','Card'))";
                }
                strSQLCommand += "AS AccountType, CustomerName, CustomerAddress, CustomerPlace, CustomerPhone, GSTNumber, DiscountAmount, TransactionAmount ";
                // The WHERE clause is opened here. The location and NOT IN fragments after it each
                // begin with AND.
                strSQLCommand += "FROM " + strTableName + " " + "WHERE (" + strTableName + ".TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";

                if (BasicTools.BOL.BOGlobal.LocationNumber != 0)
                    strSQLCommand += "AND (" + strTableName + ".LocationNumber = " + BasicTools.BOL.BOGlobal.LocationNumber + ") ";
                // This subquery lists every sales head already referenced by a type 102 collection
                // detail.
                strSQLCommand2 = "SELECT TransHeadNumberMain FROM TransCollectionDetails WHERE (TransTypeNumberMain = 102)";

                // The NOT IN test is appended whether or not the location filter was added,
                // because the WHERE clause was already opened.
                strSQLCommand += "AND (" + strTableName + ".TransHeadNumber NOT IN (" + strSQLCommand2 + ")) ";
                strSQLCommand += "ORDER BY " + strTableName + ".TransactionNumber ";

                dtbTable = BLDataAccess.ExecuteDataQuery(strSQLCommand);

                return dtbTable;
            }
            catch (Exception Ex)
            {
                // On failure, null is returned and objErr is left unchanged.
                return null;
            }
        }

        /// <summary>
        /// Lists contact postponements whose PostponeDate, not their transaction date, falls in the
        /// range, with ledger code, ledger name and area code.
        /// </summary>
        public System.Data.DataTable ShowReportCollectionPostpond(BOReportGeneral boRptBasic)
        {
            string strSQLCommand = "";
            System.Data.DataTable dtbTable = new System.Data.DataTable();

            try
            {
                strSQLCommand = "SELECT TransContactPostpone.TransHeadNumber, TransContactPostpone.TransactionDate, TransContactPostpone.LedgerNumber, MstrLedger.LedgerCode, MstrLedger.LedgerName, MstrLedgerDetails.AreaCodeNumber, TransContactPostpone.PostponeDate, TransContactPostpone.TransactionAmount, TransContactPostpone.TransactionRemarks ";
                // The RIGHT OUTER JOINs keep every postponement even when its ledger or ledger
                // details row is missing. In that case the ledger columns come back null.
                strSQLCommand += "FROM MstrLedgerDetails RIGHT OUTER JOIN MstrLedger ON MstrLedgerDetails.LedgerNumber = MstrLedger.LedgerNumber RIGHT OUTER JOIN TransContactPostpone ON MstrLedger.LedgerNumber = TransContactPostpone.LedgerNumber ";
                strSQLCommand += "WHERE (TransContactPostpone.PostponeDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";

                // ReportTypeNumber is used here as an area code number, and 0 means all areas. A
                // non-zero value also drops postponements with no details row, because a null area
                // code never equals the number.
                if (boRptBasic.ReportTypeNumber != 0)
                    strSQLCommand += "AND (MstrLedgerDetails.AreaCodeNumber = " + boRptBasic.ReportTypeNumber + ") ";

                strSQLCommand += "ORDER BY TransContactPostpone.TransHeadNumber ";

                dtbTable = BLDataAccess.ExecuteDataQuery(strSQLCommand);

                return dtbTable;
            }
            catch (Exception Ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Builds a flat export query chosen by ReportTypeNumber: 1 gives items, 2 gives ledgers, 3
        /// gives purchase lines and 4 gives sales lines. Only the purchase and sales layouts are
        /// bounded by date.
        /// </summary>
        public System.Data.DataTable ShowReportExportDataExcelTally(BOReportGeneral boRptBasic)
        {
            string strSQLCommand = "";
            System.Data.DataTable dtbTable = new System.Data.DataTable();

            try
            {
                // Each case sets the complete statement. The cases appear in the order 1, 2, 4, 3,
                // but the order has no effect.
                switch (boRptBasic.ReportTypeNumber)
                {
                    case 1:
                        // CGSTRate is half the GST rate rounded to two places. For example, 18
                        // gives 9 and 5 gives 2.5. OtherValues is a blank trailing column.
                        strSQLCommand = "SELECT MstrItems.ItemNumber, MstrItems.ItemName, MstrItems.ItemCode, MstrItemGroups.ItemGroupName, MstrCategory.CategoryName, MstrUnits.UnitName, MstrItems.ItemRemarks, MstrHSNCode.HSNCode, MstrItems.GSTRate, ROUND(MstrItems.GSTRate / 2, 2) AS CGSTRate, MstrItems.CessRate, MstrItems.KFCRate, MstrItems.AddCessRate, '' AS OtherValues ";
                        strSQLCommand += "FROM MstrItems LEFT OUTER JOIN MstrUnits ON MstrItems.UnitNumberBasic = MstrUnits.UnitNumber LEFT OUTER JOIN MstrHSNCode ON MstrItems.HSNNumber = MstrHSNCode.HSNNumber LEFT OUTER JOIN MstrItemGroups ON MstrItems.ItemGroupNumber = MstrItemGroups.ItemGroupNumber LEFT OUTER JOIN MstrCategory ON MstrItems.CategoryNumber = MstrCategory.CategoryNumber ";
                        strSQLCommand += "ORDER BY MstrItems.ItemName";
                        break;
                    case 2:
                        // The RIGHT OUTER JOINs keep every ledger, even one with no details or no
                        // state row.
                        strSQLCommand = "SELECT MstrLedger.LedgerNumber, MstrLedger.LedgerName, MstrLedgerGroup.LedgerGroupName, MstrLedgerDetails.VoucherMatching, MstrLedgerDetails.LedgerCreditDays, MstrLedgerDetails.HouseName, MstrLedgerDetails.LedgerPlace, MstrLedgerDetails.LedgerPost, MstrStateCode.StateName, MstrLedgerDetails.PostalCode, MstrLedgerDetails.ContactPerson, MstrLedgerDetails.PhoneNumber, MstrLedgerDetails.LedgerEmail, MstrLedgerDetails.PANCardNumber, MstrLedgerDetails.GSTNumber, '' AS OtherValues ";
                        strSQLCommand += "FROM MstrStateCode RIGHT OUTER JOIN MstrLedgerDetails ON MstrStateCode.StateNumber = MstrLedgerDetails.StateNumber RIGHT OUTER JOIN MstrLedger ON MstrLedgerDetails.LedgerNumber = MstrLedger.LedgerNumber LEFT OUTER JOIN MstrLedgerGroup ON MstrLedger.LedgerGroupNumber = MstrLedgerGroup.LedgerGroupNumber ";
                        strSQLCommand += "ORDER BY MstrLedger.LedgerName";
                        break;
                    case 4:
                        // VoucherNumber joins the series name to the transaction number converted
                        // to varchar(10). For example, series S with number 125 gives S125.
                        strSQLCommand = "SELECT TransSalesHead.TransHeadNumber, MstrSeries.SeriesName + CONVERT(varchar(10), TransSalesHead.TransactionNumber) AS VoucherNumber, TransSalesHead.TransactionDate, TransSalesHead.DocumentNumber, TransSalesHead.DocumentDate, TransSalesHead.CustomerName, TransSalesHead.GSTNumber, MstrItems.ItemName, MstrUnits.UnitName, MstrHSNCode.HSNCode, TransSalesDetails.SalesTaxRate, TransSalesDetails.ItemQuantity, TransSalesDetails.ItemNetAmount, TransSalesDetails.IGSTAmount, TransSalesDetails.CGSTAmount, TransSalesDetails.SGSTAmount, TransSalesDetails.ItemCessAmount, TransSalesDetails.ItemKFCAmount, TransSalesDetails.ItemTotalAmount,'' AS OtherValues ";
                        // The final ON pairs with the RIGHT OUTER JOIN to TransSalesHead. So every
                        // head and detail line is kept, and item and HSN columns are null when the
                        // item row is missing.
                        strSQLCommand += "FROM MstrHSNCode RIGHT OUTER JOIN MstrItems ON MstrHSNCode.HSNNumber = MstrItems.HSNNumber RIGHT OUTER JOIN TransSalesHead INNER JOIN TransSalesDetails ON TransSalesHead.TransHeadNumber = TransSalesDetails.TransHeadNumber LEFT OUTER JOIN MstrUnits ON TransSalesDetails.UnitNumber = MstrUnits.UnitNumber LEFT OUTER JOIN MstrSeries ON TransSalesHead.SeriesNumber = MstrSeries.SeriesNumber ON MstrItems.ItemNumber = TransSalesDetails.ItemNumber ";
                        strSQLCommand += "WHERE (TransSalesHead.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                        strSQLCommand += "ORDER BY TransSalesHead.TransHeadNumber";
                        break;
                    case 3:
                        {
                            // Mirrors the sales export for purchases, reading the same column
                            // names from the purchase tables.
                            strSQLCommand = "SELECT TransPurchaseHead.TransHeadNumber, MstrSeries.SeriesName + CONVERT(varchar(10), TransPurchaseHead.TransactionNumber) AS VoucherNumber, TransPurchaseHead.TransactionDate, TransPurchaseHead.DocumentNumber, TransPurchaseHead.DocumentDate, TransPurchaseHead.CustomerName, TransPurchaseHead.GSTNumber, MstrItems.ItemName, MstrUnits.UnitName, MstrHSNCode.HSNCode, TransPurchaseDetails.SalesTaxRate, TransPurchaseDetails.ItemQuantity, TransPurchaseDetails.ItemNetAmount, TransPurchaseDetails.IGSTAmount, TransPurchaseDetails.CGSTAmount, TransPurchaseDetails.SGSTAmount, TransPurchaseDetails.ItemCessAmount, TransPurchaseDetails.ItemKFCAmount, TransPurchaseDetails.ItemTotalAmount,'' AS OtherValues ";
                            strSQLCommand += "FROM MstrHSNCode RIGHT OUTER JOIN MstrItems ON MstrHSNCode.HSNNumber = MstrItems.HSNNumber RIGHT OUTER JOIN TransPurchaseHead INNER JOIN TransPurchaseDetails ON TransPurchaseHead.TransHeadNumber = TransPurchaseDetails.TransHeadNumber LEFT OUTER JOIN MstrUnits ON TransPurchaseDetails.UnitNumber = MstrUnits.UnitNumber LEFT OUTER JOIN MstrSeries ON TransPurchaseHead.SeriesNumber = MstrSeries.SeriesNumber ON MstrItems.ItemNumber = TransPurchaseDetails.ItemNumber ";
                            strSQLCommand += "WHERE (TransPurchaseHead.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                            strSQLCommand += "ORDER BY TransPurchaseHead.TransHeadNumber";
                            break;
                        }
                }

                // The statement built by the chosen case is run here.
                dtbTable = BLDataAccess.ExecuteDataQuery(strSQLCommand);

                return dtbTable;
            }
            catch (Exception Ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Lists sales heads in the date range with remarks, phone, discount and round-off values,
        /// optionally narrowed to one ledger or one member.
        /// </summary>
        public System.Data.DataTable ShowReportMemberInvoice(BOReportBasic boRptBasic)
        {
            string strSQLCommand = "";
            System.Data.DataTable dtbTable = new System.Data.DataTable();

            try
            {
                strSQLCommand = "SELECT TransHeadNumber, TransactionNumber, TransactionDate, CustomerName, TransactionAmount, TransactionRemarks, CustomerPhone, DiscountRate, DiscountAmount, RoundOffAmount ";
                strSQLCommand += "FROM TransSalesHead ";
                strSQLCommand += "WHERE (TransSalesHead.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";

                // A filter applies only when both numbers are non-zero. ReportTypeNumber 1 matches
                // ReportKeyNumber against LedgerNumber and 2 matches it against MemberNumber. Any
                // other type leaves the list unfiltered.
                if ((boRptBasic.ReportTypeNumber != 0) && (boRptBasic.ReportKeyNumber != 0))
                {
                    if (boRptBasic.ReportTypeNumber == 1)
                        strSQLCommand += "AND (TransSalesHead.LedgerNumber = " + boRptBasic.ReportKeyNumber + ") ";
                    else if (boRptBasic.ReportTypeNumber == 2)
                        strSQLCommand += "AND (TransSalesHead.MemberNumber = " + boRptBasic.ReportKeyNumber + ") ";
                }

                strSQLCommand += "ORDER BY TransSalesHead.TransHeadNumber";

                dtbTable = BLDataAccess.ExecuteDataQuery(strSQLCommand);

                return dtbTable;
            }
            catch (Exception Ex)
            {
                objErr.SetError((sbyte)BOError.Error.Class, "ShowReportMemberWiseItem", Ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Lists sold item lines per member in the date range, ordered by member, date and item
        /// name. For a ledger, it also fills the footer totals of the passed parameter object.
        /// </summary>
        public System.Data.DataTable ShowReportMemberWiseItem(BOReportBasic boRptBasic)
        {
            string strSQLCommand = "";
            System.Data.DataTable dtbTable = new System.Data.DataTable();
            // The accounts report object is created before the try block and supplies the ledger
            // balances used for the footers.
            BLReportAccounts objReportAccounts = new BLReportAccounts();

            try
            {
                strSQLCommand = "SELECT TransSalesHead.TransHeadNumber, TransSalesHead.TransactionNumber, TransSalesHead.TransactionDate, TransSalesHead.CustomerName, TransSalesHead.TransactionAmount, TransSalesHead.AccountType, TransSalesHead.LedgerNumber, TransSalesHead.MemberNumber, MstrMember.MemberName, MstrMember.MemberCode, MstrItems.ItemName, TransSalesDetails.ItemQuantity, TransSalesDetails.ItemUnitPrice, TransSalesDetails.GrossAmount, TransSalesDetails.ItemDiscAmount, TransSalesDetails.ItemNetAmount, TransSalesDetails.SalesTaxAmount, TransSalesDetails.ItemTotalAmount ";
                // The INNER JOINs drop sales lines whose item or member row is missing, so sales
                // with no matching member do not appear.
                strSQLCommand += "FROM TransSalesHead INNER JOIN TransSalesDetails ON TransSalesHead.TransHeadNumber = TransSalesDetails.TransHeadNumber INNER JOIN MstrItems ON TransSalesDetails.ItemNumber = MstrItems.ItemNumber INNER JOIN MstrMember ON TransSalesHead.MemberNumber = MstrMember.MemberNumber ";
                strSQLCommand += "WHERE (TransSalesHead.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";

                // Here ReportTypeNumber itself is the ledger number, and 0 means every ledger.
                if (boRptBasic.ReportTypeNumber != 0)
                    strSQLCommand += "AND (TransSalesHead.LedgerNumber = " + boRptBasic.ReportTypeNumber + ") ";

                // The member filter can be combined with the ledger filter. A ReportKeyNumber of 0
                // means every member.
                if (boRptBasic.ReportKeyNumber != 0)
                    strSQLCommand += "AND (TransSalesHead.MemberNumber = " + boRptBasic.ReportKeyNumber + ") ";
                strSQLCommand += "ORDER BY MstrMember.MemberName, TransSalesHead.TransactionDate, MstrItems.ItemName";

                dtbTable = BLDataAccess.ExecuteDataQuery(strSQLCommand);

                // Footers are filled only when a ledger was chosen, because opening, closing and
                // receipt amounts belong to one ledger.
                if (boRptBasic.ReportTypeNumber != 0)
                {
                    // The footers are written into the caller's parameter object. The opening
                    // balance is taken at the start date and the closing balance at the stop date,
                    // and each value is formatted with two decimals, for example 1234.5 becomes
                    // 1234.50.
                    boRptBasic.FooterValue1 = objReportAccounts.LedgerOpening(boRptBasic.ReportTypeNumber, boRptBasic.ReportStartDate).ToString("0.00");
                    boRptBasic.FooterValue4 = objReportAccounts.LedgerClosing(boRptBasic.ReportTypeNumber, boRptBasic.ReportStopDate).ToString("0.00");
                    // FooterValue3 holds the ledger's receipts between the start and stop dates.
                    boRptBasic.FooterValue3 = objReportAccounts.LedgerReceiptAmount(boRptBasic.ReportTypeNumber, boRptBasic.ReportStartDate, boRptBasic.ReportStopDate).ToString("0.00");
                    // FooterValue2 sums ItemTotalAmount over every returned line, so it reflects
                    // the member filter as well as the ledger filter.
                    boRptBasic.FooterValue2 = BasicTools.BLL.BLCommon.UnboxDouble(dtbTable.Compute("SUM(ItemTotalAmount)", "")).ToString("0.00");
                }

                return dtbTable;
            }
            catch (Exception Ex)
            {
                // On an exception, a Class error is recorded and null is returned, so callers must
                // check the result and treat the footers as unset.
                objErr.SetError((sbyte)BOError.Error.Class, "ShowReportMemberWiseItem", Ex.Message);
                return null;
            }
        }
    }
}
