/*
 * Writes and removes the account posting lines of one voucher, keyed by TransHeadNumber and
 * TransTypeNumber. SaveDetails takes all lines of the voucher as a list and, in edit mode, first
 * clears the voucher's earlier rows. It then inserts an AccTransaction row for each line with a
 * non-zero amount. When that line names a cost centre, customer or member, it also inserts an
 * AccTransDetails row tied to it by the new row's identity key. DeleteDetails removes the
 * AccTransaction rows of a voucher. Neither method opens a transaction of its own, and errors
 * reach objErr from the data layer or from a catch block.
 */
using BasicTools.BOL;
using System;
using System.Collections.Generic;
using System.Linq;
using Accounts.BOL;
using BasicTools.BLL;
using BasicTools.BOL;
using DataAccess.BLL;
using DataAccess.BOL;
using GeneralTools.BLL;
using TransTools.DAL;
using System.Linq;

namespace Accounts.DAL
{
    public class DAAccTransaction
    {
        /// <summary>
        /// Holds the last error. After each statement it is replaced by the data layer's error
        /// object, so it describes the most recent step.
        /// </summary>
        public BOError objErr = new BOError();

        /// <summary>
        /// Returns true when every statement succeeded, and false with objErr set at the first
        /// failing insert. The edit-mode delete uses only the first line's key, so all lines are
        /// expected to share it. An empty list throws on boDetails[0] and ends in the catch,
        /// returning false.
        /// </summary>
        public bool SaveDetails(List<BOAccTransaction> boDetails)
        {
            int intI = 0;
            bool blnDone = false;
            string strSQL = "";
            long myIdentity = 0;
            string strReconcileDate = "";
            System.Globalization.CultureInfo culture;
            BOAccTransaction boMain = null;

            try
            {
                // TransactionDate strings are parsed with the en-IN culture, so they are read in
                // day-month-year order. They are then rewritten as dd/MMM/yyyy with the invariant
                // culture.
                culture = new System.Globalization.CultureInfo("en-IN");
                if (SaveValidation(boDetails))
                {
                    blnDone = true;
                    boMain = new BOAccTransaction(boDetails[0].TransTypeNumber);

                    // Edit mode deletes the voucher's existing AccTransaction and AccTransDetails
                    // rows first, so the inserts below replace them rather than add to them.
                    if (boDetails[0].EditMode)
                    {
                        strSQL = "DELETE FROM AccTransaction ";
                        strSQL += "WHERE ((TransHeadNumber = " + boDetails[0].TransHeadNumber + ") AND (TransTypeNumber = " + boDetails[0].TransTypeNumber + "))";
                        blnDone = BLDataAccess.ExecuteNonQuery(strSQL);
                        objErr = BLDataAccess.objErr;

                        strSQL = "DELETE FROM AccTransDetails ";
                        strSQL += "WHERE ((TransHeadNumber = " + boDetails[0].TransHeadNumber + ") AND (TransTypeNumber = " + boDetails[0].TransTypeNumber + "))";
                        blnDone = BLDataAccess.ExecuteNonQuery(strSQL);
                        objErr = BLDataAccess.objErr;
                    }

                    if (blnDone)
                    {
                        // If this loop stops early on an error, the rows inserted before that
                        // point stay in the database unless the caller's transaction rolls them
                        // back.
                        for (intI = 0; intI < boDetails.Count(); intI++)
                        {
                            boMain = boDetails[intI];
                            // A line with a zero amount gets neither an AccTransaction nor an
                            // AccTransDetails row.
                            if (boMain.TransactionAmount != 0)
                            {
                                // This value is placed in the statement with no quotes added here,
                                // so the string from UnboxDateString has to be a complete SQL
                                // value on its own.
                                strReconcileDate = BLCommon.UnboxDateString(boMain.ReconcileDate);

                                strSQL = "INSERT INTO AccTransaction(TransHeadNumber, TransTypeNumber, TransactionDate, ReconcileDate, LedgerNumberBook, LedgerNumberHead, TransactionAmount, LocationNumber, TransactionRemarks)";
                                // Numbers pass through Convert first, which throws on values
                                // outside the target type's range and so ends in the catch.
                                // Remarks go through SqlText so quotes inside them stay part of
                                // the text.
                                strSQL += "VALUES (" + Convert.ToInt32(boMain.TransHeadNumber) + ", " + Convert.ToInt16(boMain.TransTypeNumber) + ", '" + Convert.ToDateTime(boMain.TransactionDate, culture).ToString("dd/MMM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "', " + strReconcileDate + ", " + Convert.ToInt32(boMain.LedgerNumberBook) + ", " + Convert.ToInt32(boMain.LedgerNumberHead) + ", " + Convert.ToDouble(boMain.TransactionAmount).ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + BOGlobal.LocationNumber + ", '" + SqlText(boMain.TransactionRemarks) + "')";
                                if (BLDataAccess.IsMDBEngine)
                                    blnDone = BLDataAccess.ExecuteNonQuery(strSQL);
                                else
                                {
                                    // SQL Server: the key is read in the same batch as the insert.
                                    myIdentity = BLDataAccess.ExecuteNonScalarQuery(strSQL + "; SELECT SCOPE_IDENTITY();");
                                    blnDone = (BLDataAccess.objErr.ErrorNumber == 0);
                                }
                                objErr = BLDataAccess.objErr;
                                // The first failing insert stops the loop and returns at once,
                                // with objErr describing it.
                                if (objErr.ErrorNumber != 0) return blnDone;

                                if (boMain.TransDetails != null)
                                {
                                    // A details row is written only when at least one of cost
                                    // centre, customer or member is non-zero. Its AccTransNumber
                                    // is the identity of the AccTransaction row just inserted,
                                    // which links the two rows.
                                    if (boMain.TransDetails.CostCentreNumber != 0 || boMain.TransDetails.CustomerNumber != 0 || boMain.TransDetails.MemberNumber != 0)
                                    {
                                        // On the Access engine this must run directly after the
                                        // AccTransaction insert so that it returns that row's key;
                                        // the Access engine only supports @@IDENTITY. On SQL Server
                                        // the key was already read with SCOPE_IDENTITY above.
                                        strSQL = "SELECT @@IDENTITY;";
                                        if (BLDataAccess.IsMDBEngine) myIdentity = BLDataAccess.ExecuteNonScalarQuery(strSQL);

                                        strSQL = "INSERT INTO AccTransDetails(AccTransNumber, TransHeadNumber, TransTypeNumber, TransactionDate, ReconcileDate, CostCentreNumber, CustomerNumber, MemberNumber, LedgerDebitAmount, LedgerCreditAmount, TransactionRemarks)";
                                        strSQL += "VALUES (" + myIdentity + ", " + boMain.TransHeadNumber + ", " + boMain.TransTypeNumber + ", '" + Convert.ToDateTime(boMain.TransactionDate, culture).ToString("dd/MMM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "', " + strReconcileDate + ", " + boMain.TransDetails.CostCentreNumber + ", " + boMain.TransDetails.CustomerNumber + ", " + boMain.TransDetails.MemberNumber + ", " + boMain.TransDetails.DebitAmount.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + boMain.TransDetails.CreditAmount.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", '" + SqlText(boMain.TransactionRemarks) + "')";
                                        blnDone = BLDataAccess.ExecuteNonQuery(strSQL);
                                        objErr = BLDataAccess.objErr;
                                        if (objErr.ErrorNumber != 0) return blnDone;
                                    }
                                }
                            }
                        }
                    }
                }
                return blnDone;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAAccTransaction : SaveDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Deletes only the voucher's AccTransaction rows; AccTransDetails rows with the same key
        /// are not touched here, unlike the edit path of SaveDetails. Returns the data layer's
        /// result, with objErr copied from it.
        /// </summary>
        public bool DeleteDetails(Int64 lngHeadNumber, int intTypeNumber)
        {
            bool blnDeleted = false;
            string strSQL = "";

            try
            {
                //Delete Account Transactions
                strSQL = "DELETE FROM AccTransaction ";
                strSQL += "WHERE ((TransHeadNumber = " + lngHeadNumber + ") AND (TransTypeNumber = " + intTypeNumber + "))";
                blnDeleted = BLDataAccess.ExecuteNonQuery(strSQL);
                objErr = BLDataAccess.objErr;

                return blnDeleted;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAAccTransaction : DeleteDetails", ex.Message);
                return false;
            }
        }

        public bool SaveValidation(List<BOAccTransaction> boTrans)
        {
            try
            {
                bool blnSaved = true;
                DATransValidation objDAVal = new DATransValidation();

                return blnSaved;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "DAAccTransaction : SaveValidation", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal; for example,
        /// it's becomes it''s. A null input returns null, which the calling concatenation turns
        /// into the empty literal ''.
        /// </summary>
        private static string SqlText(string strValue)
        {
            if (strValue == null) return null;
            return strValue.Replace("'", "''");
        }
    }
}
