/*
 * Builds two balance-sheet reports as DataTables from ledger opening balances and dated
 * transactions. Each report is built from hand-assembled SQL whose syntax changes with the
 * database engine and whose date column depends on settings. ShowBalanceSheet nets each ledger (or
 * ledger group) in parent groups 1 and 2 and splits the results into two side tables. It then adds
 * a profit or loss line from all other ledgers and merges the two tables row by row.
 * ShowLedgerSchedule lists the nonzero ledgers of one ledger group from year start to the stop
 * date, with optional filters on ledger details.
 */
namespace Accounts.DAL {
    #region USING DIRECTIVES

    using System;
    using System.Data;

    using Accounts.BLL;
    using Accounts.BOL;

    using BasicTools.BLL;
    using BasicTools.BOL;

    using DataAccess.BLL;

    using GeneralTools.BLL;

    using TransTools.BOL;

    #endregion


    #region CLASS DECLARATION ARPT021

    public partial class DAReportAccounts
    {
        #region METHOD

        #region ShowBalanceSheet

        /// <summary>
        /// Returns one table in which row n holds the n-th entry of each side, with group headings
        /// when ReportKeyNumber is 1 and group totals when it is 2. On any exception it records the
        /// message in objErr and returns null.
        /// </summary>
        private DataTable ShowBalanceSheet(BOReportBasic boRptBasic)
        {
            string stQuery = "";
            int intReportTypeNumber;
            long lgReportKeyNumber;
            DataRow drNewRow;
            int intRowNumber = 0;
            // SlNumber1 numbers the entries of dtbCredit and SlNumber2 those of dtbDebit; both
            // start at 1. Heading rows use up a RowNumber but get no serial, so the serials count
            // ledgers only.
            int intSlNumber1 = 1;
            int intSlNumber2 = 1;
            int intRowNumberDebit = 1;
            int intRowNumberCredit = 1;
            double dbAmount = 0;
            string stPreviousDebitGroup = "";
            string stPreviousCreditGroup = "";
            string stDateField = "";

            DataTable dtbSource = new DataTable();
            DataTable dtbDebit = new DataTable();
            DataTable dtbCredit = new DataTable();

            try
            {
                // ReportTypeNumber 0 or 1 pulls opening balances into both queries; any other
                // value uses transactions alone. ReportKeyNumber 2 aggregates by ledger group, and
                // 1 inserts group heading rows.
                intReportTypeNumber = boRptBasic.ReportTypeNumber;
                lgReportKeyNumber = boRptBasic.ReportKeyNumber;

                // The MDB branch drops ISNULL, and the bank-reconcile setting is checked last, so
                // it wins on either engine.
                stDateField = "ISNULL(ReconcileDate, TransactionDate)";
                if (BLDataAccess.IsMDBEngine)
                    stDateField = "TransactionDate";

                if (BOSettingAccounts.BankReconcile)
                    stDateField = "ReconcileDate";

                // The caller's object is changed here, so the start date it passed is ignored and
                // stays overwritten after the call.
                boRptBasic.ReportStartDate = BOGlobal.DateYearStart;

                // This runs before any balance query is built, with the report's stop date.
                if (BOSettingAccounts.ClosingStock)
                    CalculateClosingStockValue(boRptBasic.ReportStopDate);

                stQuery = "";

                // In key-2 mode the per-ledger query below becomes a derived table. Its group name
                // is renamed LedgerName, so the result has no LedgerGroupName column.
                if (lgReportKeyNumber == 2)
                {
                    stQuery = "SELECT ParentGroup, LedgerGroupName AS LedgerName, SUM(DebitAmount) AS DebitAmount, SUM(CreditAmount) AS CreditAmount ";
                    stQuery += "FROM (";
                }

                stQuery += "SELECT LedgerBalance.LedgerNumber, MstrLedger.LedgerName, MstrLedgerGroup.LedgerGroupNumberParent AS ParentGroup, ";
                stQuery += "MstrLedgerGroup.LedgerGroupName, MstrLedgerGroup.LedgerGroupNumber, ";

                // Each ledger ends up with only one nonzero side: the excess of debits over
                // credits, or the reverse. The SWITCH form returns null instead of 0 when its
                // condition is false.
                if (BLDataAccess.IsSQLEngine)
                {
                    stQuery += "CASE WHEN SUM(DebitAmount) > SUM(CreditAmount) THEN SUM(DebitAmount) - SUM(CreditAmount) ELSE 0 END AS DebitAmount, ";
                    stQuery += "CASE WHEN SUM(DebitAmount) < SUM(CreditAmount) THEN SUM(CreditAmount) - SUM(DebitAmount) ELSE 0 END AS CreditAmount ";
                }
                else
                {
                    stQuery += "SWITCH ((SUM(DebitAmount) > SUM(CreditAmount)), (SUM(DebitAmount) - SUM(CreditAmount))) AS DebitAmount, ";
                    stQuery += "SWITCH ((SUM(DebitAmount) < SUM(CreditAmount)), (SUM(CreditAmount) - SUM(DebitAmount))) AS CreditAmount ";
                }

                // The right outer joins keep every balance row even when its ledger or group is
                // not in the masters. The HAVING clause below still limits the result to parent
                // groups 1 and 2.
                stQuery += "FROM ((MstrLedgerGroup RIGHT OUTER JOIN MstrLedger ON MstrLedgerGroup.LedgerGroupNumber = MstrLedger.LedgerGroupNumber) ";
                stQuery += "RIGHT OUTER JOIN (";

                // Opening rows are filtered by year and, when a location is set, by location, but
                // not by date.
                if (intReportTypeNumber == 0 || intReportTypeNumber == 1)
                {
                    stQuery += "SELECT LedgerNumber, ";
                    if (BLDataAccess.IsSQLEngine)
                        stQuery += "ISNULL(DebitAmount, 0) AS DebitAmount, ISNULL(CreditAmount, 0) AS CreditAmount ";
                    else
                        stQuery += "DebitAmount, CreditAmount ";
                    stQuery += "FROM TransLedgerOpening ";
                    stQuery += "WHERE (YearNumber = " + BOGlobal.YearNumber + ") ";

                    if (BOGlobal.LocationNumber != 0)
                        stQuery += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";

                    stQuery += "UNION ALL ";
                }

                // Amounts posted against LedgerNumberHead count as credits, and those against
                // LedgerNumberBook as debits. Example: an opening debit of 1000, head postings of
                // 300 and book postings of 100 give sums of 1100 debit and 300 credit, so the
                // ledger's DebitAmount is 800 and its CreditAmount is 0.
                stQuery += "SELECT LedgerNumberHead AS LedgerNumber, 0 AS DebitAmount, SUM(TransactionAmount) AS CreditAmount ";
                stQuery += "FROM AccTransaction ";
                // Dates are formatted as dd/MMM/yyyy and wrapped in chrDate. The range runs from
                // year start to the stop date inclusive.
                stQuery += "WHERE (" + stDateField + " BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";

                if (BOGlobal.LocationNumber != 0)
                    stQuery += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";

                stQuery += "GROUP BY LedgerNumberHead ";

                stQuery += "UNION ALL ";

                stQuery += "SELECT LedgerNumberBook AS LedgerNumber, SUM(TransactionAmount) AS DebitAmount, 0 AS CreditAmount ";
                stQuery += "FROM AccTransaction ";
                stQuery += "WHERE (" + stDateField + " BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";

                if (BOGlobal.LocationNumber != 0)
                    stQuery += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";

                stQuery += "GROUP BY LedgerNumberBook";

                stQuery += ") AS LedgerBalance ON MstrLedger.LedgerNumber = LedgerBalance.LedgerNumber) ";

                stQuery += "GROUP BY LedgerBalance.LedgerNumber, MstrLedger.LedgerName, MstrLedgerGroup.LedgerGroupNumberParent, ";
                stQuery += "MstrLedgerGroup.LedgerGroupName, MstrLedgerGroup.LedgerGroupNumber ";
                stQuery += "HAVING (MstrLedgerGroup.LedgerGroupNumberParent = 1 OR MstrLedgerGroup.LedgerGroupNumberParent = 2) ";

                // The outer grouping adds the one-sided balances of a group's ledgers. Example:
                // ledger A with a credit of 500 and ledger B with a debit of 200 give the group
                // credit 500 and debit 200, which the loop nets to 300.
                if (lgReportKeyNumber == 2)
                {
                    stQuery += ") AS LedgerGroup ";
                    stQuery += "GROUP BY ParentGroup, LedgerGroupName ";
                    stQuery += "ORDER BY ParentGroup, LedgerGroupName ";
                }
                else
                    stQuery += "ORDER BY MstrLedgerGroup.LedgerGroupNumberParent, MstrLedger.LedgerName ";

                dtbSource = BLDataAccess.ExecuteDataQuery(stQuery);

                // Both tables are keyed on RowNumber so that the later Merge can pair rows with
                // the same number across the two sides.
                dtbDebit.Columns.Add("RowNumber", typeof(Int16));
                dtbDebit.Columns.Add("SlNumber2", typeof(Int16));
                dtbDebit.Columns.Add("DebitLedger", typeof(string));
                dtbDebit.Columns.Add("DebitAmount", typeof(double));
                dtbDebit.PrimaryKey = new DataColumn[] { dtbDebit.Columns["RowNumber"] };

                dtbCredit.Columns.Add("RowNumber", typeof(Int16));
                dtbCredit.Columns.Add("SlNumber", typeof(Int16));
                dtbCredit.Columns.Add("CreditLedger", typeof(string));
                dtbCredit.Columns.Add("CreditAmount", typeof(double));
                dtbCredit.PrimaryKey = new DataColumn[] { dtbCredit.Columns["RowNumber"] };

                for (intRowNumber = 0; intRowNumber < dtbSource.Rows.Count; intRowNumber++)
                {
                    // Credit minus debit picks the side. A positive result goes to dtbDebit, and
                    // zero or a negative result goes to dtbCredit.
                    dbAmount = dtbSource.Rows[intRowNumber]["CreditAmount"].UnboxDouble() - dtbSource.Rows[intRowNumber]["DebitAmount"].UnboxDouble();

                    if (dbAmount > 0)
                    {
                        // The && keeps LedgerGroupName from being read in key-2 mode, where that
                        // column does not exist. A heading is added each time the name differs
                        // from the last heading on that side, not just once per group.
                        if (lgReportKeyNumber == 1 && stPreviousDebitGroup != dtbSource.Rows[intRowNumber]["LedgerGroupName"].UnboxString(250))
                        {
                            // Heading rows leave SlNumber2 and DebitAmount null.
                            drNewRow = dtbDebit.NewRow();
                            drNewRow["RowNumber"] = intRowNumberDebit++;
                            drNewRow["DebitLedger"] = dtbSource.Rows[intRowNumber]["LedgerGroupName"].UnboxString(250);
                            stPreviousDebitGroup = dtbSource.Rows[intRowNumber]["LedgerGroupName"].UnboxString(250);
                            dtbDebit.Rows.Add(drNewRow);
                        }

                        drNewRow = dtbDebit.NewRow();
                        drNewRow["RowNumber"] = intRowNumberDebit++;
                        drNewRow["SlNumber2"] = intSlNumber2++;
                        drNewRow["DebitLedger"] = dtbSource.Rows[intRowNumber]["LedgerName"].ToString();
                        // This recomputes the same value as the line that chose the branch, so the
                        // stored amount is positive.
                        dbAmount = dtbSource.Rows[intRowNumber]["CreditAmount"].UnboxDouble() - dtbSource.Rows[intRowNumber]["DebitAmount"].UnboxDouble();
                        drNewRow["DebitAmount"] = dbAmount;
                        dtbDebit.Rows.Add(drNewRow);
                    }
                    else
                    {
                        // Tracked apart from the debit side, so each side gets its own group
                        // headings.
                        if (lgReportKeyNumber == 1 && stPreviousCreditGroup != dtbSource.Rows[intRowNumber]["LedgerGroupName"].UnboxString(250))
                        {
                            drNewRow = dtbCredit.NewRow();
                            drNewRow["RowNumber"] = intRowNumberCredit++;
                            drNewRow["CreditLedger"] = dtbSource.Rows[intRowNumber]["LedgerGroupName"].UnboxString(250);
                            stPreviousCreditGroup = dtbSource.Rows[intRowNumber]["LedgerGroupName"].UnboxString(250);
                            dtbCredit.Rows.Add(drNewRow);
                        }

                        // Example: a ledger with a net debit of 800 has dbAmount -800 and is
                        // stored in dtbCredit as 800. A ledger that nets to zero also lands here,
                        // with amount 0.
                        dbAmount = Math.Abs(dbAmount);

                        drNewRow = dtbCredit.NewRow();
                        drNewRow["RowNumber"] = intRowNumberCredit++;
                        drNewRow["SlNumber"] = intSlNumber1++;
                        drNewRow["CreditLedger"] = dtbSource.Rows[intRowNumber]["LedgerName"].ToString();
                        drNewRow["CreditAmount"] = dbAmount;
                        dtbCredit.Rows.Add(drNewRow);
                    }
                }

                // FIND NET PROFIT OR NET LOSS

                stQuery = "SELECT SUM(LedgerBalance.DebitAmount) AS SumOfDebitAmount, SUM(LedgerBalance.CreditAmount) AS SumOfCreditAmount ";
                // Sums ledgers whose parent group is neither 1 nor 2, over the same balance
                // sources and date range as the first query. The inner joins drop balance rows
                // whose ledger or group is missing from the masters.
                stQuery += "FROM ((MstrLedger ";
                stQuery += "INNER JOIN (";

                if (intReportTypeNumber == 0 || intReportTypeNumber == 1)
                {
                    stQuery += "SELECT LedgerNumber, ";
                    if (BLDataAccess.IsSQLEngine)
                        stQuery += "ISNULL(DebitAmount, 0) AS DebitAmount, ISNULL(CreditAmount, 0) AS CreditAmount ";
                    else
                        stQuery += "DebitAmount, CreditAmount ";
                    stQuery += "FROM TransLedgerOpening ";
                    stQuery += "WHERE (YearNumber = " + BOGlobal.YearNumber + ") ";

                    if (BOGlobal.LocationNumber != 0)
                        stQuery += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";

                    stQuery += "UNION ALL ";
                }

                stQuery += "SELECT LedgerNumberHead AS LedgerNumber, 0 AS DebitAmount, SUM(TransactionAmount) AS CreditAmount ";
                stQuery += "FROM AccTransaction ";
                stQuery += "WHERE (" + stDateField + " BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";

                if (BOGlobal.LocationNumber != 0)
                    stQuery += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";

                stQuery += "GROUP BY LedgerNumberHead ";

                stQuery += "UNION ALL ";

                stQuery += "SELECT LedgerNumberBook AS LedgerNumber, SUM(TransactionAmount) AS DebitAmount, 0 AS CreditAmount ";
                stQuery += "FROM AccTransaction AS AccTransaction_1 ";
                stQuery += "WHERE (" + stDateField + " BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";

                if (BOGlobal.LocationNumber != 0)
                    stQuery += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";

                stQuery += "GROUP BY LedgerNumberBook";

                stQuery += ") AS LedgerBalance ON MstrLedger.LedgerNumber = LedgerBalance.LedgerNumber) INNER JOIN MstrLedgerGroup ON MstrLedger.LedgerGroupNumber = MstrLedgerGroup.LedgerGroupNumber) ";

                stQuery += "WHERE (MstrLedgerGroup.LedgerGroupNumberParent <> 1 AND MstrLedgerGroup.LedgerGroupNumberParent <> 2) ";
                dtbSource = BLDataAccess.ExecuteDataQuery(stQuery);

                // Compute adds up whatever rows the aggregate query returned.
                dbAmount = dtbSource.Compute("SUM(SumOfDebitAmount)", "").ToString().UnboxDouble();
                double dbCreditAmount = dtbSource.Compute("SUM(SumOfCreditAmount)", "").ToString().UnboxDouble();

                // OPENING STOCK OF GOODS

                stQuery = "SELECT LedgerNumber, ";
                if (BLDataAccess.IsSQLEngine)
                    stQuery += "ISNULL(DebitAmount, 0) AS DebitAmount, ISNULL(CreditAmount, 0) AS CreditAmount ";
                else
                    stQuery += "DebitAmount, CreditAmount ";
                stQuery += "FROM TransLedgerOpening ";
                // The ledger number is fixed in the query text, and only opening rows for the
                // current year and location are read.
                stQuery += "WHERE (YearNumber = " + BOGlobal.YearNumber + ") AND (LedgerNumber = " + 62 + ") ";

                if (BOGlobal.LocationNumber != 0)
                    stQuery += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";

                dtbSource = BLDataAccess.ExecuteDataQuery(stQuery);

                // Only the first returned row is used. Its credit is added to the debit total and
                // its debit to the credit total.
                if (dtbSource.Rows.Count > 0)
                {
                    dbAmount += dtbSource.Rows[0]["CreditAmount"].UnboxDouble();
                    dbCreditAmount += dtbSource.Rows[0]["DebitAmount"].UnboxDouble();
                }

                // Example: a debit total of 5000, a credit total of 7000 and an opening-stock
                // debit of 1000 give 8000 - 5000 = 3000, which is posted as Net Profit in
                // dtbDebit.
                dbAmount = dbCreditAmount - dbAmount;

                // A result of exactly zero falls into the else branch and adds a Net Loss row of
                // 0.
                if (dbAmount > 0)
                {
                    drNewRow = dtbDebit.NewRow();
                    drNewRow["RowNumber"] = intRowNumberDebit++;
                    drNewRow["SlNumber2"] = intSlNumber2++;
                    drNewRow["DebitLedger"] = "Net Profit";
                    drNewRow["DebitAmount"] = dbAmount;
                    dtbDebit.Rows.Add(drNewRow);
                }
                else
                {
                    drNewRow = dtbCredit.NewRow();
                    drNewRow["RowNumber"] = intRowNumberCredit++;
                    drNewRow["SlNumber"] = intSlNumber1++;
                    drNewRow["CreditLedger"] = "Net Loss";
                    drNewRow["CreditAmount"] = Math.Abs(dbAmount);
                    dtbCredit.Rows.Add(drNewRow);
                }

                // Merge matches rows by the RowNumber key and adds the credit-side columns to
                // dtbDebit. Row n therefore shows debit entry n beside credit entry n. When one
                // side is longer, its extra rows have nulls in the other side's columns.
                dtbDebit.Merge(dtbCredit);

                return dtbDebit;
            }
            catch (Exception objException)
            {
                // The error goes into objErr, and callers receive null rather than an exception.
                objErr.SetError(-1, "", objException.Message);
                return null;
            }
        }

