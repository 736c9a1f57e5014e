/*
 * Builds the data behind the bank reconciliation, ledger statement and trial balance reports, and
 * returns opening and receipt figures for a single ledger. Most methods compose SQL text over
 * AccTransaction, TransLedgerOpening and the ledger masters, then run it through BLDataAccess and
 * copy its objErr into this class's objErr. In every query here, a row counts as a debit to the
 * ledger in LedgerNumberBook and a credit to the ledger in LedgerNumberHead. Opening figures add
 * the year's TransLedgerOpening row to transactions dated from the year start up to, but not
 * including, the requested date. Year, year start and location come from BOGlobal; failures return
 * null or 0 rather than throwing.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data.OleDb;
using System.Resources;
using BasicTools.BOL;
using BasicTools.BLL;
using DataAccess.BLL;
using GeneralTools.BOL;
using GeneralTools.BLL;
using FileAccess.BLL;
using MasterTools.BOL;
using MasterTools.BLL;
using TransTools.BLL;
using Accounts.BOL;
using Accounts.BLL;

namespace Accounts.DAL
{
    public partial class DAReportAccounts
    {
        /// <summary>
        /// Copies the report parameters into a BOFilterReconcile and hands the work to
        /// DATransLedgerMain.ShowBankReconciliation. The report key becomes the book ledger, the
        /// filter key becomes the date-search choice and the group type becomes the
        /// reconcile-search choice. Both dates are passed as dd/MMM/yyyy strings.
        /// </summary>
        public DataTable ShowReconciliation(TransTools.BOL.BOReportBasic boRptBasic)
        {
            int intSlNo = 1;
            DATransLedgerMain daTrans;
            DataTable dtReport = new System.Data.DataTable();
            BOFilterReconcile boFilter = new BOFilterReconcile();

            try
            {
                boFilter.TransTypeNumber = boRptBasic.ReportTypeNumber;
                boFilter.StartDate = boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy");
                boFilter.StopDate = boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy");
                boFilter.LedgerNumberBook = BasicTools.BLL.BLCommon.UnboxInteger(boRptBasic.ReportKeyNumber);
                boFilter.SearchDateNumber = BasicTools.BLL.BLCommon.UnboxByte(boRptBasic.FilterKeyNumber);
                boFilter.SearchReconcile = BasicTools.BLL.BLCommon.UnboxByte(boRptBasic.GroupTypeNumber);
                // The ledger data object is built with the same report type number that goes into
                // the filter.
                daTrans = new DATransLedgerMain(boRptBasic.ReportTypeNumber);
                dtReport = daTrans.ShowBankReconciliation(boFilter);

                dtReport.Select().ToList().ForEach(data =>
                {
                });
                // Takes over the delegate's error state, so callers see any error raised inside
                // ShowBankReconciliation.
                objErr = daTrans.objErr;
                return dtReport;
            }
            catch (Exception exp)
            {
                // Records the exception message under code -1 and returns null, so callers must
                // check for null before binding.
                objErr.SetError(-1, "", exp.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns the ledger's net debit-minus-credit position as it stands just before
        /// dtDateOpening, within the current year and location. Example: an opening row of debit
        /// 500, book-side transactions of 300 and head-side transactions of 100 before the date
        /// give 500 + 300 - 100 = 700; a negative result means a net credit.
        /// </summary>
        public double LedgerOpening(long lngLedgerNumber, DateTime dtDateOpening)
        {
            string strQuery = "";
            double dblDebitOpening = 0, dblCreditOpening = 0, dblOpening = 0;
            string strDate = "";
            DataTable dtLoad = new DataTable();
            TimeSpan tsOpening;
            try
            {
                // Picks the date column used for filtering. The bank-reconcile setting is checked
                // last, so ReconcileDate wins even on the MDB engine.
                strDate = "ISNULL(ReconcileDate, TransactionDate)";
                if (BLDataAccess.IsMDBEngine) strDate = "TransactionDate";
                if (BOSettingAccounts.BankReconcile) strDate = "ReconcileDate";

                strQuery = "SELECT SUM(DebitAmount) AS DebitOpening, SUM(CreditAmount)AS CreditOpening ";
                strQuery += "FROM( ";
                strQuery += "SELECT DebitAmount, CreditAmount ";
                strQuery += "FROM TransLedgerOpening ";
                strQuery += "WHERE (LedgerNumber = " + lngLedgerNumber + ") AND (YearNumber = " + BOGlobal.YearNumber + ") ";
                if (BOGlobal.LocationNumber != 0) strQuery += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";

                // Whole days between the year start and the requested date. At zero or fewer days
                // there is nothing to add, so only the opening row is summed.
                tsOpening = dtDateOpening - BOGlobal.DateYearStart;
                if (tsOpening.Days > 0)
                {
                    strQuery += "UNION ALL ";
                    strQuery += "SELECT SUM(TransactionAmount) AS DebitAmount, 0 AS CreditAmount ";
                    strQuery += "FROM AccTransaction ";
                    // The year start is inclusive and dtDateOpening is exclusive, so transactions
                    // on the requested date itself belong to the period, not to the opening.
                    strQuery += "WHERE (LedgerNumberBook = " + lngLedgerNumber + ") AND (" + strDate + " >= " + BLDataAccess.DateChar + BOGlobal.DateYearStart.ToString("dd/MMM/yyyy") + BLDataAccess.DateChar + ") AND (" + strDate + " < " + BLDataAccess.DateChar + dtDateOpening.ToString("dd/MMM/yyyy") + BLDataAccess.DateChar + ") ";
                    if (BOGlobal.LocationNumber != 0) strQuery += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";
                    strQuery += "GROUP BY LedgerNumberBook ";
                    strQuery += "UNION ALL ";
                    strQuery += "SELECT 0 AS DebitAmount, SUM(TransactionAmount) AS CreditAmount ";
                    strQuery += "FROM AccTransaction ";
                    strQuery += "WHERE (LedgerNumberHead = " + lngLedgerNumber + ") AND (" + strDate + " >= " + BLDataAccess.DateChar + BOGlobal.DateYearStart.ToString("dd/MMM/yyyy") + BLDataAccess.DateChar + ") AND (" + strDate + " < " + BLDataAccess.DateChar + dtDateOpening.ToString("dd/MMM/yyyy") + BLDataAccess.DateChar + ") ";
                    if (BOGlobal.LocationNumber != 0) strQuery += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";
                    strQuery += "GROUP BY LedgerNumberHead ";
                }
                // The outer SELECT has no GROUP BY, so it always returns exactly one row, even
                // when no inner row matches. In that case both sums are NULL and rely on
                // UnboxDouble.
                strQuery += ") AS LedgerOpening; ";

                dtLoad = BLDataAccess.ExecuteDataQuery(strQuery);
                objErr = BLDataAccess.objErr;

                dblDebitOpening = BLCommon.UnboxDouble(dtLoad.Rows[0]["DebitOpening"].ToString());
                dblCreditOpening = BLCommon.UnboxDouble(dtLoad.Rows[0]["CreditOpening"].ToString());
                dblOpening = dblDebitOpening - dblCreditOpening;

                return dblOpening;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Sums the amounts where the ledger is on the head (credit) side, with TransactionDate
        /// between the two dates inclusive. Unlike the opening query, it does not filter by
        /// location and always uses TransactionDate. The date delimiter comes from chrDate.
        /// </summary>
        public double LedgerReceiptAmount(long lngLedgerNumber, DateTime dtDateStart, DateTime dtDateStop)
        {
            string strQuery = "";
            double dblReceipt = 0;
            try
            {
                strQuery = "SELECT SUM(TransactionAmount) AS SumOfTransAmount ";
                strQuery += "FROM AccTransaction ";
                strQuery += "WHERE (LedgerNumberHead = " + lngLedgerNumber + ") AND (TransactionDate BETWEEN " + chrDate
                            + dtDateStart.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + dtDateStop.ToString("dd/MMM/yyyy") + chrDate + ") ";
                dblReceipt = BLDataAccess.ExecuteScalarQuery(strQuery);
                objErr = BLDataAccess.objErr;

                return dblReceipt;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// The inner query finds the highest TransHeadNumber among type-11 head-side rows for this
        /// ledger dated on or before dtDateToday. The outer query then returns TransactionAmount
        /// for type-11 rows carrying that head number. The outer query matches only type and head
        /// number, not the ledger.
        /// </summary>
        public double LatestReceiptAmount(long lngLedgerNumber, DateTime dtDateToday)
        {
            string strQuery = "";
            double dblReceipt = 0;
            try
            {
                strQuery = "SELECT TransactionAmount ";
                strQuery += "FROM AccTransaction ";
                strQuery += "WHERE (TransTypeNumber = " + 11 + ") ";
                strQuery += "AND (TransHeadNumber = (SELECT MAX(TransHeadNumber) AS LatestHeadNumber ";
                strQuery += "FROM AccTransaction AS AccTransactionInner ";
                strQuery += "WHERE (LedgerNumberHead = " + lngLedgerNumber + ") ";
                strQuery += "AND (TransTypeNumber = " + 11 + ") ";
                strQuery += "AND (TransactionDate <= " + BLDataAccess.DateChar + dtDateToday.ToString("dd/MMM/yyyy") + BLDataAccess.DateChar + "))) ";
                dblReceipt = BLDataAccess.ExecuteScalarQuery(strQuery);
                objErr = BLDataAccess.objErr;

                return dblReceipt;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        #region "Financial Report"

        #region "Ledger Report"

        /// <summary>
        /// Produces a ledger statement for the ledger in ReportKeyNumber. It has an opening row,
        /// the period's transactions against counterpart ledgers, a Total row, and a Balance or
        /// Over row, plus a BalanceAmount column holding a running credit-minus-debit balance. The
        /// closing row's balance is written as text. Report type 2 leaves out the opening.
        /// </summary>
        private DataTable ShowLedgerJalnevel(TransTools.BOL.BOReportBasic boRptBasic)
        {
            DataRow datRow;
            int intCount = 0;
            string strQuery = "";
            double dblDebitOpening = 0, dblCreditOpening = 0, dblBalance = 0;
            string strBalance = "";
            long lgnLedgerNumber = 0;
            double dblDebitTotal = 0, dblCreditTotal = 0;
            DataTable dtLoad = new DataTable();
            DataTable dtOpening = new DataTable();
            TimeSpan tsOpening;
            string strDate = "ISNULL(ReconcileDate, TransactionDate)";

            try
            {
                lgnLedgerNumber = boRptBasic.ReportKeyNumber;

                if (BLDataAccess.IsMDBEngine) strDate = "TransactionDate";
                if (BOSettingAccounts.BankReconcile) strDate = "ReconcileDate";

                // Report type 2 skips the opening-balance query here and the opening row below, so
                // its running balance starts from the first transaction.
                if (boRptBasic.ReportTypeNumber != 2)
                {

                    strQuery = "SELECT SUM(DebitAmount) AS DebitOpening, SUM(CreditAmount)AS CreditOpening ";
                    strQuery += "FROM( ";
                    strQuery += "SELECT DebitAmount, CreditAmount ";
                    strQuery += "FROM TransLedgerOpening ";
                    strQuery += "WHERE (LedgerNumber = " + lgnLedgerNumber + ") AND (YearNumber = " + BOGlobal.YearNumber + ") ";
                    if (BOGlobal.LocationNumber != 0) strQuery += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";

                    tsOpening = boRptBasic.ReportStartDate - BOGlobal.DateYearStart;
                    if (tsOpening.Days > 0)
                    {
                        strQuery += "UNION ALL ";
                        strQuery += "SELECT SUM(TransactionAmount) AS DebitAmount, 0 AS CreditAmount ";
                        strQuery += "FROM AccTransaction ";
                        strQuery += "WHERE (LedgerNumberBook = " + lgnLedgerNumber + ") AND (" + strDate + " >= " + BLDataAccess.DateChar + BOGlobal.DateYearStart.ToString("dd/MMM/yyyy") + BLDataAccess.DateChar + ") AND (" + strDate + " < " + BLDataAccess.DateChar + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + BLDataAccess.DateChar + ") ";
                        strQuery += "GROUP BY LedgerNumberBook ";
                        strQuery += "UNION ALL ";
                        strQuery += "SELECT 0 AS DebitAmount, SUM(TransactionAmount) AS CreditAmount ";
                        strQuery += "FROM AccTransaction ";
                        strQuery += "WHERE (LedgerNumberHead = " + lgnLedgerNumber + ") AND (" + strDate + " >= " + BLDataAccess.DateChar + BOGlobal.DateYearStart.ToString("dd/MMM/yyyy") + BLDataAccess.DateChar + ") AND (" + strDate + " < " + BLDataAccess.DateChar + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + BLDataAccess.DateChar + ") ";
                        strQuery += "GROUP BY LedgerNumberHead ";
                    }
                    strQuery += ")AS LedgerOpening; ";

                    dtOpening = BLDataAccess.ExecuteDataQuery(strQuery);
                    objErr = BLDataAccess.objErr;

                    dblDebitOpening = BLCommon.UnboxDouble(dtOpening.Rows[0]["DebitOpening"].ToString());
                    dblCreditOpening = BLCommon.UnboxDouble(dtOpening.Rows[0]["CreditOpening"].ToString());

                    // Nets the opening onto one side. Example: debit 800 and credit 300 become
                    // debit 500 and credit 0. Equal sums fall to the else branch and leave both at
                    // 0.
                    if (dblDebitOpening > dblCreditOpening)
                    {
                        dblDebitOpening -= dblCreditOpening;
                        dblCreditOpening = 0;
                    }
                    else
                    {
                        dblCreditOpening -= dblDebitOpening;
                        dblDebitOpening = 0;
                    }
                }

                // Each transaction shows the other ledger. Where this ledger is the book, the row
                // is a debit named after the head ledger; where it is the head, the row is a
                // credit named after the book ledger. The LEFT JOIN keeps rows whose counterpart
                // has no master record. Ordering on CreditAmount puts a debit row ahead of a
                // credit row with the same date and number.
                strQuery = "SELECT LedgerTransaction.AccTransNumber, TransHeadNumber, TransTypeNumber, LedgerTransaction.TransDate, LedgerTransaction.LedgerNumber, MstrLedger.LedgerName, LedgerTransaction.TransactionRemarks AS TransNarration, LedgerTransaction.DebitAmount, LedgerTransaction.CreditAmount ";
                strQuery += "FROM ( ";
                strQuery += "SELECT AccTransNumber, TransHeadNumber, TransTypeNumber, " + strDate + " AS TransDate, LedgerNumberHead AS LedgerNumber, TransactionRemarks, TransactionAmount AS DebitAmount, 0 AS CreditAmount ";
                strQuery += "FROM AccTransaction ";
                strQuery += "WHERE (LedgerNumberBook = " + lgnLedgerNumber + ") AND (" + strDate + " BETWEEN " + BLDataAccess.DateChar + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + BLDataAccess.DateChar + " AND " + BLDataAccess.DateChar + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + BLDataAccess.DateChar + ") ";
                strQuery += "UNION ALL ";
                strQuery += "SELECT AccTransNumber, TransHeadNumber, TransTypeNumber, " + strDate + " AS TransDate, LedgerNumberBook AS LedgerNumber, TransactionRemarks, 0 AS DebitAmount, TransactionAmount AS CreditAmount ";
                strQuery += "FROM AccTransaction ";
                strQuery += "WHERE (LedgerNumberHead = " + lgnLedgerNumber + ") AND (" + strDate + " BETWEEN " + BLDataAccess.DateChar + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + BLDataAccess.DateChar + " AND " + BLDataAccess.DateChar + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + BLDataAccess.DateChar + ") ";
                strQuery += ") AS LedgerTransaction LEFT OUTER JOIN MstrLedger ON MstrLedger.LedgerNumber = LedgerTransaction.LedgerNumber ";
                strQuery += "ORDER BY LedgerTransaction.TransDate, LedgerTransaction.AccTransNumber, LedgerTransaction.CreditAmount ";

                dtLoad = BLDataAccess.ExecuteDataQuery(strQuery);
                objErr = BLDataAccess.objErr;
                if (boRptBasic.ReportTypeNumber != 2)
                {
                    // The opening row is dated at the year start, although it carries the balance
                    // up to the report start date. It is inserted at index 0 so that the running
                    // balance below begins from it.
                    datRow = dtLoad.NewRow();
                    datRow["TransDate"] = BOGlobal.DateYearStart.ToString("dd/MMM/yyyy");
                    datRow["LedgerName"] = "Opening Balance";
                    datRow["CreditAmount"] = System.Math.Round(dblCreditOpening, 4);
                    datRow["DebitAmount"] = System.Math.Round(dblDebitOpening, 4);
                    dtLoad.Rows.InsertAt(datRow, 0);
                }

                // These sums include the opening row. The Total row must be added after them, or
                // it would be counted in its own total.
                dblDebitOpening = BLCommon.UnboxDouble(dtLoad.Compute("SUM(DebitAmount)", ""));
                dblCreditOpening = BLCommon.UnboxDouble(dtLoad.Compute("SUM(CreditAmount)", ""));

                dblDebitTotal = dblDebitOpening;
                dblCreditTotal = dblCreditOpening;

                datRow = dtLoad.NewRow();
                datRow["TransNarration"] = "Total";
                datRow["CreditAmount"] = System.Math.Round(dblCreditTotal, 4);
                datRow["DebitAmount"] = System.Math.Round(dblDebitTotal, 4);
                dtLoad.Rows.Add(datRow);

                // Moves the difference to the smaller side so the two columns balance. Example:
                // debit total 1200 and credit 900 give credit 300 and debit 0, labelled Over.
                // Debit 900 and credit 1200 give debit 300, labelled Balance. Equal totals give
                // zeros, labelled Balance.
                if (dblDebitOpening > dblCreditOpening)
                {
                    dblCreditOpening = dblDebitOpening - dblCreditOpening;
                    dblDebitOpening = 0;
                }
                else
                {
                    dblDebitOpening = dblCreditOpening - dblDebitOpening;
                    dblCreditOpening = 0;
                }

                datRow = dtLoad.NewRow();
                if (dblCreditOpening > dblDebitOpening) datRow["TransNarration"] = "Over";
                else datRow["TransNarration"] = "Balance";

                datRow["CreditAmount"] = System.Math.Round(dblCreditOpening, 4);
                datRow["DebitAmount"] = System.Math.Round(dblDebitOpening, 4);
                dtLoad.Rows.Add(datRow);

                // BalanceAmount is a string column, so the numeric running balances assigned below
                // are stored in their converted text form.
                dtLoad.Columns.Add("BalanceAmount", typeof(System.String));

                // This is always true here, because the Total and Balance rows were just appended.
                if (dtLoad.Rows.Count > 0)
                {
                    // Seeds the running balance from the first row, which is the opening row
                    // except for report type 2.
                    dblBalance = BLCommon.UnboxDouble(dtLoad.Rows[0]["CreditAmount"]);
                    dblBalance -= BLCommon.UnboxDouble(dtLoad.Rows[0]["DebitAmount"]);
                    dtLoad.Rows[0]["BalanceAmount"] = System.Math.Round(dblBalance, 4).ToString("0.00");

                    // The loop stops before the last two rows, so Total and Balance/Over get no
                    // running figure from it. Example: an opening debit of 500 gives -500, and a
                    // following credit of 200 gives -300.
                    for (intCount = 1; intCount < dtLoad.Rows.Count - 2; intCount++)
                    {
                        dblBalance += BLCommon.UnboxDouble(dtLoad.Rows[intCount]["CreditAmount"]);
                        dblBalance -= BLCommon.UnboxDouble(dtLoad.Rows[intCount]["DebitAmount"]);
                        dtLoad.Rows[intCount]["BalanceAmount"] = System.Math.Round(dblBalance, 4);
                    }

                    // The balance is credit minus debit, so a positive closing figure is shown with
                    // " Cr" and a negative one with " Dr". An exact zero is shown as "Nil".
                    strBalance = System.Math.Round(dblBalance, 4).ToString("0.00");
                    if (dblBalance == 0) strBalance = "Nil";
                    else if (dblBalance > 0) strBalance += " Cr";
                    else strBalance += " Dr";

                    // Only the final Balance/Over row receives the Nil, Cr or Dr text. The Total
                    // row's BalanceAmount stays empty.
                    intCount = dtLoad.Rows.Count - 1;
                    dtLoad.Rows[intCount]["BalanceAmount"] = strBalance;
                }

                return dtLoad;
            }
            catch (Exception)
            {
                // Any exception returns null without setting objErr, so the caller gets no
                // message.
                return null;
            }
        }
        #endregion

        #region "Trial Balance Report"

        /// <summary>
        /// Builds a trial balance. ReportTypeNumber chooses the sources: 0, 1 and 2 include opening
        /// balances, and 0, 1 and 3 include the period's transactions. ReportKeyNumber 0 or 1 lists
        /// ledgers under group heading rows, while 2 lists group totals. Each ledger or group's net
        /// is put on one side, rows are numbered, and StatusText reports any credit-debit
        /// difference.
        /// </summary>
        private DataTable ShowTrialJalnevel(TransTools.BOL.BOReportBasic boRptBasic)
        {
            int intReportType = 0, intSlNo = 1;
            DataRow datRow;
            string strQuery = "";
            long lngReportKeyNumber = 0;
            int lngGroupKeyNo = 0, intCount = 0;
            string strDate = "ISNULL(ReconcileDate, TransactionDate)";
            double dblDifference = 0;
            DataTable dtLoad = new System.Data.DataTable();

            try
            {
                intReportType = boRptBasic.ReportTypeNumber;
                lngReportKeyNumber = boRptBasic.ReportKeyNumber;

                if (BLDataAccess.IsMDBEngine) strDate = "TransactionDate";
                if (BOSettingAccounts.BankReconcile) strDate = "ReconcileDate";
                // When the opening-stock setting is on, CalculateOpeningStockValue runs before the
                // balances are read.
                if (BOSettingAccounts.OpeningStock) CalculateOpeningStockValue();

                strQuery = "SELECT MstrLedgerGroup.LedgerGroupNumber, MstrLedgerGroup.LedgerGroupName, LedgerBalance.LedgerNumber AS MasterKeyNumber, MstrLedger.LedgerName AS AccountHeadName, ";

                // Key 2 replaces the select list with group columns aliased as LedgerNumber and
                // LedgerName. The later grouping then produces one row per ledger group.
                if (lngReportKeyNumber == 2) strQuery = "SELECT MstrLedgerGroup.LedgerGroupNumber AS LedgerNumber, MstrLedgerGroup.LedgerGroupName AS LedgerName, ";

                // Puts each net on a single side. SQL Server uses CASE and yields 0 for the other
                // side, while the other engine uses SWITCH, which yields Null when its condition
                // is false.
                if (BLDataAccess.IsSQLEngine)
                {
                    strQuery += "CASE WHEN SUM(DebitAmount) > SUM(CreditAmount) THEN SUM(DebitAmount) - SUM(CreditAmount) ELSE 0 END AS DebitAmount, ";
                    strQuery += "CASE WHEN SUM(DebitAmount) < SUM(CreditAmount) THEN SUM(CreditAmount) - SUM(DebitAmount) ELSE 0 END AS CreditAmount ";
                }
                else
                {
                    strQuery += "SWITCH ((SUM(DebitAmount) > SUM(CreditAmount)), (SUM(DebitAmount) - SUM(CreditAmount))) AS DebitAmount, ";
                    strQuery += "SWITCH ((SUM(DebitAmount) < SUM(CreditAmount)), (SUM(CreditAmount) - SUM(DebitAmount))) AS CreditAmount ";
                }

                strQuery += "FROM ((( ";
                // Type 2 uses opening rows only and type 3 uses period transactions only. A UNION
                // ALL is added only for types 0 and 1, where both parts are present.
                if (intReportType == 0 || intReportType == 1
                    || intReportType == 2)
                {
                    strQuery += "SELECT LedgerNumber, ";
                    // On SQL Server, missing opening amounts become 0, so the sums below are not
                    // affected by NULLs.
                    if (BLDataAccess.IsSQLEngine) strQuery += "ISNULL(DebitAmount, 0) AS DebitAmount, ISNULL(CreditAmount, 0) AS CreditAmount ";
                    else strQuery += "DebitAmount, CreditAmount ";
                    strQuery += "FROM TransLedgerOpening ";
                    strQuery += "WHERE (YearNumber = " + BOGlobal.YearNumber + ") ";
                    // Ledger 1's opening row is left out of the opening part.
                    strQuery += "AND (LedgerNumber <> 1) ";
                    if (BOGlobal.LocationNumber != 0) strQuery += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";
                    if (intReportType == 0
                        || intReportType == 1) strQuery += "UNION ALL ";
                }
                if (intReportType == 0
                    || intReportType == 1
                    || intReportType == 3)
                {
                    // Period credits are grouped per head ledger and period debits per book
                    // ledger. Both use the inclusive start and stop dates and the selected date
                    // column.
                    strQuery += "SELECT LedgerNumberHead AS LedgerNumber, 0 AS DebitAmount, SUM(TransactionAmount) AS CreditAmount ";
                    strQuery += "FROM AccTransaction ";
                    strQuery += "WHERE (" + strDate + " BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                    if (BOGlobal.LocationNumber != 0) strQuery += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";
                    strQuery += "GROUP BY LedgerNumberHead ";
                    strQuery += "UNION ALL ";

                    strQuery += "SELECT LedgerNumberBook AS LedgerNumber, SUM(TransactionAmount) AS DebitAmount, 0 AS CreditAmount ";
                    strQuery += "FROM AccTransaction ";
                    strQuery += "WHERE (" + strDate + " BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                    if (BOGlobal.LocationNumber != 0) strQuery += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";
                    strQuery += "GROUP BY LedgerNumberBook ";
                }
                strQuery += ") AS LedgerBalance LEFT OUTER JOIN MstrLedger ON LedgerBalance.LedgerNumber = MstrLedger.LedgerNumber) ";
                strQuery += "LEFT OUTER JOIN MstrLedgerGroup ON MstrLedger.LedgerGroupNumber = MstrLedgerGroup.LedgerGroupNumber) ";
                // A fixed set of ledger numbers is excluded from the balances, whichever branch
                // above supplied them.
                strQuery += "WHERE (LedgerBalance.LedgerNumber <> 2) ";
                strQuery += "AND (LedgerBalance.LedgerNumber <> 1) ";
                strQuery += "AND (LedgerBalance.LedgerNumber <> 62) ";
                strQuery += "AND (LedgerBalance.LedgerNumber <> 721) ";
                strQuery += "AND (LedgerBalance.LedgerNumber <> 722) ";
                strQuery += "AND (LedgerBalance.LedgerNumber <> 723)";
                strQuery += "AND (LedgerBalance.LedgerNumber <> 102) ";
                // For ledger detail, HAVING drops ledgers whose net is zero, and rows are ordered
                // by group name and then ledger name so that the heading pass below sees each
                // group as one run. The group branch has no HAVING, so groups with a zero net stay
                // in.
                if (lngReportKeyNumber == 0 || lngReportKeyNumber == 1)
                {
                    strQuery += "GROUP BY LedgerBalance.LedgerNumber, MstrLedgerGroup.LedgerGroupNumber, MstrLedgerGroup.LedgerGroupName, MstrLedger.LedgerName ";
                    strQuery += "HAVING (SUM(LedgerBalance.DebitAmount) - SUM(LedgerBalance.CreditAmount) <> 0) ";
                    strQuery += "ORDER BY MstrLedgerGroup.LedgerGroupName, MstrLedger.LedgerName ";
                }
                else
                {
                    strQuery += "GROUP BY MstrLedgerGroup.LedgerGroupNumber, MstrLedgerGroup.LedgerGroupName ";
                    strQuery += "ORDER BY MstrLedgerGroup.LedgerGroupName ";
                }

                dtLoad = BLDataAccess.ExecuteDataQuery(strQuery);
                objErr = BLDataAccess.objErr;

                // SlNumber is placed as the first column and numbered from 1 in result order. This
                // happens before the heading rows are inserted, so headings carry no serial
                // number.
                dtLoad.Columns.Add("SlNumber", typeof(System.Int32)).SetOrdinal(0);
                dtLoad.Select().ToList().ForEach(data =>
                {
                    data["SlNumber"] = intSlNo++;
                });

                lngGroupKeyNo = 0;
                intCount = 0;
                // When the group number changes, a heading row is inserted at the current index,
                // which pushes the ledger row down by one. The next pass then reaches that ledger
                // row under the same group and indents its name by 10 spaces. Because the tracker
                // starts at 0, a first group numbered 0 gets no heading.
                if (lngReportKeyNumber != 2)
                {
                    dtLoad.Columns.Add("LedgerName", typeof(System.String));
                    for (intCount = 0; intCount < dtLoad.Rows.Count; intCount++)
                    {
                        if (lngGroupKeyNo != BLCommon.UnboxInteger(dtLoad.Rows[intCount]["LedgerGroupNumber"]))
                        {
                            datRow = dtLoad.NewRow();
                            datRow["LedgerName"] = BLCommon.UnboxString(dtLoad.Rows[intCount]["LedgerGroupName"], 250);
                            datRow["LedgerGroupNumber"] = BLCommon.UnboxInteger(dtLoad.Rows[intCount]["LedgerGroupNumber"]);
                            lngGroupKeyNo = BLCommon.UnboxInteger(dtLoad.Rows[intCount]["LedgerGroupNumber"]);
                            dtLoad.Rows.InsertAt(datRow, intCount);
                        }
                        else
                        {
                            dtLoad.Rows[intCount]["LedgerName"] = string.Empty.PadLeft(10, ' ') + dtLoad.Rows[intCount]["AccountHeadName"];
                        }
                    }
                }

                // Heading rows have no amounts, so they do not affect these sums. Example: credits
                // of 10,000 and debits of 9,999.50 give 0.50, which is rounded and shown as the
                // difference.
                dblDifference = BLCommon.UnboxDouble(dtLoad.Compute("SUM(CreditAmount)", "")) - BLCommon.UnboxDouble(dtLoad.Compute("SUM(DebitAmount)", ""));
                dblDifference = BLCommon.AmountRound(dblDifference);
                // StatusText is cleared first, so a balanced report never shows a message left
                // over from an earlier run.
                boRptBasic.StatusText = "";
                if (dblDifference != 0)
                {
                    boRptBasic.StatusText = "Difference found : " + BLCommon.AmountFormat(dblDifference);
                }

                return dtLoad;
            }
            catch (Exception exp)
            {
                // Records the exception under -1 with the label ShowTrialBalance, and returns
                // null.
                objErr.SetError(-1, "ShowTrialBalance", exp.Message);
                return null;
            }
        }

        #endregion

        #endregion
    }
}
