/*
 * Writes member penalty and penalty-payment amounts as rows in TransMemberPending, the rows that
 * DATransMemberCharges.MemberPendingPenalties totals. Saving an edited record deletes the rows
 * with the same type and head number and then inserts a fresh one, so edits replace rather than
 * update.
 */
using System;
using System.Windows.Forms;

using BasicTools.BLL;
using BasicTools.BOL;
using DataAccess.BLL;
using TransTools.BOL;

using Member.BOL;

namespace Member.DAL
{
    public class DATransMemberPending
    {
        /// <summary>
        /// Static, so one error object is shared by every instance; each call replaces it with
        /// BLDataAccess.objErr.
        /// </summary>
        public static BOError objErr = new BOError();

        public bool SaveDetails(BOTransMemberPenalties boMain)
        {
            bool blnRetValue = false;
            string strSQL = "";

            try
            {
                // The delete result is ignored, so the insert runs even when removing the old rows
                // failed.
                if (boMain.EditMode)
                {
                    // To Delete Existing Journal Entries
                    DeleteDetails(boMain);
                }

                // The head number comes from the caller, because no key is generated in this
                // class.
                strSQL = "INSERT INTO TransMemberPending(TransHeadNumber, TransTypeNumber, TransactionDate, MemberNumber, TransactionAmount)";
                strSQL = strSQL + "VALUES (" + boMain.TransHeadNumber + ", ";
                strSQL = strSQL + boMain.TransTypeNumber + ", ";
                strSQL = strSQL + boMain.TransactionDate + ", ";
                strSQL = strSQL + boMain.MemberNumber + ", ";
                strSQL = strSQL + boMain.TransactionAmount + ")";

                blnRetValue = BLDataAccess.ExecuteNonQuery(strSQL);
                objErr = BLDataAccess.objErr;

                return blnRetValue;
            }
            catch (Exception exc)
            {
                objErr.SetError(-1, "DATransMemberPenalties : SaveDetails", exc.Message);
                return false;
            }
        }

        public bool DeleteDetails(BOTransMemberPenalties boMain)
        {
            bool blnRetValue = false;
            string strSQL = "";

            try
            {
                strSQL = "DELETE FROM TransMemberPending ";
                // Matching on both type and head number keeps a penalty and a payment that share a
                // head number apart.
                strSQL = strSQL + "WHERE (TransTypeNumber = " + boMain.TransTypeNumber + ")";
                strSQL = strSQL + "AND (TransHeadNumber = " + boMain.TransHeadNumber + ")";

                blnRetValue = BLDataAccess.ExecuteNonQuery(strSQL);
                objErr = BLDataAccess.objErr;

                return blnRetValue;
            }
            catch (Exception exc)
            {
                objErr.SetError(-1, "DATransMemberPenalties : DeleteDetails", exc.Message);
                return false;
            }
        }
    }
}
