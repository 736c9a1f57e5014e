/*
 * Builds a statement for one ledger, given by ReportKeyNumber, as a DataTable. The table holds an
 * optional opening balance row, the period's postings seen from that ledger's side, a running
 * balance column, and Total and Closing Balance rows. Each posting in TransAccounts has a book
 * ledger and a head ledger, so each query is a UNION ALL of two parts. Rows where the ledger is
 * the book keep their amounts, and rows where it is the head have debit and credit swapped. The
 * date column used for filtering and ordering depends on the database engine and on
 * BOSettingAccounts.BankReconcile.
 */
using System;
using System.Data;

using BasicTools.BOL;
using BasicTools.BLL;

using GeneralTools.BOL;

using TransTools.BOL;
using BOReportDate = TransTools.BOL.BOReportBasic;

using DataAccess.BLL;

using Accounts.BOL;

namespace Accounts.DAL
{
    public class DAReportCustomer
    {
        public BOError objErr = new BOError();
        /// <summary>
        /// Delimiter placed around every date literal in the SQL, taken from the data layer once
        /// when the class is first used.
        /// </summary>
        private static char chrDate = BLDataAccess.DateChar;

        private DataTable ShowLedgerCustomer(BOReportBasic boRptBasic)
        {
            DataRow rwLedger;
            int i = 0;
            string strSQL = "";
            long lngLedgerNumber = 0;
            double dlbOpBalDr = 0, dlbOpBalCr = 0, dlbBalanceAmount = 0;
            string strBalance = "", strDate="";
            DataTable dtbLedger = new DataTable(), dtbOpenBal = new DataTable();
            TimeSpan ts;

            try
            {
                lngLedgerNumber = ((BOReportDate)boRptBasic).ReportKeyNumber;

                // Postings are dated by ReconcileDate, falling back to TransactionDate. The MDB
                // engine uses TransactionDate instead. BankReconcile is checked last, so when it
                // is on, ReconcileDate alone is used on any engine.
                strDate = "ISNULL(ReconcileDate, TransactionDate)";
                if (BLDataAccess.IsMDBEngine) strDate = "TransAccounts.TransactionDate";
                if (BOSettingAccounts.BankReconcile) strDate = "ReconcileDate";

                // Opening Balance
                if (((BOReportDate)boRptBasic).ReportTypeNumber != 2)
                {
                    strSQL = "SELECT SUM(DebitAmount) AS DebitOpening, SUM(CreditAmount)AS CreditOpening ";
                    strSQL += "FROM( ";

                    strSQL += "SELECT DebitAmount, CreditAmount ";
                    strSQL += "FROM TransLedgerOpening ";
                    strSQL += "WHERE (LedgerNumber = " + lngLedgerNumber + ") AND (YearNumber = " + BOGlobal.YearNumber + ") ";
                    // Postings from the year start up to the day before the report start are added
                    // to the stored year opening. When the report starts on or before the year
                    // start, only TransLedgerOpening is summed.
                    ts = ((BOReportDate)boRptBasic).ReportStartDate - BOGlobal.DateYearStart;
                    if (ts.Days > 0)
                    {
                        strSQL += "UNION ALL ";
                        strSQL += "SELECT SUM(LedgerDebitAmount) AS DebitAmount, SUM(LedgerCreditAmount) AS CreditAmount ";
                        strSQL += "FROM TransAccounts ";
                        strSQL += "WHERE (LedgerNumberBook = " + lngLedgerNumber + ") AND (" + strDate + " >= " + chrDate 
                                  + BOGlobal.DateYearStart.ToString("dd/MMM/yyyy") + chrDate + ") AND (" + strDate + " < " + chrDate
                                  + ((BOReportDate)boRptBasic).ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                        strSQL += "GROUP BY LedgerNumberBook ";

                        strSQL += "UNION ALL ";
                        // Where this ledger is the head, the sides are swapped; for example, a 300
                        // LedgerDebitAmount counts here as a 300 credit.
                        strSQL += "SELECT SUM(LedgerCreditAmount) AS DebitAmount, SUM(LedgerDebitAmount) AS CreditAmount ";
                        strSQL += "FROM TransAccounts ";
                        strSQL += "WHERE (LedgerNumberHead = " + lngLedgerNumber + ") AND (" + strDate + " >= " + chrDate
                                  + BOGlobal.DateYearStart.ToString("dd/MMM/yyyy") + chrDate + ") AND (" + strDate + " < " + chrDate
                                  + ((BOReportDate)boRptBasic).ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                        strSQL += "GROUP BY LedgerNumberHead ";
                    }
                    strSQL += ")AS LedgerOpening; ";

                    dtbOpenBal = BLDataAccess.ExecuteDataQuery(strSQL);
                    objErr = BLDataAccess.objErr;
                    // Row 0 always exists because the outer aggregate has no GROUP BY and so
                    // returns exactly one row.
                    dlbOpBalDr = BLCommon.UnboxDouble(dtbOpenBal.Rows[0]["DebitOpening"].ToString());
                    dlbOpBalCr = BLCommon.UnboxDouble(dtbOpenBal.Rows[0]["CreditOpening"].ToString());
                    // Nets the two sides into one; for example, debit 1000 and credit 400 give
                    // debit 600 and credit 0. Equal totals fall to the else branch and give zero
                    // on both sides.
                    if (dlbOpBalDr > dlbOpBalCr)
                    {
                        dlbOpBalDr = (dlbOpBalDr - dlbOpBalCr);
                        dlbOpBalCr = 0;
                    }
                    else
                    {
                        dlbOpBalCr = (dlbOpBalCr - dlbOpBalDr);
                        dlbOpBalDr = 0;
                    }
                }

                // Transactions
                strSQL = "SELECT LedgerTransaction.AccTransNumber, TransHeadNumber, TransTypeNumber, "
                          + "LedgerTransaction.TransDate, LedgerTransaction.LedgerNumber, MstrLedger.LedgerName, "
                          + "LedgerTransaction.TransactionRemarks AS TransNarration, LedgerTransaction.DebitAmount, "
                          + "LedgerTransaction.CreditAmount ";

                // Both branches rename their columns to one shape so the union lines up.
                // LedgerNumber is the other ledger of the posting, and the join below supplies its
                // name.
                strSQL += "FROM ( "
                              + "SELECT AccTransNumber, TransHeadNumber, TransTypeNumber, " + strDate + " AS TransDate, "
                              + "LedgerNumberHead AS LedgerNumber, TransactionRemarks, LedgerDebitAmount AS DebitAmount, "
                              + "LedgerCreditAmount AS CreditAmount ";
                strSQL += "FROM TransAccounts ";
                strSQL += "WHERE (LedgerNumberBook = " + lngLedgerNumber + ") AND (" + strDate + " BETWEEN " + chrDate
                              + ((BOReportDate)boRptBasic).ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND "
                              + chrDate + ((BOReportDate)boRptBasic).ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";

                strSQL += "UNION ALL ";
                strSQL += "SELECT AccTransNumber, TransHeadNumber, TransTypeNumber, " + strDate + " AS TransDate, "
                              + "LedgerNumberBook AS LedgerNumber, TransactionRemarks, LedgerCreditAmount AS DebitAmount, "
                              + "LedgerDebitAmount AS CreditAmount ";
                strSQL += "FROM TransAccounts ";
                strSQL += "WHERE (LedgerNumberHead = " + lngLedgerNumber + ") AND (" + strDate + " BETWEEN " 
                              + chrDate + ((BOReportDate)boRptBasic).ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND " 
                              + chrDate + ((BOReportDate)boRptBasic).ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";

                strSQL += ") AS LedgerTransaction LEFT OUTER JOIN MstrLedger "
                              + "ON MstrLedger.LedgerNumber = LedgerTransaction.LedgerNumber ";
                // Within one date and posting number, the row with the smaller credit comes first.
                strSQL += "ORDER BY LedgerTransaction.TransDate, LedgerTransaction.AccTransNumber, LedgerTransaction.CreditAmount ";
                dtbLedger = BLDataAccess.ExecuteDataQuery(strSQL);
                objErr = BLDataAccess.objErr;

                if (((BOReportDate)boRptBasic).ReportTypeNumber != 2)
                {
                    // Add Opening Balance Row
                    rwLedger = dtbLedger.NewRow();
                    // The opening row is dated the year start even when the report starts later.
                    // It is inserted at index 0 so the running balance begins from it.
                    rwLedger["TransDate"] = BOGlobal.DateYearStart.ToString("dd/MMM/yyyy");
                    rwLedger["LedgerName"] = "Opening Balance";
                    rwLedger["CreditAmount"] = Math.Round(dlbOpBalCr, 4);
                    rwLedger["DebitAmount"] = Math.Round(dlbOpBalDr, 4);
                    dtbLedger.Rows.InsertAt(rwLedger, 0);
                }

                // Column for Balance Amount
                dtbLedger.Columns.Add("BalanceAmount", typeof(string));

                if (dtbLedger.Rows.Count > 0)
                {
                    dlbBalanceAmount = BLCommon.UnboxDouble(dtbLedger.Rows[0]["DebitAmount"]);
                    dlbBalanceAmount = (dlbBalanceAmount - BLCommon.UnboxDouble(dtbLedger.Rows[0]["CreditAmount"]));

                    // Row 0 seeds the balance with debit minus credit, and each later row adds its
                    // debit and subtracts its credit. For example, an opening debit of 600
                    // followed by a credit of 250 gives 600 and then 350.
                    dtbLedger.Rows[0]["BalanceAmount"] = Math.Round(dlbBalanceAmount, 4).ToString("0.00");
                    for (i = 1; i < dtbLedger.Rows.Count; i++)
                    {
                        dlbBalanceAmount += BLCommon.UnboxDouble(dtbLedger.Rows[i]["DebitAmount"]);
                        dlbBalanceAmount -= BLCommon.UnboxDouble(dtbLedger.Rows[i]["CreditAmount"]);

                        dtbLedger.Rows[i]["BalanceAmount"] = Math.Round(dlbBalanceAmount, 4);
                    }

                    // The final balance labels the closing row: exactly zero gives Nil, 350 gives
                    // "350.00 Dr", and -350 gives "-350.00 Cr" because the sign is kept. With no
                    // rows, strBalance stays empty.
                    strBalance = Math.Round(dlbBalanceAmount, 4).ToString("0.00");
                    if (dlbBalanceAmount == 0)
                        strBalance = "Nil";
                    else if (dlbBalanceAmount > 0)
                        strBalance = strBalance + " Dr";
                    else
                        strBalance = strBalance + " Cr";

                    i = dtbLedger.Rows.Count - 1;
                }

                // The totals are taken after the opening row is inserted and before the Total row
                // is added, so Total includes the opening balance once.
                dlbOpBalDr = BLCommon.UnboxDouble(dtbLedger.Compute("SUM(DebitAmount)", ""));
                dlbOpBalCr = BLCommon.UnboxDouble(dtbLedger.Compute("SUM(CreditAmount)", ""));

                // Add Total Row
                rwLedger = dtbLedger.NewRow();
                rwLedger["LedgerName"] = "Total";
                rwLedger["CreditAmount"] = Math.Round(dlbOpBalCr, 4);
                rwLedger["DebitAmount"] = Math.Round(dlbOpBalDr, 4);
                dtbLedger.Rows.Add(rwLedger);

                // The closing amount goes on the opposite side so it balances Total; for example,
                // totals of debit 1000 and credit 650 give a closing credit of 350.
                if (dlbOpBalDr > dlbOpBalCr)
                {
                    dlbOpBalCr = (dlbOpBalDr - dlbOpBalCr);
                    dlbOpBalDr = 0;
                }
                else
                {
                    dlbOpBalDr = (dlbOpBalCr - dlbOpBalDr);
                    dlbOpBalCr = 0;
                }

                // Add Closing Balance Row
                rwLedger = dtbLedger.NewRow();
                rwLedger["LedgerName"] = "Closing Balance";
                rwLedger["CreditAmount"] = Math.Round(dlbOpBalCr, 4);
                rwLedger["DebitAmount"] = Math.Round(dlbOpBalDr, 4);
                rwLedger["BalanceAmount"] = strBalance;
                dtbLedger.Rows.Add(rwLedger);

                return dtbLedger;
            }
            catch(Exception ex)
            {
                // Any exception returns null, with the message recorded in objErr and an empty
                // source.
                objErr.SetError(-1, "", ex.Message);
                return null;
            }
        }
    }
}