        #endregion

        #region ShowLedgerSchedule

        /// <summary>
        /// ReportTypeNumber is read as the ledger group to list. The result has one row per ledger
        /// with the raw debit and credit totals, the net one-sided amounts, and code, phone and
        /// address from the details table. Any exception returns null without recording an error.
        /// </summary>
        private DataTable ShowLedgerSchedule(BOReportBasic boRptBasic)
        {
            string stQuery = "";
            long lgLedgerGroupNumber;
            string stDateField = "";

            DataTable dtbSchedule = new DataTable();

            try
            {
                // The same date-column choice as ShowBalanceSheet, so both reports use matching
                // dates.
                stDateField = "ISNULL(ReconcileDate, TransactionDate)";
                if (BLDataAccess.IsMDBEngine)
                    stDateField = "TransactionDate";

                if (BOSettingAccounts.BankReconcile)
                    stDateField = "ReconcileDate";

                lgLedgerGroupNumber = boRptBasic.ReportTypeNumber;

                stQuery = "SELECT MstrLedger.LedgerNumber, MstrLedger.LedgerName, MstrLedger.LedgerCode, MstrLedgerDetails.PhoneNumber, SUM(AccTransaction.DebitAmount) AS DebitTotal, SUM(AccTransaction.CreditAmount) AS CreditTotal, ";
                stQuery += "MstrLedgerDetails.HouseName + ', ' + MstrLedgerDetails.LedgerPlace + ', ' + MstrLedgerDetails.LedgerPost AS LedgerAddress, ";

                if (BLDataAccess.IsSQLEngine)
                {
                    stQuery += "CASE WHEN SUM(DebitAmount) > SUM(CreditAmount) THEN SUM(DebitAmount) - SUM(CreditAmount) ELSE 0 END AS DebitAmount, ";
                    stQuery += "CASE WHEN SUM(DebitAmount) < SUM(CreditAmount) THEN SUM(CreditAmount) - SUM(DebitAmount) ELSE 0 END AS CreditAmount ";
                }
                else
                {
                    stQuery += "SWITCH ((SUM(DebitAmount) > SUM(CreditAmount)), (SUM(DebitAmount) - SUM(CreditAmount))) AS DebitAmount, ";
                    stQuery += "SWITCH ((SUM(DebitAmount) < SUM(CreditAmount)), (SUM(CreditAmount) - SUM(DebitAmount))) AS CreditAmount ";
                }

                // Opening balances are always included here, whatever the report type.
                stQuery += "FROM (((";
                stQuery += "SELECT LedgerNumber, ";
                if (BLDataAccess.IsSQLEngine)
                    stQuery += "ISNULL(DebitAmount, 0) AS DebitAmount, ISNULL(CreditAmount, 0) AS CreditAmount ";
                else
                    stQuery += "DebitAmount, CreditAmount ";
                stQuery += "FROM TransLedgerOpening ";
                stQuery += "WHERE (YearNumber = " + BOGlobal.YearNumber + ") ";

                if (BOGlobal.LocationNumber != 0)
                    stQuery += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";

                stQuery += "UNION ALL ";
                stQuery += "SELECT LedgerNumberHead AS LedgerNumber, 0 AS DebitAmount, SUM(TransactionAmount) AS CreditAmount ";
                stQuery += "FROM AccTransaction AS AccTransactionHead ";
                // The range starts at DateYearStart directly, so boRptBasic.ReportStartDate is
                // neither used nor changed.
                stQuery += "WHERE (" + stDateField + " BETWEEN " + chrDate + BOGlobal.DateYearStart.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";

                if (BOGlobal.LocationNumber != 0)
                    stQuery += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";

                stQuery += "GROUP BY LedgerNumberHead ";
                stQuery += "UNION ALL ";
                stQuery += "SELECT LedgerNumberBook AS LedgerNumber, SUM(TransactionAmount) AS DebitAmount, 0 AS CreditAmount ";
                stQuery += "FROM AccTransaction AS AccTransactionBook ";
                stQuery += "WHERE (" + stDateField + " BETWEEN " + chrDate + BOGlobal.DateYearStart.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";

                if (BOGlobal.LocationNumber != 0)
                    stQuery += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";

                stQuery += "GROUP BY LedgerNumberBook ";
                // The right join keeps every ledger in the group even without balance rows, and
                // the left join keeps ledgers without a details row.
                stQuery += ") AS AccTransaction RIGHT OUTER JOIN MstrLedger ON AccTransaction.LedgerNumber = MstrLedger.LedgerNumber) ";
                stQuery += "LEFT OUTER JOIN MstrLedgerDetails ON MstrLedger.LedgerNumber = MstrLedgerDetails.LedgerNumber) ";
                stQuery += "WHERE (MstrLedger.LedgerGroupNumber = " + lgLedgerGroupNumber + ") ";

                // GroupTypeNumber 1 to 4 filters on area, state, agent ledger or salesman ledger,
                // and any other value adds no filter. Because the test sits in WHERE on
                // MstrLedgerDetails, ledgers without a details row drop out whenever a filter
                // applies.
                if (boRptBasic.GroupKeyNumber != 0)
                {
                    if (boRptBasic.GroupTypeNumber == 1)
                        stQuery += "AND (MstrLedgerDetails.AreaCodeNumber = " + boRptBasic.GroupKeyNumber + ")";
                    else if (boRptBasic.GroupTypeNumber == 2)
                        stQuery += "AND (MstrLedgerDetails.StateNumber = " + boRptBasic.GroupKeyNumber + ")";
                    else if (boRptBasic.GroupTypeNumber == 3)
                        stQuery += "AND (MstrLedgerDetails.LedgerNumberAgent = " + boRptBasic.GroupKeyNumber + ")";
                    else if (boRptBasic.GroupTypeNumber == 4)
                        stQuery += "AND (MstrLedgerDetails.LedgerNumberSalesman = " + boRptBasic.GroupKeyNumber + ")";
                }

                stQuery += "GROUP BY MstrLedger.LedgerName, MstrLedger.LedgerCode, MstrLedgerDetails.PhoneNumber, MstrLedger.LedgerNumber, ";
                stQuery += "MstrLedgerDetails.HouseName, MstrLedgerDetails.LedgerPlace, MstrLedgerDetails.LedgerPost ";
                // Ledgers whose debits and credits cancel out are left out. So are ledgers with no
                // balance rows at all, since their sums are null and the comparison is not true.
                stQuery += "HAVING (SUM(AccTransaction.DebitAmount) - SUM(AccTransaction.CreditAmount) <> 0) ";
                stQuery += "ORDER BY MstrLedger.LedgerName ";

                dtbSchedule = BLDataAccess.ExecuteDataQuery(stQuery);

                return dtbSchedule;
            }
            catch (Exception)
            {
                // Unlike ShowBalanceSheet, this path sets no objErr, so callers only see null.
                return null;
            }
        }

        #endregion

        #endregion
    }

    #endregion
}
