/*
 * Persists the head record of a cash submission in TransSubmitHead: the date, the user and the
 * cash opening, transaction, balance, remitted, submitted and difference figures. It builds on
 * DATransHead, whose NextKeyNumber supplies new keys. SaveDetails routes to EditDetails or
 * InsertDetails by EditMode, and FindDetails sets EditMode only when a row exists. Reading a head
 * first therefore decides whether the later save updates or inserts. SearchDetails finds a user's
 * head for one date and hands its key back through the search object.
 */
using System;
using System.Data;
using BasicTools;
using BasicTools.BLL;
using BasicTools.BOL;
using DataAccess.BLL;
using GeneralTools.BLL;
using GeneralTools.EAL;
using TransTools.DAL;
using TransTools.EAL;
using TransTools.BLL;
using TransTools.BOL;
using Inventory.DAL;
using Inventory.BLL;
using Inventory.BOL;
using Inventory.EAL;

namespace Inventory.DAL
{
    //Transaction Head
    public class DATransSubmitHead : DATransHead
    {
        #region Insert - Edit - Delete - Seek - Search - Validation Fields
        /// <summary>
        /// Update or insert is chosen only by EditMode. An object with EditMode false always gets a
        /// new key and a new row, even if a head already exists for that user and date.
        /// </summary>
        public bool SaveDetails(BOTransSubmitHead boMain)
        {
            bool blnStatus = false;

            try
            {
                if (SaveValidation(boMain) == true)
                {
                    if (boMain.EditMode == true)
                    {
                        blnStatus = EditDetails(boMain);
                    }
                    else
                    {
                        blnStatus = InsertDetails(boMain);
                    }
                }
                return blnStatus;
            }
            catch (System.Exception exErr)
            {
                objErr.SetError((int)eErrorSource.TransProcess, "DATransSubmitHead : SaveDetails", exErr.Message);
                return false;
            }
        }

        public bool InsertDetails(BOTransSubmitHead boMain)
        {
            try
            {
                string strText = "";
                bool blnStatus;

                // The new key is drawn from the base class and written back into boMain before the
                // insert. Callers can then use boMain.TransHeadNumber to save the detail rows.
                boMain.TransHeadNumber = base.NextKeyNumber(boMain);
                strText = "INSERT INTO TransSubmitHead(TransHeadNumber, TransactionDate, UserNumber, CashOpening, CashTransaction, TotalCashBalance, CashRemitted, CashSubmitted, CashDifference, TransactionRemarks)";
                // Numeric fields and TransactionDate go into the text as they are, unquoted.
                // Remarks are quoted, with each single quote doubled and null written as an empty
                // string.
                strText = strText + "VALUES (" + boMain.TransHeadNumber + ", " + boMain.TransactionDate + ", " + boMain.UserNumber + ", " + boMain.CashOpening + ", " + boMain.CashTransaction
                    + ", " + boMain.TotalCashBalance + ", " + boMain.CashRemitted + ", " + boMain.CashSubmitted + ", " + boMain.CashDifference + ", '" + (boMain.TransactionRemarks ?? "").Replace("'", "''") + "')";

                blnStatus = BLDataAccess.ExecuteNonQuery(strText);
                objErr = BLDataAccess.objErr;
                return (blnStatus);
            }
            catch (System.Exception exErr)
            {
                objErr.SetError((int)eErrorSource.TransProcess, "DATransSubmitHead : InsertDetails", exErr.Message);
                return false;
            }
        }

        public bool EditDetails(BOTransSubmitHead boMain)
        {
            try
            {
                string strText;
                bool blnStatus;

                // Rewrites every column except the key for the row matching
                // boMain.TransHeadNumber. It returns the ExecuteNonQuery status, which may not
                // show whether any row matched.
                strText = "UPDATE TransSubmitHead SET TransactionDate = " + boMain.TransactionDate + ", UserNumber = " + boMain.UserNumber + ", "
                    + "CashOpening = " + boMain.CashOpening + ", CashTransaction = " + boMain.CashTransaction + ", TotalCashBalance = " + boMain.TotalCashBalance + ", "
                    + "CashRemitted = " + boMain.CashRemitted + ", CashSubmitted = " + boMain.CashSubmitted + ", CashDifference = " + boMain.CashDifference + ", "
                    + "TransactionRemarks = '" + (boMain.TransactionRemarks ?? "").Replace("'", "''") + "' ";
                strText = strText + "WHERE (TransHeadNumber = " + boMain.TransHeadNumber + ")";

                blnStatus = BLDataAccess.ExecuteNonQuery(strText);
                objErr = BLDataAccess.objErr;
                return (blnStatus);
            }
            catch (System.Exception exErr)
            {
                objErr.SetError((int)eErrorSource.TransProcess, "DATransSubmitHead : EditDetails", exErr.Message);
                return false;
            }
        }

