/*
 * Builds two ledger report tables by composing SQL text from the settings in a BOReportBasic and
 * running it through BLDataAccess. ShowGroupLedger finds the ledgers of one group that were used
 * in the date range, gets each ledger's statement from ShowLedger, and stacks the statements, each
 * with a title row and a blank separator row. ShowBookSummary totals one ledger's movements
 * against each counterpart ledger, between an opening balance row and a closing balance row. Both
 * methods copy BLDataAccess.objErr after each query. On an exception they record the message in
 * objErr and return null.
 */
using System;
using System.Linq;
using System.Data;
using BasicTools.BOL;
using BasicTools.BLL;
using DataAccess.BLL;

namespace Accounts.DAL
{
    public partial class DAReportAccounts
    {
        /// <summary>
        /// Returns one table that concatenates the ShowLedger output for each ledger in group
        /// boRptBasic.ReportKeyNumber. The method overwrites ReportKeyNumber as it loops, so the
        /// caller's object keeps the last ledger number and not the group number.
        /// </summary>
        private DataTable ShowGroupLedger(TransTools.BOL.BOReportBasic boRptBasic)
        {
            DataRow drwd_Data;
            string strQuery = "";

            long numLedgerNumber = 0;
            DataTable dtbDataSource = new DataTable();
            DataTable dtbLedger = new DataTable();
            DataTable dtbAllLedger = new DataTable();

            int intSlNo = 1;

            #region "Load of each ledger"
            try
            {
                // The UNION collects each ledger number that appears on either the book side or
                // the head side of a transaction in the report range, and removes duplicates, so
                // each ledger is listed once.
                strQuery = "SELECT AccountLedgers.LedgerNumber, MstrLedger.LedgerName, MstrLedger.LedgerCode ";
                strQuery += "FROM (SELECT LedgerNumberBook AS LedgerNumber ";
                strQuery += "FROM AccTransaction ";
                strQuery += "WHERE (TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                strQuery += "UNION ";
                strQuery += "SELECT LedgerNumberHead AS LedgerNumber ";
                strQuery += "FROM AccTransaction ";
                strQuery += "WHERE (TransactionDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                strQuery += ") AS AccountLedgers LEFT OUTER JOIN MstrLedger ON AccountLedgers.LedgerNumber = MstrLedger.LedgerNumber ";
                // This WHERE tests a MstrLedger column, so ledger numbers with no master row drop
                // out even though the join is a LEFT OUTER JOIN.
                strQuery += "WHERE (MstrLedger.LedgerGroupNumber = " + boRptBasic.ReportKeyNumber + ") ";
                strQuery += "ORDER BY MstrLedger.LedgerName ";

                dtbDataSource = BLDataAccess.ExecuteDataQuery(strQuery);
                objErr = BLDataAccess.objErr;
                for (int i = 0; i < dtbDataSource.Rows.Count; i++)
                {
                    // Serial numbers restart at 1 for each ledger block.
                    intSlNo = 1;
                    numLedgerNumber = BLCommon.UnboxLongInt(dtbDataSource.Rows[i]["LedgerNumber"]);
                    // ShowLedger reads the ledger from ReportKeyNumber, so the key has to be set
                    // before the call.
                    boRptBasic.ReportKeyNumber = numLedgerNumber;
                    dtbLedger = ShowLedger(boRptBasic);

                    // SetOrdinal(0) makes the serial number the first column of the ledger table.
                    dtbLedger.Columns.Add("SlNumber", typeof(int)).SetOrdinal(0);

                    // The lambda numbers every row ShowLedger returned in its current order, for
                    // example 1, 2, 3 for three rows. It runs before the blank row and the title
                    // row are added, so those two rows get no number.
                    dtbLedger.Select().ToList().ForEach(row => row["SlNumber"] = intSlNo++);

                    // An empty row at the end separates this ledger from the next one in the
                    // merged table.
                    drwd_Data = dtbLedger.NewRow();
                    dtbLedger.Rows.Add(drwd_Data);

                    // The title row holds the uppercased ledger name and the bracketed ledger code
                    // in the narration column. InsertAt(…, 0) places it above the serial-numbered
                    // rows.
                    drwd_Data = dtbLedger.NewRow();
                    drwd_Data["LedgerName"] = i + 1;
                    drwd_Data["LedgerName"] = BLCommon.UnboxString(dtbDataSource.Rows[i]["LedgerName"], 250).ToUpper();
                    drwd_Data["TransNarration"] = "[" + BLCommon.UnboxString(dtbDataSource.Rows[i]["LedgerCode"], 250) + "]";
                    dtbLedger.Rows.InsertAt(drwd_Data, 0);

                    // The first Merge gives the empty dtbAllLedger the ledger table's columns.
                    // Later merges append rows. With no matching ledgers, the method returns an
                    // empty table with no columns.
                    dtbAllLedger.Merge(dtbLedger);
                }

                return dtbAllLedger;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ShowGroupLedger", ex.Message);
                return null;
            }
            #endregion
        }

