/*
 * Builds an accounts ageing report. It first stages each ledger's opening balance and in-period
 * transactions in the TempAccAgeing work table, then spreads the ledger's outstanding balance over
 * those rows from the newest backwards. The staging INSERT numbers rows per ledger newest-first,
 * using ROW_NUMBER on SQL Server or a reseeded counter on the file engine, because the allocation
 * loop walks rows by SlNumber. Rows still holding a balance are then aged in days against today. A
 * final query either sums each ledger into 15-day buckets up to 90 days, or lists one ledger's
 * open rows.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;

using BasicTools.BLL;
using BasicTools.BOL;
using GeneralTools.BLL;
using GeneralTools.BOL;
using MasterTools.BLL;
using MasterTools.BOL;
using TransTools.BLL;
using TransTools.BOL;

using Accounts.BOL;

using DataAccess.BLL;

namespace Accounts.DAL
{
    public partial class DAReportAccounts
    {
        /// <summary>
        /// Returns the ageing table for the ledger group in ReportTypeNumber, or for one ledger
        /// when ReportKeyNumber is non-zero. The caller's ReportStartDate is overwritten with the
        /// year start. Any exception, including boRptBasic not being a BOReportSource when the
        /// ledger summary casts it, returns null.
        /// </summary>
        private DataTable ShowAccountsAgeing(BOReportBasic boRptBasic)
        {
            string strSQL = "";

            int i;
            int j;
            int k = 0;
            long lngLedgerNumber;
            double dblReceiptAmount;
            double dblDiffAmount;
            double dblBalanceAmount;

            string strDateColumn;
            string strBalanceAmount;

            long lngLedgerGroupNumberParent = 0;
            bool blnIsCreditorsReport = false;

            DataTable dtblAccountsAgeing = new DataTable();
            DataTable dtblAgeing = new DataTable();

            try
            {
                // Picks the date that decides whether a transaction falls in the period. By
                // default this is the reconcile date, falling back to the transaction date; the
                // MDB engine uses the transaction date. The bank-reconcile check runs last, so
                // when it is on, ReconcileDate alone is used on both engines.
                strDateColumn = "ISNULL(ReconcileDate, TransactionDate)";

                if (BLDataAccess.IsMDBEngine)
                    strDateColumn = "TransactionDate";

                if (BOSettingAccounts.BankReconcile)
                    strDateColumn = "ReconcileDate";

                // Ageing always starts at the financial year start, whatever start date the caller
                // supplied.
                boRptBasic.ReportStartDate = BOGlobal.DateYearStart;

                // Emptied first so that rows, SlNumbers and balances from an earlier run cannot
                // mix with this run's rows.
                strSQL = "DELETE FROM TempAccAgeing;";
                BLDataAccess.ExecuteNonQuery(strSQL);

                strSQL = "SELECT LedgerGroupNumberParent ";
                strSQL += "FROM MstrLedgerGroup ";
                strSQL += "WHERE (LedgerGroupNumber = " + boRptBasic.ReportTypeNumber + ")";

                // A parent group number of 2 marks a creditors report, which flips which side of
                // each entry counts as the amount owed; any other value keeps the debtor
                // orientation.
                lngLedgerGroupNumberParent = BLDataAccess.ExecuteNonScalarQuery(strSQL);
                if (lngLedgerGroupNumberParent == 2)
                    blnIsCreditorsReport = true;

                // This expression is reused in both the SELECT and the HAVING below. For either
                // report type, a positive result is the amount the allocation loop spreads over
                // transactions.
                strBalanceAmount = "SUM(AccountsAgeing.CreditAmount) - SUM(AccountsAgeing.DebitAmount)";
                if (blnIsCreditorsReport)
                    strBalanceAmount = "SUM(AccountsAgeing.DebitAmount) - SUM(AccountsAgeing.CreditAmount)";

                // SlNumber must follow LedgerNumber, then newest date first, because the
                // allocation loop reads a ledger's rows by ascending SlNumber.
                if (BLDataAccess.IsSQLEngine)
                {
                    strSQL = "INSERT INTO TempAccAgeing (SlNumber, TransactionDate, LedgerNumber, TransactionAmount, BalanceAmount, AgeingRemarks) ";
                    strSQL += "SELECT ROW_NUMBER() OVER(ORDER BY LedgerNumber, TransactionDate DESC) AS SlNumber, ";
                }
                else
                {
                    // Without ROW_NUMBER, SlNumber is an autonumber; switching it to COUNTER and
                    // then COUNTER(1,1) reseeds it so that numbers follow the INSERT's ORDER BY.
                    strSQL = "ALTER TABLE TempAccAgeing ALTER COLUMN SlNumber COUNTER";
                    BLDataAccess.ExecuteNonQuery(strSQL);

                    strSQL = "ALTER TABLE TempAccAgeing ALTER COLUMN SlNumber COUNTER(1,1)";
                    BLDataAccess.ExecuteNonQuery(strSQL);

                    strSQL = "INSERT INTO TempAccAgeing (TransactionDate, LedgerNumber, TransactionAmount, BalanceAmount, AgeingRemarks) ";
                    strSQL += "SELECT ";
                }

                // Every staged row starts with BalanceAmount 0; only the allocation loop sets it,
                // and rows left at 0 are excluded from the output.
                strSQL += "TransactionDate, LedgerNumber, TransactionAmount, 0 AS BalanceAmount, AgeingRemarks ";
                strSQL += "FROM (";
                // Opening balances become rows dated on the report start and tagged 'Opening'.
                // They use the debit side for creditors and the credit side otherwise.
                strSQL += "SELECT '" + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + "' AS TransactionDate, LedgerNumber, ";

                if (blnIsCreditorsReport)
                    strSQL += "DebitAmount AS TransactionAmount, ";
                else
                    strSQL += "CreditAmount AS TransactionAmount, ";

                strSQL += "'Opening' AS AgeingRemarks ";
                strSQL += "FROM TransLedgerOpening ";
                strSQL += "WHERE (YearNumber = " + BOGlobal.YearNumber + ") ";

                if (BOGlobal.LocationNumber != 0)
                    strSQL += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";

                strSQL += "UNION ALL ";

                // In-period transactions belong to the book ledger for creditors and to the head
                // ledger otherwise, matching the side taken for opening rows.
                strSQL += "SELECT TransactionDate, ";
                if (blnIsCreditorsReport)
                    strSQL += "LedgerNumberBook AS LedgerNumber, ";
                else
                    strSQL += "LedgerNumberHead AS LedgerNumber, ";

                strSQL += "TransactionAmount, TransactionRemarks AS AgeingRemarks ";
                strSQL += "FROM AccTransaction ";
                strSQL += "WHERE (" + strDateColumn + " BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                strSQL += ") AccountsAgeing ";

                // Only ledger numbers of 10000 and above are staged, so lower numbers never appear
                // in the report.
                strSQL += "WHERE (LedgerNumber >= 10000) ";

                strSQL += "ORDER BY LedgerNumber, TransactionDate DESC ";

                BLDataAccess.ExecuteNonQuery(strSQL);

                // Computes each selected ledger's net balance from its opening row plus both sides
                // of every in-period transaction. The book ledger counts as debit and the head
                // ledger as credit.
                strSQL = "SELECT AccountsAgeing.LedgerNumber, " + strBalanceAmount + " AS BalanceAmount ";
                strSQL += "FROM ((SELECT " + chrDate + boRptBasic.ReportStartDate + chrDate + " AS TransactionDate, LedgerNumber, DebitAmount, CreditAmount ";

                strSQL += "FROM TransLedgerOpening ";
                strSQL += "WHERE (YearNumber = " + BOGlobal.YearNumber + ") ";

                if (BOGlobal.LocationNumber != 0)
                    strSQL += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";

                strSQL += "UNION ALL ";
                strSQL += "SELECT TransactionDate, LedgerNumberBook AS LedgerNumber, TransactionAmount AS DebitAmount, 0 AS CreditAmount ";
                strSQL += "FROM AccTransaction AS AccTransDebit ";
                strSQL += "WHERE (" + strDateColumn + " BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";

                strSQL += "UNION ALL ";
                strSQL += "SELECT TransactionDate, LedgerNumberHead AS LedgerNumber, 0 AS DebitAmount, TransactionAmount AS CreditAmount ";
                strSQL += "FROM AccTransaction AS AccTransCredit ";
                strSQL += "WHERE (" + strDateColumn + " BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";

                strSQL += ") AS AccountsAgeing INNER JOIN MstrLedger ON AccountsAgeing.LedgerNumber = MstrLedger.LedgerNumber) ";
                // The details table is joined only when a single ledger or a group filter is
                // requested.
                if (boRptBasic.ReportKeyNumber != 0 || boRptBasic.GroupKeyNumber != 0)
                    strSQL += "INNER JOIN MstrLedgerDetails ON MstrLedger.LedgerNumber = MstrLedgerDetails.LedgerNumber ";

                if (boRptBasic.ReportKeyNumber == 0)
                    strSQL += "WHERE (MstrLedger.LedgerGroupNumber = " + boRptBasic.ReportTypeNumber + ") ";
                else
                    strSQL += "WHERE (MstrLedger.LedgerNumber = " + boRptBasic.ReportKeyNumber + ") ";

                // Group types 11 and 12 filter by area code and by state; any other non-zero type
                // adds no condition.
                if (boRptBasic.GroupKeyNumber != 0)
                {
                    if (boRptBasic.GroupTypeNumber == 11)
                        strSQL += "AND (MstrLedgerDetails.AreaCodeNumber = " + boRptBasic.GroupKeyNumber + ") ";
                    else if (boRptBasic.GroupTypeNumber == 12)
                        strSQL += "AND (MstrLedgerDetails.StateNumber = " + boRptBasic.GroupKeyNumber + ") ";
                }

                strSQL += "GROUP BY AccountsAgeing.LedgerNumber ";
                // Ledgers netting to exactly zero are dropped, so the loop below never touches
                // their staged rows.
                strSQL += "HAVING ((" + strBalanceAmount + ") <> 0) ";

                strSQL += "ORDER BY AccountsAgeing.LedgerNumber ";

                dtblAccountsAgeing = BLDataAccess.ExecuteDataQuery(strSQL);


                // Lays each ledger's balance over its staged rows, newest first. Example: a
                // balance of 1500 over rows of 1000, 800 and 600 gives 1000, 500 and 0, leaving
                // only the two newest rows open.
                for (i = 0; i < dtblAccountsAgeing.Rows.Count; i++)
                {
                    lngLedgerNumber = BLCommon.UnboxLongInt(dtblAccountsAgeing.Rows[i]["LedgerNumber"]);
                    dblReceiptAmount = BLCommon.UnboxDouble(dtblAccountsAgeing.Rows[i]["BalanceAmount"]);

                    // SlNumber is unique across the whole table, so the UPDATE below can key on it
                    // alone.
                    strSQL = "SELECT SlNumber, TransactionAmount ";
                    strSQL += "FROM TempAccAgeing ";
                    strSQL += "WHERE (LedgerNumber = " + lngLedgerNumber + ")";
                    strSQL += "ORDER BY SlNumber";
                    dtblAgeing = BLDataAccess.ExecuteDataQuery(strSQL);

                    // The loop stops once the balance is used up. A negative balance never enters
                    // the loop, so all of that ledger's rows stay at 0.
                    for (k = 0; k < dtblAgeing.Rows.Count && dblReceiptAmount > 0; k++)
                    {
                        j = BLCommon.UnboxInteger(dtblAgeing.Rows[k]["SlNumber"]);
                        dblBalanceAmount = BLCommon.UnboxDouble(dtblAgeing.Rows[k]["TransactionAmount"]);
                        // Each row takes the smaller of its own amount and what is left of the
                        // balance.
                        if (dblReceiptAmount >= dblBalanceAmount)
                            dblDiffAmount = dblBalanceAmount;
                        else
                            dblDiffAmount = dblReceiptAmount;

                        strSQL = "UPDATE TempAccAgeing ";
                        strSQL += "SET BalanceAmount = " + dblDiffAmount + " ";
                        strSQL += "WHERE (SlNumber = " + j + ")";

                        BLDataAccess.ExecuteNonQuery(strSQL);

                        dblReceiptAmount -= dblDiffAmount;
                    }
                }

                if (BLDataAccess.IsSQLEngine)
                {
                    // Ages are counted in days from the row date to today, and only for rows with
                    // a balance; rows left at 0 are not aged.
                    strSQL = "UPDATE TempAccAgeing SET AgeingDays = DATEDIFF(d, TransactionDate, " + chrDate + BOGlobal.DateToday.ToString("dd/MMM/yyyy") + chrDate + ") WHERE (BalanceAmount <> 0)";
                    BLDataAccess.ExecuteNonQuery(strSQL);

                    // With no single ledger, there is one row per ledger. When FilterKeyNumber is
                    // 2 there is one row per ledger, remark and date, since those columns join the
                    // GROUP BY.
                    if (boRptBasic.ReportKeyNumber == 0)
                    {
                        strSQL = "SELECT TempAccAgeing.LedgerNumber, MstrLedger.LedgerCode, MstrLedger.LedgerName, MAX(TempAccAgeing.AgeingDays) AS AgeingDays, SUM(TempAccAgeing.TransactionAmount) AS TotalAmount, SUM(TempAccAgeing.BalanceAmount) AS BalanceAmount, ";

                        if (((BOReportSource)boRptBasic).FilterKeyNumber == 2)
                            strSQL += "TempAccAgeing.AgeingRemarks, TempAccAgeing.TransactionDate, ";

                        // Each row's balance is added to one bucket according to its own
                        // AgeingDays. Example: a row aged 40 days with a balance of 500 adds 500
                        // to Dues45Days.
                        strSQL += "SUM(CASE WHEN AgeingDays <= 15 THEN BalanceAmount ELSE 0 END) AS [Dues15Days], SUM(CASE WHEN AgeingDays > 15 AND AgeingDays <= 30 THEN BalanceAmount ELSE 0 END) AS [Dues30Days], SUM(CASE WHEN AgeingDays > 30 AND AgeingDays <= 45 THEN BalanceAmount ELSE 0 END) AS [Dues45Days], SUM(CASE WHEN AgeingDays > 45 AND AgeingDays <= 60 THEN BalanceAmount ELSE 0 END) AS [Dues60Days], SUM(CASE WHEN AgeingDays > 60 AND AgeingDays <= 75 THEN BalanceAmount ELSE 0 END) AS [Dues75Days], SUM(CASE WHEN AgeingDays > 75 AND AgeingDays <= 90 THEN BalanceAmount ELSE 0 END) AS [Dues90Days], SUM(CASE WHEN AgeingDays > 90 THEN BalanceAmount ELSE 0 END) AS [Dues90Above] ";

                        strSQL += "FROM (TempAccAgeing INNER JOIN MstrLedger ON TempAccAgeing.LedgerNumber = MstrLedger.LedgerNumber) ";
                        if (boRptBasic.GroupKeyNumber != 0)
                        {
                            strSQL += "INNER JOIN MstrLedgerDetails ON MstrLedger.LedgerNumber = MstrLedgerDetails.LedgerNumber ";
                            // Here group types 1 to 4 filter by area, state, agent and salesman.
                            // This numbering differs from the 11 and 12 used in the balance query.
                            if (boRptBasic.GroupTypeNumber == 1)
                                strSQL += "WHERE (MstrLedgerDetails.AreaCodeNumber = " + boRptBasic.GroupKeyNumber + ")";
                            else if (boRptBasic.GroupTypeNumber == 2)
                                strSQL += "WHERE (MstrLedgerDetails.StateNumber = " + boRptBasic.GroupKeyNumber + ")";
                            else if (boRptBasic.GroupTypeNumber == 3)
                                strSQL += "WHERE (MstrLedgerDetails.LedgerNumberAgent = " + boRptBasic.GroupKeyNumber + ")";
                            else if (boRptBasic.GroupTypeNumber == 4)
                                strSQL += "WHERE (MstrLedgerDetails.LedgerNumberSalesman = " + boRptBasic.GroupKeyNumber + ")";
                        }

                        strSQL += "GROUP BY TempAccAgeing.LedgerNumber, MstrLedger.LedgerCode, MstrLedger.LedgerName ";

                        if (((BOReportSource)boRptBasic).FilterKeyNumber == 2)
                            strSQL += ", TempAccAgeing.AgeingRemarks, TempAccAgeing.TransactionDate ";

                        strSQL += "HAVING (SUM(TempAccAgeing.BalanceAmount) <> 0) ";
                        strSQL += "ORDER BY MstrLedger.LedgerName ";
                    }
                    else
                    {
                        // For a single ledger, each open row is listed on its own, oldest first.
                        // Only that ledger's rows carry a balance, because the balance query was
                        // limited to it.
                        strSQL = "SELECT TransactionDate, AgeingRemarks, LedgerNumber, AgeingDays, TransactionAmount AS TotalAmount, BalanceAmount, ";
                        strSQL += "CASE WHEN AgeingDays <= 15 THEN BalanceAmount ELSE 0 END AS Dues15Days, ";
                        strSQL += "CASE WHEN AgeingDays > 15 AND AgeingDays <= 30 THEN BalanceAmount ELSE 0 END AS Dues30Days, ";
                        strSQL += "CASE WHEN AgeingDays > 30 AND AgeingDays <= 45 THEN BalanceAmount ELSE 0 END AS Dues45Days, ";
                        strSQL += "CASE WHEN AgeingDays > 45 AND AgeingDays <= 60 THEN BalanceAmount ELSE 0 END AS Dues60Days, ";
                        strSQL += "CASE WHEN AgeingDays > 60 AND AgeingDays <= 75 THEN BalanceAmount ELSE 0 END AS Dues75Days, ";
                        strSQL += "CASE WHEN AgeingDays > 75 AND AgeingDays <= 90 THEN BalanceAmount ELSE 0 END AS Dues90Days, ";
                        strSQL += "CASE WHEN AgeingDays > 90 THEN BalanceAmount ELSE 0 END AS Dues90Above ";
                        strSQL += "FROM TempAccAgeing ";
                        strSQL += "WHERE (BalanceAmount <> 0) ";
                        strSQL += "ORDER BY TransactionDate ";
                    }
                }
                else
                {
                    // The same ageing step in the file engine's DATEDIFF syntax, which takes the
                    // interval as a quoted string.
                    strSQL = "UPDATE TempAccAgeing SET AgeingDays = DATEDIFF('d', TransactionDate, " + chrDate + BOGlobal.DateToday.ToString("dd/MMM/yyyy") + chrDate + ") WHERE (BalanceAmount <> 0)";
                    BLDataAccess.ExecuteNonQuery(strSQL);

                    if (boRptBasic.ReportKeyNumber == 0)
                    {
                        strSQL = "SELECT LedgerNumber, LedgerCode, LedgerName, AgeingDays, TotalAmount, BalanceAmount, ";

                        if (((BOReportSource)boRptBasic).FilterKeyNumber == 2)
                            strSQL += "AgeingRemarks, TransactionDate, ";

                        // SWITCH yields Null when its condition fails, so empty buckets come back
                        // as Null on this engine. The buckets test the ledger's maximum age from
                        // the inner query, so a ledger's whole balance lands in the bucket of its
                        // oldest open row.
                        strSQL += "SWITCH ((AgeingDays <= 15), BalanceAmount) AS Dues15Days, SWITCH ((AgeingDays BETWEEN 16 AND 30), BalanceAmount) AS Dues30Days, SWITCH ((AgeingDays BETWEEN 31 AND 45), BalanceAmount) AS Dues45Days, SWITCH ((AgeingDays BETWEEN 46 AND 60), BalanceAmount) AS Dues60Days, SWITCH ((AgeingDays BETWEEN 61 AND 75), BalanceAmount) AS Dues75Days, SWITCH ((AgeingDays BETWEEN 76 AND 90), BalanceAmount) AS Dues90Days, SWITCH ((AgeingDays > 90), BalanceAmount) AS Dues90Above ";

                        strSQL += "FROM (";
                        // Aggregates per ledger as on SQL Server. The outer GROUP BY over every
                        // inner column only passes these rows through so the buckets can read the
                        // aggregated values.
                        strSQL += "SELECT TempAccAgeing.LedgerNumber, MstrLedger.LedgerCode, MstrLedger.LedgerName, MAX(TempAccAgeing.AgeingDays) AS AgeingDays, SUM(TempAccAgeing.TransactionAmount) AS TotalAmount, SUM(TempAccAgeing.BalanceAmount) AS BalanceAmount ";
                        if (((BOReportSource)boRptBasic).FilterKeyNumber == 2)
                            strSQL += ", TempAccAgeing.AgeingRemarks, TempAccAgeing.TransactionDate ";
                        strSQL += "FROM (TempAccAgeing INNER JOIN MstrLedger ON TempAccAgeing.LedgerNumber = MstrLedger.LedgerNumber) ";
                        if (boRptBasic.GroupKeyNumber != 0)
                        {
                            strSQL += "INNER JOIN MstrLedgerDetails ON MstrLedger.LedgerNumber = MstrLedgerDetails.LedgerNumber ";
                            if (boRptBasic.GroupTypeNumber == 11)
                                strSQL += "WHERE (MstrLedgerDetails.AreaCodeNumber = " + boRptBasic.GroupKeyNumber + ")";
                            else if (boRptBasic.GroupTypeNumber == 12)
                                strSQL += "WHERE (MstrLedgerDetails.StateNumber = " + boRptBasic.GroupKeyNumber + ")";
                        }

                        strSQL += "GROUP BY TempAccAgeing.LedgerNumber, MstrLedger.LedgerCode, MstrLedger.LedgerName ";

                        if (((BOReportSource)boRptBasic).FilterKeyNumber == 2)
                            strSQL += ", TempAccAgeing.AgeingRemarks, TempAccAgeing.TransactionDate ";

                        strSQL += "HAVING (SUM(TempAccAgeing.BalanceAmount) <> 0) ";
                        strSQL += ") AS AccAgeing ";
                        strSQL += "GROUP BY LedgerNumber, LedgerCode, LedgerName, AgeingDays, TotalAmount, BalanceAmount ";
                        if (((BOReportSource)boRptBasic).FilterKeyNumber == 2)
                            strSQL += ", AgeingRemarks, TransactionDate ";
                        strSQL += "ORDER BY LedgerName ";
                    }
                    else
                    {
                        strSQL = "SELECT TransactionDate, AgeingRemarks, LedgerNumber, AgeingDays, TransactionAmount AS TotalAmount, BalanceAmount, ";
                        strSQL += "SWITCH ((AgeingDays <= 15), BalanceAmount) AS Dues15Days, SWITCH ((AgeingDays BETWEEN 16 AND 30), BalanceAmount) AS Dues30Days, SWITCH ((AgeingDays BETWEEN 31 AND 45), BalanceAmount) AS Dues45Days, SWITCH ((AgeingDays BETWEEN 46 AND 60), BalanceAmount) AS Dues60Days, SWITCH ((AgeingDays BETWEEN 61 AND 75), BalanceAmount) AS Dues75Days, SWITCH ((AgeingDays BETWEEN 76 AND 90), BalanceAmount) AS Dues90Days, SWITCH ((AgeingDays > 90), BalanceAmount) AS Dues90Above ";
                        strSQL += "FROM TempAccAgeing ";
                        strSQL += "WHERE (BalanceAmount <> 0) ";
                        strSQL += "ORDER BY TransactionDate ";
                    }
                }

                dtblAccountsAgeing = BLDataAccess.ExecuteDataQuery(strSQL);

                return dtblAccountsAgeing;
            }
            catch (Exception)
            {
                // Any failure while building, running or reading the queries ends in a null
                // result, which callers must check.
                return null;
            }
        }
    }
}