        /// <summary>
        /// TransKeyNumber is used here as the user number and StartDate as the single transaction
        /// date, in dd/MMM/yyyy text.
        /// </summary>
        public System.Data.DataTable SearchDetails(BOTransSearch boSearch)
        {
            string strText = "";
            long lngKeyNumber = 0;
            DataTable dtbTable = new DataTable();

            try
            {
                strText = "SELECT TransHeadNumber ";
                strText += "FROM TransSubmitHead ";
                strText += "WHERE (UserNumber = " + boSearch.TransKeyNumber + ") ";
                strText += "AND (TransactionDate = '" + boSearch.StartDate.ToString("dd/MMM/yyyy") + "')";

                dtbTable = BLDataAccess.ExecuteDataQuery(strText);
                if (dtbTable.Rows.Count > 0)
                {
                    lngKeyNumber = BLCommon.UnboxLongInt(dtbTable.Rows[0]["TransHeadNumber"]);
                }

                // The found key goes back through boSearch: the first row's TransHeadNumber, or 0
                // when nothing matched or an error occurred.
                boSearch.TransHeadNumber = lngKeyNumber;
                return (dtbTable);
            }
            catch (System.Exception exErr)
            {
                objErr.SetError((int)eErrorSource.TransProcess, "DATransSubmitHead : SearchDetails", exErr.Message);
                boSearch.TransHeadNumber = 0;
                return null;
            }
        }

        /// <summary>
        /// Fills a head object from SeekDetails. When no row matches, a fresh object comes back
        /// with no fields read, and on an error null is returned.
        /// </summary>
        public BOTransSubmitHead FindDetails(long lngKeyNumber)
        {
            DataTable dtbTable = new DataTable();
            BOTransSubmitHead boMain = new BOTransSubmitHead();

            try
            {
                dtbTable = SeekDetails(lngKeyNumber);
                if (dtbTable.Rows.Count != 0)
                {
                    // EditMode is set only here, when a row was found, which makes SaveDetails
                    // update rather than insert.
                    boMain.EditMode = true;
                    boMain.TransHeadNumber = BLCommon.UnboxLongInt(dtbTable.Rows[0]["TransHeadNumber"]);
                    boMain.TransactionDate = BLCommon.UnboxString(dtbTable.Rows[0]["TransactionDate"], 250);
                    boMain.UserNumber = BLCommon.UnboxLongInt(dtbTable.Rows[0]["UserNumber"]);
                    boMain.CashOpening = BLCommon.UnboxDouble(dtbTable.Rows[0]["CashOpening"]);
                    boMain.CashTransaction = BLCommon.UnboxDouble(dtbTable.Rows[0]["CashTransaction"]);
                    boMain.TotalCashBalance = BLCommon.UnboxDouble(dtbTable.Rows[0]["TotalCashBalance"]);
                    boMain.CashRemitted = BLCommon.UnboxDouble(dtbTable.Rows[0]["CashRemitted"]);
                    boMain.CashSubmitted = BLCommon.UnboxDouble(dtbTable.Rows[0]["CashSubmitted"]);
                    boMain.CashDifference = BLCommon.UnboxDouble(dtbTable.Rows[0]["CashDifference"]);
                    boMain.TransactionRemarks = BLCommon.UnboxString(dtbTable.Rows[0]["TransactionRemarks"], 250);
                }

                return boMain;
            }
            catch (System.Exception exErr)
            {
                objErr.SetError((int)eErrorSource.TransProcess, "DATransSubmitHead : FindDetails", exErr.Message);
                return null;
            }
        }

        /// <summary>
        /// One head row plus the matching user name from MstrUsers. The LEFT join keeps the head
        /// even if the user no longer exists. FindDetails does not read UserName, but callers using
        /// the table can.
        /// </summary>
        public System.Data.DataTable SeekDetails(long lngKeyNumber)
        {
            string strText;
            DataTable dtbTable = new DataTable();

            try
            {
                strText = "SELECT TransSubmitHead.TransHeadNumber, TransSubmitHead.TransactionDate, TransSubmitHead.UserNumber, MstrUsers.UserName, TransSubmitHead.CashOpening, TransSubmitHead.CashTransaction, TransSubmitHead.TotalCashBalance, TransSubmitHead.CashRemitted, TransSubmitHead.CashSubmitted, TransSubmitHead.CashDifference, TransSubmitHead.TransactionRemarks ";
                strText += "FROM TransSubmitHead LEFT OUTER JOIN MstrUsers ON TransSubmitHead.UserNumber = MstrUsers.UserNumber ";
                strText = strText + "WHERE (TransSubmitHead.TransHeadNumber = " + lngKeyNumber + ")";

                dtbTable = BLDataAccess.ExecuteDataQuery(strText);
                return (dtbTable);
            }
            catch (System.Exception exErr)
            {
                objErr.SetError((int)eErrorSource.TransProcess, "DATransSubmitHead : SeekDetails", exErr.Message);
                return null;
            }
        }

        /// <summary>
        /// Deletes only the head row; its currency rows in TransSubmitDetails are removed
        /// separately through DATransSubmitDetails.DeleteDetails.
        /// </summary>
        public bool DeleteDetails(long lngKeyNumber)
        {
            try
            {
                string strText;
                bool blnStatus;

                strText = "DELETE FROM TransSubmitHead WHERE (TransHeadNumber = " + lngKeyNumber + ")";
                blnStatus = BLDataAccess.ExecuteNonQuery(strText);

                objErr = BLDataAccess.objErr;
                return (blnStatus);
            }
            catch (System.Exception exErr)
            {
                objErr.SetError((int)eErrorSource.TransProcess, "DATransSubmitHead : DeleteDetails", exErr.Message);
                return false;
            }
        }

        public bool SaveValidation(BOTransSubmitHead boTrans)
        {
            bool blnStatus = true;

            try
            {
                return blnStatus;
            }
            catch (System.Exception exErr)
            {
                objErr.SetError((int)eErrorSource.TransProcess, "DATransSubmitHead : SaveValidation", exErr.Message);
                return false;
            }
        }
        #endregion
    }
}