        private DataTable ShowBookSummary(TransTools.BOL.BOReportBasic boRptBasic)
        {
            DataRow drwd_Data;
            string strQuery = "";

            long numLedgerNumber = 0;
            double dblDebitBalance = 0.00;
            double dblCreditBalance = 0.00;
            string strTransactionDate = "";

            DataTable dtbData = new DataTable();
            DataTable dtbDataSource = new DataTable();

            try
            {
                // The ledger whose book is summarised comes from ReportKeyNumber.
                numLedgerNumber = boRptBasic.ReportKeyNumber;
                //-- Banking Reconciliation
                strTransactionDate = "ISNULL(ReconcileDate, TransactionDate)";
                // The date expression defaults to the reconcile date, falling back to the
                // transaction date. On the MDB engine it uses the transaction date alone. When
                // BankReconcile is on, that check runs last, so ReconcileDate applies on either
                // engine.
                if (BLDataAccess.IsMDBEngine)
                    strTransactionDate = "AccTransaction.TransactionDate";
                if (BOL.BOSettingAccounts.BankReconcile == true)
                    strTransactionDate = "ReconcileDate";
                //-- end

                //-- compute opening
                if (boRptBasic.ReportTypeNumber != 2)
                {
                    // The opening balance adds the stored year opening for this ledger and
                    // location to the movements from year start up to the day before
                    // ReportStartDate. Movements where the ledger is the book side count as
                    // debits, and head-side movements count as credits. Report type 2 skips the
                    // opening balance.
                    strQuery = "SELECT SUM(DebitAmount) AS DebitOpening, SUM(CreditAmount)AS CreditOpening ";
                    strQuery += "FROM( ";
                    strQuery += "SELECT DebitAmount, CreditAmount ";
                    strQuery += "FROM TransLedgerOpening ";
                    strQuery += "WHERE (LedgerNumber = " + numLedgerNumber + ") AND (YearNumber = " + BasicTools.BOL.BOGlobal.YearNumber + ") ";
                    if (BasicTools.BOL.BOGlobal.LocationNumber != 0)
                        strQuery += "AND (LocationNumber = " + BasicTools.BOL.BOGlobal.LocationNumber + ") ";
                    // The earlier movements are added only when the report starts at least one
                    // whole day after the year start. Otherwise the stored opening alone is used.
                    if((boRptBasic.ReportStartDate - BasicTools.BOL.BOGlobal.DateYearStart).Days > 0)
                    {
                        strQuery += "UNION ALL ";
                        strQuery += "SELECT SUM(TransactionAmount) AS DebitAmount, 0 AS CreditAmount ";
                        strQuery += "FROM AccTransaction ";
                        strQuery += "WHERE (LedgerNumberBook = " + numLedgerNumber + ") AND (" + strTransactionDate + " >= " + chrDate + BasicTools.BOL.BOGlobal.DateYearStart.ToString("dd/MMM/yyyy") + chrDate + ") AND (" + strTransactionDate + " < " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                        if (BasicTools.BOL.BOGlobal.LocationNumber != 0)
                            strQuery += "AND (LocationNumber = " + BasicTools.BOL.BOGlobal.LocationNumber + ") ";
                        strQuery += "GROUP BY LedgerNumberBook ";
                        strQuery += "UNION ALL ";
                        strQuery += "SELECT 0 AS DebitAmount, SUM(TransactionAmount) AS CreditAmount ";
                        strQuery += "FROM AccTransaction ";
                        strQuery += "WHERE (LedgerNumberHead = " + numLedgerNumber + ") AND (" + strTransactionDate + " >= " + chrDate + BasicTools.BOL.BOGlobal.DateYearStart.ToString("dd/MMM/yyyy") + chrDate + ") AND (" + strTransactionDate + " < " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                        if (BasicTools.BOL.BOGlobal.LocationNumber != 0)
                            strQuery += "AND (LocationNumber = " + BasicTools.BOL.BOGlobal.LocationNumber + ") ";
                        strQuery += "GROUP BY LedgerNumberHead ";
                    }
                    strQuery += ")AS LedgerOpening; ";

                    dtbData = BLDataAccess.ExecuteDataQuery(strQuery);
                    objErr = BLDataAccess.objErr;
                    // SUM with no GROUP BY yields exactly one row, so Rows[0] exists even when
                    // nothing matched.
                    dblDebitBalance = BLCommon.UnboxDouble(dtbData.Rows[0]["DebitOpening"].ToString());
                    dblCreditBalance = BLCommon.UnboxDouble(dtbData.Rows[0]["CreditOpening"].ToString());
                    // The two sides are netted onto one. For example, debit 500 and credit 300
                    // become debit 200 and credit 0. A tie leaves both at 0.
                    if (dblDebitBalance > dblCreditBalance)
                    {
                        dblDebitBalance = dblDebitBalance - dblCreditBalance;
                        dblCreditBalance = 0.00;
                    }
                    else
                    {
                        dblCreditBalance = dblCreditBalance - dblDebitBalance;
                        dblDebitBalance = 0.00;
                    }
                }
                //-- end

                //-- compute ledger
                strQuery = "SELECT LedgerTransaction.LedgerNumber, MstrLedger.LedgerName, SUM(LedgerTransaction.DebitAmount) AS DebitAmount, SUM(LedgerTransaction.CreditAmount) AS CreditAmount ";
                // Each in-range movement is listed against its counterpart ledger: the head ledger
                // as a debit when this ledger is the book, and the book ledger as a credit when
                // this ledger is the head. UNION ALL keeps repeated rows so their amounts all
                // reach the SUMs. The result is then grouped, giving one summed row per
                // counterpart ledger, ordered by name.
                strQuery += "FROM ( ";
                strQuery += "SELECT AccTransNumber, TransHeadNumber, TransTypeNumber, " + strTransactionDate + " AS TransDate, LedgerNumberHead AS LedgerNumber, TransactionRemarks, TransactionAmount AS DebitAmount, 0 AS CreditAmount ";
                strQuery += "FROM AccTransaction ";
                strQuery += "WHERE (LedgerNumberBook = " + numLedgerNumber + ") AND (" + strTransactionDate + " BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                if (BasicTools.BOL.BOGlobal.LocationNumber != 0)
                    strQuery += "AND (LocationNumber = " + BasicTools.BOL.BOGlobal.LocationNumber + ") ";
                strQuery += "UNION ALL ";
                strQuery += "SELECT AccTransNumber, TransHeadNumber, TransTypeNumber, " + strTransactionDate + " AS TransDate, LedgerNumberBook AS LedgerNumber, TransactionRemarks, 0 AS DebitAmount, TransactionAmount AS CreditAmount ";
                strQuery += "FROM AccTransaction ";
                strQuery += "WHERE (LedgerNumberHead = " + numLedgerNumber + ") AND (" + strTransactionDate + " BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                if (BasicTools.BOL.BOGlobal.LocationNumber != 0)
                    strQuery += "AND (LocationNumber = " + BasicTools.BOL.BOGlobal.LocationNumber + ") ";
                strQuery += ") AS LedgerTransaction LEFT OUTER JOIN MstrLedger ON MstrLedger.LedgerNumber = LedgerTransaction.LedgerNumber ";
                strQuery += "GROUP BY LedgerTransaction.LedgerNumber, MstrLedger.LedgerName ";
                strQuery += "ORDER BY MstrLedger.LedgerName ";

                dtbDataSource = BLDataAccess.ExecuteDataQuery(strQuery);
                objErr = BLDataAccess.objErr;
                //-- end

                //-- Update opening
                if (boRptBasic.ReportTypeNumber != 2)
                {
                    // The opening row is inserted at the top with no LedgerNumber, and it is added
                    // before the totals below are computed.
                    drwd_Data = dtbDataSource.NewRow();
                    drwd_Data["LedgerName"] = "Opening Balance";
                    drwd_Data["CreditAmount"] = Math.Round(dblCreditBalance, 4);
                    drwd_Data["DebitAmount"] = Math.Round(dblDebitBalance, 4);
                    dtbDataSource.Rows.InsertAt(drwd_Data, 0);
                }
                // These sums include the opening row when there is one.
                dblDebitBalance = BLCommon.UnboxDouble(dtbDataSource.Compute("SUM(DebitAmount)", ""));
                dblCreditBalance = BLCommon.UnboxDouble(dtbDataSource.Compute("SUM(CreditAmount)", ""));
                // The difference is placed on the opposite side so that the finished columns
                // balance. For example, debits of 800 against credits of 500 give a closing credit
                // of 300 and a closing debit of 0, so each column then totals 800.
                if (dblDebitBalance > dblCreditBalance)
                {
                    dblCreditBalance = dblDebitBalance - dblCreditBalance;
                    dblDebitBalance = 0.00;
                }
                else
                {
                    dblDebitBalance = dblCreditBalance - dblDebitBalance;
                    dblCreditBalance = 0.00;
                }
                //-- end

                // Add closing
                drwd_Data = dtbDataSource.NewRow();
                // The closing row goes last, after the totals are taken, so it is not counted in
                // them. Both amounts are rounded to four decimals, as in the opening row.
                drwd_Data["LedgerName"] = "Closing Balance";
                drwd_Data["CreditAmount"] = Math.Round(dblCreditBalance, 4);
                drwd_Data["DebitAmount"] = Math.Round(dblDebitBalance, 4);
                dtbDataSource.Rows.Add(drwd_Data);

                return dtbDataSource;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "ShowBookSummary", ex.Message);
                return null;
            }
        }
    }
}
