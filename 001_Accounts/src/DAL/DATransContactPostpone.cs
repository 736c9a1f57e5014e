/*
 * Saves, searches, reads and deletes contact postpone records, one row per key, in
 * TransContactPostpone, building SQL text for DataAccess.BLL.BLDataAccess. SaveDetails chooses
 * InsertDetails or EditDetails from the record's EditMode flag. InsertDetails first takes a new
 * key from the inherited NextKeyNumber, while EditDetails updates the row under the key already on
 * the object. FindDetails reads one record through SeekDetails and flags it for editing, so a
 * found record saved again becomes an update. Errors go to objErr, which this class inherits from
 * DATransHead.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using Accounts.BLL;
using Accounts.BOL;
using TransTools.DAL;
using BasicTools.BLL;
using TransTools.BOL;

namespace Accounts.DAL
{
    public class DATransContactPostpone : DATransHead
    {
        /// <summary>
        /// Returns false without writing anything when SaveValidation rejects the record. As shown,
        /// SaveValidation accepts every record.
        /// </summary>
        public bool SaveDetails(BOTransContactPostpone boMain)
        {
            bool blnRetResult = false;

            try
            {
                if (SaveValidation(boMain))
                {
                    if (boMain.EditMode)
                        blnRetResult = EditDetails(boMain);
                    else
                        blnRetResult = InsertDetails(boMain);
                }

                return blnRetResult;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransContactPostpone : SaveDetails", ex.Message);
                return false;
            }
        }

        public bool InsertDetails(BOTransContactPostpone boMain)
        {
            string strCommand = "";
            bool blnRetValue = false;

            try
            {
                // The new key is written back to boMain before the insert, so the caller sees the
                // number afterwards even if the insert then fails.
                boMain.TransHeadNumber = base.NextKeyNumber(boMain);

                strCommand = "INSERT INTO TransContactPostpone(TransHeadNumber, TransactionDate, CustomerName, TransactionAmount, TransactionRemarks, LedgerNumber, PostponeDate)";

                strCommand += "VALUES (";
                strCommand += boMain.TransHeadNumber + ", ";
                // The dates are stored as the text given, quoted, with null stored as an empty
                // string.
                strCommand += "'" + (boMain.TransactionDate ?? "").Replace("'", "''") + "', ";
                strCommand += "'" + (boMain.CustomerName ?? "").Replace("'", "''") + "', ";
                // The amount is formatted with the invariant culture, so it always uses a point as
                // the decimal separator.
                strCommand += boMain.TransactionAmount.ToString(CultureInfo.InvariantCulture) + ", ";
                strCommand += "'" + (boMain.TransactionRemarks ?? "").Replace("'", "''") + "', ";

                // LedgerNumber is written as a bare number, so it needs no quoting.
                strCommand += boMain.LedgerNumber + ", ";
                strCommand += "'" + (boMain.PostponeDate ?? "").Replace("'", "''") + "')";

                blnRetValue = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strCommand);
                objErr = DataAccess.BLL.BLDataAccess.objErr;
                return blnRetValue;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransContactPostpone : InsertDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Overwrites every column except the key, using the values on boMain. Fields left empty on
        /// the object are therefore stored as empty strings.
        /// </summary>
        public bool EditDetails(BOTransContactPostpone boMain)
        {
            string strCommand = "";
            bool blnRetValue = false;

            try
            {
                strCommand = "UPDATE TransContactPostpone SET TransactionDate = '" + (boMain.TransactionDate ?? "").Replace("'", "''") + "', ";
                strCommand += "CustomerName = '" + (boMain.CustomerName ?? "").Replace("'", "''") + "', ";
                strCommand += "TransactionAmount = " + boMain.TransactionAmount.ToString(CultureInfo.InvariantCulture) + ", ";
                strCommand += "TransactionRemarks = '" + (boMain.TransactionRemarks ?? "").Replace("'", "''") + "', ";
                strCommand += "LedgerNumber = " + boMain.LedgerNumber + ", ";
                strCommand += "PostponeDate = '" + (boMain.PostponeDate ?? "").Replace("'", "''") + "' ";
                // The row is chosen only by TransHeadNumber, which must already be set, normally
                // by FindDetails.
                strCommand += "WHERE (TransHeadNumber = " + boMain.TransHeadNumber + ")";

                blnRetValue = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strCommand);
                objErr = DataAccess.BLL.BLDataAccess.objErr;
                return blnRetValue;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransContactPostpone : EditDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Lists postpone records for a search screen, newest first, with the same columns as
        /// DATransAssetDetails.SearchDetails. A nonzero key takes precedence over the date range.
        /// </summary>
        public DataTable SearchDetails(BOTransSearch boSearch)
        {
            string strSql;
            DataTable dtbTrans;
            long intSlNo = 1;

            strSql = "";
            dtbTrans = new DataTable();

            try
            {
                // CustomerName is returned as an empty placeholder here, even though the table
                // stores a customer name.
                strSql = "SELECT 0 AS SlNumber, TransHeadNumber, '' AS SeriesCode, TransHeadNumber AS TransactionNumber, TransactionDate, '' AS CustomerName, TransactionRemarks, TransactionAmount ";

                strSql += "FROM TransContactPostpone ";

                if (boSearch.TransKeyNumber != 0)
                {
                    strSql += "WHERE (TransHeadNumber = " + boSearch.TransKeyNumber + ") ";
                }
                else if (boSearch.DateCondition == true)
                {
                    // No culture is passed to ToString, so the month abbreviation follows the
                    // current culture of the running thread.
                    strSql += "WHERE (TransactionDate BETWEEN '" + boSearch.StartDate.ToString("dd/MMM/yyyy") + "' AND '" + boSearch.StopDate.ToString("dd/MMM/yyyy") + "')";
                }

                strSql += "ORDER BY TransactionDate DESC;";

                dtbTrans = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strSql);

                // Rows are numbered 1, 2, 3 and so on in the order of descending date.
                dtbTrans.Select().ToList().ForEach(rw => rw["SlNumber"] = intSlNo++);

                return dtbTrans;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransContactPostpone : ListDetailsTable", ex.Message);
                return dtbTrans;
            }
        }

        /// <summary>
        /// Returns a new empty record when the key has no row, a filled record flagged for editing
        /// when it does, and null when anything throws.
        /// </summary>
        public BOTransContactPostpone FindDetails(long lngKeyNumber)
        {
            DataTable dtbTrans = new DataTable();
            BOTransContactPostpone boDetails = new BOTransContactPostpone();

            try
            {
                dtbTrans = SeekDetails(lngKeyNumber);
                if (dtbTrans.Rows.Count != 0)
                {
                    // Only the first row is read; any further rows for the key are ignored.
                    boDetails.EditMode = true;

                    boDetails.TransHeadNumber = BLCommon.UnboxLongInt(dtbTrans.Rows[0]["TransHeadNumber"]);
                    boDetails.TransactionDate = BLCommon.UnboxString(dtbTrans.Rows[0]["TransactionDate"], 250);
                    boDetails.CustomerName = BLCommon.UnboxString(dtbTrans.Rows[0]["CustomerName"], 250);
                    boDetails.TransactionAmount = BLCommon.UnboxDouble(dtbTrans.Rows[0]["TransactionAmount"]);
                    boDetails.TransactionRemarks = BLCommon.UnboxString(dtbTrans.Rows[0]["TransactionRemarks"], 250);

                    boDetails.LedgerNumber = BLCommon.UnboxLongInt(dtbTrans.Rows[0]["LedgerNumber"]);
                    // Because of the outer join, LedgerCode and LedgerName can come back as DBNull
                    // when the ledger number has no match, and are passed to UnboxString as such.
                    boDetails.LedgerCode = BLCommon.UnboxString(dtbTrans.Rows[0]["LedgerCode"], 250);
                    boDetails.LedgerName = BLCommon.UnboxString(dtbTrans.Rows[0]["LedgerName"], 250);
                    boDetails.PostponeDate = BLCommon.UnboxString(dtbTrans.Rows[0]["PostponeDate"], 250);
                }

                return boDetails;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransContactPostpone : FindDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns the record with its ledger code and name, or null on failure. The LEFT OUTER
        /// JOIN keeps the record even when its LedgerNumber matches no ledger.
        /// </summary>
        public DataTable SeekDetails(long lngKeyNumber)
        {
            string strSql = "";
            DataTable dtbTrans = new DataTable();

            try
            {
                strSql = "SELECT TransContactPostpone.TransHeadNumber, TransContactPostpone.TransactionDate, TransContactPostpone.CustomerName, TransContactPostpone.TransactionAmount, TransContactPostpone.TransactionRemarks, TransContactPostpone.LedgerNumber, MstrLedger.LedgerCode, MstrLedger.LedgerName, TransContactPostpone.PostponeDate ";

                strSql += "FROM TransContactPostpone LEFT OUTER JOIN MstrLedger ON TransContactPostpone.LedgerNumber = MstrLedger.LedgerNumber ";

                strSql += "WHERE (TransContactPostpone.TransHeadNumber = " + lngKeyNumber + ")";

                dtbTrans = DataAccess.BLL.BLDataAccess.ExecuteDataQuery(strSql);

                return dtbTrans;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransContactPostpone : SeekDetails", ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Removes the record with the given key and reports the data layer's result.
        /// </summary>
        public bool DeleteDetails(long lngKeyNumber)
        {
            string strCommand = "";
            bool blnRetValue = false;

            try
            {
                strCommand = "DELETE FROM TransContactPostpone WHERE (TransHeadNumber = " + lngKeyNumber + ")";

                blnRetValue = DataAccess.BLL.BLDataAccess.ExecuteNonQuery(strCommand);
                objErr = DataAccess.BLL.BLDataAccess.objErr;
                return blnRetValue;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransContactPostpone : DeleteDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns true for any record, so SaveDetails always goes on to insert or edit.
        /// </summary>
        public bool SaveValidation(BOTransContactPostpone boTrans)
        {
            bool blnRetResult = true;
            try
            {

                return blnRetResult;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransContactPostpone : SaveValidation", ex.Message);
                return false;
            }
        }
    }
}
