/*
 * Saves, finds, searches and deletes member receipts through DATransAccMember, and posts a saved
 * receipt to the accounts through BLAccTransaction. SaveDetails validates, saves and then calls
 * SaveAccounts. SaveAccounts reads the receipt's accounting figures back by head number and posts
 * one entry under transaction type 601. Most calls replace the inherited objErr with the error
 * object of the layer that ran last, so callers read the outcome from objErr after a call returns.
 */
using Accounts.BLL;
using Accounts.BOL;
using BasicTools.BLL;
using BasicTools.BOL;
using Member.BOL;
using Member.DAL;
using System;
using System.Data;
using System.Collections.Generic;
using TransTools.BLL;

namespace Member.BLL
{
    public class BLTransAccMember : BLTransHead
    {
        /// <summary>
        /// Returns true only when the data layer saved the receipt. Posting to accounts runs after
        /// a successful save; a failed posting keeps the receipt saved and adds a repost note.
        /// </summary>
        public bool SaveDetails(BOTransAccMember boMain)
        {
            bool blnValue = false;
            DATransAccMember daMain = new DATransAccMember();
            try
            {
                // SaveValidation accepts every receipt, so each call reaches the data layer.
                if (SaveValidation(boMain))
                {
                    blnValue = daMain.SaveDetails(boMain);
                    // objErr now refers to the data layer's error object. The repost note below is
                    // appended to whatever error object SaveAccounts leaves in objErr.
                    objErr = daMain.objErr;
                    if (blnValue)
                    {
                        // SaveAccounts reads the figures by TransHeadNumber from stored data, so
                        // it runs only after the save has succeeded; EditMode is passed on to the
                        // posting.
                        if (!SaveAccounts(boMain.TransHeadNumber, boMain.EditMode))
                        {
                            objErr.ErrorMessage += "\nPlease repost accounts to update accounts statements";
                        }
                    }
                }
                return blnValue;
            }
            catch (Exception exc)
            {
                objErr.SetError(-1, "BLTransAccMember : SaveDetails", exc.Message);
                return false;
            }
        }

        public override DataTable SearchDetails(TransTools.BOL.BOTransSearch boSearch)
        {
            DataTable dtbl = new DataTable();
            DATransAccMember daMain = new DATransAccMember();
            try
            {
                // Passes the search straight to the data layer and adopts its error object; an
                // exception gives null.
                dtbl = daMain.SearchDetails(boSearch);
                objErr = daMain.objErr;
                return dtbl;
            }
            catch (Exception exc)
            {
                objErr.SetError(-1, "BLTransAccMember : SearchDetails", exc.Message);
                return null;
            }
        }

        public BOTransAccMember FindDetails(long lngKeyNumber)
        {
            BOTransAccMember boMain = new BOTransAccMember();
            DATransAccMember daMain = new DATransAccMember();
            try
            {
                // Returns the data layer's object for the key, or null on an exception.
                boMain = daMain.FindDetails(lngKeyNumber);
                objErr = daMain.objErr;
                return boMain;
            }
            catch (Exception exc)
            {
                objErr.SetError(-1, "BLTransAccMember : FindDetails", exc.Message);
                return null;
            }
        }

        /// <summary>
        /// Holds no rule checks and returns true for any receipt.
        /// </summary>
        private bool SaveValidation(BOTransAccMember boMain)
        {
            bool blnValue = true;

            try
            {
                return blnValue;
            }
            catch (Exception exc)
            {
                objErr.SetError(-1, "BLTransAccMember : SaveValidation", exc.Message);
                return false;
            }
        }

        /// <summary>
        /// A voucher that fails delete validation returns false, and objErr holds the error copied
        /// from the static BLTransValidation.objErr.
        /// </summary>
        public bool DeleteDetails(BOTransAccMember boMain)
        {
            bool blnValue = true;
            DATransAccMember daMain = new DATransAccMember();
            BLTransLedgerHead blMain = new BLTransLedgerHead();
            BLTransValidation blValidation = new BLTransValidation();
            try
            {
                if (blValidation.DeleteValidation(boMain))
                {
                    // Only the head number reaches the data layer for the delete.
                    blnValue = daMain.DeleteDetails(boMain.TransHeadNumber);
                    objErr = daMain.objErr;
                }
                else
                {
                    objErr = BLTransValidation.objErr;
                    blnValue = false;
                }
                return blnValue;
            }
            catch (Exception exc)
            {
                objErr.SetError(-1, "BLTransAccMember : DeleteDetails", exc.Message);
                return false;
            }
        }
        
        /// <summary>
        /// Returns true when there is nothing to post, either because there are no rows or because
        /// the first row's amount is 0. Only row 0 of the accounting table is read, so at most one
        /// posting is made.
        /// </summary>
        public bool SaveAccounts(long lngHeadNumber, bool blnEditMode)
        {
            bool blnValue = false;
            double dblSum = 0;
            DataTable dtbl = new DataTable();
            DATransAccMember daMain = new DATransAccMember();
            BLAccTransaction blAccTransaction = new BLAccTransaction();
            BOAccTransaction boAccTransaction;
            List<BOAccTransaction> boList = new List<BOAccTransaction>();
            try
            {
                blnValue = true;
                dtbl = daMain.AccountTransaction(lngHeadNumber);
                // With no rows the result stays true and objErr takes the data layer's error
                // object.
                if (dtbl.Rows.Count > 0)
                {
                    dblSum = BLCommon.UnboxDouble(dtbl.Rows[0]["TransactionAmount"]);
                    // A zero amount skips the posting and blnValue stays true.
                    if (dblSum != 0)
                    {
                        // 601 is the transaction type given to BOAccTransaction. The transaction
                        // date and the reconcile date both come from the row's TransactionDate.
                        boAccTransaction = new BOAccTransaction(601);
                        boAccTransaction.EditMode = blnEditMode;
                        boAccTransaction.TransHeadNumber = lngHeadNumber;
                        boAccTransaction.TransactionDate = BLCommon.DateDataBoxing(dtbl.Rows[0]["TransactionDate"]);
                        boAccTransaction.ReconcileDate = BLCommon.DateDataBoxing(dtbl.Rows[0]["TransactionDate"]);
                        boAccTransaction.LedgerNumberBook = BLCommon.UnboxLongInt(dtbl.Rows[0]["LedgerNumberBook"]);
                        boAccTransaction.LedgerNumberHead = BLCommon.UnboxLongInt(dtbl.Rows[0]["LedgerNumberHead"]);
                        // TransHeadNumber is set above, so for head number 25 the remarks read
                        // "Member Capital, Rec.No:25, Dt: " followed by the date.
                        boAccTransaction.TransactionRemarks = "Member Capital, Rec.No:" + boAccTransaction.TransHeadNumber + ", Dt: " +
                                                    boAccTransaction.TransactionDate;
                        boAccTransaction.TransactionAmount = dblSum;
                        boList.Add(boAccTransaction);

                    }
                    if (boList.Count > 0)
                    {
                        // The old postings are replaced in one transaction, so an edit whose
                        // posting insert fails keeps them as they were.
                        DataAccess.BLL.BLDataAccess.BeginTransaction();
                        blnValue = blAccTransaction.SaveDetails(boList);
                        objErr = blAccTransaction.objErr;
                        DataAccess.BLL.BLDataAccess.EndTransaction(blnValue);
                    }
                }
                else
                {
                    objErr = daMain.objErr;
                }
                return blnValue;
            }
            catch (Exception)
            {
                // An exception gives false without setting objErr, so SaveDetails appends its
                // repost note to the error object left by the save.
                return false;
            }
        }
    }
}
