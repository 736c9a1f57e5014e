/*
 * Stores and loads the lines of a ledger voucher in TransLedgerDetails, keyed by head number.
 * SaveDetails replaces a voucher's lines, calling DeleteDetails first when the lines are marked
 * for edit, as FindDetails marks them. Both write their SQL through ExecuteParameters, which
 * DATransWagesDetails uses as well. After each data call, objErr is swapped for
 * BLDataAccess.objErr, so callers read the latest outcome there.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BasicTools.BLL;
using BasicTools.BOL;
using DataAccess.BLL;
using Accounts.BOL;

namespace Accounts.DAL
{
    /// <summary>
    /// Lines of the many-line ledger vouchers (TransLedgerDetails), saved and read by head number.
    /// </summary>
    public class DATransLedgerDetails
    {
        /// <summary>
        /// Only a fresh BOError until the first data call replaces it.
        /// </summary>
        public BOError objErr = new BOError();

        /// <summary>
        /// Runs one statement with its values as parameters (@p0, @p1, ...) through sp_executesql
        /// on the data layer's connection; false, with the reason in BLDataAccess.objErr, when it
        /// fails.
        /// </summary>
        internal static bool ExecuteParameters(string strStatement, params object[] objValues)
        {
            // Builds the declaration list sp_executesql needs from the runtime type of each value.
            // Int, short and byte declare int; long declares bigint; double declares float;
            // DateTime declares datetime. Anything else, strings and nulls included, declares
            // nvarchar(4000). For example, the values 5L and "x" declare "@p0 bigint, @p1
            // nvarchar(4000)".
            string[] strDeclare = new string[objValues.Length];
            for (int intParam = 0; intParam < objValues.Length; intParam++)
            {
                object objValue = objValues[intParam];
                strDeclare[intParam] = "@p" + intParam + " " + (objValue is int || objValue is short || objValue is byte ? "int" : objValue is long ? "bigint" : objValue is double ? "float" : objValue is DateTime ? "datetime" : "nvarchar(4000)");
            }
            BLDataAccess.AddParameter("@stmt", strStatement, true);
            BLDataAccess.AddParameter("@params", string.Join(", ", strDeclare), false);
            for (int intParam = 0; intParam < objValues.Length; intParam++)
            {
                // A null value is sent as DBNull.Value, so it stores NULL under an nvarchar(4000)
                // declaration.
                BLDataAccess.AddParameter("@p" + intParam, objValues[intParam] ?? DBNull.Value, false);
            }
            return BLDataAccess.ExecuteProcedure("sp_executesql") != null;
        }

        /// <summary>
        /// Replaces the lines of the head the first line names: an edited voucher loses its old
        /// lines first, then every line is inserted with its serial number from 1.
        /// </summary>
        public bool SaveDetails(List<BOTransLedgerDetails> boDetails)
        {
            string strQuery = "";
            bool blnReturn = true;
            try
            {
                // An empty list returns true without touching the table, since there is no line to
                // name the head.
                if (boDetails.Count == 0)
                {
                    return true;
                }
                // Only the first line's EditMode decides whether the stored lines are deleted, so
                // one list must hold the lines of one voucher.
                if (boDetails[0].EditMode)
                {
                    blnReturn = DeleteDetails(boDetails[0].TransHeadNumber);
                }
                // The loop stops at the first failed delete or insert and returns false; lines
                // already inserted are not removed here.
                for (int intRow = 0; intRow < boDetails.Count && blnReturn; intRow++)
                {
                    // The serial number is written back into each line, so after saving a list of
                    // three, its lines hold 1, 2 and 3 whatever they held before.
                    boDetails[intRow].TransSerialNumber = intRow + 1;
                    strQuery = "INSERT INTO TransLedgerDetails (TransHeadNumber, TransSerialNumber, ReconcileDate, LedgerNumberBook, LedgerNumberHead, CustomerNumber, MemberNumber, TransNarration, ReceiptAmount, PaymentAmount) ";
                    // ReconcileDate is the tenth value passed, so it is @p9, though it is the
                    // third column named.
                    strQuery = strQuery + "VALUES (@p0, @p1, @p9, @p2, @p3, @p4, @p5, @p6, @p7, @p8)";
                    // A reconcile date that BLCommon.CheckIsDate accepts has its quotes stripped
                    // and is parsed under the en-IN culture; any other value goes as null and so
                    // is stored as DBNull. A null narration is sent as an empty string.
                    blnReturn = ExecuteParameters(strQuery, boDetails[intRow].TransHeadNumber, boDetails[intRow].TransSerialNumber, boDetails[intRow].LedgerNumberBook, boDetails[intRow].LedgerNumberHead,
                        boDetails[intRow].CustomerNumber, boDetails[intRow].MemberNumber, boDetails[intRow].TransNarration ?? "", boDetails[intRow].ReceiptAmount, boDetails[intRow].PaymentAmount,
                        BLCommon.CheckIsDate(boDetails[intRow].ReconcileDate) ? (object)Convert.ToDateTime(boDetails[intRow].ReconcileDate.Replace("'", ""), System.Globalization.CultureInfo.CreateSpecificCulture("en-IN")) : null);
                    objErr = BLDataAccess.objErr;
                }
                return blnReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransLedgerDetails : SaveDetails", ex.Message);
                return false;
            }
        }

        public List<BOTransLedgerDetails> FindDetails(long lngKeyNumber)
        {
            string strQuery = "";
            DataTable dtbDetails;
            BOTransLedgerDetails boItem;
            List<BOTransLedgerDetails> boDetails = new List<BOTransLedgerDetails>();
            try
            {
                strQuery = "SELECT TransHeadNumber, TransSerialNumber, ReconcileDate, LedgerNumberBook, LedgerNumberHead, CustomerNumber, MemberNumber, TransNarration, ReceiptAmount, PaymentAmount ";
                strQuery = strQuery + "FROM TransLedgerDetails ";
                strQuery = strQuery + "WHERE (TransHeadNumber = @p0) ";
                strQuery = strQuery + "ORDER BY TransSerialNumber";
                dtbDetails = BLDataAccess.ExecuteDataQuery(strQuery, new List<object> { lngKeyNumber });
                objErr = BLDataAccess.objErr;

                for (int intRow = 0; intRow < dtbDetails.Rows.Count; intRow++)
                {
                    boItem = new BOTransLedgerDetails();
                    // Loaded lines are marked for edit, so saving them back through SaveDetails
                    // deletes the stored lines before inserting.
                    boItem.EditMode = true;
                    boItem.TransHeadNumber = BLCommon.UnboxLongInt(dtbDetails.Rows[intRow]["TransHeadNumber"]);
                    boItem.TransSerialNumber = BLCommon.UnboxInteger(dtbDetails.Rows[intRow]["TransSerialNumber"]);
                    boItem.ReconcileDate = BLCommon.DateDataBoxing(dtbDetails.Rows[intRow]["ReconcileDate"]);
                    boItem.LedgerNumberBook = BLCommon.UnboxLongInt(dtbDetails.Rows[intRow]["LedgerNumberBook"]);
                    boItem.LedgerNumberHead = BLCommon.UnboxLongInt(dtbDetails.Rows[intRow]["LedgerNumberHead"]);
                    boItem.CustomerNumber = BLCommon.UnboxLongInt(dtbDetails.Rows[intRow]["CustomerNumber"]);
                    boItem.MemberNumber = BLCommon.UnboxLongInt(dtbDetails.Rows[intRow]["MemberNumber"]);
                    boItem.TransNarration = BLCommon.UnboxString(dtbDetails.Rows[intRow]["TransNarration"], 250);
                    boItem.ReceiptAmount = BLCommon.UnboxDouble(dtbDetails.Rows[intRow]["ReceiptAmount"]);
                    boItem.PaymentAmount = BLCommon.UnboxDouble(dtbDetails.Rows[intRow]["PaymentAmount"]);
                    boDetails.Add(boItem);
                }
                return boDetails;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransLedgerDetails : FindDetails", ex.Message);
                // Null on failure, as against an empty list when the head simply has no lines.
                return null;
            }
        }

        public bool DeleteDetails(long lngKeyNumber)
        {
            bool blnReturn;
            try
            {
                // Removes every line of the head; a head with no lines still counts as success
                // when the statement runs.
                blnReturn = ExecuteParameters("DELETE FROM TransLedgerDetails WHERE (TransHeadNumber = @p0)", lngKeyNumber);
                objErr = BLDataAccess.objErr;
                return blnReturn;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransLedgerDetails : DeleteDetails", ex.Message);
                return false;
            }
        }
    }
}
