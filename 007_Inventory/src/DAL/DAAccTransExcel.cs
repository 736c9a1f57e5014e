/*
 * Rebuilds the accounting transaction tables from one imported sheet of rows. SaveDetails empties
 * and refills the ExcelTransAccounts staging table row by row. It then runs a fixed sequence of
 * SQL statements that resolve ledger codes to ledger numbers, assign type and series numbers from
 * each row's type code, wipe AccTransaction, TransLedgerMain, TransLedgerDetails and
 * TransLedgerHead, and repopulate them from the staging rows. The two private helpers format text
 * and numbers so they can be placed directly in that SQL. Errors are reported through the static
 * objErr, which every instance shares.
 */
using System;
using System.Data;
using System.Globalization;
using BasicTools.BOL;
using DataAccess.BLL;
using GeneralTools;
using BasicTools.BLL;
using Inventory.BOL;
 
namespace Inventory.DAL
{
    public class DAAccTransExcel
    {
        /// <summary>
        /// Static, so every instance sees the same object. SaveDetails replaces it with the data
        /// layer's error object after each staging insert and writes exception messages into it.
        /// </summary>
        public static BOError objErr = new BOError();


        /// <summary>
        /// Reads the columns SlNumber, TransactionNumber, TransactionDate, TransTypeCode,
        /// LedgerCodeBook, LedgerCodeHead, DebitAmount, CreditAmount, TransactionRemarks and
        /// YearNumber from each row. Returns false on the first failed staging insert, leaving the
        /// rows already inserted in ExcelTransAccounts. After the loop each statement's result is
        /// overwritten by the next, so only an exception makes the method return false.
        /// </summary>
        public bool SaveDetails(DataTable dtAccTrans)
        {
            string strQry = "";
            bool boResult = false;
            BOAreaCodeExcel boDetail = new BOAreaCodeExcel();

            try
            {
                // Clearing the staging table first means it holds only the rows of this call.
                strQry = "DELETE FROM ExcelTransAccounts;";
                boResult = BLDataAccess.ExecuteNonQuery(strQry);

                for (int i = 0; i < dtAccTrans.Rows.Count; i++)
                {
                    DataRow drDetail = dtAccTrans.Rows[i];
                    
                    // Text values are cut to 250 characters and quote-escaped. The date string is
                    // concatenated without quotes around it, and ReconcileDate always starts as
                    // null.
                    strQry = "INSERT INTO ExcelTransAccounts(SerialNumber, TransactionNumber, TransactionDate, TransTypeCode, LedgerCodeBook, LedgerCodeHead, DebitAmount, CreditAmount, TransactionRemarks, YearNumber, ReconcileDate)";
                    strQry += "VALUES (" + NumericText(drDetail["SlNumber"]) + ", " + NumericText(drDetail["TransactionNumber"]) + ", " +
                        BLCommon.UnboxDateString(drDetail["TransactionDate"]) + ", '" + EscapeText(BLCommon.UnboxString(drDetail["TransTypeCode"], 250)) + "', '" +
                        EscapeText(BLCommon.UnboxString(drDetail["LedgerCodeBook"], 250)) + "', '" + EscapeText(BLCommon.UnboxString(drDetail["LedgerCodeHead"], 250)) + "', " +
                        NumericText(drDetail["DebitAmount"]) + ", " + NumericText(drDetail["CreditAmount"]) + ", '" + EscapeText(BLCommon.UnboxString(drDetail["TransactionRemarks"], 250)) + "', " +
                        BLCommon.UnboxInteger(drDetail["YearNumber"]) + ", null)";
                    boResult = BLDataAccess.ExecuteNonQuery(strQry);
                    objErr = BLDataAccess.objErr;
                    if (!boResult) { return false; }
                }

                // Resolves each book ledger code to its ledger number through MstrLedger, and the
                // statement after it does the same for the head code. Rows whose code has no match
                // in MstrLedger are not updated.
                strQry = "UPDATE ExcelTransAccounts ";
                strQry += "SET LedgerNumberBook = MstrLedger.LedgerNumber ";
                strQry += "FROM ExcelTransAccounts INNER JOIN MstrLedger ON ExcelTransAccounts.LedgerCodeBook = MstrLedger.LedgerCode;";
                boResult = BLDataAccess.ExecuteNonQuery(strQry);

                strQry = "UPDATE ExcelTransAccounts ";
                strQry += "SET LedgerNumberHead = MstrLedger.LedgerNumber ";
                strQry += "FROM ExcelTransAccounts INNER JOIN MstrLedger ON ExcelTransAccounts.LedgerCodeHead = MstrLedger.LedgerCode;";
                boResult = BLDataAccess.ExecuteNonQuery(strQry);

                // Codes P, S and N all get type 14, R gets 11 and V gets 12. Rows with any other
                // code are left out of every later copy, since those copies filter on these codes
                // or types.
                strQry = "UPDATE ExcelTransAccounts SET TransTypeNumber = 14 " +
                    "WHERE (TransTypeCode IN('P','S','N'))";
                boResult = BLDataAccess.ExecuteNonQuery(strQry);

                strQry = "UPDATE ExcelTransAccounts SET TransTypeNumber = 11 " +
                    "WHERE (TransTypeCode = 'R')";
                boResult = BLDataAccess.ExecuteNonQuery(strQry);

                strQry = "UPDATE ExcelTransAccounts SET TransTypeNumber = 12" +
                    " WHERE (TransTypeCode = 'V')";
                boResult = BLDataAccess.ExecuteNonQuery(strQry);

                strQry = "UPDATE ExcelTransAccounts SET SeriesNumber = 1 WHERE (TransTypeCode = 'P')";
                boResult = BLDataAccess.ExecuteNonQuery(strQry);

                strQry = "UPDATE ExcelTransAccounts SET SeriesNumber = 2 WHERE (TransTypeCode = 'S')";
                boResult = BLDataAccess.ExecuteNonQuery(strQry);

                strQry = "UPDATE ExcelTransAccounts SET SeriesNumber = 3 WHERE (TransTypeCode = 'N')";
                boResult = BLDataAccess.ExecuteNonQuery(strQry);

                // These two series updates filter on TransTypeNumber, so they must run after the
                // type numbers for R and V are set above.
                strQry = "UPDATE ExcelTransAccounts SET SeriesNumber = 11 WHERE (TransTypeNumber = 11)";
                boResult = BLDataAccess.ExecuteNonQuery(strQry);

                strQry = "UPDATE ExcelTransAccounts SET SeriesNumber = 12 WHERE (TransTypeNumber = 12)";
                boResult = BLDataAccess.ExecuteNonQuery(strQry);

                // All four target tables are emptied in full, not only the rows of an earlier
                // import, before being rebuilt from the staging table.
                strQry = "DELETE FROM AccTransaction";
                boResult = BLDataAccess.ExecuteNonQuery(strQry);

                strQry = "DELETE FROM TransLedgerMain";
                boResult = BLDataAccess.ExecuteNonQuery(strQry);

                strQry = "DELETE FROM TransLedgerDetails";
                boResult = BLDataAccess.ExecuteNonQuery(strQry);

                strQry = "DELETE FROM TransLedgerHead";
                boResult = BLDataAccess.ExecuteNonQuery(strQry);

                // Groups the P, S and N rows by type, date, series, year and transaction number
                // into one head each, numbered by the smallest serial in the group. For example,
                // serials 5, 6 and 7 sharing transaction 100 on one date give a single head
                // numbered 5.
                strQry = "INSERT INTO TransLedgerHead (TransHeadNumber, TransTypeNumber, TransactionDate, SeriesNumber, YearNumber, TransactionNumber)";
                strQry += "SELECT MIN(SerialNumber) AS TransHeadNumber, TransTypeNumber, TransactionDate, SeriesNumber, YearNumber, TransactionNumber ";
                strQry += "FROM ExcelTransAccounts ";
                strQry += "WHERE (ExcelTransAccounts.TransTypeCode IN ('P', 'S', 'N')) ";
                strQry += "GROUP BY TransTypeNumber, TransactionDate, SeriesNumber, YearNumber, TransactionNumber ";
                strQry += "ORDER BY TransTypeNumber, TransactionNumber";
                boResult = BLDataAccess.ExecuteNonQuery(strQry);

                // The join requires the staging serial to equal the head number, so only the row
                // carrying the group's smallest serial becomes a detail: in the example above,
                // only serial 5. Debit goes to ReceiptAmount and credit goes to PaymentAmount.
                strQry = "INSERT INTO TransLedgerDetails (TransHeadNumber, TransSerialNumber, ReconcileDate, LedgerNumberBook, LedgerNumberHead, TransNarration, ReceiptAmount, PaymentAmount) ";
                strQry += "SELECT TransLedgerHead.TransHeadNumber, ExcelTransAccounts.SerialNumber AS TransSerialNumber, ExcelTransAccounts.TransactionDate AS ReconcileDate, ExcelTransAccounts.LedgerNumberBook, ExcelTransAccounts.LedgerNumberHead, ExcelTransAccounts.TransactionRemarks AS TransNarration, ExcelTransAccounts.DebitAmount AS ReceiptAmount, ExcelTransAccounts.CreditAmount AS PaymentAmount ";
                strQry += "FROM ExcelTransAccounts INNER JOIN TransLedgerHead ON ExcelTransAccounts.TransactionNumber = TransLedgerHead.TransactionNumber AND ExcelTransAccounts.SerialNumber = TransLedgerHead.TransHeadNumber ";
                strQry += "WHERE ((ExcelTransAccounts.TransTypeCode = 'P') OR (ExcelTransAccounts.TransTypeCode = 'N')) ";
                boResult = BLDataAccess.ExecuteNonQuery(strQry);

                // Same copy for S rows, except that the book and head ledger numbers are swapped.
                strQry = "INSERT INTO TransLedgerDetails (TransHeadNumber, TransSerialNumber, ReconcileDate, LedgerNumberBook, LedgerNumberHead, TransNarration, ReceiptAmount, PaymentAmount) ";
                strQry += "SELECT TransLedgerHead.TransHeadNumber, ExcelTransAccounts.SerialNumber AS TransSerialNumber, ExcelTransAccounts.TransactionDate AS ReconcileDate, ExcelTransAccounts.LedgerNumberHead AS LedgerNumberBook, ExcelTransAccounts.LedgerNumberBook AS LedgerNumberHead, ExcelTransAccounts.TransactionRemarks AS TransNarration, ExcelTransAccounts.DebitAmount AS ReceiptAmount, ExcelTransAccounts.CreditAmount AS PaymentAmount ";
                strQry += "FROM ExcelTransAccounts INNER JOIN TransLedgerHead ON ExcelTransAccounts.TransactionNumber = TransLedgerHead.TransactionNumber AND ExcelTransAccounts.SerialNumber = TransLedgerHead.TransHeadNumber ";
                strQry += "WHERE (ExcelTransAccounts.TransTypeCode = 'S') ";
                boResult = BLDataAccess.ExecuteNonQuery(strQry);

                // R and V rows go one to one into TransLedgerMain, each using its own serial as
                // head number. The amount is debit plus credit, so debit 0 and credit 250 give
                // 250.
                strQry = "INSERT INTO TransLedgerMain (TransHeadNumber, TransactionDate, TransTypeNumber, SeriesNumber, YearNumber, TransactionNumber, ReconcileDate, LedgerNumberBook, LedgerNumberHead, TransactionAmount, TransactionRemarks) ";
                strQry += "SELECT SerialNumber AS TransHeadNumber, TransactionDate, TransTypeNumber, SeriesNumber, YearNumber, TransactionNumber, TransactionDate AS ReconcileDate, LedgerNumberBook, LedgerNumberHead, DebitAmount + CreditAmount AS TransactionAmount, TransactionRemarks ";
                strQry += "FROM ExcelTransAccounts ";
                strQry += "WHERE (TransTypeCode IN ('R', 'V')) ";
                boResult = BLDataAccess.ExecuteNonQuery(strQry);

                // Type 11 rows are copied unchanged. The next statement copies type 12 rows with
                // book and head swapped, as is done for S rows.
                strQry = "INSERT INTO AccTransaction (TransHeadNumber, TransTypeNumber, TransactionDate, ReconcileDate, LedgerNumberBook, LedgerNumberHead, TransactionAmount, TransactionRemarks)";
                strQry += "SELECT TransHeadNumber, TransTypeNumber, TransactionDate, TransactionDate AS ReconcileDate, LedgerNumberBook, LedgerNumberHead, TransactionAmount, TransactionRemarks ";
                strQry += "FROM TransLedgerMain ";
                strQry += "WHERE (TransTypeNumber = 11)";
                boResult = BLDataAccess.ExecuteNonQuery(strQry);

                strQry = "INSERT INTO AccTransaction (TransHeadNumber, TransTypeNumber, TransactionDate, ReconcileDate, LedgerNumberBook, LedgerNumberHead, TransactionAmount, TransactionRemarks)";
                strQry += "SELECT TransHeadNumber, TransTypeNumber, TransactionDate, TransactionDate AS ReconcileDate, LedgerNumberHead AS LedgerNumberBook, LedgerNumberBook AS LedgerNumberHead, TransactionAmount, TransactionRemarks ";
                strQry += "FROM TransLedgerMain ";
                strQry += "WHERE (TransTypeNumber = 12)";
                boResult = BLDataAccess.ExecuteNonQuery(strQry);

                // Adds one posting per head and detail pair from the P, S and N side, with receipt
                // plus payment as the amount.
                strQry = "INSERT INTO AccTransaction (TransHeadNumber, TransTypeNumber, TransactionDate, ReconcileDate, LedgerNumberBook, LedgerNumberHead, TransactionAmount, TransactionRemarks)";
                strQry += "SELECT TransLedgerHead.TransHeadNumber, TransLedgerHead.TransTypeNumber, TransLedgerHead.TransactionDate, TransLedgerHead.TransactionDate AS ReconcileDate, TransLedgerDetails.LedgerNumberBook, TransLedgerDetails.LedgerNumberHead, TransLedgerDetails.ReceiptAmount + TransLedgerDetails.PaymentAmount AS TransactionAmount, TransLedgerDetails.TransNarration ";
                strQry += "FROM TransLedgerHead INNER JOIN TransLedgerDetails ON TransLedgerHead.TransHeadNumber = TransLedgerDetails.TransHeadNumber";
                boResult = BLDataAccess.ExecuteNonQuery(strQry);



                // Runs after the heads are grouped, so heads that were split by differing file
                // years all end up with the current year number.
                strQry = "UPDATE TransLedgerMain SET YearNumber = " + BOGlobal.YearNumber;
                boResult = BLDataAccess.ExecuteNonQuery(strQry);
                strQry = "UPDATE TransLedgerHead SET YearNumber = " + BOGlobal.YearNumber;
                boResult = BLDataAccess.ExecuteNonQuery(strQry);


                return true;
            }
            catch (Exception ex)
            {
                // Code -1 marks an exception; the message is recorded and the caller sees only
                // false.
                objErr.SetError(-1, "DAAccTransExcel : SaveDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Doubles single quotes so the value fits inside a quoted SQL literal, e.g. O'Neil becomes
        /// O''Neil. Null stays null and concatenates as empty text, giving ''.
        /// </summary>
        private static string EscapeText(string strValue)
        {
            return strValue == null ? null : strValue.Replace("'", "''");
        }

        /// <summary>
        /// Uses the invariant culture so the decimal separator is always a period on any locale. A
        /// null object gives 0, while a value that cannot be converted throws and ends SaveDetails
        /// through its catch.
        /// </summary>
        private static string NumericText(object objValue)
        {
            return Convert.ToDecimal(objValue, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }
    }


}
