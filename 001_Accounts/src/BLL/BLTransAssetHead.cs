/*
 * Handles asset transactions on top of BLTransHead. SaveDetails validates a head and its detail
 * lines, saves both inside one database transaction, and then posts the amounts to accounts
 * through SaveAccounts in a separate transaction. SaveAccounts reads the rows to post from
 * DATransAssetHead.AccountTransaction and passes them to BLAccTransaction. DeleteDetails removes
 * the lines before the head, gated by BLTransValidation. Errors travel through objErr, which each
 * step replaces with the error object of the layer it just called.
 */
using System;
using System.Linq;
using System.Data;
using System.Collections.Generic;

using BasicTools.BLL;
using BasicTools.BOL;

using TransTools.BLL;
using TransTools.BOL;

using Accounts.BOL;
using Accounts.DAL;

namespace Accounts.BLL
{
    public class BLTransAssetHead : BLTransHead
    {
        public bool SaveDetails(BOTransAssetHead boMain)
        {
            bool blnResult;
            DATransAssetHead daMain = new DATransAssetHead();
            DATransAssetDetails daDetails = new DATransAssetDetails();
            try
            {
                blnResult = false;
                if (SaveValidation(boMain))
                {
                    // The head must be saved first because its TransHeadNumber is then copied onto
                    // every detail line. The head and its lines share one transaction, so an edit
                    // whose line insert fails keeps the saved transaction as it was.
                    DataAccess.BLL.BLDataAccess.BeginTransaction();
                    blnResult = daMain.SaveDetails(boMain);
                    objErr = daMain.objErr;
                    if (blnResult)
                    {
                        boMain.TransDetails.ToList().ForEach(c => c.TransHeadNumber = boMain.TransHeadNumber);
                        // Lines take the head's EditMode, so the detail save runs in the same mode
                        // as the head save.
                        boMain.TransDetails.ToList().ForEach(c => c.EditMode = boMain.EditMode);
                        blnResult = daDetails.SaveDetails(boMain.TransDetails, boMain);
                        objErr = daDetails.objErr;
                        DataAccess.BLL.BLDataAccess.EndTransaction(blnResult);
                        // Posting runs only if saving the details succeeded; a failed posting keeps
                        // the save result but adds a repost hint to the message.
                        if (blnResult && !SaveAccounts(boMain.TransHeadNumber, boMain.EditMode))
                            objErr.ErrorMessage += "\nPlease repost accounts to update accounts statements";
                    }
                    else DataAccess.BLL.BLDataAccess.EndTransaction(false);
                }
                return blnResult;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLTransAssetHead : SaveDetails", ex.Message);
                // Ends the transaction with false on any exception, so a head saved before the
                // failure is not kept without its lines.
                DataAccess.BLL.BLDataAccess.EndTransaction(false);
                return false;
            }
        }

        /// <summary>
        /// Replaces the base search with an asset-head query. A data-layer error comes back through
        /// objErr together with whatever table the data layer returned, while an exception returns
        /// null.
        /// </summary>
        public override DataTable SearchDetails(BOTransSearch boSearch)
        {
            DataTable dtbResult = new DataTable();
            DATransAssetHead daMain = new DATransAssetHead();

            try
            {
                dtbResult = daMain.SearchDetails(boSearch);
                objErr = daMain.objErr;
                return dtbResult;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLTransAssetHead : SearchDetails", ex.Message);
                return null;
            }
        }

        public bool FindDetails(BOTransAssetHead boMain)
        {
            bool blnResult = false;
            DATransAssetHead daMain = new DATransAssetHead();
            try
            {
                // The result and the error state come straight from the data layer; only an
                // exception is reported here.
                blnResult = daMain.FindDetails(boMain);
                objErr = daMain.objErr;
                return blnResult;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLTransAssetHead : FindDetails", ex.Message);
                return false;
            }
        }

        private bool SaveValidation(BOTransAssetHead boMain)
        {
            bool blnResult = true;
            try
            {
                // Both checks stop at the first failure with code 1, as opposed to the -1 used for
                // exceptions. A null TransDetails makes the Count check throw, and that is
                // reported through the catch.
                if (string.IsNullOrEmpty(boMain.CustomerName))
                {
                    objErr.SetError(1, "SaveValidation", "Please specify the Source/Destination of asset transaction");
                    return false;
                }
                if (boMain.TransDetails.Count == 0)
                {
                    objErr.SetError(1, "SaveValidation", "Please specify the asset item for transaction");
                    return false;
                }
                return blnResult;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLTransAssetHead : SaveValidation", ex.Message);
                return false;
            }
        }

