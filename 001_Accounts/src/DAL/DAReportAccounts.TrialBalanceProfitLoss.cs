/*
 * Builds two accounting report tables, a trial balance and a profit and loss statement, for the
 * class's report methods. Each method composes SQL text for either SQL Server or the Access (MDB)
 * engine, runs it through BLDataAccess.ExecuteDataQuery and then reshapes the rows in memory. Both
 * pick the transaction date column the same way, can trigger stock value calculations first, and
 * filter on the global BOGlobal.YearNumber and BOGlobal.LocationNumber. The trial balance adds
 * serial numbers, group header rows and a difference message on boRptBasic.StatusText. The profit
 * and loss method lays out a two-sided trading table and a profit and loss table, balances each,
 * and merges them into one result.
 */
using System;
using System.Linq;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using BasicTools.BLL;
using BasicTools.BOL;

using TransTools.BOL;
using Accounts.BOL;

using DataAccess.BLL;

namespace Accounts.DAL
{
#pragma warning disable IDE1006 // Naming Styles
    public partial class DAReportAccounts
#pragma warning restore IDE1006 // Naming Styles
    {
        #region PROFIT LOSS ACCOUNT

        /// <summary>
        /// To show trial balance
        /// </summary>
        /// <param name="boRptBasic">A global business object</param>
        /// <returns>A data table</returns>
        private DataTable ShowTrialBalance(BOReportBasic boRptBasic)
        {
            // ReportTypeNumber picks the row sources: 4 keeps opening amounts in separate columns
            // beside period amounts, 0 and 1 add opening amounts into the period amounts, 2 reads
            // opening amounts only, and 3 reads period transactions only.
            int _ReportTypeNumber = 0;
            // Starts at 1 so the first data row gets serial number 1.
            int _RecordNumber = 1;
            string _SqlCommand = "";
            long _ReportKeyNumber = 0;
            int _LedgerGroupNumberPrev = 0;
            int _ParentGroup = 0;
            double _DifferenceAmount = 0;
            string _AnyDate = "";
            DataTable _DataTable = new DataTable();

            try
            {
                _ReportTypeNumber = boRptBasic.ReportTypeNumber;
                _ReportKeyNumber = boRptBasic.ReportKeyNumber;

                // Defaults to the reconcile date, falling back to the transaction date. The MDB
                // engine uses TransactionDate because ISNULL with two arguments is SQL Server
                // syntax. The BankReconcile setting is checked last and so overrides both; rows
                // with a null ReconcileDate then fail the BETWEEN test and drop out.
                _AnyDate = "ISNULL(ReconcileDate, TransactionDate)";
                if (BLDataAccess.IsMDBEngine == true)
                {
                    _AnyDate = "TransactionDate";
                }
                if (BOSettingAccounts.BankReconcile == true)
                {
                    _AnyDate = "ReconcileDate";
                }
                if (BOSettingAccounts.OpeningStock == true)
                {
                    // Runs only when the OpeningStock setting is on, and before the query is built
                    // and executed.
                    CalculateOpeningStockValue();
                }


                // Select list for ReportKeyNumber 0 and 1, which report one row per ledger with
                // its group number and name.
                _SqlCommand = "SELECT MstrLedgerGroup.LedgerGroupNumber, ";
                _SqlCommand += "MstrLedgerGroup.LedgerGroupName, ";
                _SqlCommand += "LedgerBalance.LedgerNumber AS MasterKeyNumber, ";
                _SqlCommand += "MstrLedger.LedgerName AS AccountHeadName, ";
                // For key 2 the start of the text is replaced, so group number and name come out
                // under the names LedgerNumber and LedgerName. The per-ledger columns are dropped
                // to match the group-level GROUP BY further down. Key 2 rows therefore have no
                // LedgerGroupNumber or AccountHeadName column, which is why the header pass below
                // skips them.
                if (_ReportKeyNumber == 2)
                {
                    _SqlCommand = "SELECT MstrLedgerGroup.LedgerGroupNumber AS LedgerNumber, ";
                    _SqlCommand += "MstrLedgerGroup.LedgerGroupName AS LedgerName, ";
                }
                // Type 4 returns the four raw sums plus net balance columns. For example, opening
                // debit 500 plus period debit 200 gives 700, and opening credit 100 plus period
                // credit 300 gives 400. That yields DebitBalance 300 and CreditBalance 0.
                if (_ReportTypeNumber == 4)
                {
                    _SqlCommand += "SUM(DebitAmount) AS DebitAmount, ";
                    _SqlCommand += "SUM(CreditAmount) AS CreditAmount, ";
                    _SqlCommand += "SUM(DebitOpening) AS DebitOpening, ";
                    _SqlCommand += "SUM(CreditOpening) AS CreditOpening,";
                    if (BLDataAccess.IsSQLEngine == true)
                    {
                        _SqlCommand += "CASE WHEN (SUM(DebitOpening)+SUM(DebitAmount)) > (SUM(CreditOpening)+SUM(CreditAmount)) ";
                        _SqlCommand += "THEN (SUM(DebitOpening)+SUM(DebitAmount)) - (SUM(CreditOpening)+SUM(CreditAmount)) ELSE 0 END AS DebitBalance, ";
                        _SqlCommand += "CASE WHEN (SUM(DebitOpening)+SUM(DebitAmount)) < (SUM(CreditOpening)+SUM(CreditAmount)) ";
                        _SqlCommand += "THEN (SUM(CreditOpening)+SUM(CreditAmount)) - (SUM(DebitOpening)+SUM(DebitAmount)) ELSE 0 END AS CreditBalance ";
                    }
                    else
                    {
                        // The Access SWITCH with a single condition returns Null, not 0, when the
                        // condition is false. On that engine the losing side is therefore Null
                        // rather than zero.
                        _SqlCommand += "SWITCH (((SUM(DebitOpening)+SUM(DebitAmount)) > (SUM(CreditOpening)+SUM(CreditAmount))), ";
                        _SqlCommand += "((SUM(DebitOpening)+SUM(DebitAmount)) - (SUM(CreditOpening)+SUM(CreditAmount)))) AS DebitBalance, ";
                        _SqlCommand += "SWITCH (((SUM(DebitOpening)+SUM(DebitAmount)) < (SUM(CreditOpening)+SUM(CreditAmount))), ";
                        _SqlCommand += "((SUM(CreditOpening)+SUM(CreditAmount)) - (SUM(DebitOpening)+SUM(DebitAmount)))) AS CreditBalance ";
                    }
                }
                else if (BLDataAccess.IsSQLEngine == true)
                {
                    // Other types net each row to one side. For example, debit 1,000 and credit
                    // 400 give DebitAmount 600 and CreditAmount 0, and equal sums give 0 on both
                    // sides.
                    _SqlCommand += "CASE WHEN SUM(DebitAmount) > SUM(CreditAmount) THEN SUM(DebitAmount) - SUM(CreditAmount) ELSE 0 END AS DebitAmount, ";
                    _SqlCommand += "CASE WHEN SUM(DebitAmount) < SUM(CreditAmount) THEN SUM(CreditAmount) - SUM(DebitAmount) ELSE 0 END AS CreditAmount ";
                }
                else
                {
                    _SqlCommand += "SWITCH ((SUM(DebitAmount) > SUM(CreditAmount)), (SUM(DebitAmount) - SUM(CreditAmount))) AS DebitAmount, ";
                    _SqlCommand += "SWITCH ((SUM(DebitAmount) < SUM(CreditAmount)), (SUM(CreditAmount) - SUM(DebitAmount))) AS CreditAmount ";
                }


                _SqlCommand += "FROM ";
                // Three parentheses open here. The derived table, the ledger join and the group
                // join each close one. This nesting is the form Access needs for chained joins,
                // and SQL Server also accepts it.
                _SqlCommand += "((( ";
                if (_ReportTypeNumber == 4)
                {
                    // Opening rows carry zero period amounts so they can be summed apart from
                    // them. Every branch of the union must keep the same five columns in the same
                    // order.
                    _SqlCommand += "SELECT LedgerNumber, 0 AS DebitAmount, 0 AS CreditAmount, ";
                    if (BLDataAccess.IsSQLEngine == true)
                    {
                        // On SQL Server null opening amounts become 0. On MDB they pass through
                        // unchanged.
                        _SqlCommand += "ISNULL(DebitAmount, 0) AS DebitOpening, ISNULL(CreditAmount, 0) AS CreditOpening ";
                    }
                    else
                    {
                        _SqlCommand += "DebitAmount AS DebitOpening, CreditAmount AS CreditOpening ";
                    }
                    _SqlCommand += "FROM TransLedgerOpening ";
                    // Opening balances are read for the current year only. A LocationNumber of 0
                    // means no location filter.
                    _SqlCommand += "WHERE (YearNumber = " + BOGlobal.YearNumber + ") ";
                    if (BOGlobal.LocationNumber != 0)
                    {
                        _SqlCommand += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";
                    }
                    // UNION ALL keeps duplicate rows. An opening row and a transaction row with
                    // the same ledger and amounts both count, where UNION would collapse them into
                    // one.
                    _SqlCommand += "UNION ALL ";
                }
                else if (_ReportTypeNumber == 0 || _ReportTypeNumber == 1 || _ReportTypeNumber == 2)
                {
                    // Types 0, 1 and 2 put opening amounts straight into DebitAmount and
                    // CreditAmount, so the netted columns include the opening position.
                    _SqlCommand += "SELECT LedgerNumber, ";
                    if (BLDataAccess.IsSQLEngine == true)
                    {
                        _SqlCommand += "ISNULL(DebitAmount, 0) AS DebitAmount, ISNULL(CreditAmount, 0) AS CreditAmount, ";
                    }
                    else
                    {
                        _SqlCommand += "DebitAmount, CreditAmount, ";
                    }
                    _SqlCommand += "0 AS DebitOpening, 0 AS CreditOpening ";
                    _SqlCommand += "FROM TransLedgerOpening ";
                    _SqlCommand += "WHERE (YearNumber = " + BOGlobal.YearNumber + ") ";
                    if (BOGlobal.LocationNumber != 0)
                    {
                        _SqlCommand += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";
                    }
                    // Type 2 adds no union here, so its derived table holds opening rows only.
                    if (_ReportTypeNumber == 0 || _ReportTypeNumber == 1)
                    {
                        _SqlCommand += "UNION ALL ";
                    }
                }
                // Each AccTransaction row credits LedgerNumberHead and debits LedgerNumberBook by
                // TransactionAmount. For example, a 250 transaction with head 10 and book 20 gives
                // ledger 10 credit 250 and ledger 20 debit 250.
                if (_ReportTypeNumber == 0 || _ReportTypeNumber == 1 || _ReportTypeNumber == 3 || _ReportTypeNumber == 4)
                {
                    _SqlCommand += "SELECT LedgerNumberHead AS LedgerNumber, 0 AS DebitAmount, SUM(TransactionAmount) AS CreditAmount, 0 AS DebitOpening, 0 AS CreditOpening ";
                    _SqlCommand += "FROM AccTransaction ";
                    // Dates are written as dd/MMM/yyyy with the invariant culture, so month
                    // abbreviations do not depend on the machine's culture. Each date is wrapped
                    // in chrDate, and BETWEEN includes both ends.
                    _SqlCommand += "WHERE (" + _AnyDate + " BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy", CultureInfo.InvariantCulture) + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy", CultureInfo.InvariantCulture) + chrDate + ") ";
                    if (BOGlobal.LocationNumber != 0)
                    {
                        _SqlCommand += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";
                    }
                    _SqlCommand += "GROUP BY LedgerNumberHead ";
                    _SqlCommand += "UNION ALL ";
                    _SqlCommand += "SELECT LedgerNumberBook AS LedgerNumber, SUM(TransactionAmount) AS DebitAmount, 0 AS CreditAmount, 0 AS DebitOpening, 0 AS CreditOpening ";
                    _SqlCommand += "FROM AccTransaction ";
                    _SqlCommand += "WHERE (" + _AnyDate + " BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy", CultureInfo.InvariantCulture) + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy", CultureInfo.InvariantCulture) + chrDate + ") ";
                    if (BOGlobal.LocationNumber != 0)
                    {
                        _SqlCommand += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";
                    }
                    _SqlCommand += "GROUP BY LedgerNumberBook ";
                }
                // The left outer joins keep every balance row even when the ledger or its group is
                // missing from the masters; their names and group number are then null.
                _SqlCommand += ") AS LedgerBalance ";
                _SqlCommand += "LEFT OUTER JOIN ";
                _SqlCommand += "MstrLedger ON LedgerBalance.LedgerNumber = MstrLedger.LedgerNumber) ";
                _SqlCommand += "LEFT OUTER JOIN ";
                _SqlCommand += "MstrLedgerGroup ON MstrLedger.LedgerGroupNumber = MstrLedgerGroup.LedgerGroupNumber) ";
                _SqlCommand += "WHERE ";
                // Ledgers 2 and 62 are left out of the trial balance.
                _SqlCommand += "(LedgerBalance.LedgerNumber <> 2) AND ";
                _SqlCommand += "(LedgerBalance.LedgerNumber <> " + 62 + ") ";
                // Keys 0 and 1 group per ledger. HAVING drops ledgers whose opening plus period
                // debits equal their credits; for example, debit 300 against credit 300 is
                // removed. Sorting by group name keeps each group's ledgers together, which the
                // header pass relies on.
                if (_ReportKeyNumber == 0 || _ReportKeyNumber == 1)
                {
                    _SqlCommand += "GROUP BY LedgerBalance.LedgerNumber, ";
                    _SqlCommand += "MstrLedgerGroup.LedgerGroupNumber, MstrLedgerGroup.LedgerGroupName, ";
                    _SqlCommand += "MstrLedger.LedgerName ";
                    _SqlCommand += "HAVING ((SUM(LedgerBalance.DebitOpening) + SUM(LedgerBalance.DebitAmount)) - (SUM(LedgerBalance.CreditOpening) + SUM(LedgerBalance.CreditAmount)) <> 0) ";
                    _SqlCommand += "ORDER BY MstrLedgerGroup.LedgerGroupName, MstrLedger.LedgerName ";
                }
                else
                {
                    // Any other key totals per group with no HAVING, so groups that net to zero
                    // still appear.
                    _SqlCommand += "GROUP BY MstrLedgerGroup.LedgerGroupNumber, MstrLedgerGroup.LedgerGroupName ";
                    _SqlCommand += "ORDER BY MstrLedgerGroup.LedgerGroupName ";
                }

                _DataTable = BLDataAccess.ExecuteDataQuery(_SqlCommand);

                // Copies the data layer's error state to the class's objErr so callers can see
                // query errors.
                objErr = BLDataAccess.objErr;

                // SlNumber goes in as the first column and is filled before header rows are
                // inserted. Ledger rows therefore keep a continuous 1..n sequence and header rows
                // get no serial number.
                _DataTable.Columns.Add("SlNumber", typeof(int)).SetOrdinal(0);
                _DataTable.Select().ToList().ForEach(r =>
                {
                    r["SlNumber"] = _RecordNumber;
                    _RecordNumber++;
                });

                _LedgerGroupNumberPrev = 0;
                _ParentGroup = 0;
                // Header rows are built only for keys other than 2, because only those results
                // carry LedgerGroupNumber and AccountHeadName.
                if (_ReportKeyNumber != 2)
                {
                    _DataTable.Columns.Add("LedgerName", typeof(string));
                    // Rows.Count grows as headers are inserted, so the loop rereads it each pass.
                    // After a header goes in at the current index, the increment lands on the same
                    // data row, now one place lower; its group matches, so it gets indented. For
                    // example, [A1, A2, B1] becomes [hA, A1, A2, hB, B1] after five passes.
                    while (_ParentGroup < _DataTable.Rows.Count)
                    {
                        // The previous group starts at 0, so the first row gets a header unless
                        // its group number reads as 0.
                        if (_LedgerGroupNumberPrev != BLCommon.UnboxInteger(_DataTable.Rows[_ParentGroup]["LedgerGroupNumber"]))
                        {
                            DataRow dr = _DataTable.NewRow();
                            dr["LedgerName"] = BLCommon.UnboxString(_DataTable.Rows[_ParentGroup]["LedgerGroupName"], 250);
                            dr["LedgerGroupNumber"] = BLCommon.UnboxInteger(_DataTable.Rows[_ParentGroup]["LedgerGroupNumber"]);
                            _LedgerGroupNumberPrev = BLCommon.UnboxInteger(_DataTable.Rows[_ParentGroup]["LedgerGroupNumber"]);
                            _DataTable.Rows.InsertAt(dr, _ParentGroup);
                        }
                        else
                        {
                            // Ledger rows show their name indented by ten spaces under the group
                            // header.
                            _DataTable.Rows[_ParentGroup]["LedgerName"] = string.Empty.PadLeft(10, ' ') + _DataTable.Rows[_ParentGroup]["AccountHeadName"];
                        }
                        _ParentGroup++;
                    }
                }

                // Sums run over every row; header rows hold no amounts, and DataTable.Compute
                // skips nulls. For type 4 these columns hold only period sums. The result is
                // credit minus debit, rounded so tiny floating differences do not show as a
                // mismatch.
                _DifferenceAmount = BLCommon.UnboxDouble(_DataTable.Compute("SUM(CreditAmount)", "")) - BLCommon.UnboxDouble(_DataTable.Compute("SUM(DebitAmount)", ""));
                _DifferenceAmount = BLCommon.AmountRound(_DifferenceAmount);
                // StatusText is cleared first so a message from an earlier run does not carry over
                // when the totals agree.
                boRptBasic.StatusText = "";
                if (_DifferenceAmount != 0)
                {
                    boRptBasic.StatusText = "Difference found : " + BLCommon.AmountFormat(_DifferenceAmount);
                }

                return (_DataTable);
            }
            catch (Exception Err)
            {
                // Any exception is recorded under this method's name and null is returned, so
                // callers must check for null.
                objErr.SetError(-1, "ShowTrialBalance", Err.Message);
                return (null);
            }
        } // ShowTrialBalance


        /// <summary>
        /// To show profit & loss statement
        /// </summary>
        /// <param name="boRptBasic">A global business object</param>
        /// <returns>A data table</returns>
        private DataTable ShowProfitLossAccount(BOReportBasic boRptBasic)
        {
            string _SqlCommand = "";
            int _ReportTypeNumber = 0;
            int _LoopTransaction = 0;
            // _CountDebitNumber and _CountCreditNumber address rows of the trading table.
            // _TradingDebitCount and _ProfitLossCount do the same for the profit and loss table.
            int _CountDebitNumber = 0;
            int _CountCreditNumber = 0;
            int _TradingDebitCount = 0;
            int _ProfitLossCount = 0;
            string _AnyDate = "";
            double _Difference = 0;
            double _DebitTotal = 0;
            double _CreditTotal = 0;

            DataTable _DataTableTransaction = new DataTable();
            DataTable _DataTableProfitLoss = new DataTable();
            DataTable _DataTable = new DataTable();

            try
            {
                _ReportTypeNumber = boRptBasic.ReportTypeNumber;

                // The date column is chosen the same way as in the trial balance.
                _AnyDate = "ISNULL(ReconcileDate, TransactionDate)";
                if (BLDataAccess.IsMDBEngine == true)
                {
                    _AnyDate = "TransactionDate";
                }
                if (BOSettingAccounts.BankReconcile == true)
                {
                    _AnyDate = "ReconcileDate";
                }
                if (BOSettingAccounts.OpeningStock == true)
                {
                    CalculateOpeningStockValue();
                }
                if (BOSettingAccounts.ClosingStock == true)
                {
                    // Closing stock is worked out up to the report stop date, after the opening
                    // stock step, and only when the ClosingStock setting is on.
                    CalculateClosingStockValue(boRptBasic.ReportStopDate);
                }

                // Returns one row per ledger with its parent group and its balance netted to one
                // side.
                _SqlCommand = "SELECT LedgerBalance.LedgerNumber, MstrLedger.LedgerName, ";
                _SqlCommand += "MstrLedgerGroup.LedgerGroupNumberParent AS ParentGroup, ";
                if (BLDataAccess.IsSQLEngine == true)
                {
                    _SqlCommand += "CASE WHEN SUM(DebitAmount) > SUM(CreditAmount) THEN SUM(DebitAmount) - SUM(CreditAmount) ELSE 0 END AS DebitAmount, ";
                    _SqlCommand += "CASE WHEN SUM(DebitAmount) < SUM(CreditAmount) THEN SUM(CreditAmount) - SUM(DebitAmount) ELSE 0 END AS CreditAmount ";
                }
                else
                {
                    _SqlCommand += "SWITCH ((SUM(DebitAmount) > SUM(CreditAmount)), (SUM(DebitAmount) - SUM(CreditAmount))) AS DebitAmount, ";
                    _SqlCommand += "SWITCH ((SUM(DebitAmount) < SUM(CreditAmount)), (SUM(CreditAmount) - SUM(DebitAmount))) AS CreditAmount ";
                }
                _SqlCommand += "FROM ((";
                // The right outer joins keep every balance row. The WHERE below then removes rows
                // whose parent group is null or outside the list, except ledger 62.
                _SqlCommand += "MstrLedgerGroup RIGHT OUTER JOIN MstrLedger ON MstrLedgerGroup.LedgerGroupNumber = MstrLedger.LedgerGroupNumber) ";
                _SqlCommand += "RIGHT OUTER JOIN (";
                // Only types 0 and 1 add opening balances. Every other type uses period
                // transactions alone.
                if (_ReportTypeNumber == 0 || _ReportTypeNumber == 1)
                {
                    // Opening balance
                    _SqlCommand += "SELECT LedgerNumber, ";
                    if (BLDataAccess.IsSQLEngine == true)
                    {
                        _SqlCommand += "ISNULL(DebitAmount, 0) AS DebitAmount, ISNULL(CreditAmount, 0) AS CreditAmount ";
                    }
                    else
                    {
                        _SqlCommand += "DebitAmount, CreditAmount ";
                    }
                    _SqlCommand += "FROM TransLedgerOpening ";
                    _SqlCommand += "WHERE (YearNumber = " + BOGlobal.YearNumber + ") ";
                    if (BOGlobal.LocationNumber != 0)
                    {
                        _SqlCommand += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";
                    }
                    _SqlCommand += "UNION ALL ";
                }
                // Current transaction balance
                _SqlCommand += "SELECT LedgerNumberHead AS LedgerNumber, 0 AS DebitAmount, SUM(TransactionAmount) AS CreditAmount ";
                _SqlCommand += "FROM AccTransaction ";
                _SqlCommand += "WHERE (" + _AnyDate + " BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                if (BOGlobal.LocationNumber != 0)
                {
                    _SqlCommand += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";
                }
                _SqlCommand += "GROUP BY LedgerNumberHead ";
                _SqlCommand += "UNION ALL ";
                _SqlCommand += "SELECT LedgerNumberBook AS LedgerNumber, SUM(TransactionAmount) AS DebitAmount, 0 AS CreditAmount ";
                _SqlCommand += "FROM AccTransaction ";
                _SqlCommand += "WHERE (" + _AnyDate + " BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                if (BOGlobal.LocationNumber != 0)
                {
                    _SqlCommand += "AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";
                }
                _SqlCommand += "GROUP BY LedgerNumberBook) AS LedgerBalance ON MstrLedger.LedgerNumber = LedgerBalance.LedgerNumber) ";
                // Only parent groups 3, 4, 5 and 6 and ledger 62 reach the report.
                _SqlCommand += "WHERE (MstrLedgerGroup.LedgerGroupNumberParent IN (3, 4, 5, 6)) OR (LedgerBalance.LedgerNumber = " + 62 + ") ";
                _SqlCommand += "GROUP BY LedgerBalance.LedgerNumber, MstrLedger.LedgerName, MstrLedgerGroup.LedgerGroupNumberParent ";
                // Ordering by parent group puts every group 3 row before group 4, and so on. The
                // branch chain below fills the tables in that order.
                _SqlCommand += "ORDER BY MstrLedgerGroup.LedgerGroupNumberParent, MstrLedger.LedgerName ";

                _DataTable = BLDataAccess.ExecuteDataQuery(_SqlCommand);

                // Each row has a debit side and a credit side, giving a two-column account layout.
                // Either side may be empty.
                _DataTableTransaction.Columns.Add("DebitNumber", typeof(short));
                _DataTableTransaction.Columns.Add("DebitLedger", typeof(string));
                _DataTableTransaction.Columns.Add("DebitAmount", typeof(double));
                _DataTableTransaction.Columns.Add("CreditNumber", typeof(short));
                _DataTableTransaction.Columns.Add("CreditLedger", typeof(string));
                _DataTableTransaction.Columns.Add("CreditAmount", typeof(double));
                // The copy is taken before any rows are added, so the profit and loss table gets
                // the same columns and starts empty.
                _DataTableProfitLoss = _DataTableTransaction.Copy();
                DataRow _DataRow = _DataTableTransaction.NewRow();
                _DataRow["DebitLedger"] = "Trading Expense";
                _DataRow["CreditLedger"] = "Trading Income";
                // Each table gets a caption row at index 0. The counters start at 1 so they
                // address the rows after it.
                _DataTableTransaction.Rows.InsertAt(_DataRow, 0);
                _DataRow = _DataTableProfitLoss.NewRow();
                _DataRow["DebitLedger"] = "Other Expense";
                _DataRow["CreditLedger"] = "Other Income";
                _DataTableProfitLoss.Rows.InsertAt(_DataRow, 0);


                _LoopTransaction = 0;
                while (_LoopTransaction < _DataTable.Rows.Count)
                {
                    if (BLCommon.UnboxInteger(_DataTable.Rows[_LoopTransaction]["ParentGroup"]) == 3)
                    {
                        // Direct Expense
                        _CountDebitNumber++;
                        // Each ledger is already netted to one side, so this is positive for a
                        // debit balance and negative for a credit balance.
                        _Difference = BLCommon.UnboxDouble(_DataTable.Rows[_LoopTransaction]["DebitAmount"]) - BLCommon.UnboxDouble(_DataTable.Rows[_LoopTransaction]["CreditAmount"]);
                        // If a row at this index already exists, its debit side is filled;
                        // otherwise a new row is appended. With only the caption row, the first
                        // expense has count 1 against Rows.Count 1 and is appended.
                        if (_CountDebitNumber < _DataTableTransaction.Rows.Count)
                        {
                            _DataTableTransaction.Rows[_CountDebitNumber]["DebitLedger"] = _DataTable.Rows[_LoopTransaction]["LedgerName"].ToString();
                            _DataTableTransaction.Rows[_CountDebitNumber]["DebitAmount"] = _Difference;
                            _DataTableTransaction.Rows[_CountDebitNumber]["DebitNumber"] = _CountDebitNumber;
                        }
                        else
                        {
                            _DataRow = _DataTableTransaction.NewRow();
                            _DataRow["DebitNumber"] = _CountDebitNumber;
                            _DataRow["DebitLedger"] = _DataTable.Rows[_LoopTransaction]["LedgerName"].ToString();
                            _DataRow["DebitAmount"] = _Difference;
                            _DataTableTransaction.Rows.Add(_DataRow);
                        }
                    }
                    else if (BLCommon.UnboxInteger(_DataTable.Rows[_LoopTransaction]["LedgerNumber"]) == 62)
                    {
                        // Capital Account
                        _Difference = BLCommon.UnboxDouble(_DataTable.Rows[_LoopTransaction]["DebitAmount"]) - BLCommon.UnboxDouble(_DataTable.Rows[_LoopTransaction]["CreditAmount"]);
                        // A row for ledger 62 is always appended as a new credit-side row, and it
                        // advances _CountCreditNumber. Because this test comes before the
                        // Convert.ToInt16 branches, a ledger 62 row with a null parent group never
                        // reaches them. A ledger 62 row in group 3 is taken by the expense branch
                        // first.
                        _DataRow = _DataTableTransaction.NewRow();
                        _DataRow["CreditNumber"] = ++_CountCreditNumber;
                        _DataRow["CreditLedger"] = _DataTable.Rows[_LoopTransaction]["LedgerName"].ToString();
                        _DataRow["CreditAmount"] = _Difference;
                        _DataTableTransaction.Rows.Add(_DataRow);
                    }
                    else if (BLCommon.UnboxInteger(_DataTable.Rows[_LoopTransaction]["ParentGroup"]) == 4)
                    {
                        // Direct Income
                        _CountCreditNumber++;
                        // Income pairs with existing rows by index. For example, after three
                        // expense rows (indexes 1 to 3), the first income uses count 1 and fills
                        // the credit side of row 1.
                        _Difference = BLCommon.UnboxDouble(_DataTable.Rows[_LoopTransaction]["CreditAmount"]) - BLCommon.UnboxDouble(_DataTable.Rows[_LoopTransaction]["DebitAmount"]);
                        if (_CountCreditNumber < _DataTableTransaction.Rows.Count)
                        {
                            _DataTableTransaction.Rows[_CountCreditNumber]["CreditLedger"] = _DataTable.Rows[_LoopTransaction]["LedgerName"].ToString();
                            _DataTableTransaction.Rows[_CountCreditNumber]["CreditAmount"] = _Difference;
                            _DataTableTransaction.Rows[_CountCreditNumber]["CreditNumber"] = _CountCreditNumber;
                        }
                        else
                        {
                            _DataRow = _DataTableTransaction.NewRow();
                            _DataRow["CreditNumber"] = ++_CountDebitNumber;
                            _DataRow["CreditLedger"] = _DataTable.Rows[_LoopTransaction]["LedgerName"].ToString();
                            _DataRow["CreditAmount"] = _Difference;
                            _DataTableTransaction.Rows.Add(_DataRow);
                        }
                    }
                    else if (Convert.ToInt16(_DataTable.Rows[_LoopTransaction]["ParentGroup"].ToString()) == 5)
                    {
                        // Group 5 rows are always appended as new debit-side rows of the profit
                        // and loss table.
                        _DataRow = _DataTableProfitLoss.NewRow();
                        _DataRow["DebitNumber"] = ++_TradingDebitCount;
                        _DataRow["DebitLedger"] = _DataTable.Rows[_LoopTransaction]["LedgerName"].ToString();
                        _Difference = BLCommon.UnboxDouble(_DataTable.Rows[_LoopTransaction]["DebitAmount"]) - BLCommon.UnboxDouble(_DataTable.Rows[_LoopTransaction]["CreditAmount"]);
                        _DataRow["DebitAmount"] = _Difference;
                        _DataTableProfitLoss.Rows.Add(_DataRow);
                    }
                    else if (Convert.ToInt16(_DataTable.Rows[_LoopTransaction]["ParentGroup"].ToString()) == 6)
                    {
                        _ProfitLossCount++;
                        _Difference = BLCommon.UnboxDouble(_DataTable.Rows[_LoopTransaction]["CreditAmount"]) - BLCommon.UnboxDouble(_DataTable.Rows[_LoopTransaction]["DebitAmount"]);
                        // Group 6 rows fill the credit side of an existing profit and loss row at
                        // the same index, or append one when none is left.
                        if (_ProfitLossCount < _DataTableProfitLoss.Rows.Count)
                        {
                            _DataTableProfitLoss.Rows[_ProfitLossCount]["CreditLedger"] = _DataTable.Rows[_LoopTransaction]["LedgerName"].ToString();
                            _DataTableProfitLoss.Rows[_ProfitLossCount]["CreditAmount"] = _Difference;
                            _DataTableProfitLoss.Rows[_ProfitLossCount]["CreditNumber"] = _ProfitLossCount;
                        }
                        else
                        {
                            _DataRow = _DataTableProfitLoss.NewRow();
                            _DataRow["CreditNumber"] = ++_TradingDebitCount;
                            _DataRow["CreditLedger"] = _DataTable.Rows[_LoopTransaction]["LedgerName"].ToString();
                            _DataRow["CreditAmount"] = _Difference;
                            _DataTableProfitLoss.Rows.Add(_DataRow);
                        }
                    }
                    _LoopTransaction++;
                }

                _DebitTotal = BLCommon.UnboxDouble(_DataTableTransaction.Compute("SUM(DebitAmount)", "").ToString());
                _CreditTotal = BLCommon.UnboxDouble(_DataTableTransaction.Compute("SUM(CreditAmount)", "").ToString());
                // Trading credit minus debit. For example, income 10,000 and expenses 7,000 give
                // 3,000. That becomes Gross Profit (C/D) on the debit side here and Gross Profit
                // (B/D) on the credit side of the profit and loss table. Zero or a negative result
                // takes the loss branch, so a zero result shows a gross loss of 0.
                _Difference = _CreditTotal - _DebitTotal;
                if (_Difference > 0)
                {
                    _DataRow = _DataTableTransaction.NewRow();
                    _DataRow["DebitLedger"] = "Gross Profit (C/D)";
                    _DataRow["DebitAmount"] = _Difference;
                    _DataTableTransaction.Rows.Add(_DataRow);
                    _DataRow = _DataTableProfitLoss.NewRow();
                    _DataRow["CreditLedger"] = "Gross Profit (B/D)";
                    _DataRow["CreditAmount"] = Math.Abs(_Difference);
                    // Inserted at index 1, just below the caption row, so the brought-down figure
                    // opens the profit and loss listing.
                    _DataTableProfitLoss.Rows.InsertAt(_DataRow, 1);
                }
                else
                {
                    _DataRow = _DataTableTransaction.NewRow();
                    _DataRow["CreditLedger"] = "Gross Loss (C/D)";
                    _DataRow["CreditAmount"] = Math.Abs(_Difference);
                    _DataTableTransaction.Rows.Add(_DataRow);
                    _DataRow = _DataTableProfitLoss.NewRow();
                    _DataRow["DebitLedger"] = "Gross Loss (B/D)";
                    _DataRow["DebitAmount"] = Math.Abs(_Difference);
                    _DataTableProfitLoss.Rows.InsertAt(_DataRow, 1);
                }
                // Totals are recomputed after the balancing row, so both sides match. In the
                // example, debit 7,000 plus 3,000 equals credit 10,000.
                _DebitTotal = BLCommon.UnboxDouble(_DataTableTransaction.Compute("SUM(DebitAmount)", "").ToString());
                _CreditTotal = BLCommon.UnboxDouble(_DataTableTransaction.Compute("SUM(CreditAmount)", "").ToString());
                _DataRow = _DataTableTransaction.NewRow();
                _DataRow["DebitLedger"] = "Total";
                _DataRow["DebitAmount"] = _DebitTotal;
                _DataRow["CreditLedger"] = "Total";
                _DataRow["CreditAmount"] = _CreditTotal;
                _DataTableTransaction.Rows.Add(_DataRow);
                // An empty row is added as a spacer before the profit and loss rows are merged in.
                _DataTableTransaction.Rows.Add();


                _DebitTotal = BLCommon.UnboxDouble(_DataTableProfitLoss.Compute("SUM(DebitAmount)", "").ToString());
                _CreditTotal = BLCommon.UnboxDouble(_DataTableProfitLoss.Compute("SUM(CreditAmount)", "").ToString());
                // Works the same way as the gross figure. Profit and loss credits, including a
                // gross profit brought down, minus debits gives net profit when positive, and net
                // loss otherwise.
                _Difference = _CreditTotal - _DebitTotal;
                if (_Difference > 0)
                {
                    _DataRow = _DataTableProfitLoss.NewRow();
                    _DataRow["DebitLedger"] = "Net Profit";
                    _DataRow["DebitAmount"] = _Difference;
                    _DataTableProfitLoss.Rows.Add(_DataRow);
                }
                else
                {
                    _DataRow = _DataTableProfitLoss.NewRow();
                    _DataRow["CreditLedger"] = "Net Loss";
                    _DataRow["CreditAmount"] = Math.Abs(_Difference);
                    _DataTableProfitLoss.Rows.Add(_DataRow);
                }
                _DebitTotal = BLCommon.UnboxDouble(_DataTableProfitLoss.Compute("SUM(DebitAmount)", "").ToString());
                _CreditTotal = BLCommon.UnboxDouble(_DataTableProfitLoss.Compute("SUM(CreditAmount)", "").ToString());
                _DataRow = _DataTableProfitLoss.NewRow();
                _DataRow["DebitLedger"] = "Total";
                _DataRow["DebitAmount"] = _DebitTotal;
                _DataRow["CreditLedger"] = "Total";
                _DataRow["CreditAmount"] = _CreditTotal;
                _DataTableProfitLoss.Rows.Add(_DataRow);
                // Neither table has a primary key, so Merge appends the profit and loss rows after
                // the trading rows under matching column names.
                _DataTableTransaction.Merge(_DataTableProfitLoss);


                return (_DataTableTransaction);
            }
            catch (Exception Err)
            {
                // Any exception is recorded with an empty method name and null is returned, so
                // callers must check for null.
                objErr.SetError(-1, "", Err.Message);
                return (null);
            }
        } // ShowProfitLossAccount


        #endregion
    } // DAReportAccounts
} // Accounts.DAL
