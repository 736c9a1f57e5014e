/*
 * Builds two report tables by composing SQL text and running it through
 * BLDataAccess.ExecuteDataQuery. The first is a consolidated statement for the book ledger in
 * ReportKeyNumber: for each counterpart ledger it gives amounts before the report period, within
 * it, and from year start to the stop date, framed by opening and closing balance rows. The second
 * is a plain voucher listing filtered by transaction type, date range and optional ledgers. Both
 * methods read their parameters from a BOReportBasic plus the BOGlobal year, year-start and
 * location values, and concatenate every value straight into the SQL string. After each query the
 * class field objErr is replaced with BLDataAccess.objErr, so callers learn of database errors
 * from it. Any exception instead sets objErr and makes the method return null.
 */
using System;
using System.Data;

using BasicTools.BOL;
using BasicTools.BLL;
using GeneralTools.BOL;

using DataAccess.BLL;

using TransTools.BOL;
using TransTools.BLL;

using Accounts.BOL;

namespace Accounts.DAL
{
    public partial class DAReportAccounts
    {
        #region Methods
        /// <summary>
        /// SHOW CONSOLIDATED
        /// (PRIVATE)
        /// </summary>
        private DataTable ShowBookConsolidated(BOReportBasic boRptBasic)
        {
            DataRow nRowSummary;
            string strSQL = "";

            long lngLedgerNumber = 0;
            // dblDebitOpening ends up as the balance at the report start date (year opening plus
            // earlier transactions), and dblCreditOpening as the bare year opening balance.
            // Neither is split into debit and credit despite the names, and both stay 0 when
            // ReportTypeNumber is 2.
            double dblDebit = 0, dblCredit = 0;
            double dblDebitOpening = 0, dblCreditOpening = 0;
            double dblDebitAmount = 0, dblCreditAmount = 0;
            double dblDebitClosing = 0, dblCreditClosing = 0;
            string strTransDateColumn = "";
            string strLocationFilter = "";

            DataTable dtFinal = new DataTable();
            DataTable dtSummary = new DataTable();

            try
            {
                lngLedgerNumber = boRptBasic.ReportKeyNumber;
                // The date column defaults to the reconcile date, falling back to the transaction
                // date. The MDB engine uses TransactionDate instead, and BankReconcile overrides
                // both because it is checked last. With ReconcileDate alone, rows whose
                // ReconcileDate is NULL fail every date comparison and drop out.
                strTransDateColumn = "ISNULL(ReconcileDate, TransactionDate)";
                if (BLDataAccess.IsMDBEngine == true)
                {
                    strTransDateColumn = "TransactionDate";
                }
                if (BOSettingAccounts.BankReconcile == true)
                {
                    strTransDateColumn = "ReconcileDate";
                }
                // strLocationFilter is appended to every branch of the main query; it stays empty
                // when LocationNumber is 0, so all locations are counted.
                if (BOGlobal.LocationNumber != 0)
                {
                    strLocationFilter = "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";
                }

                // For report type 2 both opening queries are skipped, the openings stay 0 and no
                // Opening Balance row is added.
                if (boRptBasic.ReportTypeNumber != 2)
                {
                    // Sums the stored year opening for this ledger and year, and adds earlier
                    // transactions only when the start date is after the year start. A start on
                    // the year-start date uses the stored opening alone.
                    strSQL = "SELECT SUM(DebitAmount) AS DebitOpening, SUM(CreditAmount)AS CreditOpening ";
                    strSQL = strSQL + "FROM( ";
                    strSQL = strSQL + "SELECT DebitAmount, CreditAmount ";
                    strSQL = strSQL + "FROM TransLedgerOpening ";
                    strSQL = strSQL + "WHERE (LedgerNumber = " + lngLedgerNumber + ") AND (YearNumber = " + BOGlobal.YearNumber + ") ";
                    if (BOGlobal.LocationNumber != 0)
                    {
                        strSQL = strSQL + "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";
                    }
                    if ((boRptBasic.ReportStartDate - BOGlobal.DateYearStart).Days > 0)
                    {
                        strSQL = strSQL + "UNION ALL ";
                        // Transactions with this ledger as book count as debit and those with it
                        // as head count as credit. Each inner SELECT is grouped by its ledger
                        // column, so it yields at most one row.
                        strSQL = strSQL + "SELECT SUM(TransactionAmount) AS DebitAmount, 0 AS CreditAmount ";
                        strSQL = strSQL + "FROM AccTransaction ";
                        strSQL = strSQL + "WHERE (LedgerNumberBook = " + lngLedgerNumber + ") AND (" + strTransDateColumn + " >= " + chrDate + BOGlobal.DateYearStart.ToString("dd/MMM/yyyy") + chrDate + ") AND (" + strTransDateColumn + " < " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                        if (BOGlobal.LocationNumber != 0)
                        {
                            strSQL = strSQL + "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";
                        }
                        strSQL = strSQL + "GROUP BY LedgerNumberBook ";
                        strSQL = strSQL + "UNION ALL ";
                        strSQL = strSQL + "SELECT 0 AS DebitAmount, SUM(TransactionAmount) AS CreditAmount ";
                        strSQL = strSQL + "FROM AccTransaction ";
                        strSQL = strSQL + "WHERE (LedgerNumberHead = " + lngLedgerNumber + ") AND (" + strTransDateColumn + " >= " + chrDate + BOGlobal.DateYearStart.ToString("dd/MMM/yyyy") + chrDate + ") AND (" + strTransDateColumn + " < " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                        if (BOGlobal.LocationNumber != 0)
                        {
                            strSQL = strSQL + "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";
                        }
                        strSQL = strSQL + "GROUP BY LedgerNumberHead ";
                    }
                    strSQL = strSQL + ")AS LedgerOpening; ";

                    // The outer SUM has no GROUP BY, so a successful query returns exactly one row
                    // even when nothing matches, which is why Rows[0] is read directly.
                    dtSummary = BLDataAccess.ExecuteDataQuery(strSQL);
                    objErr = BLDataAccess.objErr;

                    // Net balance is debit minus credit; e.g. opening debit 1000, earlier book
                    // debits 300 and head credits 100 give 1000 + 300 - 100 = 1200.
                    dblDebitOpening = BLCommon.UnboxDouble(dtSummary.Rows[0]["DebitOpening"].ToString());
                    dblDebitOpening = dblDebitOpening - BLCommon.UnboxDouble(dtSummary.Rows[0]["CreditOpening"].ToString());

                    // Repeats only the stored-opening part, without the location filter and
                    // without pre-period transactions, giving the bare year opening.
                    strSQL = "SELECT SUM(DebitAmount) AS DebitOpening, SUM(CreditAmount)AS CreditOpening ";
                    strSQL = strSQL + "FROM( ";
                    strSQL = strSQL + "SELECT DebitAmount, CreditAmount ";
                    strSQL = strSQL + "FROM TransLedgerOpening ";
                    strSQL = strSQL + "WHERE (LedgerNumber = " + lngLedgerNumber + ") AND (YearNumber = " + BOGlobal.YearNumber + ") ";
                    strSQL = strSQL + ")AS LedgerOpening; ";

                    dtSummary = BLDataAccess.ExecuteDataQuery(strSQL);
                    objErr = BLDataAccess.objErr;

                    dblCreditOpening = BLCommon.UnboxDouble(dtSummary.Rows[0]["DebitOpening"].ToString());
                    dblCreditOpening = dblCreditOpening - BLCommon.UnboxDouble(dtSummary.Rows[0]["CreditOpening"].ToString());
                }

                // TransMonthly totals the period movement per counterpart ledger, and
                // TransConsolidated totals the movement from year start to the stop date. The
                // opening columns are returned as 0 and filled in after the query.
                strSQL = "SELECT TransConsolidated.LedgerNumber, MstrLedger.LedgerName, MstrLedger.LedgerCode, 0 AS DebitOpening, 0 AS CreditOpening, TransMonthly.DebitAmount, TransMonthly.CreditAmount, TransConsolidated.DebitClosing, TransConsolidated.CreditClosing ";
                strSQL = strSQL + "FROM (";
                strSQL = strSQL + "SELECT LedgerNumber, SUM(DebitAmount) AS DebitAmount, SUM(CreditAmount) AS CreditAmount ";
                strSQL = strSQL + "FROM (";
                // Branch one debits the head ledger of rows booked to this ledger, and branch two
                // credits the book ledger of rows headed to it; both exclude ledger 2. Branches
                // three and four take rows whose head or book is ledger 2, crediting the book
                // ledger or debiting the head ledger; they do not test lngLedgerNumber on the
                // other side. TransDate is not read by the outer query, so filtering relies only
                // on strTransDateColumn.
                strSQL = strSQL + "SELECT AccTransNumber, TransHeadNumber, TransTypeNumber, ISNULL(ReconcileDate, TransactionDate) AS TransDate, LedgerNumberHead AS LedgerNumber, TransactionRemarks, TransactionAmount AS DebitAmount, 0 AS CreditAmount ";
                strSQL = strSQL + "FROM AccTransaction ";
                // BETWEEN includes both the start and the stop date.
                strSQL = strSQL + "WHERE (LedgerNumberBook = " + lngLedgerNumber + ") AND (LedgerNumberHead <> " + 2 + ") AND (" + strTransDateColumn + " BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") " + strLocationFilter;
                strSQL = strSQL + "UNION ALL ";
                strSQL = strSQL + "SELECT AccTransNumber, TransHeadNumber, TransTypeNumber, ISNULL(ReconcileDate, TransactionDate) AS TransDate, LedgerNumberBook AS LedgerNumber, TransactionRemarks, 0 AS DebitAmount, TransactionAmount AS CreditAmount ";
                strSQL = strSQL + "FROM AccTransaction AS AccCreditTransaction ";
                strSQL = strSQL + "WHERE (LedgerNumberHead = " + lngLedgerNumber + ") AND (LedgerNumberBook <> " + 2 + ")AND (" + strTransDateColumn + " BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") " + strLocationFilter;
                strSQL = strSQL + "UNION ALL ";
                strSQL = strSQL + "SELECT AccTransNumber, TransHeadNumber, TransTypeNumber, ISNULL(ReconcileDate, TransactionDate) AS TransDate, LedgerNumberBook AS LedgerNumber, TransactionRemarks, 0 AS DebitAmount, TransactionAmount AS CreditAmount ";
                strSQL = strSQL + "FROM AccTransaction AS AccTransactionJournal ";
                strSQL = strSQL + "WHERE (LedgerNumberBook <> " + lngLedgerNumber + ") AND (LedgerNumberHead = " + 2 + ") AND (" + strTransDateColumn + " BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") " + strLocationFilter;
                strSQL = strSQL + "UNION ALL ";
                strSQL = strSQL + "SELECT AccTransNumber, TransHeadNumber, TransTypeNumber, ISNULL(ReconcileDate, TransactionDate) AS TransDate, LedgerNumberHead AS LedgerNumber, TransactionRemarks, TransactionAmount AS DebitAmount, 0 AS CreditAmount ";
                strSQL = strSQL + "FROM AccTransaction AS AccCreditTransactionJournal ";
                strSQL = strSQL + "WHERE (LedgerNumberHead <> " + lngLedgerNumber + ") AND (LedgerNumberBook = " + 2 + ") AND (" + strTransDateColumn + " BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") " + strLocationFilter;
                strSQL = strSQL + ") AS LedgerTransaction ";
                strSQL = strSQL + "GROUP BY LedgerNumber ";
                strSQL = strSQL + ")AS TransMonthly ";
                strSQL = strSQL + "FULL OUTER JOIN ";
                strSQL = strSQL + "(";
                // Same four branches, but spanning DateYearStart to ReportStopDate, so each ledger
                // gets its year-to-date totals.
                strSQL = strSQL + "SELECT LedgerNumber, SUM(DebitAmount) AS DebitClosing, SUM(CreditAmount) AS CreditClosing ";
                strSQL = strSQL + "FROM (";
                strSQL = strSQL + "SELECT AccTransNumber, TransHeadNumber, TransTypeNumber, ISNULL(ReconcileDate, TransactionDate) AS TransDate, LedgerNumberHead AS LedgerNumber, TransactionRemarks, TransactionAmount AS DebitAmount, 0 AS CreditAmount ";
                strSQL = strSQL + "FROM AccTransaction AS AccTransDebit ";
                strSQL = strSQL + "WHERE (LedgerNumberBook = " + lngLedgerNumber + ") AND (LedgerNumberHead <> " + 2 + ")AND (" + strTransDateColumn + " BETWEEN " + chrDate + BOGlobal.DateYearStart.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") " + strLocationFilter;
                strSQL = strSQL + "UNION ALL ";
                strSQL = strSQL + "SELECT AccTransNumber, TransHeadNumber, TransTypeNumber, ISNULL(ReconcileDate, TransactionDate) AS TransDate, LedgerNumberBook AS LedgerNumber, TransactionRemarks, 0 AS DebitAmount, TransactionAmount AS CreditAmount ";
                strSQL = strSQL + "FROM AccTransaction AS AccTransCredit ";
                strSQL = strSQL + "WHERE (LedgerNumberHead = " + lngLedgerNumber + ") AND (LedgerNumberBook <> " + 2 + ")AND (" + strTransDateColumn + " BETWEEN " + chrDate + BOGlobal.DateYearStart.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") " + strLocationFilter;
                strSQL = strSQL + "UNION ALL ";
                strSQL = strSQL + "SELECT AccTransNumber, TransHeadNumber, TransTypeNumber, ISNULL(ReconcileDate, TransactionDate) AS TransDate, LedgerNumberBook AS LedgerNumber, TransactionRemarks, 0 AS DebitAmount, TransactionAmount AS CreditAmount ";
                strSQL = strSQL + "FROM AccTransaction AS AccTransDebitJournal ";
                strSQL = strSQL + "WHERE (LedgerNumberBook <> " + lngLedgerNumber + ") AND (LedgerNumberHead = " + 2 + ") AND (" + strTransDateColumn + " BETWEEN " + chrDate + BOGlobal.DateYearStart.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") " + strLocationFilter;
                strSQL = strSQL + "UNION ALL ";
                strSQL = strSQL + "SELECT AccTransNumber, TransHeadNumber, TransTypeNumber, ISNULL(ReconcileDate, TransactionDate) AS TransDate, LedgerNumberHead AS LedgerNumber, TransactionRemarks, TransactionAmount AS DebitAmount, 0 AS CreditAmount ";
                strSQL = strSQL + "FROM AccTransaction AS AccTransCreditJournal ";
                strSQL = strSQL + "WHERE (LedgerNumberHead <> " + lngLedgerNumber + ") AND (LedgerNumberBook = " + 2 + ") AND (" + strTransDateColumn + " BETWEEN " + chrDate + BOGlobal.DateYearStart.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") " + strLocationFilter;
                strSQL = strSQL + ") AS LedgerConsolidated ";
                strSQL = strSQL + "GROUP BY LedgerNumber ";
                strSQL = strSQL + ") AS TransConsolidated ";
                // The FULL OUTER JOIN keeps ledgers found on either side. The output LedgerNumber
                // and the MstrLedger name lookup both come from the TransConsolidated side.
                strSQL = strSQL + "ON TransConsolidated.LedgerNumber = TransMonthly.LedgerNumber LEFT OUTER JOIN MstrLedger ON MstrLedger.LedgerNumber = TransConsolidated.LedgerNumber ";
                strSQL = strSQL + "ORDER BY MstrLedger.LedgerName ";

                dtFinal = BLDataAccess.ExecuteDataQuery(strSQL);
                objErr = BLDataAccess.objErr;

                // The opening per ledger is the year-to-date total minus the period total, i.e.
                // the amount before the start date; e.g. DebitClosing 500 and DebitAmount 200 give
                // DebitOpening 300. Values are rounded to 4 decimals.
                for (int intRow = 0; intRow < dtFinal.Rows.Count; intRow++)
                {
                    dblDebit = BLCommon.UnboxDouble(dtFinal.Rows[intRow]["DebitClosing"]) - BLCommon.UnboxDouble(dtFinal.Rows[intRow]["DebitAmount"]);
                    dtFinal.Rows[intRow]["DebitOpening"] = Math.Round(dblDebit, 4);

                    dblDebit = BLCommon.UnboxDouble(dtFinal.Rows[intRow]["CreditClosing"]) - BLCommon.UnboxDouble(dtFinal.Rows[intRow]["CreditAmount"]);
                    dtFinal.Rows[intRow]["CreditOpening"] = Math.Round(dblDebit, 4);
                }
                // Column totals are taken with DataTable.Compute before the summary rows are
                // inserted, so those rows are not counted in them.
                dblDebit = BLCommon.UnboxDouble(dtFinal.Compute("SUM(DebitOpening)", ""));
                dblDebitAmount = BLCommon.UnboxDouble(dtFinal.Compute("SUM(DebitAmount)", ""));
                dblDebitClosing = BLCommon.UnboxDouble(dtFinal.Compute("SUM(DebitClosing)", ""));

                dblCredit = BLCommon.UnboxDouble(dtFinal.Compute("SUM(CreditOpening)", ""));
                dblCreditAmount = BLCommon.UnboxDouble(dtFinal.Compute("SUM(CreditAmount)", ""));
                dblCreditClosing = BLCommon.UnboxDouble(dtFinal.Compute("SUM(CreditClosing)", ""));

                if (boRptBasic.ReportTypeNumber != 2)
                {
                    // The Opening Balance row carries the start-date balance in DebitAmount and
                    // the bare year opening in DebitOpening and DebitClosing. It is inserted at
                    // index 0 so it leads the ledger rows.
                    nRowSummary = dtFinal.NewRow();
                    nRowSummary["LedgerName"] = "Opening Balance";
                    nRowSummary["DebitAmount"] = Math.Round(dblDebitOpening, 4);
                    nRowSummary["DebitOpening"] = Math.Round(dblCreditOpening, 4);
                    nRowSummary["DebitClosing"] = Math.Round(dblCreditOpening, 4);
                    dtFinal.Rows.InsertAt(nRowSummary, 0);
                }

                // dblDebit is the period closing, e.g. 1200 start balance + 400 debits - 250
                // credits = 1350. dblCredit is the year-to-date closing, e.g. 1000 year opening +
                // 900 DebitClosing - 550 CreditClosing = 1350.
                dblDebit = dblDebitAmount + dblDebitOpening - dblCreditAmount;
                dblCredit = dblDebitClosing + dblCreditOpening - dblCreditClosing;

                // The Closing Balance row is appended last, with the start balance in
                // CreditOpening, the period closing in CreditAmount and the year-to-date closing
                // in CreditClosing.
                nRowSummary = dtFinal.NewRow();
                nRowSummary["LedgerName"] = "Closing Balance";
                nRowSummary["CreditOpening"] = Math.Round(dblDebitOpening, 4);
                nRowSummary["CreditAmount"] = Math.Round(dblDebit, 4);
                nRowSummary["CreditClosing"] = Math.Round(dblCredit, 4);
                dtFinal.Rows.Add(nRowSummary);
            }
            catch (Exception objException)
            {
                // Any exception records -1 with the label ShowBookSummary in objErr and returns
                // null, so callers must check for a null table.
                objErr.SetError(-1, "ShowBookSummary", objException.Message);
                dtFinal = null;
            }
            return dtFinal;
        }
        /// <summary>
        /// Show Voucher List
        /// (PRIVATE)
        /// </summary>
        private DataTable ShowVoucherListing(BOReportBasic boRptBasic)
        {
            string strSQL = "";

            long lngTransBookKey = 0, lngTransHeadKey = 0;
            int intTransTypeNumber = 0;


            DataTable dtFinal = new DataTable();
            DataTable dtTransaction = new DataTable();

            try
            {
                // ReportKeyNumber selects the book ledger, ReportTypeNumber the transaction type
                // and GroupTypeNumber the head ledger.
                lngTransBookKey = boRptBasic.ReportKeyNumber;
                intTransTypeNumber = boRptBasic.ReportTypeNumber;
                lngTransHeadKey = boRptBasic.GroupTypeNumber;
                long lngProjectKey = boRptBasic.GroupKeyNumber;

                // The INNER JOIN on the head ledger drops transactions whose head ledger has no
                // MstrLedger row. The LEFT JOIN on the book ledger keeps them, leaving
                // LedgerNameBook NULL.
                strSQL = "SELECT AccTransaction.TransHeadNumber, AccTransaction.TransactionDate, AccTransaction.TransTypeNumber, AccTransaction.LedgerNumberBook, MstrLedgerBook.LedgerName AS LedgerNameBook, AccTransaction.LedgerNumberHead, MstrLedgerHead.LedgerName AS LedgerNameHead, AccTransaction.TransactionAmount, AccTransaction.TransactionRemarks ";
                strSQL = strSQL + "FROM ((AccTransaction INNER JOIN MstrLedger AS MstrLedgerHead ON AccTransaction.LedgerNumberHead = MstrLedgerHead.LedgerNumber) LEFT OUTER JOIN MstrLedger AS MstrLedgerBook ON AccTransaction.LedgerNumberBook = MstrLedgerBook.LedgerNumber) ";
                // Filters on TransactionDate alone, unlike ShowBookConsolidated, which may use
                // ReconcileDate. The type filter is always applied, so a type of 0 matches only
                // rows stored with type 0.
                strSQL = strSQL + "WHERE (AccTransaction.TransTypeNumber = " + intTransTypeNumber + ") AND (AccTransaction.TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                // A zero ledger key means no filter on that side.
                if (lngTransBookKey != 0)
                {
                    strSQL = strSQL + "AND (AccTransaction.LedgerNumberBook = " + lngTransBookKey + ") ";
                }
                if (lngTransHeadKey != 0)
                {
                    strSQL = strSQL + "AND (AccTransaction.LedgerNumberHead = " + lngTransHeadKey + ") ";
                }
                if (BOGlobal.LocationNumber != 0)
                {
                    strSQL = strSQL + "AND (AccTransaction.LocationNumber = " + BOGlobal.LocationNumber + ") ";
                }
                // Rows are sorted by date, and within a date by TransHeadNumber.
                strSQL = strSQL + "ORDER BY AccTransaction.TransactionDate, AccTransaction.TransHeadNumber";
                dtTransaction = BLDataAccess.ExecuteDataQuery(strSQL);
                objErr = BLDataAccess.objErr;

                // The query result is returned as-is, with no totals or summary rows added.
                dtFinal = dtTransaction;
            }
            catch (Exception objException)
            {
                // Any exception records -1 with the label ShowVoucherList in objErr and returns
                // null.
                objErr.SetError(-1, "ShowVoucherList", objException.Message);
                dtFinal = null;
            }
            return dtFinal;
        }

        #endregion
    }
}
