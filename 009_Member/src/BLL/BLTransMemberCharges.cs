/*
 * Saves, finds, searches and deletes member charge transactions through DATransMemberCharges, and
 * posts each saved charge to the accounts through BLAccTransaction. SaveDetails runs
 * SaveValidation, saves the charge and posts every nonzero accounting row in SaveAccounts. For
 * transaction type 613 it also writes a penalty record through DATransMemberPending. The lookups
 * for a member's latest subscription, pending penalties and last paid date pass straight through
 * to the data layer. Most other calls leave the error object of the last layer that ran in objErr.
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
    public class BLTransMemberCharges : BLTransHead
    {
        public bool SaveDetails(BOTransMemberCharges boMain)
        {
            bool blnValue = false;
            DATransMemberCharges daMain = new DATransMemberCharges();
            try
            {
                // Validation can change boMain before the save: for types other than 602 it
                // overwrites both subscription dates.
                if (SaveValidation(boMain))
                {
                    blnValue = daMain.SaveDetails(boMain);
                    objErr = daMain.objErr;
                    if (blnValue)
                    {
                        // A failed posting keeps the charge saved and only adds a repost note to
                        // objErr.
                        if (!SaveAccounts(boMain))
                        {
                            objErr.ErrorMessage += "\nPlease repost accounts to update accounts statements";
                        }
                        // Type 613 also saves a penalty record. Its result is not used, so the
                        // method's return value reflects only the charge save.
                        if (boMain.TransTypeNumber == 613)
                        {
                            SaveMemberPenalties(boMain);
                        }
                    }
                }
                return blnValue;
            }
            catch (Exception exc)
            {
                objErr.SetError(-1, "BLTransMemberCharges : SaveDetails", exc.Message);
                return false;
            }
        }

        public override DataTable SearchDetails(TransTools.BOL.BOTransSearch boSearch)
        {
            DataTable dtbl = new DataTable();
            DATransMemberCharges daMain = new DATransMemberCharges();
            try
            {
                dtbl = daMain.SearchDetails(boSearch);
                objErr = daMain.objErr;
                return dtbl;
            }
            catch (Exception exc)
            {
                objErr.SetError(-1, "BLTransMemberCharges : SearchDetails", exc.Message);
                return null;
            }
        }

        public bool FindDetails(BOTransMemberCharges boMain)
        {
            bool blnValue = false;
            DATransMemberCharges daMain = new DATransMemberCharges();
            try
            {
                // The data layer fills the caller's boMain and reports success as a bool; objErr
                // takes its error object.
                blnValue  = daMain.FindDetails(boMain);
                objErr = daMain.objErr;
                return blnValue;
            }
            catch (Exception exc)
            {
                objErr.SetError(-1, "BLTransMemberCharges : FindDetails", exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Checks run in order and stop at the first failure, which is recorded with code 1, while
        /// exceptions are recorded with -1.
        /// </summary>
        private bool SaveValidation(BOTransMemberCharges boMain)
        {
            bool blnValue = true;

            try
            {
                if (boMain.MemberNumber == 0)
                {
                    objErr.SetError(1, "SaveValidation", "Member can not be blank");
                    return false;
                }
                // Only an amount of exactly zero is rejected; a negative amount passes.
                if (boMain.TransactionAmount == 0)
                {
                    objErr.SetError(1, "SaveValidation", "Transaction Amount is zero");
                    return false;
                }
                // Type 602 needs both subscription dates to be valid and the 'To' date not before
                // the 'From' date.
                if (boMain.TransTypeNumber == 602)
                {
                    if (!BLCommon.CheckIsDate(boMain.SubscriptionStart))
                    {
                        objErr.SetError(1, "SaveValidation", "Subscription 'From' date is invalid");
                        return false;
                    }
                    if (!BLCommon.CheckIsDate(boMain.SubscriptionStop))
                    {
                        objErr.SetError(1, "SaveValidation", "Subscription 'To' date is invalid");
                        return false;
                    }
                    // The check fails only when DateDifference is negative, so a subscription that
                    // starts and stops on the same day passes.
                    if (BLCommon.DateDifference(boMain.SubscriptionStart,boMain.SubscriptionStop) < 0)
                    {
                        objErr.SetError(1, "SaveValidation", "Subscription 'To' date precedes 'From' date");
                        return false;
                    }
                }
                else
                {
                    // For any other type, both dates on the caller's object are set to the string
                    // "null" before the object reaches the data layer.
                    boMain.SubscriptionStart = "null";
                    boMain.SubscriptionStop = "null";
                }

                return blnValue;
            }
            catch (Exception exc)
            {
                objErr.SetError(-1, "BLTransMemberCharges : SaveValidation", exc.Message);
                return false;
            }
        }

        public bool DeleteDetails(BOTransMemberCharges boMain)
        {
            bool blnValue = true;
            DATransMemberCharges daMain = new DATransMemberCharges();
            BLTransValidation blValidation = new BLTransValidation();
            try
            {
                if (blValidation.DeleteValidation(boMain))
                {
                    // Here the whole object goes to the data layer for the delete, not just the
                    // head number.
                    blnValue = daMain.DeleteDetails(boMain);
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
                objErr.SetError(-1, "BLTransMemberCharges : DeleteDetails", exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Builds one posting per accounting row with a nonzero amount, so rows of 100, 0 and 50
        /// give two postings. Empty or all-zero results post nothing and return true.
        /// </summary>
        public bool SaveAccounts(BOTransMemberCharges boMain)
        {
            bool blnValue = false;
            long lngHeadNumber = 0;
            BOAccTransaction boAccTransaction;
            DataTable dtbl = new DataTable();
            DATransMemberCharges daMain = new DATransMemberCharges();
            BLAccTransaction blAccTransaction = new BLAccTransaction();
            List<BOAccTransaction> boList = new List<BOAccTransaction>();
            try
            {
                blnValue = true;
                lngHeadNumber = boMain.TransHeadNumber;
                dtbl = daMain.AccountTransaction(lngHeadNumber);
                if (dtbl.Rows.Count > 0)
                {
                    // The head number is read from the first row and used for every posting.
                    lngHeadNumber = BLCommon.UnboxLongInt(dtbl.Rows[0]["TransHeadNumber"]);
                    for (int i = 0; i <= dtbl.Rows.Count - 1; i++)
                    {
                        // The charge's TransTypeNumber is both the posting type and the
                        // LedgerNumberHead; the book ledger, date, amount and remarks come from
                        // each row.
                        boAccTransaction = new BOAccTransaction(boMain.TransTypeNumber);
                        boAccTransaction.EditMode = boMain.EditMode;
                        boAccTransaction.TransHeadNumber = lngHeadNumber;
                        boAccTransaction.TransactionDate = BLCommon.DateDataBoxing(dtbl.Rows[i]["TransactionDate"]);
                        boAccTransaction.ReconcileDate = BLCommon.DateDataBoxing(dtbl.Rows[i]["TransactionDate"]);

                        boAccTransaction.LedgerNumberBook = BLCommon.UnboxLongInt(dtbl.Rows[i]["LedgerNumberBook"]);
                        boAccTransaction.LedgerNumberHead = boMain.TransTypeNumber ;
                        boAccTransaction.TransactionAmount = BLCommon.UnboxDouble(dtbl.Rows[i]["TransactionAmount"]);
                        boAccTransaction.TransactionRemarks = BLCommon.UnboxString(dtbl.Rows[i]["TransactionRemarks"], 250);
                        if (boAccTransaction.TransactionAmount != 0)
                        {
                            boList.Add(boAccTransaction);
                        }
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
                    // With no rows the result stays true and objErr takes the data layer's error
                    // object.
                    objErr = daMain.objErr;
                }
                return blnValue;
            }
            catch (Exception exc)
            {
                objErr.SetError(-1, "SaveAccounts", exc.Message);
                return false;
            }
        }
        public bool SaveMemberPenalties(BOTransMemberCharges boMain)
        {
            bool blnValue = false;
            DATransMemberPending daMemberPenalty = new DATransMemberPending();
            try
            {
                // The charge object is cast to BOTransMemberPenalties for the pending data layer.
                // A failing cast or save is caught, recorded in objErr and returned as false, and
                // objErr is not replaced on success.
                blnValue = daMemberPenalty.SaveDetails((BOTransMemberPenalties)boMain);
                return blnValue;
            }
            catch (Exception exc)
            {
                objErr.SetError(-1, "SaveMemberPenalties", exc.Message);
                return false;
            }
        }
        
        public MemberChargeLatest MemberLatestSubscription(long lngMemberNumber)
        {
            MemberChargeLatest boMain = new MemberChargeLatest();
            DATransMemberCharges daMain = new DATransMemberCharges();
            try
            {
                // This lookup, and the penalty lookup below, do not copy the data layer's error
                // object into objErr; an exception gives null.
                boMain = daMain.MemberLatestSubscription(lngMemberNumber);
                return boMain;
            }
            catch (Exception exc)
            {
                objErr.SetError(-1, "BLTransMemberCharges : MemberLatestSubscription", exc.Message);
                return null;
            }
        }
        
        public MemberChargeLatest MemberPendingPenalties(long lngMemberNumber)
        {
            MemberChargeLatest boMain = new MemberChargeLatest();
            DATransMemberCharges daMain = new DATransMemberCharges();
            try
            {
                boMain = daMain.MemberPendingPenalties(lngMemberNumber);
                return boMain;
            }
            catch (Exception exc)
            {
                objErr.SetError(-1, "BLTransMemberCharges : MemberPendingPenalties", exc.Message);
                return null;
            }
        }
        
        public string LastPaidSubscription(long lngMemberNumber)
        {
            string strDate = "";
            DATransMemberCharges daMain = new DATransMemberCharges();
            try
            {
                // Returns the data layer's date string as it is, or an empty string on an
                // exception.
                strDate = daMain.LastPaidSubscription(lngMemberNumber);
                return strDate;
            }
            catch (Exception exc)
            {
                objErr.SetError(-1, "BLTransMemberCharges : LastPaidSubscription", exc.Message);
                return "";
            }
        }
    }
}
