/*
 * Builds ledger report tables by assembling SQL text and running it through
 * BLDataAccess.ExecuteDataQuery, then shaping the returned DataTable in memory. Every method first
 * picks the date expression a transaction is filtered by, then treats each AccTransaction row as a
 * debit to LedgerNumberBook and a credit to LedgerNumberHead, adding year openings from
 * TransLedgerOpening with UNION ALL. Rows are limited to BOGlobal.LocationNumber whenever it is
 * non-zero. On an exception every method returns null; all but the schedule method also record the
 * message through objErr.
 */
using System;
using System.Data;
using System.Linq;
using Accounts.BOL;
using BasicTools.BOL;
using GeneralTools.BOL;
using TransTools.BOL;
using BasicTools.BLL;
using DataAccess.BLL;


namespace Accounts.DAL
{
    public partial class DAReportAccounts
    {

        #region Private Member Functions

        /// <summary>
        /// Produces a running statement for ledger ReportKeyNumber between ReportStartDate and
        /// ReportStopDate. Unless ReportTypeNumber is 2, it works out a netted opening balance and
        /// puts it in as the first row. It then adds a string BalanceAmount column holding the
        /// running balance and appends a totals row and a closing row. The result feeds straight
        /// into a report, so the row order matters.
        /// </summary>
        private DataTable ShowLedgerMalayalam(BOReportBasic boRptBasic)
        {
            DataRow drwBasic;
            int intRow = 0;
            string strQuery = "";
            long lngKeyNumber = 0;
            double dblDebitOpening = 0;
            double dblCreditOpening = 0;
            double dblClosingBalance = 0;
            string strClosingBalance = "";
            string strTransactionDate = "";

            DataTable dtbData = new DataTable();
            DataTable dtbOpening = new DataTable();

            try
            {
                lngKeyNumber = boRptBasic.ReportKeyNumber;

                // The order of the checks matters. The BankReconcile test runs last, so when both
                // conditions hold it overrides the MDB choice and ReconcileDate is used.
                strTransactionDate = "ISNULL(ReconcileDate, TransactionDate)";
                if (BLDataAccess.IsMDBEngine == true)
                {
                    strTransactionDate = "AccTransaction.TransactionDate";
                }
                if (BOSettingAccounts.BankReconcile == true)
                {
                    strTransactionDate = "ReconcileDate";
                }

                // Type 2 skips both the opening query and the opening row. The running balance
                // then starts from the first transaction in the period.
                if (boRptBasic.ReportTypeNumber != 2)
                {
                    //Opening Balance
                    strQuery = "SELECT SUM(DebitAmount) AS DebitOpening, SUM(CreditAmount)AS CreditOpening ";
                    // Without a GROUP BY, the outer SUM folds the opening row and the two
                    // pre-period subtotals into exactly one result row, so Rows[0] below is always
                    // present after a successful query.
                    strQuery += "FROM( ";
                    strQuery += "SELECT DebitAmount, CreditAmount ";
                    strQuery += "FROM TransLedgerOpening ";
                    strQuery += "WHERE (LedgerNumber = " + lngKeyNumber + ") AND (YearNumber = " + BOGlobal.YearNumber + ") ";
                    if (BOGlobal.LocationNumber != 0)
                    {
                        strQuery += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";
                    }
                    // Transactions from the start of the year up to, but not including,
                    // ReportStartDate are added only when the report starts after the year does.
                    // The strict < keeps the start day itself out of the opening, because the
                    // period query below includes it.
                    if ((boRptBasic.ReportStartDate - BOGlobal.DateYearStart).Days > 0)
                    {
                        strQuery += "UNION ALL ";
                        strQuery += "SELECT SUM(TransactionAmount) AS DebitAmount, 0 AS CreditAmount ";
                        strQuery += "FROM AccTransaction ";
                        strQuery += "WHERE (LedgerNumberBook = " + lngKeyNumber + ") AND (" + strTransactionDate + " >= " + chrDate + BOGlobal.DateYearStart.ToString("dd/MMM/yyyy") + chrDate + ") AND (" + strTransactionDate + " < " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                        if (BOGlobal.LocationNumber != 0)
                        {
                            strQuery += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";
                        }
                        strQuery += "GROUP BY LedgerNumberBook ";
                        strQuery += "UNION ALL ";
                        strQuery += "SELECT 0 AS DebitAmount, SUM(TransactionAmount) AS CreditAmount ";
                        strQuery += "FROM AccTransaction ";
                        strQuery += "WHERE (LedgerNumberHead = " + lngKeyNumber + ") AND (" + strTransactionDate + " >= " + chrDate + BOGlobal.DateYearStart.ToString("dd/MMM/yyyy") + chrDate + ") AND (" + strTransactionDate + " < " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                        if (BOGlobal.LocationNumber != 0)
                        {
                            strQuery += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";
                        }
                        strQuery += "GROUP BY LedgerNumberHead ";
                    }
                    strQuery += ")AS LedgerOpening; ";

                    // objErr is set to BLDataAccess.objErr after each query in this method.
                    dtbOpening = BLDataAccess.ExecuteDataQuery(strQuery);
                    objErr = BLDataAccess.objErr;
                    dblDebitOpening = BLCommon.UnboxDouble(dtbOpening.Rows[0]["DebitOpening"].ToString());
                    dblCreditOpening = BLCommon.UnboxDouble(dtbOpening.Rows[0]["CreditOpening"].ToString());

                    // Nets the opening onto one side. For example, 500 debit and 200 credit become
                    // 300 debit and 0 credit. Equal sums fall to the else branch and leave both
                    // sides at 0.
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

                // Each transaction appears once from this ledger's point of view. When the ledger
                // is the Book side, the row is a debit and LedgerNumber is the Head ledger. When
                // it is the Head side, the row is a credit naming the Book ledger. LedgerName
                // therefore shows the other side of each entry.
                strQuery = "SELECT LedgerTransaction.AccTransNumber, TransHeadNumber, TransTypeNumber, LedgerTransaction.TransDate, LedgerTransaction.LedgerNumber, LedgerTransaction.TransactionRemarks AS TransNarration, LedgerTransaction.DebitAmount, LedgerTransaction.CreditAmount, ";
                // Uses LedgerPrintName when it has a length. An empty print name falls back to
                // LedgerName, and so does a NULL one, for example when the left join finds no
                // details row.
                strQuery += "ISNULL(CASE WHEN DATALENGTH(LedgerPrintName) = 0 THEN MstrLedger.LedgerName ELSE LedgerPrintName END, MstrLedger.LedgerName) AS LedgerName ";
                strQuery += "FROM ((( ";
                strQuery += "SELECT AccTransNumber, TransHeadNumber, TransTypeNumber, " + strTransactionDate + " AS TransDate, LedgerNumberHead AS LedgerNumber, TransactionRemarks, TransactionAmount AS DebitAmount, 0 AS CreditAmount ";
                strQuery += "FROM AccTransaction ";
                // BETWEEN includes both end dates, so transactions on ReportStopDate are listed.
                strQuery += "WHERE (LedgerNumberBook = " + lngKeyNumber + ") AND (" + strTransactionDate + " BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                if (BOGlobal.LocationNumber != 0)
                {
                    strQuery += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";
                }
                strQuery += "UNION ALL ";
                strQuery += "SELECT AccTransNumber, TransHeadNumber, TransTypeNumber, " + strTransactionDate + " AS TransDate, LedgerNumberBook AS LedgerNumber, TransactionRemarks, 0 AS DebitAmount, TransactionAmount AS CreditAmount ";
                strQuery += "FROM AccTransaction ";
                strQuery += "WHERE (LedgerNumberHead = " + lngKeyNumber + ") AND (" + strTransactionDate + " BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                if (BOGlobal.LocationNumber != 0)
                {
                    strQuery += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";
                }
                strQuery += ") AS LedgerTransaction LEFT OUTER JOIN MstrLedger ON MstrLedger.LedgerNumber = LedgerTransaction.LedgerNumber) ";
                strQuery += "LEFT OUTER JOIN MstrLedgerDetails ON MstrLedger.LedgerNumber = MstrLedgerDetails.LedgerNumber) ";
                // Within one date and AccTransNumber, ascending CreditAmount puts the debit rows,
                // whose credit is 0, ahead of the credit rows.
                strQuery += "ORDER BY LedgerTransaction.TransDate, LedgerTransaction.AccTransNumber, LedgerTransaction.CreditAmount ";

                dtbData = BLDataAccess.ExecuteDataQuery(strQuery);
                objErr = BLDataAccess.objErr;

                if (boRptBasic.ReportTypeNumber != 2)
                {
                    // The opening row is dated DateYearStart even when the period starts later,
                    // and it has no AccTransNumber. Because it sits in the same table, the Compute
                    // totals below include it.
                    drwBasic = dtbData.NewRow();
                    drwBasic["TransDate"] = BOGlobal.DateYearStart.ToString("dd/MMM/yyyy");
                    drwBasic["LedgerName"] = "മുന്നിരിപ്പ്";
                    drwBasic["CreditAmount"] = Math.Round(dblCreditOpening, 4);
                    drwBasic["DebitAmount"] = Math.Round(dblDebitOpening, 4);
                    dtbData.Rows.InsertAt(drwBasic, 0);
                }

                // BalanceAmount is text. Row 0 gets a "0.00"-formatted value, while later rows are
                // assigned the rounded number without that format.
                dtbData.Columns.Add("BalanceAmount", typeof(string));
                // An empty table can occur only when ReportTypeNumber is 2 and no transactions
                // match. In that case this block is skipped and strClosingBalance stays empty.
                if (dtbData.Rows.Count > 0)
                {
                    // The running balance is cumulative debit minus credit, so a positive value
                    // means a debit balance. For example, an opening row of 300 Dr, then a credit
                    // of 100 and a debit of 50, gives 300, 200 and 250, and the closing text is
                    // "250.00 Dr".
                    dblClosingBalance = BLCommon.UnboxDouble(dtbData.Rows[0]["DebitAmount"]);
                    dblClosingBalance -= BLCommon.UnboxDouble(dtbData.Rows[0]["CreditAmount"]);
                    dtbData.Rows[0]["BalanceAmount"] = Math.Round(dblClosingBalance, 4).ToString("0.00");

                    for (intRow = 1; intRow < dtbData.Rows.Count; intRow++)
                    {
                        dblClosingBalance += BLCommon.UnboxDouble(dtbData.Rows[intRow]["DebitAmount"]);
                        dblClosingBalance -= BLCommon.UnboxDouble(dtbData.Rows[intRow]["CreditAmount"]);
                        dtbData.Rows[intRow]["BalanceAmount"] = Math.Round(dblClosingBalance, 4);
                    }
                    strClosingBalance = Math.Round(dblClosingBalance, 4).ToString("0.00");
                    // The zero test uses the unrounded running balance. A negative balance keeps
                    // its minus sign in the text, so -40 becomes "-40.00 Cr".
                    if (dblClosingBalance == 0)
                    {
                        strClosingBalance = "Nil";
                    }
                    else if (dblClosingBalance > 0)
                    {
                        strClosingBalance += " Dr";
                    }
                    else
                    {
                        strClosingBalance += " Cr";
                    }
                }

                // The sums are taken before the totals row is added, so that row is not counted in
                // itself. The opening variables are reused here to hold the period totals, opening
                // row included.
                dblDebitOpening = BLCommon.UnboxDouble(dtbData.Compute("SUM(DebitAmount)", ""));
                dblCreditOpening = BLCommon.UnboxDouble(dtbData.Compute("SUM(CreditAmount)", ""));

                // The totals row has no TransDate and no BalanceAmount. Only the closing row after
                // it carries the balance text.
                drwBasic = dtbData.NewRow();
                drwBasic["LedgerName"] = "ആകെ തുക";
                drwBasic["CreditAmount"] = Math.Round(dblCreditOpening, 4);
                drwBasic["DebitAmount"] = Math.Round(dblDebitOpening, 4);
                dtbData.Rows.Add(drwBasic);

                // The closing figure goes on the side opposite the larger total. Totals of 900 Dr
                // and 600 Cr give a closing row of 300 under CreditAmount and 0 under DebitAmount.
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

                // When the totals are equal, the else branch above leaves both closing amounts at
                // 0, which matches a "Nil" balance text.
                drwBasic = dtbData.NewRow();
                drwBasic["LedgerName"] = "നീക്കിയിരുപ്പ്";
                drwBasic["CreditAmount"] = Math.Round(dblCreditOpening, 4);
                drwBasic["DebitAmount"] = Math.Round(dblDebitOpening, 4);
                drwBasic["BalanceAmount"] = strClosingBalance;
                dtbData.Rows.Add(drwBasic);

                return dtbData;

            }
            catch (Exception excErr)
            {
                // The caller sees only null. The message goes to objErr under this method's name.
                objErr.SetError(-1, "ShowLedgerMalayalam", excErr.Message);
                return null;
            }
        }

        /// <summary>
        /// Lists each ledger whose LedgerGroupNumber equals ReportTypeNumber, with its net balance
        /// from the year openings through ReportStopDate, plus its phone number and address. It can
        /// be narrowed by area, state, agent or salesman. Only ledgers with a non-zero balance are
        /// returned. On an exception it returns null without recording an error.
        /// </summary>
        private DataTable ShowLedgerScheduleMalayalam(BOReportBasic boRptBasic)
        {
            string strQuery = "";
            long lngTypeNumber = 0;
            string strTransactionDate = "";
            DataTable dtbData = new DataTable();

            try
            {
                strTransactionDate = "ISNULL(ReconcileDate, TransactionDate)";
                if (BLDataAccess.IsMDBEngine == true)
                {
                    strTransactionDate = "TransactionDate";
                }
                if (BOSettingAccounts.BankReconcile == true)
                {
                    strTransactionDate = "ReconcileDate";
                }

                // Here ReportTypeNumber is used as a ledger group number. It is matched against
                // MstrLedger.LedgerGroupNumber further down.
                lngTypeNumber = boRptBasic.ReportTypeNumber;

                // The outer SUMs combine the opening and transaction rows for each ledger, and the
                // two computed columns put the net on one side only. For example, totals of 1000
                // debit and 1250 credit give DebitAmount 0 and CreditAmount 250.
                strQuery = "SELECT MstrLedger.LedgerNumber, MstrLedger.LedgerCode, MstrLedgerDetails.PhoneNumber, SUM(AccTransaction.DebitAmount) AS DebitTotal, SUM(AccTransaction.CreditAmount) AS CreditTotal, ";
                strQuery += "MstrLedgerDetails.HouseName + ', ' + MstrLedgerDetails.LedgerPlace + ', ' + MstrLedgerDetails.LedgerPost AS LedgerAddress, ";
                strQuery += "ISNULL(CASE WHEN DATALENGTH(LedgerPrintName) = 0 THEN MstrLedger.LedgerName ELSE LedgerPrintName END, MstrLedger.LedgerName) AS LedgerName, ";
                // The SQL engine uses CASE, which yields 0 on the losing side. The other branch
                // uses the Access SWITCH function, which yields Null there instead.
                if (BLDataAccess.IsSQLEngine == true)
                {
                    strQuery += "CASE WHEN SUM(DebitAmount) > SUM(CreditAmount) THEN SUM(DebitAmount) - SUM(CreditAmount) ELSE 0 END AS DebitAmount, ";
                    strQuery += "CASE WHEN SUM(DebitAmount) < SUM(CreditAmount) THEN SUM(CreditAmount) - SUM(DebitAmount) ELSE 0 END AS CreditAmount ";
                }
                else
                {
                    strQuery += "SWITCH ((SUM(DebitAmount) > SUM(CreditAmount)), (SUM(DebitAmount) - SUM(CreditAmount))) AS DebitAmount, ";
                    strQuery += "SWITCH ((SUM(DebitAmount) < SUM(CreditAmount)), (SUM(CreditAmount) - SUM(DebitAmount))) AS CreditAmount ";
                }
                strQuery += "FROM (((";
                strQuery += "SELECT LedgerNumber, ";
                // Opening amounts are wrapped in ISNULL only for the SQL engine. On the other
                // engine they pass through as stored.
                if (BLDataAccess.IsSQLEngine == true)
                {
                    strQuery += "ISNULL(DebitAmount, 0) AS DebitAmount, ISNULL(CreditAmount, 0) AS CreditAmount ";
                }
                else
                {
                    strQuery += "DebitAmount, CreditAmount ";
                }
                strQuery += "FROM TransLedgerOpening ";
                strQuery += "WHERE (YearNumber = " + BOGlobal.YearNumber + ") ";
                if (BOGlobal.LocationNumber != 0)
                {
                    strQuery += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";
                }
                strQuery += "UNION ALL ";
                strQuery += "SELECT LedgerNumberHead AS LedgerNumber, 0 AS DebitAmount, SUM(TransactionAmount) AS CreditAmount ";
                strQuery += "FROM AccTransaction AS AccTransactionHead ";
                // Transactions run from the start of the year through ReportStopDate, so the
                // balance is as at the stop date. ReportStartDate plays no part in this report.
                strQuery += "WHERE (" + strTransactionDate + " BETWEEN " + chrDate + BOGlobal.DateYearStart.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                if (BOGlobal.LocationNumber != 0)
                {
                    strQuery += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";
                }
                strQuery += "GROUP BY LedgerNumberHead ";
                strQuery += "UNION ALL ";
                strQuery += "SELECT LedgerNumberBook AS LedgerNumber, SUM(TransactionAmount) AS DebitAmount, 0 AS CreditAmount ";
                strQuery += "FROM AccTransaction AS AccTransactionBook ";
                strQuery += "WHERE (" + strTransactionDate + " BETWEEN " + chrDate + BOGlobal.DateYearStart.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                if (BOGlobal.LocationNumber != 0)
                {
                    strQuery += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";
                }
                strQuery += "GROUP BY LedgerNumberBook ";
                // The RIGHT OUTER JOIN keeps ledgers that have no rows at all. The HAVING clause
                // then drops them, because their sums are NULL, and it also drops ledgers whose
                // debits and credits cancel out.
                strQuery += ") AS AccTransaction RIGHT OUTER JOIN MstrLedger ON AccTransaction.LedgerNumber = MstrLedger.LedgerNumber) ";
                strQuery += "LEFT OUTER JOIN MstrLedgerDetails ON MstrLedger.LedgerNumber = MstrLedgerDetails.LedgerNumber) ";
                strQuery += "WHERE (MstrLedger.LedgerGroupNumber = " + lngTypeNumber + ") ";
                // A GroupKeyNumber of 0 means no extra filter. GroupTypeNumber 1 to 4 chooses
                // which details column to match, and any other type adds no condition.
                if (boRptBasic.GroupKeyNumber != 0)
                {
                    if (boRptBasic.GroupTypeNumber == 1)
                    {
                        strQuery += "AND (MstrLedgerDetails.AreaCodeNumber = " + boRptBasic.GroupKeyNumber + ")";
                    }
                    else if (boRptBasic.GroupTypeNumber == 2)
                    {
                        strQuery += "AND (MstrLedgerDetails.StateNumber = " + boRptBasic.GroupKeyNumber + ")";
                    }
                    else if (boRptBasic.GroupTypeNumber == 3)
                    {
                        strQuery += "AND (MstrLedgerDetails.LedgerNumberAgent = " + boRptBasic.GroupKeyNumber + ")";
                    }
                    else if (boRptBasic.GroupTypeNumber == 4)
                    {
                        strQuery += "AND (MstrLedgerDetails.LedgerNumberSalesman = " + boRptBasic.GroupKeyNumber + ")";
                    }
                }
                // The print-name expression is repeated in the GROUP BY so that it can be
                // selected. ORDER BY then sorts on its LedgerName alias.
                strQuery += "GROUP BY MstrLedger.LedgerCode, MstrLedgerDetails.PhoneNumber, MstrLedger.LedgerNumber, ";
                strQuery += "MstrLedgerDetails.HouseName, MstrLedgerDetails.LedgerPlace, MstrLedgerDetails.LedgerPost, ";
                strQuery += "ISNULL(CASE WHEN DATALENGTH(LedgerPrintName) = 0 THEN MstrLedger.LedgerName ELSE LedgerPrintName END, MstrLedger.LedgerName) ";
                strQuery += "HAVING (SUM(AccTransaction.DebitAmount) - SUM(AccTransaction.CreditAmount) <> 0) ";
                strQuery += "ORDER BY LedgerName ";

                // objErr is not updated from BLDataAccess here, unlike in the other methods.
                dtbData = BLDataAccess.ExecuteDataQuery(strQuery);

                return dtbData;
            }
            catch (Exception)
            {
                return null;
            }
        }

        #endregion

        #region Ledger Balance
        /// <summary>
        /// Returns the net balance of each ledger for fiscal year bytYearNumber, using that year's
        /// own start and stop dates and opening rows. It can be limited to ledgers whose group has
        /// a listed parent, and it adds a serial number column. Location filtering still comes from
        /// BOGlobal.LocationNumber.
        /// </summary>
        public DataTable LedgerYearBalance(string strBasicGroups, byte bytYearNumber)
        {
            int intSlNo = 1;
            string strQuery = "";
            string strTransactionDate = "";
            DataTable dtbData = new DataTable();
            BOMstrFiscalYear boFiscal = new BOMstrFiscalYear();

            try
            {
                // A YearNumber of 0 on the returned object is treated as "not found". That gives
                // error code 1 and a null result before any query runs.
                boFiscal = new GeneralTools.BLL.BLMstrFiscalYear().FindDetails(bytYearNumber);
                if (boFiscal.YearNumber == 0)
                {
                    objErr.SetError(1, "LedgerBalance", "Financial year (" + bytYearNumber + ") NOT found");
                    return null;
                }
                DateTime dtmStart = boFiscal.YearStartDate;
                DateTime dtmStop = boFiscal.YearStopDate;

                // A null or empty list becomes "0" before the token filter runs.
                if (string.IsNullOrEmpty(strBasicGroups)) strBasicGroups = "0";
                // Keeps only tokens made up entirely of digits, because the list is pasted
                // straight into the IN clause below. For example, " 2, x ,3," becomes "2,3". If
                // nothing survives, the next line falls back to "0", which means all groups.
                strBasicGroups = string.Join(",", strBasicGroups.Split(',').Select(strGroup => strGroup.Trim()).Where(strGroup => strGroup.Length > 0 && strGroup.All(char.IsDigit)));
                if (strBasicGroups.Length == 0) strBasicGroups = "0";
                // Only this exact string, in this order, is turned into "0", which drops the group
                // join. The same numbers in another order are passed on as a list.
                if (strBasicGroups == "2,3,4,1,5,6,0") strBasicGroups = "0";

                strTransactionDate = "ISNULL(ReconcileDate, TransactionDate)";
                if (BLDataAccess.IsMDBEngine == true)
                {
                    strTransactionDate = "TransactionDate";
                }
                if (BOSettingAccounts.BankReconcile == true)
                {
                    strTransactionDate = "ReconcileDate";
                }

                strQuery = "SELECT LedgerOpening.LedgerNumber, MstrLedger.LedgerName,  ";
                if (BLDataAccess.IsSQLEngine == true)
                {
                    strQuery += "CASE WHEN SUM(DebitAmount) > SUM(CreditAmount) THEN SUM(DebitAmount) - SUM(CreditAmount) ELSE 0 END AS DebitBalance, ";
                    strQuery += "CASE WHEN SUM(DebitAmount) < SUM(CreditAmount) THEN SUM(CreditAmount) - SUM(DebitAmount) ELSE 0 END AS CreditBalance ";
                }
                else
                {
                    strQuery += "SWITCH ((SUM(DebitAmount) > SUM(CreditAmount)), (SUM(DebitAmount) - SUM(CreditAmount))) AS DebitBalance, ";
                    strQuery += "SWITCH ((SUM(DebitAmount) < SUM(CreditAmount)), (SUM(CreditAmount) - SUM(DebitAmount))) AS CreditBalance ";
                }
                strQuery += "FROM ((";
                strQuery += "SELECT LedgerNumber, DebitAmount, CreditAmount ";
                strQuery += "FROM TransLedgerOpening ";
                strQuery += "WHERE (YearNumber = " + bytYearNumber + ") ";
                if (BOGlobal.LocationNumber != 0)
                {
                    strQuery += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";
                }
                strQuery += "UNION ALL ";
                strQuery += "SELECT LedgerNumberBook AS LedgerNumber, SUM(TransactionAmount) AS DebitAmount, 0 AS CreditAmount ";
                strQuery += "FROM AccTransaction ";
                strQuery += "WHERE (" + strTransactionDate + " BETWEEN " + chrDate + dtmStart.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + dtmStop.ToString("dd/MMM/yyyy") + chrDate + ") ";
                if (BOGlobal.LocationNumber != 0)
                {
                    strQuery += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";
                }
                strQuery += "GROUP BY LedgerNumberBook ";
                strQuery += "UNION ALL ";
                strQuery += "SELECT LedgerNumberHead AS LedgerNumber, 0 AS DebitAmount, SUM(TransactionAmount) AS CreditAmount ";
                strQuery += "FROM AccTransaction ";
                strQuery += "WHERE (" + strTransactionDate + " BETWEEN " + chrDate + dtmStart.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + dtmStop.ToString("dd/MMM/yyyy") + chrDate + ") ";
                if (BOGlobal.LocationNumber != 0)
                {
                    strQuery += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";
                }
                strQuery += "GROUP BY LedgerNumberHead ";
                strQuery += ") AS LedgerOpening ";
                // The INNER JOIN drops opening and transaction rows whose ledger number has no
                // MstrLedger row.
                strQuery += "INNER JOIN MstrLedger ON LedgerOpening.LedgerNumber = MstrLedger.LedgerNumber) ";
                // For any value other than "0", ledgers are kept only when their group's
                // LedgerGroupNumberParent is in the list. A list such as "0,2" still takes this
                // branch, with 0 as one of the values.
                if (strBasicGroups != "0")
                {
                    strQuery += "INNER JOIN MstrLedgerGroup ON MstrLedger.LedgerGroupNumber = MstrLedgerGroup.LedgerGroupNumber ";
                    strQuery += "WHERE (MstrLedgerGroup.LedgerGroupNumberParent IN (" + strBasicGroups + ")) ";
                }
                // There is no HAVING clause, so ledgers whose amounts cancel still appear. Their
                // balance columns are both 0 on the SQL engine and Null under SWITCH.
                strQuery += "GROUP BY LedgerOpening.LedgerNumber, MstrLedger.LedgerName ";
                strQuery += "ORDER BY MstrLedger.LedgerName";

                dtbData = BLDataAccess.ExecuteDataQuery(strQuery);
                objErr = BLDataAccess.objErr;
                // SlNumber is moved to the first column and numbered 1, 2, 3 and so on in the row
                // order of the result, which is sorted by LedgerName.
                dtbData.Columns.Add("SlNumber", typeof(int));
                dtbData.Columns["SlNumber"].SetOrdinal(0);
                dtbData.Select().ToList().ForEach(drw => drw["SlNumber"] = intSlNo++);

                return dtbData;
            }
            catch (Exception excErr)
            {
                objErr.SetError(-1, "LedgerYearBalance", excErr.Message);
                return null;
            }
        }

        #endregion

        #region Entire Ledger Balance
        /// <summary>
        /// Returns the net balance of every ledger from the current year's openings and from
        /// transactions dated DateYearStart through dtDateOpening inclusive. There is no join to
        /// MstrLedger, so no ledger names are returned and ledger numbers are not checked against
        /// the master. Rows are sorted by ledger number.
        /// </summary>
        public DataTable EntireLedgerBalance(DateTime dtDateOpening)
        {
            string strQuery = "";
            string strTransactionDate = "";
            DataTable dtbData = new DataTable();

            try
            {
                strTransactionDate = "ISNULL(ReconcileDate, TransactionDate)";
                if (BLDataAccess.IsMDBEngine == true)
                {
                    strTransactionDate = "TransactionDate";
                }
                if (BOSettingAccounts.BankReconcile == true)
                {
                    strTransactionDate = "ReconcileDate";
                }

                strQuery = "SELECT LedgerOpening.LedgerNumber,  ";
                if (BLDataAccess.IsSQLEngine == true)
                {
                    // LedgerBalance is signed, with debit counted as positive. For example, 800
                    // debit and 1000 credit give LedgerBalance -200, DebitBalance 0 and
                    // CreditBalance 200.
                    strQuery += "ISNULL((SUM(DebitAmount) - SUM(CreditAmount)), 0) AS LedgerBalance, ";
                    strQuery += "CASE WHEN SUM(DebitAmount) > SUM(CreditAmount) THEN SUM(DebitAmount) - SUM(CreditAmount) ELSE 0 END AS DebitBalance, ";
                    strQuery += "CASE WHEN SUM(DebitAmount) < SUM(CreditAmount) THEN SUM(CreditAmount) - SUM(DebitAmount) ELSE 0 END AS CreditBalance ";
                }
                else
                {
                    strQuery += "SUM(DebitAmount) - SUM(CreditAmount) AS LedgerBalance, ";
                    strQuery += "SWITCH ((SUM(DebitAmount) > SUM(CreditAmount)), (SUM(DebitAmount) - SUM(CreditAmount))) AS DebitBalance, ";
                    strQuery += "SWITCH ((SUM(DebitAmount) < SUM(CreditAmount)), (SUM(CreditAmount) - SUM(DebitAmount))) AS CreditBalance ";
                }
                strQuery += "FROM (";
                strQuery += "SELECT LedgerNumber, DebitAmount, CreditAmount ";
                strQuery += "FROM TransLedgerOpening ";
                strQuery += "WHERE (YearNumber = " + BOGlobal.YearNumber + ") ";
                if (BOGlobal.LocationNumber != 0)
                {
                    strQuery += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";
                }
                strQuery += "UNION ALL ";
                strQuery += "SELECT LedgerNumberBook AS LedgerNumber, SUM(TransactionAmount) AS DebitAmount, 0 AS CreditAmount ";
                strQuery += "FROM AccTransaction ";
                // BETWEEN includes dtDateOpening itself. The opening query in ShowLedgerMalayalam,
                // by contrast, stops the day before its start date.
                strQuery += "WHERE (" + strTransactionDate + " BETWEEN " + chrDate + BOGlobal.DateYearStart.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + dtDateOpening.ToString("dd/MMM/yyyy") + chrDate + ") ";
                if (BOGlobal.LocationNumber != 0)
                {
                    strQuery += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";
                }
                strQuery += "GROUP BY LedgerNumberBook ";
                strQuery += "UNION ALL ";
                strQuery += "SELECT LedgerNumberHead AS LedgerNumber, 0 AS DebitAmount, SUM(TransactionAmount) AS CreditAmount ";
                strQuery += "FROM AccTransaction ";
                strQuery += "WHERE (" + strTransactionDate + " BETWEEN " + chrDate + BOGlobal.DateYearStart.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + dtDateOpening.ToString("dd/MMM/yyyy") + chrDate + ") ";
                if (BOGlobal.LocationNumber != 0)
                {
                    strQuery += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";
                }
                strQuery += "GROUP BY LedgerNumberHead ";
                strQuery += ") AS LedgerOpening ";
                strQuery += "GROUP BY LedgerOpening.LedgerNumber ";
                strQuery += "ORDER BY LedgerOpening.LedgerNumber ";

                dtbData = BLDataAccess.ExecuteDataQuery(strQuery);
                objErr = BLDataAccess.objErr;

                return dtbData;
            }
            catch (Exception excErr)
            {
                // The caller sees only null. The message goes to objErr under this method's name.
                objErr.SetError(-1, "EntireLedgerBalance", excErr.Message);
                return null;
            }
        }
        #endregion

    }
}
