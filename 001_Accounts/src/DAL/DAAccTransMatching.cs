/*
 * Reads and writes how one voucher is matched against the open items of a ledger in the current
 * financial year. SearchDetails lists the ledger's opening balance and its transactions in the
 * year. Each item is reduced by what other vouchers have already matched against it, and in edit
 * mode the list also shows what this voucher matched before. SaveDetails reads the same
 * TransHeadNumber, TransTypeNumber and PaymentAmount column names from
 * BOAccTransMatching.PaymentAmount and writes them to TransAccMatching under this voucher's key.
 * VoucherMappingStatus reads whether a ledger is flagged for matching.
 */
using System;
using BasicTools.BOL;
using Accounts.BOL;
using System.Data;
using System.Data.OleDb;
using BasicTools.BLL;
using DataAccess.BLL;
using DataAccess.BOL;
using GeneralTools.BLL;
using System.Windows.Forms;

namespace Accounts.DAL
{
    public class DAAccTransMatching
    {
        /// <summary>
        /// Holds the last error. The catch blocks fill it, while SaveDetails and
        /// VoucherMappingStatus replace it with the data layer's own error object.
        /// </summary>
        public BOError objErr = new BOError();

        /// <summary>
        /// Returns the open items of boMatching.LedgerNumber in BOGlobal.YearNumber, or null with
        /// objErr set when building or running the query throws. TransactionAmount in the result is
        /// the amount still open. PaymentAmount is 0 for a new voucher and, in edit mode, what this
        /// voucher already matched against the row.
        /// </summary>
        public DataTable SearchDetails(BOAccTransMatching boMatching)
        {
            string strSQL = "";
            int intFinYearNumber = 0;
            int intLedgerType = 0;
            string strColumnAmount = "";
            string strColumnLedger = "";
            string strEditColumn = "0";

            DataTable tbGeneral = new DataTable();
            try
            {
                // The opening balance row uses the ledger number as its head number and this value
                // as its type number, so TransAccMatching can refer to it with the same two-part
                // key as a transaction.
                intLedgerType = (int)eTransTypes.LedgerOpening;
                intFinYearNumber = BOGlobal.YearNumber;

                // VoucherType 1 takes the credit side of the opening balance and the transactions
                // where the ledger is LedgerNumberHead. Any other value takes the debit side and
                // LedgerNumberBook.
                if (boMatching.VoucherType == 1){
                    strColumnAmount = "CreditAmount";
                    strColumnLedger= "LedgerNumberHead";
                } else {
                    strColumnAmount = "DebitAmount";
                    strColumnLedger = "LedgerNumberBook";
                }

                // Without edit mode PaymentAmount stays the literal 0. In edit mode it reads the
                // sum joined in below as AccTransDetailsEdit.
                if (boMatching.EditMode) strEditColumn = "AccTransDetailsEdit.PaidAmountCurrent";

                // Example in edit mode: an item of 1000 with 600 matched by other vouchers and 300
                // by this one gives TransactionAmount 400 and PaymentAmount 300. SlNumber and
                // PayWhole are constants on every row.
                strSQL = "SELECT 1 AS SlNumber, AccTransMatching.TransHeadNumber, AccTransMatching.TransTypeNumber, AccTransMatching.TransactionDate, AccTransMatching.LedgerNumber, AccTransMatching.TransactionRemarks, 0 AS PayWhole, (ISNULL(AccTransMatching.TransactionAmount, 0) - ISNULL(AccTransDetails.PaidAmountPrevious, 0)) AS TransactionAmount, " + strEditColumn + " AS PaymentAmount ";
                strSQL += "FROM (";
                // Dates are written as dd/MMM/yyyy with the invariant culture, so the month is an
                // English abbreviation whatever the machine's culture is.
                strSQL += "SELECT LedgerNumber AS TransHeadNumber, " + intLedgerType + " AS TransTypeNumber, '" + BOGlobal.DateYearStart.ToString("dd/MMM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "' AS TransactionDate, LedgerNumber, 'Opening Balance' AS TransactionRemarks, " + strColumnAmount + " AS TransactionAmount ";
                strSQL += "FROM TransLedgerOpening ";
                strSQL += "WHERE (YearNumber = " + intFinYearNumber + ") AND (LedgerNumber = " + boMatching.LedgerNumber + ") AND (LocationNumber = " + BOGlobal.LocationNumber + ") ";
                strSQL += "UNION ALL ";
                strSQL += "SELECT TransHeadNumber, TransTypeNumber, TransactionDate, " + strColumnLedger + " AS LedgerNumber, TransactionRemarks, TransactionAmount ";
                strSQL += "FROM AccTransaction ";
                strSQL += "WHERE (" + strColumnLedger + " = " + boMatching.LedgerNumber + ") AND (TransactionDate BETWEEN '" + BOGlobal.DateYearStart.ToString("dd/MMM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "' AND '" + BOGlobal.DateYearStop.ToString("dd/MMM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "') ";
                strSQL += ") AS AccTransMatching ";
                strSQL += "LEFT OUTER JOIN (SELECT TransHeadNumberMatch, TransTypeNumberMatch, SUM(TransactionAmount) AS PaidAmountPrevious ";
                strSQL += "FROM TransAccMatching ";
                strSQL += "WHERE (YearNumberOpening = " + intFinYearNumber + ") ";
                // In edit mode this voucher's own matches are left out of PaidAmountPrevious, so
                // the open amount shown still includes what this voucher matched before.
                if (boMatching.EditMode) strSQL += "AND NOT((TransHeadNumberMain = " + boMatching.TransHeadNumber + ") AND (TransTypeNumberMain = " + boMatching.TransTypeNumber + ")) ";
                strSQL += "GROUP BY TransHeadNumberMatch, TransTypeNumberMatch ";
                strSQL += ") AS AccTransDetails ON AccTransMatching.TransTypeNumber = AccTransDetails.TransTypeNumberMatch AND AccTransMatching.TransHeadNumber = AccTransDetails.TransHeadNumberMatch ";
                
                if (boMatching.EditMode)
                {
                    strSQL += "LEFT OUTER JOIN (SELECT TransHeadNumberMatch, TransTypeNumberMatch, SUM(TransactionAmount) AS PaidAmountCurrent ";
                    strSQL += "FROM TransAccMatching AS TransAccMatchingEdit ";
                    strSQL += "WHERE (TransHeadNumberMain = " + boMatching.TransHeadNumber + ") AND (TransTypeNumberMain = " + boMatching.TransTypeNumber + ") ";
                    strSQL += "GROUP BY TransHeadNumberMatch, TransTypeNumberMatch ";
                    strSQL += ") AS AccTransDetailsEdit ON AccTransMatching.TransTypeNumber = AccTransDetailsEdit.TransTypeNumberMatch AND AccTransMatching.TransHeadNumber = AccTransDetailsEdit.TransHeadNumberMatch ";
                }
                // Items with nothing left open are dropped. Because of the edit exclusion above,
                // an item that only this voucher has fully paid still appears: 1000 minus 0 stays
                // above zero.
                strSQL += "WHERE ((ISNULL(AccTransMatching.TransactionAmount, 0) - ISNULL(AccTransDetails.PaidAmountPrevious, 0)) > 0)";
                tbGeneral = BLDataAccess.ExecuteDataQuery(strSQL);

                return tbGeneral;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAAccTransMatching : ShowVoucherMatching", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Replaces this payment's matches for the current year with one row per PaymentAmount
        /// table row. Zero amounts are stored too. The delete and inserts run in one transaction
        /// that the first failure rolls back, returning false with its reason in objErr.
        /// </summary>
        public bool SaveDetails(BOAccTransMatching boMain)
        {
            string strSQL = "";
            int intFinYearNumber = 0;

            long lngTransHeadNumber = 0;
            int intTransTypeNumber = 0;
            double dblPaymentAmount = 0;

            int intC;

            try
            {
                intFinYearNumber = BOGlobal.YearNumber;
                BLDataAccess.BeginTransaction();

                if (boMain.EditMode)
                {
                    // Edit mode first removes this voucher's matches for the year, so the loop
                    // below writes the complete new set. Without edit mode nothing is removed, and
                    // any rows already stored under this key stay beside the new ones.
                    strSQL = "DELETE FROM TransAccMatching ";
                    strSQL += "WHERE (YearNumberOpening = " + intFinYearNumber + ") AND (TransHeadNumberMain = " + boMain.TransHeadNumber + ") AND (TransTypeNumberMain = " + boMain.TransTypeNumber + ")";
                    if (!BLDataAccess.ExecuteNonQuery(strSQL)) { objErr = BLDataAccess.objErr; BLDataAccess.EndTransaction(false); return false; }
                }

                for (intC = 0; intC < boMain.PaymentAmount.Rows.Count; intC++)
                {
                    // Each row's TransHeadNumber and TransTypeNumber name the matched item, and
                    // its PaymentAmount is the amount matched against it.
                    lngTransHeadNumber = BLCommon.UnboxLongInt(boMain.PaymentAmount.Rows[intC]["TransHeadNumber"]);
                    intTransTypeNumber = BLCommon.UnboxInteger(boMain.PaymentAmount.Rows[intC]["TransTypeNumber"]);
                    dblPaymentAmount = BLCommon.UnboxDouble(boMain.PaymentAmount.Rows[intC]["PaymentAmount"]);

                    strSQL = "INSERT INTO TransAccMatching (TransHeadNumberMain, TransTypeNumberMain, YearNumberOpening, TransHeadNumberMatch, TransTypeNumberMatch, TransactionAmount) ";
                    // The amount uses the invariant culture so it is written with a decimal point,
                    // such as 1250.5, under any machine culture.
                    strSQL += "VALUES (" + boMain.TransHeadNumber + "," + boMain.TransTypeNumber + "," + intFinYearNumber + "," + lngTransHeadNumber + "," + intTransTypeNumber + "," + dblPaymentAmount.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
                    if (!BLDataAccess.ExecuteNonQuery(strSQL)) { objErr = BLDataAccess.objErr; BLDataAccess.EndTransaction(false); return false; }
                }

                BLDataAccess.EndTransaction(true);
                return true;
            }
            catch (Exception exc )
            {
                // An exception rolls back every delete and insert made since BeginTransaction.
                objErr.SetError(-1, "DAAccTransMatching : SaveDetails", exc.Message);
                BLDataAccess.EndTransaction(false);
                return false;
            }
        }

        /// <summary>
        /// Returns the ledger's VoucherMatching flag from MstrLedgerDetails, converted through
        /// BLCommon.CheckByteToBool. It returns false with objErr set when an exception is thrown.
        /// </summary>
        public bool VoucherMappingStatus(Int64 lngLedgerNumber)
        {
            bool blnStatus = false;
            string strSQL = "";
            strSQL = "SELECT VoucherMatching FROM MstrLedgerDetails WHERE (LedgerNumber = " + lngLedgerNumber + ")";
            try
            {
                blnStatus = BLCommon.CheckByteToBool(BLDataAccess.ExecuteNonScalarQuery(strSQL));
                // objErr is taken from the data layer so a caller can tell a failed read from a
                // flag that is off.
                objErr = BLDataAccess.objErr;
                return blnStatus;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAAccTransMatching : VoucherMappingStatus", ex.Message);
                return false;
            }
        }
    }
}
