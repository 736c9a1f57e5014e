/*
 * Writes, reads and deletes rows of TransactionTrashHead through parameterised statements run by
 * DAParameterQuery. SaveDetails draws the next key from BLDataAccess.NextKeyNumber, fills in
 * defaults and inserts. FindDetails loads the newest row matching trash type, transaction type and
 * head back into the same object. DeleteDetails removes one row by its trash number. After each
 * query the shared objErr is pointed at DAParameterQuery's error, and it is set directly on an
 * exception, so callers see the outcome of the last call. Text dates pass through DateValue before
 * they become parameters.
 */
using System;
using GeneralTools.DAL;
using System.Data;
using BasicTools.BLL;
using BasicTools.BOL;
using DataAccess.BLL;
using TransTools.BOL;

namespace TransTools.DAL
{
    /// <summary>
    /// The trash record of a deleted, cancelled or rewritten transaction (TransactionTrashHead,
    /// where the trash reports read it); one record per trash type, transaction type and head.
    /// </summary>
    public class DATransactionTrash
    {
        /// <summary>
        /// Static, and replaced after each query, so it is shared by every instance and holds only
        /// the most recent call's error.
        /// </summary>
        public static BOError objErr = new BOError();

        /// <summary>
        /// Writes the record under the next trash number; the date, user and counter of the trash
        /// default to now and the current user and machine.
        /// </summary>
        public bool SaveDetails(BOTransactionTrash boMain)
        {
            string strSQL = "";
            try
            {
                // The new number is written into boMain before the insert, so the caller has it
                // even if the insert fails.
                boMain.TrashTransNumber = BLDataAccess.NextKeyNumber("TransactionTrashHead", boMain.KeyColumnName);
                // A zero user number or an empty counter name means "not given" and falls back to
                // the current user and machine.
                if (boMain.UserNumberTrash == 0) boMain.UserNumberTrash = (int)BOGlobal.UserNumber;
                if (string.IsNullOrEmpty(boMain.CounterNameTrash)) boMain.CounterNameTrash = BOGlobal.MachineName;

                strSQL = "INSERT INTO TransactionTrashHead (TrashTransNumber, TrashTypeNumber, TrashDateTime, UserNumberTrash, CounterNameTrash, ";
                strSQL += "TransTypeNumber, TransHeadNumber, YearNumber, SeriesNumber, TransactionNumber, TransactionDate, TransactionAmount) ";
                strSQL += "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11)";
                // Values map to @p0 through @p11 in column order, and a null from Execute means
                // failure. An unparsable TrashDateTime becomes now, while an unparsable
                // TransactionDate is passed as null.
                bool blnDone = DAParameterQuery.Execute(strSQL, boMain.TrashTransNumber, boMain.TrashTypeNumber,
                    DateValue(boMain.DateTimeTrash) ?? DateTime.Now, boMain.UserNumberTrash.ToString(), boMain.CounterNameTrash ?? "",
                    boMain.TransTypeNumber, boMain.TransHeadNumber, boMain.YearNumber, boMain.SeriesNumber,
                    (double)boMain.TransactionNumber, DateValue(boMain.TransactionDate), boMain.TransactionAmount) != null;
                objErr = DAParameterQuery.objErr;
                return blnDone;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransactionTrash : SaveDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Finds the latest record of the trash type for the transaction and fills boMain; none
        /// found leaves TrashTransNumber 0.
        /// </summary>
        public bool FindDetails(BOTransactionTrash boMain)
        {
            string strSQL = "";
            DataTable dtbl;
            try
            {
                // Cleared first so a failed or empty lookup leaves 0 for callers to test.
                boMain.TrashTransNumber = 0;
                strSQL = "SELECT TrashTransNumber, TrashDateTime, UserNumberTrash, CounterNameTrash, YearNumber, SeriesNumber, ";
                strSQL += "TransactionNumber, TransactionDate, TransactionAmount FROM TransactionTrashHead ";
                strSQL += "WHERE (TrashTypeNumber = @p0) AND (TransTypeNumber = @p1) AND (TransHeadNumber = @p2) ";
                // Newest first, so row 0 is the latest of possibly several matching records.
                strSQL += "ORDER BY TrashTransNumber DESC";
                dtbl = DAParameterQuery.Execute(strSQL, boMain.TrashTypeNumber, boMain.TransTypeNumber, boMain.TransHeadNumber);
                objErr = DAParameterQuery.objErr;
                // Both a failed query (null) and no match return false. Only objErr tells the two
                // apart.
                if (dtbl == null || dtbl.Rows.Count == 0)
                {
                    return false;
                }
                boMain.TrashTransNumber = BLCommon.UnboxLongInt(dtbl.Rows[0]["TrashTransNumber"]);
                // Dates come back as text to fit the string properties, and DateValue turns them
                // into dates again on save.
                boMain.DateTimeTrash = BLCommon.UnboxString(dtbl.Rows[0]["TrashDateTime"], 250);
                boMain.UserNumberTrash = BLCommon.UnboxInteger(dtbl.Rows[0]["UserNumberTrash"]);
                boMain.CounterNameTrash = BLCommon.UnboxString(dtbl.Rows[0]["CounterNameTrash"], 250);
                boMain.YearNumber = BLCommon.UnboxInteger(dtbl.Rows[0]["YearNumber"]);
                boMain.SeriesNumber = BLCommon.UnboxInteger(dtbl.Rows[0]["SeriesNumber"]);
                boMain.TransactionNumber = BLCommon.UnboxLongInt(dtbl.Rows[0]["TransactionNumber"]);
                boMain.TransactionDate = BLCommon.UnboxString(dtbl.Rows[0]["TransactionDate"], 250);
                boMain.TransactionAmount = BLCommon.UnboxDouble(dtbl.Rows[0]["TransactionAmount"]);
                // Marks that boMain now holds a stored record.
                boMain.EditMode = true;
                return true;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransactionTrash : FindDetails", ex.Message);
                return false;
            }
        }

        public bool DeleteDetails(BOTransactionTrash boMain)
        {
            try
            {
                // Deletes only the row with this exact number. The 0 left by an unsuccessful
                // FindDetails targets number 0.
                bool blnDone = DAParameterQuery.Execute("DELETE FROM TransactionTrashHead WHERE (TrashTransNumber = @p0)", boMain.TrashTransNumber) != null;
                objErr = DAParameterQuery.objErr;
                return blnDone;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DATransactionTrash : DeleteDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// A date kept as text, possibly quoted for a statement, as a date; no date gives null.
        /// </summary>
        private static object DateValue(string strDate)
        {
            // Single quotes are removed so text wrapped in quotes for a statement still parses,
            // and null becomes empty text. The result is a boxed DateTime or null, which lets
            // callers supply a default with ??.
            strDate = (strDate ?? "").Replace("'", "");
            return BLCommon.CheckIsDate(strDate) ? (object)Convert.ToDateTime(strDate) : null;
        }
    }
}