        public bool DeleteDetails(BOTransAssetHead boMain)
        {
            bool blnResult = true;
            DATransAssetHead daMain = new DATransAssetHead();
            DATransAssetDetails daDetails = new DATransAssetDetails();
            BLTransValidation blVal = new BLTransValidation();
            try
            {
                // Lines are deleted before the head, and the head is deleted only if the line
                // delete returned true.
                if (blVal.DeleteValidation(boMain))
                {
                    blnResult = daDetails.DeleteDetails(boMain.TransHeadNumber);
                    objErr = daDetails.objErr;
                    if (blnResult)
                    {
                        blnResult = daMain.DeleteDetails(boMain);
                        objErr = BLTransValidation.objErr;
                    }
                }
                else
                {
                    // BLTransValidation.objErr is read as a static member, so on a refused delete
                    // the caller sees the message set by DeleteValidation.
                    objErr = BLTransValidation.objErr;
                    blnResult = false;
                }
                return blnResult;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "BLTransAssetHead : DeleteDetails", ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Builds one AssetPurchase posting per row from AccountTransaction and saves the non-zero
        /// ones together. It returns true when there is nothing to post. When no rows come back,
        /// objErr takes the data layer's error state but the result stays true. SaveDetails calls
        /// this only after committing the head, so a failure here leaves the asset transaction
        /// saved.
        /// </summary>
        public bool SaveAccounts(long lngHeadNumber, bool blnEditMode)
        {
            bool blnResult = false;
            long lngTransNumber = 0;
            string strRemarks = "";
            BOAccTransaction boMain;
            DataTable dtbVch = new DataTable();
            DATransAssetHead daHead = new DATransAssetHead();
            BLAccTransaction blAcc = new BLAccTransaction();
            List<BOAccTransaction> lstAccTran = new List<BOAccTransaction>();

            try
            {
                blnResult = true;
                dtbVch = daHead.AccountTransaction(lngHeadNumber);
                if (dtbVch.Rows.Count > 0)
                {
                    // Every posting uses the head number from the first row, so all postings are
                    // filed under one head.
                    lngTransNumber = BasicTools.BLL.BLCommon.UnboxLongInt(dtbVch.Rows[0]["TransHeadNumber"]);
                    for (int i = 0; i <= dtbVch.Rows.Count - 1; i++)
                    {
                        boMain = new BOAccTransaction(BOAccTransaction.StandardAccount.AssetPurchase);
                        boMain.EditMode = blnEditMode;
                        boMain.TransHeadNumber = lngTransNumber;

                        strRemarks = "Asset Purchase, No: ";
                        strRemarks += BasicTools.BLL.BLCommon.UnboxString(dtbVch.Rows[i]["TransactionNumber"], 250);
                        boMain.TransactionDate = BasicTools.BLL.BLCommon.DateDataBoxing(dtbVch.Rows[i]["TransactionDate"]);
                        // ReconcileDate is set to the transaction date, so ledger statements that
                        // date postings by ReconcileDate show the purchase on its own date.
                        boMain.ReconcileDate = BasicTools.BLL.BLCommon.DateDataBoxing(dtbVch.Rows[i]["TransactionDate"]);
                        // Defaults the opposite ledger to 1 (cash) unless the purchase is on
                        // credit, in which case the row's own ledger (the supplier) is used.
                        boMain.LedgerNumberHead = 1;
                        // The book side of every posting is the AssetPurchase ledger, taken from
                        // the enum value.
                        boMain.LedgerNumberBook = (int)BOAccTransaction.StandardAccount.AssetPurchase;

                        if (BasicTools.BLL.BLCommon.UnboxInteger(dtbVch.Rows[i]["AccountType"]) == (int)TransTools.BOL.eAccType.Credit)
                            boMain.LedgerNumberHead = BasicTools.BLL.BLCommon.UnboxInteger(dtbVch.Rows[i]["LedgerNumber"]);
                        boMain.TransactionAmount = BasicTools.BLL.BLCommon.UnboxDouble(dtbVch.Rows[i]["TransactionAmount"]);
                        boMain.TransactionRemarks = strRemarks;
                        // Zero-amount rows are dropped; for example, rows of 500 and 0 produce
                        // only the 500 posting.
                        if (boMain.TransactionAmount != 0) lstAccTran.Add(boMain);
                    }
                    if (lstAccTran.Count > 0)
                    {
                        // The old postings are replaced in one transaction, so an edit whose
                        // posting insert fails keeps them as they were.
                        DataAccess.BLL.BLDataAccess.BeginTransaction();
                        blnResult = blAcc.SaveDetails(lstAccTran);
                        objErr = blAcc.objErr;
                        DataAccess.BLL.BLDataAccess.EndTransaction(blnResult);
                    }
                }
                else
                {
                    objErr = daHead.objErr;
                }
                return blnResult;
            }
            catch (Exception ex)
            {
                objErr.SetError(-1, "SaveAccounts", ex.Message);
                return false;
            }
        }
    }
}
