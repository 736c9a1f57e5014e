/*
 * Reads online receipts from TransReceiptOnline and records their conversion. Two queries cover a
 * report date range: one lists receipts with status 1, the other counts receipts per status.
 * FindDetails loads one receipt into a type-11 ledger transaction, and UpdateReceiptStatus stores
 * a head number against it with status 2. Each method builds SQL text and runs it through
 * BLDataAccess. On an exception it records the method name and message in objErr and returns null
 * or false instead of throwing.
 */
namespace Accounts.DAL
{
    using Accounts.BOL;
    using BasicTools.BLL;
    using BasicTools.BOL;
    using GeneralTools.BOL;
    using System;
    using System.Data;
    using DataAccess.BLL;

    public class DAReceiptConversion
    {
        /// <summary>
        /// Shared across calls: a successful call does not clear it, so an earlier error can still
        /// be there after a later success.
        /// </summary>
        public BOError objErr = new BOError();
        /// <summary>
        /// Delimiter placed around date literals in the SQL, read once from BLDataAccess when the
        /// class is first used.
        /// </summary>
        private static char chrDate = BLDataAccess.DateChar;



        /// <summary>
        /// Lists receipts with status 1 in the date range and joins MstrLedger twice: by
        /// LedgerNumberBook for the book ledger's code and name, and by CustomerCode for the
        /// customer ledger. The outer joins keep receipts whose ledger is not found, with null
        /// names.
        /// </summary>
        public DataTable ShowReport(BOReportDate boRptBasic)
        {
            string strSQL = "";
            var dtbReference = new DataTable();
            try
            {
                strSQL = "SELECT TransReceiptOnline.TransNumber, TransReceiptOnline.ReceiptDate, TransReceiptOnline.LedgerNumber, TransReceiptOnline.CustomerCode, MstrLedger.LedgerName, MstrLedger.LedgerCode, TransReceiptOnline.LedgerNumberBook, MstrLedgerBook.LedgerCode AS LedgerCodeBook, MstrLedgerBook.LedgerName AS LedgerNameBook, TransReceiptOnline.ReceiptAmount, TransReceiptOnline.ReceiptRemarks ";
                strSQL += "FROM TransReceiptOnline LEFT OUTER JOIN MstrLedger AS MstrLedgerBook ON TransReceiptOnline.LedgerNumberBook = MstrLedgerBook.LedgerNumber LEFT OUTER JOIN MstrLedger AS MstrLedger ON TransReceiptOnline.CustomerCode = MstrLedger.LedgerCode ";
                strSQL += "WHERE (TransReceiptOnline.ReceiptStatus = 1) ";
                // Dates are written as day/abbreviated month/four-digit year inside chrDate, and
                // BETWEEN includes both the start and stop dates.
                strSQL = "" + strSQL + "AND (TransReceiptOnline.ReceiptDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND "
                    + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                strSQL = "" + strSQL + "ORDER BY TransReceiptOnline.TransNumber ";
                dtbReference = BLDataAccess.ExecuteDataQuery("" + strSQL);
                return dtbReference;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)(-1), "ShowReport", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Counts receipts per ReceiptStatus in the date range, whatever the status; the count
        /// column reuses the name TransNumber. A status with no receipts in the range gives no row.
        /// </summary>
        public DataTable ShowReportConvertion(BOReportDate boRptBasic)
        {
            string strSQL = "";
            var dtbReference = new DataTable();
            try
            {
                strSQL = "SELECT ReceiptStatus, COUNT(TransNumber) AS TransNumber ";
                strSQL += "FROM TransReceiptOnline ";
                strSQL = "" + strSQL + "WHERE (ReceiptDate BETWEEN " + chrDate + boRptBasic.ReportStartDate.ToString("dd/MMM/yyyy") + chrDate + " AND "
                    + chrDate + boRptBasic.ReportStopDate.ToString("dd/MMM/yyyy") + chrDate + ") ";
                strSQL += "GROUP BY ReceiptStatus ";
                strSQL += "ORDER BY ReceiptStatus";
                dtbReference = BLDataAccess.ExecuteDataQuery("" + strSQL);
                return dtbReference;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)(-1), "ShowReportConvertion", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Builds a type-11 ledger transaction from one receipt. The head ledger is found by
        /// matching CustomerCode to MstrLedger.LedgerCode. When no receipt matches, it returns an
        /// empty transaction, not null; null means an exception was caught.
        /// </summary>
        public BOTransLedgerMain FindDetails(long lngTransNumber)
        {
            string strSQL = "";
            BOTransLedgerMain boLedger;
            var dtbOnline = new DataTable();
            try
            {
                boLedger = new BOTransLedgerMain(11);
                strSQL = "SELECT TransReceiptOnline.TransNumber, TransReceiptOnline.ReceiptDate, TransReceiptOnline.LedgerNumber, TransReceiptOnline.CustomerCode, TransReceiptOnline.LedgerNumberBook, TransReceiptOnline.ReceiptAmount, TransReceiptOnline.ReceiptRemarks, MstrLedger.LedgerNumber AS LedgerNumberHead ";
                strSQL += "FROM TransReceiptOnline LEFT OUTER JOIN MstrLedger AS MstrLedger ON TransReceiptOnline.CustomerCode = MstrLedger.LedgerCode ";
                strSQL = "" + strSQL + "WHERE (TransReceiptOnline.TransNumber = " + lngTransNumber + ") ";
                dtbOnline = BLDataAccess.ExecuteDataQuery("" + strSQL);
                // Only the first row is read; if several ledgers share the customer code, the join
                // returns several rows and the rest are ignored.
                if (dtbOnline.Rows.Count > 0)
                {
                    boLedger.TransactionDate = BLCommon.UnboxDateString(dtbOnline.Rows[0]["ReceiptDate"]);
                    boLedger.TransactionAmount = BLCommon.UnboxDouble(dtbOnline.Rows[0]["ReceiptAmount"]);
                    boLedger.LedgerNumberBook = BLCommon.UnboxLongInt(dtbOnline.Rows[0]["LedgerNumberBook"]);
                    boLedger.LedgerNumberHead = BLCommon.UnboxLongInt(dtbOnline.Rows[0]["LedgerNumberHead"]);
                    boLedger.TransactionRemarks = BLCommon.UnboxString(dtbOnline.Rows[0]["ReceiptRemarks"], 250);
                }
                return boLedger;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)(-1), "FindDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Sets one receipt's status to 2 and stores the ledger head number on it. The result is
        /// whatever ExecuteNonQuery returns; this method does not itself check that a receipt
        /// matched.
        /// </summary>
        public bool UpdateReceiptStatus(int intReceiptNumber, long lngHeadNumber)
        {
            string strSQL = "";
            bool blnReturn = false;
            try
            {
                strSQL = "UPDATE TransReceiptOnline ";
                // Status 2 keeps the receipt out of ShowReport, which lists only status 1.
                strSQL = "" + strSQL + "SET ReceiptStatus = 2, HeadNumber = " + lngHeadNumber + " ";
                strSQL = "" + strSQL + "WHERE (TransNumber = " + intReceiptNumber + ")";
                blnReturn = BLDataAccess.ExecuteNonQuery("" + strSQL);
                return blnReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError((sbyte)(-1), "UpdateReceiptStatus", ex.Message);
                return false;
            }
        }


    }
}
