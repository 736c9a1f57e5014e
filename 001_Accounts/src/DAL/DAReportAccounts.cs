/*
 * Builds accounting report tables from SQL that is assembled as strings and run through
 * BLDataAccess.ExecuteDataQuery. ShowReport is the entry point: it reads the report number, sets
 * the title and sometimes the RDLC layout on the shared BOReportBasic, and hands off to a builder
 * in this class or another DA class. The ledger builders post-process the query result in memory,
 * adding opening, total, closing, header and running-balance rows. Each builder copies
 * BLDataAccess.objErr into objErr after querying, and on an exception records the message in
 * objErr and returns null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

using BasicTools.BLL;
using BasicTools.BOL;

using TransTools.BOL;

using FileAccess.BLL;

using GeneralTools.BLL;
using GeneralTools.BOL;

using DataAccess.BLL;
using MasterTools.BOL;

using Accounts.BOL;
using Accounts.BLL;

namespace Accounts.DAL
{
    public partial class DAReportAccounts
    {
        #region Public Members
        /// <summary>
        /// Static delegate slots for closing and opening stock valuation, shared by every instance
        /// and null until some caller assigns them.
        /// </summary>
        public static TransTools.BLL.CalculateClosingStock dlgCalcStockValueClosing = null;
        public static TransTools.BLL.CalculateOpeningStockValue dlgCalcStockValueOpening = null;
        #endregion
        #region Methods
        /// <summary>
        /// Dispatches on ReportNumber and returns the finished table. A report number that matches
        /// no case returns the empty table created below, not null. The passed object is changed as
        /// a side effect: ReportTitle, and for ageing also RDLCFileName, are written back so the
        /// caller can label and lay out the output.
        /// </summary>
        public DataTable ShowReport(BOReportBasic boRptBasic)
        {
            DataTable tblResult = new DataTable();
            try
            {
                switch (boRptBasic.ReportNumber)
                {
                    case (int)Accounts.BOL.BOReportBasic.ReportType.DayBook:
                        // The title is set before the builder runs, so a builder that reads
                        // ReportTitle sees the new value.
                        boRptBasic.ReportTitle = "Day Book";
                        tblResult = ShowDayBook(boRptBasic);
                        break;
                    case (int)Accounts.BOL.BOReportBasic.ReportType.Ledger:
                        boRptBasic.ReportTitle = "Account Ledger";
                        tblResult = ShowLedger(boRptBasic);
                        break;
                    case (int)Accounts.BOL.BOReportBasic.ReportType.LedgerGroup:
                        boRptBasic.ReportTitle = "Account Group Ledger";
                        tblResult = ShowGroupLedger(boRptBasic);
                        break;
                    case (int)Accounts.BOL.BOReportBasic.ReportType.CashBook:
                        boRptBasic.ReportTitle = "Account Book";
                        // Cash book reuses the ledger builder; only the title differs, so both
                        // reports rely on ReportKeyNumber naming the ledger.
                        tblResult = ShowLedger(boRptBasic);
                        break;
                    case (int)Accounts.BOL.BOReportBasic.ReportType.CashSummary:
                        boRptBasic.ReportTitle = "Account Book Summary";
                        tblResult = ShowBookSummary(boRptBasic);
                        break;
                    case (int)Accounts.BOL.BOReportBasic.ReportType.CashConsolidated:
                        boRptBasic.ReportTitle = "Account Book Monthly Statement";
                        tblResult = ShowBookConsolidated(boRptBasic);
                        break;
                    case (int)Accounts.BOL.BOReportBasic.ReportType.TrialBalance:
                        boRptBasic.ReportTitle = "Trial Balance";
                        tblResult = ShowTrialBalance(boRptBasic);
                        break;
                    case (int)Accounts.BOL.BOReportBasic.ReportType.ProfitnLoss:
                        boRptBasic.ReportTitle = "Profit and Loss Account";
                        tblResult = ShowProfitLossAccount(boRptBasic);
                        break;
                    case (int)Accounts.BOL.BOReportBasic.ReportType.BalanceSheet:
                        boRptBasic.ReportTitle = "Balance Sheet";
                        tblResult = ShowBalanceSheet(boRptBasic);
                        break;
                    case (int)Accounts.BOL.BOReportBasic.ReportType.CostCentreTrial:
                        boRptBasic.ReportTitle = "Cost Centre";
                        // Cost centre trial is built by a separate DAReportCostCentre instance,
                        // which receives the same report object.
                        tblResult = new DAReportCostCentre().ShowReport(boRptBasic);
                        break;
                    case (int)Accounts.BOL.BOReportBasic.ReportType.LedgerSchedule:
                        boRptBasic.ReportTitle = "Ledger Shedule";
                        tblResult = ShowLedgerSchedule(boRptBasic);
                        break;
                    case (int)Accounts.BOL.BOReportBasic.ReportType.AgeingAccounts:
                        boRptBasic.ReportTitle = "Accounts Ageing";
                        tblResult = ShowAccountsAgeing(boRptBasic);
                        // The summary layout is the default; it is replaced only when
                        // FilterKeyNumber is exactly 2, so any other filter value still uses the
                        // summary layout.
                        boRptBasic.RDLCFileName = "AccountsAgeing.rdlc"; //set as summary report by default
                        if (boRptBasic.FilterKeyNumber == 2)
                        {
                            boRptBasic.RDLCFileName = "AgeingDetails.rdlc"; //Set as details
                        }
                        break;
                    // These three report types share one builder and one title; the builder gets
                    // the unchanged ReportNumber to tell them apart.
                    case (int)Accounts.BOL.BOReportBasic.ReportType.CostCentreLedger:
                    case (int)Accounts.BOL.BOReportBasic.ReportType.CostCentreBook:
                    case (int)Accounts.BOL.BOReportBasic.ReportType.CostCentreScheduleIncome:
                        boRptBasic.ReportTitle = "Accounts Cost Centre";
                        tblResult = ShowCostCentreLedger(boRptBasic);
                        break;
                    case (int)Accounts.BOL.BOReportBasic.ReportType.YearMonthLedger:
                    case (int)Accounts.BOL.BOReportBasic.ReportType.YearMonthBook:
                        // The year/month ledger and book cases set no title here, so ReportTitle
                        // keeps whatever value the caller supplied.
                        tblResult = ShowLedgerJalnevel(boRptBasic);
                        break;
                    case (int)Accounts.BOL.BOReportBasic.ReportType.YearMonthTrialBalance:
                        boRptBasic.ReportTitle = "Ledger Report";
                        tblResult = ShowTrialJalnevel(boRptBasic);
                        break;
                    case (int)Accounts.BOL.BOReportBasic.ReportType.VoucherListing:
                        boRptBasic.ReportTitle = "Voucher Listing";
                        tblResult = ShowVoucherListing(boRptBasic);
                        break;
                    case (int)Accounts.BOL.BOReportBasic.ReportType.LedgerListView:
                        boRptBasic.ReportTitle = "Ledger List View";
                        tblResult = ShowLedgerList(boRptBasic);
                        break;
                    case (int)Accounts.BOL.BOReportBasic.ReportType.InvoicePending:
                        boRptBasic.ReportTitle = "Invoice Wise Pending";
                        tblResult = ShowInvoicePending(boRptBasic);
                        break;
                    case (int)Accounts.BOL.BOReportBasic.ReportType.FundFlow:
                        // Fund flow, reconciliation and the asset ledger, register, valuation and
                        // credit summary cases also leave ReportTitle as the caller set it.
                        tblResult = ShowFundFlow(boRptBasic);
                        break;
                    case (int)Accounts.BOL.BOReportBasic.ReportType.Reconcile:
                        tblResult = ShowReconciliation(boRptBasic);
                        break;
                    case (int)Accounts.BOL.BOReportBasic.ReportType.AssetItemList:
                        boRptBasic.ReportTitle = "Asset Item List";
                        tblResult = new DAReportAssetItem().ShowAssetItemList(boRptBasic);
                        break;
                    case (int)Accounts.BOL.BOReportBasic.ReportType.AssetLedger:
                        tblResult = new DAReportAssetItem().ShowAssetLedger(boRptBasic);
                        break;
                    case (int)Accounts.BOL.BOReportBasic.ReportType.AssetRegister:
                        tblResult = new DAReportAssetItem().ShowAssetRegister(boRptBasic);
                        break;
                    case (int)Accounts.BOL.BOReportBasic.ReportType.AssetValuation:
                        tblResult = new DAReportAssetItem().ShowAssetValuation(boRptBasic);
                        break;
                    case (int)Accounts.BOL.BOReportBasic.ReportType.CustomerCreditSummary:
                        tblResult = ShowCustomerCreditSummary(boRptBasic);
                        break;
                    case (int)Accounts.BOL.BOReportBasic.ReportType.MemberCreditSummary:
                        tblResult = ShowMemberCreditSummary(boRptBasic);
                        break;
                    case (int)Accounts.BOL.BOReportBasic.ReportType.LedgerMalayalam:
                        boRptBasic.ReportTitle = "Ledger";
                        tblResult = ShowLedgerMalayalam(boRptBasic);
                        break;
                    case (int)Accounts.BOL.BOReportBasic.ReportType.LedgerScheduleMalayalam:
                        boRptBasic.ReportTitle = "Ledger Shedule";
                        tblResult = ShowLedgerScheduleMalayalam (boRptBasic);
                        break;
                    case (int)Accounts.BOL.BOReportBasic.ReportType.LedgerBookWise:
                        boRptBasic.ReportTitle = "Ledger";
                        tblResult = ShowLedgerBookWise (boRptBasic);
                        break;
                    case (int)Accounts.BOL.BOReportBasic.ReportType.JournalDifference:
                        boRptBasic.ReportTitle = "JournalDifference";
                        tblResult = ShowJournalDifference (boRptBasic);
                        break;
                }
                return tblResult;
            }
            catch (Exception exc)
            {
                // Any exception in dispatch or in a builder that rethrows ends here; the caller
                // gets null and must read objErr for the message.
                objErr.SetError(BOError.ERROR_SYSTEM, "ShowReport", exc.Message);
                return null;
            }
        }
        /// <summary>
        /// Lists ledgers with their detail fields and group name, sorted by ledger name. The LEFT
        /// OUTER JOINs keep ledgers that have no details or group row, with nulls in those columns,
        /// until one of the filters below tests a details column.
        /// </summary>
        private DataTable ShowLedgerList(BOReportBasic boRptBasic)
        {
            string strSQLQuery = "";
            DataTable tblResult = new DataTable();
            try
            {
                strSQLQuery = "SELECT MstrLedger.LedgerNumber, MstrLedger.LedgerCode, MstrLedger.LedgerName, MstrLedgerDetails.HouseName, MstrLedgerDetails.LedgerPlace, MstrLedgerDetails.LedgerPost, MstrLedgerDetails.PhoneNumber, MstrLedgerDetails.GSTNumber, MstrLedgerGroup.LedgerGroupName ";
                strSQLQuery += "FROM ((MstrLedger LEFT OUTER JOIN MstrLedgerDetails ON MstrLedger.LedgerNumber = MstrLedgerDetails.LedgerNumber) LEFT OUTER JOIN MstrLedgerGroup ON MstrLedger.LedgerGroupNumber = MstrLedgerGroup.LedgerGroupNumber) ";
                // A ReportTypeNumber of 0 means every group except group number 0; any other value
                // limits the list to that one group.
                if (boRptBasic.ReportTypeNumber == 0)
                {
                    strSQLQuery += "WHERE (MstrLedger.LedgerGroupNumber <> 0) ";
                }
                else
                {
                    strSQLQuery += "WHERE (MstrLedger.LedgerGroupNumber = " + boRptBasic.ReportTypeNumber + ") ";
                }
                // A non-zero ReportKeyNumber filters on the details cost group. Because this
                // condition is in the WHERE clause, ledgers without a details row drop out
                // whenever it is applied.
                if (boRptBasic.ReportKeyNumber != 0)
                {
                    strSQLQuery += "AND (MstrLedgerDetails.CostGroupNumber = " + boRptBasic.ReportKeyNumber + ") ";
                }
                // GroupKeyNumber filters by area when GroupTypeNumber is 1 and by state when it is
                // 2; with any other type number the key is ignored and no filter is added.
                if (boRptBasic.GroupKeyNumber != 0)
                {
                    if (boRptBasic.GroupTypeNumber == 1)
                    {
                        strSQLQuery += "AND (MstrLedgerDetails.AreaCodeNumber = " + boRptBasic.GroupKeyNumber + ") ";
                    }
                    else if (boRptBasic.GroupTypeNumber == 2)
                    {
                        strSQLQuery += "AND (MstrLedgerDetails.StateNumber = " + boRptBasic.GroupKeyNumber + ") ";
                    }
                }
                strSQLQuery +=
                    "ORDER BY MstrLedger.LedgerName";
                // objErr is copied from the data layer right after the query, so a failed query
                // shows up in objErr even though no exception reached this method.
                tblResult = BLDataAccess.ExecuteDataQuery(strSQLQuery);
                objErr = BLDataAccess.objErr;
                return tblResult;
            }
            catch (Exception exc)
            {
                objErr.SetError(BOError.ERROR_SYSTEM, "", exc.Message);
                return null;
            }
        }
        /// <summary>
        /// Day book for the report date range. Every transaction yields two rows, one named after
        /// its book-side ledger and one after its head-side ledger, and these are grouped and
        /// ordered by date.
        /// </summary>
        private DataTable ShowDayBook(BOReportBasic boRptBasic)
        {
            string strSQLQuery = "",strReconcileDate="";
            DataTable tblResult = new DataTable();
            try
            {
                // Chooses the date used for both filtering and display. By default it is the
                // reconcile date, falling back to the transaction date. The MDB engine branch
                // drops ISNULL and uses the transaction date only. The BankReconcile test runs
                // last, so when that setting is on, the raw reconcile date is used on either
                // engine.
                strReconcileDate = "ISNULL(AccTransaction.ReconcileDate, AccTransaction.TransactionDate)";
                if(BLDataAccess.IsMDBEngine)
                {
                    strReconcileDate = "AccTransaction.TransactionDate";
                }
                if (BOSettingAccounts.BankReconcile == true)
                {
                    strReconcileDate = "AccTransaction.ReconcileDate";
                }
                // The outer query sums the inner amount columns under swapped names:
                // TransDebitAmount feeds CreditAmount and TransCreditAmount feeds DebitAmount.
                // Changing either alias moves amounts between the report's columns.
                strSQLQuery = "SELECT AccTransNumber, TransHeadNumber, TransTypeNumber, DateReconcile AS TransDate, LedgerName, TransactionRemarks AS TransNarration, SUM(TransDebitAmount) AS CreditAmount, SUM(TransCreditAmount) AS DebitAmount ";
                strSQLQuery += "FROM ";
                strSQLQuery += "( ";
                // First half: the transaction amount against its book-side ledger, carried in
                // TransDebitAmount. Rows whose book ledger is number 2 are left out. Dates are
                // formatted dd/MMM/yyyy and wrapped in chrDate.
                strSQLQuery += "SELECT AccTransaction.AccTransNumber, TransHeadNumber, TransTypeNumber, " + strReconcileDate + " AS DateReconcile, MstrLedger.LedgerName, AccTransaction.TransactionRemarks, AccTransaction.TransactionAmount AS TransDebitAmount, 0 AS TransCreditAmount ";
                strSQLQuery += "FROM AccTransaction INNER JOIN MstrLedger ON AccTransaction.LedgerNumberBook = MstrLedger.LedgerNumber ";
                strSQLQuery += "WHERE (AccTransaction.LedgerNumberBook <> 2) AND (" + strReconcileDate + " BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                if (BOGlobal.LocationNumber != 0)
                {
                    strSQLQuery += "AND (AccTransaction.LocationNumber = " + BOGlobal.LocationNumber + ") ";
                }
                strSQLQuery += "UNION ALL ";
                // Second half: the same transactions against their head-side ledger, carried in
                // TransCreditAmount. UNION ALL keeps duplicate rows, so two identical postings are
                // both counted.
                strSQLQuery += "SELECT AccTransaction.AccTransNumber, TransHeadNumber, TransTypeNumber, " + strReconcileDate + " AS DateReconcile, MstrLedger.LedgerName, AccTransaction.TransactionRemarks, 0  AS TransDebitAmount,  AccTransaction.TransactionAmount AS TransCreditAmount ";
                strSQLQuery += "FROM AccTransaction INNER JOIN MstrLedger ON AccTransaction.LedgerNumberHead = MstrLedger.LedgerNumber ";
                strSQLQuery += "WHERE (AccTransaction.LedgerNumberHead <> 2) AND ("+ strReconcileDate + " BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                if (BOGlobal.LocationNumber != 0)
                {
                    strSQLQuery += "AND (AccTransaction.LocationNumber = " + BOGlobal.LocationNumber + ") ";
                }
                strSQLQuery += ") DayBook ";
                // Grouping collapses rows with the same transaction, date, ledger and remarks into
                // one line. For example, two postings of 100 and 50 to the same ledger within one
                // transaction show as 150.
                strSQLQuery += "GROUP BY AccTransNumber, TransHeadNumber, TransTypeNumber, DateReconcile, LedgerName, TransactionRemarks ";
                // Within a date and transaction number, rows with the smaller summed
                // TransCreditAmount come first.
                strSQLQuery += "ORDER BY DateReconcile, AccTransNumber, SUM(TransCreditAmount) ";
                tblResult = BLDataAccess.ExecuteDataQuery(strSQLQuery);
                objErr = BLDataAccess.objErr;
                return tblResult;
            }
            catch (Exception exc)
            {
                objErr.SetError(BOError.ERROR_SYSTEM, "", exc.Message);
                return null;
            }
        }
        /// <summary>
        /// Ledger statement for the ledger in ReportKeyNumber. It optionally prepends an opening
        /// balance, lists each posting with the counterpart ledger's name, adds a running
        /// BalanceAmount, and appends Total and Closing Balance rows. The opening part is skipped
        /// when ReportTypeNumber is 2.
        /// </summary>
        private DataTable ShowLedger(BOReportBasic boRptBasic)
        {
            DataRow theNewRow;
            int i = 0;
            string strSQLQuery = "";
            long lngLedger = 0;
            Double dblAmountDebit = 0, dblAmountCredit = 0, dblValueT = 0;
            string strAmountT = "";
            string strDateTransaction = "";
            DataTable tblLedger = new DataTable();
            DataTable tblOpening = new DataTable();
            try
            {

                lngLedger = boRptBasic.ReportKeyNumber;

                // Same date choice as the day book: reconcile date falling back to transaction
                // date, transaction date alone on MDB, and the reconcile date alone when
                // BankReconcile is on.
                strDateTransaction = "ISNULL(ReconcileDate, TransactionDate)";
                if (BLDataAccess.IsMDBEngine)
                {
                    strDateTransaction = "AccTransaction.TransactionDate";
                }
                if (BOSettingAccounts.BankReconcile == true)
                {
                    strDateTransaction = "ReconcileDate";
                }
                // Opening balance = stored year opening for this ledger, plus movements from year
                // start up to the day before the report start. All parts are UNIONed and summed
                // into one debit and one credit figure.
                if (boRptBasic.ReportTypeNumber != 2)
                {
                    strSQLQuery = "SELECT SUM(DebitAmount) AS DebitOpening, SUM(CreditAmount)AS CreditOpening ";
                    strSQLQuery += "FROM( ";
                    strSQLQuery += "SELECT DebitAmount, CreditAmount ";
                    strSQLQuery += "FROM TransLedgerOpening ";
                    strSQLQuery += "WHERE (LedgerNumber = " + lngLedger + ") AND (YearNumber = " + BOGlobal.YearNumber + ") ";
                    if (BOGlobal.LocationNumber != 0)
                    {
                        strSQLQuery += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";
                    }
                    // Movements are added only when the report starts after the year start. A
                    // report starting on the first day of the year uses the stored opening alone.
                    if ((boRptBasic.ReportStartDate - BasicTools.BOL.BOGlobal.DateYearStart).Days > 0)
                    {
                        strSQLQuery += "UNION ALL ";
                        // Postings where this ledger is the book side count as debit, and the next
                        // part, where it is the head side, counts as credit. The same convention
                        // is used for the statement rows below.
                        strSQLQuery += "SELECT SUM(TransactionAmount) AS DebitAmount, 0 AS CreditAmount ";
                        strSQLQuery += "FROM AccTransaction ";
                        strSQLQuery += "WHERE (LedgerNumberBook = " + lngLedger + ") AND (" + strDateTransaction + " >= " + chrDate + BasicTools.BOL.BOGlobal.DateYearStart.ToString("dd/MMM/yyyy") + chrDate + ") AND (" + strDateTransaction + " < " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                        if (BOGlobal.LocationNumber != 0)
                        {
                            strSQLQuery += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";
                        }
                        strSQLQuery += "GROUP BY LedgerNumberBook ";
                        strSQLQuery += "UNION ALL ";
                        strSQLQuery += "SELECT 0 AS DebitAmount, SUM(TransactionAmount) AS CreditAmount ";
                        strSQLQuery += "FROM AccTransaction ";
                        strSQLQuery += "WHERE (LedgerNumberHead = " + lngLedger + ") AND (" + strDateTransaction + " >= " + chrDate + BasicTools.BOL.BOGlobal.DateYearStart.ToString("dd/MMM/yyyy") + chrDate + ") AND (" + strDateTransaction + " < " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                        if (BOGlobal.LocationNumber != 0)
                        {
                            strSQLQuery += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";
                        }
                        strSQLQuery += "GROUP BY LedgerNumberHead ";
                    }
                    // The aggregate SELECT yields a single row even when nothing matches, which
                    // the Rows[0] reads below depend on; SUM over no rows gives null, which is
                    // unboxed here.
                    strSQLQuery += ")AS LedgerOpening; ";
                    tblOpening = BLDataAccess.ExecuteDataQuery(strSQLQuery);
                    objErr = BLDataAccess.objErr;

                    dblAmountDebit = BLCommon.UnboxDouble(tblOpening.Rows[0]["DebitOpening"].ToString());
                    dblAmountCredit = BLCommon.UnboxDouble(tblOpening.Rows[0]["CreditOpening"].ToString());
                    // Nets the two sides so only one is non-zero. For example, debit 500 and
                    // credit 200 become debit 300 and credit 0. When the sides are equal, the else
                    // branch leaves both at 0.
                    if(dblAmountDebit > dblAmountCredit)
                    {
                        dblAmountDebit = dblAmountDebit - dblAmountCredit;
                        dblAmountCredit = 0;
                    }
                    else
                    {
                        dblAmountCredit = dblAmountCredit - dblAmountDebit;
                        dblAmountDebit = 0;
                    }
                }
                // Statement rows: each posting appears once, and LedgerNumber holds the other side
                // of the transaction, so the row is labelled with the counterpart ledger's name.
                strSQLQuery = "SELECT LedgerTransaction.AccTransNumber, TransHeadNumber, TransTypeNumber, LedgerTransaction.TransDate, LedgerTransaction.LedgerNumber, MstrLedger.LedgerName, LedgerTransaction.TransactionRemarks AS TransNarration, LedgerTransaction.DebitAmount, LedgerTransaction.CreditAmount ";
                strSQLQuery += "FROM ( ";
                // When this ledger is the book side, the head ledger is shown and the amount goes
                // to DebitAmount. The second half mirrors this with the book ledger and
                // CreditAmount.
                strSQLQuery += "SELECT AccTransNumber, TransHeadNumber, TransTypeNumber, " + strDateTransaction + " AS TransDate, LedgerNumberHead AS LedgerNumber, TransactionRemarks, TransactionAmount AS DebitAmount, 0 AS CreditAmount ";
                strSQLQuery += "FROM AccTransaction ";
                strSQLQuery += "WHERE (LedgerNumberBook = " + lngLedger + ") AND (" + strDateTransaction + " BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                if (BOGlobal.LocationNumber != 0)
                {
                    strSQLQuery += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";
                }
                strSQLQuery += "UNION ALL ";
                strSQLQuery += "SELECT AccTransNumber, TransHeadNumber, TransTypeNumber, " + strDateTransaction + " AS TransDate, LedgerNumberBook AS LedgerNumber, TransactionRemarks, 0 AS DebitAmount, TransactionAmount AS CreditAmount ";
                strSQLQuery += "FROM AccTransaction ";
                strSQLQuery += "WHERE (LedgerNumberHead = " + lngLedger + ") AND (" + strDateTransaction + " BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                if (BOGlobal.LocationNumber != 0)
                {
                    strSQLQuery += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";
                }
                // LEFT OUTER JOIN keeps postings whose counterpart ledger has no MstrLedger row;
                // their LedgerName is null.
                strSQLQuery += ") AS LedgerTransaction LEFT OUTER JOIN MstrLedger ON MstrLedger.LedgerNumber = LedgerTransaction.LedgerNumber ";
                // Ordering by CreditAmount last places a transaction's zero-credit (debit) rows
                // before its credit rows on the same date.
                strSQLQuery += "ORDER BY LedgerTransaction.TransDate, LedgerTransaction.AccTransNumber, LedgerTransaction.CreditAmount ";
                tblLedger = BLDataAccess.ExecuteDataQuery(strSQLQuery);
                objErr = BLDataAccess.objErr;
                // The opening row is inserted at index 0 so the running balance starts from it. It
                // is dated at year start, not at the report start date.
                if (boRptBasic.ReportTypeNumber != 2)
                {
                    theNewRow = tblLedger.NewRow();
                    theNewRow["TransDate"] = BOGlobal.DateYearStart.ToString("dd/MMM/yyyy");
                    theNewRow["LedgerName"] = "Opening Balance";
                    theNewRow["CreditAmount"] = Math.Round(dblAmountCredit, 4);
                    theNewRow["DebitAmount"] = Math.Round(dblAmountDebit, 4);
                    tblLedger.Rows.InsertAt(theNewRow, 0);
                }
                // BalanceAmount is a string column. Row 0 gets "0.00" formatting, while later rows
                // receive the rounded number and are stored as its default text.
                tblLedger.Columns.Add("BalanceAmount", System.Type.GetType("System.String"));
                if (tblLedger.Rows.Count > 0)
                {
                    // The running balance is debit minus credit, so positive means debit. Row 0
                    // seeds it: with an opening debit of 300, the balance starts at 300.
                    dblValueT = BLCommon.UnboxDouble(tblLedger.Rows[0]["DebitAmount"]);
                    dblValueT -= BLCommon.UnboxDouble(tblLedger.Rows[0]["CreditAmount"]);
                    tblLedger.Rows[0]["BalanceAmount"] = Math.Round(dblValueT, 4).ToString("0.00");
                    // Each row adds its debit and subtracts its credit. For example, 300 followed
                    // by a credit row of 100 gives 200, then a debit row of 50 gives 250.
                    for (i = 1; i < tblLedger.Rows.Count; i++)
                    {
                        dblValueT += BLCommon.UnboxDouble(tblLedger.Rows[i]["DebitAmount"]);
                        dblValueT -= BLCommon.UnboxDouble(tblLedger.Rows[i]["CreditAmount"]);
                        tblLedger.Rows[i]["BalanceAmount"] = Math.Round(dblValueT, 4);
                    }
                    // The final running balance becomes the closing text: "250.00 Dr" when
                    // positive, "x.xx Cr" when negative, "Nil" when exactly zero. With no rows at
                    // all the text stays empty.
                    strAmountT = Math.Round(dblValueT, 4).ToString("0.00");
                    if (dblValueT == 0)
                    {
                        strAmountT = "Nil";
                    }
                    else if (dblValueT > 0)
                    {
                        strAmountT += " Dr";
                    }
                    else
                    {
                        strAmountT += " Cr";
                    }
                    i = tblLedger.Rows.Count - 1;
                }
                // Totals are computed after the opening row is inserted, so they include the
                // opening figures. DataTable.Compute sums only the rows present at this point.
                dblAmountDebit = BLCommon.UnboxDouble(tblLedger.Compute("SUM(DebitAmount)", ""));
                dblAmountCredit = BLCommon.UnboxDouble(tblLedger.Compute("SUM(CreditAmount)", ""));
                theNewRow = tblLedger.NewRow();
                theNewRow["LedgerName"] = "Total";
                theNewRow["CreditAmount"] = Math.Round(dblAmountCredit, 4);
                theNewRow["DebitAmount"] = Math.Round(dblAmountDebit, 4);
                tblLedger.Rows.Add(theNewRow);
                // The closing figure is placed on the lighter side so both columns would balance.
                // For example, total debit 800 and credit 500 give a closing credit of 300 and
                // debit 0; equal totals give 0 on both sides.
                if (dblAmountDebit > dblAmountCredit)
                {
                    dblAmountCredit = dblAmountDebit - dblAmountCredit;
                    dblAmountDebit = 0;
                }
                else
                {
                    dblAmountDebit = dblAmountCredit - dblAmountDebit;
                    dblAmountCredit = 0;
                }
                theNewRow = tblLedger.NewRow();
                theNewRow["LedgerName"] = "Closing Balance";
                theNewRow["CreditAmount"] = Math.Round(dblAmountCredit, 4);
                theNewRow["DebitAmount"] = Math.Round(dblAmountDebit, 4);
                // The Closing Balance row carries the Dr/Cr/Nil text from the running balance,
                // while its amount columns hold the opposite-side balancing figure.
                theNewRow["BalanceAmount"] = strAmountT;
                tblLedger.Rows.Add(theNewRow);
                return tblLedger;
            }
            catch (Exception exc)
            {
                objErr.SetError(BOError.ERROR_SYSTEM, "ShowLedger", exc.Message);
                return null;
            }
        }
        /// <summary>
        /// Day-range ledger listing that splits each posting's amount into Cash, Bank and Journal
        /// columns according to the counterpart ledger's group. The rows are then broken into
        /// per-ledger blocks, each with a name header, a Total row and a blank separator, and a
        /// Grand Total row is added at the end.
        /// </summary>
        private DataTable ShowLedgerBookWise(BOReportBasic boRptBasic)
        {
            Int32 i;
            DataRow theNewRow, tempRow;
            string strSQLQuery = "", strPivotQuery="";
            Double AmountCash = 0, AmountBank = 0, AmountJournal = 0, AmountTotalCash=0, AmountTotalBank=0, AmountTotalJournal=0;
            Int64 numGroup = 0, prvGroup = 0;
            Int32 intSlNo=1;
            DataTable tblResult = new DataTable();
            try
            {
                // PIVOT output columns are named by the CASE values 11, 12 and 0. ISNULL turns a
                // missing combination into 0, so each row has an amount only in the column of its
                // counterpart's group.
                strSQLQuery = "SELECT 0 AS SlNumber, ReconcileDate, LedgerNumberHead, LedgerNumberBook, LedgerName, TransactionRemarks, ISNULL([11], 0) AS CashAmount, ISNULL([12],0) AS BankAmount, ISNULL([0],0) AS JournalAmount ";
                strSQLQuery += "FROM ";
                strSQLQuery += "(";
                strSQLQuery += "SELECT AccTransaction.ReconcileDate, AccTransaction.TransactionRemarks, AccTransaction.TransactionAmount, AccTransaction.LedgerNumberHead, AccTransaction.LedgerNumberBook, MstrLedgerHead.LedgerName, ";
                // Counterpart groups 11 and 12 get their own columns; every other group, including
                // nulls from the LEFT JOIN, falls into 0, the journal column.
                strSQLQuery += "CASE WHEN MstrLedgerBook.LedgerGroupNumber = 11 THEN 11 WHEN MstrLedgerBook.LedgerGroupNumber = 12 THEN 12 ELSE 0 END AS LedgerGroupNumber ";
                // The aliases swap with the mode. MstrLedgerHead always names the listed ledger
                // and MstrLedgerBook always its counterpart, so the rest of the query is the same
                // in both modes. Only the key used for grouping and ordering changes.
                if (boRptBasic.ReportTypeNumber == 1) //Debit based
                {
                    strSQLQuery += "FROM AccTransaction LEFT OUTER JOIN MstrLedger AS MstrLedgerBook ON AccTransaction.LedgerNumberBook = MstrLedgerBook.LedgerNumber LEFT OUTER JOIN MstrLedger AS MstrLedgerHead ON AccTransaction.LedgerNumberHead = MstrLedgerHead.LedgerNumber ";
                    strPivotQuery = "LedgerNumberHead";
                } //Credit Based
                else
                {
                    strSQLQuery += "FROM AccTransaction LEFT OUTER JOIN MstrLedger AS MstrLedgerHead ON AccTransaction.LedgerNumberBook = MstrLedgerHead.LedgerNumber LEFT OUTER JOIN MstrLedger AS MstrLedgerBook ON AccTransaction.LedgerNumberHead = MstrLedgerBook.LedgerNumber ";
                    strPivotQuery = "LedgerNumberBook";
                }
                // This report filters on the raw reconcile date only, without the fallback or MDB
                // handling used by the other ledger builders.
                strSQLQuery += "WHERE (AccTransaction.ReconcileDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                // Listed ledgers in group 0, CashInHand or BankBalance are excluded. Because the
                // test is on the right side of a LEFT JOIN, rows with no listed ledger row are
                // also dropped.
                strSQLQuery += "AND (MstrLedgerHead.LedgerGroupNumber NOT IN (0, " + (int)eAccGroups.CashInHand + ", " + (int)eAccGroups.BankBalance + "))";
                // A non-zero ReportKeyNumber narrows the listing to one ledger group.
                if (boRptBasic.ReportKeyNumber != 0)
                {
                    strSQLQuery += "AND (MstrLedgerHead.LedgerGroupNumber = " + boRptBasic.ReportKeyNumber + ")";
                }
                strSQLQuery += ") AS SourceTable ";
                // Rows that share date, ledgers, name and remarks are summed into one pivot row
                // per combination.
                strSQLQuery += "PIVOT (SUM(TransactionAmount) ";
                strSQLQuery += "FOR LedgerGroupNumber IN ([0],[11],[12]) ";
                strSQLQuery += ") AS PivotTable ";
                // Sorting by the ledger key groups each ledger's rows together, which the
                // block-building loop below depends on.
                strSQLQuery += "ORDER BY "+strPivotQuery+", ReconcileDate";
                tblResult = BLDataAccess.ExecuteDataQuery(strSQLQuery);
                // Serial numbers are assigned before any header or total rows are inserted, so
                // only data rows carry them, numbered from 1 in sorted order.
                if (tblResult.Rows.Count > 0)
                {
                    (from theRow in tblResult.Select() select theRow).ToList().ForEach(
                        delegate(DataRow theRow) { theRow["SlNumber"] = intSlNo++; });
                    // numGroup tracks the ledger of the current block, starting from the first
                    // data row.
                    numGroup = BLCommon.UnboxLongInt(tblResult.Rows[0][strPivotQuery]);
                    // The first block's header row, holding only the ledger name (up to 250
                    // characters), goes in at index 0 ahead of the loop.
                    tempRow=tblResult.NewRow();
                    tempRow["TransactionRemarks"] = BLCommon.UnboxString(tblResult.Rows[0]["LedgerName"],250);
                    tblResult.Rows.InsertAt(tempRow, 0);
                    // Rows.Count is re-read every pass, so rows inserted inside the loop are
                    // visited too.
                    for (i = 0; i < tblResult.Rows.Count; i++)
                    {
                        // Rows whose ledger key unboxes to zero are skipped, which keeps the
                        // inserted header, total and blank rows out of the sums.
                        prvGroup = BLCommon.UnboxLongInt(tblResult.Rows[i][strPivotQuery]);
                        if (prvGroup != 0)
                        {
                            if (numGroup == prvGroup)
                            {
                                AmountCash += BLCommon.UnboxDouble(tblResult.Rows[i]["CashAmount"]);
                                AmountBank += BLCommon.UnboxDouble(tblResult.Rows[i]["BankAmount"]);
                                AmountJournal += BLCommon.UnboxDouble(tblResult.Rows[i]["JournalAmount"]);
                            }
                            // On a change of ledger at row i, the finished block's Total is
                            // inserted at i, a blank row at i+1 and the new header at i+2, pushing
                            // the current row to i+3. The loop then passes the two inserted rows
                            // and reaches that row with numGroup already updated, so its amounts
                            // are summed into the new block.
                            if (numGroup != prvGroup)
                            {
                                numGroup = prvGroup;
                                theNewRow = tblResult.NewRow();
                                theNewRow["TransactionRemarks"] = "Total";
                                theNewRow["CashAmount"] = AmountCash;
                                theNewRow["BankAmount"] = AmountBank;
                                theNewRow["JournalAmount"] = AmountJournal;
                                // Each block's sums go into the grand totals before they are reset
                                // for the next ledger.
                                AmountTotalCash += AmountCash;
                                AmountTotalBank += AmountBank;
                                AmountTotalJournal += AmountJournal;
                                tempRow = tblResult.NewRow();
                                tempRow["TransactionRemarks"] = BLCommon.UnboxString(tblResult.Rows[i]["LedgerName"],250);
                                tblResult.Rows.InsertAt(theNewRow, i);
                                tblResult.Rows.InsertAt(tblResult.NewRow(), i + 1);
                                tblResult.Rows.InsertAt(tempRow, i + 2);
                                AmountCash = 0;
                                AmountBank = 0;
                                AmountJournal = 0;
                            }
                        }
                    }
                    // The last block gets no Total inside the loop, so it is appended here and
                    // added to the grand totals.
                    theNewRow = tblResult.NewRow();
                    theNewRow["TransactionRemarks"] = "Total";
                    theNewRow["CashAmount"] = AmountCash;
                    theNewRow["BankAmount"] = AmountBank;
                    theNewRow["JournalAmount"] = AmountJournal;
                    tblResult.Rows.Add(theNewRow);
                    AmountTotalCash += AmountCash;
                    AmountTotalBank += AmountBank;
                    AmountTotalJournal += AmountJournal;
                    // Grand Total is the sum of every block's totals. The whole tail runs only
                    // when the query returned rows; an empty result is returned without any added
                    // rows.
                    theNewRow = tblResult.NewRow();
                    theNewRow["TransactionRemarks"] = "Grand Total";
                    theNewRow["CashAmount"] = AmountTotalCash;
                    theNewRow["BankAmount"] = AmountTotalBank;
                    theNewRow["JournalAmount"] = AmountTotalJournal;
                    tblResult.Rows.Add(theNewRow);
                }
                return tblResult;
            }
            catch (Exception exc)
            {
                objErr.SetError(BOError.ERROR_SYSTEM, "ShowLedgerBookWise", exc.Message);
                return null;
            }
        }
        #endregion
        
    }
}
